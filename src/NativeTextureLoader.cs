/*
 * Forwards readiness, texture loading and disposal to the object reached through
 * EJGJOFIGPBO.I.LNBJHPBHENO, adding no logic of its own.
 */
using System;
using Unity.Collections;
using UnityEngine;

public class NativeTextureLoader : ITextureProvider, IDisposable
{
    public bool IsReady => EJGJOFIGPBO.I.LNBJHPBHENO.IsReady;

    public TextureLoadHandle<Texture2D> LoadTexture(NativeArray<byte> data, bool isLinear = false)
    {
        return EJGJOFIGPBO.I.LNBJHPBHENO.LoadTexture(data, isLinear);
    }

    public void Dispose()
    {
        EJGJOFIGPBO.I.LNBJHPBHENO.Dispose();
    }
}

/*
 * Contract for turning raw bytes in a NativeArray into a Texture2D load handle, plus a readiness
 * flag.
 */
using Unity.Collections;
using UnityEngine;

public interface ITextureProvider
{
    bool IsReady { get; }

    TextureLoadHandle<Texture2D> LoadTexture(NativeArray<byte> data, bool isLinear = false);
}

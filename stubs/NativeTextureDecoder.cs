// Stand-in for the native image decoding plugin: decodes with StbImageSharp on a worker thread.
using System;
using System.Threading.Tasks;
using StbImageSharp;
using Unity.Collections;
using UnityEngine;

public class NativeTextureDecoder : IDisposable
{
    public bool IsReady { get; private set; } = true;

    public TextureLoadHandle<Texture2D> LoadTexture(NativeArray<byte> data, bool isLinear)
    {
        ObjectDisposedException.ThrowIf(!IsReady, this);
        return new(Task.Run(() =>
        {
            ImageResult image = ImageResult.FromMemory(data.ToArray(), ColorComponents.RedGreenBlueAlpha);
            Texture2D texture = new(image.Width, image.Height, TextureFormat.RGBA32, false, isLinear);
            texture.LoadRawTextureData(image.Data);
            return texture;
        }));
    }

    public void Dispose() => IsReady = false;
}

/*
 * A shared instance whose nested ResourceHandle pairs a Texture2D with the NativeArray of its
 * source bytes, and PCCJNEOJIKF disposes those bytes.
 */
using Unity.Collections;
using UnityEngine;

public class NPOKKIMLPEB
{
    public static NPOKKIMLPEB I { get; } = new();

    public class ResourceHandle(Texture2D texture, NativeArray<byte> bytes)
    {
        public Texture2D Texture = texture;
        public NativeArray<byte> Bytes = bytes;
    }

    /// <summary>
    /// A failed load has no resource.
    /// </summary>
    public void PCCJNEOJIKF(ResourceHandle? resource) => resource?.Bytes.Dispose();
}

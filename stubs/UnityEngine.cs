// Stand-in for the Unity engine, only what is called. Textures keep their top mip's texels alone.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat { RGBA32 }
    public enum FilterMode { Trilinear }
    public enum TextureWrapMode { Repeat }

    public struct Vector2(float x, float y)
    {
        public float x = x, y = y;
    }

    public abstract class Texture(int width, int height, int depth, bool mipChain)
    {
        public string name = "";
        public int width = width, height = height, anisoLevel;
        public int mipmapCount = mipChain ? 1 + (int)Math.Log2(Math.Max(width, height)) : 1;
        public FilterMode filterMode;
        public TextureWrapMode wrapMode;
        internal byte[] texels = new byte[width * height * 4 * depth];
    }

    public class Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear)
        : Texture(width, height, 1, mipChain)
    {
        public bool isDataSRGB = !linear;
        public void LoadRawTextureData(byte[] data) => texels = data;
        public byte[] GetRawTextureData() => texels;
    }

    public class Texture2DArray(int width, int height, int depth, TextureFormat format, bool mipChain)
        : Texture(width, height, depth, mipChain)
    {
        /// <summary>
        /// This body is empty in the stub, while Unity's Apply uploads the texels to the GPU.
        /// </summary>
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
    }

    public static class Graphics
    {
        public static void CopyTexture(Texture src, int srcElement, int srcMip, Texture dst, int dstElement, int dstMip)
        {
            int length = src.width * src.height * 4;
            // In this stub nonzero mips copy nothing, whereas Unity copies the mip level it is
            // given.
            if (srcMip == 0 && dstMip == 0 && src.width == dst.width && src.height == dst.height)
                Array.Copy(src.texels, srcElement * length, dst.texels, dstElement * length, length);
        }
    }

    public class GameObject(string name)
    {
        /// <summary>
        /// Here the component is not attached to any GameObject, unlike Unity's AddComponent.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new() => new();
    }

    public class MonoBehaviour
    {
        private static readonly List<IEnumerator> running = new();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) running.Add(routine);
        }

        public static void RunFrame() => running.RemoveAll(routine => !routine.MoveNext());
    }
}

namespace Unity.Collections
{
    public enum Allocator { Persistent }

    public struct NativeArray<T>(T[] array, Allocator allocator) : IDisposable where T : struct
    {
        private T[]? items = array;
        public T[] ToArray() => (T[])items!.Clone();
        public void Dispose() => items = null;
    }
}

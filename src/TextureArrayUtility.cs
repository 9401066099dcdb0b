/*
 * Packs a list of 2D textures into one Texture2DArray, one slice per texture, copying each source
 * mip level on the GPU into the array's mip chain before applying it.
 */
using System.Collections.Generic;
using UnityEngine;

public static class TextureArrayUtility
{
    public static Texture2DArray CreateTextureArray(
        string name,
        IReadOnlyList<Texture2D> textures,
        Vector2? size,
        TextureFormat format,
        bool updateMipmaps
    )
    {
        // size must be non-null, and its components are truncated to int for the array's width and
        // height.
        Texture2DArray textureArray = new(
            (int)size!.Value.x,
            (int)size.Value.y,
            textures.Count,
            format,
            mipChain: true
        ) {
            name = name,
            anisoLevel = 9,
            filterMode = FilterMode.Trilinear,
            wrapMode = TextureWrapMode.Repeat
        };
        for (int j = 0; j < textures.Count; j++) CopyToSlice(textures[j], textureArray, j);
        // makeNoLongerReadable drops the CPU-side copy after upload, so the array cannot be read
        // back with GetPixels afterwards.
        textureArray.Apply(updateMipmaps, makeNoLongerReadable: true);
        return textureArray;
    }

    private static void CopyToSlice(Texture2D texture, Texture2DArray array, int slice)
    {
        texture.filterMode = FilterMode.Trilinear;
        texture.wrapMode = TextureWrapMode.Repeat;
        int alreadyGeneratedMips = 0;
        for (int j = 0; j < texture.mipmapCount; j++)
        {
            Graphics.CopyTexture(texture, 0, j - alreadyGeneratedMips, array, slice, j);
            // When source and array sizes differ, each source mip fills two array mips and j skips
            // ahead: with 4 source mips, array mips 0 to 3 get source mips 0, 0, 1, 1.
            if (j >= array.mipmapCount || texture.width == array.width && texture.height == array.height) continue;
            Graphics.CopyTexture(texture, 0, j - alreadyGeneratedMips, array, slice, j + 1);
            alreadyGeneratedMips++;
            j++;
        }
    }
}

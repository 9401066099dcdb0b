/*
 * Contract for requesting a texture by file path with priority, linear, size-limit and completion
 * options, returning a fetch result.
 */
using UnityEngine;

public interface ITextureSource
{
    TextureFetchResult<Texture2D> RequestTexture(
        string path,
        bool isPriority = true,
        bool isLinear = false,
        uint? maxSize = null,
        bool isCompleted = false
    );
}

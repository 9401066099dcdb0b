/*
 * Lets a LoadTask stand wherever a TextureFetchResult of Texture2D is expected, wrapping its task
 * in a TextureOperation.
 */
using System.Threading.Tasks;
using UnityEngine;

public class LoadTask<T> : TaskCompletionSource<T>
{
    /// <summary>
    /// T is NPOKKIMLPEB.ResourceHandle.
    /// </summary>
    public static implicit operator TextureFetchResult<Texture2D>(LoadTask<T> load) =>
        new TextureOperation(new((Task<NPOKKIMLPEB.ResourceHandle>)(Task)load.Task));
}

/*
 * Wraps a pending resource-handle load as a texture operation: the constructor starts Load at
 * once, and on completion the loaded handle is passed to NPOKKIMLPEB.I.PCCJNEOJIKF.
 */
using System.Threading.Tasks;
using UnityEngine;

public class TextureOperation : TextureOperationBase<Task<Texture2D>, Texture2D>
{
    private TextureLoadHandle<NPOKKIMLPEB.ResourceHandle> loadHandle;

    private NPOKKIMLPEB.ResourceHandle resource;

    public TextureOperation(TextureLoadHandle<NPOKKIMLPEB.ResourceHandle> loadHandle)
    {
        this.loadHandle = loadHandle;
        Start(Load());
    }

    private async Task<Texture2D> Load()
    {
        // The handle is kept in a field so that OnCompleted can pass it on once the result exists.
        resource = await loadHandle.Task;
        return resource.Texture;
    }

    protected override Texture2D ConvertResult(Task<Texture2D> task) => task.Result;

    protected override void OnCompleted() => NPOKKIMLPEB.I.PCCJNEOJIKF(resource);
}

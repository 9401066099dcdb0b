/*
 * Wraps a task as a fetch result. Start must run before IsDone or Result are read, because both
 * use the stored task, and OnCompleted runs in a continuation once that task finishes.
 */
using System.Threading.Tasks;

public abstract class TextureOperationBase<TTask, TResult> : TextureFetchResult<TResult> where TTask : Task
{
    private TTask task = null!;

    public override bool IsDone => task.IsCompleted;

    public override TResult Result => ConvertResult(task);

    protected void Start(TTask task) => (this.task = task).ContinueWith(_ => OnCompleted());

    protected abstract TResult ConvertResult(TTask task);

    protected abstract void OnCompleted();
}

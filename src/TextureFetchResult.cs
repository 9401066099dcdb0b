/// <summary>
/// Result throws the load's failure as AggregateException.
/// </summary>
public abstract class TextureFetchResult<T>
{
    public abstract bool IsDone { get; }

    public abstract T Result { get; }
}

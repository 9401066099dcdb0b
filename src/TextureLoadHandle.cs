using System.Threading.Tasks;

/// <summary>
/// A load that runs in the background.
/// </summary>
public class TextureLoadHandle<T>(Task<T> task)
{
    public Task<T> Task { get; } = task;
}

/// <summary>
/// One shared instance holding a native decoder, a NativeTextureLoader provider, and a flag that
/// GOEECBOPMPF returns unchanged.
/// </summary>
public class EJGJOFIGPBO
{
    public static EJGJOFIGPBO I { get; } = new();

    public NativeTextureDecoder LNBJHPBHENO { get; } = new();

    public ITextureProvider BLKOHECFKAL { get; } = new NativeTextureLoader();

    public bool IsQueueProcessing;

    public bool GOEECBOPMPF() => IsQueueProcessing;
}

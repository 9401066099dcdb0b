public partial class TextureRequestQueue
{
    /// <summary>
    /// Holds one RequestTexture call's arguments; PendingLoad is created for each request and is
    /// what RequestTexture returns.
    /// </summary>
    private class LoadRequest
    {
        public string FilePath { get; set; } = null!;
        public bool IsPriority { get; set; }
        public bool IsLinear { get; set; }
        public uint? MaxSize { get; set; }
        public bool IsCompleted { get; set; }
        public LoadTask<NPOKKIMLPEB.ResourceHandle> PendingLoad { get; set; } = new();
    }
}

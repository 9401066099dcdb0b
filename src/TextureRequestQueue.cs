using System;
using System.Collections.Generic;
using RecNet;
using Unity.Collections;
using UnityEngine;

public partial class TextureRequestQueue : ITextureSource, IDisposable
{
    private Queue<LoadRequest> pendingRequests = new();

    private List<LoadRequest> activeRequests = new();

    private LoadOptions options;

    private NativeArray<byte> buffer;

    private ITextureProvider provider = null!;

    private ITextureProvider Provider => EJGJOFIGPBO.I.BLKOHECFKAL;

    private bool IsPlatformSupported => IOJGMIHDOHJ.I.KOHBEBIPMAO();

    private bool IsGpuSupported => LBGIIJDIMLM.I.NGHBGPKKIMJ();

    private bool IsDecoderEnabled => JIGOLMHPFHA.I.EOBKCCLDDNP();

    private bool IsEncoderEnabled => NIKMHANLPAG.I.EOBKCCLDDNP();

    private bool IsProcessing => EJGJOFIGPBO.I.GOEECBOPMPF();

    public void Dispose()
    {
        (provider as IDisposable)?.Dispose();
    }

    /// <summary>
    /// Returns straight away; the request is only queued here and is loaded later by the queue
    /// coroutine.
    /// </summary>
    public TextureFetchResult<Texture2D> RequestTexture(string path, bool isPriority = true, bool isLinear = false, uint? maxSize = null, bool isCompleted = false)
    {
        LoadRequest request = new()
        {
            FilePath = path,
            IsPriority = isPriority,
            IsLinear = isLinear,
            MaxSize = maxSize,
            IsCompleted = isCompleted
        };
        EnqueueRequest(request);
        return request.PendingLoad;
    }

    private void EnqueueRequest(LoadRequest request)
    {
        pendingRequests.Enqueue(request);
        // A new coroutine starts only when none is running, so one loop drains the queue.
        // RpBehaviour.Instance must exist to host it.
        if (!IsProcessing) RpBehaviour.Instance.StartCoroutine(ProcessQueue());
    }
}

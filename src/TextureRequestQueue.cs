/*
 * Turns texture requests into a one-at-a-time load queue: RequestTexture records a request and
 * returns its pending result, and EnqueueRequest starts a coroutine on RpBehaviour.Instance when
 * IsProcessing is false. That coroutine reads each file into a native buffer, decodes it through
 * the captured provider and settles the request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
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

    /// <summary>
    /// provider stays null until ProcessQueue first runs, so a Dispose call before any request
    /// disposes nothing.
    /// </summary>
    public void Dispose()
    {
        (provider as IDisposable)?.Dispose();
    }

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
        if (!IsProcessing) RpBehaviour.Instance.StartCoroutine(ProcessQueue());
    }

    /// <summary>
    /// Loads one request at a time, in order; a failure ends its request alone.
    /// </summary>
    private IEnumerator ProcessQueue()
    {
        EJGJOFIGPBO.I.IsQueueProcessing = true;
        provider = Provider;
        // TryDequeue is checked on each pass, so requests added while the loop runs are handled by
        // this same coroutine.
        while (pendingRequests.TryDequeue(out LoadRequest? request))
        {
            Task load = Load(request);
            while (!load.IsCompleted) yield return null;
        }
        EJGJOFIGPBO.I.IsQueueProcessing = false;
    }

    private async Task Load(LoadRequest request)
    {
        try
        {
            // The buffer field is replaced for each request, and that same NativeArray is handed
            // to the result together with the texture.
            buffer = new NativeArray<byte>(File.ReadAllBytes(request.FilePath), Allocator.Persistent);
            Texture2D texture = await provider.LoadTexture(buffer, request.IsLinear).Task;
            // A null MaxSize makes both lifted comparisons false, so there is no limit; with
            // MaxSize 1024, a 2048x512 texture throws.
            if (texture.width > request.MaxSize || texture.height > request.MaxSize)
                throw new InvalidOperationException($"Larger than {request.MaxSize}");
            request.PendingLoad.SetResult(new(texture, buffer));
        }
        catch (Exception e)
        {
            // A missing file, a faulted provider load and the size check all end here and fault
            // only this request's PendingLoad.
            request.PendingLoad.SetException(e);
        }
    }
}

/*
 * These xUnit tests drive TextureRequestQueue by pumping MonoBehaviour.RunFrame. One checks loaded
 * sizes, color space, texels, per-request failures and behaviour after Dispose. The other checks
 * that CreateTextureArray puts each texture in its own slice.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class TextureTests
{
    [Fact]
    public void QueueLoadsEachRequestOrEndsItWithItsError()
    {
        TextureRequestQueue queue = new();
        // Pumps frames until the load is done and gives false if that takes more than five
        // seconds.
        bool Run(TextureFetchResult<Texture2D> load) => SpinWait.SpinUntil(() => { MonoBehaviour.RunFrame(); return load.IsDone; }, 5000);
        Exception? Failure(TextureFetchResult<Texture2D> load) => Assert.Throws<AggregateException>(() => load.Result).InnerException;
        var red = queue.RequestTexture("red.png");
        var blue = queue.RequestTexture("blue.png", isLinear: true);
        var missing = queue.RequestTexture("missing.png");
        // blue.png is 1x3, as asserted below, so its height of 3 exceeds a maxSize of 2 and the
        // load fails.
        var tooLarge = queue.RequestTexture("blue.png", maxSize: 2);
        // Only the last request is waited on, and the earlier results are read once it is done.
        Assert.True(Run(tooLarge));

        Assert.Equal((2, 1, true), (red.Result.width, red.Result.height, red.Result.isDataSRGB));
        Assert.Equal((1, 3, false), (blue.Result.width, blue.Result.height, blue.Result.isDataSRGB));
        Assert.Equal([0, 0, 255, 255], blue.Result.GetRawTextureData()[..4]);
        Assert.IsType<FileNotFoundException>(Failure(missing));
        Assert.IsType<InvalidOperationException>(Failure(tooLarge));

        queue.Dispose();
        // The test expects a newly created loader to report not ready as well, so disposal reaches
        // state beyond this queue.
        Assert.False(new NativeTextureLoader().IsReady);
        var late = queue.RequestTexture("red.png");
        Assert.True(Run(late));
        Assert.IsType<ObjectDisposedException>(Failure(late));
    }

    [Fact]
    public void TextureArrayHoldsEachTextureInItsOwnSlice()
    {
        Texture2D Texel() => new(1, 1, TextureFormat.RGBA32, false, false);
        Texture2D[] textures = [Texel(), Texel()];
        // Slice 1 differs in its first byte, so a copy taken from the wrong slice fails the
        // comparison.
        textures[1].GetRawTextureData()[0] = 9;
        var array = TextureArrayUtility.CreateTextureArray("", textures, new Vector2(1, 1), TextureFormat.RGBA32, false);
        for (int slice = 0; slice < 2; slice++)
        {
            Texture2D copy = Texel();
            Graphics.CopyTexture(array, slice, 0, copy, 0, 0);
            Assert.Equal(textures[slice].GetRawTextureData(), copy.GetRawTextureData());
        }
        Assert.Throws<InvalidOperationException>(() => TextureArrayUtility.CreateTextureArray("", textures, null, TextureFormat.RGBA32, false));
    }
}

#:project src/Textures.csproj
// Does the engine's part: runs frames until each file has loaded or failed.
using UnityEngine;

TextureRequestQueue queue = new();
var results = args.Select(path => queue.RequestTexture(path)).ToList();
while (!results.All(result => result.IsDone)) MonoBehaviour.RunFrame();
for (int i = 0; i < args.Length; i++)
{
    try
    {
        Texture2D texture = results[i].Result;
        Console.WriteLine($"{args[i]}: {texture.width}x{texture.height}, first texel {string.Join(" ", texture.GetRawTextureData()[..4])}");
    }
    catch (AggregateException e)
    {
        Console.WriteLine($"{args[i]}: {e.InnerException!.Message}");
    }
}
queue.Dispose();

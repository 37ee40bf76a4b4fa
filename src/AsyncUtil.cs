using System.Collections;
using System.Threading.Tasks;

/// <summary>
/// Work done off the main thread for coroutines: the coroutine yields one frame at a time until the
/// work is done and then leaves its result in result[0].
/// </summary>
public static class AsyncUtil
{
    public static IEnumerator LZMADecompressAsync(byte[] data, object[] result)
    {
        Task<byte[]> task = Task.Run(() => LZMA.Decompress(data));
        while (!task.IsCompleted)
        {
            yield return null;
        }
        result[0] = task.GetAwaiter().GetResult();
    }
}

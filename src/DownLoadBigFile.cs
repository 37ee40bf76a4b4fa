using System;
using System.IO;
using System.Net.Http;
using System.Threading;

/// <summary>
/// Downloads one large file (the update package) into a folder on a worker thread, to be polled
/// from the main thread. state: 0 not started, 1 running, 2 done, below 0 failed. Lengths are in
/// bytes; GetLength is 0 until the server has given the size.
/// </summary>
public class DownLoadBigFile
{
    private static readonly HttpClient client = new HttpClient();

    private string url;
    private string saveDir;
    private long currentLength;
    private long length;
    private volatile int mState;
    private Action<DownLoadBigFile> onEnd;

    public DownLoadBigFile(string url, string saveDir)
    {
        this.url = url;
        this.saveDir = saveDir;
        string name = Path.GetFileName(new Uri(url).AbsolutePath);
        saveFile = Path.Combine(saveDir, string.IsNullOrEmpty(name) ? "update.apk" : name);
    }

    public int state { get { return mState; } }

    /// <summary>
    /// Full path of the downloaded file.
    /// </summary>
    public string saveFile { get; private set; }

    /// <summary>
    /// onEnd (may be null) is called on the worker thread once the download is done or failed.
    /// </summary>
    public void start(Action<DownLoadBigFile> onEnd)
    {
        this.onEnd = onEnd;
        mState = 1;
        new Thread(Run) { IsBackground = true }.Start();
    }

    private void Run()
    {
        try
        {
            Directory.CreateDirectory(saveDir);
            using (HttpResponseMessage response = client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).Result)
            {
                response.EnsureSuccessStatusCode();
                Interlocked.Exchange(ref length, response.Content.Headers.ContentLength ?? 0);
                using (Stream input = response.Content.ReadAsStream())
                using (FileStream output = File.Create(saveFile))
                {
                    byte[] buffer = new byte[64 * 1024];
                    int n;
                    while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, n);
                        Interlocked.Add(ref currentLength, n);
                    }
                }
            }
            if (Interlocked.Read(ref length) == 0)
            {
                Interlocked.Exchange(ref length, Interlocked.Read(ref currentLength));
            }
            mState = 2;
        }
        catch (Exception)
        {
            mState = -1;
        }
        if (onEnd != null)
        {
            onEnd(this);
        }
    }

    public long getCurrentLength()
    {
        return Interlocked.Read(ref currentLength);
    }

    public long GetLength()
    {
        return Interlocked.Read(ref length);
    }

    /// <summary>
    /// 0..1; 0 while the size is unknown.
    /// </summary>
    public float getProcess()
    {
        long total = GetLength();
        return total > 0 ? Math.Min(1f, (float)getCurrentLength() / total) : 0f;
    }
}

using System;
using System.IO;
using System.IO.Compression;
using SharpCompress.Compressors.LZMA;

/// <summary>
/// LZMA packed files (the PIPLZ files that AssetFileManager.IsPIPLZ recognises) and files inside the APK.
/// Packed layout: the 5 ASCII bytes "PIPLZ" (optional), then the 5 LZMA property bytes, the unpacked
/// length as 8 bytes little-endian (-1: up to the stream's end mark), and the LZMA stream.
/// The work is done by SharpCompress.
/// </summary>
public static class LZMA
{
    static readonly byte[] marker = { (byte)'P', (byte)'I', (byte)'P', (byte)'L', (byte)'Z' };

    public static byte[] Decompress(byte[] data)
    {
        int offset = data.AsSpan().StartsWith(marker) ? marker.Length : 0;
        byte[] props = new byte[5];
        Array.Copy(data, offset, props, 0, 5);
        long outSize = BitConverter.ToInt64(data, offset + 5);
        int start = offset + 13;
        using (var input = new MemoryStream(data, start, data.Length - start))
        using (var lzma = new LzmaStream(props, input, input.Length, outSize))
        using (var output = new MemoryStream())
        {
            lzma.CopyTo(output);
            return output.ToArray();
        }
    }

    /// <summary>The bytes of an entry of the APK (a zip), e.g. "assets/xx"; null when there is none.</summary>
    public static byte[] LoadFileFromAPK(string apkPath, string entryName)
    {
        if (!File.Exists(apkPath))
        {
            return null;
        }
        using (ZipArchive apk = ZipFile.OpenRead(apkPath))
        {
            ZipArchiveEntry entry = apk.GetEntry(entryName);
            if (entry == null)
            {
                return null;
            }
            using (Stream s = entry.Open())
            using (var ms = new MemoryStream())
            {
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}

/*
 * Hashes the bytes with the platform MD5 and writes each of the 16 hash bytes as two lower-case
 * hex digits.
 */
using System.Security.Cryptography;
using System.Text;

/// <summary>MD5 of data as 32 lower-case hex digits.</summary>
public static class SimpleMD5
{
    public static string md5(byte[] data)
    {
        byte[] hash = MD5.HashData(data);
        var sb = new StringBuilder(32);
        foreach (byte b in hash)
        {
            sb.Append(b.ToString("x2"));
        }
        return sb.ToString();
    }
}

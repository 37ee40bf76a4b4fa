using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// The download folder and the optional downloads. InitPathInfo sets downloadPath to the cache
/// folder (ending with "/") and fills optionalsTable from "optionals.txt" (cache or app data):
/// "dir/name.unz=md5" lines, keys in lower case without a leading "/".
/// </summary>
public static class AssetFileManager
{
    public static string downloadPath;
    public static Dictionary<string, string> optionalsTable = new Dictionary<string, string>();

    static readonly byte[] piplzMark = Encoding.ASCII.GetBytes("PIPLZ");

    public static void InitPathInfo()
    {
        downloadPath = GameConfig.cachePath + "/";
        optionalsTable.Clear();
        byte[] bytes = ResourceManager.FindResource("/optionals.txt");
        if (bytes == null)
        {
            return;
        }
        foreach (string line in Encoding.UTF8.GetString(bytes).Split('\n'))
        {
            int pos = line.IndexOf('=');
            if (pos > 0)
            {
                optionalsTable[line.Substring(0, pos).Trim().TrimStart('/').ToLower()] = line.Substring(pos + 1).Trim();
            }
        }
    }

    /// <summary>
    /// The full path of a file, looked for in the download folder, then in the app's data folder;
    /// null when neither has it.
    /// </summary>
    public static string FindFile(string fileName)
    {
        string name = ResourceManager.DealFileName(fileName);
        string path = downloadPath + name.Substring(1);
        if (File.Exists(path))
        {
            return path;
        }
        path = GameConfig.dataPath + name;
        return File.Exists(path) ? path : null;
    }

    /// <summary>
    /// True for data packed by the game: it starts with the marker bytes "PIPLZ".
    /// </summary>
    public static bool IsPIPLZ(byte[] data)
    {
        if (data == null || data.Length < piplzMark.Length)
        {
            return false;
        }
        for (int i = 0; i < piplzMark.Length; i++)
        {
            if (data[i] != piplzMark[i])
            {
                return false;
            }
        }
        return true;
    }
}

using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// A small key/value store kept as "key=value" lines in a file under GameConfig.cachePath.
/// GetString gives "" for a key that is not set, also before Load. Save writes every key.
/// </summary>
public class UserPrefs
{
    private string filePath;
    private Dictionary<string, string> values = new Dictionary<string, string>();

    public UserPrefs(string fileName)
    {
        filePath = GameConfig.cachePath + "/" + fileName;
    }

    public bool Exist()
    {
        return File.Exists(filePath);
    }

    public void Load()
    {
        values.Clear();
        if (!File.Exists(filePath))
        {
            return;
        }
        foreach (string line in File.ReadAllLines(filePath, Encoding.UTF8))
        {
            int pos = line.IndexOf('=');
            if (pos > 0)
            {
                values[line.Substring(0, pos)] = line.Substring(pos + 1);
            }
        }
    }

    public void Save()
    {
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<string, string> kv in values)
        {
            sb.Append(kv.Key).Append('=').Append(kv.Value).Append('\n');
        }
        File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
    }

    public string GetString(string key)
    {
        string value;
        return values.TryGetValue(key, out value) ? value : "";
    }

    public void SetString(string key, string value)
    {
        values[key] = value ?? "";
    }
}

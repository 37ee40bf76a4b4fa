using System;
using System.Collections.Generic;

/// <summary>
/// Reads values out of a JSON object read by Jsontext. A null dictionary or a missing key gives null
/// or 0; numbers of any boxing (int, long, double) or numeric strings give an int.
/// </summary>
public static class JsonParseUtil
{
    public static string TryGetString(Dictionary<string, object> dict, string key)
    {
        object value;
        if (dict == null || !dict.TryGetValue(key, out value) || value == null)
        {
            return null;
        }
        return value as string ?? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
    }

    public static int TryGetInt(Dictionary<string, object> dict, string key)
    {
        object value;
        if (dict == null || !dict.TryGetValue(key, out value) || value == null)
        {
            return 0;
        }
        try
        {
            return Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
            return 0;
        }
    }
}

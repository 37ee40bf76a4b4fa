using JsonFx.Json;

/// <summary>
/// Reads JSON text into plain objects: objects as Dictionary&lt;string, object&gt;, arrays as
/// List&lt;object&gt;, whole numbers as int (long when too big), other numbers as double.
/// </summary>
public static class Jsontext
{
    public static object ReadeData(string json)
    {
        return JsonReader.Deserialize(json);
    }
}

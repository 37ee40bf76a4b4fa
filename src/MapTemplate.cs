using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One map's data, read from the map JSON (the TextAsset "map_&lt;mapRes&gt;" of the map bundle):
/// <code>
/// {
///   "resName": "1001",          // name of the ground tiles: "&lt;resname&gt;_&lt;n&gt;"
///   "rowCount": 30,             // tiles along x
///   "colCount": 20,             // tiles along z
///   "collisionDatas": [         // areas; each area is a list of its points in order
///     [ { "group": 0, "x": 12.5, "y": 40, "order": 0, "collisionId": 1 }, ... ],
///     ...
///   ],
///   "halfTransparentDatas": [ ... same as collisionDatas ... ]
/// }
/// </code>
/// x and y are map plane coordinates. A missing key leaves its field null (resName, the area lists)
/// or 0; a point's missing key is 0.
/// </summary>
public class MapTemplate
{
    public string resName;
    public int rowCount { get; set; }
    public int colCount { get; set; }
    public List<MapAreaData> collisionDatas;
    public List<MapAreaData> halfTransparentDatas;

    public void ParseJson(Dictionary<string, object> data)
    {
        resName = JsonParseUtil.TryGetString(data, "resName");
        rowCount = JsonParseUtil.TryGetInt(data, "rowCount");
        colCount = JsonParseUtil.TryGetInt(data, "colCount");
        collisionDatas = ParseAreas(data, "collisionDatas");
        halfTransparentDatas = ParseAreas(data, "halfTransparentDatas");
    }

    static List<MapAreaData> ParseAreas(Dictionary<string, object> data, string key)
    {
        object value;
        if (data == null || !data.TryGetValue(key, out value) || !(value is List<object>))
        {
            return null;
        }
        var areas = new List<MapAreaData>();
        foreach (object area in (List<object>)value)
        {
            var areaData = new MapAreaData();
            areaData.areaData = new List<MapSphereData>();
            foreach (object point in (List<object>)area)
            {
                var p = (Dictionary<string, object>)point;
                var pos = new Vector2(GetFloat(p, "x"), GetFloat(p, "y"));
                areaData.areaData.Add(new MapSphereData(JsonParseUtil.TryGetInt(p, "group"), pos,
                    JsonParseUtil.TryGetInt(p, "order"), JsonParseUtil.TryGetInt(p, "collisionId")));
            }
            areas.Add(areaData);
        }
        return areas;
    }

    static float GetFloat(Dictionary<string, object> p, string key)
    {
        object value;
        return p.TryGetValue(key, out value) && value != null
            ? Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture) : 0f;
    }
}

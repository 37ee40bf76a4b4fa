// TEMPORARY copy of MapAreaData and MapSphereData, word for word from MapCreateMgr.cs:1001-1019, so that
// MapTemplate builds and is tested before MapCreateMgr.cs joins the build (the start issue).
// Delete this file in the commit that takes MapCreateMgr.cs out of <Compile Remove>.
using System.Collections.Generic;
using UnityEngine;

public class MapAreaData
{
    public List<MapSphereData> areaData;
}

public class MapSphereData
{
    public Vector2 pointPos;
    public int pointGroup;
    public int orderIndex;
    public int collisionType;
    public MapSphereData(int group , Vector2 pos , int order , int collisionId)
    {
        this.pointGroup = group;
        this.pointPos = pos;
        this.orderIndex = order;
        this.collisionType = collisionId;
    }
}

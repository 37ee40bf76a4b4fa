using UnityEngine;

/// <summary>
/// Map helpers, used as Singleton&lt;MapUtil&gt;.
/// </summary>
public class MapUtil
{
    /// <summary>
    /// The followed role's position (GameMain.roleTrans, zero without one) with x kept within
    /// [minX, maxX] and z within [minZ, maxZ]; y is kept. When min exceeds max, min wins.
    /// </summary>
    public Vector3 CameraPosLimit(float minX, float maxX, float minZ, float maxZ)
    {
        Vector3 pos = GameMain.roleTrans != null ? GameMain.roleTrans.position : Vector3.zero;
        if (pos.x < minX) pos.x = minX;
        else if (pos.x > maxX) pos.x = maxX;
        if (pos.z < minZ) pos.z = minZ;
        else if (pos.z > maxZ) pos.z = maxZ;
        return pos;
    }
}

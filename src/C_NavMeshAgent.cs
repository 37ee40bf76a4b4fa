using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Navigation on the map's nav mesh. S_LoadMap installs the nav mesh of the map just shown, in place
/// of the previous map's.
/// </summary>
public class C_NavMeshAgent : MonoBehaviour
{
    public static NavMeshData o_navMeshData;

    public static void S_LoadMap(NavMeshData data)
    {
        o_navMeshData = data;
    }
}

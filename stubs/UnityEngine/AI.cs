// Stand-in for UnityEngine.AI.NavMeshData: a map's nav mesh as an asset (only carried, nothing navigates).
namespace UnityEngine.AI
{
	public partial class NavMeshData : Object
	{
	}
}

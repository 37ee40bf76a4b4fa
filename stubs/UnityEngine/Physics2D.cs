// Stand-in for UnityEngine.PolygonCollider2D: the outline points of a 2D polygon collider.
namespace UnityEngine
{
	public partial class PolygonCollider2D : Behaviour
	{
		public Vector2[] points { get; set; }
	}
}

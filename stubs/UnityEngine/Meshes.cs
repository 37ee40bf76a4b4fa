// Stands in for Unity's meshes as far as their bounds go: Mesh, MeshFilter, SkinnedMeshRenderer (bones, root bone),
// and the MeshCollider and SphereCollider that LuaHelper adds, whose bounds the physics raycasts test. Nothing is
// drawn. Plain Unity stand-in.
namespace UnityEngine
{
	public partial class Mesh : Object
	{
		public Bounds bounds { get; set; }
	}

	public partial class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
	}

	public partial class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public Transform rootBone { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
	}

	public partial class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		public override Bounds bounds => sharedMesh == null ? base.bounds
			: new Bounds(transform.TransformPoint(sharedMesh.bounds.center), Vector3.Scale(transform.lossyScale, sharedMesh.bounds.size));
	}

	public partial class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public override Bounds bounds => new Bounds(transform.TransformPoint(center), transform.lossyScale * (radius * 2));
	}
}

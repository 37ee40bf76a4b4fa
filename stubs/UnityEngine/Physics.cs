// Stand-in for Unity's 3D physics queries: colliders are axis-aligned boxes (BoxCollider center/size, scaled by the
// transform, rotation ignored) and Physics.Raycast/RaycastAll test rays against them. Plain Unity stand-in.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public virtual Bounds bounds => new Bounds(transform.position, transform.lossyScale);
	}

	public partial class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		/// <summary>
		/// Rotation is ignored here, so the box stays axis-aligned, unlike Unity, whose bounds
		/// enclose the rotated box.
		/// </summary>
		public override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.Scale(transform.lossyScale, size));
	}

	public partial struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform => collider?.transform;
	}

	public partial struct LayerMask
	{
		static readonly Dictionary<int, string> s_Names = new Dictionary<int, string> { { 0, "Default" }, { 1, "TransparentFX" }, { 2, "Ignore Raycast" }, { 4, "Water" }, { 5, "UI" } };
		public int value { get; set; }
		public static implicit operator int(LayerMask m) => m.value;
		public static implicit operator LayerMask(int v) => new LayerMask { value = v };
		/// <summary>
		/// Project-defined layer names give -1 here, where Unity gives their index.
		/// </summary>
		public static int NameToLayer(string name) { foreach (var p in s_Names) if (p.Value == name) return p.Key; return -1; }
	}

	public static partial class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static RaycastHit[] RaycastAll(Ray ray) => RaycastAll(ray, float.PositiveInfinity, DefaultRaycastLayers);
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) => RaycastAll(ray, maxDistance, DefaultRaycastLayers);
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
		{
			var hits = new List<RaycastHit>();
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (c.bounds.IntersectRay(ray, out float d) && d <= maxDistance)
					hits.Add(new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) });
			}
			// The hits are sorted nearest first here, while Unity leaves the order of RaycastAll
			// results undefined.
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits.ToArray();
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers);
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
			hitInfo = hits.Length > 0 ? hits[0] : default;
			return hits.Length > 0;
		}
	}
}

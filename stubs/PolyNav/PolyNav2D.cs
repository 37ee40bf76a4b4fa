// Stands in for PolyNav2D of the PolyNav asset, with the game's additions (the Polygon geometry that
// MapCreateMgr grids its half-transparent areas with, and Parameter.halfTransGrids).
// GenerateMap builds the walkable master polygon from the PolygonCollider2D on the same GameObject and
// the obstacle polygons from the registered PolyNavObstacles on a layer in obstaclesMask.
using System.Collections.Generic;
using UnityEngine;

public class PolyNav2D : MonoBehaviour
{
	public static PolyNav2D current;

	public LayerMask obstaclesMask;
	public Polygon masterPolygon;
	public List<Polygon> obstaclePolygons = new List<Polygon>();
	internal readonly List<PolyNavObstacle> obstacles = new List<PolyNavObstacle>();

	void Awake()
	{
		current = this;
	}

	void OnDestroy()
	{
		if (current == this)
		{
			current = null;
		}
	}

	public void GenerateMap(bool generateMaster)
	{
		if (generateMaster)
		{
			var collider = GetComponent<PolygonCollider2D>();
			masterPolygon = collider != null ? new Polygon(collider.points) : null;
		}
		obstaclePolygons.Clear();
		foreach (var obstacle in obstacles)
		{
			if (obstacle != null && (obstaclesMask.value & (1 << obstacle.gameObject.layer)) != 0)
			{
				obstaclePolygons.Add(new Polygon(obstacle.points));
			}
		}
	}

	public static class Parameter
	{
		/// <summary>Half-transparent polygons by grid cell (key y &lt;&lt; 16 | x), shared with MapCreateMgr.</summary>
		public static Dictionary<int, List<Polygon>> halfTransGrids;
	}

	/// <summary>A closed polygon, concave allowed, in map plane coordinates.</summary>
	public class Polygon
	{
		public Vector2[] points;
		public Rect bounds;

		public Polygon(Vector2[] points)
		{
			this.points = points;
			float xMin = float.MaxValue, yMin = float.MaxValue, xMax = float.MinValue, yMax = float.MinValue;
			foreach (var p in points)
			{
				xMin = Mathf.Min(xMin, p.x);
				yMin = Mathf.Min(yMin, p.y);
				xMax = Mathf.Max(xMax, p.x);
				yMax = Mathf.Max(yMax, p.y);
			}
			bounds = points.Length > 0 ? new Rect(xMin, yMin, xMax - xMin, yMax - yMin) : new Rect(0, 0, 0, 0);
		}

		/// <summary>Point in polygon by the crossing count of a ray towards +x.</summary>
		public bool isIn(Vector2 point)
		{
			bool inside = false;
			for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
			{
				Vector2 a = points[i], b = points[j];
				if ((a.y > point.y) != (b.y > point.y)
					&& point.x < (b.x - a.x) * (point.y - a.y) / (b.y - a.y) + a.x)
				{
					inside = !inside;
				}
			}
			return inside;
		}

		/// <summary>True when an edge of the polygon touches the rect (a rect wholly inside is found by isIn).</summary>
		public bool intersects(Rect rect)
		{
			if (!bounds.Overlaps(rect))
			{
				return false;
			}
			var c0 = new Vector2(rect.xMin, rect.yMin);
			var c1 = new Vector2(rect.xMax, rect.yMin);
			var c2 = new Vector2(rect.xMax, rect.yMax);
			var c3 = new Vector2(rect.xMin, rect.yMax);
			for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
			{
				Vector2 a = points[j], b = points[i];
				if (rect.Contains(a) || rect.Contains(b)
					|| SegmentsCross(a, b, c0, c1) || SegmentsCross(a, b, c1, c2)
					|| SegmentsCross(a, b, c2, c3) || SegmentsCross(a, b, c3, c0))
				{
					return true;
				}
			}
			return false;
		}

		static float Cross(Vector2 o, Vector2 a, Vector2 b)
		{
			return (a.x - o.x) * (b.y - o.y) - (a.y - o.y) * (b.x - o.x);
		}

		static bool SegmentsCross(Vector2 p1, Vector2 p2, Vector2 q1, Vector2 q2)
		{
			float d1 = Cross(q1, q2, p1), d2 = Cross(q1, q2, p2);
			float d3 = Cross(p1, p2, q1), d4 = Cross(p1, p2, q2);
			return ((d1 > 0) != (d2 > 0) || d1 == 0 || d2 == 0)
				&& ((d3 > 0) != (d4 > 0) || d3 == 0 || d4 == 0)
				&& Mathf.Max(p1.x, p2.x) >= Mathf.Min(q1.x, q2.x) && Mathf.Max(q1.x, q2.x) >= Mathf.Min(p1.x, p2.x)
				&& Mathf.Max(p1.y, p2.y) >= Mathf.Min(q1.y, q2.y) && Mathf.Max(q1.y, q2.y) >= Mathf.Min(p1.y, p2.y);
		}
	}
}

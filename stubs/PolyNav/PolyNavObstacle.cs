// Stands in for PolyNavObstacle of the PolyNav asset, with the game's additions: the static list
// o_list of the obstacles enabled so far, S_Clear, and a public OnEnable that registers the obstacle
// again with the current PolyNav2D (MapCreateMgr calls it after making a new PolyNav2D).
// Its shape is the PolygonCollider2D on the same GameObject, moved by the transform's position.
using System.Collections.Generic;
using UnityEngine;

public class PolyNavObstacle : MonoBehaviour
{
	public static List<PolyNavObstacle> o_list = new List<PolyNavObstacle>();

	public static void S_Clear()
	{
		o_list.Clear();
	}

	public Vector2[] points
	{
		get
		{
			var collider = GetComponent<PolygonCollider2D>();
			if (collider == null || collider.points == null)
			{
				return new Vector2[0];
			}
			var result = new Vector2[collider.points.Length];
			Vector3 pos = transform.position;
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = collider.points[i] + new Vector2(pos.x, pos.y);
			}
			return result;
		}
	}

	public void OnEnable()
	{
		if (!o_list.Contains(this))
		{
			o_list.Add(this);
		}
		if (PolyNav2D.current != null && !PolyNav2D.current.obstacles.Contains(this))
		{
			PolyNav2D.current.obstacles.Add(this);
		}
	}

	void OnDisable()
	{
		o_list.Remove(this);
		if (PolyNav2D.current != null)
		{
			PolyNav2D.current.obstacles.Remove(this);
		}
	}
}

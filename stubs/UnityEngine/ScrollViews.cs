// Stand-in for UnityEngine.UI.ScrollRect, UnityEngine.RectOffset, UnityEngine.UIVertex, UnityEngine.UI.VertexHelper,
// BaseMeshEffect, Shadow and Outline: the parts the scroll views (stubs/SuperScrollView, stubs/LoopScrollRect)
// and the Outline wrap use. Plain Unity stand-in: drags move a ScrollRect's content, inertia slows it down, the
// content is kept over the viewport; Shadow and Outline add their offset copies of a mesh's vertices.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public class RectOffset
	{
		public int left, right, top, bottom;

		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom)
		{
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
	}

	public struct UIVertex
	{
		public Vector3 position;
		public Color32 color;
	}
}

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public enum MovementType { Unrestricted, Elastic, Clamped }

		public RectTransform content;
		public RectTransform viewport;
		public bool horizontal = true;
		public bool vertical = true;
		public MovementType movementType = MovementType.Elastic;
		public bool inertia = true;
		public float decelerationRate = 0.135f;
		public Vector2 velocity { get; set; }

		bool m_Dragging;
		Vector2 m_PrevPosition;

		protected RectTransform viewRect => viewport != null ? viewport : (RectTransform)transform;

		public void StopMovement() => velocity = Vector2.zero;

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			m_Dragging = true;
			velocity = Vector2.zero;
			if (content != null)
				m_PrevPosition = content.anchoredPosition;
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!m_Dragging || content == null)
				return;
			Vector2 d = eventData.delta;
			content.anchoredPosition += new Vector2(horizontal ? d.x : 0, vertical ? d.y : 0);
			if (movementType == MovementType.Clamped)
				content.anchoredPosition += CalculateOffset();
		}

		public virtual void OnEndDrag(PointerEventData eventData) => m_Dragging = false;

		// While dragging the velocity follows the content; afterwards the content glides on it, slowing down,
		// and (Elastic, Clamped) goes back over the viewport.
		protected virtual void LateUpdate()
		{
			if (content == null)
				return;
			float dt = Time.deltaTime;
			Vector2 pos = content.anchoredPosition;
			if (m_Dragging)
			{
				if (dt > 0)
					velocity = Vector2.Lerp(velocity, (pos - m_PrevPosition) / dt, dt * 10);
			}
			else
			{
				Vector2 v = inertia ? velocity * Mathf.Pow(decelerationRate, dt) : Vector2.zero;
				if (v.magnitude < 1)
					v = Vector2.zero;
				pos += new Vector2(horizontal ? v.x : 0, vertical ? v.y : 0) * dt;
				content.anchoredPosition = pos;
				if (movementType != MovementType.Unrestricted)
				{
					Vector2 offset = CalculateOffset();
					content.anchoredPosition = pos + offset;
					if (offset.x != 0) v.x = 0;
					if (offset.y != 0) v.y = 0;
				}
				velocity = v;
			}
			m_PrevPosition = content.anchoredPosition;
		}

		// How far the content must move to cover the viewport (or, smaller, to sit at its pivot's side).
		Vector2 CalculateOffset()
		{
			var c = new Vector3[4];
			content.GetWorldCorners(c);
			RectTransform view = viewRect;
			Vector2 min = view.InverseTransformPoint(c[0]);
			Vector2 max = view.InverseTransformPoint(c[2]);
			Rect vr = view.rect;
			Vector2 offset = Vector2.zero;
			for (int a = 0; a < 2; a++)
			{
				if (a == 0 ? !horizontal : !vertical)
					continue;
				float excess = vr.size[a] - (max[a] - min[a]);
				if (excess > 0)
				{
					min[a] -= excess * content.pivot[a];
					max[a] += excess * (1 - content.pivot[a]);
				}
				if (min[a] > vr.min[a])
					offset[a] = vr.min[a] - min[a];
				else if (max[a] < vr.max[a])
					offset[a] = vr.max[a] - max[a];
			}
			return offset;
		}
	}

	public class VertexHelper
	{
		readonly List<UIVertex> m_Verts = new List<UIVertex>();
		readonly List<int> m_Indices = new List<int>();

		public void Clear()
		{
			m_Verts.Clear();
			m_Indices.Clear();
		}

		public void AddVert(UIVertex v) => m_Verts.Add(v);
		public void AddTriangle(int idx0, int idx1, int idx2) => m_Indices.AddRange(new[] { idx0, idx1, idx2 });

		// The triangles as one vertex list, three a triangle.
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int i in m_Indices)
				stream.Add(m_Verts[i]);
		}

		public void AddUIVertexTriangleStream(List<UIVertex> verts)
		{
			int start = m_Verts.Count;
			m_Verts.AddRange(verts);
			for (int i = 0; i < verts.Count; i++)
				m_Indices.Add(start + i);
		}
	}

	public abstract class BaseMeshEffect : UIBehaviour
	{
		public abstract void ModifyMesh(VertexHelper vh);
	}

	public class Shadow : BaseMeshEffect
	{
		Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
		Vector2 m_EffectDistance = new Vector2(1f, -1f);

		public bool useGraphicAlpha { get; set; } = true;

		public Color effectColor
		{
			get => m_EffectColor;
			set { m_EffectColor = value; GetComponent<Graphic>()?.SetVerticesDirty(); }
		}

		public Vector2 effectDistance
		{
			get => m_EffectDistance;
			set { m_EffectDistance = value; GetComponent<Graphic>()?.SetVerticesDirty(); }
		}

		// Copies verts[start..end) to the end of the list and moves the ones in place by (x, y), in the effect colour.
		protected void ApplyShadowZeroAlloc(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
		{
			for (int i = start; i < end; i++)
			{
				UIVertex vt = verts[i];
				verts.Add(vt);
				vt.position += new Vector3(x, y, 0);
				Color32 c = color;
				if (useGraphicAlpha)
					c.a = (byte)(c.a * verts[i].color.a / 255);
				vt.color = c;
				verts[i] = vt;
			}
		}

		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive())
				return;
			var verts = new List<UIVertex>();
			vh.GetUIVertexStream(verts);
			ApplyShadowZeroAlloc(verts, effectColor, 0, verts.Count, effectDistance.x, effectDistance.y);
			vh.Clear();
			vh.AddUIVertexTriangleStream(verts);
		}
	}

	// The mesh four times more, moved by (±x, ±y) of the effect distance.
	public class Outline : Shadow
	{
		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive())
				return;
			var verts = new List<UIVertex>();
			vh.GetUIVertexStream(verts);
			int start = 0;
			int end = verts.Count;
			ApplyShadowZeroAlloc(verts, effectColor, start, end, effectDistance.x, effectDistance.y);
			start = end;
			end = verts.Count;
			ApplyShadowZeroAlloc(verts, effectColor, start, end, effectDistance.x, -effectDistance.y);
			start = end;
			end = verts.Count;
			ApplyShadowZeroAlloc(verts, effectColor, start, end, -effectDistance.x, effectDistance.y);
			start = end;
			end = verts.Count;
			ApplyShadowZeroAlloc(verts, effectColor, start, end, -effectDistance.x, -effectDistance.y);
			vh.Clear();
			vh.AddUIVertexTriangleStream(verts);
		}
	}
}

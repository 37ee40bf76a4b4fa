// Stands in for LoopScrollRect (qiankanglai/LoopScrollRect, in the game's fork that adds RestItems): a scroll
// rect whose content holds only the cells in the viewport, cells totalCount long. A cell is made from
// cellPrefab, or reused, and told its index with the SendMessage("ScrollCellIndex", index) the library's cells
// answer; cells that leave the viewport go back to a pool. Here it derives from the ScrollRect stand-in
// for dragging and inertia and keeps its own bounds (movement Unrestricted), as the library does.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public abstract class LoopScrollRect : ScrollRect
	{
		public GameObject cellPrefab;
		public int totalCount;

		protected int itemTypeStart;
		protected int itemTypeEnd;
		readonly List<RectTransform> m_Cells = new List<RectTransform>();
		readonly Stack<RectTransform> m_Pool = new Stack<RectTransform>();
		bool m_Filled;

		protected LoopScrollRect()
		{
			movementType = MovementType.Unrestricted;
		}

		// 1 when the cells go down, 0 when they go right.
		protected abstract int axis { get; }

		float Sign => axis == 1 ? 1 : -1;
		float ViewSize => viewRect.rect.size[axis];
		float CellSize(RectTransform cell) => cell.rect.size[axis];

		// How far the viewport's start is from the first shown cell's.
		float ScrollPos
		{
			get => Sign * content.anchoredPosition[axis];
			set { Vector2 p = content.anchoredPosition; p[axis] = Sign * value; content.anchoredPosition = p; }
		}

		// Shows the cells from index offset on (or the last ones, when they end before the viewport does).
		public void RefillCells(int offset = 0)
		{
			RestItems();
			itemTypeStart = itemTypeEnd = Mathf.Clamp(offset, 0, totalCount);
			m_Filled = true;
			UpdateItems();
		}

		// Puts every shown cell back in the pool and the content back at the start.
		public void RestItems()
		{
			foreach (RectTransform cell in m_Cells)
			{
				cell.gameObject.SetActive(false);
				m_Pool.Push(cell);
			}
			m_Cells.Clear();
			itemTypeStart = itemTypeEnd = 0;
			m_Filled = false;
			StopMovement();
			if (content == null)
				return;
			content.anchorMin = content.anchorMax = content.pivot = new Vector2(0, 1);
			ScrollPos = 0;
			Vector2 size = content.sizeDelta;
			size[axis] = 0;
			content.sizeDelta = size;
		}

		protected override void LateUpdate()
		{
			base.LateUpdate();
			UpdateItems();
		}

		// Adds cells at either end while the viewport is not covered, drops the ones wholly outside it, stops
		// the content at the first and last cells, and stacks the shown cells in the content.
		void UpdateItems()
		{
			if (!m_Filled || content == null || cellPrefab == null)
				return;
			float s = ScrollPos;
			float v = ViewSize;
			bool stopped = false;
			for (int guard = 0; guard < 1000; guard++)
			{
				float size = 0;
				foreach (RectTransform cell in m_Cells)
					size += CellSize(cell);
				if (itemTypeEnd >= totalCount && size - s < v)
				{
					s = size - v;
					stopped = true;
				}
				if (itemTypeStart <= 0 && s < 0)
				{
					s = 0;
					stopped = true;
				}
				if (itemTypeEnd < totalCount && size - s < v)
					m_Cells.Add(NewCell(itemTypeEnd++));
				else if (itemTypeStart > 0 && s < 0)
				{
					m_Cells.Insert(0, NewCell(--itemTypeStart));
					s += CellSize(m_Cells[0]);
				}
				else if (m_Cells.Count > 1 && CellSize(m_Cells[0]) <= s)
				{
					s -= CellSize(m_Cells[0]);
					ReturnCell(0);
					itemTypeStart++;
				}
				else if (m_Cells.Count > 1 && size - CellSize(m_Cells[m_Cells.Count - 1]) >= s + v)
				{
					ReturnCell(m_Cells.Count - 1);
					itemTypeEnd--;
				}
				else
					break;
			}
			if (stopped)
			{
				Vector2 vel = velocity;
				vel[axis] = 0;
				velocity = vel;
			}
			ScrollPos = s;
			float pos = 0;
			foreach (RectTransform cell in m_Cells)
			{
				Vector2 p = cell.anchoredPosition;
				p[axis] = -Sign * pos;
				p[1 - axis] = 0;
				cell.anchoredPosition = p;
				pos += CellSize(cell);
			}
			Vector2 contentSize = content.sizeDelta;
			contentSize[axis] = pos;
			content.sizeDelta = contentSize;
		}

		RectTransform NewCell(int index)
		{
			RectTransform cell = m_Pool.Count > 0 ? m_Pool.Pop() : Instantiate(cellPrefab, content).GetComponent<RectTransform>();
			cell.anchorMin = cell.anchorMax = cell.pivot = new Vector2(0, 1);
			cell.gameObject.SetActive(true);
			cell.gameObject.SendMessage("ScrollCellIndex", index);
			return cell;
		}

		void ReturnCell(int i)
		{
			m_Cells[i].gameObject.SetActive(false);
			m_Pool.Push(m_Cells[i]);
			m_Cells.RemoveAt(i);
		}
	}
}

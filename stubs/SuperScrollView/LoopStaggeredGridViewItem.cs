// Stands in for SuperScrollView.LoopStaggeredGridViewItem (UGUI Super ScrollView asset): the component on
// each item of a LoopStaggeredGridView, with its column (row), its data and its edges in the content.
using UnityEngine;

namespace SuperScrollView
{
	public class LoopStaggeredGridViewItem : MonoBehaviour
	{
		RectTransform mCachedRectTransform;

		public object UserObjectData { get; set; }
		public int UserIntData1 { get; set; }
		public int UserIntData2 { get; set; }
		public string UserStringData1 { get; set; }
		public string UserStringData2 { get; set; }
		public float DistanceWithViewPortSnapCenter { get; set; }
		public float StartPosOffset { get; set; }
		public int ItemCreatedCheckFrameCount { get; set; }
		public float Padding { get; set; }
		public float ExtraPadding { get; set; }
		public string ItemPrefabName { get; set; }
		public int ItemIndexInGroup { get; set; } = -1;
		public int ItemIndex { get; set; } = -1;
		public int ItemId { get; set; } = -1;
		public bool IsInitHandlerCalled { get; set; }
		public LoopStaggeredGridView ParentListView { get; set; }

		public RectTransform CachedRectTransform
		{
			get
			{
				if (mCachedRectTransform == null)
					mCachedRectTransform = gameObject.GetComponent<RectTransform>();
				return mCachedRectTransform;
			}
		}

		// Placed like LoopListViewItem2: the pivot on the start edge of the grid's direction.
		public float TopY
		{
			get
			{
				ListItemArrangeType t = ParentListView.ArrangeType;
				if (t == ListItemArrangeType.TopToBottom)
					return CachedRectTransform.anchoredPosition.y;
				if (t == ListItemArrangeType.BottomToTop)
					return CachedRectTransform.anchoredPosition.y + CachedRectTransform.rect.height;
				return 0;
			}
		}

		public float BottomY
		{
			get
			{
				ListItemArrangeType t = ParentListView.ArrangeType;
				if (t == ListItemArrangeType.TopToBottom)
					return CachedRectTransform.anchoredPosition.y - CachedRectTransform.rect.height;
				if (t == ListItemArrangeType.BottomToTop)
					return CachedRectTransform.anchoredPosition.y;
				return 0;
			}
		}

		public float LeftX
		{
			get
			{
				ListItemArrangeType t = ParentListView.ArrangeType;
				if (t == ListItemArrangeType.LeftToRight)
					return CachedRectTransform.anchoredPosition.x;
				if (t == ListItemArrangeType.RightToLeft)
					return CachedRectTransform.anchoredPosition.x - CachedRectTransform.rect.width;
				return 0;
			}
		}

		public float RightX
		{
			get
			{
				ListItemArrangeType t = ParentListView.ArrangeType;
				if (t == ListItemArrangeType.LeftToRight)
					return CachedRectTransform.anchoredPosition.x + CachedRectTransform.rect.width;
				if (t == ListItemArrangeType.RightToLeft)
					return CachedRectTransform.anchoredPosition.x;
				return 0;
			}
		}

		public float ItemSize
		{
			get { return ParentListView.IsVertList ? CachedRectTransform.rect.height : CachedRectTransform.rect.width; }
		}

		public float ItemSizeWithPadding
		{
			get { return ItemSize + Padding; }
		}
	}
}

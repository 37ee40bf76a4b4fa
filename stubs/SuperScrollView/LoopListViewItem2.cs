// Stands in for SuperScrollView.LoopListViewItem2 (UGUI Super ScrollView asset): the component on each
// item of a LoopListView2, with the data the list and the scripts keep on it and its edges in the content.
using UnityEngine;

namespace SuperScrollView
{
	public class LoopListViewItem2 : MonoBehaviour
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
		public string ItemPrefabName { get; set; }
		public int ItemIndex { get; set; } = -1;
		public int ItemId { get; set; } = -1;
		public bool IsInitHandlerCalled { get; set; }
		public LoopListView2 ParentListView { get; set; }

		public RectTransform CachedRectTransform
		{
			get
			{
				if (mCachedRectTransform == null)
					mCachedRectTransform = gameObject.GetComponent<RectTransform>();
				return mCachedRectTransform;
			}
		}

		// The list puts an item's pivot on its start edge: top, bottom, left or right (see LoopListView2.PlaceItem).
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

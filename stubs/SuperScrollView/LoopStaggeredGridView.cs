// Stands in for SuperScrollView.LoopStaggeredGridView (UGUI Super ScrollView asset): a grid of columns
// (or rows) of items of different sizes on a ScrollRect. Items are asked from the factory in index
// order while the shortest column ends inside the viewport, each going to the end of the column that
// is shortest then; afterwards each column shows, asks again for and recycles its items as they come
// into or leave the viewport. Content and items have pivot and anchors on the start corner.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SuperScrollView
{
	public class LoopStaggeredGridView : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
	{
		[SerializeField] List<StaggeredGridItemPrefabConfData> mItemPrefabDataList = new List<StaggeredGridItemPrefabConfData>();
		/// <summary>
		/// This field is not serialized in this stub, unlike the asset's inspector field. A scene
		/// value is lost, so ArrangeType has to be set before InitListView.
		/// </summary>
		ListItemArrangeType mArrangeType = ListItemArrangeType.TopToBottom;
		List<StaggeredGridItemGroup> mItemGroupList = new List<StaggeredGridItemGroup>();
		List<ItemIndexData> mItemIndexDataList = new List<ItemIndexData>();
		List<LoopStaggeredGridViewItem> mTmpRecycledItemList = new List<LoopStaggeredGridViewItem>();
		Dictionary<string, List<LoopStaggeredGridViewItem>> mItemPoolDict = new Dictionary<string, List<LoopStaggeredGridViewItem>>();
		Func<LoopStaggeredGridView, int, LoopStaggeredGridViewItem> mOnGetItemByItemIndex;
		GridViewLayoutParam mLayoutParam;
		ScrollRect mScrollRect;
		RectTransform mContainerTrans;
		RectTransform mViewPortRectTransform;
		bool mIsInited;
		bool mIsDraging;
		int mItemTotalCount;
		int mLastItemId;
		int mListUpdateCheckFrameCount;

		public Action mOnBeginDragAction;
		public Action mOnDragingAction;
		public Action mOnEndDragAction;

		public ListItemArrangeType ArrangeType { get { return mArrangeType; } set { mArrangeType = value; } }
		public List<StaggeredGridItemPrefabConfData> ItemPrefabDataList { get { return mItemPrefabDataList; } }
		public int ListUpdateCheckFrameCount { get { return mListUpdateCheckFrameCount; } }
		public bool IsVertList { get { return mArrangeType == ListItemArrangeType.TopToBottom || mArrangeType == ListItemArrangeType.BottomToTop; } }
		public int ItemTotalCount { get { return mItemTotalCount; } }
		public RectTransform ContainerTrans { get { return mContainerTrans; } }
		public ScrollRect ScrollRect { get { return mScrollRect; } }
		public bool IsDraging { get { return mIsDraging; } }
		public GridViewLayoutParam LayoutParam { get { return mLayoutParam; } }
		public bool IsInited { get { return mIsInited; } }
		public float ViewPortSize { get { return IsVertList ? ViewPortHeight : ViewPortWidth; } }
		public float ViewPortWidth { get { return mViewPortRectTransform.rect.width; } }
		public float ViewPortHeight { get { return mViewPortRectTransform.rect.height; } }
		public int CurMaxCreatedItemIndexCount { get { return mItemIndexDataList.Count; } }

		// How far the viewport's start edge is from the content's start edge.
		float ScrollPos
		{
			get
			{
				Vector2 p = mContainerTrans.anchoredPosition;
				switch (mArrangeType)
				{
					case ListItemArrangeType.TopToBottom: return p.y;
					case ListItemArrangeType.BottomToTop: return -p.y;
					case ListItemArrangeType.LeftToRight: return -p.x;
					default: return p.x;
				}
			}
			set
			{
				Vector2 p = mContainerTrans.anchoredPosition;
				if (IsVertList)
					p.y = mArrangeType == ListItemArrangeType.TopToBottom ? value : -value;
				else
					p.x = mArrangeType == ListItemArrangeType.LeftToRight ? -value : value;
				mContainerTrans.anchoredPosition = p;
			}
		}

		Vector2 StartCorner
		{
			get
			{
				switch (mArrangeType)
				{
					case ListItemArrangeType.BottomToTop: return new Vector2(0, 0);
					case ListItemArrangeType.RightToLeft: return new Vector2(1, 1);
					default: return new Vector2(0, 1);
				}
			}
		}

		public StaggeredGridItemGroup GetItemGroupByIndex(int index)
		{
			if (index < 0 || index >= mItemGroupList.Count)
				return null;
			return mItemGroupList[index];
		}

		public StaggeredGridItemPrefabConfData GetItemPrefabConfData(string prefabName)
		{
			foreach (StaggeredGridItemPrefabConfData data in mItemPrefabDataList)
			{
				if (data.mItemPrefab != null && data.mItemPrefab.name == prefabName)
					return data;
			}
			return null;
		}

		public void InitListView(int itemTotalCount, GridViewLayoutParam layoutParam, Func<LoopStaggeredGridView, int, LoopStaggeredGridViewItem> onGetItemByItemIndex, StaggeredGridViewInitParam initParam = null)
		{
			mScrollRect = gameObject.GetComponent<ScrollRect>();
			if (mScrollRect == null)
			{
				Debug.LogError("LoopStaggeredGridView Init Failed! ScrollRect component not found!");
				return;
			}
			mContainerTrans = mScrollRect.content;
			mViewPortRectTransform = mScrollRect.viewport != null ? mScrollRect.viewport : (RectTransform)transform;
			mScrollRect.horizontal = !IsVertList;
			mScrollRect.vertical = IsVertList;
			mContainerTrans.anchorMin = mContainerTrans.anchorMax = mContainerTrans.pivot = StartCorner;
			mOnGetItemByItemIndex = onGetItemByItemIndex;
			mIsInited = true;
			ResetGridViewLayoutParam(itemTotalCount, layoutParam);
		}

		public void ResetGridViewLayoutParam(int itemTotalCount, GridViewLayoutParam layoutParam)
		{
			if (layoutParam == null || layoutParam.mColumnOrRowCount <= 0)
			{
				Debug.LogError("LoopStaggeredGridView: the layout param needs a column (row) count above 0");
				return;
			}
			mLayoutParam = layoutParam;
			mItemTotalCount = Math.Max(0, itemTotalCount);
			ResetListView(true);
		}

		// For the item factory: an item made from the named prefab, reused from the recycled ones when it can.
		public LoopStaggeredGridViewItem NewListViewItem(string itemPrefabName)
		{
			StaggeredGridItemPrefabConfData data = GetItemPrefabConfData(itemPrefabName);
			if (data == null)
				return null;
			LoopStaggeredGridViewItem item = mTmpRecycledItemList.Find(x => x.ItemPrefabName == itemPrefabName);
			List<LoopStaggeredGridViewItem> pool;
			if (item != null)
				mTmpRecycledItemList.Remove(item);
			else if (mItemPoolDict.TryGetValue(itemPrefabName, out pool) && pool.Count > 0)
			{
				item = pool[pool.Count - 1];
				pool.RemoveAt(pool.Count - 1);
			}
			else
			{
				GameObject go = Instantiate(data.mItemPrefab, mContainerTrans);
				go.name = itemPrefabName;
				item = go.GetComponent<LoopStaggeredGridViewItem>() ?? go.AddComponent<LoopStaggeredGridViewItem>();
				item.ItemPrefabName = itemPrefabName;
				item.ParentListView = this;
				item.ItemId = mLastItemId++;
				item.Padding = data.mPadding;
				RectTransform rt = item.CachedRectTransform;
				rt.anchorMin = rt.anchorMax = rt.pivot = StartCorner;
			}
			item.gameObject.SetActive(true);
			item.ItemCreatedCheckFrameCount = mListUpdateCheckFrameCount;
			return item;
		}

		// A smaller count than the items placed so far lays them all out again.
		public void SetListItemCount(int itemCount, bool resetPos = true)
		{
			if (!mIsInited)
				return;
			itemCount = Math.Max(0, itemCount);
			if (itemCount < mItemIndexDataList.Count)
			{
				mItemTotalCount = itemCount;
				ResetListView(resetPos);
				return;
			}
			mItemTotalCount = itemCount;
			if (resetPos)
				ScrollPos = 0;
			UpdateListViewWithDefault();
		}

		public void MovePanelToItemIndex(int itemIndex, float offset)
		{
			if (!mIsInited || mItemTotalCount == 0)
				return;
			itemIndex = Mathf.Clamp(itemIndex, 0, mItemTotalCount - 1);
			while (mItemIndexDataList.Count <= itemIndex && PlaceNewItem(float.MinValue, float.MinValue))
			{
			}
			ClearAllTmpRecycledItem();
			float pos = GetItemAbsPosByItemIndex(itemIndex);
			if (pos < 0)
				return;
			mScrollRect.StopMovement();
			UpdateContentSize();
			ScrollPos = Mathf.Clamp(pos - offset, 0, Math.Max(0, GetContentSize() - ViewPortSize));
			UpdateListViewWithDefault();
		}

		public LoopStaggeredGridViewItem GetShownItemByItemIndex(int itemIndex)
		{
			ItemIndexData data = GetItemIndexData(itemIndex);
			if (data == null)
				return null;
			LoopStaggeredGridViewItem item;
			mItemGroupList[data.mGroupIndex].mShownItems.TryGetValue(data.mIndexInGroup, out item);
			return item;
		}

		// Asks the factory again for every shown item.
		public void RefreshAllShownItem()
		{
			foreach (StaggeredGridItemGroup group in mItemGroupList)
			{
				foreach (int k in new List<int>(group.mShownItems.Keys))
					RefreshItem(group, k);
			}
			ClearAllTmpRecycledItem();
			UpdateAllGroupShownItemsPos();
			UpdateContentSize();
		}

		public void OnItemSizeChanged(int itemIndex)
		{
			LoopStaggeredGridViewItem item = GetShownItemByItemIndex(itemIndex);
			if (item == null)
				return;
			ItemIndexData data = mItemIndexDataList[itemIndex];
			mItemGroupList[data.mGroupIndex].mItemSizeList[data.mIndexInGroup] = item.ItemSizeWithPadding;
			UpdateAllGroupShownItemsPos();
			UpdateContentSize();
		}

		public void RefreshItemByItemIndex(int itemIndex)
		{
			ItemIndexData data = GetItemIndexData(itemIndex);
			if (data == null || !mItemGroupList[data.mGroupIndex].mShownItems.ContainsKey(data.mIndexInGroup))
				return;
			RefreshItem(mItemGroupList[data.mGroupIndex], data.mIndexInGroup);
			ClearAllTmpRecycledItem();
			UpdateAllGroupShownItemsPos();
			UpdateContentSize();
		}

		void RefreshItem(StaggeredGridItemGroup group, int indexInGroup)
		{
			RecycleItemTmp(group.mShownItems[indexInGroup]);
			LoopStaggeredGridViewItem item = GetNewItemByGroupAndIndex(group.mGroupIndex, indexInGroup);
			if (item == null)
				return;
			group.mShownItems[indexInGroup] = item;
			group.mItemSizeList[indexInGroup] = item.ItemSizeWithPadding;
		}

		// Forgets where the items went and lays them out again from the first.
		public void ResetListView(bool resetPos = true)
		{
			if (!mIsInited || mLayoutParam == null)
				return;
			RecycleAllItem();
			mItemIndexDataList.Clear();
			mItemGroupList.Clear();
			for (int i = 0; i < mLayoutParam.mColumnOrRowCount; i++)
				mItemGroupList.Add(new StaggeredGridItemGroup { mGroupIndex = i });
			if (resetPos)
				ScrollPos = 0;
			UpdateListViewWithDefault();
		}

		public void RecycleAllItem()
		{
			foreach (StaggeredGridItemGroup group in mItemGroupList)
			{
				foreach (LoopStaggeredGridViewItem item in new List<LoopStaggeredGridViewItem>(group.mShownItems.Values))
					RecycleItemTmp(item);
			}
			ClearAllTmpRecycledItem();
		}

		public void RecycleItemTmp(LoopStaggeredGridViewItem item)
		{
			if (item == null || mTmpRecycledItemList.Contains(item))
				return;
			ItemIndexData data = GetItemIndexData(item.ItemIndex);
			LoopStaggeredGridViewItem shown;
			if (data != null && mItemGroupList[data.mGroupIndex].mShownItems.TryGetValue(data.mIndexInGroup, out shown) && shown == item)
				mItemGroupList[data.mGroupIndex].mShownItems.Remove(data.mIndexInGroup);
			mTmpRecycledItemList.Add(item);
		}

		public void ClearAllTmpRecycledItem()
		{
			foreach (LoopStaggeredGridViewItem item in mTmpRecycledItemList)
			{
				List<LoopStaggeredGridViewItem> pool;
				if (!mItemPoolDict.TryGetValue(item.ItemPrefabName, out pool))
					mItemPoolDict[item.ItemPrefabName] = pool = new List<LoopStaggeredGridViewItem>();
				item.gameObject.SetActive(false);
				pool.Add(item);
			}
			mTmpRecycledItemList.Clear();
		}

		/// <summary>
		/// Any pointer button counts as a drag in this stub. Unity's ScrollRect and the asset's
		/// view react only to the left button.
		/// </summary>
		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			mIsDraging = true;
			if (mOnBeginDragAction != null)
				mOnBeginDragAction();
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
			mIsDraging = false;
			if (mOnEndDragAction != null)
				mOnEndDragAction();
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (mOnDragingAction != null)
				mOnDragingAction();
		}

		public ItemIndexData GetItemIndexData(int itemIndex)
		{
			if (itemIndex < 0 || itemIndex >= mItemIndexDataList.Count)
				return null;
			return mItemIndexDataList[itemIndex];
		}

		// Places every shown item: its column's offset across, the sizes before it in the column along.
		public void UpdateAllGroupShownItemsPos()
		{
			float cross = IsVertList ? ViewPortWidth : ViewPortHeight;
			int count = mItemGroupList.Count;
			float width = mLayoutParam.mItemWidthOrHeight;
			float space = count > 1 ? (cross - mLayoutParam.mPadding1 - mLayoutParam.mPadding2 - count * width) / (count - 1) : 0;
			foreach (StaggeredGridItemGroup group in mItemGroupList)
			{
				float[] offsets = mLayoutParam.mCustomColumnOrRowOffsetArray;
				float across = offsets != null && offsets.Length == count ? offsets[group.mGroupIndex] : mLayoutParam.mPadding1 + group.mGroupIndex * (width + space);
				foreach (KeyValuePair<int, LoopStaggeredGridViewItem> kv in group.mShownItems)
				{
					float along = group.GetItemPos(kv.Key);
					RectTransform rt = kv.Value.CachedRectTransform;
					Vector2 size = rt.sizeDelta;
					switch (mArrangeType)
					{
						case ListItemArrangeType.TopToBottom: rt.anchoredPosition = new Vector2(across, -along); size.x = width; break;
						case ListItemArrangeType.BottomToTop: rt.anchoredPosition = new Vector2(across, along); size.x = width; break;
						case ListItemArrangeType.LeftToRight: rt.anchoredPosition = new Vector2(along, -across); size.y = width; break;
						default: rt.anchoredPosition = new Vector2(-along, -across); size.y = width; break;
					}
					if (width > 0)
						rt.sizeDelta = size;
				}
			}
		}

		// The item's distance from the content's start, or -1 when it has no place yet.
		public float GetItemAbsPosByItemIndex(int itemIndex)
		{
			ItemIndexData data = GetItemIndexData(itemIndex);
			if (data == null)
				return -1;
			return mItemGroupList[data.mGroupIndex].GetItemPos(data.mIndexInGroup);
		}

		public LoopStaggeredGridViewItem GetNewItemByGroupAndIndex(int groupIndex, int indexInGroup)
		{
			StaggeredGridItemGroup group = GetItemGroupByIndex(groupIndex);
			if (group == null || indexInGroup < 0 || indexInGroup >= group.mItemIndexList.Count || mOnGetItemByItemIndex == null)
				return null;
			int itemIndex = group.mItemIndexList[indexInGroup];
			LoopStaggeredGridViewItem item = mOnGetItemByItemIndex(this, itemIndex);
			if (item == null)
				return null;
			item.ItemIndex = itemIndex;
			item.ItemIndexInGroup = indexInGroup;
			item.ParentListView = this;
			return item;
		}

		public void UpdateListViewWithDefault()
		{
			UpdateListView(0, 0, 0, 0);
		}

		// Places new items while the shortest column ends before the viewport's end (widened by the new
		// distance), then in each column recycles the items wholly outside the viewport (widened by the
		// recycle distances) and asks for the missing ones inside it.
		public void UpdateListView(float distanceForRecycle0, float distanceForRecycle1, float distanceForNew0, float distanceForNew1)
		{
			if (!mIsInited || mLayoutParam == null)
				return;
			mListUpdateCheckFrameCount++;
			float s = ScrollPos;
			float end = s + ViewPortSize;
			while (PlaceNewItem(s - distanceForNew0, end + distanceForNew1))
			{
			}
			foreach (StaggeredGridItemGroup group in mItemGroupList)
			{
				float pos = 0;
				for (int k = 0; k < group.mItemIndexList.Count; k++)
				{
					float next = pos + group.mItemSizeList[k];
					LoopStaggeredGridViewItem item;
					bool shown = group.mShownItems.TryGetValue(k, out item);
					if (shown && (next <= s - distanceForRecycle0 || pos >= end + distanceForRecycle1))
						RecycleItemTmp(item);
					else if (!shown && next > s - distanceForNew0 && pos < end + distanceForNew1)
					{
						item = GetNewItemByGroupAndIndex(group.mGroupIndex, k);
						if (item != null)
						{
							group.mShownItems[k] = item;
							group.mItemSizeList[k] = item.ItemSizeWithPadding;
							next = pos + group.mItemSizeList[k];
						}
					}
					pos = next;
				}
			}
			ClearAllTmpRecycledItem();
			UpdateAllGroupShownItemsPos();
			UpdateContentSize();
		}

		// Asks the factory for the next unplaced item when the shortest column ends before placeEnd, and
		// puts it at the end of that column; it stays shown when it reaches past shownStart.
		bool PlaceNewItem(float shownStart, float placeEnd)
		{
			if (mItemIndexDataList.Count >= mItemTotalCount || mOnGetItemByItemIndex == null)
				return false;
			StaggeredGridItemGroup group = mItemGroupList[0];
			foreach (StaggeredGridItemGroup g in mItemGroupList)
			{
				if (g.Length < group.Length)
					group = g;
			}
			float pos = group.Length;
			if (placeEnd != float.MinValue && pos >= placeEnd)
				return false;
			int itemIndex = mItemIndexDataList.Count;
			LoopStaggeredGridViewItem item = mOnGetItemByItemIndex(this, itemIndex);
			if (item == null)
				return false;
			int k = group.mItemIndexList.Count;
			mItemIndexDataList.Add(new ItemIndexData { mGroupIndex = group.mGroupIndex, mIndexInGroup = k });
			group.mItemIndexList.Add(itemIndex);
			group.mItemSizeList.Add(item.ItemSizeWithPadding);
			item.ItemIndex = itemIndex;
			item.ItemIndexInGroup = k;
			item.ParentListView = this;
			group.mShownItems[k] = item;
			if (pos + item.ItemSizeWithPadding <= shownStart)
				RecycleItemTmp(item);
			return true;
		}

		// The longest column.
		public float GetContentSize()
		{
			float size = 0;
			foreach (StaggeredGridItemGroup group in mItemGroupList)
				size = Math.Max(size, group.Length);
			return size;
		}

		public void UpdateContentSize()
		{
			float size = GetContentSize();
			mContainerTrans.sizeDelta = IsVertList ? new Vector2(ViewPortWidth, size) : new Vector2(size, ViewPortHeight);
		}

		void Update()
		{
			if (mIsInited)
				UpdateListViewWithDefault();
		}
	}
}

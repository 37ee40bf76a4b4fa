// Stands in for SuperScrollView.LoopListView2 (UGUI Super ScrollView asset): a list on a ScrollRect that
// lays its items one after another in the content, asks its item factory only for the items that fall
// in the viewport, recycles the ones that leave it, moves to an item, snaps and reports drags.
// Content and items have their pivot and anchors on the list's start corner; an item's place is the sum
// of the sizes (with padding) of the items before it, an unseen item counted with the first prefab's size.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SuperScrollView
{
	public class LoopListView2 : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
	{
		[SerializeField] List<ItemPrefabConfData> mItemPrefabDataList = new List<ItemPrefabConfData>();
		ListItemArrangeType mArrangeType = ListItemArrangeType.TopToBottom;
		List<LoopListViewItem2> mItemList = new List<LoopListViewItem2>();
		List<LoopListViewItem2> mTmpRecycledItemList = new List<LoopListViewItem2>();
		Dictionary<string, List<LoopListViewItem2>> mItemPoolDict = new Dictionary<string, List<LoopListViewItem2>>();
		List<float> mItemSizeList = new List<float>();
		float mItemDefaultWithPaddingSize = 20;
		Func<LoopListView2, int, LoopListViewItem2> mOnGetItemByIndex;
		LoopListViewInitParam mInitParam;
		ScrollRect mScrollRect;
		RectTransform mContainerTrans;
		RectTransform mViewPortRectTransform;
		bool mListViewInited;
		bool mIsDraging;
		int mItemTotalCount;
		int mLastItemId;
		int mListUpdateCheckFrameCount;
		int mCurSnapNearestItemIndex = -1;
		int mSnapTargetItemIndex = -1;
		float mSnapMaxAbsVec;
		bool mSnapChecked;

		public Action mOnBeginDragAction;
		public Action mOnDragingAction;
		public Action mOnEndDragAction;
		public Action<LoopListView2, LoopListViewItem2> mOnSnapItemFinished;
		public Action<LoopListView2, LoopListViewItem2> mOnSnapNearestChanged;

		public ListItemArrangeType ArrangeType { get { return mArrangeType; } set { mArrangeType = value; } }
		public List<ItemPrefabConfData> ItemPrefabDataList { get { return mItemPrefabDataList; } }
		public List<LoopListViewItem2> ItemList { get { return mItemList; } }
		public bool IsVertList { get { return mArrangeType == ListItemArrangeType.TopToBottom || mArrangeType == ListItemArrangeType.BottomToTop; } }
		public int ItemTotalCount { get { return mItemTotalCount; } }
		public RectTransform ContainerTrans { get { return mContainerTrans; } }
		public ScrollRect ScrollRect { get { return mScrollRect; } }
		public bool IsDraging { get { return mIsDraging; } }
		public bool ItemSnapEnable { get; set; }
		public bool SupportScrollBar { get; set; } = true;
		public float SnapMoveDefaultMaxAbsVec { get; set; } = 3400;
		public int ShownItemCount { get { return mItemList.Count; } }
		public float ViewPortSize { get { return IsVertList ? ViewPortHeight : ViewPortWidth; } }
		public float ViewPortWidth { get { return mViewPortRectTransform.rect.width; } }
		public float ViewPortHeight { get { return mViewPortRectTransform.rect.height; } }
		public int CurSnapNearestItemIndex { get { return mCurSnapNearestItemIndex; } }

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

		public ItemPrefabConfData GetItemPrefabConfData(string prefabName)
		{
			foreach (ItemPrefabConfData data in mItemPrefabDataList)
			{
				if (data.mItemPrefab != null && data.mItemPrefab.name == prefabName)
					return data;
			}
			return null;
		}

		// The prefab was changed: pooled items made from the old one are dropped.
		public void OnItemPrefabChanged(string prefabName)
		{
			List<LoopListViewItem2> pool;
			if (mItemPoolDict.TryGetValue(prefabName, out pool))
			{
				foreach (LoopListViewItem2 item in pool)
					Destroy(item.gameObject);
				pool.Clear();
			}
		}

		public void InitListView(int itemTotalCount, Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex, LoopListViewInitParam initParam = null)
		{
			mInitParam = initParam ?? new LoopListViewInitParam();
			mScrollRect = gameObject.GetComponent<ScrollRect>();
			if (mScrollRect == null)
			{
				Debug.LogError("ListView Init Failed! ScrollRect component not found!");
				return;
			}
			mContainerTrans = mScrollRect.content;
			mViewPortRectTransform = mScrollRect.viewport != null ? mScrollRect.viewport : (RectTransform)transform;
			mScrollRect.horizontal = !IsVertList;
			mScrollRect.vertical = IsVertList;
			mContainerTrans.anchorMin = mContainerTrans.anchorMax = mContainerTrans.pivot = StartCorner;
			if (mItemPrefabDataList.Count > 0 && mItemPrefabDataList[0].mItemPrefab != null)
			{
				Rect r = mItemPrefabDataList[0].mItemPrefab.GetComponent<RectTransform>().rect;
				mItemDefaultWithPaddingSize = (IsVertList ? r.height : r.width) + mItemPrefabDataList[0].mPadding;
			}
			mOnGetItemByIndex = onGetItemByIndex;
			mListViewInited = true;
			SetListItemCount(itemTotalCount, true);
		}

		public void ResetListView(bool resetPos = true)
		{
			if (resetPos)
				ScrollPos = 0;
			ForceSnapUpdateCheck();
			UpdateListView(0, 0, 0, 0);
		}

		public void SetListItemCount(int itemCount, bool resetPos = true)
		{
			if (!mListViewInited)
				return;
			mItemTotalCount = Math.Max(0, itemCount);
			if (mItemSizeList.Count > mItemTotalCount)
				mItemSizeList.RemoveRange(mItemTotalCount, mItemSizeList.Count - mItemTotalCount);
			while (mItemSizeList.Count < mItemTotalCount)
				mItemSizeList.Add(mItemDefaultWithPaddingSize);
			if (resetPos)
			{
				RecycleAllShownItem();
				ScrollPos = 0;
			}
			else
			{
				UpdateContentSize();
				ScrollPos = Mathf.Clamp(ScrollPos, 0, Math.Max(0, GetContentSize() - ViewPortSize));
			}
			ForceSnapUpdateCheck();
			UpdateListView(0, 0, 0, 0);
		}

		public LoopListViewItem2 GetShownItemByItemIndex(int itemIndex)
		{
			foreach (LoopListViewItem2 item in mItemList)
			{
				if (item.ItemIndex == itemIndex)
					return item;
			}
			return null;
		}

		public LoopListViewItem2 GetShownItemNearestItemIndex(int itemIndex)
		{
			if (mItemList.Count == 0)
				return null;
			if (itemIndex <= mItemList[0].ItemIndex)
				return mItemList[0];
			if (itemIndex >= mItemList[mItemList.Count - 1].ItemIndex)
				return mItemList[mItemList.Count - 1];
			return GetShownItemByItemIndex(itemIndex);
		}

		public LoopListViewItem2 GetShownItemByIndex(int index)
		{
			if (index < 0 || index >= mItemList.Count)
				return null;
			return mItemList[index];
		}

		public LoopListViewItem2 GetShownItemByIndexWithoutCheck(int index)
		{
			return mItemList[index];
		}

		public int GetIndexInShownItemList(LoopListViewItem2 item)
		{
			if (item == null)
				return -1;
			return mItemList.IndexOf(item);
		}

		public void DoActionForEachShownItem(Action<LoopListViewItem2, object> action, object param)
		{
			if (action == null)
				return;
			foreach (LoopListViewItem2 item in mItemList.ToArray())
				action(item, param);
		}

		// For the item factory: an item made from the named prefab, reused from the recycled ones when it can.
		public LoopListViewItem2 NewListViewItem(string itemPrefabName)
		{
			ItemPrefabConfData data = GetItemPrefabConfData(itemPrefabName);
			if (data == null)
				return null;
			LoopListViewItem2 item = mTmpRecycledItemList.Find(x => x.ItemPrefabName == itemPrefabName);
			List<LoopListViewItem2> pool;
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
				item = go.GetComponent<LoopListViewItem2>() ?? go.AddComponent<LoopListViewItem2>();
				item.ItemPrefabName = itemPrefabName;
				item.ParentListView = this;
				item.ItemId = mLastItemId++;
				item.Padding = data.mPadding;
				item.StartPosOffset = data.mStartPosOffset;
				RectTransform rt = item.CachedRectTransform;
				rt.anchorMin = rt.anchorMax = rt.pivot = StartCorner;
			}
			item.gameObject.SetActive(true);
			item.ItemCreatedCheckFrameCount = mListUpdateCheckFrameCount;
			return item;
		}

		public void OnItemSizeChanged(int itemIndex)
		{
			LoopListViewItem2 item = GetShownItemByItemIndex(itemIndex);
			if (item == null)
				return;
			mItemSizeList[itemIndex] = item.ItemSizeWithPadding;
			UpdateListView(0, 0, 0, 0);
		}

		// Asks the factory again for a shown item and puts the new one in its place.
		public void RefreshItemByItemIndex(int itemIndex)
		{
			int i = mItemList.FindIndex(x => x.ItemIndex == itemIndex);
			if (i < 0)
				return;
			RecycleItemTmp(mItemList[i]);
			LoopListViewItem2 item = GetNewItemByIndex(itemIndex);
			if (item == null)
				mItemList.RemoveAt(i);
			else
				mItemList[i] = item;
			UpdateListView(0, 0, 0, 0);
		}

		public void MovePanelToItemIndex(int itemIndex, float offset)
		{
			if (!mListViewInited || mItemTotalCount == 0)
				return;
			itemIndex = Mathf.Clamp(itemIndex, 0, mItemTotalCount - 1);
			if (mScrollRect != null)
				mScrollRect.StopMovement();
			// The items shown on the way are measured as they come, which moves the item: it is placed again until it stays.
			for (int loop = 0; loop < 8; loop++)
			{
				float pos = Mathf.Clamp(GetItemPos(itemIndex) - offset, 0, Math.Max(0, GetContentSize() - ViewPortSize));
				if (loop > 0 && pos == ScrollPos)
					break;
				ScrollPos = pos;
				UpdateListView(0, 0, 0, 0);
			}
		}

		public void RefreshAllShownItem()
		{
			if (mItemList.Count > 0)
				RefreshAllShownItemWithFirstIndex(mItemList[0].ItemIndex);
		}

		// Asks the factory again for every shown item, starting with firstItemIndex where the first shown one is.
		public void RefreshAllShownItemWithFirstIndex(int firstItemIndex)
		{
			float offset = mItemList.Count > 0 ? GetItemPos(mItemList[0].ItemIndex) - ScrollPos : 0;
			RefillFrom(firstItemIndex, offset);
		}

		// The same, with firstItemIndex placed at pos in the content.
		public void RefreshAllShownItemWithFirstIndexAndPos(int firstItemIndex, Vector3 pos)
		{
			float p;
			switch (mArrangeType)
			{
				case ListItemArrangeType.TopToBottom: p = -pos.y; break;
				case ListItemArrangeType.BottomToTop: p = pos.y; break;
				case ListItemArrangeType.LeftToRight: p = pos.x; break;
				default: p = -pos.x; break;
			}
			RefillFrom(firstItemIndex, p - ScrollPos);
		}

		void RefillFrom(int firstItemIndex, float offset)
		{
			if (!mListViewInited || mItemTotalCount == 0)
				return;
			firstItemIndex = Mathf.Clamp(firstItemIndex, 0, mItemTotalCount - 1);
			RecycleAllShownItem();
			ScrollPos = GetItemPos(firstItemIndex) - offset;
			UpdateListView(0, 0, 0, 0);
		}

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			mIsDraging = true;
			ClearSnapData();
			if (mOnBeginDragAction != null)
				mOnBeginDragAction();
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
			mIsDraging = false;
			ForceSnapUpdateCheck();
			if (mOnEndDragAction != null)
				mOnEndDragAction();
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (mOnDragingAction != null)
				mOnDragingAction();
		}

		// A corner of a shown item in the viewport's local space.
		public Vector3 GetItemCornerPosInViewPort(LoopListViewItem2 item, ItemCornerEnum corner = ItemCornerEnum.LeftBottom)
		{
			Vector2 c = corner == ItemCornerEnum.LeftBottom ? new Vector2(0, 0) : corner == ItemCornerEnum.LeftTop ? new Vector2(0, 1)
				: corner == ItemCornerEnum.RightTop ? new Vector2(1, 1) : new Vector2(1, 0);
			RectTransform rt = item.CachedRectTransform;
			Rect view = mViewPortRectTransform.rect;
			Vector2 start = new Vector2(view.x + StartCorner.x * view.width, view.y + StartCorner.y * view.height);
			Vector2 size = rt.rect.size;
			return start + mContainerTrans.anchoredPosition + rt.anchoredPosition + new Vector2((c.x - rt.pivot.x) * size.x, (c.y - rt.pivot.y) * size.y);
		}

		// Each shown item's distance from the viewport's centre, and the nearest one (reported when it changes).
		public void UpdateAllShownItemSnapData()
		{
			float center = ScrollPos + ViewPortSize / 2;
			LoopListViewItem2 nearest = null;
			foreach (LoopListViewItem2 item in mItemList)
			{
				item.DistanceWithViewPortSnapCenter = center - (GetItemPos(item.ItemIndex) + item.ItemSize / 2);
				if (nearest == null || Math.Abs(item.DistanceWithViewPortSnapCenter) < Math.Abs(nearest.DistanceWithViewPortSnapCenter))
					nearest = item;
			}
			if (nearest != null && nearest.ItemIndex != mCurSnapNearestItemIndex)
			{
				mCurSnapNearestItemIndex = nearest.ItemIndex;
				if (mOnSnapNearestChanged != null)
					mOnSnapNearestChanged(this, nearest);
			}
		}

		public void ClearSnapData()
		{
			mSnapTargetItemIndex = -1;
			mSnapChecked = false;
		}

		public void SetSnapTargetItemIndex(int itemIndex, float moveMaxAbsVec = -1)
		{
			mSnapTargetItemIndex = Mathf.Clamp(itemIndex, 0, Math.Max(0, mItemTotalCount - 1));
			mSnapMaxAbsVec = moveMaxAbsVec > 0 ? moveMaxAbsVec : SnapMoveDefaultMaxAbsVec;
			mSnapChecked = false;
		}

		public void ForceSnapUpdateCheck()
		{
			mSnapChecked = false;
		}

		public void FinishSnapImmediately()
		{
			if (!ItemSnapEnable || mItemTotalCount == 0)
				return;
			UpdateAllShownItemSnapData();
			if (mSnapTargetItemIndex < 0)
			{
				if (mCurSnapNearestItemIndex < 0)
					return;
				SetSnapTargetItemIndex(mCurSnapNearestItemIndex);
			}
			ScrollPos = SnapScrollPos(mSnapTargetItemIndex);
			FinishSnap();
		}

		float SnapScrollPos(int itemIndex)
		{
			LoopListViewItem2 item = GetShownItemByItemIndex(itemIndex);
			float size = item != null ? item.ItemSize : mItemSizeList[itemIndex];
			return Mathf.Clamp(GetItemPos(itemIndex) + size / 2 - ViewPortSize / 2, 0, Math.Max(0, GetContentSize() - ViewPortSize));
		}

		void FinishSnap()
		{
			int index = mSnapTargetItemIndex;
			mSnapTargetItemIndex = -1;
			mSnapChecked = true;
			if (mScrollRect != null)
				mScrollRect.StopMovement();
			UpdateListView(0, 0, 0, 0);
			if (mOnSnapItemFinished != null)
				mOnSnapItemFinished(this, GetShownItemByItemIndex(index));
		}

		// Moves the content towards the snap target, once the content has (nearly) stopped.
		void UpdateSnapMove()
		{
			if (!ItemSnapEnable || mItemList.Count == 0)
				return;
			UpdateAllShownItemSnapData();
			if (mIsDraging || mSnapChecked)
				return;
			if (mSnapTargetItemIndex < 0)
			{
				Vector2 v = mScrollRect.velocity;
				if (Math.Abs(IsVertList ? v.y : v.x) > mInitParam.mSnapVecThreshold)
					return;
				SetSnapTargetItemIndex(mCurSnapNearestItemIndex);
			}
			float s = ScrollPos;
			float d = SnapScrollPos(mSnapTargetItemIndex) - s;
			if (Math.Abs(d) <= mInitParam.mSnapFinishThreshold)
			{
				ScrollPos = s + d;
				FinishSnap();
				return;
			}
			mScrollRect.StopMovement();
			float step = d * Math.Min(1, Time.deltaTime / mInitParam.mSmoothDumpRate);
			float max = mSnapMaxAbsVec * Time.deltaTime;
			ScrollPos = s + Mathf.Clamp(step, -max, max);
			if (Math.Abs(step) < mInitParam.mSnapFinishThreshold)
				ScrollPos = s + d;
		}

		void Update()
		{
			if (!mListViewInited)
				return;
			// Passes zero recycle and new distances, so only items that overlap the viewport are
			// kept or made. The real LoopListView2 passes its serialized recycle and new distances
			// here, so it keeps and makes ahead items a little beyond the viewport's edges.
			UpdateListView(0, 0, 0, 0);
			UpdateSnapMove();
		}

		float GetItemPos(int itemIndex)
		{
			float pos = 0;
			for (int i = 0; i < itemIndex; i++)
				pos += mItemSizeList[i];
			return pos;
		}

		float GetContentSize()
		{
			return GetItemPos(mItemTotalCount);
		}

		void UpdateContentSize()
		{
			float size = GetContentSize();
			mContainerTrans.sizeDelta = IsVertList ? new Vector2(ViewPortWidth, size) : new Vector2(size, ViewPortHeight);
		}

		LoopListViewItem2 GetNewItemByIndex(int itemIndex)
		{
			if (mOnGetItemByIndex == null)
				return null;
			LoopListViewItem2 item = mOnGetItemByIndex(this, itemIndex);
			if (item == null)
				return null;
			item.ItemIndex = itemIndex;
			item.ParentListView = this;
			return item;
		}

		void RecycleItemTmp(LoopListViewItem2 item)
		{
			if (item != null && !mTmpRecycledItemList.Contains(item))
				mTmpRecycledItemList.Add(item);
		}

		void RecycleAllShownItem()
		{
			foreach (LoopListViewItem2 item in mItemList)
				RecycleItemTmp(item);
			mItemList.Clear();
		}

		void ClearAllTmpRecycledItem()
		{
			foreach (LoopListViewItem2 item in mTmpRecycledItemList)
			{
				List<LoopListViewItem2> pool;
				if (!mItemPoolDict.TryGetValue(item.ItemPrefabName, out pool))
					mItemPoolDict[item.ItemPrefabName] = pool = new List<LoopListViewItem2>();
				item.gameObject.SetActive(false);
				pool.Add(item);
			}
			mTmpRecycledItemList.Clear();
		}

		// Recycles the shown items that lie wholly outside the viewport widened by the recycle distances,
		// asks the factory for the missing ones of the viewport widened by the new distances, and lays
		// them out; again while the new items' sizes move the others.
		public void UpdateListView(float distanceForRecycle0, float distanceForRecycle1, float distanceForNew0, float distanceForNew1)
		{
			if (!mListViewInited)
				return;
			mListUpdateCheckFrameCount++;
			for (int loop = 0; loop < 8; loop++)
			{
				float s = ScrollPos;
				float v = ViewPortSize;
				float[] starts = new float[mItemTotalCount + 1];
				for (int i = 0; i < mItemTotalCount; i++)
					starts[i + 1] = starts[i] + mItemSizeList[i];
				int first = -1;
				int last = -2;
				for (int i = 0; i < mItemTotalCount && starts[i] < s + v + distanceForNew1; i++)
				{
					if (starts[i + 1] > s - distanceForNew0)
					{
						if (first < 0)
							first = i;
						last = i;
					}
				}
				Dictionary<int, LoopListViewItem2> kept = new Dictionary<int, LoopListViewItem2>();
				foreach (LoopListViewItem2 item in mItemList)
				{
					int i = item.ItemIndex;
					if (i >= mItemTotalCount || starts[i + 1] <= s - distanceForRecycle0 || starts[i] >= s + v + distanceForRecycle1)
					{
						RecycleItemTmp(item);
						continue;
					}
					kept[i] = item;
					first = first < 0 ? i : Math.Min(first, i);
					last = Math.Max(last, i);
				}
				List<LoopListViewItem2> list = new List<LoopListViewItem2>();
				for (int i = first; i <= last && first >= 0; i++)
				{
					LoopListViewItem2 item;
					if (!kept.TryGetValue(i, out item))
						item = GetNewItemByIndex(i);
					if (item == null)
						break;
					list.Add(item);
				}
				foreach (LoopListViewItem2 item in kept.Values)
				{
					if (!list.Contains(item))
						RecycleItemTmp(item);
				}
				mItemList.Clear();
				mItemList.AddRange(list);
				bool changed = false;
				foreach (LoopListViewItem2 item in mItemList)
				{
					float size = item.ItemSizeWithPadding;
					if (Math.Abs(size - mItemSizeList[item.ItemIndex]) > 0.01f)
					{
						mItemSizeList[item.ItemIndex] = size;
						changed = true;
					}
				}
				float pos = mItemList.Count > 0 ? GetItemPos(mItemList[0].ItemIndex) : 0;
				foreach (LoopListViewItem2 item in mItemList)
				{
					PlaceItem(item, pos);
					pos += mItemSizeList[item.ItemIndex];
				}
				UpdateContentSize();
				if (!changed)
					break;
			}
			ClearAllTmpRecycledItem();
		}

		void PlaceItem(LoopListViewItem2 item, float pos)
		{
			Vector2 p;
			switch (mArrangeType)
			{
				case ListItemArrangeType.TopToBottom: p = new Vector2(item.StartPosOffset, -pos); break;
				case ListItemArrangeType.BottomToTop: p = new Vector2(item.StartPosOffset, pos); break;
				case ListItemArrangeType.LeftToRight: p = new Vector2(pos, -item.StartPosOffset); break;
				default: p = new Vector2(-pos, -item.StartPosOffset); break;
			}
			item.CachedRectTransform.anchoredPosition = p;
		}
	}
}

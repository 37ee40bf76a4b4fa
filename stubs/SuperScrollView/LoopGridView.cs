// Stands in for SuperScrollView.LoopGridView (UGUI Super ScrollView asset): a grid on a ScrollRect whose
// items sit in rows and columns of one item size with padding between them, a fixed count of columns
// (or rows); it asks its item factory for the cells in the viewport, recycles those that leave it,
// moves to a cell, snaps and reports drags. Content and items have pivot and anchors on the start corner.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SuperScrollView
{
	public class LoopGridView : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
	{
		[SerializeField] List<GridViewItemPrefabConfData> mItemPrefabDataList = new List<GridViewItemPrefabConfData>();
		GridItemArrangeType mArrangeType = GridItemArrangeType.TopLeftToBottomRight;
		GridFixedType mGridFixedType = GridFixedType.ColumnCountFixed;
		int mFixedRowOrColumnCount = 1;
		RectOffset mPadding = new RectOffset();
		Vector2 mItemSize;
		Vector2 mItemPadding;
		Vector2 mItemSizeWithPadding;
		float mStartPaddingX, mStartPaddingY, mEndPaddingX, mEndPaddingY;
		int mRowCount;
		int mColumnCount;
		Dictionary<int, LoopGridViewItem> mShownItemDict = new Dictionary<int, LoopGridViewItem>();
		List<LoopGridViewItem> mTmpRecycledItemList = new List<LoopGridViewItem>();
		Dictionary<string, List<LoopGridViewItem>> mItemPoolDict = new Dictionary<string, List<LoopGridViewItem>>();
		Func<LoopGridView, int, int, int, LoopGridViewItem> mOnGetItemByRowColumn;
		LoopGridViewInitParam mInitParam;
		ScrollRect mScrollRect;
		RectTransform mContainerTrans;
		RectTransform mViewPortRectTransform;
		bool mListViewInited;
		bool mIsDraging;
		bool mNeedCheckContentPos;
		int mItemTotalCount;
		int mLastItemId;
		int mListUpdateCheckFrameCount;
		RowColumnPair mCurSnapNearestItemRowColumn = new RowColumnPair(-1, -1);
		RowColumnPair mSnapTargetItemRowColumn = new RowColumnPair(-1, -1);
		bool mSnapChecked;

		public Action<PointerEventData> mOnBeginDragAction;
		public Action<PointerEventData> mOnDragingAction;
		public Action<PointerEventData> mOnEndDragAction;
		public Action<LoopGridView, LoopGridViewItem> mOnSnapItemFinished;
		public Action<LoopGridView> mOnSnapNearestChanged;

		public GridItemArrangeType ArrangeType { get { return mArrangeType; } set { mArrangeType = value; } }
		public List<GridViewItemPrefabConfData> ItemPrefabDataList { get { return mItemPrefabDataList; } }
		public int ItemTotalCount { get { return mItemTotalCount; } }
		public RectTransform ContainerTrans { get { return mContainerTrans; } }
		public float ViewPortWidth { get { return mViewPortRectTransform.rect.width; } }
		public float ViewPortHeight { get { return mViewPortRectTransform.rect.height; } }
		public ScrollRect ScrollRect { get { return mScrollRect; } }
		public bool IsDraging { get { return mIsDraging; } }
		public bool ItemSnapEnable { get; set; }
		public Vector2 ItemSize { get { return mItemSize; } set { mItemSize = value; } }
		public Vector2 ItemPadding { get { return mItemPadding; } set { mItemPadding = value; } }
		public Vector2 ItemSizeWithPadding { get { return mItemSizeWithPadding; } }
		public RectOffset Padding { get { return mPadding; } set { mPadding = value; } }
		public RowColumnPair CurSnapNearestItemRowColumn { get { return mCurSnapNearestItemRowColumn; } }

		Vector2 StartCorner
		{
			get
			{
				switch (mArrangeType)
				{
					case GridItemArrangeType.BottomLeftToTopRight: return new Vector2(0, 0);
					case GridItemArrangeType.TopRightToBottomLeft: return new Vector2(1, 1);
					case GridItemArrangeType.BottomRightToTopLeft: return new Vector2(1, 0);
					default: return new Vector2(0, 1);
				}
			}
		}

		// +1 where positions grow from the start corner along the axis, -1 where they fall.
		Vector2 Sign
		{
			get { return new Vector2(StartCorner.x == 0 ? 1 : -1, StartCorner.y == 1 ? -1 : 1); }
		}

		// How far the viewport's start corner is from the content's, along each axis.
		Vector2 ScrollPos
		{
			get { Vector2 p = mContainerTrans.anchoredPosition; return new Vector2(-Sign.x * p.x, -Sign.y * p.y); }
			set { mContainerTrans.anchoredPosition = new Vector2(-Sign.x * value.x, -Sign.y * value.y); }
		}

		Vector2 ContentSize
		{
			get
			{
				return new Vector2(mStartPaddingX + mEndPaddingX + mColumnCount * mItemSizeWithPadding.x - (mColumnCount > 0 ? mItemPadding.x : 0),
					mStartPaddingY + mEndPaddingY + mRowCount * mItemSizeWithPadding.y - (mRowCount > 0 ? mItemPadding.y : 0));
			}
		}

		public GridViewItemPrefabConfData GetItemPrefabConfData(string prefabName)
		{
			foreach (GridViewItemPrefabConfData data in mItemPrefabDataList)
			{
				if (data.mItemPrefab != null && data.mItemPrefab.name == prefabName)
					return data;
			}
			return null;
		}

		public void InitGridView(int itemTotalCount, Func<LoopGridView, int, int, int, LoopGridViewItem> onGetItemByRowColumn, LoopGridViewSettingParam settingParam = null, LoopGridViewInitParam initParam = null)
		{
			mInitParam = initParam ?? LoopGridViewInitParam.CopyDefaultInitParam();
			if (settingParam != null)
			{
				if (settingParam.mItemSize is Vector2)
					mItemSize = (Vector2)settingParam.mItemSize;
				if (settingParam.mItemPadding is Vector2)
					mItemPadding = (Vector2)settingParam.mItemPadding;
				if (settingParam.mPadding is RectOffset)
					mPadding = (RectOffset)settingParam.mPadding;
				if (settingParam.mGridFixedType != null)
					mGridFixedType = (GridFixedType)Convert.ToInt32(settingParam.mGridFixedType);
				if (settingParam.mFixedRowOrColumnCount != null)
					mFixedRowOrColumnCount = Convert.ToInt32(settingParam.mFixedRowOrColumnCount);
			}
			mScrollRect = gameObject.GetComponent<ScrollRect>();
			if (mScrollRect == null)
			{
				Debug.LogError("LoopGridView Init Failed! ScrollRect component not found!");
				return;
			}
			mContainerTrans = mScrollRect.content;
			mViewPortRectTransform = mScrollRect.viewport != null ? mScrollRect.viewport : (RectTransform)transform;
			mContainerTrans.anchorMin = mContainerTrans.anchorMax = mContainerTrans.pivot = StartCorner;
			mOnGetItemByRowColumn = onGetItemByRowColumn;
			mItemTotalCount = Math.Max(0, itemTotalCount);
			mListViewInited = true;
			ScrollPos = Vector2.zero;
			UpdateAllGridSetting();
		}

		public void SetListItemCount(int itemCount, bool resetPos = true)
		{
			if (!mListViewInited)
				return;
			mItemTotalCount = Math.Max(0, itemCount);
			UpdateColumnRowCount();
			UpdateContentSize();
			if (resetPos)
			{
				RecycleAllItem();
				ScrollPos = Vector2.zero;
			}
			else
				VaildAndSetContainerPos();
			ForceSnapUpdateCheck();
			UpdateGridViewContent();
		}

		// For the item factory: an item made from the named prefab, reused from the recycled ones when it can.
		public LoopGridViewItem NewListViewItem(string itemPrefabName)
		{
			GridViewItemPrefabConfData data = GetItemPrefabConfData(itemPrefabName);
			if (data == null)
				return null;
			LoopGridViewItem item = mTmpRecycledItemList.Find(x => x.ItemPrefabName == itemPrefabName);
			List<LoopGridViewItem> pool;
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
				item = go.GetComponent<LoopGridViewItem>() ?? go.AddComponent<LoopGridViewItem>();
				item.ItemPrefabName = itemPrefabName;
				item.ParentGridView = this;
				item.ItemId = mLastItemId++;
				RectTransform rt = item.CachedRectTransform;
				rt.anchorMin = rt.anchorMax = rt.pivot = StartCorner;
			}
			item.gameObject.SetActive(true);
			item.ItemCreatedCheckFrameCount = mListUpdateCheckFrameCount;
			return item;
		}

		public void RefreshItemByItemIndex(int itemIndex)
		{
			LoopGridViewItem item;
			if (!mShownItemDict.TryGetValue(itemIndex, out item))
				return;
			mShownItemDict.Remove(itemIndex);
			RecycleItemTmp(item);
			UpdateGridViewContent();
		}

		public void RefreshItemByRowColumn(int row, int column)
		{
			RefreshItemByItemIndex(GetItemIndexByRowColumn(row, column));
		}

		public void ClearSnapData()
		{
			mSnapTargetItemRowColumn = new RowColumnPair(-1, -1);
			mSnapChecked = false;
		}

		public void SetSnapTargetItemRowColumn(int row, int column)
		{
			mSnapTargetItemRowColumn = new RowColumnPair(Mathf.Clamp(row, 0, Math.Max(0, mRowCount - 1)), Mathf.Clamp(column, 0, Math.Max(0, mColumnCount - 1)));
			mSnapChecked = false;
		}

		public void ForceSnapUpdateCheck()
		{
			mSnapChecked = false;
		}

		public void ForceToCheckContentPos()
		{
			mNeedCheckContentPos = true;
		}

		public void MovePanelToItemByIndex(int itemIndex, float offsetX = 0, float offsetY = 0)
		{
			if (mItemTotalCount == 0)
				return;
			RowColumnPair rc = GetRowColumnByItemIndex(Mathf.Clamp(itemIndex, 0, mItemTotalCount - 1));
			MovePanelToItemByRowColumn(rc.mRow, rc.mColumn, offsetX, offsetY);
		}

		// Puts the cell's start corner offsetX, offsetY from the viewport's, as far as the content reaches.
		public void MovePanelToItemByRowColumn(int row, int column, float offsetX = 0, float offsetY = 0)
		{
			if (!mListViewInited || mItemTotalCount == 0)
				return;
			mScrollRect.StopMovement();
			Vector2 abs = GetItemAbsPos(row, column);
			Vector2 max = Vector2.Max(Vector2.zero, ContentSize - new Vector2(ViewPortWidth, ViewPortHeight));
			ScrollPos = new Vector2(Mathf.Clamp(abs.x - offsetX, 0, max.x), Mathf.Clamp(abs.y - offsetY, 0, max.y));
			UpdateGridViewContent();
		}

		// Asks the factory again for every shown cell.
		public void RefreshAllShownItem()
		{
			RecycleAllItem();
			UpdateGridViewContent();
		}

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			mIsDraging = true;
			ClearSnapData();
			if (mOnBeginDragAction != null)
				mOnBeginDragAction(eventData);
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
			mIsDraging = false;
			ForceSnapUpdateCheck();
			if (mOnEndDragAction != null)
				mOnEndDragAction(eventData);
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (mOnDragingAction != null)
				mOnDragingAction(eventData);
		}

		public int GetItemIndexByRowColumn(int row, int column)
		{
			return mGridFixedType == GridFixedType.ColumnCountFixed ? row * mColumnCount + column : column * mRowCount + row;
		}

		public RowColumnPair GetRowColumnByItemIndex(int itemIndex)
		{
			int n = Math.Max(1, mFixedRowOrColumnCount);
			return mGridFixedType == GridFixedType.ColumnCountFixed ? new RowColumnPair(itemIndex / n, itemIndex % n) : new RowColumnPair(itemIndex % n, itemIndex / n);
		}

		// The cell's distance from the content's start corner.
		public Vector2 GetItemAbsPos(int row, int column)
		{
			return new Vector2(mStartPaddingX + column * mItemSizeWithPadding.x, mStartPaddingY + row * mItemSizeWithPadding.y);
		}

		// The cell's anchoredPosition in the content.
		public Vector2 GetItemPos(int row, int column)
		{
			Vector2 abs = GetItemAbsPos(row, column);
			return new Vector2(Sign.x * abs.x, Sign.y * abs.y);
		}

		public LoopGridViewItem GetShownItemByItemIndex(int itemIndex)
		{
			LoopGridViewItem item;
			mShownItemDict.TryGetValue(itemIndex, out item);
			return item;
		}

		public LoopGridViewItem GetShownItemByRowColumn(int row, int column)
		{
			if (row < 0 || column < 0 || row >= mRowCount || column >= mColumnCount)
				return null;
			return GetShownItemByItemIndex(GetItemIndexByRowColumn(row, column));
		}

		public void UpdateAllGridSetting()
		{
			if (!mListViewInited)
				return;
			UpdateStartEndPadding();
			UpdateItemSize();
			UpdateColumnRowCount();
			UpdateContentSize();
			ForceSnapUpdateCheck();
			ForceToCheckContentPos();
			UpdateGridViewContent();
		}

		public void SetGridFixedGroupCount(GridFixedType fixedType, int count)
		{
			mGridFixedType = fixedType;
			mFixedRowOrColumnCount = count;
			UpdateAllGridSetting();
		}

		public void SetItemSize(Vector2 newSize)
		{
			mItemSize = newSize;
			UpdateAllGridSetting();
		}

		public void SetItemPadding(Vector2 newPadding)
		{
			mItemPadding = newPadding;
			UpdateAllGridSetting();
		}

		public void SetPadding(RectOffset newPadding)
		{
			mPadding = newPadding;
			UpdateAllGridSetting();
		}

		public void UpdateContentSize()
		{
			mContainerTrans.sizeDelta = ContentSize;
		}

		// Keeps the content over the viewport.
		public void VaildAndSetContainerPos()
		{
			Vector2 max = Vector2.Max(Vector2.zero, ContentSize - new Vector2(ViewPortWidth, ViewPortHeight));
			Vector2 s = ScrollPos;
			ScrollPos = new Vector2(Mathf.Clamp(s.x, 0, max.x), Mathf.Clamp(s.y, 0, max.y));
		}

		public void ClearAllTmpRecycledItem()
		{
			foreach (LoopGridViewItem item in mTmpRecycledItemList)
			{
				List<LoopGridViewItem> pool;
				if (!mItemPoolDict.TryGetValue(item.ItemPrefabName, out pool))
					mItemPoolDict[item.ItemPrefabName] = pool = new List<LoopGridViewItem>();
				item.PrevItem = item.NextItem = null;
				item.gameObject.SetActive(false);
				pool.Add(item);
			}
			mTmpRecycledItemList.Clear();
		}

		public void RecycleAllItem()
		{
			foreach (LoopGridViewItem item in mShownItemDict.Values)
				RecycleItemTmp(item);
			mShownItemDict.Clear();
			ClearAllTmpRecycledItem();
		}

		// Recycles the shown cells outside the viewport, asks the factory for the missing ones inside it,
		// places them and links each row's items in column order.
		public void UpdateGridViewContent()
		{
			if (!mListViewInited)
				return;
			mListUpdateCheckFrameCount++;
			if (mNeedCheckContentPos)
			{
				mNeedCheckContentPos = false;
				VaildAndSetContainerPos();
			}
			Vector2 s = ScrollPos;
			int c0 = 0, c1 = mColumnCount - 1, r0 = 0, r1 = mRowCount - 1;
			while (c0 < c1 && GetItemAbsPos(0, c0).x + mItemSize.x <= s.x) c0++;
			while (c1 > c0 && GetItemAbsPos(0, c1).x >= s.x + ViewPortWidth) c1--;
			while (r0 < r1 && GetItemAbsPos(r0, 0).y + mItemSize.y <= s.y) r0++;
			while (r1 > r0 && GetItemAbsPos(r1, 0).y >= s.y + ViewPortHeight) r1--;
			foreach (KeyValuePair<int, LoopGridViewItem> kv in new List<KeyValuePair<int, LoopGridViewItem>>(mShownItemDict))
			{
				RowColumnPair rc = GetRowColumnByItemIndex(kv.Key);
				if (kv.Key >= mItemTotalCount || rc.mRow < r0 || rc.mRow > r1 || rc.mColumn < c0 || rc.mColumn > c1)
				{
					mShownItemDict.Remove(kv.Key);
					RecycleItemTmp(kv.Value);
				}
			}
			Dictionary<int, LoopGridViewItem> shown = new Dictionary<int, LoopGridViewItem>();
			for (int r = r0; r <= r1; r++)
			{
				LoopGridViewItem prev = null;
				for (int c = c0; c <= c1; c++)
				{
					int index = GetItemIndexByRowColumn(r, c);
					if (index >= mItemTotalCount)
						continue;
					LoopGridViewItem item;
					if (mShownItemDict.TryGetValue(index, out item))
						mShownItemDict.Remove(index);
					else if (mOnGetItemByRowColumn == null || (item = mOnGetItemByRowColumn(this, index, r, c)) == null)
						continue;
					item.ItemIndex = index;
					item.Row = r;
					item.Column = c;
					item.ParentGridView = this;
					item.CachedRectTransform.anchoredPosition = GetItemPos(r, c);
					item.PrevItem = prev;
					item.NextItem = null;
					if (prev != null)
						prev.NextItem = item;
					prev = item;
					shown[index] = item;
				}
			}
			foreach (LoopGridViewItem item in mShownItemDict.Values)
				RecycleItemTmp(item);
			mShownItemDict = shown;
			ClearAllTmpRecycledItem();
		}

		public void UpdateStartEndPadding()
		{
			bool left = StartCorner.x == 0, top = StartCorner.y == 1;
			mStartPaddingX = left ? mPadding.left : mPadding.right;
			mEndPaddingX = left ? mPadding.right : mPadding.left;
			mStartPaddingY = top ? mPadding.top : mPadding.bottom;
			mEndPaddingY = top ? mPadding.bottom : mPadding.top;
		}

		// An unset item size is the first prefab's size.
		public void UpdateItemSize()
		{
			if ((mItemSize.x <= 0 || mItemSize.y <= 0) && mItemPrefabDataList.Count > 0 && mItemPrefabDataList[0].mItemPrefab != null)
			{
				Rect r = mItemPrefabDataList[0].mItemPrefab.GetComponent<RectTransform>().rect;
				mItemSize = new Vector2(mItemSize.x > 0 ? mItemSize.x : r.width, mItemSize.y > 0 ? mItemSize.y : r.height);
			}
			mItemSizeWithPadding = mItemSize + mItemPadding;
		}

		public void UpdateColumnRowCount()
		{
			int n = Math.Max(1, mFixedRowOrColumnCount);
			int groups = (mItemTotalCount + n - 1) / n;
			mColumnCount = mGridFixedType == GridFixedType.ColumnCountFixed ? n : groups;
			mRowCount = mGridFixedType == GridFixedType.ColumnCountFixed ? groups : n;
		}

		public void FinishSnapImmediately()
		{
			if (!ItemSnapEnable || mItemTotalCount == 0)
				return;
			UpdateSnapNearest();
			if (mSnapTargetItemRowColumn.mRow < 0)
				mSnapTargetItemRowColumn = mCurSnapNearestItemRowColumn;
			if (mSnapTargetItemRowColumn.mRow < 0)
				return;
			ScrollPos = SnapScrollPos(mSnapTargetItemRowColumn);
			FinishSnap();
		}

		Vector2 SnapScrollPos(RowColumnPair rc)
		{
			Vector2 view = new Vector2(ViewPortWidth, ViewPortHeight);
			Vector2 max = Vector2.Max(Vector2.zero, ContentSize - view);
			Vector2 s = GetItemAbsPos(rc.mRow, rc.mColumn) + mItemSize / 2 - view / 2;
			return new Vector2(Mathf.Clamp(s.x, 0, max.x), Mathf.Clamp(s.y, 0, max.y));
		}

		void FinishSnap()
		{
			RowColumnPair rc = mSnapTargetItemRowColumn;
			mSnapTargetItemRowColumn = new RowColumnPair(-1, -1);
			mSnapChecked = true;
			mScrollRect.StopMovement();
			UpdateGridViewContent();
			if (mOnSnapItemFinished != null)
				mOnSnapItemFinished(this, GetShownItemByRowColumn(rc.mRow, rc.mColumn));
		}

		// The shown cell nearest the viewport's centre, reported when it changes.
		void UpdateSnapNearest()
		{
			Vector2 center = ScrollPos + new Vector2(ViewPortWidth, ViewPortHeight) / 2;
			LoopGridViewItem nearest = null;
			float best = float.MaxValue;
			foreach (LoopGridViewItem item in mShownItemDict.Values)
			{
				float d = (GetItemAbsPos(item.Row, item.Column) + mItemSize / 2 - center).sqrMagnitude;
				if (d < best)
				{
					best = d;
					nearest = item;
				}
			}
			if (nearest != null && (nearest.Row != mCurSnapNearestItemRowColumn.mRow || nearest.Column != mCurSnapNearestItemRowColumn.mColumn))
			{
				mCurSnapNearestItemRowColumn = new RowColumnPair(nearest.Row, nearest.Column);
				if (mOnSnapNearestChanged != null)
					mOnSnapNearestChanged(this);
			}
		}

		void UpdateSnapMove()
		{
			if (!ItemSnapEnable || mShownItemDict.Count == 0)
				return;
			UpdateSnapNearest();
			if (mIsDraging || mSnapChecked)
				return;
			if (mSnapTargetItemRowColumn.mRow < 0)
			{
				if (mScrollRect.velocity.magnitude > mInitParam.mSnapVecThreshold)
					return;
				mSnapTargetItemRowColumn = mCurSnapNearestItemRowColumn;
			}
			Vector2 s = ScrollPos;
			Vector2 d = SnapScrollPos(mSnapTargetItemRowColumn) - s;
			if (d.magnitude <= mInitParam.mSnapFinishThreshold)
			{
				ScrollPos = s + d;
				FinishSnap();
				return;
			}
			mScrollRect.StopMovement();
			Vector2 step = d * Math.Min(1, Time.deltaTime / mInitParam.mSmoothDumpRate);
			ScrollPos = step.magnitude < mInitParam.mSnapFinishThreshold ? s + d : s + step;
		}

		void Update()
		{
			if (!mListViewInited)
				return;
			UpdateGridViewContent();
			UpdateSnapMove();
		}

		void RecycleItemTmp(LoopGridViewItem item)
		{
			if (item != null && !mTmpRecycledItemList.Contains(item))
				mTmpRecycledItemList.Add(item);
		}
	}
}

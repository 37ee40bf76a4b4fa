// Stands in for the small types of the "UGUI Super ScrollView" asset (SuperScrollView namespace):
// the arrange enums, the prefab configurations, the init and setting params, RowColumnPair and the
// staggered grid's layout records. Only what the wraps and the three views of this folder use.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SuperScrollView
{
	public enum ListItemArrangeType { TopToBottom = 0, BottomToTop, LeftToRight, RightToLeft }

	public enum ItemCornerEnum { LeftBottom = 0, LeftTop, RightTop, RightBottom }

	public enum GridItemArrangeType { TopLeftToBottomRight = 0, BottomLeftToTopRight, TopRightToBottomLeft, BottomRightToTopLeft }

	public enum GridFixedType { ColumnCountFixed = 0, RowCountFixed }

	// One item prefab of a view, as set in the editor: the prefab and the space after each item made from it.
	public class ItemPrefabConfData
	{
		public GameObject mItemPrefab;
		public float mPadding;
		public float mStartPosOffset;
	}

	public class GridViewItemPrefabConfData
	{
		public GameObject mItemPrefab;
	}

	public class StaggeredGridItemPrefabConfData
	{
		public GameObject mItemPrefab;
		public float mPadding;
	}

	public class LoopListViewInitParam
	{
		public float mSmoothDumpRate = 0.3f;
		public float mSnapFinishThreshold = 0.1f;
		public float mSnapVecThreshold = 145;
	}

	public class LoopGridViewInitParam
	{
		public float mSmoothDumpRate = 0.3f;
		public float mSnapFinishThreshold = 0.1f;
		public float mSnapVecThreshold = 145;

		public static LoopGridViewInitParam CopyDefaultInitParam()
		{
			return new LoopGridViewInitParam();
		}
	}

	// Set from Lua through GetVarObject, so every field is an object: numbers arrive as doubles.
	public class LoopGridViewSettingParam
	{
		public object mItemSize;
		public object mPadding;
		public object mItemPadding;
		public object mGridFixedType;
		public object mFixedRowOrColumnCount;
	}

	public class StaggeredGridViewInitParam
	{
	}

	// Columns (or rows) of a staggered grid: their count, the item width (height), the outer paddings
	// and, optionally, the offset of each column from the start.
	public class GridViewLayoutParam
	{
		public int mColumnOrRowCount;
		public float mItemWidthOrHeight;
		public float mPadding1;
		public float mPadding2;
		public float[] mCustomColumnOrRowOffsetArray;
	}

	public struct RowColumnPair
	{
		public int mRow;
		public int mColumn;

		public RowColumnPair(int row, int column)
		{
			mRow = row;
			mColumn = column;
		}

		public static bool operator ==(RowColumnPair a, RowColumnPair b) { return a.mRow == b.mRow && a.mColumn == b.mColumn; }
		public static bool operator !=(RowColumnPair a, RowColumnPair b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is RowColumnPair && this == (RowColumnPair)obj; }
		public override int GetHashCode() { return mRow * 65537 + mColumn; }
	}

	// Where an item of a staggered grid went: its column (row) and its place in it.
	public class ItemIndexData
	{
		public int mGroupIndex;
		public int mIndexInGroup;
	}

	// One column (row) of a staggered grid: its items in order, their sizes with padding, the shown ones.
	public class StaggeredGridItemGroup
	{
		public int mGroupIndex;
		public List<int> mItemIndexList = new List<int>();
		public List<float> mItemSizeList = new List<float>();
		public Dictionary<int, LoopStaggeredGridViewItem> mShownItems = new Dictionary<int, LoopStaggeredGridViewItem>();

		public float GetItemPos(int indexInGroup)
		{
			float pos = 0;
			for (int i = 0; i < indexInGroup; i++)
				pos += mItemSizeList[i];
			return pos;
		}

		public float Length
		{
			get { return GetItemPos(mItemSizeList.Count); }
		}
	}
}

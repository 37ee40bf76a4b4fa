using System.Collections.Generic;
using System.Linq;
using SuperScrollView;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The scroll views driven by Lua scripts through the wraps, as the game's scripts use them.
public class ScrollViewTests
{
	static void NewScene()
	{
		Frames.NewScene();
		LuaScriptMgr.create();
		LuaScriptMgr.Instance.Start();
	}

	const string Scroll = "ScrollRect(viewport=Viewport; content=Viewport/Content), ";

	// A fresh scene and Lua state, and a copy of the view: the root's components (which name the viewport, the
	// content and the item prefabs), a viewport of the given size with its content, and the item prefabs.
	static T View<T>(string components, string viewportSize, string prefabs) where T : Component
	{
		NewScene();
		return Frames.View("ScrollView", ": RectTransform, " + components + "\nViewport: RectTransform(sizeDelta=" + viewportSize
			+ ")\nViewport/Content: RectTransform\n" + prefabs).GetComponent<T>();
	}

	// Runs the script, then its Run(args...), and returns Run's results.
	static object[] Lua(string script, params object[] args)
	{
		LuaScriptMgr.lua.DoString(script);
		return LuaScriptMgr.lua.GetFunction("Run").Call(args);
	}

	static object[] Call(string function, params object[] args) => LuaScriptMgr.lua.GetFunction(function).Call(args);

	const string ListScript = @"
calls = {}
function Run(list)
	list:InitListView(100, function(lv, index)
		calls[#calls + 1] = index
		local item = lv:NewListViewItem('Item')
		item.UserIntData1 = index * 10
		return item
	end, nil)
	return list.ShownItemCount, list.ItemTotalCount
end
function Calls() local r = table.concat(calls, ',') calls = {} return r end
function Move(list, index) list:MovePanelToItemIndex(index, 0) return list.ShownItemCount end
function Shown(list)
	local r = {}
	for i = 0, list.ShownItemCount - 1 do
		local item = list:GetShownItemByIndex(i)
		r[#r + 1] = item.ItemIndex .. ':' .. item.UserIntData1
	end
	return table.concat(r, ',')
end";

	static LoopListView2 List() => View<LoopListView2>(Scroll + "LoopListView2(mItemPrefabDataList=Item 20)", "200 450", "Item: RectTransform(sizeDelta=200 100)");

	[Fact]
	public void ListOfAHundredShowsOnlyTheItemsThatFitAndThoseAtTheIndexItMovesTo()
	{
		var list = List();
		object[] r = Lua(ListScript, list);
		// Items of 100 with 20 after each: 0, 120, 240, 360 start inside the 450 high viewport.
		Assert.Equal(new object[] { 4.0, 100.0 }, r);
		Assert.Equal("0,1,2,3", Call("Calls")[0]);
		Assert.Equal("0:0,1:10,2:20,3:30", Call("Shown", list)[0]);
		Assert.Equal(new[] { 0f, -120f, -240f, -360f }, list.ItemList.Select(i => i.CachedRectTransform.anchoredPosition.y));

		Assert.Equal(4.0, Call("Move", list, 50)[0]);
		Assert.Equal("50,51,52,53", Call("Calls")[0]);
		Assert.Equal(6000f, list.ContainerTrans.anchoredPosition.y);
		Assert.Equal(-6000f, list.GetShownItemByItemIndex(50).CachedRectTransform.anchoredPosition.y);
		// The items that left the viewport were reused: still four item objects under the content.
		Assert.Equal(4, list.ContainerTrans.GetComponentsInChildren<LoopListViewItem2>(true).Length);

		// Near the end the content stops at its last item: 100 * 120 - 450 = 11550.
		Call("Move", list, 98);
		Assert.Equal(11550f, list.ContainerTrans.anchoredPosition.y);
		Assert.Equal("96:960,97:970,98:980,99:990", Call("Shown", list)[0]);
	}

	[Fact]
	public void MovingToAnItemAmongItemsOfMixedSizesPutsItAtTheOffset()
	{
		var list = View<LoopListView2>(Scroll + "LoopListView2(mItemPrefabDataList=Item 20|Big 20)", "200 450",
			"Item: RectTransform(sizeDelta=200 100)\nBig: RectTransform(sizeDelta=200 150)");
		Lua(@"
function Run(list)
	list:InitListView(100, function(lv, index) return lv:NewListViewItem(index % 2 == 0 and 'Item' or 'Big') end, nil)
	list:MovePanelToItemIndex(60, 100)
end", list);
		// Item 60's top stands 100 below the viewport's top, whatever sizes the items before it have.
		float top = -list.GetShownItemByItemIndex(60).CachedRectTransform.anchoredPosition.y;
		Assert.Equal(100f, top - list.ContainerTrans.anchoredPosition.y);
	}

	[Fact]
	public void SetListItemCountAndRefreshAllShownItemAskTheLuaFactoryAgain()
	{
		var list = List();
		Lua(ListScript + @"
function Count(list, n, reset) list:SetListItemCount(n, reset) return list.ItemTotalCount, list.ShownItemCount end
function Refresh(list) list:RefreshAllShownItem() end", list);
		Call("Calls");

		Assert.Equal(new object[] { 10.0, 4.0 }, Call("Count", list, 10, true));
		Assert.Equal("0,1,2,3", Call("Calls")[0]);
		Call("Refresh", list);
		Assert.Equal("0,1,2,3", Call("Calls")[0]);
		// Fewer items than fit: the ones past the count go, no new item is asked for.
		Assert.Equal(new object[] { 2.0, 2.0 }, Call("Count", list, 2, false));
		Assert.Equal("", Call("Calls")[0]);
		Assert.Equal(2, list.ContainerTrans.GetComponentsInChildren<LoopListViewItem2>(false).Length);
	}

	[Fact]
	public void ListSnapsToTheNearestItemAfterADragAndReportsDragAndSnapToLua()
	{
		var list = List();
		Lua(ListScript + @"
events = {}
function Hook(list)
	list.ItemSnapEnable = true
	list.mOnBeginDragAction = function() events[#events + 1] = 'begin' end
	list.mOnEndDragAction = function() events[#events + 1] = 'end' end
	list.mOnSnapItemFinished = function(lv, item) events[#events + 1] = 'snap' .. item.ItemIndex end
end
function Events() return table.concat(events, ',') end", list);
		Call("Hook", list);
		list.OnBeginDrag(new PointerEventData(null));
		// The viewport centre (225) sits 55 into item 2 (240..340): it is the nearest.
		list.ContainerTrans.anchoredPosition = new Vector2(0, 70);
		list.OnEndDrag(new PointerEventData(null));
		for (int i = 0; i < 60; i++)
			EngineLoop.Frame();
		Assert.Equal("begin,end,snap2", Call("Events")[0]);
		// Item 2's centre (290) on the viewport's centre: 290 - 225 = 65.
		Assert.Equal(65f, list.ContainerTrans.anchoredPosition.y, 2);
		Assert.Equal(2, list.CurSnapNearestItemIndex);
	}

	[Fact]
	public void GridLaysItemsInRowsAndColumnsFromTheLuaSettingParam()
	{
		// The setting param's sizes, not the prefab's, lay the items out.
		var grid = View<LoopGridView>(Scroll + "LoopGridView(mItemPrefabDataList=Cell; Padding=5 5 5 5)", "400 250", "Cell: RectTransform(sizeDelta=80 60)");
		object[] r = Lua(@"
function Run(grid)
	local p = LoopGridViewSettingParam.New()
	p.mFixedRowOrColumnCount = 3
	p.mItemSize = {x = 100, y = 100}
	p.mItemPadding = {x = 10, y = 10}
	grid:InitGridView(10, function(g, index, row, column)
		local item = g:NewListViewItem('Cell')
		item.UserStringData1 = index .. '@' .. row .. ',' .. column
		return item
	end, p, nil)
	return grid:GetShownItemByRowColumn(2, 1).UserStringData1, grid:GetItemIndexByRowColumn(3, 0), grid:GetShownItemByRowColumn(3, 0)
end
function Move(grid) grid:MovePanelToItemByIndex(9, 0, 0) return grid:GetShownItemByRowColumn(0, 0), grid:GetShownItemByItemIndex(9).UserStringData1 end", grid);
		// Three columns, rows of 100 + 10 from 5 down: rows 0..2 start inside the 250 high viewport, row 3 not.
		Assert.Equal(new object[] { "7@2,1", 9.0, null }, r);
		Assert.Equal(9, grid.ContainerTrans.GetComponentsInChildren<LoopGridViewItem>(false).Length);
		Assert.Equal(new Vector2(115, -225), grid.GetShownItemByItemIndex(7).CachedRectTransform.anchoredPosition);
		Assert.Equal(new Vector2(330, 440), grid.ContainerTrans.sizeDelta);

		// Item 9 is row 3, column 0; the content stops at its end: 440 - 250 = 190, so rows 1..3 show.
		r = Call("Move", grid);
		Assert.Equal(new object[] { null, "9@3,0" }, r);
		Assert.Equal(190f, grid.ContainerTrans.anchoredPosition.y);
		Assert.Equal(7, grid.ContainerTrans.GetComponentsInChildren<LoopGridViewItem>(false).Length);
	}

	[Fact]
	public void StaggeredGridPutsEachItemInTheShortestColumn()
	{
		var view = View<LoopStaggeredGridView>(Scroll + "LoopStaggeredGridView(mItemPrefabDataList=Tall|Short)", "250 300",
			"Tall: RectTransform(sizeDelta=100 150)\nShort: RectTransform(sizeDelta=100 50)");
		object[] r = Lua(@"
function Run(view)
	local layout = GridViewLayoutParam.New()
	layout.mColumnOrRowCount = 2
	layout.mItemWidthOrHeight = 100
	layout.mPadding1, layout.mPadding2 = 10, 10
	view:InitListView(20, layout, function(v, index)
		return v:NewListViewItem(index % 3 == 0 and 'Tall' or 'Short')
	end, nil)
	return view.CurMaxCreatedItemIndexCount, view:GetItemAbsPosByItemIndex(7), view:GetContentSize()
end", view);
		// Heights 150,50,50,150,50,50,150,50: each goes to the shorter column (the first on a tie), until
		// both columns reach past the 300 high viewport.
		Assert.Equal(new object[] { 8.0, 250.0, 400.0 }, r);
		Assert.Equal(new[] { 0, 1, 1, 1, 0, 0, 0, 1 }, Enumerable.Range(0, 8).Select(i => view.GetItemIndexData(i).mGroupIndex));
		// The second column starts after the first and the space left over: 10 + 100 + 30.
		Assert.Equal(new Vector2(140, -250), view.GetShownItemByItemIndex(7).CachedRectTransform.anchoredPosition);
	}

	public class Cell : MonoBehaviour
	{
		public int index = -1;
		void ScrollCellIndex(int idx) => index = idx;
	}

	[Fact]
	public void LoopVerticalScrollRectRefillsFromAnIndexAndRecyclesAsItScrolls()
	{
		var scroll = View<LoopVerticalScrollRect>("LoopVerticalScrollRect(viewport=Viewport; content=Viewport/Content; cellPrefab=Cell)",
			"200 350", "Cell: RectTransform(sizeDelta=200 100), Cell");
		RectTransform content = scroll.content;
		Lua(@"
function Run(s) s.totalCount = 100 end
function Refill(s, i) s:RefillCells(i) end
function Reset(s) s:RestItems() end", scroll);
		int[] Shown() => content.GetComponentsInChildren<Cell>(false).OrderBy(c => -c.GetComponent<RectTransform>().anchoredPosition.y).Select(c => c.index).ToArray();

		Call("Refill", scroll, 10);
		Assert.Equal(new[] { 10, 11, 12, 13 }, Shown());
		// Scrolled 250 down: cells 10 and 11 leave, 14 and 15 come.
		content.anchoredPosition = new Vector2(0, 250);
		EngineLoop.Frame();
		Assert.Equal(new[] { 12, 13, 14, 15 }, Shown());
		Assert.Equal(50f, content.anchoredPosition.y);
		// From 98 on there are only two cells: the last four show, the content at its end.
		Call("Refill", scroll, 98);
		Assert.Equal(new[] { 96, 97, 98, 99 }, Shown());
		Assert.Equal(50f, content.anchoredPosition.y);
		Call("Reset", scroll);
		Assert.Empty(Shown());
	}

	[Fact]
	public void OutlineCalledFromLuaAddsFourCopiesInItsColourAtItsDistance()
	{
		NewScene();
		var outline = new GameObject("Label", typeof(RectTransform)).AddComponent<Outline>();
		var vh = new VertexHelper();
		var white = new Color32(255, 255, 255, 128);
		vh.AddVert(new UIVertex { position = new Vector3(0, 0, 0), color = white });
		vh.AddVert(new UIVertex { position = new Vector3(10, 0, 0), color = white });
		vh.AddVert(new UIVertex { position = new Vector3(0, 10, 0), color = white });
		vh.AddTriangle(0, 1, 2);
		object[] read = Lua(@"function Run(o, vh)
	o.effectColor = {r = 1, g = 0, b = 0, a = 1}
	o.effectDistance = {x = 2, y = -3}
	o:ModifyMesh(vh)
	return o.effectColor.r, o.effectDistance.y
end", outline, vh);
		Assert.Equal(new object[] { 1.0, -3.0 }, read);

		var verts = new List<UIVertex>();
		vh.GetUIVertexStream(verts);
		Assert.Equal(15, verts.Count);
		Vector2[] offsets = { new Vector2(2, -3), new Vector2(2, 3), new Vector2(-2, -3), new Vector2(-2, 3), Vector2.zero };
		for (int copy = 0; copy < 5; copy++)
		{
			Assert.Equal(new Vector3(10, 0, 0) + (Vector3)offsets[copy], verts[copy * 3 + 1].position);
			// The copies take the effect colour with the graphic's alpha; the original keeps its own.
			Color32 expected = copy < 4 ? new Color32(255, 0, 0, 128) : white;
			Assert.Equal(new[] { expected.r, expected.g, expected.b, expected.a }, new[] { verts[copy * 3].color.r, verts[copy * 3].color.g, verts[copy * 3].color.b, verts[copy * 3].color.a });
		}
	}
}

/*
 * Drives the game's classes from Lua through their wrappers, as the game's scripts do. Each test
 * builds a scene, runs a script in the shared LuaScriptMgr state, calls the script's global
 * functions with engine objects, and checks both the returned Lua values and the engine state.
 * NewLua resets the scene before it creates and starts the manager. The GameMain and ObjectFactory
 * tests go through StartTests.NewClient instead. Frames are run so that coroutines and per-frame
 * updates have happened before the checks, and Lua numbers come back as double, hence values such
 * as 2.0 and 52.0.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The game's classes driven from Lua scripts through their wraps, as the game's scripts do.
public class GameClassesLuaTests
{
	static LuaState NewLua(string script)
	{
		Frames.NewScene();
		LuaScriptMgr.create();
		LuaScriptMgr.Instance.Start();
		LuaScriptMgr.lua.DoString(script, "test.lua");
		return LuaScriptMgr.lua;
	}

	[Fact]
	public void GameMainFieldsAndMethodsFromLua()
	{
		// The config turns on isMidaLin. LuaEntry stores what it sees in the global entry, and use
		// later returns those values together with the panel and pointer checks as one multi-value
		// return.
		StartTests.NewClient("isMidaLin=1\n", @"
function LuaEntry(root, uiCamera, mainCamera, drop)
	local gm = GameMain.instance
	gm:LoadView('GameStart/UI_MessageBox')
	GameMain.newServerPort = 9000
	entry = {root == GameMain.uiRoot, mainCamera == gm.mainCamera, gm._lastViewFile, GameMain.modelDefaultAngle}
end
function use(go)
	local gm = GameMain.instance
	return entry[1], entry[2], entry[3], entry[4], gm:AddPanel('bag', go), gm:GetObjByName('bag') == go,
		gm:GetObjByName('none'), GameMain.IsPointerOverGameObject({x = 1000, y = 1000, z = 0}),
		GameMain.IsPointerOverGameObject({x = 1200, y = 1000, z = 0})
end");
		GameMain gm = StartTests.NewScene();
		Assert.True(Frames.Until(() => Object.FindObjectOfType<UI_GameStart>() != null));
		// An Image at screen point (1000, 1000): IsPointerOverGameObject reports true there and
		// false 200 units to the right, as the last two results show.
		Image blocker = new GameObject("Blocker", typeof(RectTransform)).AddComponent<Image>();
		blocker.transform.position = new Vector3(1000, 1000, 0);

		LuaScriptMgr.lua.DoString("GameMain.DoStart()");
		Frames.Run(2);
		var bag = new GameObject("Bag");
		object[] r = LuaScriptMgr.lua.GetFunction("use").Call(bag);

		// The expected results, in order: the root and main camera matched, the last view file,
		// modelDefaultAngle 52, AddPanel's true, the panel found by name, nil for an unknown name,
		// then the two pointer checks.
		Assert.Equal(new object[] { true, true, "GameStart/UI_MessageBox", 52.0, true, true, null, true, false }, r);
		Assert.NotNull(GameMain.uiRoot.Find("UI_MessageBox(Clone)"));
		Assert.Equal(gm.transform, bag.transform.parent);
		Assert.Equal(9000, GameMain.newServerPort);
	}

	[Fact]
	public void ObjectFactorySpawnsAndDespawnsFromLuaByName()
	{
		string data = StartTests.NewClient("");
		LuaScriptMgr.Instance.Start();
		Directory.CreateDirectory(data + "/StreamingAssets");
		using (ZipArchive zip = ZipFile.Open(data + "/StreamingAssets/cube.unz", ZipArchiveMode.Create))
		using (var w = new StreamWriter(zip.CreateEntry("cube.prefab").Open()))
			w.Write(": MeshRenderer\n");
		LuaState lua = LuaScriptMgr.lua;
		lua.DoString(@"
function spawn() return ObjectFactory.Instance:Spawn('Cube', 1, 1) end
function despawn(t) ObjectFactory.Instance:Despawn('Modle', t) end");

		var first = (Transform)lua.GetFunction("spawn").Call()[0];
		Assert.True(first.gameObject.activeSelf);
		Assert.Equal(52f, first.eulerAngles.x, 3);
		// Despawn names the pool 'Modle' and only deactivates the instance, so the next Spawn
		// returns that same Transform active again, parented under modlePool's SpawnPool.
		lua.GetFunction("despawn").Call(first);
		Assert.False(first.gameObject.activeSelf);
		var again = (Transform)lua.GetFunction("spawn").Call()[0];
		Assert.Same(first, again);
		Assert.True(again.gameObject.activeSelf);
		Assert.Same(ObjectFactory.Instance.modlePool, again.parent.GetComponent<PathologicalGames.SpawnPool>());
	}

	[Fact]
	public void OrbAnimatorSpeedsSetFromLuaScrollTheOffsets()
	{
		LuaState lua = NewLua(@"
function setup(orb)
	orb.Multiplier = 2
	orb.Smoke1Speed = {x = 0.5, y = 0}
	orb.Particles2Speed = {x = 0, y = -1}
	orb.SurfaceSpeed = 0.25
	return orb.Smoke1Speed.x, orb.Multiplier
end");
		GameObject go = Frames.View("Orb", ": MeshRenderer(sharedMaterial=orb), OrbAnimator");
		OrbAnimator orb = go.GetComponent<OrbAnimator>();

		Assert.Equal(new object[] { 0.5, 2.0 }, lua.GetFunction("setup").Call(orb));
		// Three 0.1 s frames move each offset by speed × Multiplier × 0.3 s: Smoke1 x is 0.5 × 2 ×
		// 0.3 = 0.3, Particles2 y is -1 × 2 × 0.3 = -0.6, Surface x is 0.25 × 2 × 0.3 = 0.15, and
		// Smoke2, never set, stays at zero.
		for (int i = 0; i < 3; i++) EngineLoop.Frame(0.1f);

		Material m = go.GetComponent<MeshRenderer>().material;
		Assert.Equal(0.3f, m.GetTextureOffset("_Smoke1").x, 4);
		Assert.Equal(-0.6f, m.GetTextureOffset("_Particles2").y, 4);
		Assert.Equal(0.15f, m.GetTextureOffset("_Surface").x, 4);
		Assert.Equal(Vector2.zero, m.GetTextureOffset("_Smoke2"));
	}

	[Fact]
	public void GetTuxtureLoadsAPictureIntoTheImageAndCallsBack()
	{
		// GetTuxture returns a coroutine that the Image starts; its callback gets the path and the
		// 7 passed in, joined here as path#7.
		LuaState lua = NewLua(@"
got = nil
function load(img, path)
	img:StartCoroutine(FileDialog.GetTuxture(path, 7, img, function(p, n) got = p .. '#' .. n end))
end
function pick(img)
	FileDialog.OpenDialog(img, function() got = 'picked' end)
end");
		string path = Path.Combine(Application.dataPath, "face.png");
		File.WriteAllBytes(path, new Texture2D(5, 3).EncodeToPNG());
		Image img = new GameObject("img").AddComponent<Image>();

		lua.GetFunction("pick").Call(img);
		lua.GetFunction("load").Call(img, path);
		// The picture is not set during the call itself; it arrives only after frames have run the
		// coroutine.
		Assert.Null(img.sprite);
		Frames.Run(2);

		Assert.Equal(path + "#7", lua.DoString("return got")[0]);
		Assert.Equal(5, img.sprite.texture.width);
		Assert.Equal(new Rect(0, 0, 5, 3), img.sprite.rect);
	}

	[Fact]
	public void ClickOnAGUIEmojiTextLinkFiresOnClickWithTheHref()
	{
		LuaState lua = NewLua(@"
clicked = {}
function listen(t)
	t.text = '[#3]go <a href=item_1001>Sword</a> now'
	t.onClick:AddListener(function(href) clicked[#clicked + 1] = href end)
end
function click(t, ev, links)
	t.HyperLink = links
	t:OnPointerClick(ev)
end");
		var go = new GameObject("chat", typeof(RectTransform));
		GUIEmojiText t = go.AddComponent<GUIEmojiText>();
		t.fontSize = 20;
		((RectTransform)go.transform).sizeDelta = new Vector2(400, 40);
		go.transform.position = new Vector3(200, 300, 0);
		// The face takes one 20-wide place, "go " 30: "Sword" spans x 50..100 of the rect, y 300..320 on screen.
		lua.GetFunction("listen").Call(t);
		var click = lua.GetFunction("click");

		// With HyperLink on, x 75 lands inside Sword's 50..100 span and fires, while 25 and 120
		// fall outside it. The last click, at 75 again with HyperLink off, fires nothing, so
		// clicked holds a single entry.
		foreach (float x in new[] { 75f, 25f, 120f })
			click.Call(t, new PointerEventData(null) { position = new Vector2(x, 310) }, true);
		click.Call(t, new PointerEventData(null) { position = new Vector2(75, 310) }, false);

		Assert.Equal(new object[] { 1.0, "item_1001" }, lua.DoString("return #clicked, clicked[1]"));
	}

	[Fact]
	public void GUIToggleGroupKeepsOneToggleOnAndReportsTheIndex()
	{
		// SetToggleIsOnByIndexCall reports through onValueChanged and SetToggleIsOnByIndex does
		// not. The log gets '0-' as t0 gives way to t1, then '1+' twice, because asking index 1
		// off still reports it on. The move to index 2 adds no entry.
		LuaState lua = NewLua(@"
log = {}
function listen(g)
	g.onValueChanged:AddListener(function(i, on) log[#log + 1] = i .. (on and '+' or '-') end)
	g:SetToggleIsOnByIndexCall(1, true)
	g:SetToggleIsOnByIndexCall(1, false)
	g:SetToggleIsOnByIndex(2, true)
	return g:AnyTogglesOn(), g:GetToggleGroup().Length
end
function off(g)
	g:SetAllTogglesOff()
	return g:AnyTogglesOn()
end");
		// The toggles join the group their view names, the first one on.
		GameObject view = Frames.View("Tabs", "group: GUIToggleGroup\nt0: GUIToggle(m_Group=group; m_IsOn=true)\n"
			+ "t1: GUIToggle(m_Group=group)\nt2: GUIToggle(m_Group=group)");
		GUIToggleGroup g = view.GetComponentInChildren<GUIToggleGroup>();
		var toggles = new List<GUIToggle>(view.GetComponentsInChildren<GUIToggle>());
		object[] r = lua.GetFunction("listen").Call(g);

		Assert.Equal(new object[] { true, 3.0 }, r);
		Assert.Equal(new object[] { "0-", "1+", "1+" }, Log(lua));
		Assert.Equal(new[] { false, false, true }, toggles.ConvertAll(x => x.isOn));

		// A click on t0 switches the group through the toggle itself, logging t2 off and then t0
		// on.
		ExecuteEvents.Execute(toggles[0].gameObject, new PointerEventData(null), ExecuteEvents.pointerClickHandler);
		Assert.Equal(new[] { true, false, false }, toggles.ConvertAll(x => x.isOn));
		Assert.Equal(new object[] { "0-", "1+", "1+", "2-", "0+" }, Log(lua));

		// SetAllTogglesOff turns every toggle off even though allowSwitchOff stays false.
		Assert.Equal(false, lua.GetFunction("off").Call(g)[0]);
		Assert.False(g.allowSwitchOff);
	}

	static object[] Log(LuaState lua)
	{
		return lua.DoString("return unpack(log)");
	}

	[Fact]
	public void AgentCallbackSetFromLuaReceivesTheBridgesAnswer()
	{
		LuaState lua = NewLua(@"
answers = {}
function setup(rect)
	local x = xiguSDKAgent.GetInstance()
	x:S_SetCallback(function(code, a, b, c, d) answers[#answers + 1] = code end)
	x:S_login()
	x:S_AndroidPay('order1', 'gems', 6, 'p1', 's1', 'server', 'r1', 'role', '', 'url')
	Zenveren_WebViewAgent.GetInstance():S_OpenUrl('http://127.0.0.1/notice', rect)
	local j = C_JuLiangSDKAgent.GetInstance()
	j:S_Init('app9', 'ch1')
	return j.o_appid
end");
		// Log messages are collected because the web view call comes out as a logged Android Java
		// call, carrying the URL and the Rect's x, y, width and height (10, 20, 300, 400).
		var lines = new List<string>();
		Application.LogCallback onLog = (msg, stack, type) => lines.Add(msg);
		Application.logMessageReceived += onLog;
		try
		{
			Assert.Equal("app9", lua.GetFunction("setup").Call(new Rect(10, 20, 300, 400))[0]);
		}
		finally
		{
			// The handler is removed in finally so that a failed assertion does not leave it
			// attached for other tests.
			Application.logMessageReceived -= onLog;
		}

		// Sign-in is never answered by the device; the pay request is answered unpaid (-2).
		Assert.Equal(new object[] { -2.0 }, lua.DoString("return unpack(answers)"));
		Assert.Contains("AndroidJava com.zenveren.Zenveren_WebViewAgent.S_OpenUrl(http://127.0.0.1/notice, 10, 20, 300, 400)", lines);
	}
}

/*
 * Calls LuaHelper's static helpers from Lua scripts and checks their effects on the scene, on
 * files, on the local HTTP server and on Lua callbacks. NewLua gives a client and a started Lua
 * state without GameMain. StartClient also brings GameMain up to its start view, with the config
 * pointing at a LocalServer. Lua runs a script and then its Run with the given arguments, Call
 * invokes any global by name, and both return Lua's results with numbers as double.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

// LuaHelper from Lua scripts through LuaHelperWrap, as the game's scripts call it.
public class LuaHelperTests
{
	/// <summary>A fresh scene, client state and bound Lua state, without GameMain.</summary>
	static string NewLua()
	{
		string data = StartTests.NewClient("");
		LuaScriptMgr.Instance.Start();
		return data;
	}

	/// <summary>The started client (GameMain up to UI_GameStart, its Lua state bound), its servers on server.</summary>
	static void StartClient(LocalServer server)
	{
		// The config points the client log, the server address (without its trailing slash) and
		// map resources at the local server, so every request the client makes shows up in
		// server.Requests.
		string data = StartTests.NewClient("isMidaLin=1\nLocalMode=1\ncatrack=" + server.Url + "clientlog\nccServer=" + server.Url.TrimEnd('/')
			+ "\nresURL=" + server.Url + "map/\n");
		StartTests.NewScene();
		Assert.True(Frames.Until(() => UnityEngine.Object.FindObjectOfType<UI_GameStart>() != null));
		Directory.CreateDirectory(data + "/Resources/Prefab");
		// Copies DownloadUI from the repository's Data folder into this scene's Resources/Prefab,
		// where Resources.Load can find it.
		File.Copy(Frames.RepoData + "/Resources/Prefab/DownloadUI.prefab", data + "/Resources/Prefab/DownloadUI.prefab");
		new GameObject("SDKMgr", typeof(SDKMgr));
	}

	// Runs the script, then its Run(args...), and returns Run's results.
	static object[] Lua(string script, params object[] args)
	{
		LuaScriptMgr.lua.DoString(script);
		return Call("Run", args);
	}

	static object[] Call(string function, params object[] args) => LuaScriptMgr.lua.GetFunction(function).Call(args);

	[Fact]
	public void CallbackFactoriesCallBackIntoLuaWithSelfAndTheirArguments()
	{
		NewLua();
		// rec logs its tag and each argument: a table's name field, 'ud' for userdata, and
		// anything else through tostring. Each factory that takes self passes it first, so 'ib
		// self 3 true' shows the Lua table arriving ahead of the C# arguments.
		object[] r = Lua(@"
log = {}
local function rec(tag)
	return function(...)
		local t = {tag}
		for i = 1, select('#', ...) do
			local v = select(i, ...)
			t[#t + 1] = type(v) == 'table' and v.name or type(v) == 'userdata' and 'ud' or tostring(v)
		end
		log[#log + 1] = table.concat(t, ' ')
	end
end
function Run()
	local self = {name = 'self'}
	return LuaHelper.UnityActionIntBool(self, rec('ib')), LuaHelper.UnityActionString(self, rec('s')),
		LuaHelper.Action(rec('a1')), LuaHelper.Action(self, rec('a2')), LuaHelper.ActionMsg(self, rec('msg')),
		LuaHelper.DOTweenCallback(rec('tw')), LuaHelper.ActionDragItem(self, rec('drag'))
end
function Log() local r = table.concat(log, '|') log = {} return r end
function Remove(f) LuaHelper.RemoveLuaFuncion(f) end");
		((UnityAction<int, bool>)r[0])(3, true);
		((UnityAction<string>)r[1])("hi");
		((Action)r[2])();
		((Action)r[3])();
		((Action<int, string, string, string, string>)r[4])(7, "a", "b", "c", "d");
		((TweenCallback)r[5])();
		// A finished drag reaches every receiver DragItem holds: the Lua function is one until removed.
		FieldInfo receivers = typeof(DragItem).GetField("dragReceivers", BindingFlags.NonPublic | BindingFlags.Static);
		// dragReceivers is DragItem's private static delegate. Invoking it with a new DragItem
		// reaches the Lua function that ActionDragItem added, which sees the item as userdata.
		DragItem item = new GameObject("Item", typeof(RectTransform)).AddComponent<DragItem>();
		((UnityAction<DragItem>)receivers.GetValue(null))(item);
		Assert.Equal("ib self 3 true|s self hi|a1|a2 self|msg self 7 a b c d|tw|drag self ud", Call("Log")[0]);
		// RemoveLuaFuncion with that same delegate takes it out, and the field becomes null
		// because no other receiver was added.
		Call("Remove", r[6]);
		Assert.Null(receivers.GetValue(null));
	}

	[Fact]
	public void SceneHelpersFindClearActivatePlaceAndAddComponents()
	{
		NewLua();
		var root = new GameObject("Root");
		Transform a = new GameObject("a").transform, b = new GameObject("b").transform, c = new GameObject("c").transform;
		a.SetParent(root.transform); b.SetParent(a); c.SetParent(b);
		var box = new GameObject("Box");
		for (int i = 0; i < 3; i++) new GameObject("child" + i).transform.SetParent(box.transform);
		var go = new GameObject("Go");
		// FindObjectRecursively returns one entry per name, searching all depths, with null when a
		// name is absent. FindObject resolves each name as a path below root, so 'a/b' finds b
		// while a bare 'c' two levels down gives null. GetPos and GetLocalEulerAngles take
		// placeholder numbers and return the three components.
		object[] r = Lua(@"
function Run(root, box, go, t, rootGo)
	local deep = LuaHelper.FindObjectRecursively(root, 'c', 'a', 'none')
	local direct = LuaHelper.FindObject(root, 'a/b', 'c')
	LuaHelper.ClearAllChildren(box)
	LuaHelper.SetActiveRecursively(rootGo, false)
	LuaHelper.SetPos(go, 1, 2, 3)
	local x, y, z = LuaHelper.GetPos(t, 0, 0, 0)
	LuaHelper.SetLocalEulerAngles(t, 0, 90, 0)
	local ex, ey, ez = LuaHelper.GetLocalEulerAngles(go, 0, 0, 0)
	local c1 = LuaHelper.AddMissingComponent(go, OrbFill.GetClassType())
	local c2 = LuaHelper.AddMissingComponent(go, OrbFill.GetClassType())
	return deep, direct, x, y, z, ey, c1, c1 == c2
end", root.transform, box, go, go.transform, root);
		Assert.Equal(new[] { c, a, null }, (List<Transform>)r[0]);
		Assert.Equal(new[] { b, null }, (List<Transform>)r[1]);
		// childCount is checked after a frame, once the destroyed children have left the box.
		Frames.Run(1);
		Assert.Equal(0, box.transform.childCount);
		// SetActiveRecursively switched off the root and every descendant, not just the root.
		Assert.True(new[] { root.transform, a, b, c }.All(t => !t.gameObject.activeSelf));
		Assert.Equal(new object[] { 1.0, 2.0, 3.0 }, r.Skip(2).Take(3));
		Assert.Equal(90, (double)r[5], 3);
		Assert.Same(go.GetComponent<OrbFill>(), r[6]);
		// The second AddMissingComponent finds the OrbFill that the first one added and returns it
		// instead of adding another.
		Assert.Equal(true, r[7]);
	}

	[Fact]
	public void BattleEffectsPlayInTheirParentWithinTheLimitsAndHideOnTime()
	{
		NewLua();
		AssetFileManager.InitPathInfo();
		Bundle(GameConfig.dataPath + "/fx.unz", ("fx.prefab", Encoding.UTF8.GetBytes(": MeshRenderer\n")));
		var hero = new GameObject("Hero").transform;
		// Distance is measured from the role's transform. With both the role and the hero at the
		// origin, the effects are in range.
		GameMain.roleTrans = new GameObject("Role").transform;
		LuaScriptMgr.lua.DoString(@"
function Play(parent) LuaHelper.Effect_PlayInParent(parent, 'Fx', {x = 1, y = 2, z = 0}, {x = 0, y = 0, z = 0, w = 1}, {x = 2, y = 2, z = 2}, 1) end
function Count() return LuaHelper.clearBattleEffectRangeCount() end
function Keep(go) LuaHelper.removeBattleEffectCallback(go) end
LuaHelper.clearBattleEffectRange()
LuaHelper.battleEffectCount = 2
LuaHelper.battleEffectRaduis = 10");
		// With the limit set to 2, three plays leave two children; each is placed at (1, 2, 0)
		// with scale 2.
		for (int i = 0; i < 3; i++) Call("Play", hero);
		Assert.Equal(2, hero.childCount);
		Assert.Equal(2.0, Call("Count")[0]);
		Transform kept = hero.GetChild(0), hidden = hero.GetChild(1);
		Assert.Equal(new Vector3(1, 2, 0), kept.localPosition);
		Assert.Equal(Vector3.one * 2, kept.localScale);
		Call("Keep", kept.gameObject);
		// After 35 frames the effect passed to removeBattleEffectCallback is still active under
		// the hero, the other one is hidden, and the range count is back to 0.
		Frames.Run(35);
		Assert.True(kept.gameObject.activeSelf && kept.parent == hero);
		Assert.False(hidden.gameObject.activeSelf);
		Assert.Equal(0.0, Call("Count")[0]);
		// Farther than battleEffectRaduis from the role: not played.
		GameMain.roleTrans.position = new Vector3(0, 50, 0);
		Call("Play", hero);
		Assert.Equal(0.0, Call("Count")[0]);
		// The static limits are put back to 0 so that later tests start without them.
		LuaHelper.battleEffectCount = LuaHelper.battleEffectRaduis = 0;
	}

	// A bundle in the stand-in's format: a zip of the named entries.
	static byte[] Zip(params (string name, byte[] data)[] entries)
	{
		var ms = new MemoryStream();
		// leaveOpen keeps the MemoryStream usable after the archive is disposed, and disposing is
		// what writes the zip's directory, so ToArray returns the complete file.
		using (var zip = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
			foreach (var (name, data) in entries)
				using (Stream s = zip.CreateEntry(name).Open()) s.Write(data, 0, data.Length);
		return ms.ToArray();
	}

	static void Bundle(string path, params (string name, byte[] data)[] entries)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllBytes(path, Zip(entries));
	}

	[Fact]
	public void LoadMapShowsTheMapThroughMapCreateMgr()
	{
		// The server answers 404 to everything; the test only needs the requests it receives.
		using (var server = new LocalServer((path, body) => null))
		{
			StartClient(server);
			string app = GameConfig.dataPath + "/";
			// map_depends names pack1 as the package holding map_a1, and that package entry is
			// itself a zip of map A1's three files.
			File.WriteAllText(app + "map_depends.unz", "map_a1=pack1");
			var pack = new PackageFile();
			pack.AddFile("map_a1", Zip(("nav_A1.asset", new byte[1]), ("black_A1.txt", new byte[0]),
				("map_A1.json", Encoding.UTF8.GetBytes("{\"resName\":\"t1\",\"rowCount\":3,\"colCount\":2}"))));
			pack.Save(app + "pack1.unz");
			Directory.CreateDirectory(Application.dataPath + "/Resources/Map");
			File.WriteAllBytes(Application.dataPath + "/Resources/Map/t2d_black.png", new Texture2D(4, 4).EncodeToPNG());
			var go = new GameObject("MapCreateMgr");
			// The manager stays inactive while its scene references are filled in, so they are in
			// place when it becomes active.
			go.SetActive(false);
			MapCreateMgr mgr = go.AddComponent<MapCreateMgr>();
			mgr.mapParentPos = new GameObject("MapParent").transform;
			mgr.mapPolyParent = new GameObject("MapPolyParent").transform;
			mgr.cameraParent = new GameObject("CameraParent");
			mgr.miniMapCamera = new GameObject("MiniMapCamera", typeof(Camera)).GetComponent<Camera>();
			mgr.miniMapParent = new GameObject("MiniMapParent");
			go.SetActive(true);
			Frames.Run(1);
			LuaScriptMgr.lua.DoString("LuaHelper.LoadMap('A1')");
			Assert.Equal("A1", GameMain.mapRes);
			Assert.Equal("t1", mgr.resName);
			// Each cell is 6.6 wide: rowCount 3 gives 19.8 and colCount 2 gives 13.2.
			Assert.Equal((6.6f * 3, 6.6f * 2), (mgr.mapWidth, mgr.mapHeight));
			// The map then requests t1's resources from the resURL folder, which show up as
			// requests under /map/t1/.
			Assert.True(Frames.Until(() => server.Requests.Any(q => q.StartsWith("/map/t1/"))));
		}
	}

	[Fact]
	public void LoadChoosesItsOverloadByArgumentTypesAndInstantiatesAndMakesSprites()
	{
		NewLua();
		AssetFileManager.InitPathInfo();
		byte[] png = new Texture2D(4, 2).EncodeToPNG();
		foreach (string name in new[] { "one", "two", "three" })
			Bundle(GameConfig.dataPath + "/ui/" + name + ".unz", (name + ".prefab", Encoding.UTF8.GetBytes("Panel: RectTransform\n")));
		Bundle(GameConfig.dataPath + "/icons.unz", ("icons.spriteatlas", Encoding.UTF8.GetBytes("coin\n")), ("coin.png", png));
		// The prefab cache is emptied and AssetBundleManager.Init is stepped once, so the sizes
		// below start from 0.
		ResourceManager.ClearCache();
		AssetBundleManager.Init().MoveNext();
		var parent = new GameObject("Parent");
		// The (string, bool) and (string, Type, bool) forms leave the prefab out of ResourceManager's cache.
		LuaScriptMgr.lua.DoString(@"
function Load(n)
	local t = OrbFill.GetClassType()
	if n == 1 then two = LuaHelper.Load('ui/two', false)
	elseif n == 2 then LuaHelper.Load('ui/two', t)
	elseif n == 3 then LuaHelper.Load('ui/three', t, false)
	else LuaHelper.Load('UI/One') end
end");
		var sizes = new List<int>();
		for (int n = 1; n <= 4; n++)
		{
			Call("Load", n);
			sizes.Add(ResourceManager.GetPrefabCacheSize());
		}
		// Cache size after each call, in order: 0 after 'ui/two' with false, 1 once the Type form
		// caches it, still 1 after 'ui/three' with false, and 2 after 'UI/One'.
		Assert.Equal(new[] { 0, 1, 1, 2 }, sizes);
		// The PNG bytes travel as comma-separated text and are rebuilt into a Lua table for
		// GetSpriteFromBytes. two, the prefab from Load(n == 1), is accepted by Instantiate in
		// place of a path, and the leading nil keeps the helpers' results at indices 2 to 6.
		object[] r = Lua(@"
function Run(parent, pngText)
	local bytes = {}
	for n in pngText:gmatch('%d+') do bytes[#bytes + 1] = tonumber(n) end
	return nil, two, LuaHelper.Instantiate('ui/one', parent), LuaHelper.Instantiate(two, parent),
		LuaHelper.getSprite('Icons', 'coin'), LuaHelper.GetSpriteFromBytes(bytes, 1, 1), LuaHelper.Instantiate('ui/one', nil)
end", parent, string.Join(",", png));
		var view = (GameObject)r[2];
		Assert.Equal(parent.transform, view.transform.parent);
		Assert.NotNull(view.transform.Find("Panel"));
		Assert.Equal("two(Clone)", ((GameObject)r[3]).name);
		Assert.Equal(parent.transform, ((GameObject)r[3]).transform.parent);
		// The coin sprite from the icons atlas covers the whole 4×2 picture.
		Assert.Equal(new Rect(0, 0, 4, 2), ((Sprite)r[4]).rect);
		Assert.Equal(new Vector2(4, 2), ((Sprite)r[5]).rect.size);
		// With nil as the parent, the instance stays at the scene root.
		Assert.Null(((GameObject)r[6]).transform.parent);
	}

	[Fact]
	public void HttpRequestCallsBackWithTheBodyOrWithTheErrorAfterItsRetries()
	{
		// The server answers /ok with 'body', /game.apk with 100 zero bytes, and 404 to anything
		// else.
		using (var server = new LocalServer((path, body) => path == "/ok" ? LocalServer.Text("body") : path == "/game.apk" ? new byte[100] : null))
		{
			StartClient(server);
			Lua(@"
function Run(url)
	LuaHelper.httpRequest(url .. 'ok', function(text, err) ok = tostring(text) .. '~' .. tostring(err) end)
	LuaHelper.httpRequest3(url .. 'bad', function(text, err) bad = tostring(text) .. ':' .. tostring(err) end, 5, 2)
	LuaHelper.HttpPost(url .. 'post', 'a=1')
	LuaHelper.StartUpdateGame(url .. 'game.apk')
end
function Result() return ok, bad end", server.Url);
			// Waits until both callbacks have set their globals. ok has the text and a nil error,
			// and bad has nil text and an error naming 404, which arrives only after three
			// requests reach /bad.
			Assert.True(Frames.Until(() => Call("Result").All(x => x != null)));
			object[] r = Call("Result");
			Assert.Equal("body~nil", r[0]);
			Assert.StartsWith("nil:", (string)r[1]);
			Assert.Contains("404", (string)r[1]);
			Assert.Equal(3, server.Requests.Count(q => q.StartsWith("/bad")));
			// HttpPost has no callback, so its body a=1 is checked on the server side.
			Assert.True(Frames.Until(() => server.Requests.Contains("/post a=1")));
			// The update package goes through the SDK's download.
			Assert.True(Frames.Until(() => server.Requests.Any(q => q.StartsWith("/game.apk"))));
		}
	}

	[Fact]
	public void ClientResetStartsTheClientAgainWithANewLuaState()
	{
		using (var server = new LocalServer((path, body) => null))
		{
			StartClient(server);
			LuaScriptMgr first = LuaScriptMgr.Instance;
			GameObject view = UnityEngine.Object.FindObjectOfType<UI_GameStart>().gameObject;
			Bundle(GameConfig.dataPath + "/cube.unz", ("cube.prefab", Encoding.UTF8.GetBytes(": MeshRenderer\n")));
			LuaScriptMgr.lua.DoString("ObjectFactory.Instance:Spawn('Cube', 1, 1) LuaHelper.ClientReset()");
			Assert.Same(first, LuaScriptMgr.Instance);
			// Right after ClientReset the manager is still the same one. The restart happens over
			// later frames and ends with a new manager and a new start view.
			Assert.True(Frames.Until(() => LuaScriptMgr.Instance != first && UnityEngine.Object.FindObjectOfType<UI_GameStart>() != null));
			// A destroyed Unity object compares equal to null, so the old start view is gone.
			Assert.True(view == null);
			Assert.Equal(1, GameMain.uiRoot.childCount);
			// Xor(1, 3) is 2, which shows the new state has LuaHelper bound.
			Assert.Equal(2.0, LuaScriptMgr.lua.DoString("return LuaHelper.Xor(1, 3)")[0]);
			// The pools outlive the restart, and so do the prefabs they hold.
			Assert.True(ObjectFactory.Instance.Spawn("Cube").gameObject.activeSelf);
		}
	}

	[Fact]
	public void DeviceAndNetworkValuesComeFromTheDevice()
	{
		NewLua();
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		SystemInfo.batteryLevel = 0.42f;
		// On carrier data, getNetType is 2, internetReachability 1, IsWifi false and the signal 0;
		// on LAN these become 1, 2, true and 4 for getWifiSignalStrength(5). Battery 0.42 comes
		// back as 42 and -1 stays -1, and GetNetWorkType returns the 1 that setCurNetworkType set.
		const string script = @"
function Run()
	LuaHelper.setCurNetworkType(1)
	return LuaHelper.getNetType(), LuaHelper.internetReachability(), LuaHelper.IsWifi, LuaHelper.getWifiSignalStrength(5),
		LuaHelper.getBatteryLevel(), LuaHelper.GetSystemMemorySize(), LuaHelper.GetOperatingSystem(), LuaHelper.GetNetWorkType(),
		LuaHelper.getIpAddress(), LuaHelper.getStorgePath()
end";
		object[] r = Lua(script);
		Assert.Equal(new object[] { 2.0, 1.0, false, 0.0, 42.0, 4096.0, SystemInfo.operatingSystem, 1.0, IPManager.GetIP(ADDRESSFAM.IPv4), Application.persistentDataPath }, r);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		SystemInfo.batteryLevel = -1;
		Assert.Equal(new object[] { 1.0, 2.0, true, 4.0, -1.0 }, Lua(script).Take(5));
	}

	[Fact]
	public void PingPongMovesThereAndBackAndFloatGradualReportsToLua()
	{
		NewLua();
		Transform t = new GameObject("Cloud").transform;
		Lua(@"
values = {}
function Run(t)
	LuaHelper.doPingPongX(t, 0, 10, 1)
	LuaHelper.floatGradual(2, 4, 0.5, function(v) values[#values + 1] = v end)
end
function Values() return values[1], values[#values], #values end", t);
		// Fifteen default frames carry floatGradual's 0.5 s from 2 to 4 with one callback per
		// frame, so a frame is 1/30 s and the first value is about 2.13. The same time moves x
		// halfway from 0 to 10.
		Frames.Run(15);
		Assert.Equal(5, t.position.x, 1);
		object[] v = Call("Values");
		Assert.Equal(4, (double)v[1], 3);
		Assert.True((double)v[0] > 2 && (double)v[0] < 2.2 && (double)v[2] == 15);
		Frames.Run(15);
		Assert.Equal(10, t.position.x, 1);
		// Thirty more frames bring x back to 0, and floatGradual reports nothing after it ends.
		Frames.Run(30);
		Assert.Equal(0, t.position.x, 1);
		Assert.Equal(15.0, Call("Values")[2]);
	}

	[Fact]
	public void TextIsMeasuredWrappedColouredAndItsEmojiFound()
	{
		NewLua();
		// Text and TextMesh from a view have a font; the TextMesh's size 0 is the font's own (14).
		GameObject view = Frames.View("Label", ": RectTransform, Text(fontSize=20)\nmesh: TextMesh");
		Text text = view.GetComponent<Text>();
		Font font = text.font;
		// At font size 20, Latin letters measure 10 and the Chinese ones 20 here, so 'ab中' is 40.
		// Lines are cut at width 50 into 'abcde' (50) and 'f中文' (10 + 20 + 20), with the newline
		// kept, four lines in all. '#FF000080' gives alpha 128/255 ≈ 0.502, '00ff00' parses
		// without a '#', and 'nocolour' still yields a colour whose blue is 1.
		object[] r = Lua(@"
function Run(font, text, mesh)
	local wrapped, lines = LuaHelper.S_TextStringLinefeed(font, 20, 0, 'abcdef中文gh\nxy', 50, 0)
	meshWrapped = LuaHelper.S_TextStringLinefeed(mesh, 'abcdefgh', 30)
	local c = LuaHelper.defineColor('#FF000080')
	local red, bad = LuaHelper.defineColor('00ff00'), LuaHelper.defineColor('nocolour')
	local emoji = LuaHelper.emojiText('hi[#12]x[#ab]')
	return wrapped, lines, LuaHelper.S_GetTextStringLength(text, 'ab中'), c.r, c.a, red.g, bad.b, emoji == LuaHelper.getEmojiText()
end", font, text, view.GetComponentInChildren<TextMesh>());
		Assert.Equal("abcde\nf中文\ngh\nxy", r[0]);
		Assert.Equal("abcd\nefgh", LuaScriptMgr.lua.DoString("return meshWrapped")[0]);
		Assert.Equal(4.0, r[1]);
		Assert.Equal(40.0, r[2]);
		Assert.Equal(new[] { 1.0, 0.502, 1.0, 1.0 }, r.Skip(3).Take(4).Select(x => Math.Round((double)x, 3)));
		Assert.Equal(true, r[7]);
		// Each [#…] face is recorded with its id and its index in the original string: '[#12]' at
		// 2 and '[#ab]' at 8.
		Assert.Equal(new[] { "12@2", "ab@8" }, LuaHelper.emojitextDic.Values.Select(e => e.faceId + "@" + e.index));
	}

	[Fact]
	public void FileHelpersListTestAndClearFolders()
	{
		NewLua();
		string dir = Path.Combine(Path.GetTempPath(), "gc-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir + "/sub");
		File.WriteAllText(dir + "/b.txt", "b");
		File.WriteAllText(dir + "/sub/a.txt", "a");
		File.WriteAllText(dir + "/c.dat", "c");
		// A file in the cache path, so that the effect of deleteCache can be checked.
		ResourceManager.SaveFileToCachePath("maps/old.unz", new byte[] { 1 });
		object[] r = Lua(@"
function Run(dir)
	local list = LuaHelper.S_getFilePaths(dir, '*.txt')
	local before = LuaHelper.FileExist(dir .. '/c.dat')
	LuaHelper.clearDir(dir)
	LuaHelper.deleteCache()
	return list, before, LuaHelper.FileExist(dir .. '/c.dat'), LuaHelper.S_getFilePaths(dir .. '/none', '*')
end", dir);
		string d = dir.Replace("\\", "/");
		// Matches from subfolders are included and joined with '|' using forward slashes. clearDir
		// empties the folder but keeps it, and a missing folder gives an empty string.
		Assert.Equal(new object[] { d + "/b.txt|" + d + "/sub/a.txt", true, false, "" }, r);
		Assert.True(Directory.Exists(dir) && Directory.GetFileSystemEntries(dir).Length == 0);
		Assert.Null(ResourceManager.ReadFileFromCachePath("maps/old.unz"));
	}

	[Fact]
	public void MiscHelpersComputeAndLog()
	{
		NewLua();
		var errors = new List<string>();
		Application.LogCallback onLog = (msg, stack, type) => { if (type == LogType.Error) errors.Add(msg); };
		Application.logMessageReceived += onLog;
		try
		{
			// Xor(12, 10) is 6 (1100 ^ 1010 = 0110). genLong(1, -1) puts 1 in the high 32 bits and
			// -1 as the unsigned 4294967295 in the low 32 bits: 4294967296 + 4294967295 =
			// 8589934591. GetStringCharArr keeps the emoji's surrogate pair together as one
			// element.
			object[] r = Lua(@"
function Run()
	LuaHelper.errorFormat('bad {0} at {1}', 'map', 7)
	return LuaHelper.Xor(12, 10), LuaHelper.genLong(1, -1), LuaHelper.IntToObject(9), LuaHelper.GetStringCharArr('a中😀')
end");
			Assert.Equal(new object[] { 6.0, 8589934591.0, 9.0, "a,中,😀" }, r);
			// errorFormat fills in the placeholders and logs the result at Error level.
			Assert.Equal(new[] { "bad map at 7" }, errors);
		}
		finally
		{
			Application.logMessageReceived -= onLog;
		}
	}
}

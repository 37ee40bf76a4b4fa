/*
 * Runs the client's start-up end to end against one local HTTP server. NewClientOn resets
 * GameConfig's and GameMain's statics through reflection and writes a temporary Data folder whose
 * config points catrack and ccServer at that server, NewScene builds the host's objects, and
 * Frames.Until and Frames.Run drive frames until the start view shows. Each test counts the
 * requests under its own path prefix, and can swap reply after NewClientOn to script the server's
 * answers. StartLua goes on to DoStart, so Main.lua's LuaEntry has run before the message box and
 * touch tests send events to Lua.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
	/// <summary>A new launch of the client: a clean scene, Data in a new temporary folder with a config.txt whose
	/// servers are this class's local server (then the lines of config, which may name others), Main.lua and the
	/// repository's GameStart views, and the client's process-wide state as at start (GameConfig's cached paths
	/// and settings, GameMain's log bookkeeping, an empty Lua state).</summary>
	public static string NewClient(string config, string mainLua = null) => NewClientOn("any", config, mainLua);

	/// <summary>NewClient with the servers under the path "/test/" of the local server.</summary>
	static string NewClientOn(string test, string config, string mainLua = null)
	{
		// Every path answers "ok" again, so one test's scripted answers do not leak into the next;
		// a test that needs other answers sets reply after this call, as the channel test does.
		reply = path => LocalServer.Text("ok");
		string data = Frames.NewScene();
		const BindingFlags S = BindingFlags.NonPublic | BindingFlags.Static;
		// With inited false and the cached paths null, GameConfig reads the new config.txt and
		// derives its paths from the new Data folder instead of reusing the previous test's.
		typeof(GameConfig).GetField("inited", S).SetValue(null, false);
		foreach (string f in new[] { "_dataPath", "_cachePath", "_dataPathWWW", "_luapath" })
			typeof(GameConfig).GetField(f, S).SetValue(null, null);
		((Dictionary<string, string>)typeof(GameConfig).GetField("config", S).GetValue(null)).Clear();
		// Fresh log bookkeeping, so the once-per-frame error count of the log test does not depend
		// on what an earlier test logged.
		typeof(GameMain).GetField("_lastShowLogFrameCount", S).SetValue(null, -1);
		typeof(GameMain).GetField("lastError", S).SetValue(null, null);
		LuaScriptMgr.create();
		Directory.CreateDirectory(data + "/StreamingAssets/Lua");
		File.WriteAllText(data + "/StreamingAssets/config.txt", "catrack=" + server.Url + test + "/clientlog\nccServer="
			+ server.Url + test + "\n" + config);
		if (mainLua != null) File.WriteAllText(data + "/StreamingAssets/Lua/Main.lua", mainLua);
		Directory.CreateDirectory(data + "/Resources/GameStart");
		// The start views are copied so UI_GameStart and the message box load from the temporary
		// Data folder.
		foreach (string view in Directory.GetFiles(Frames.RepoData + "/Resources/GameStart"))
			File.Copy(view, data + "/Resources/GameStart/" + Path.GetFileName(view));
		return data;
	}

	/// <summary>The start scene as the host builds it: GameMain with its cameras and parents, the
	/// "AudioListener" object and an EventSystem. GameMain's fields are set before its Awake.</summary>
	public static GameMain NewScene()
	{
		new GameObject("AudioListener", typeof(AudioListener));
		new GameObject("EventSystem", typeof(EventSystem));
		var go = new GameObject("GameMain");
		// GameMain stays inactive while its fields are set; activating it runs Awake with the
		// cameras and parents already in place.
		go.SetActive(false);
		GameMain gm = go.AddComponent<GameMain>();
		gm.mainCamera = new GameObject("MainCamera", typeof(Camera)).GetComponent<Camera>();
		gm._uiCamera = new GameObject("UICamera", typeof(Camera)).GetComponent<Camera>();
		gm._uiRoot = new GameObject("UIRoot", typeof(RectTransform)).transform;
		gm._dropItemParent = new GameObject("DropItemParent").transform;
		go.SetActive(true);
		return gm;
	}

	// One server for these tests, left running (disposing one with a request in flight ends the test run); each
	// test's servers are under a path of its own, so a late request of another test is not counted.
	static System.Func<string, byte[]> reply;
	/// <summary>
	/// Created once per run; the lambda reads reply on each request, so changing reply changes the
	/// answers of the same server.
	/// </summary>
	static readonly LocalServer server = new LocalServer((path, body) => reply(path));

	/// <summary>
	/// Count("t2", "/ccclient?ip=") counts only requests whose path starts with "/t2/" and contains
	/// that text.
	/// </summary>
	static int Count(string test, string text) => server.Requests.Count(r => r.StartsWith("/" + test + "/") && r.Contains(text));

	static bool StartShown() => Object.FindObjectOfType<UI_GameStart>() != null;

	/// <summary>Runs the client to UI_GameStart, then DoStart runs Main.lua and LuaEntry.</summary>
	static GameMain StartLua()
	{
		GameMain gm = NewScene();
		Assert.True(Frames.Until(StartShown));
		GameMain.DoStart();
		// Two frames let DoStart load Main.lua and call LuaEntry before the test calls into Lua.
		Frames.Run(2);
		return gm;
	}

	static object[] Lua(string function) => LuaScriptMgr.lua.GetFunction(function).Call();

	[Fact]
	public void StartShowsUiGameStartAndLuaEntryGetsTheRootAndTheCameras()
	{
		// Update fails from its third call on, and LuaError counts how often it is told.
		string data = NewClientOn("t1", "", @"
updates, errors, quit = 0, 0, false
function LuaEntry(...) got = {...} end
function Update(dt) updates = updates + 1 if updates > 2 then error('update failed') end end
function LuaError(msg) errors = errors + 1 lastError = msg end
function LuaApplicationQuit() quit = true end
function State() return got[1], got[2], got[3], got[4], updates, errors, lastError, quit end");
		GameMain gm = NewScene();
		Assert.True(Frames.Until(StartShown));
		// UI_GameStart appears only after the splash has been shown for at least two seconds.
		Assert.True(Time.time >= 2f);
		Assert.NotNull(GameMain.uiRoot.Find("UI_GameSplash(Clone)"));
		Assert.Equal(GameMain.uiRoot, Object.FindObjectOfType<UI_GameStart>().transform.parent);
		Assert.True(File.Exists(data + "/../Cache/first.txt"));
		// The hit request is sent in the background, so the test waits for it instead of counting
		// at once.
		Assert.True(Frames.Until(() => Count("t1", "/hit?type=0&platform=Windows") == 1));

		GameMain.DoStart();
		Frames.Run(6);
		object[] state = Lua("State");
		Assert.Equal(new object[] { GameMain.uiRoot, GameMain.uiCamera, gm.mainCamera, GameMain.DropItemParent }, state.Take(4));
		// Update is called more than three times, so at least two calls fail, yet LuaError is
		// reached only once.
		Assert.True((double)state[4] > 3);
		Assert.Equal(1.0, state[5]);
		Assert.Contains("update failed", (string)state[6]);
		EngineLoop.Quit();
		// Quitting the loop calls LuaApplicationQuit.
		Assert.Equal(true, Lua("State")[7]);
	}

	[Fact]
	public void ChannelLookupSavesTheCodeAndStartGoesOnAfterThreeFailures()
	{
		// With iskmgetchannel on and ChannelNumber empty, start-up asks the server's ccclient for
		// a channel before showing UI_GameStart.
		string config = "isMidaLin=1\niskmgetchannel=1\nChannelNumber=\n";
		NewClientOn("t2", config);
		// Of the lines foo=1, channel (no '=') and channel=K77, only the last gives the channel
		// code, K77; CRLF and LF endings are both read.
		reply = path => LocalServer.Text(path.StartsWith("/t2/ccclient") ? "foo=1\nchannel\r\nchannel=K77\r\n" : "ok");
		NewScene();
		Assert.True(Frames.Until(StartShown));
		Assert.Equal(1, Count("t2", "/ccclient?ip="));
		Assert.Equal("K77", GameConfig.ChannelNumber);
		var prefs = new UserPrefs("user.data");
		prefs.Load();
		Assert.Equal("K77", prefs.GetString("channelCode"));

		// Asked from Lua with the code saved: the call returns, then startup goes on in a new Lua state.
		LuaInterface.LuaState old = LuaScriptMgr.lua;
		// The call returns into the old Lua state first; start-up then runs again, a second
		// UI_GameStart appears, the old state is closed (L is zero) and the new one has
		// GameMain.instance.
		Assert.Equal("returned", old.DoString("GameMain.instance:GetUrlChannelCode() return 'returned'")[0]);
		Assert.True(Frames.Until(() => Object.FindObjectsOfType<UI_GameStart>().Length == 2));
		Assert.Equal(System.IntPtr.Zero, old.L);
		Assert.Equal(true, LuaScriptMgr.lua.DoString("return GameMain.instance ~= nil")[0]);

		NewClientOn("t2b", config);
		// A null reply makes each ccclient request fail: three tries, then start-up goes on with
		// an empty channel.
		reply = path => path.Contains("/ccclient") ? null : LocalServer.Text("ok");
		NewScene();
		Assert.True(Frames.Until(StartShown));
		Assert.Equal(3, Count("t2b", "/ccclient?ip="));
		Assert.Equal("", GameConfig.ChannelNumber);
	}

	[Fact]
	public void ErrorLinesAndTheCrashReportReachTheLogServerOncePerFrame()
	{
		NewClientOn("t3", "isMidaLin=1\n");
		// The crash is set before the scene is built, so it is already there when GameMain starts.
		CrashReport.SimulateCrash("crash-report-text");
		NewScene();
		Frames.Run(1);
		Debug.LogError("first-error-of-frame-one");
		Debug.LogError("second-error-of-frame-one");
		Frames.Run(1);
		Debug.LogError("error-of-frame-two");
		// The count is checked again after 20 more frames, so no late request raises it past four.
		Assert.True(Frames.Until(() => Count("t3", "clientlog ") >= 4));
		Assert.True(Frames.Until(() => CrashReport.lastReport == null));
		Frames.Run(20);
		Assert.Equal(4, Count("t3", "clientlog "));
		Assert.Equal(1, Count("t3", "crash-report-text"));
		Assert.Equal(1, Count("t3", "Error:-------YYYYYYY-----GameMain Awake()"));
		Assert.Equal(1, Count("t3", "Error:first-error-of-frame-one"));
		// Only the first error of a frame is sent: the second one logged in frame one never
		// reaches the server.
		Assert.Equal(0, Count("t3", "second-error-of-frame-one"));
		Assert.Equal(1, Count("t3", "Error:error-of-frame-two"));
	}

	[Fact]
	public void MessageBoxButtonsSendTheirCodesToLuaAndCloseTheBox()
	{
		NewClientOn("t4", "isMidaLin=1\n", @"
events = {}
function LuaEntry() end
function LuaEvent(code, src) events[#events + 1] = code .. ' ' .. tostring(src) end
function Events() return table.concat(events, ';') end");
		StartLua();
		Transform uiRoot = GameMain.uiRoot;

		GameMain.showMessage("Hello", "OK", null);
		// A second box while one is open is ignored: the text is still Hello.
		GameMain.showMessage("Ignored", "A", "B");
		Transform box = uiRoot.Find("UI_MessageBox(Clone)");
		Assert.Equal("Hello", box.Find("m_GO_Go/m_Content_Text").GetComponent<Text>().text);
		// With only the first label given, it goes on the cancel button and the ensure button is
		// hidden; with only the second, the reverse.
		Assert.Equal("OK", box.Find("m_GO_Go/Panel/m_Cancel_Btn/Text").GetComponent<Text>().text);
		Assert.False(box.Find("m_GO_Go/Panel/m_Ensure_Btn").gameObject.activeSelf);
		box.Find("m_GO_Go/Panel/m_Cancel_Btn").GetComponent<GUIButton>().onClick.Invoke();
		Assert.Null(uiRoot.Find("UI_MessageBox(Clone)"));

		GameMain.showMessage("Sure?", "", "Yes");
		box = uiRoot.Find("UI_MessageBox(Clone)");
		Assert.False(box.Find("m_GO_Go/Panel/m_Cancel_Btn").gameObject.activeSelf);
		Assert.Equal("Yes", box.Find("m_GO_Go/Panel/m_Ensure_Btn/Text").GetComponent<Text>().text);
		box.Find("m_GO_Go/Panel/m_Ensure_Btn").GetComponent<GUIButton>().onClick.Invoke();
		Assert.Null(uiRoot.Find("UI_MessageBox(Clone)"));

		string src = "UI_MessageBox(Clone) (UnityEngine.GameObject)";
		// Cancel sends -1000 and ensure -1001, each with the box's GameObject as source, and each
		// click closes the box.
		Assert.Equal("-1000 " + src + ";-1001 " + src, Lua("Events")[0]);
	}

	[Fact]
	public void TouchOnAMapColliderSendsMinus30WithThePointUnlessUiCoversIt()
	{
		NewClientOn("t5", "isMidaLin=1\n", @"
events = {}
function LuaEntry() end
function LuaEvent(code, t, p) events[#events + 1] = code .. ' ' .. tostring(t) .. (p and (' ' .. p.x .. ',' .. p.y .. ',' .. p.z) or '') end
function Events() return table.concat(events, ';') end");
		StartLua();
		var mapGo = new GameObject("MapCreateMgr");
		// Inactive while the component is added, so its Awake runs when the object is activated.
		mapGo.SetActive(false);
		mapGo.AddComponent<MapCreateMgr>();
		mapGo.SetActive(true);
		var map = new GameObject("Map") { tag = "Map" };
		var ground = new GameObject("Ground", typeof(BoxCollider));
		ground.transform.SetParent(map.transform, false);
		// A box 2 deep centred at z 10 has its near face at z 9, where the touch at the screen
		// centre hits it: the point 0,0,9 in the first event.
		ground.transform.position = new Vector3(0, 0, 10);
		ground.GetComponent<BoxCollider>().size = new Vector3(4, 4, 2);
		var touch = new Touch { position = new Vector2(640, 360), phase = TouchPhase.Began };

		Input.SimulateTouches(touch);
		Frames.Run(1);
		// Once the map is no longer tagged "Map" the hit is still sent with the transform but
		// without a point.
		map.tag = "Untagged";
		Input.SimulateTouches(touch);
		Frames.Run(1);
		// A full-screen Image under the touch keeps the third touch from sending any event.
		var cover = new GameObject("Cover", typeof(RectTransform), typeof(Image));
		cover.transform.position = new Vector3(640, 360, 0);
		((RectTransform)cover.transform).sizeDelta = new Vector2(1280, 720);
		Input.SimulateTouches(touch);
		Frames.Run(1);

		string t = "Ground (UnityEngine.Transform)";
		Assert.Equal("-30 " + t + " 0,0,9;-30 " + t, Lua("Events")[0]);
	}

	[Fact]
	public void PanelsAreKeptByNameReplacedRemovedAndCleared()
	{
		NewClientOn("t6", "isMidaLin=1\n");
		GameMain gm = NewScene();
		Frames.Run(1);
		var bag = new GameObject("Bag");
		var bag2 = new GameObject("Bag2");
		var shop = new GameObject("Shop");

		// AddPanel parents the panel under GameMain and deactivates it.
		Assert.True(gm.AddPanel("bag", bag));
		Assert.Equal(gm.transform, bag.transform.parent);
		Assert.False(bag.activeSelf);
		Assert.Same(bag, gm.GetObjByName("bag"));
		// Replacing a name leaves the old panel alive; adding null fails and drops the entry.
		Assert.True(gm.AddPanel("bag", bag2));
		Assert.Same(bag2, gm.GetObjByName("bag"));
		Assert.True(bag != null);
		Assert.False(gm.AddPanel("bag", null));
		Assert.Null(gm.GetObjByName("bag"));
		Assert.Null(gm.GetObjByName("none"));

		Assert.True(gm.AddPanel("bag", bag));
		Assert.True(gm.AddPanel("shop", shop));
		// Clearing destroys every kept panel, not just the entries.
		gm.ClearManagerPanel();
		Assert.True(bag == null && shop == null);
		Assert.Null(gm.GetObjByName("shop"));
	}

	[Fact]
	public void ConfigReadsKeyValueLinesAndTextDecodes()
	{
		NewClientOn("t7", "# comment=1\r\nlang=en_US\r\nslogon=a=b=c\r\n=novalue\r\nnoequals\r\n\r\nyunyingSDKType=12\r\n"
			+ "yunyingSDKType=oops\r\ncatrack=http://127.0.0.1:9/log\r\n");
		GameConfig.loadConfig();
		Assert.Equal("en_US", GameConfig.Language);
		Assert.Equal("a=b=c", GameConfig.slogon);
		Assert.Equal("a=b=c", GameConfig.getConfig("slogon"));
		// A commented line and a line without '=' give "" when looked up.
		Assert.Equal("", GameConfig.getConfig("# comment"));
		Assert.Equal("", GameConfig.getConfig("noequals"));
		// The later yunyingSDKType=oops, not a number, leaves both the int and the stored text at
		// 12, whereas the later catrack line did replace the earlier one.
		Assert.Equal(12, GameConfig.yunyingSDKType);
		Assert.Equal("12", GameConfig.getConfig("yunyingSDKType"));
		Assert.Equal("http://127.0.0.1:9/log", GameConfig.catrack);
		// clientVersion, absent from the file, comes back as "1.0.0".
		Assert.Equal("1.0.0", GameConfig.getConfig("clientVersion"));

		Assert.Equal("ab\u4e2dc", GameConfig.decodeASCII("ab\\u4e2dc"));
		Assert.Equal("AB", GameConfig.decodeASCII("\\u0041\\u0042"));
		Assert.Equal("x\\u41", GameConfig.decodeASCII("x\\u41"));
		// Each character becomes %XX of its code: 'A' is 41 and '=' 3D.
		Assert.Equal("%41%3D", GameConfig.encodeASCII("A="));
		// "0x" switches to hex (1F is 31), and reading stops at the first character that is not a
		// digit: "-12ab" gives -12.
		Assert.Equal(31, GameConfig.StrToInt("0x1F"));
		Assert.Equal(-12, GameConfig.StrToInt("-12ab"));
		Assert.Equal(0, GameConfig.parseInt("", false));
		// In hex mode "f" is 15 and the "z" after it ends the number.
		Assert.Equal(15, GameConfig.parseInt("fz", true));
	}
}

/*
 * Drives a started client through its device-facing code and checks the effects in game state, UI
 * components, Lua globals and captured log lines. Most tests build a client with
 * StartTests.NewClient and a scene with StartTests.NewScene, then advance with Frames.Run for a
 * fixed count or Frames.Until for a condition, whose false result fails the assert. Lua tests load
 * EventsLua as Main.lua, so LuaEvents reads back every event the C# side sent. NoServers points
 * the log and config servers at port 9 on localhost, and LocalServer answers the HTTP calls a test
 * needs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Lynx;
using Xunit;

/// <summary>Sound, the light panel, drag and drop, the update download and the SDK bridge.</summary>
public class DeviceAndUiTests
{
	// Servers of config.txt where nothing listens.
	const string NoServers = "catrack=http://127.0.0.1:9/clientlog\nccServer=http://127.0.0.1:9\n";

	// Main.lua that keeps every LuaEvent as "code:arg1,arg2" in the global list `events`.
	const string EventsLua = @"
events = {}
function LuaEntry() end
function LuaEvent(code, ...)
	local args = {}
	for i = 1, select('#', ...) do args[i] = tostring((select(i, ...))) end
	events[#events + 1] = code .. ':' .. table.concat(args, ',')
end
";

	/// <summary>
	/// Adding and reading both lock the list, so a message logged while Logged scans it cannot
	/// change it mid-enumeration; the handler stays subscribed after the test.
	/// </summary>
	static List<string> CaptureLog()
	{
		var lines = new List<string>();
		Application.logMessageReceived += (text, stack, type) => { lock (lines) lines.Add(text); };
		return lines;
	}

	static bool Logged(List<string> log, string text) { lock (log) return log.Any(l => l.Contains(text)); }

	/// <summary>The client started to LuaEntry with this Main.lua, as GameMain starts it.</summary>
	static GameMain StartLua(string config, string mainLua)
	{
		// DoStart is called only once UI_GameStart exists, and the two frames after it let the
		// start reach LuaEntry.
		StartTests.NewClient(config, mainLua);
		GameMain gm = StartTests.NewScene();
		Assert.True(Frames.Until(() => Object.FindObjectOfType<UI_GameStart>() != null));
		GameMain.DoStart();
		Frames.Run(2);
		return gm;
	}

	/// <summary>
	/// table.concat joins the entries with ';', so the result splits back into one "code:args"
	/// string per event, oldest first.
	/// </summary>
	static string LuaEvents() => (string)LuaScriptMgr.lua.DoString("return table.concat(events, ';')")[0];

	static GameObject UiObject(string name, Transform parent, Vector2 pos, Vector2 size, params System.Type[] components)
	{
		var go = new GameObject(name, typeof(RectTransform));
		go.transform.SetParent(parent, false);
		var rt = (RectTransform)go.transform;
		rt.anchoredPosition = pos;
		rt.sizeDelta = size;
		foreach (System.Type t in components) go.AddComponent(t);
		return go;
	}

	[Fact]
	public void SoundPlaysClipsByNameOnTheirSlotsAndStopsAllButMusic()
	{
		string data = Frames.NewScene();
		Directory.CreateDirectory(data + "/Resources/Audio");
		string[] clips = { "bgm", "hit", "button", "walk", "roar" };
		// Every clip is a copy of the same wav under a new name, so a source's clip name shows
		// which request it served.
		foreach (string clip in clips)
			File.Copy(Frames.RepoData + "/Resources/Audio/bgm.wav", data + "/Resources/Audio/" + clip + ".wav");
		var log = CaptureLog();
		var manager = new GameObject("D_SoundManager");
		// The slots are created in this order under the manager, so GetComponentsInChildren
		// returns them matching clips: Music, Effect, UI, Role, Monster.
		foreach (string slot in new[] { "Music", "Effect", "UI", "Role", "Monster" })
			new GameObject(slot, typeof(AudioSource)).transform.SetParent(manager.transform, false);
		D_SoundManager sound = manager.AddComponent<D_SoundManager>();

		sound.PlayBGAudio("bgm");
		sound.PlayAudioEffect("hit", 0.5f);
		sound.PlayAudioUI("button");
		sound.PlayAudioRole("walk", 1f, true);
		sound.PlayAudioMon("roar");
		AudioSource[] sources = manager.GetComponentsInChildren<AudioSource>();
		Assert.Equal(clips, sources.Select(s => s.clip.name));
		Assert.All(sources, s => Assert.True(s.isPlaying));
		// Music loops, the effect keeps the 0.5 volume it was played with, the role clip loops
		// because its third argument was true, and the monster slot hears up to 12 units.
		Assert.True(sources[0].loop);
		Assert.Equal(0.5f, sources[1].volume);
		Assert.True(sources[3].loop);
		Assert.Equal(12f, sources[4].maxDistance);

		sound.StopPlayEffect();
		Assert.True(sources[0].isPlaying);
		Assert.All(sources.Skip(1), s => Assert.False(s.isPlaying));

		// An unknown effect is logged; an unknown music name leaves the music as it is.
		sound.PlayAudioEffect("nope");
		sound.PlayBGAudio("nope");
		Assert.True(Logged(log, "找不到该音效nope"));
		Assert.Equal("bgm", sources[0].clip.name);
		// Naming the Music slot stops it, which the no-argument call left playing.
		sound.StopPlayEffect("Music");
		Assert.False(sources[0].isPlaying);
	}

	[Fact]
	public void LightPanelOpensFromTheToggleAndDrivesTheLightAndTheModelTilt()
	{
		string data = StartTests.NewClient(NoServers);
		File.Copy(Frames.RepoData + "/StreamingAssets/lightcontrollerui.unz", data + "/StreamingAssets/lightcontrollerui.unz");
		StartTests.NewScene();
		var lightGo = new GameObject("Directional Light", typeof(Light));
		// Start angles unlike the defaults, so the asserts below show the panel set 60 and 100.
		lightGo.transform.localEulerAngles = new Vector3(10, 20, 30);
		Light light = lightGo.GetComponent<Light>();
		var models = new List<Transform>();
		foreach (string tag in new[] { "Player", "NPC", "Monster" })
		{
			var go = new GameObject(tag) { tag = tag };
			if (tag == "Player") go.AddComponent<PolyNavAgent>();
			models.Add(go.transform);
		}
		new GameObject("LightController", typeof(LightController));
		Frames.Run(1);
		Assert.Null(GameMain.uiRoot.Find("LightControllerUI"));

		// A click on the "灯光控制" toggle opens the panel under uiRoot; its Start applies the defaults.
		Input.SimulateMouseDown(0, new Vector3(390, Screen.height - 45, 0));
		Frames.Run(2);
		LightControllerUI ui = GameMain.uiRoot.Find("LightControllerUI").GetComponent<LightControllerUI>();
		Vector3 Angles() => lightGo.transform.localEulerAngles;
		// Defaults: intensity 1.33, light angles 60 and 100, model tilt 52.
		Assert.Equal(1.33f, light.intensity, 3);
		Assert.Equal(60f, Angles().x, 2);
		Assert.Equal(100f, Angles().y, 2);
		Assert.Equal(52f, GameMain.modelDefaultAngle);

		// A slider writes its input field and label; an input field moves its slider; both set the light.
		ui.lightIntensitySlider.value = 2.5f;
		Assert.Equal("2.5", ui.lightIntensityInputfield.text);
		Assert.Equal("2.5", ui.lightIntensityCurrent.text);
		Assert.Equal(2.5f, light.intensity);
		ui.lightAngleYInputfield.text = "45";
		Assert.Equal(45f, ui.lightAngleYSlider.value);
		Assert.Equal(45f, Angles().y, 2);
		// "-" is no number: the label shows the text as typed while the slider keeps its value of
		// 60.
		ui.lightAngleXInputfield.text = "-";
		Assert.Equal("-", ui.lightAngleXCurrent.text);
		Assert.Equal(60f, ui.lightAngleXSlider.value);

		// The tilt reaches the Player, NPC and Monster once the Player's agent was found.
		ui.modelAngleSlider.value = 30;
		Assert.All(models, m => Assert.Equal(30f, m.localEulerAngles.x, 2));
		Assert.Equal(30f, GameMain.modelDefaultAngle);
		Assert.Equal(30f, PolyNavAgent.testAngle);

		// Invoking onClick directly skips the pointer path; the reset restores every default,
		// including the tilt of all three models.
		ui.resetBtn.onClick.Invoke();
		Assert.Equal(1.33f, light.intensity, 3);
		Assert.Equal(100f, Angles().y, 2);
		Assert.Equal("1.33", ui.lightIntensityInputfield.text);
		Assert.All(models, m => Assert.Equal(52f, m.localEulerAngles.x, 2));

		// A second click closes it.
		Input.SimulateMouseDown(0, new Vector3(390, Screen.height - 45, 0));
		Frames.Run(1);
		// The panel is hidden, not destroyed: the same object reports itself inactive.
		Assert.False(ui.gameObject.activeSelf);
	}

	[Fact]
	public void DragOfAnItemSendsLuaEventsAndTheReceiverUnderTheDropGetsIt()
	{
		// Lua's Slot.DragReveive stores tostring(item) in the global received, which the drop
		// assert reads.
		StartLua(NoServers, EventsLua + "Slot = {} function Slot.DragReveive(item) received = tostring(item) end");
		GameObject bag = UiObject("UI_Bag", GameMain.uiRoot, new Vector2(400, 300), new Vector2(800, 600), typeof(CSUIBase));
		GameObject grid = UiObject("Grid", bag.transform, Vector2.zero, new Vector2(800, 600));
		DragItem item = UiObject("UI_DragItem", grid.transform, new Vector2(-300, -200), new Vector2(50, 50), typeof(DragItem)).GetComponent<DragItem>();
		UiObject("Slot", bag.transform, new Vector2(200, 100), new Vector2(100, 100), typeof(DragReceiver), typeof(CSLuaComponent));
		UiObject("Other", bag.transform, new Vector2(-200, 100), new Vector2(100, 100), typeof(DragReceiver), typeof(CSLuaComponent));
		Frames.Run(1);

		// The first drag of the item (nothing had found its parent yet) moves it to the pointer.
		var pointer = new PointerEventData(EventSystem.current) { position = new Vector2(150, 120) };
		ExecuteEvents.Execute(item.gameObject, pointer, ExecuteEvents.beginDragHandler);
		Assert.Equal(150f, item.transform.position.x, 2);
		Assert.Equal(120f, item.transform.position.y, 2);
		Assert.Equal("UI_Bag", item.fromUIName);
		pointer.position = new Vector2(600, 400);
		ExecuteEvents.Execute(item.gameObject, pointer, ExecuteEvents.dragHandler);
		Assert.Equal(600f, item.transform.position.x, 2);

		// Dropped over Slot (screen 550..650 x 350..450): Slot gets it, Other does not.
		Input.mousePosition = new Vector3(610, 420, 0);
		ExecuteEvents.Execute(item.gameObject, pointer, ExecuteEvents.endDragHandler);
		Assert.True(item.hasReceiver);
		Assert.Equal("UI_Bag", item.toUIName);
		Assert.Equal("UI_DragItem (DragItem)", (string)LuaScriptMgr.lua.DoString("return received")[0]);
		string[] events = LuaEvents().Split(';');
		// The first drag sent two events: -102 with the item alone, then -103 with the item
		// followed by more arguments.
		Assert.Equal("-102:UI_DragItem (DragItem)", events[0]);
		Assert.StartsWith("-103:UI_DragItem (DragItem),", events[1]);

		// A second finger ends the next drag: the item goes back where it started and nothing is dropped.
		pointer.position = new Vector2(150, 120);
		ExecuteEvents.Execute(item.gameObject, pointer, ExecuteEvents.beginDragHandler);
		Input.SimulateTouches(new Touch(), new Touch());
		ExecuteEvents.Execute(item.gameObject, pointer, ExecuteEvents.dragHandler);
		Frames.Run(1);
		Assert.Equal(600f, item.transform.position.x, 2);
		// Three events in all means the drag cancelled by the second touch added just one.
		Assert.Equal(3, LuaEvents().Split(';').Length);
	}

	[Fact]
	public void UpdateDownloadShowsProgressAndHandsTheFileToTheSdk()
	{
		// 300000 bytes; the progress text shows 0.30M, so M is 1,000,000 bytes here (with
		// 1,048,576 it would read 0.29M).
		byte[] package = Enumerable.Range(0, 300000).Select(i => (byte)i).ToArray();
		using (var server = new LocalServer((path, body) => path == "/game.apk" ? package : null))
		{
			string data = StartTests.NewClient(NoServers);
			Directory.CreateDirectory(data + "/Resources/Prefab");
			File.Copy(Frames.RepoData + "/Resources/Prefab/DownloadUI.prefab", data + "/Resources/Prefab/DownloadUI.prefab");
			StartTests.NewScene();
			new GameObject("SDKMgr", typeof(SDKMgr));
			var log = CaptureLog();

			// The DownloadUI view is looked for with no frame run, so StartUpdateGame must create
			// it under UIRoot at once.
			SDKMgr.Instance.StartUpdateGame(server.Url + "game.apk");
			Transform view = GameObject.Find("UIRoot").transform.Find("DownloadUI(Clone)");
			Assert.NotNull(view);
			string saved = Path.Combine(GameConfig.cachePath, "game.apk");
			// The finished download shows as the logged UpdateGame call on the Android activity,
			// with the saved path as its argument.
			Assert.True(Frames.Until(() => Logged(log, "currentActivity.UpdateGame(" + saved + ")")));
			Assert.Equal(package, File.ReadAllBytes(saved));
			Assert.Equal(1f, view.Find("LoadingBar/Fill").GetComponent<Image>().fillAmount);
			Assert.Equal("正在下载  0.30M/0.30M  100.00%", view.Find("LoadingBar/ProgressText").GetComponent<Text>().text);

			// A failed download is logged and started again.
			SDKMgr.Instance.StartUpdateGame(server.Url + "missing.apk");
			// The server returns null for /missing.apk, and a second request for it shows the
			// failed download was started again.
			Assert.True(Frames.Until(() => server.Requests.Count(r => r.StartsWith("/missing.apk")) >= 2));
			Assert.True(Logged(log, "download dbf.state < 0"));
		}
	}

	[Fact]
	public void SdkCallsReachTheBridgeAndNativeCallbacksDoWhatTheySay()
	{
		// Set before start so the later turn to LandscapeRight is a change the SDK manager can
		// report.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		StartLua(NoServers, EventsLua);
		SDKMgr sdk = new GameObject("SDKMgr", typeof(SDKMgr)).GetComponent<SDKMgr>();
		var log = CaptureLog();
		string token = GameConfig.userTocken;

		// Requests go to the Java activity; sign-in is not answered, pay is answered unpaid.
		sdk.Login();
		sdk.QGRoleInfo("r1", "9", "Hero", "S1", "2");
		sdk.QGOrderInfo("Gems", "o1", "x", 6.5, "cb", "g1");
		sdk.UMEventReport("level", "9");
		sdk.Pay("prepay", "nonce", "sign");
		foreach (string call in new[] { "Login()", "QGRoleInfo(r1, 9, Hero, S1, 2)", "QGOrderInfo(Gems, o1, x, 6.5, cb, g1)",
			"UMEventReport(level, 9)", "Pay(prepay, nonce, sign)" })
			Assert.True(Logged(log, "AndroidJava com.unity3d.player.UnityPlayer.currentActivity." + call), call);
		Assert.True(Logged(log, "PayCallBack PAY code = -2"));
		Frames.Run(3);
		// The sign-in request gets no answer, so three frames later the user token is still the
		// one saved before.
		Assert.Equal(token, GameConfig.userTocken);

		sdk.GetVersionCallBack("2.0.1");
		Assert.Equal("2.0.1", GameConfig.clientVersion);
		int granted = 0;
		sdk.onRequestPermissionsResultCallbackDic[7] = () => granted++;
		// " 7 " matches key 7 once trimmed, so its callback runs once; 8 has no entry and is only
		// logged.
		sdk.onRequestPermissionsResult(" 7 ");
		sdk.onRequestPermissionsResult("8");
		Assert.Equal(1, granted);
		Assert.True(Logged(log, "没有回调事件..........8"));
		sdk.ReceiveIOSDeviceInfo("idfa=A1\nmodel=iPhone\nbad");
		// Each key=value line is kept and followed by '&': "idfa=A1\nmodel=iPhone\nbad" gives
		// "idfa=A1&model=iPhone&", and the line "bad" adds nothing.
		Assert.Equal("idfa=A1&model=iPhone&", SDKMgr.iosDeviceStr);

		// The launcher's channel is taken and saved to user.data.
		sdk.SetFromBoxParam("frombox=true|channel=C9");
		var prefs = new UserPrefs("user.data");
		prefs.Load();
		Assert.Equal("C9", prefs.GetString("channelCode"));
		Assert.Equal("C9", GameConfig.ChannelNumber);
		// These statics are reset so the launcher state does not carry into later tests.
		GameMain.fromBoxStartup = false;
		GameMain.boxChannelCode = "";

		// A notched device sends -201 when the orientation turns; iOS pay and order replies go to Lua.
		sdk.NotchCallBack("true|88");
		Assert.True(sdk.isLiuhaiDevice);
		Assert.Equal(88f, sdk.liuhaiWidth);
		// The turn sends -201 with 4, the LandscapeRight value of Unity's ScreenOrientation; no
		// frame runs after the turn back, and the events hold one -201.
		Screen.orientation = ScreenOrientation.LandscapeRight;
		Frames.Run(1);
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		sdk.IosPayCallback("paid|o1");
		sdk.IosPayCallback("");
		sdk.ReceiveAllPayOrder("o1,o2");
		sdk.NotchCallBack("none");
		Assert.False(sdk.isLiuhaiDevice);
		// Each iOS pay reply becomes a -203, an empty one included, and the order list becomes
		// -205 with its text unchanged.
		Assert.Equal("-201:4;-203:paid|o1;-203:;-205:o1,o2", LuaEvents());
	}

	[Fact]
	public void WeChatTokenCheckSignsInOnlyWhenTheServiceConfirmsTheToken()
	{
		// The handler lambda captures authErr, so setting it later changes the service's errcode
		// for the next check.
		string authErr = "0";
		// Three routes: the code C1 gets tokens AT and RT, the auth check answers errcode authErr,
		// and a refresh of RT is refused with 40030.
		using (var server = new LocalServer((path, body) => LocalServer.Text(
			path.StartsWith("/sns/oauth2/access_token?") && path.Contains("code=C1") ? "{\"access_token\":\"AT\",\"refresh_token\":\"RT\",\"openid\":\"OID\",\"expires_in\":7200}"
			: path.StartsWith("/sns/auth?access_token=AT&openid=OID") ? "{\"errcode\":" + authErr + ",\"errmsg\":\"x\"}"
			: path.StartsWith("/sns/oauth2/refresh_token?") && path.Contains("refresh_token=RT") ? "{\"errcode\":40030,\"errmsg\":\"invalid refresh_token\"}"
			: null)))
		{
			StartTests.NewClient(NoServers + "wxApi=" + server.Url.TrimEnd('/') + "\n");
			StartTests.NewScene();
			SDKMgr sdk = new GameObject("SDKMgr", typeof(SDKMgr)).GetComponent<SDKMgr>();
			// Both are cleared so a sign-in shows as userTocken turning non-null.
			GameConfig.userTocken = GameConfig.openId = null;
			var log = CaptureLog();

			// The token fails the check and its refresh is refused: no sign-in.
			authErr = "40003";
			sdk.StartLogin("C1");
			// Waiting for the logged refresh reply means the check and refresh have both finished
			// before the token is seen to be still null.
			Assert.True(Frames.Until(() => Logged(log, "getRefreshTocken   str == |")));
			Assert.Null(GameConfig.userTocken);

			// With errcode 0 the same code signs in and stores the service's token and openid.
			authErr = "0";
			sdk.StartLogin("C1");
			Assert.True(Frames.Until(() => GameConfig.userTocken != null));
			Assert.Equal("AT", GameConfig.userTocken);
			Assert.Equal("OID", GameConfig.openId);
		}
	}
}

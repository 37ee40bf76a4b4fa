// The host: does Unity's part for the client. It builds the start scene in code, points Application.dataPath
// at the repository's Data folder, runs frames at 30 a second, calls GameMain.DoStart each time a UI_GameStart
// view is shown, and quits after the number of frames given on the command line (default 120).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;

int frames = args.Length > 0 ? int.Parse(args[0]) : 120;
string dir = AppContext.BaseDirectory;
while (!File.Exists(Path.Combine(dir, "GameClient.csproj"))) dir = Path.GetDirectoryName(dir);
Application.dataPath = Path.Combine(dir, "Data");

new GameObject("AudioListener", typeof(AudioListener));
new GameObject("EventSystem", typeof(EventSystem));
Camera NewCamera(string name, Transform parent)
{
	var go = new GameObject(name, typeof(Camera));
	go.transform.SetParent(parent, false);
	return go.GetComponent<Camera>();
}
Transform NewObject(string name, Transform parent = null, params Type[] components)
{
	var go = new GameObject(name, components);
	go.transform.SetParent(parent, false);
	return go.transform;
}

// The map's parents and cameras: the main camera follows CameraParent, the minimap camera MiniMapParent.
Transform cameraParent = NewObject("CameraParent");
Camera mainCamera = NewCamera("MainCamera", cameraParent);
mainCamera.gameObject.tag = "MainCamera";
mainCamera.orthographic = true;
Transform miniMapParent = NewObject("MiniMapParent");
Camera miniMapCamera = NewCamera("MiniMapCamera", miniMapParent);
miniMapCamera.orthographic = true;
Camera uiCamera = NewCamera("UICamera", null);
Transform uiRoot = NewObject("UIRoot", null, typeof(RectTransform));

// Components get their fields before Awake, as from a scene file: the objects start inactive.
var gameMainGo = new GameObject("GameMain");
gameMainGo.SetActive(false);
GameMain gameMain = gameMainGo.AddComponent<GameMain>();
gameMainGo.AddComponent<FpsCounter>();
gameMain.mainCamera = mainCamera;
gameMain._uiCamera = uiCamera;
gameMain.miniMapCamera = miniMapCamera;
gameMain._uiRoot = uiRoot;
gameMain._bloodParent = NewObject("BloodParent", uiRoot, typeof(RectTransform));
gameMain._dropItemParent = NewObject("DropItemParent");
gameMainGo.SetActive(true);

// The SDK bridge, the sound manager over its five sources (music, effects, UI, role, monster) and the light.
new GameObject("SDKMgr", typeof(SDKMgr));
Transform sound = NewObject("D_SoundManager");
foreach (string source in new[] { "Music", "Effect", "UI", "Role", "Monster" }) NewObject(source, sound, typeof(AudioSource));
sound.gameObject.AddComponent<D_SoundManager>();
NewObject("Directional Light", null, typeof(Light)).localEulerAngles = new Vector3(60, 100, 0);
NewObject("LightController", null, typeof(LightController));

var mapGo = new GameObject("MapCreateMgr");
mapGo.SetActive(false);
MapCreateMgr map = mapGo.AddComponent<MapCreateMgr>();
map.mapParentPos = NewObject("MapParent");
map.mapPolyParent = NewObject("MapPolyParent");
map.cameraParent = cameraParent.gameObject;
map.MainCamera = mainCamera;
map.miniMapCamera = miniMapCamera;
map.miniMapParent = miniMapParent.gameObject;
mapGo.SetActive(true);

// The player's press on the start view: DoStart each time a new UI_GameStart is shown (again after LuaHelper.ClientReset).
var shown = new HashSet<UI_GameStart>();
for (int i = 0; i < frames; i++)
{
	EngineLoop.Frame();
	foreach (UI_GameStart view in UnityEngine.Object.FindObjectsOfType<UI_GameStart>())
	{
		if (!shown.Add(view)) continue;
		Debug.Log("host: UI_GameStart is shown at frame " + Time.frameCount + ", GameMain.DoStart");
		GameMain.DoStart();
	}
	Thread.Sleep(33);
}
EngineLoop.Quit();
Debug.Log("host: quit after " + frames + " frames");

using UnityEngine;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using Lynx;

public class LightController : MonoBehaviour {

	private readonly float defaultLightIntensity = 1.33f;
	private readonly float defaultShadowStrength = 1.0f;
	private readonly Vector3 defaultLightEulerAngel = new Vector3 (60, 100, 0);

	bool showLightController = false;
	Light light;
	Transform lightTrans;
	Vector3 lightDirection;

	PolyNavAgent playerAgent;

	bool isReset = false;
	int frames = 0;
	bool createLightCtrl = false;
		
	void OnEnable()
	{
		GameObject lightObj = GameObject.Find ("Directional Light");
		if (lightObj) {
			light = lightObj.GetComponent<Light> ();
			lightTrans = lightObj.transform;
			lightDirection = lightTrans.localEulerAngles;
		}
	}
		
	void OnGUI()
	{
		GUI.skin.label.fontSize = 25;

		showLightController = GUI.Toggle (new Rect (350, 25, 80, 40), showLightController, new GUIContent ("灯光控制"));

		if (showLightController) {
			if (!createLightCtrl) {
				
				Transform uiCtrl = GameMain.instance._uiRoot.Find ("LightControllerUI");
				
				if (uiCtrl == null) {
					GameObject go = GameObject.Instantiate (ResourceManager.Load ("LightControllerUI", true), GameMain.instance._uiRoot) as GameObject;
					go.name = "LightControllerUI";
				}
				
				if (uiCtrl != null) {
					uiCtrl.gameObject.SetActive (true);
					createLightCtrl = true;
				}
			}
		
		} else {
			GameObject lightCtrl = GameObject.Find ("LightControllerUI");
			if (lightCtrl != null) {
				lightCtrl.gameObject.SetActive (false);
				createLightCtrl = false;
			}
		}
	}

	void GUILight()
	{
		GUI.Box (new Rect (40, 60, 800, 900), "灯光设置");

		GUI.Label (new Rect (50, 150, 70, 40), "灯光强度:");
		GUI.Label (new Rect (180, 150, 80, 40), "最低0");

		float intensity = light.intensity;
		if (isReset) {
			intensity = defaultLightIntensity;
		}

		intensity = GUI.HorizontalSlider (new Rect (280, 165, 200, 40), intensity, 0, 10);
		intensity = GUI.HorizontalSlider (new Rect (280, 165, 200, 40), intensity, 0, 10);

		light.intensity = intensity;

		GUI.Label (new Rect (620, 150, 260, 40), "当前: " + intensity);
		GUI.Label (new Rect (460, 150, 90, 40), "最高10");

		GUI.Label (new Rect (50, 300, 120, 40), "入射角:");

		GUI.Label (new Rect (180, 300, 40, 40), "x:");
		GUI.Label (new Rect (220, 300, 40, 40), "0");

		float x = lightDirection.x;
		if (isReset) {
			x = defaultLightEulerAngel.x;
		}

		x = GUI.HorizontalSlider (new Rect (280, 315, 200, 40), x, 0, 360);

		GUI.Label (new Rect (620, 300, 260, 40), "当前: " + x);
		GUI.Label (new Rect (510, 300, 70, 40), "360");

		GUI.Label (new Rect (180, 400, 40, 40), "y:");
		GUI.Label (new Rect (220, 400, 40, 40), "0");

		float y = lightDirection.y;
		if (isReset) {
			y = defaultLightEulerAngel.y;
		}

		y = GUI.HorizontalSlider (new Rect (280, 415, 200, 40), y, 0, 360);
	
		GUI.Label (new Rect (620, 400, 260, 40), "当前: " + y);
		GUI.Label (new Rect (510, 400, 70, 40), "360");

		GUI.Label (new Rect (180, 500, 40, 40), "z:");
		GUI.Label (new Rect (220, 500, 40, 40), "0");

		float z = lightDirection.z;
		if (isReset) {
			z = defaultLightEulerAngel.z;
		}

		z = GUI.HorizontalSlider (new Rect (280, 515, 200, 40), z, 0, 360);

		GUI.Label (new Rect (620, 500, 260, 40), "当前: " + z);
		GUI.Label (new Rect (510, 500, 70, 40), "360");

		lightDirection = new Vector3 (x, y, z);
		lightTrans.localEulerAngles = lightDirection;

		GUI.Label (new Rect (50, 650, 200, 40), "人物仰角:");
		GUI.Label (new Rect (220, 650, 40, 40), "0");

		float modelAngle = 0.0f;
		if (playerAgent) {
			modelAngle = GameMain.modelDefaultAngle;
		}
		if (isReset) {
			modelAngle = 52;
		}

		modelAngle = GUI.HorizontalSlider (new Rect (280, 665, 200, 40), modelAngle, 0, 90);

		GUI.Label (new Rect (620, 650, 260, 40), "当前: " + modelAngle);
		GUI.Label (new Rect (510, 650, 70, 40), "90");
	
		if (playerAgent) {
			GameMain.modelDefaultAngle = modelAngle;
		}
		PolyNavAgent.setTestAngle (modelAngle);
		if (frames % 10 == 0 && playerAgent) {

			List<Transform> transforms = new List<Transform> ();
			GameObject player = GameObject.FindGameObjectWithTag ("Player");
			transforms.Add (player.transform);

			var npcs = GameObject.FindGameObjectsWithTag ("NPC");
			var monsters = GameObject.FindGameObjectsWithTag ("Monster");

			foreach (GameObject npc in npcs) {
				transforms.Add (npc.transform);
			}
			foreach (GameObject monster in monsters) {
				transforms.Add (monster.transform);
			}

			foreach (Transform transform in transforms) {
				transform.localEulerAngles = new Vector3 (modelAngle, 0, 0);
			}
		}

		if (isReset) {
			isReset = false;
		}

		if (GUI.Button (new Rect (350, 800, 180, 60), "重置所有参数")) {
			isReset = true;
		}

		GUI.Label (new Rect (50, 900, 1200, 40), "默认灯光强度:1.33 默认灯光角度:(60, 100, 0)  默认人物倾斜角度:52");
	}

	void Update()
	{
		frames++;

		if (playerAgent == null) {
			GameObject player = GameObject.FindGameObjectWithTag ("Player");
			if (player) {
				playerAgent = player.GetComponent<PolyNavAgent> ();
			}
		}
	}
}

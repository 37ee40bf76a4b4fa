/*
 * Binds five slider and input-field pairs to the scene's directional light and to a character tilt
 * angle. OnEnable caches the light, Start subscribes every control and applies the defaults
 * through OnResetBtnClick, and Update polls for the tagged player. Slider changes are mirrored
 * into a label and an input field, and input changes are parsed back into the slider. Light edits
 * rebuild the intensity and the rotation from all sliders together.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Lynx;

public class LightControllerUI : MonoBehaviour {

	/// <summary>
	/// Values that OnResetBtnClick restores: intensity 1.33 and rotation (60, 100, 0), applied as
	/// local Euler angles.
	/// </summary>
	private readonly float defaultLightIntensity = 1.33f;
	private readonly float defaultShadowStrength = 1.0f;
	private readonly Vector3 defaultLightEulerAngel = new Vector3 (60, 100, 0);

	int frames = 0;

	PolyNavAgent playerAgent;
	Light dirLight;
	Transform lightTrans;
	Vector3 lightDirection;

	/// <summary>
	/// Start dereferences every control below, so each one must be assigned before Start runs.
	/// </summary>
	public Slider lightIntensitySlider;
	public Text lightIntensityCurrent;
	public InputField lightIntensityInputfield;

	public Slider lightAngleXSlider;
	public Text lightAngleXCurrent;
	public InputField lightAngleXInputfield;

	public Slider lightAngleYSlider;
	public Text lightAngleYCurrent;
	public InputField lightAngleYInputfield;

	public Slider lightAngleZSlider;
	public Text lightAngleZCurrent;
	public InputField lightAngleZInputfield;

	public Slider modelAngleSlider;
	public Text modelAngleCurrent;
	public InputField modelAngleInputfield;

	public Button resetBtn;

	void OnEnable()
	{
		GameObject lightObj = GameObject.Find ("Directional Light");
		if (lightObj) {
			dirLight = lightObj.GetComponent<Light> ();
			lightTrans = lightObj.transform;
			lightDirection = lightTrans.localEulerAngles;
		}
	}
		
	void Start () {
		lightIntensitySlider.onValueChanged.AddListener (OnIntensitySliderValueChanged);
		lightIntensityInputfield.onValueChanged.AddListener (OnIntensityInputValueChanged);
	
		lightAngleXSlider.onValueChanged.AddListener (OnLightAngleXSliderValueChanged);
		lightAngleXInputfield.onValueChanged.AddListener (OnLightAngleXInputValueChanged);

		lightAngleYSlider.onValueChanged.AddListener (OnLightAngleYSliderValueChanged);
		lightAngleYInputfield.onValueChanged.AddListener (OnLightAngleYInputValueChanged);

		lightAngleZSlider.onValueChanged.AddListener (OnLightAngleZSliderValueChanged);
		lightAngleZInputfield.onValueChanged.AddListener (OnLightAngleZInputValueChanged);

		modelAngleSlider.onValueChanged.AddListener (OnModelAngleSliderValueChanged);
		modelAngleInputfield.onValueChanged.AddListener (OnModelAngleInputValueChanged);

		resetBtn.onClick.AddListener (OnResetBtnClick);

		// Runs every handler once so the labels, input fields, light and models start at the
		// defaults instead of whatever values the controls held.
		OnResetBtnClick ();
	}

	void Update()
	{
		frames++;
		if (frames < 0) {
			frames = 0;
		}

		// Retries the tag lookup each frame until a player appears; until then, tilt changes skip
		// the models and GameMain.modelDefaultAngle.
		if (playerAgent == null) {
			GameObject player = GameObject.FindGameObjectWithTag ("Player");
			if (player) {
				playerAgent = player.GetComponent<PolyNavAgent> ();
			}
		}
	}

	void OnIntensitySliderValueChanged(float value)
	{
		lightIntensityCurrent.text = value.ToString();
		// Writing the input text raises its change handler, which parses the text back into the
		// slider, so ChangeLightParam can run more than once per edit.
		lightIntensityInputfield.text = value.ToString();
		ChangeLightParam ();
	}

	void OnIntensityInputValueChanged(string value)
	{
		lightIntensityCurrent.text = value;
		float parsed;
		// Text that does not parse, such as an empty field while typing, leaves the slider as it
		// was; the label still shows the raw text and the light is re-applied with the old values.
		if (float.TryParse (value, out parsed)) {
			lightIntensitySlider.value = parsed;
		}
		ChangeLightParam ();
	}

	void OnLightAngleXSliderValueChanged(float value)
	{
		lightAngleXCurrent.text = value.ToString();
		lightAngleXInputfield.text = value.ToString();
		ChangeLightParam ();
	}

	void OnLightAngleXInputValueChanged(string value)
	{
		lightAngleXCurrent.text = value;
		float parsed;
		if (float.TryParse (value, out parsed)) {
			lightAngleXSlider.value = parsed;
		}
		ChangeLightParam ();
	}

	void OnLightAngleYSliderValueChanged(float value)
	{
		lightAngleYCurrent.text = value.ToString();
		lightAngleYInputfield.text = value.ToString();
		ChangeLightParam ();
	}

	void OnLightAngleYInputValueChanged(string value)
	{
		lightAngleYCurrent.text = value;
		float parsed;
		if (float.TryParse (value, out parsed)) {
			lightAngleYSlider.value = parsed;
		}
		ChangeLightParam ();
	}

	void OnLightAngleZSliderValueChanged(float value)
	{
		lightAngleZCurrent.text = value.ToString();
		lightAngleZInputfield.text = value.ToString();
		ChangeLightParam ();
	}

	void OnLightAngleZInputValueChanged(string value)
	{
		lightAngleZCurrent.text = value;
		float parsed;
		if (float.TryParse (value, out parsed)) {
			lightAngleZSlider.value = parsed;
		}
		ChangeLightParam ();
	}

	void OnModelAngleSliderValueChanged(float value)
	{
		modelAngleCurrent.text = value.ToString();
		modelAngleInputfield.text = value.ToString();
		changePlayerModelAngle();
	}

	void OnModelAngleInputValueChanged(string value)
	{
		modelAngleCurrent.text = value;
		float parsed;
		if (float.TryParse (value, out parsed)) {
			modelAngleSlider.value = parsed;
		}
		changePlayerModelAngle();
	}

	void ChangeLightParam()
	{
		// OnEnable sets lightTrans together with dirLight, so checking dirLight covers both.
		if (dirLight != null) {
			dirLight.intensity = lightIntensitySlider.value;
			// All three angles are read together, so moving any one axis rewrites the whole
			// rotation; for example, X set to 30 from the defaults gives (30, 100, 0).
			lightTrans.localEulerAngles = new Vector3 (lightAngleXSlider.value, lightAngleYSlider.value, lightAngleZSlider.value);
		}
	}

	void changePlayerModelAngle()
	{
		float modelAngle = modelAngleSlider.value;
		// The shared default is stored only once a player agent is known, but setTestAngle
		// receives every value.
		if (playerAgent) {
			GameMain.modelDefaultAngle = modelAngle;
		}
		PolyNavAgent.setTestAngle (modelAngle);
		if (playerAgent) {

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
				// Replaces each character's local rotation outright: an angle of 52 gives (52, 0,
				// 0), which discards any Y or Z turn.
				transform.localEulerAngles = new Vector3 (modelAngle, 0, 0);
			}
		}
	}
		
	public void OnResetBtnClick()
	{
		lightIntensitySlider.value = defaultLightIntensity;
		// The handler is called directly because assigning a value the slider already holds may
		// raise no change event.
		OnIntensitySliderValueChanged (defaultLightIntensity);

		lightAngleXSlider.value = defaultLightEulerAngel.x;
		OnLightAngleXSliderValueChanged (defaultLightEulerAngel.x);

		lightAngleYSlider.value = defaultLightEulerAngel.y;
		OnLightAngleYSliderValueChanged (defaultLightEulerAngel.y);

		lightAngleZSlider.value = defaultLightEulerAngel.z;
		OnLightAngleZSliderValueChanged (defaultLightEulerAngel.z);

		// Set here because changePlayerModelAngle skips this store until the player agent is
		// found.
		GameMain.modelDefaultAngle = 52;
		modelAngleSlider.value = 52;
		OnModelAngleSliderValueChanged (52);
	}
}

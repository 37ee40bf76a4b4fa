// Stand-in for UnityEngine.UI: Graphic, Text, Image, RawImage and the Selectables (Button, Toggle, Slider,
// InputField) as data holders whose events fire as in Unity (Button.onClick on click, Slider/Toggle/InputField
// onValueChanged when the value changes). Nothing is drawn. Plain Unity stand-in.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public partial class Font : Object
	{
		public Font() { }
		public Font(string name) { this.name = name; }
		public int fontSize { get; set; } = 14;
	}
}

namespace UnityEngine.UI
{
	public enum HorizontalWrapMode { Wrap, Overflow }

	[RequireComponent(typeof(RectTransform))]
	public abstract partial class Graphic : UIBehaviour
	{
		UnityAction m_OnDirtyVertsCallback;
		[SerializeField] Color m_Color = Color.white;
		/// <summary>
		/// The setter dirties even when the color is unchanged, unlike Unity, which dirties only on
		/// a change.
		/// </summary>
		public virtual Color color { get => m_Color; set { m_Color = value; SetVerticesDirty(); } }
		public bool raycastTarget { get; set; } = true;
		public virtual Material material { get; set; }
		public RectTransform rectTransform => transform as RectTransform;
		public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
		public virtual void SetVerticesDirty() => m_OnDirtyVertsCallback?.Invoke();
		/// <summary>
		/// This and SetMaterialDirty are empty in this stub, so no rebuild is queued, unlike Unity,
		/// which registers the graphic for a canvas rebuild.
		/// </summary>
		public virtual void SetLayoutDirty() { }
		public virtual void SetMaterialDirty() { }
		public void RegisterDirtyVerticesCallback(UnityAction action) => m_OnDirtyVertsCallback += action;
	}

	public abstract partial class MaskableGraphic : Graphic
	{
	}

	public partial class Text : MaskableGraphic
	{
		[SerializeField] string m_Text = "";
		public virtual string text
		{
			get => m_Text;
			set
			{
				value = value ?? "";
				if (m_Text == value) return;
				m_Text = value;
				SetVerticesDirty();
			}
		}
		public Font font { get; set; }
		public int fontSize { get; set; } = 14;
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public float lineSpacing { get; set; } = 1;
		public HorizontalWrapMode horizontalOverflow { get; set; }
		// No font rendering: a character is taken as half the font size wide, a full-width (CJK) one as the full size.
		public virtual float preferredWidth
		{
			get
			{
				float w = 0;
				foreach (char c in m_Text) w += c > 0x2E80 ? fontSize : fontSize * 0.5f;
				return w;
			}
		}
	}

	public partial class Image : MaskableGraphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }
		[SerializeField] Sprite m_Sprite;
		[SerializeField] float m_FillAmount = 1;
		public Sprite sprite { get => m_Sprite; set { m_Sprite = value; SetAllDirty(); } }
		public Type type { get; set; }
		public float fillAmount { get => m_FillAmount; set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
	}

	public partial class RawImage : MaskableGraphic
	{
		[SerializeField] Texture m_Texture;
		public Texture texture { get => m_Texture; set { m_Texture = value; SetVerticesDirty(); } }
	}

	public partial class Selectable : UIBehaviour
	{
		[SerializeField] bool m_Interactable = true;
		public bool interactable { get => m_Interactable; set => m_Interactable = value; }
		/// <summary>
		/// Only the flag counts in this stub; Unity also gives false when a parent CanvasGroup
		/// blocks interaction.
		/// </summary>
		public virtual bool IsInteractable() => m_Interactable;
	}

	public partial class Button : Selectable, IPointerClickHandler
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }
		[SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
		public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable()) m_OnClick.Invoke();
		}
	}

	public partial class Toggle : Selectable, IPointerClickHandler
	{
		[Serializable] public class ToggleEvent : UnityEvent<bool> { }
		[SerializeField] bool m_IsOn;
		public ToggleEvent onValueChanged = new ToggleEvent();
		public bool isOn { get => m_IsOn; set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); } }
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			// Any pointer button toggles here, unlike Unity, which toggles on the left button
			// only.
			if (IsActive() && IsInteractable()) isOn = !isOn;
		}
	}

	public partial class Slider : Selectable
	{
		[Serializable] public class SliderEvent : UnityEvent<float> { }
		[SerializeField] float m_MinValue, m_MaxValue = 1, m_Value;
		[SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();
		public SliderEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
		public bool wholeNumbers { get; set; }
		public float minValue { get => m_MinValue; set { m_MinValue = value; Set(m_Value, true); } }
		public float maxValue { get => m_MaxValue; set { m_MaxValue = value; Set(m_Value, true); } }
		public virtual float value { get => m_Value; set => Set(value, true); }
		void Set(float input, bool notify)
		{
			float v = Mathf.Clamp(input, m_MinValue, m_MaxValue);
			if (wholeNumbers) v = Mathf.Round(v);
			if (m_Value == v) return;
			m_Value = v;
			if (notify) m_OnValueChanged.Invoke(v);
		}
	}

	public partial class InputField : Selectable
	{
		[Serializable] public class OnChangeEvent : UnityEvent<string> { }
		[Serializable] public class SubmitEvent : UnityEvent<string> { }
		public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
		[SerializeField] string m_Text = "";
		[SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
		[SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();
		public OnChangeEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
		public ContentType contentType { get; set; }
		public int characterLimit { get; set; }
		public Text textComponent { get; set; }
		public string text
		{
			get => m_Text;
			set
			{
				value = value ?? "";
				// Only the length limit applies; contentType filters no characters here, unlike
				// Unity, which validates set text by it.
				if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
				if (m_Text == value) return;
				m_Text = value;
				if (textComponent != null) textComponent.text = value;
				m_OnValueChanged.Invoke(value);
			}
		}
	}
}

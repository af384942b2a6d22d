// Stands in for Unity's uGUI, namespaces UnityEngine.UI and UnityEngine.EventSystems: the graphics and
// selectables hold their values and raise their events; nothing is laid out or drawn.
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public abstract class Graphic : UIBehaviour
	{
		public Color color = Color.white;
	}

	public abstract class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		Sprite m_overrideSprite;
		float m_fillAmount = 1f;
		public Sprite sprite;
		// Falls back to sprite while no override is set, as in Unity.
		public Sprite overrideSprite { get { return m_overrideSprite != null ? m_overrideSprite : sprite; } set { m_overrideSprite = value; } }
		public float fillAmount { get { return m_fillAmount; } set { m_fillAmount = Mathf.Clamp(value, 0f, 1f); } }
	}

	public class Text : MaskableGraphic
	{
		public string text = "";
		public Font font;
		public int fontSize = 14;
		public TextAnchor alignment;
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
		public Image image { get { return GetComponent<Image>(); } }
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool> { }
		bool m_isOn;
		public ToggleEvent onValueChanged = new ToggleEvent();
		public bool isOn
		{
			get { return m_isOn; }
			set { if (m_isOn == value) return; m_isOn = value; onValueChanged.Invoke(value); }
		}
	}

	public class Scrollbar : Selectable
	{
		public class ScrollEvent : UnityEvent<float> { }
		float m_value;
		public ScrollEvent onValueChanged = new ScrollEvent();
		public float value
		{
			get { return m_value; }
			set { value = Mathf.Clamp(value, 0f, 1f); if (m_value == value) return; m_value = value; onValueChanged.Invoke(value); }
		}
	}

	public class InputField : Selectable
	{
		public class OnChangeEvent : UnityEvent<string> { }
		/// <summary>
		/// Assigning text raises no onValueChanged here, unlike Unity's InputField.
		/// </summary>
		public string text = "";
		public OnChangeEvent onValueChanged = new OnChangeEvent();
	}

	public class ScrollRect : UIBehaviour { }
}

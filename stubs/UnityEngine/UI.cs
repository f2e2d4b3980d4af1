// Engine stand-in: the UI components hold what the scripts set; scene buttons' handlers are called by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
		public Camera worldCamera;
		public int sortingOrder;
	}
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public class Font : Object { }
	public class CanvasGroup : Component { public float alpha = 1; public bool interactable = true, blocksRaycasts = true; }
	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition, sizeDelta, anchorMin, anchorMax, pivot = new Vector2(0.5f, 0.5f), offsetMin, offsetMax;
		public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T>(T arg);
	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction a) { listeners.Add(a); }
		public void RemoveListener(UnityAction a) { listeners.Remove(a); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
	}
	public class UnityEvent<T>
	{
		readonly List<UnityAction<T>> listeners = new List<UnityAction<T>>();
		public void AddListener(UnityAction<T> a) { listeners.Add(a); }
		public void RemoveListener(UnityAction<T> a) { listeners.Remove(a); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke(T v) { foreach (UnityAction<T> a in listeners.ToArray()) a(v); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public bool raycastTarget = true;
		public Material material;
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
	}
	public class MaskableGraphic : Graphic { }
	public class Text : MaskableGraphic
	{
		public string text = "";
		public int fontSize = 14;
		public Font font;
		public TextAnchor alignment;
	}
	public class Image : MaskableGraphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }
		public Sprite sprite, overrideSprite;
		float fill = 1; // as in Unity, the fill stays within 0..1
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
		public Type type;
		public bool preserveAspect;
	}
	public class RawImage : MaskableGraphic
	{
		public Texture texture;
		public Rect uvRect = new Rect(0, 0, 1, 1);
	}
	public class Selectable : Behaviour
	{
		public bool interactable = true;
		public Graphic targetGraphic;
		public Image image { get { return targetGraphic as Image ?? GetComponent<Image>(); } }
	}
	public class Button : Selectable
	{
		public class ButtonClickedEvent : Events.UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
	public class Slider : Selectable
	{
		public class SliderEvent : Events.UnityEvent<float> { }
		public float minValue, maxValue = 1;
		public bool wholeNumbers;
		float current;
		public SliderEvent onValueChanged = new SliderEvent();
		public float value
		{
			get { return current; }
			set { float v = Mathf.Clamp(value, minValue, maxValue); if (v != current) { current = v; onValueChanged.Invoke(v); } }
		}
	}
	public class Scrollbar : Selectable
	{
		public class ScrollEvent : Events.UnityEvent<float> { }
		float current;
		public float size = 0.2f;
		public int numberOfSteps;
		public ScrollEvent onValueChanged = new ScrollEvent();
		public float value
		{
			get { return current; }
			set { float v = Mathf.Clamp01(value); if (v != current) { current = v; onValueChanged.Invoke(v); } }
		}
	}
	public class Toggle : Selectable { public bool isOn; }
}

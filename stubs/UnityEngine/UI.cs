// Engine stand-in: the UI components hold what the scripts set; scene buttons' handlers are called by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Canvas : Behaviour { }
	public class RectTransform : Transform
	{
		public Vector2 pivot = new Vector2(0.5f, 0.5f);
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
		public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
	}
	/// <summary>
	/// This UnityEvent&lt;T&gt; has no AddListener, so Invoke reaches no one; Unity's
	/// UnityEvent&lt;T&gt; lets listeners subscribe.
	/// </summary>
	public class UnityEvent<T>
	{
		readonly List<UnityAction<T>> listeners = new List<UnityAction<T>>();
		public void Invoke(T v) { foreach (UnityAction<T> a in listeners.ToArray()) a(v); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform { get { return transform as RectTransform; } }
	}
	public class MaskableGraphic : Graphic { }
	public class Text : MaskableGraphic
	{
		public string text = "";
	}
	public class Image : MaskableGraphic
	{
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}
	public class RawImage : MaskableGraphic
	{
		public Texture texture;
	}
	public class Selectable : Behaviour
	{
		public bool interactable = true;
	}
	public class Button : Selectable
	{
		public class ButtonClickedEvent : Events.UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
	public class Slider : Selectable
	{
		public class SliderEvent : Events.UnityEvent<float> { }
		/// <summary>
		/// Unlike Unity's Slider, there is no wholeNumbers option to round the value.
		/// </summary>
		public float minValue, maxValue = 1;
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
		public float size = 0.2f;
	}
}

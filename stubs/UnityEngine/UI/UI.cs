// Stand-in for Unity's UI (UnityEngine.UI) and UnityEngine.Events: the controls keep their values and
// Button.onClick calls its listeners when the host clicks it; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
        public RectTransform rectTransform { get { return gameObject.ToRect(); } }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
    }

    public class Button : Selectable
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public class ButtonClickedEvent : UnityEvent { }
    }

    public class Slider : Selectable
    {
        float current;
        /// <summary>
        /// These are plain fields here, so changing minValue or maxValue does not clamp the current
        /// value again, as Unity's setters do.
        /// </summary>
        public float minValue = 0f;
        public float maxValue = 1f;
        public SliderEvent onValueChanged = new SliderEvent();
        public float value
        {
            get { return current; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
        public class SliderEvent : UnityEvent<float> { }
    }

    public class Toggle : Selectable
    {
        bool on = true;
        public ToggleEvent onValueChanged = new ToggleEvent();
        public bool isOn
        {
            get { return on; }
            set { if (on == value) return; on = value; onValueChanged.Invoke(value); }
        }
        public class ToggleEvent : UnityEvent<bool> { }
    }

    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content;
        /// <summary>
        /// Only stored; nothing moves content when it changes.
        /// </summary>
        public float verticalNormalizedPosition = 1f;
    }
}

namespace UnityEngine
{
    public class Canvas : Behaviour { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        // Listeners added in code are not part of a copy (Instantiate), as in Unity.
        internal UnityEventBase CopyPersistent() { return (UnityEventBase)Activator.CreateInstance(GetType()); }
        public abstract int GetListenerCount();
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
        public override int GetListenerCount() { return listeners.Count; }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke(T0 arg0) { foreach (var l in listeners.ToArray()) l(arg0); }
        public override int GetListenerCount() { return listeners.Count; }
    }
}

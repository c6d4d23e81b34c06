// Stand-in for the Unity engine (not Unity's code): the UI components and UnityEvent.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
        public Color selectedColor;
        public float colorMultiplier;
        public float fadeDuration;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Selectable : Behaviour
    {
        public ColorBlock colors;
        public bool interactable = true;
    }

    public class InputField : Selectable
    {
        public string text = "";

        /// <summary>Raised by the host when the user has typed into the field.</summary>
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();

        internal override Component Clone()
        {
            var copy = (InputField)base.Clone();
            copy.onEndEdit = new UnityEvent<string>();
            return copy;
        }
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();

        internal override Component Clone()
        {
            var copy = (Button)base.Clone();
            copy.onClick = new UnityEvent();
            return copy;
        }
    }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class Slider : Selectable
    {
        float current;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        /// <summary>Clamped to 0..1; onValueChanged is raised when the value changes.</summary>
        public float value
        {
            get => current;
            set
            {
                // The bounds are fixed at 0 and 1 here. Unity's Slider clamps to its minValue and
                // maxValue, which only default to those.
                var clamped = Mathf.Clamp01(value);
                if (clamped != current)
                {
                    current = clamped;
                    onValueChanged.Invoke(current);
                }
            }
        }

        internal override Component Clone()
        {
            var copy = (Slider)base.Clone();
            copy.onValueChanged = new UnityEvent<float>();
            return copy;
        }
    }

    public class Dropdown : Selectable
    {
        int current;
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();

        /// <summary>onValueChanged is raised when the value changes.</summary>
        public int value
        {
            get => current;
            set
            {
                // The value is not checked against any option list here. Unity's Dropdown clamps
                // it to the range of its options.
                if (value != current)
                {
                    current = value;
                    onValueChanged.Invoke(current);
                }
            }
        }

        internal override Component Clone()
        {
            var copy = (Dropdown)base.Clone();
            copy.onValueChanged = new UnityEvent<int>();
            return copy;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (var call in listeners.ToArray())
            {
                call();
            }
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (var call in listeners.ToArray())
            {
                call(arg0);
            }
        }
    }
}

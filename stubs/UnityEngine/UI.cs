// Stand-in for the Unity engine's UI (not Unity itself): buttons, a slider and a text that hold
// their state and draw nothing.
using System;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            Action listeners;
            public void AddListener(Action call) => listeners += call;
            // Host-side: a click.
            public void Invoke() => listeners?.Invoke();
        }
    }

    public class Slider : Behaviour
    {
        float current;
        public SliderEvent onValueChanged = new SliderEvent();
        public float value
        {
            get => current;
            set { current = value; onValueChanged.Invoke(value); }
        }

        public class SliderEvent
        {
            Action<float> listeners;
            public void AddListener(Action<float> call) => listeners += call;
            public void Invoke(float value) => listeners?.Invoke(value);
        }
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

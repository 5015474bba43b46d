// Stand-in for the game engine, not the engine itself: the UI components that src/ uses, as plain
// components with no drawing. See README.md.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        private float current;

        public float minValue { get; set; } = 0f;
        public float maxValue { get; set; } = 1f;
        public UnityEvent<float> onValueChanged { get; } = new UnityEvent<float>();

        // Clamped to the range; a change is raised with the new value.
        public float value
        {
            get => current;
            set
            {
                float clamped = Math.Clamp(value, minValue, maxValue);
                if (clamped != current)
                {
                    current = clamped;
                    onValueChanged.Invoke(clamped);
                }
            }
        }
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    public class RawImage : MonoBehaviour
    {
        public Texture texture { get; set; }
    }
}

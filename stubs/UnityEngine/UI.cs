// A stand-in for the Unity engine's UI components, which cannot be had here: only what the
// scripts use, and the slider's range that the scene sets.
namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float minValue = 0, maxValue = 1;
        float current;

        /// <summary>Clamped to minValue..maxValue.</summary>
        public float value
        {
            get => current;
            set => current = Mathf.Clamp(value, minValue, maxValue);
        }
    }

    public class Button : Behaviour { }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

// A stand-in for the Unity engine, which cannot run here. It holds the state of the scene's
// objects and runs coroutines on frame time; nothing is rendered, simulated or heard.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    /// <summary>
    /// Every object has a Transform; adding a RectTransform replaces it, as in the engine.
    /// </summary>
    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var c in components)
                if (c is T found)
                    return found;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// The stand-in keeps no hierarchy: every object sits at the scene's root, where position and
    /// localPosition are one value.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 position { get => localPosition; set => localPosition = value; }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Animator : Behaviour { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public float volume = 1;
        /// <summary>The clips that PlayOneShot played, in order; a disabled source plays none.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            if (enabled)
                played.Add(clip);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// Coroutines run at once up to their first yield. The scripts yield only WaitForSeconds,
    /// which resumes in the first ResumeCoroutines call once that much frame time has passed.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        readonly List<(IEnumerator routine, double due, string name)> waiting = new List<(IEnumerator, double, string)>();

        public void StartCoroutine(IEnumerator routine) { Step(routine, null); }

        /// <summary>Starts the named method of this behaviour; only this form can be stopped by name.</summary>
        public void StartCoroutine(string methodName) { Step((IEnumerator)GetType().GetMethod(methodName).Invoke(this, null), methodName); }

        public void StopCoroutine(string methodName) { waiting.RemoveAll(w => w.name == methodName); }

        /// <summary>Called by the host once a frame, after Update.</summary>
        public void ResumeCoroutines()
        {
            var ready = waiting.FindAll(w => w.due <= Time.time);
            waiting.RemoveAll(w => w.due <= Time.time);
            foreach (var w in ready)
                Step(w.routine, w.name);
        }

        void Step(IEnumerator routine, string name)
        {
            if (!routine.MoveNext())
                return;
            waiting.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds, name));
        }
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static double time { get; private set; }

        /// <summary>Called by the host at the start of each frame.</summary>
        public static void NextFrame(float seconds)
        {
            deltaTime = seconds;
            time += seconds;
        }
    }
}

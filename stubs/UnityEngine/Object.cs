// Stand-in for the game engine, not the engine itself: objects, components and their messages, as
// the scripts in src/ use them. See README.md.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // A destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Only a GameObject original can be copied here; Unity also accepts a component, copies
        /// its whole object and returns the matching component of the copy.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject;
            var copy = new GameObject(source.name + "(Clone)");
            copy.SetActive(false);
            copy.transform.position = position;
            foreach (var component in source.components)
            {
                copy.Attach(component.Copy());
            }
            copy.SetActive(source.activeSelf);
            return copy as T;
        }

        // Takes effect at the end of the frame in which t seconds have passed.
        public static void Destroy(Object obj, float t = 0f)
        {
            // Any object other than a GameObject is ignored here; in Unity, destroying a component
            // removes just that component from its object.
            if (obj is GameObject gameObject)
            {
                gameObject.destroyAt = System.Math.Min(gameObject.destroyAt, Time.time + t);
            }
        }

        /// <summary>
        /// A component argument is ignored here; in Unity it keeps the component's whole object
        /// across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject gameObject)
            {
                gameObject.kept = true;
            }
        }

        public static T FindObjectOfType<T>() where T : Object => Player.Find<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => Player.Find<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal float destroyAt = float.PositiveInfinity;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Player.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public static GameObject Find(string name) => Player.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            activeSelf = value;
            foreach (var component in components.ToArray())
            {
                if (value)
                {
                    component.Wake();
                }
                else if (component.awoken && component.Enabled)
                {
                    component.Send("OnDisable");
                }
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            if (component is Transform replacement)
            {
                // A RectTransform takes the place of the plain Transform.
                transform = replacement;
                return;
            }
            components.Add(component);
            if (activeSelf)
            {
                component.Wake();
            }
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal bool Enabled => !(this is Behaviour behaviour) || behaviour.enabled;

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (Enabled)
            {
                Send("OnEnable");
            }
        }

        internal void Send(string message) => Player.Send(this, message);

        internal Component Copy()
        {
            // Every field is copied as it stands, and references are shared with the original;
            // Unity's copy goes through serialization, so fields it does not serialize start at
            // their defaults.
            var copy = (Component)MemberwiseClone();
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        private bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on == value)
                {
                    return;
                }
                on = value;
                if (awoken && gameObject.activeSelf)
                {
                    Send(value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            coroutine.Step();
            if (!coroutine.done)
            {
                Player.coroutines.Add(coroutine);
            }
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine) => routine.done = true;
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        internal bool done;
        internal int frame;
        internal float resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        // Runs the routine up to its next yield: null resumes it next frame, WaitForSeconds once
        // that much time has passed.
        internal void Step()
        {
            frame = Player.frameCount;
            done = !routine.MoveNext();
            resumeAt = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    // There is no rotation or parenting: localPosition is position and forward is (0, 0, 1).
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localPosition { get => position; set => position = value; }
        public Vector3 forward => Vector3.forward;

        public void Translate(Vector3 translation) => position += translation;
    }

    public class RectTransform : Transform
    {
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute
    {
    }
}

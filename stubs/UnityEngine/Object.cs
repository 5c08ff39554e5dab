// A stand-in for the Unity engine, not the engine: objects, scripts and the host's frame step.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original)
        {
            // The copy here is always active, and its scripts wait for the next Host.Step to get
            // Awake, while Unity keeps the original's active state and calls Awake inside
            // Instantiate for an active copy.
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = original.transform.position;
            foreach (var c in original.components.Where(c => !(c is Transform)))
                copy.Add(c.CloneFor(copy));
            return copy;
        }

        public static void Destroy(GameObject gameObject)
        {
            // Removal is immediate here and no OnDestroy runs, while Unity destroys at the end of
            // the current frame.
            Host.scene.Remove(gameObject);
            Host.fresh.RemoveAll(s => s.gameObject == gameObject);
            Host.routines.RemoveAll(r => r.owner.gameObject == gameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = Add(new Transform());
            Host.scene.Add(this);
        }

        public Transform transform { get; }
        internal bool live => active && Host.scene.Contains(this);

        internal T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour script) Host.fresh.Add(script);
            return component;
        }

        public T AddComponent<T>() where T : Component, new() => Add(new T());
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => active = value;
        public static GameObject Find(string name) => Host.scene.Find(g => g.live && g.name == name);

        public void SendMessage(string method, object value)
        {
            // A method no script has is skipped silently here, while Unity's SendMessage by
            // default logs an error when there is no receiver.
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) Host.Call(script, method, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CloneFor(GameObject copy)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = copy;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => enabled && gameObject.live;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Each yield must be a WaitForSeconds here, or the cast in Host.Run throws, while Unity
        /// also accepts null and other yield instructions.
        /// </summary>
        public void StartCoroutine(string method) => Host.Run(this, (IEnumerator)Host.Call(this, method));
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class SerializeField : System.Attribute { }

    /// <summary>The host's part of the engine: frames, serialized fields and input.</summary>
    public static class Host
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<MonoBehaviour> fresh = new List<MonoBehaviour>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines =
            new List<(MonoBehaviour, IEnumerator, float)>();

        /// <summary>One frame: Awake and Start on new scripts, Update, due coroutines, then input is cleared.</summary>
        public static void Step(float seconds)
        {
            Time.time += seconds;
            Time.timeSinceLevelLoad += seconds;
            var born = fresh.FindAll(s => s.gameObject.live);
            fresh.RemoveAll(born.Contains);
            foreach (var script in born) Call(script, "Awake");
            foreach (var script in born) Call(script, "Start");
            var scripts = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(s => !fresh.Contains(s)).ToList();
            foreach (var script in scripts)
                if (script.enabled && script.gameObject.live) Call(script, "Update");
            foreach (var r in routines.FindAll(r => r.due <= Time.time))
                if (routines.Remove(r)) Run(r.owner, r.routine);
            Input.pressed.Clear();
        }

        /// <summary>Sets a serialized field by name, as a scene load does.</summary>
        public static void Set(object target, string field, object value) => target.GetType().GetField(field, Members).SetValue(target, value);

        /// <summary>Presses a key or button for the next frame.</summary>
        public static void Press(string name) => Input.pressed.Add(name);

        /// <summary>The components of that type on the active objects of the scene.</summary>
        internal static IEnumerable<T> Live<T>() => scene.Where(g => g.live).Select(g => g.GetComponent<T>()).Where(c => c != null);

        internal static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, Members)?.Invoke(target, args);

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((owner, routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
        }
    }
}

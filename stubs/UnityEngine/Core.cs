// A plain stand-in for Unity's engine, written for this project: objects, components, the
// transform hierarchy and the frame loop that the host (example/) drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        /// <summary>
        /// Destruction happens at once in this stub; Unity waits until after the current frame's
        /// Update loop.
        /// </summary>
        public static void Destroy(Object obj) { Engine.Destroy(obj); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Time.time + time)); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) { activeSelf = value; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public IEnumerable<T> GetComponents<T>() => components.OfType<T>().ToList();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform t)
            {
                // A RectTransform takes the place of the plain Transform, as in Unity.
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // A child's world position follows its parent's position and rotation.
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        /// <summary>
        /// eulerAngles can only be set in this stub; Unity's also has a getter.
        /// </summary>
        public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    // The host's side of the engine: the objects of the loaded scene, and one frame at a time.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        public static Action<string> buildScene;
        public static string scene;
        internal static string nextScene;
        public static bool quit;

        public static void LoadScene(string name)
        {
            foreach (GameObject o in objects) o.destroyed = true;
            objects.Clear();
            invokes.Clear();
            scene = name;
            nextScene = null;
            buildScene?.Invoke(name);
        }

        internal static void Destroy(Object obj)
        {
            if (obj is Component c) { c.gameObject.components.Remove(c); return; }
            GameObject gone = (GameObject)obj;
            foreach (GameObject o in objects.Where(o => Below(o.transform, gone.transform)).ToList())
            {
                o.destroyed = true;
                objects.Remove(o);
            }
        }

        static bool Below(Transform t, Transform top) => t != null && (t == top || Below(t.parent, top));

        // Calls a script's method found by its exact name, public or private. Like Unity, an exception
        // is logged and the frame goes on.
        public static void Send(Component target, string method, params object[] args)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo info))
                methods[(type, method)] = info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null) return;
            try { info.Invoke(target, info.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.Log($"{e.InnerException.GetType().Name} in {type.Name}.{method}: {e.InnerException.Message}"); }
        }

        static IEnumerable<MonoBehaviour> Running() => objects.ToList()
            .SelectMany(o => o.GetComponents<MonoBehaviour>())
            .Where(b => b.enabled && b.gameObject.activeInHierarchy);

        public static void Step()
        {
            // deltaTime here is a fixed sixtieth of a second times timeScale; in Unity it is the
            // measured frame time.
            Time.deltaTime = Time.timeScale / 60f;
            // Only Start, Update and the trigger messages are ever sent in this stub; Awake,
            // OnEnable, FixedUpdate and LateUpdate, which Unity also calls, never run here.
            foreach (MonoBehaviour b in Running().Where(b => !b.started).ToList())
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in Running()) if (b.started) Send(b, "Update");
            Physics2D.Step();
            Time.time += Time.deltaTime;
            foreach (var call in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(call);
                if (!call.behaviour.gameObject.destroyed) Send(call.behaviour, call.method);
            }
            Input.EndFrame();
            if (nextScene != null) LoadScene(nextScene);
        }
    }
}

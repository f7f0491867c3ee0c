// A plain stand-in for Unity's engine, written for this project: time, input, screen, camera,
// sprites, sound, the animator, 2D bodies and boxes, scenes. Nothing is drawn or heard: a sprite,
// a clip and a colour are plain values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>
    /// Only these keys exist in this stub; Unity's KeyCode has many more.
    /// </summary>
    public enum KeyCode { None, W, A, S, D, B, Space, Escape, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6 }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static float wheel;

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        /// <summary>
        /// GetAxis has no smoothing here and equals GetAxisRaw, unlike Unity, which eases the value
        /// toward the keys.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? wheel : GetAxisRaw(axisName);
        public static float GetAxisRaw(string axisName) =>
            axisName == "Horizontal" ? Axis(KeyCode.D, KeyCode.A) : axisName == "Vertical" ? Axis(KeyCode.W, KeyCode.S) : 0;
        static float Axis(KeyCode plus, KeyCode minus) => (held.Contains(plus) ? 1 : 0) - (held.Contains(minus) ? 1 : 0);

        // The host's keyboard and mouse wheel; what they set lasts until the end of the next frame.
        public static void Press(KeyCode key) { held.Add(key); down.Add(key); }
        public static void Release(KeyCode key) { held.Remove(key); up.Add(key); }
        public static void Scroll(float amount) { wheel = amount; }
        internal static void EndFrame() { down.Clear(); up.Clear(); wheel = 0; }
    }

    public static class Screen
    {
        public static bool fullScreen = true;
        public static int width = 1920, height = 1080;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        float PixelsPerUnit => Screen.height / (2 * orthographicSize);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 d = p - transform.position;
            return new Vector3(d.x * PixelsPerUnit + Screen.width / 2f, d.y * PixelsPerUnit + Screen.height / 2f, d.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            transform.position + new Vector3((p.x - Screen.width / 2f) / PixelsPerUnit, (p.y - Screen.height / 2f) / PixelsPerUnit, p.z);
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Application
    {
        public static void Quit() { Engine.quit = true; }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, time;
        public bool isPlaying { get; private set; }
        bool paused;

        /// <summary>
        /// isPlaying stays true until Pause; unlike Unity, it does not turn false when the clip
        /// ends.
        /// </summary>
        public void Play() { isPlaying = true; paused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
        public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        /// <summary>
        /// The box ignores the transform's scale and rotation, which Unity applies to a
        /// BoxCollider2D.
        /// </summary>
        internal bool Holds(Vector3 p) => enabled && gameObject.activeInHierarchy
            && Math.Abs(p.x - transform.position.x) < size.x / 2 && Math.Abs(p.y - transform.position.y) < size.y / 2;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        internal HashSet<Collider2D> inside = new HashSet<Collider2D>();
    }

    // Plain 2D movement: a body moves by its velocity unless that puts it inside a solid box, and
    // hears of the trigger boxes it comes into or leaves.
    static class Physics2D
    {
        internal static void Step()
        {
            List<BoxCollider2D> boxes = Engine.objects.SelectMany(o => o.GetComponents<BoxCollider2D>()).ToList();
            foreach (Rigidbody2D body in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList())
            {
                Vector3 next = body.transform.position + (Vector3)(body.velocity * Time.deltaTime);
                if (!boxes.Any(b => !b.isTrigger && b.gameObject != body.gameObject && b.Holds(next)))
                    body.transform.position = next;
                var now = boxes.Where(b => b.isTrigger && b.gameObject != body.gameObject && b.Holds(body.transform.position)).Cast<Collider2D>().ToHashSet();
                foreach (Collider2D left in body.inside.Except(now).ToList()) Tell(body, "OnTriggerExit2D", left);
                foreach (Collider2D entered in now.Except(body.inside).ToList()) Tell(body, "OnTriggerEnter2D", entered);
                body.inside = now;
            }
        }

        static void Tell(Rigidbody2D body, string message, Collider2D other)
        {
            // Trigger messages reach only the moving body's scripts; Unity also sends them to the
            // trigger's object.
            foreach (MonoBehaviour b in body.gameObject.GetComponents<MonoBehaviour>()) Engine.Send(b, message, other);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // As in Unity, the scene changes at the end of the frame.
        public static void LoadScene(string sceneName) { Engine.nextScene = sceneName; }
    }
}

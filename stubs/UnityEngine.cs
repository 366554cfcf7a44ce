// A stand-in for the Unity engine, written for the scripts in src/: only the members they call, each doing
// its plain work, and in Host the little a Unity player does for them. No physics, rendering, audio or scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            // This only flags the object, unlike Unity, which removes it after the frame; Host
            // skips a flagged GameObject, but a flagged component alone keeps getting messages.
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public bool activeSelf = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.components.OfType<T>().FirstOrDefault();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float sqrMagnitude => x * x + y * y;
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
    }

    public struct Color
    {
        public float r, g, b, a;
        /// <summary>
        /// Unity's yellow is RGBA(1, 0.92, 0.016, 1); this stub gives pure yellow.
        /// </summary>
        public static Color yellow => new Color { r = 1, g = 1, a = 1 };
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawWireSphere(Vector3 center, float radius)
        {
            Console.WriteLine($"gizmo: {color} wire sphere at {center}, radius {radius}");
        }
    }

    public enum KeyCode { Escape, Return, Z, M, LeftArrow, RightArrow, UpArrow, DownArrow }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static void Press(KeyCode key)
        {
            held.Add(key);
            down.Add(key);
        }

        public static void ReleaseAll()
        {
            held.Clear();
            down.Clear();
        }

        internal static void EndFrame() => down.Clear();
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));

        public static float GetAxisRaw(string axisName)
        {
            // Only the arrow keys drive the axes here, and any name but Horizontal reads as
            // Vertical, unlike Unity, which reads the configured axes and throws for an unknown
            // name.
            return axisName == "Horizontal" ? Axis(KeyCode.LeftArrow, KeyCode.RightArrow) : Axis(KeyCode.DownArrow, KeyCode.UpArrow);
        }

        static float Axis(KeyCode negative, KeyCode positive) => (GetKey(positive) ? 1 : 0) - (GetKey(negative) ? 1 : 0);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position => new Vector2(transform.position.x, transform.position.y);

        /// <summary>
        /// This moves the transform at once, where Unity applies the move in the next physics step.
        /// </summary>
        public void MovePosition(Vector2 position)
        {
            transform.position = new Vector3(position.x, position.y, transform.position.z);
        }
    }

    public class Animator : Component
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Component
    {
        public bool mute;
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    /// <summary>
    /// What a Unity player does for the scripts: steps frames, sends messages, and starts afresh.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// This runs exactly one FixedUpdate per Update, where Unity runs as many as the elapsed
        /// time calls for.
        /// </summary>
        public static void Step()
        {
            foreach (MonoBehaviour script in Scripts().Where(script => !script.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            Send("FixedUpdate");
            Send("Update");
            Input.EndFrame();
        }

        public static void Send(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                Send(script, message);
            }
        }

        public static void Reset()
        {
            GameObject.all.Clear();
            Input.ReleaseAll();
            Application.quitRequested = false;
            SceneManagement.SceneManager.asked.Clear();
        }

        static List<MonoBehaviour> Scripts()
        {
            return GameObject.all.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Send(MonoBehaviour script, string message)
        {
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly List<string> asked = new List<string>();

        /// <summary>
        /// These only record the request; Unity loads the scene, and its async calls return an
        /// AsyncOperation.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            asked.Add("load " + sceneName);
        }

        public static void LoadSceneAsync(string sceneName)
        {
            asked.Add("load async " + sceneName);
        }

        public static void UnloadSceneAsync(string sceneName)
        {
            asked.Add("unload async " + sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

// Stand-in for the Unity engine's scripting API (UnityEngine), which is not on this machine.
// It holds only the members that the game's scripts call, written from those calls; Engine.cs
// beside it runs the scripts as the engine would. Not the engine: no rendering, no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>An active copy of the object, its components and their public fields.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(false);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (var c in original.components)
            {
                var clone = (Component)Activator.CreateInstance(c.GetType());
                foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    f.SetValue(clone, f.GetValue(c));
                copy.Add(clone);
            }
            copy.SetActive(true);
            return copy;
        }

        /// <summary>The object goes at the end of the frame.</summary>
        public static void Destroy(Object obj) => ((GameObject)obj).destroyed = true;

        public static void DestroyObject(Object obj) => Destroy(obj);

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        /// <summary>As in the engine, an object gone from the scene equals null.</summary>
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || Gone(a) && Gone(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        static bool Gone(Object o) => o is null || o is GameObject g && !Engine.objects.Contains(g);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, kept;
        bool active = true;

        /// <summary>A new object is in the scene and active.</summary>
        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (active && c is MonoBehaviour b) Engine.Enable(b);
            return c;
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                if (value) Engine.Enable(b);
                else
                {
                    Engine.Send(b, "OnDisable");
                    Engine.routines.ForEach(r => r.stopped |= r.owner == b);
                }
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>The stand-in has no hierarchy, so this looks at the object itself, where the engine looks first.</summary>
        public T GetComponentInChildren<T>() => GetComponent<T>();

        /// <summary>Calls the named message on every script of the object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Send(b, methodName, value);
        }

        public static GameObject FindWithTag(string tag) =>
            Engine.objects.FirstOrDefault(o => o.active && !o.destroyed && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>Moves in the object's own space.</summary>
        public void Translate(Vector3 translation) => position = position + rotation * translation;
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        /// <summary>Runs the named IEnumerator method up to its first yield at once.</summary>
        public void StartCoroutine(string methodName)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var r = new Engine.Routine { owner = this, name = methodName, steps = (IEnumerator)m.Invoke(this, null) };
            Engine.routines.Add(r);
            Engine.Step(r);
        }

        /// <summary>Stops every running coroutine of that name on this component.</summary>
        public void StopCoroutine(string methodName) =>
            Engine.routines.ForEach(r => r.stopped |= r.owner == this && r.name == methodName);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, d = (float)Math.Sqrt(dx * dx + dy * dy);
            if (d <= maxDistanceDelta || d == 0) return target;
            return new Vector2(current.x + dx / d * maxDistanceDelta, current.y + dy / d * maxDistanceDelta);
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>Degrees about z, then x, then y, as the engine applies them.</summary>
        public static Quaternion Euler(float x, float y, float z) => Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public static class Time
    {
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode { A, D, W, X, Y }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => Engine.up.Contains(key);
    }

    /// <summary>
    /// Kept in a file so that values survive a restart: the path in PLAYERPREFS_FILE, else
    /// playerprefs.txt in the working folder. Written at the end of each frame that changed it.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> data;
        static bool dirty;

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        static Dictionary<string, int> Data => data ??= File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => Data.TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            if (Data.TryGetValue(key, out var v) && v == value) return;
            Data[key] = value;
            dirty = true;
        }

        public static void DeleteAll()
        {
            Data.Clear();
            dirty = true;
        }

        public static void Save()
        {
            if (dirty) File.WriteAllLines(FilePath, Data.Select(p => p.Key + "=" + p.Value));
            dirty = false;
        }

        internal static void Reload()
        {
            data = null;
            dirty = false;
        }
    }

    /// <summary>Parameters only: triggers stay set until reset, as no state machine consumes them.</summary>
    public class Animator : Component
    {
        public float speed = 1;
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public void SetTrigger(string name) => parameters[name] = true;
        public void ResetTrigger(string name) => parameters[name] = false;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v;
    }

    /// <summary>Not simulated: velocity keeps what is set.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
        public GameObject gameObject { get; set; }
    }

    /// <summary>An orthographic camera; Camera.main is the active one tagged "MainCamera".</summary>
    public class Camera : Component
    {
        public float orthographicSize = 5;
        public float aspect = 16f / 9;

        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f, (p.y - c.y) / (2 * orthographicSize) + 0.5f, p.z - c.z);
        }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        /// <summary>max is excluded.</summary>
        public static int Range(int min, int max) => rng.Next(min, max);

        /// <summary>Both ends included; min may be above max.</summary>
        public static float Range(float min, float max) => min + (max - min) * rng.Next(0, 1000001) / 1000000f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// A load records the level asked for and, at the end of the frame, removes every object not
    /// kept by DontDestroyOnLoad. Scenes are not written: the host builds what a scene holds.
    /// </summary>
    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Engine.loading = true;
        }

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Engine.loading = true;
        }
    }
}

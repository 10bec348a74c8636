// Stand-in for the Unity engine: only the members that the scripts in src/ and the host call, doing plainly what
// Unity does for them. Engine, at the bottom, is this stand-in's own side for the host: the scene and its frame loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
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

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
        public static Vector3 operator /(Vector3 a, float f) => new Vector3(a.x / f, a.y / f, a.z / f);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new Quaternion { w = 1 };

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Cross(u, v) * 2;
            return v + t * q.w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b) : this(r, g, b, 1f)
        {
        }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // max excluded; min when both are equal
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Engine.Quitting = true;
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
    }

    // Kept in a small file of key=value lines, so that they survive a restart; PLAYERPREFS_PATH names the file.
    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values()
        {
            string wanted = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "PlayerPrefs.txt";
            if (wanted != path)
            {
                path = wanted;
                values = File.Exists(path)
                    ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
                    : new Dictionary<string, int>();
            }
            return values;
        }

        public static int GetInt(string key) => Values().TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public class Object
    {
        public string name { get; set; }

        // Copies the object with its components into the scene; the copy's behaviours wake and start anew.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.SetActive(original.activeSelf);
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.awoken = behaviour.started = false;
                }
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static T[] FindObjectsOfType<T>() where T : Component => Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();

        // Removed from the scene at the end of the frame.
        public static void Destroy(GameObject obj) => Engine.destroyed.Add(obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf => active;

        public void SetActive(bool value) => active = value;

        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.active && o.name == name);

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        // This stand-in has no hierarchy of objects, so the object itself is all there is to search.
        public T GetComponentInChildren<T>() where T : class => GetComponent<T>();

        // A Transform added to an object takes the place of the one it had, as a RectTransform does in Unity.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform added)
            {
                if (transform != null)
                {
                    added.position = transform.position;
                    components.Remove(transform);
                }
                components.Insert(0, added);
                transform = added;
            }
            else
            {
                components.Add(component);
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get => position;
            set => position = new Vector3(value.x, value.y, position.z);
        }

        public Vector2 sizeDelta { get; set; }
    }

    public static class RectTransformUtility
    {
        // The rectangle's pivot is its position on the screen.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Material : Object
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f);
    }

    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        // What a player would hear.
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Console.WriteLine("sound: " + clip.name + " at volume " + volumeScale.ToString("0.##", CultureInfo.InvariantCulture));
        }
    }

    public class Rigidbody : Component
    {
        bool kinematic;
        internal Vector3 force;

        public Vector3 velocity { get; set; }

        // A kinematic body is not moved by physics, so it keeps no speed.
        public bool isKinematic
        {
            get => kinematic;
            set
            {
                kinematic = value;
                if (value)
                {
                    velocity = Vector3.zero;
                }
            }
        }

        public void AddForce(Vector3 force) => this.force += force;
    }

    // Without a Rigidbody beside it, a static box that bodies rest on; its centre is its object's position.
    public class BoxCollider : Component
    {
        public Vector3 size { get; set; }
    }

    // The host's side of this stand-in: the scene, and the frame loop that Unity's player runs over it.
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);

        public const float FrameTime = 0.02f;
        public static bool Quitting { get; internal set; }

        public static void Clear()
        {
            scene.Clear();
            destroyed.Clear();
            Quitting = false;
        }

        // An object kept out of the scene, as Unity keeps a prefab asset, to be copied by Instantiate.
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            scene.Remove(prefab);
            return prefab;
        }

        // One frame: Awake once, Start before the first update, then FixedUpdate, one physics step and Update.
        public static void Frame()
        {
            List<MonoBehaviour> behaviours = scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.awoken))
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            behaviours.ForEach(b => Send(b, "FixedUpdate"));
            Step();
            behaviours.ForEach(b => Send(b, "Update"));
            destroyed.ForEach(o => scene.Remove(o));
            destroyed.Clear();
        }

        // Unity finds these messages by name, private or public; a disabled behaviour only gets Awake.
        static void Send(MonoBehaviour behaviour, string message)
        {
            if (behaviour.gameObject.activeSelf && (behaviour.enabled || message == "Awake"))
            {
                behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(behaviour, null);
            }
        }

        // Bodies move by their forces (a mass of 1) and gravity, and rest on the top of a static box while above it.
        static void Step()
        {
            List<BoxCollider> boxes = scene.Where(o => o.activeSelf && o.GetComponent<Rigidbody>() == null)
                .Select(o => o.GetComponent<BoxCollider>()).Where(box => box != null).ToList();
            foreach (Rigidbody body in scene.Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null && !b.isKinematic))
            {
                body.velocity += (gravity + body.force) * FrameTime;
                body.force = Vector3.zero;
                Vector3 p = body.transform.position + body.velocity * FrameTime;
                foreach (BoxCollider box in boxes)
                {
                    Vector3 centre = box.transform.position, half = box.size * 0.5f;
                    bool above = Math.Abs(p.x - centre.x) <= half.x && Math.Abs(p.z - centre.z) <= half.z;
                    if (above && p.y < centre.y + half.y && p.y > centre.y - half.y)
                    {
                        p.y = centre.y + half.y;
                        body.velocity = new Vector3(body.velocity.x, Math.Max(body.velocity.y, 0f), body.velocity.z);
                    }
                }
                body.transform.position = p;
            }
        }
    }
}

// Stand-in for the Unity engine (namespace UnityEngine), not the engine: only the members that the
// game calls, plus Engine, with which the start and the tests register scenes and run frames. No
// rendering, sound or physics: a collider is a plain box, tested for overlap once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal virtual bool Dead => false;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Copy(original, position, rotation);

        // A GameObject goes with its children at the end of the frame.
        public static void Destroy(Object obj)
        {
            // Only a GameObject is queued here, and a component passed in is ignored, unlike
            // Unity, which destroys that component alone.
            if (obj is GameObject gameObject && gameObject) Engine.doomed.Add(gameObject);
        }

        // A destroyed object counts as null, as in the engine.
        public static bool operator ==(Object a, Object b) => a is null || a.Dead ? b is null || b.Dead : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object obj) => obj != null;
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal override bool Dead => gameObject.Dead;
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public GUIText guiText => gameObject.guiText;
        public Collider collider => (Collider)GetComponent(typeof(Collider));
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => StartCoroutine(Repeat(methodName, time, repeatRate));
        public static void print(object message) => Console.WriteLine(message);

        IEnumerator Repeat(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                Engine.Send(this, methodName);
                yield return new WaitForSeconds(repeatRate);
            }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        // Set by the start or a test: a prefab gets no messages, Find skips it, a level load keeps it.
        public bool isPrefab;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool dead, started;
        internal override bool Dead => dead;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.all.Add(this);
        }

        public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));
        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        /// <summary>
        /// The name is compared whole, so a name with a slash is not read as a path, unlike Unity's
        /// GameObject.Find.
        /// </summary>
        public static GameObject Find(string name) => Engine.Live.FirstOrDefault(g => g.name == name);
        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws a UnityException.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.Live.FirstOrDefault(g => g.tag == tag);
    }

    public class Transform : Component
    {
        Vector3 place;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// Setting rotation turns only this object, and its children keep their rotation and place,
        /// unlike Unity, where they turn with their parent.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;

        // Children keep their offset when their parent moves.
        public Vector3 position
        {
            get => place;
            set
            {
                var move = value - place;
                place = value;
                foreach (var child in children) child.position += move;
            }
        }
        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
        public Vector3 forward
        {
            get => rotation * new Vector3(0, 0, 1);
            set => rotation = Quaternion.Euler(-MathF.Asin(value.y / value.magnitude) * Quaternion.degrees, MathF.Atan2(value.x, value.z) * Quaternion.degrees, 0);
        }
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Translate(Vector3 translation) => position += rotation * translation;
    }

    /// <summary>
    /// Every collider here is an axis-aligned box that ignores rotation, unlike Unity, where only
    /// BoxCollider has a size and a box turns with its object.
    /// </summary>
    public class Collider : Component
    {
        public bool isTrigger;
        // A box of this size centred on the object.
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    // A plain orthographic camera looking along z.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5, aspect = 1;
        public static Camera main => (Camera)GameObject.FindWithTag("MainCamera")?.GetComponent(typeof(Camera));
        public Vector3 ViewportToWorldPoint(Vector3 point) => transform.position
            + new Vector3((2 * point.x - 1) * orthographicSize * aspect, (2 * point.y - 1) * orthographicSize, point.z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 down => new Vector3(0, -1, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
    }

    public struct Quaternion
    {
        internal const float degrees = 180 / MathF.PI;
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // Turns about z, then x, then y, as the engine does.
        public static Quaternion Euler(float x, float y, float z) => Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);
        static Quaternion Turn(float ax, float ay, float az, float angle)
        {
            var half = angle / degrees / 2;
            return new Quaternion(ax * MathF.Sin(half), ay * MathF.Sin(half), az * MathF.Sin(half), MathF.Cos(half));
        }
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(turned.x, turned.y, turned.z);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public class GUIStyle { }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    /// <summary>
    /// Button draws nothing and ignores its text and style, unlike Unity's GUI.Button, which draws
    /// the button on each OnGUI call.
    /// </summary>
    public static class GUI
    {
        // True in the frame whose click point lies in the rect.
        public static bool Button(Rect position, string text, GUIStyle style) => Engine.click is Vector2 point && position.Contains(point);
    }

    public static class Input
    {
        public static int touchCount;
    }

    public static class Time
    {
        public static float deltaTime, time;
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>
        /// The float range never reaches max here, unlike Unity's float Random.Range, which can
        /// return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
        public static int Range(int min, int max) => min == max ? min : random.Next(Math.Min(min, max), Math.Max(min, max));
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(string name) => Engine.nextLevel = name;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => values[key] = value;
        /// <summary>
        /// Keys and values go to PlayerPrefs.txt in the working folder and nothing is read back,
        /// unlike Unity, which keeps them in the platform's own store and offers
        /// PlayerPrefs.GetInt.
        /// </summary>
        public static void Save() => File.WriteAllLines("PlayerPrefs.txt", values.Select(pair => pair.Key + "=" + pair.Value));
    }

    // The engine's part: the scene builders, the click of the next frame, and the frame loop.
    public static class Engine
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static Vector2? click;
        internal static readonly List<GameObject> all = new List<GameObject>(), doomed = new List<GameObject>();
        internal static string nextLevel;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float due;
        }

        public static IEnumerable<GameObject> Live => all.Where(g => !g.dead && !g.isPrefab);

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var live = Live.ToList();
            var fresh = live.Where(g => !g.started).ToList();
            fresh.ForEach(g => Send(g, "Awake"));
            fresh.ForEach(g => { g.started = true; Send(g, "Start"); });
            var boxes = live.Where(g => g.GetComponent(typeof(Collider)) != null).ToList();
            var now = new HashSet<(GameObject, GameObject)>();
            for (var i = 0; i < boxes.Count; i++)
                for (var j = i + 1; j < boxes.Count; j++)
                    if (Overlap(boxes[i], boxes[j])) now.Add((boxes[i], boxes[j]));
            // Any two overlapping boxes get OnTriggerEnter here, whatever isTrigger says and with
            // no Rigidbody. Unity needs a trigger and a Rigidbody on one of the two, and it also
            // sends OnTriggerStay and OnTriggerExit, which this stub never does.
            foreach (var (a, b) in now.Except(touching).ToList())
            {
                Send(a, "OnTriggerEnter", b.GetComponent(typeof(Collider)));
                Send(b, "OnTriggerEnter", a.GetComponent(typeof(Collider)));
            }
            touching = now;
            live.ForEach(g => Send(g, "Update"));
            foreach (var routine in routines.ToList())
                while (routine.due <= Time.time && Step(routine) && routine.body.Current is WaitForSeconds) { }
            live.ForEach(g => Send(g, "OnGUI"));
            click = null;
            doomed.ForEach(Kill);
            doomed.Clear();
            if (nextLevel != null)
            {
                Live.ToList().ForEach(Kill);
                touching.Clear();
                Application.loadedLevelName = nextLevel;
                nextLevel = null;
                Console.WriteLine("-- scene " + Application.loadedLevelName);
                scenes[Application.loadedLevelName]();
            }
            all.RemoveAll(g => g.dead);
            routines.RemoveAll(r => r.owner.Dead);
        }

        static bool Overlap(GameObject a, GameObject b)
        {
            var gap = a.transform.position - b.transform.position;
            var reach = (((Collider)a.GetComponent(typeof(Collider))).size + ((Collider)b.GetComponent(typeof(Collider))).size) * 0.5f;
            return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y && Math.Abs(gap.z) < reach.z;
        }

        static void Kill(GameObject gameObject)
        {
            gameObject.dead = true;
            gameObject.transform.children.ForEach(child => Kill(child.gameObject));
        }

        // Sends a message to every behaviour of the object, by name, whatever its access.
        static void Send(GameObject gameObject, string message, params object[] args)
        {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToList()) Send(behaviour, message, args);
        }

        internal static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            var key = (behaviour.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method?.Invoke(behaviour, args) is IEnumerator routine) behaviour.StartCoroutine(routine);
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body, due = Time.time };
            routines.Add(routine);
            Step(routine);
        }

        // Runs a coroutine to its next yield; a WaitForSeconds sets when it goes on.
        static bool Step(Routine routine)
        {
            var going = !routine.owner.Dead && routine.body.MoveNext();
            if (!going) routines.Remove(routine);
            else if (routine.body.Current is WaitForSeconds wait) routine.due += wait.seconds;
            return going;
        }

        // A live copy of the original's whole object, with its children; references inside it point
        // at the copy.
        internal static Object Copy(Object original, Vector3 position, Quaternion rotation)
        {
            var copies = new Dictionary<Object, Object>();
            var copy = Clone(original as GameObject ?? ((Component)original).gameObject, copies);
            foreach (var behaviour in copies.Values.OfType<MonoBehaviour>())
                foreach (var field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (field.GetValue(behaviour) is Object value && copies.TryGetValue(value, out var mine)) field.SetValue(behaviour, mine);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copies[original];
        }

        static GameObject Clone(GameObject original, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (var component in original.components.Skip(1))
            {
                var mine = component.Copy();
                mine.gameObject = copy;
                copy.components.Add(mine);
                copies[component] = mine;
            }
            foreach (var child in original.transform.children.ToList()) Clone(child.gameObject, copies).transform.parent = copy.transform;
            return copy;
        }
    }
}

// Stand-in for the Unity engine (UnityEngine, UnityEngine.Events, UnityEngine.SceneManagement).
// Unity is the host of the scripts under src/ and is not rebuilt: this keeps the objects, their
// components and hierarchy, runs Awake at activation and Start, Update and coroutines a frame at a
// time (Engine.RunFrames), and hands out blank placeholders for prefabs and art (Resources).
// Drawing and sound do nothing; a screenshot is a blank texture that encodes to a real PNG.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = a is null || a.destroyed;
            bool bIsNull = b is null || b.destroyed;
            return aIsNull || bIsNull ? aIsNull && bIsNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Only placeholders from Resources.Load are instantiated here: the placeholder is activated,
        /// so its Awake runs, and returned instead of a copy.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject gameObject = original as GameObject ?? (original as Component).gameObject;
            gameObject.SetActive(true);
            return original;
        }

        public static void Destroy(Object obj)
        {
            // Unlike Unity, which destroys at the end of the frame, this removes a GameObject and
            // its children at once, so Destroy and DestroyImmediate act alike on it; any other
            // object, such as a component, is only marked destroyed and stays in its GameObject's
            // component list.
            if (obj is GameObject gameObject)
            {
                gameObject.Remove();
            }
            obj.destroyed = true;
        }

        public static void DestroyImmediate(GameObject obj)
        {
            obj.Remove();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Looks at this object, then depth first at its active children.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null)
            {
                return found;
            }
            foreach (Transform child in transform.children)
            {
                if (child.gameObject.activeSelf && (found = child.GetComponentInChildren<T>()) != null)
                {
                    return found;
                }
            }
            return default;
        }
    }

    public class MonoBehaviour : Component
    {
        private bool awake;
        internal bool started;

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Call("Awake");
            }
        }

        internal void Call(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        /// <summary>
        /// Runs the routine to its first yield now; Engine.RunFrames resumes it once a frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.coroutines.Add((this, routine));
            }
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            live.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject => this;

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Activation runs Awake of every behaviour that becomes active in the hierarchy for the first time.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (activeInHierarchy)
            {
                Wake();
            }
        }

        private void Wake()
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Wake();
            }
            foreach (Transform child in transform.children.ToList())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.Wake();
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.m_Type0) == null)
                {
                    AddComponent(required.m_Type0);
                }
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
            {
                behaviour.Wake();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that no object carries gives null here, whereas Unity throws for a tag that is
            // not defined in its tag list.
            return live.FirstOrDefault(obj => obj.tag == tag && obj.activeInHierarchy);
        }

        internal void Remove()
        {
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Remove();
            }
            transform.SetParent(null);
            live.Remove(this);
            destroyed = true;
            components.ForEach(component => component.destroyed = true);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localScale = Vector3.one;

        public Transform parent { get; private set; }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// worldPositionStays is ignored, as no world positions are kept; Unity would adjust the
        /// local position, rotation and scale when it is true.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays = true)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public void SetAsLastSibling()
        {
            parent?.children.Remove(this);
            parent?.children.Add(this);
        }
    }

    /// <summary>
    /// Every object's transform; rect is centred on the pivot and sized by sizeDelta.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta = new Vector2(100, 100);

        public Vector3 anchoredPosition3D
        {
            get => anchoredPosition;
            set => anchoredPosition = value;
        }

        public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    /// <summary>
    /// The host's frame loop, which Unity runs by itself.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

        /// <summary>
        /// Each frame: Start for every active behaviour not yet started, Update for every active
        /// behaviour, then each waiting coroutine resumes once, whatever it yielded.
        /// </summary>
        public static void RunFrames(int count = 1)
        {
            for (int frame = 0; frame < count; frame++)
            {
                foreach (MonoBehaviour behaviour in ActiveBehaviours().Where(behaviour => !behaviour.started))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                foreach (MonoBehaviour behaviour in ActiveBehaviours())
                {
                    behaviour.Call("Update");
                }
                foreach (var coroutine in coroutines.ToList())
                {
                    // Only a destroyed owner ends a coroutine here; Unity also stops an object's
                    // coroutines when that object is deactivated, which this loop does not do.
                    if (coroutine.owner.destroyed || !coroutine.routine.MoveNext())
                    {
                        coroutines.Remove(coroutine);
                    }
                }
            }
        }

        private static List<MonoBehaviour> ActiveBehaviours()
        {
            return GameObject.live.Where(obj => obj.activeInHierarchy).SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Resources
    {
        /// <summary>
        /// A component type gives a placeholder prefab (see MakePlaceholder); any other asset, such as
        /// a Sprite or an AudioClip, is blank and named after the path.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(Component).IsAssignableFrom(typeof(T)))
            {
                // Unity's Resources.Load gives null for a path with no asset; here every path
                // gives a placeholder, and each call makes a separate new one.
                return MakePlaceholder(path, typeof(T)).GetComponent<T>();
            }
            var asset = (T)Activator.CreateInstance(typeof(T));
            asset.name = path;
            return asset;
        }

        /// <summary>
        /// A new inactive object holding the given components, in order. Each of their public fields
        /// of component or GameObject type gets a blank child named after the field; a Button child also
        /// gets an Image as its image and a child Text, as Unity's default button has.
        /// </summary>
        public static GameObject MakePlaceholder(string name, params Type[] types)
        {
            var placeholder = new GameObject(name);
            placeholder.SetActive(false);
            foreach (Type type in types)
            {
                Component component = placeholder.AddComponent(type);
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (field.FieldType != typeof(GameObject) && !typeof(Component).IsAssignableFrom(field.FieldType))
                    {
                        continue;
                    }
                    var child = new GameObject(field.Name);
                    child.transform.SetParent(placeholder.transform, false);
                    if (field.FieldType == typeof(GameObject))
                    {
                        field.SetValue(component, child);
                        continue;
                    }
                    Component value = child.GetComponent(field.FieldType) ?? child.AddComponent(field.FieldType);
                    if (value is UI.Button button)
                    {
                        button.image = child.AddComponent<UI.Image>();
                        new GameObject("Text").AddComponent<UI.Text>().transform.SetParent(child.transform, false);
                    }
                    field.SetValue(component, value);
                }
            }
            return placeholder;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// No sound device: playing does nothing.
    /// </summary>
    public class AudioSource : Component
    {
        public bool mute;

        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4,
    }

    public class Texture2D : Object
    {
        private readonly int width;
        private readonly int height;
        private readonly ColorComponents components;
        private readonly byte[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            components = textureFormat == TextureFormat.RGB24 ? ColorComponents.RedGreenBlue : ColorComponents.RedGreenBlueAlpha;
            pixels = new byte[width * height * (int)components];
        }

        /// <summary>
        /// Nothing is rendered here, so the texture stays blank.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
        }

        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            using var png = new MemoryStream();
            new ImageWriter().WritePng(pixels, width, height, components, png);
            return png.ToArray();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed portrait size, where Unity reports the real screen or window size.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only and are lost when the process ends, unlike Unity, which saves
        /// them on the device.
        /// </summary>
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static string GetString(string key)
        {
            return strings.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            strings[key] = value;
        }

        public static void DeleteAll()
        {
            strings.Clear();
        }
    }

    /// <summary>
    /// No renderer: drawing does nothing.
    /// </summary>
    public static class GUI
    {
        public static Color color = Color.white;
        public static Matrix4x4 matrix;

        public static void DrawTexture(Rect position, Texture2D image)
        {
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
        }
    }

    public struct Matrix4x4
    {
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class RectOffset
    {
        public int top;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);

        public float magnitude => (float)Math.Sqrt(x * x + y * y);

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        // As in Unity, vectors closer than 1e-5 are equal.
        public static bool operator ==(Vector2 a, Vector2 b)
        {
            return (a - b).magnitude < 1e-5f;
        }

        public static bool operator !=(Vector2 a, Vector2 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Vector2 vector && this == vector;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ y.GetHashCode();
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            Vector2 toTarget = target - current;
            float distance = toTarget.magnitude;
            if (distance <= maxDistanceDelta)
            {
                return target;
            }
            return new Vector2(current.x + toTarget.x / distance * maxDistanceDelta, current.y + toTarget.y / distance * maxDistanceDelta);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one => new Vector3(1, 1, 1);

        public static Vector3 operator *(Vector3 v, float d)
        {
            return new Vector3(v.x * d, v.y * d, v.z * d);
        }

        public static Vector3 operator *(float d, Vector3 v)
        {
            return v * d;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y);
        }
    }

    public static class Mathf
    {
        public static float Atan2(float y, float x)
        {
            return (float)Math.Atan2(y, x);
        }

        public static float Max(float a, float b)
        {
            return Math.Max(a, b);
        }

        public static float Min(float a, float b)
        {
            return Math.Min(a, b);
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            listeners.ToList().ForEach(call => call());
        }
    }

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            listeners.ToList().ForEach(call => call(arg0));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Loading a scene destroys every object of the one before and its coroutines.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            // Unity completes LoadScene in the next frame and then builds the new scene's objects;
            // here the root objects are removed at once and nothing is created, so the caller
            // builds the scene itself.
            GameObject.live.Where(obj => obj.transform.parent == null).ToList().ForEach(obj => obj.Remove());
            Engine.coroutines.Clear();
        }
    }
}

// Stand-in for the Unity 4 engine (UnityEngine), not Unity's code: the scene of game objects and their
// components, and the frame loop that a host runs in Unity's place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            // A component passed here makes this cast throw InvalidCastException, where Unity
            // clones the component's whole game object and returns the matching component of the
            // copy.
            var copy = ((GameObject)original).Copy(map, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in map.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is object value && map.TryGetValue(value, out var mapped))
                            field.SetValue(component, mapped);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Takes the object and its children out of the scene at once and ignores anything that
            // is not a GameObject, where Unity waits until the end of the frame and also destroys
            // single components.
            if (obj is GameObject gameObject)
                GameObject.scene.RemoveAll(g => g.IsUnder(gameObject.transform));
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool active = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        internal bool inScene => scene.Contains(this);
        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool IsUnder(Transform root) => transform == root || transform.parent != null && transform.parent.gameObject.IsUnder(root);

        /// <summary>
        /// Matches the whole name only, where Unity reads a name containing '/' as a path down the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            foreach (RequireComponent require in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(require.m_Type0) == null)
                    AddComponent(require.m_Type0);
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public AudioSource audio => GetComponent<AudioSource>();
        public Light light => GetComponent<Light>();
        public Renderer renderer => GetComponent<Renderer>();
        public Camera camera => GetComponent<Camera>();
        public Animation animation => GetComponent<Animation>();

        public void SendMessage(string methodName, object value = null)
        {
            // A message that no behaviour has does nothing here, where Unity by default reports an
            // error for a missing receiver.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(behaviour, methodName, value);
        }

        internal GameObject Copy(Dictionary<object, object> map, Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, active = active };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            foreach (var component in components.Where(c => c != transform))
            {
                var clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (var child in transform.children.ToList())
                child.gameObject.Copy(map, copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool active { get => gameObject.active; set => gameObject.active = value; }
        public AudioSource audio => gameObject.audio;
        public Light light => gameObject.light;
        public Renderer renderer => gameObject.renderer;
        public Camera camera => gameObject.camera;
        public Animation animation => gameObject.animation;
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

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

        public Vector3 localEulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    /// <summary>The host's part, which Unity's player does: runs frames over the scene.</summary>
    public static class Engine
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Runs one frame: Start where due, then Update, LateUpdate and OnGUI.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            // Start is called but never Awake or OnEnable, which Unity also calls; the loop
            // repeats so that behaviours added during another Start are started in the same frame.
            for (List<MonoBehaviour> due; (due = Live().Where(b => !b.started).ToList()).Count > 0;)
                foreach (var behaviour in due)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            Each("Update");
            Each("LateUpdate");
            GUI.drawn.Clear();
            Each("OnGUI");
            Input.EndFrame();
        }

        /// <summary>Takes an object and its children out of the scene, to serve as a prefab.</summary>
        public static GameObject Prefab(GameObject gameObject)
        {
            Object.Destroy(gameObject);
            return gameObject;
        }

        /// <summary>Empties the scene and starts time, input and the GUI record afresh.</summary>
        public static void Clear()
        {
            GameObject.scene.Clear();
            Time.time = 0;
            Input.Clear();
            GUI.drawn.Clear();
        }

        static IEnumerable<MonoBehaviour> Live() =>
            GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled);

        static void Each(string methodName)
        {
            foreach (var behaviour in Live().ToList())
                if (behaviour.started && behaviour.enabled && behaviour.gameObject.inScene && behaviour.gameObject.activeInHierarchy)
                {
                    GUI.color = Color.white;
                    GUI.matrix = Matrix4x4.identity;
                    Call(behaviour, methodName);
                }
        }

        internal static void Call(MonoBehaviour behaviour, string methodName, object value = null)
        {
            var key = (behaviour.GetType(), methodName);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null,
                method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public static class Application
    {
        public static int loadedLevel;
        /// <summary>Set by Quit, for the host to read.</summary>
        public static bool quitRequested;
        /// <summary>
        /// Only records the number and leaves the scene as it is, where Unity replaces the scene
        /// with the level's objects.
        /// </summary>
        public static void LoadLevel(int index) { loadedLevel = index; }
        public static void Quit() { quitRequested = true; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed numbers, where Unity reports the size of the actual screen or window.
        /// </summary>
        public static int width = 1280;
        public static int height = 1024;
        public static bool lockCursor;
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        /// <summary>Axis values that the host sets.</summary>
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>The mouse in GUI space (y down), and whether its button is held.</summary>
        public static Vector2 mouse;
        public static bool mouseHeld;
        internal static bool mouseClicked;
        static readonly HashSet<string> held = new HashSet<string>(), pressed = new HashSet<string>();
        static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();

        /// <summary>
        /// An axis the host never set gives 0 here, where Unity throws an ArgumentException for an
        /// axis its input settings do not define.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => keysPressed.Contains(key);

        /// <summary>Holds or releases a button; holding it presses it for the next frame.</summary>
        public static void SetButton(string buttonName, bool down)
        {
            if (!down) held.Remove(buttonName);
            else if (held.Add(buttonName)) pressed.Add(buttonName);
        }

        public static void PressKey(KeyCode key) => keysPressed.Add(key);

        /// <summary>Moves the mouse; a button going down clicks for the next frame.</summary>
        public static void SetMouse(Vector2 position, bool down)
        {
            mouseClicked = down && !mouseHeld;
            mouseHeld = down;
            mouse = position;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            keysPressed.Clear();
            mouseClicked = false;
        }

        internal static void Clear()
        {
            EndFrame();
            held.Clear();
            axes.Clear();
            mouseHeld = false;
        }
    }
}

// Stand-in for the Unity engine (UnityEngine), which is not on this machine: only the members that the
// game's scripts call, plus what Unity does by itself: Awake/OnEnable when an object becomes active,
// OnDisable when it goes, Start then Update each frame (MonoBehaviour.Frame, a stand-in-only call).
// Resources.Load gives a blank placeholder named after the path: no art or sound ships with this code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static List<KeyValuePair<Object, float>> destroyLater = new List<KeyValuePair<Object, float>>();
        private bool destroyed;
        public string name;

        /// <summary>
        /// Copies only the components, shallowly, into a new object with a fresh transform. Unity
        /// also clones child objects and the position.
        /// </summary>
        public static GameObject Instantiate(GameObject _original)
        {
            GameObject copy = new GameObject(_original.name + "(Clone)");
            copy.tag = _original.tag;
            copy.SetActive(false);
            foreach (Component c in _original.components)
            {
                copy.AddComponent((Component)c.MemberwiseClone());
            }
            copy.SetActive(_original.activeSelf);
            return copy;
        }

        /// <summary>
        /// Without a delay, this destroys at once, sends no OnDestroy and leaves child objects
        /// undestroyed. Unity destroys the whole hierarchy at the end of the frame and calls
        /// OnDestroy.
        /// </summary>
        public static void Destroy(Object _obj, float _delay = 0f)
        {
            if (_delay > 0f)
            {
                destroyLater.Add(new KeyValuePair<Object, float>(_obj, _delay));
                return;
            }
            GameObject go = _obj as GameObject;
            if (go != null)
            {
                go.SetActive(false);
                go.transform.parent = null;
                go.components.ForEach(c => c.destroyed = true);
            }
            _obj.destroyed = true;
        }

        // a destroyed object equals null, as in Unity
        public static bool operator ==(Object _a, Object _b)
        {
            bool aNull = ReferenceEquals(_a, null) || _a.destroyed;
            bool bNull = ReferenceEquals(_b, null) || _b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(_a, _b);
        }

        public static bool operator !=(Object _a, Object _b)
        {
            return !(_a == _b);
        }

        public override bool Equals(object _other)
        {
            return ReferenceEquals(this, _other) || (_other == null && destroyed);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        protected static void tickDestroyLater(float _dt)
        {
            List<KeyValuePair<Object, float>> pending = destroyLater;
            destroyLater = new List<KeyValuePair<Object, float>>();
            foreach (KeyValuePair<Object, float> p in pending)
            {
                Destroy(p.Key, p.Value - _dt > 0f ? p.Value - _dt : 0f);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private static readonly List<GameObject> tagged = new List<GameObject>();
        private string tagName = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string _name)
        {
            name = _name;
            transform = new Transform();
            transform.gameObject = this;
            activeSelf = true;
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public string tag
        {
            get { return tagName; }
            // Any tag is accepted, whereas Unity throws for a tag that is not defined in the
            // project.
            set { tagName = value; tagged.Add(this); }
        }

        public static GameObject FindGameObjectWithTag(string _tag)
        {
            // Can return an inactive object, whereas Unity returns only active ones.
            return tagged.FindLast(g => g != null && g.tag == _tag);
        }

        public void SetActive(bool _value)
        {
            if (activeSelf == _value)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            activeSelf = _value;
            if (wasActive != activeInHierarchy)
            {
                propagate(_value);
            }
        }

        private void propagate(bool _active)
        {
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    if (_active) mb.wake(); else mb.sleep();
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.propagate(_active);
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type _type)
        {
            return AddComponent((Component)Activator.CreateInstance(_type, true));
        }

        internal Component AddComponent(Component _component)
        {
            _component.gameObject = this;
            components.Add(_component);
            MonoBehaviour mb = _component as MonoBehaviour;
            if (mb != null)
            {
                mb.awoken = mb.started = false;
                MonoBehaviour.scene.Add(mb);
                if (activeInHierarchy)
                {
                    mb.wake();
                }
            }
            return _component;
        }

        public T GetComponent<T>() where T : class
        {
            // The Transform is not in this list, so GetComponent<Transform>() gives null. Unity
            // returns the object's Transform.
            return components.Find(c => c is T) as T;
        }
    }

    public class Component : Object
    {
        private GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
            internal set { owner = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            // The local position stays as it was. By default, Unity keeps the world position and
            // changes the local one.
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        // the path of names from the root, as a reader of the screen sees it
        public string Path
        {
            get { return (parent == null ? "" : parent.Path + "/") + gameObject.name; }
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal static List<MonoBehaviour> scene = new List<MonoBehaviour>();
        internal bool awoken;
        internal bool started;

        // every behaviour of the scene, as the host sees them
        public static IList<MonoBehaviour> Scene
        {
            get { return scene.AsReadOnly(); }
        }

        // stand-in only: one frame of dt seconds, as the engine runs it
        public static void Frame(float _dt)
        {
            Time.deltaTime = _dt;
            tickDestroyLater(_dt);
            foreach (MonoBehaviour mb in scene.ToArray())
            {
                if (mb != null && mb.gameObject.activeInHierarchy)
                {
                    if (!mb.started)
                    {
                        mb.started = true;
                        mb.send("Start");
                    }
                    mb.send("Update");
                }
            }
        }

        // stand-in only: the scene is unloaded, as when another scene is loaded
        public static void Unload()
        {
            foreach (MonoBehaviour mb in scene)
            {
                Destroy(mb.gameObject);
            }
            scene = new List<MonoBehaviour>();
        }

        internal void wake()
        {
            if (!awoken)
            {
                awoken = true;
                send("Awake");
            }
            send("OnEnable");
        }

        internal void sleep()
        {
            if (awoken)
            {
                send("OnDisable");
            }
        }

        private void send(string _message)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(_message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    m.Invoke(this, null);
                    return;
                }
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float _x, float _y, float _z = 0f)
        {
            x = _x;
            y = _y;
            z = _z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0f, 0f, 0f); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1f, 1f, 1f); }
        }

        public static Vector3 operator *(Vector3 _v, float _f)
        {
            return new Vector3(_v.x * _f, _v.y * _f, _v.z * _f);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public static class Debug
    {
        public static void Log(object _message)
        {
            Console.WriteLine(_message);
        }

        public static void LogWarning(object _message)
        {
            Console.WriteLine("Warning: " + _message);
        }

        public static void LogError(object _message)
        {
            Console.WriteLine("Error: " + _message);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int _min, int _max)
        {
            return random.Next(_min, _max);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Resources
    {
        public static T Load<T>(string _path) where T : Object, new()
        {
            // Never gives null, because every path yields a new blank object. Unity returns null
            // when no asset is found.
            T placeholder = new T();
            placeholder.name = _path;
            return placeholder;
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying;

        public void Play()
        {
            // isPlaying stays true until Stop. In Unity, it turns false when a non-looping clip
            // ends.
            isPlaying = true;
            Console.WriteLine("Sound: " + clip.name + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}

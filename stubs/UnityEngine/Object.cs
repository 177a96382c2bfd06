// Stand-in for Unity (UnityEngine): objects, components and the transform hierarchy, enough for the
// game's scripts to run. Not the engine; see Engine.cs for the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private static long _nextId;
        internal readonly long id = ++_nextId;
        internal bool destroyed;
        private string _name;

        public virtual string name { get => _name; set => _name = value; }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        private static bool IsNull(Object o) => o is null || o.destroyed;
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().Name + ")";

        public static void Destroy(Object obj) => Engine.Destroy(obj);
        public static void DontDestroyOnLoad(Object target) => Engine.KeepOnLoad(target);
        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Instantiate(original);

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
        {
            IEnumerable<GameObject> objects = Engine.SceneObjects().Where(o => includeInactive || o.activeInHierarchy);
            if (typeof(T) == typeof(GameObject)) return objects.Cast<T>().ToArray();
            return objects.SelectMany(o => o.components).OfType<T>().ToArray();
        }
    }

    public class ScriptableObject : Object { }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool _active = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => _active;
        public bool activeInHierarchy => _active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.Register(this);
        }

        public void SetActive(bool value)
        {
            if (_active == value) return;
            _active = value;
            Engine.ActiveChanged(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.m_Type0) == null) AddComponent(required.m_Type0);
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            // As Unity's serializer does, every serialized list starts empty rather than null.
            for (Type t = type; t != typeof(Component); t = t.BaseType)
                foreach (var field in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField), false)) && field.FieldType.IsGenericType
                        && field.FieldType.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(component) == null)
                        field.SetValue(component, Activator.CreateInstance(field.FieldType));
            components.Add(component);
            Engine.ComponentAdded(component);
            return component;
        }

        public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        /// <summary>
        /// Any string is compared here. Unity logs an error when CompareTag is given a tag that is
        /// not defined in the project.
        /// </summary>
        public bool CompareTag(string tag) => this.tag == tag;

        // Calls the named method on every MonoBehaviour of this object; as in Unity, no receiver is an error.
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                received |= Engine.Send(behaviour, methodName);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => transform.GetComponentInChildren<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;
        public bool enabled
        {
            get => _enabled;
            set { if (_enabled == value) return; _enabled = value; OnEnabledChanged(); }
        }
        internal virtual void OnEnabledChanged() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    // Position is kept as a translation from the parent; rotation and scale are stored, not applied.
    public class Transform : Component
    {
        private Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 eulerAngles { get; set; }

        public Transform parent => _parent;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 position
        {
            get => _parent is null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent is null ? value : value - _parent.position;
        }

        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            _parent?.children.Remove(this);
            _parent = newParent;
            _parent?.children.Add(this);
            position = world;
        }

        /// <summary>
        /// Inactive children are searched as well in this stub. Unity's
        /// GetComponentInChildren&lt;T&gt;() returns only components found on active GameObjects by
        /// default.
        /// </summary>
        public new T GetComponentInChildren<T>()
        {
            T own = gameObject.GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in children)
            {
                T found = child.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default;
        }

        internal IEnumerable<Transform> SelfAndDescendants() => new[] { this }.Concat(children.ToList().SelectMany(c => c.SelfAndDescendants()));
    }
}

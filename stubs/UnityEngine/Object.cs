// Stand-in for Unity's engine API (UnityEngine): objects, components and the scene they live in.
// Written from what the game's scripts call; the host's part (the player loop) is in Host.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = Owner(original);
            var map = new Dictionary<Object, Object>();
            GameObject clone = source.Clone(map);
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform)) c.Remap(map);
            clone.transform.localPosition = source.transform.position;
            clone.Activated();
            return (T)map[original];
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T clone = Instantiate(original);
            GameObject go = Owner(clone);
            go.transform.position = position;
            go.transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// Destroys at once here. Unity defers destruction to the end of the current frame, and
        /// until then the object still compares as alive.
        /// </summary>
        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null)) return;
            if (t > 0) Host.Later(t, () => Destroy(obj, 0f));
            else obj.DestroyNow();
        }

        internal virtual void DestroyNow() { destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            Owner(target).persistent = true;
        }

        // The object itself, or the object a component sits on.
        static GameObject Owner(Object o) { return o as GameObject ?? ((Component)o).gameObject; }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool persistent;
        bool activeSelfValue = true;

        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            all.Add(this);
        }

        public bool activeSelf { get { return activeSelfValue; } }
        public bool active { get { return activeSelfValue; } set { SetActive(value); } }
        internal bool activeInHierarchy { get { return !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            bool was = activeSelfValue;
            activeSelfValue = value;
            // Only Awake runs on activation here, while Unity also calls OnEnable, and OnDisable
            // when the object is deactivated.
            if (value && !was) Activated();
        }

        // Awake of every behaviour that is now active in the hierarchy and has not woken yet.
        internal void Activated()
        {
            if (!activeInHierarchy) return;
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.WakeUp();
            foreach (var child in transform.children.ToList()) child.gameObject.Activated();
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy) b.WakeUp();
            return c;
        }

        /// <summary>
        /// A tag that is not defined gives null here, as it does in FindGameObjectsWithTag, unlike
        /// Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return all.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        public void SendMessage(string methodName, object value)
        {
            // A message that no behaviour handles is dropped silently here, while Unity by default
            // logs an error that the message had no receiver.
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null) m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        internal GameObject Clone(Dictionary<Object, Object> map)
        {
            var clone = new GameObject(name + "(Clone)") { tag = tag, activeSelfValue = activeSelfValue };
            map[this] = clone;
            map[transform] = clone.transform;
            clone.transform.localPosition = transform.localPosition;
            clone.transform.localScale = transform.localScale;
            clone.transform.rotation = transform.rotation;
            foreach (var c in components)
            {
                if (c is Transform) continue;
                var copy = c.Copy();
                copy.gameObject = clone;
                clone.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in transform.children)
                child.gameObject.Clone(map).transform.SetParent(clone.transform, false);
            return clone;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            destroyed = true;
            foreach (var c in components) c.destroyed = true;
            all.Remove(this);
            transform.parent?.children.Remove(transform);
            foreach (var child in transform.children.ToList()) child.gameObject.DestroyNow();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }

        internal virtual Component Copy()
        {
            // Every field is copied, private ones included, and the clone shares arrays and lists
            // with the original. Unity's Instantiate copies only serialized fields and gives the
            // clone its own collections.
            var copy = (Component)MemberwiseClone();
            copy.destroyed = false;
            return copy;
        }

        // Points a clone's fields at the clone's own objects, as Unity's Instantiate does.
        internal void Remap(Dictionary<Object, Object> map)
        {
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only fields that hold an Object directly are remapped, so references inside
                    // arrays or lists keep pointing at the original's objects, unlike Unity.
                    if (f.GetValue(this) is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(this, mapped);
                }
        }

        internal override void DestroyNow()
        {
            destroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool enabledValue = true;
        /// <summary>
        /// Toggling enabled calls no OnEnable or OnDisable here, unlike Unity.
        /// </summary>
        public bool enabled { get { return enabledValue; } set { enabledValue = value; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }

        internal void WakeUp()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake");
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal object Call(string method)
        {
            if (!methods.TryGetValue((GetType(), method), out MethodInfo m))
                methods[(GetType(), method)] = m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try { return m?.Invoke(this, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        internal bool Running { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            // Adds only the parent's position and ignores its rotation and scale, both of which
            // Unity's world position applies.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Vector3 right
        {
            get { float a = rotation.eulerZ * Mathf.Deg2Rad; return new Vector3((float)Math.Cos(a), (float)Math.Sin(a), 0); }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) position = world;
            gameObject.Activated();
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = Quaternion.Euler(rotation.eulerX + xAngle, rotation.eulerY + yAngle, rotation.eulerZ + zAngle);
        }
    }
}

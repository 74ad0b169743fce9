// Stand-in for Unity's GameObject, Component and Transform: components live on game objects in a parent/child tree.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool dontDestroyOnLoad;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        internal void Attach(Component c)
        {
            c.gameObjectRef = this;
            components.Add(c);
        }

        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (destroyed || value == activeSelfFlag) return;
            bool was = activeInHierarchy;
            activeSelfFlag = value;
            Host.ActiveChanged(this, was);
        }

        public T AddComponent<T>() where T : Component
        {
            // RequireComponent is not acted on here, unlike Unity, which also adds the components
            // it names.
            T c = (T)Activator.CreateInstance(typeof(T), true);
            Attach(c);
            Host.Added(c);
            return c;
        }

        public T GetComponent<T>()
        {
            // As in Unity: a type that is neither a component nor an interface is refused.
            if (!typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsInterface)
                throw new ArgumentException("GetComponent requires a Component type or an interface: " + typeof(T).Name);
            return GetComponents<T>().FirstOrDefault();
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return transform.Subtree(includeInactive).SelectMany(t => t.gameObject.GetComponents<T>()).ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.activeInHierarchy ? t.gameObject.GetComponent<T>() : default(T);
                if (c != null) return c;
            }
            return default(T);
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!Host.Send(new[] { this }, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            GameObject[] targets = transform.Subtree(false).Select(t => t.gameObject).ToArray();
            if (!Host.Send(targets, methodName, parameter) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// A name with slashes is matched as a whole name here, unlike Unity, which reads it as a
        /// path down the hierarchy.
        /// </summary>
        public static GameObject Find(string name) { return Host.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
        /// <summary>
        /// Any string is taken as a tag, so a tag that is not defined gives null or an empty array
        /// here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }
    }

    public class Component : Object
    {
        internal GameObject gameObjectRef;

        public GameObject gameObject { get { return gameObjectRef; } }
        public Transform transform { get { return gameObjectRef.transform; } }
        public override string name { get { return gameObjectRef.name; } set { gameObjectRef.name = value; } }

        public T GetComponent<T>() { return gameObjectRef.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObjectRef.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObjectRef.GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObjectRef.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObjectRef.GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObjectRef.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return gameObjectRef.GetComponentInParent<T>(); }
        public bool CompareTag(string tag) { return gameObjectRef.CompareTag(tag); }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            gameObjectRef.SendMessage(methodName, value, options);
        }

        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            gameObjectRef.BroadcastMessage(methodName, parameter, options);
        }
    }

    // The tree (parent and children) and a local rotation; there are no positions, nothing is drawn.
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentRef;

        public Quaternion localRotation { get; set; } = new Quaternion(0, 0, 0, 1);
        public Transform parent { get { return parentRef; } }
        internal Transform root { get { return parentRef == null ? this : parentRef.root; } }

        public void SetParent(Transform parent) { SetParent(parent, true); }
        /// <summary>
        /// worldPositionStays is ignored and localRotation is kept as it is, unlike Unity, which
        /// with true changes the local values so the world pose stays.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == parentRef) return;
            bool was = gameObject.activeInHierarchy;
            SetParentQuietly(parent);
            Host.ActiveChanged(gameObject, was);
        }

        internal void SetParentQuietly(Transform parent)
        {
            parentRef?.children.Remove(this);
            parentRef = parent;
            parent?.children.Add(this);
        }

        // This transform and everything below it, depth first; inactive branches left out unless asked for.
        internal IEnumerable<Transform> Subtree(bool includeInactive)
        {
            if (gameObject.destroyed || !includeInactive && !gameObject.activeInHierarchy) yield break;
            yield return this;
            foreach (Transform c in children.ToArray())
                foreach (Transform t in c.Subtree(includeInactive)) yield return t;
        }
    }
}

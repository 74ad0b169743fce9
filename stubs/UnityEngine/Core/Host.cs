// The host side of the Unity stand-in (no Unity counterpart): scenes, the frame loop, and the message calls Unity's player makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<Event> queuedEvents = new List<Event>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> messageCache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();
        static string pendingScene;
        internal static bool inFrame;
        internal static string activeScene = "";

        public static event Action FrameStarted;
        public static event Action FrameEnded;
        public static bool QuitRequested { get; set; }
        public static string Version { get; set; } = "1.0.0";

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        // Deferred to the end of the frame while one runs, as Unity does; at once otherwise.
        public static void LoadScene(string name)
        {
            if (inFrame) pendingScene = name;
            else DoLoadScene(name);
        }

        public static void QueueEvent(Event e) { queuedEvents.Add(e); }

        // Sends OnApplicationFocus(hasFocus) to the active scripts, as when the player window gains or loses focus.
        public static void ApplicationFocus(bool hasFocus) { Send(Live().Where(g => g.activeInHierarchy).ToArray(), "OnApplicationFocus", hasFocus); }

        public static void Tick()
        {
            inFrame = true;
            try
            {
                Time.BeginFrame();
                FrameStarted?.Invoke();
                foreach (MonoBehaviour b in Running())
                {
                    if (b.started || !b.isActiveAndEnabled) continue;
                    b.started = true;
                    if (Call(b, "Start", null) is IEnumerator routine) StartCoroutine(b, routine);
                }
                // One FixedUpdate runs per Tick here, where Unity runs it zero or more times a
                // frame to keep its fixed timestep.
                CallAll("FixedUpdate");
                CallAll("Update");
                foreach (Coroutine c in coroutines.ToArray())
                    if (c.Ready()) c.Step();
                coroutines.RemoveAll(c => c.done);
                RunInvokes();
                CallAll("LateUpdate");
                // Only the queued events and one Repaint reach OnGUI here; Unity also sends a
                // Layout event ahead of each event.
                List<Event> events = new List<Event>(queuedEvents) { new Event { type = EventType.Repaint } };
                queuedEvents.Clear();
                foreach (Event e in events)
                {
                    Event.current = e;
                    CallAll("OnGUI");
                }
                Event.current = null;
            }
            finally
            {
                inFrame = false;
            }
            foreach (Object o in pendingDestroy.ToArray()) DoDestroy(o);
            pendingDestroy.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                DoLoadScene(name);
            }
            FrameEnded?.Invoke();
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n; i++) Tick();
        }

        public static bool RunUntil(Func<bool> condition, double timeoutSeconds = 10)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > timeoutSeconds) return false;
                Tick();
                Thread.Sleep(2);
            }
            return true;
        }

        // Every live object gets OnApplicationQuit, OnDisable and OnDestroy; PlayerPrefs are saved; then all is cleared.
        public static void Quit()
        {
            Send(Live().Where(g => g.activeInHierarchy).ToArray(), "OnApplicationQuit", null);
            foreach (GameObject root in Live().Where(g => g.transform.parent == null).ToArray()) DoDestroy(root);
            PlayerPrefs.Save();
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingDestroy.Clear();
            queuedEvents.Clear();
            pendingScene = null;
            activeScene = "";
        }

        // Quit, then forget the PlayerPrefs cache and restart the clock: a fresh start for the next test.
        public static void Reset()
        {
            Quit();
            PlayerPrefs.Forget();
            Time.Reset();
            QuitRequested = false;
        }

        internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed); }

        // Scripts on active objects, in creation order, taken as a snapshot.
        static MonoBehaviour[] Running()
        {
            return Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
        }

        static void CallAll(string message)
        {
            foreach (MonoBehaviour b in Running())
                if (b.started && b.isActiveAndEnabled && Find(b.GetType(), message) != null) Call(b, message, null);
        }

        static void DoLoadScene(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject root in Live().Where(g => g.transform.parent == null && !g.dontDestroyOnLoad).ToArray()) DoDestroy(root);
            activeScene = name;
            build();
        }

        // ---- messages, found by reflection on the script's own classes (private or public), as Unity does

        static MethodInfo[] Find(Type type, string message)
        {
            Dictionary<string, MethodInfo[]> byName;
            if (!messageCache.TryGetValue(type, out byName)) messageCache[type] = byName = new Dictionary<string, MethodInfo[]>();
            MethodInfo[] found;
            if (!byName.TryGetValue(message, out found))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == message && m.GetParameters().Length <= 1 && !m.IsAbstract));
                byName[message] = found = list.Count == 0 ? null : list.ToArray();
            }
            return found;
        }

        // Calls the message with no argument or with the one given; an exception is logged, as Unity does.
        internal static object Call(Component target, string message, object arg)
        {
            MethodInfo[] methods = Find(target.GetType(), message);
            if (methods == null) return null;
            MethodInfo m = methods.FirstOrDefault(x => x.GetParameters().Length == (arg == null ? 0 : 1)) ?? methods[0];
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        // SendMessage/BroadcastMessage: every script on the given objects that has the method; true if any had it.
        internal static bool Send(GameObject[] targets, string message, object arg)
        {
            bool any = false;
            foreach (GameObject g in targets)
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (b.destroyed || Find(b.GetType(), message) == null) continue;
                    any = true;
                    Call(b, message, arg);
                }
            return any;
        }

        // ---- life cycle

        internal static void Added(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b == null || !c.gameObject.activeInHierarchy) return;
            b.awoken = true;
            Call(b, "Awake", null);
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) SetLive(b, true);
        }

        internal static void SetLive(Behaviour b, bool on)
        {
            if (b.live == on) return;
            b.live = on;
            Call(b, on ? "OnEnable" : "OnDisable", null);
        }

        // After SetActive or SetParent: Awake/OnEnable when the branch became active, OnDisable when it went inactive.
        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            if (go.activeInHierarchy == wasActive) return;
            if (wasActive)
            {
                foreach (Transform t in go.transform.Subtree(true).ToArray())
                {
                    StopCoroutines(c => c.owner.gameObject == t.gameObject);
                    foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>().ToArray()) SetLive(b, false);
                }
                return;
            }
            foreach (Transform t in go.transform.Subtree(false).ToArray())
                foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>().ToArray())
                {
                    if (b.destroyed || !t.gameObject.activeInHierarchy) continue;
                    if (!b.awoken)
                    {
                        b.awoken = true;
                        Call(b, "Awake", null);
                    }
                    if (b.enabled && !b.destroyed && t.gameObject.activeInHierarchy) SetLive(b, true);
                }
        }

        // Within a frame the object goes at the frame's end, as in Unity; outside one at once.
        internal static void Destroy(Object obj)
        {
            if (obj == null) return;
            if (inFrame)
            {
                if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
            }
            else DoDestroy(obj);
        }

        static void DoDestroy(Object obj)
        {
            if (obj == null) return;
            GameObject go = obj as GameObject;
            // A Transform stands for its GameObject here, so the whole branch goes; Unity refuses
            // to destroy a Transform and logs an error instead.
            if (go == null && obj is Transform) go = ((Transform)obj).gameObject;
            if (go != null)
            {
                Transform[] tree = go.transform.Subtree(true).ToArray();
                foreach (Transform t in tree)
                    foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>().ToArray()) SetLive(b, false);
                foreach (Transform t in tree)
                {
                    foreach (Component c in t.gameObject.components.ToArray()) DestroyComponent(c);
                    t.gameObject.destroyed = true;
                    objects.Remove(t.gameObject);
                }
                go.transform.parent?.children.Remove(go.transform);
                return;
            }
            Component comp = obj as Component;
            if (comp != null)
            {
                if (comp is Behaviour) SetLive((Behaviour)comp, false);
                DestroyComponent(comp);
                comp.gameObject.components.Remove(comp);
                return;
            }
            obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            StopCoroutines(x => x.owner == c);
            invokes.RemoveAll(i => i.owner == c);
            if (c is Behaviour && ((Behaviour)c).awoken) Call(c, "OnDestroy", null);
            c.destroyed = true;
        }

        // GameObjects or components of the type on active objects.
        internal static IEnumerable<Object> FindObjects(Type type)
        {
            IEnumerable<GameObject> gos = Live().Where(g => g.activeInHierarchy);
            if (type == typeof(GameObject)) return gos.Cast<Object>();
            return gos.SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).Cast<Object>();
        }

        // ---- coroutines and Invoke

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(owner, routine);
            coroutines.Add(c);
            c.Step();
            return c;
        }

        internal static void StopCoroutines(Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in coroutines.Where(which).ToArray())
            {
                c.done = true;
                coroutines.Remove(c);
            }
        }

        internal sealed class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float time;
            internal float repeatRate;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time, float repeatRate)
        {
            invokes.Add(new Invocation { owner = owner, method = method, time = Time.Now + time, repeatRate = repeatRate });
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || Time.time < i.time) continue;
                if (i.repeatRate < 0) invokes.Remove(i);
                else i.time += Math.Max(i.repeatRate, 0.0001f);
                Call(i.owner, i.method, null);
            }
        }

        // ---- Instantiate: a copy of the object's branch, fields copied as Unity serializes them, references inside the branch pointing at the copies

        internal static Object Clone(Object original, Transform parent)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map, 0);
            copy.name = source.name + "(Clone)";
            if (parent != null) copy.transform.SetParentQuietly(parent);
            ActiveChanged(copy, false);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            copy.activeSelfFlag = source.activeSelfFlag;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                Component d = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(d);
                if (c is Behaviour) ((Behaviour)d).enabled = ((Behaviour)c).enabled;
                map[c] = d;
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, map).transform.SetParentQuietly(copy.transform);
            return copy;
        }

        // Unity copies the fields it serializes (public or [SerializeField], not [NonSerialized] or readonly); the stand-ins' fields are all copied.
        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool standIn = t.Assembly == typeof(Host).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!standIn && (f.IsInitOnly || f.IsNotSerialized || !f.IsPublic && !f.IsDefined(typeof(SerializeField), false))) continue;
                    object value;
                    if (CopyValue(f.GetValue(from), standIn, map, depth, out value)) f.SetValue(to, value);
                }
            }
        }

        // False when Unity would not serialize the value (a dictionary, a delegate...): the copy keeps its own.
        static bool CopyValue(object v, bool standIn, Dictionary<Object, Object> map, int depth, out object copy)
        {
            copy = v;
            // Every value type is copied as it stands here, while Unity skips a custom struct
            // field not marked [Serializable]. A null class field also stays null here, where
            // Unity's serializer gives the copy a new instance of a [Serializable] class.
            if ((object)v == null || v is string || v.GetType().IsValueType) return true;
            if (v is Object)
            {
                Object mapped;
                if (map.TryGetValue((Object)v, out mapped)) copy = mapped;
                return true;
            }
            Type type = v.GetType();
            if (v is Delegate || depth > 10) return standIn;
            if (v is Array || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList source = (IList)v;
                IList list = v is Array ? Array.CreateInstance(type.GetElementType(), source.Count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < source.Count; i++)
                {
                    object item;
                    if (!CopyValue(source[i], standIn, map, depth + 1, out item)) item = null;
                    if (v is Array) list[i] = item;
                    else list.Add(item);
                }
                copy = list;
                return true;
            }
            if (!type.IsSerializable || type.Assembly == typeof(object).Assembly) return standIn;
            copy = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true) : FormatterServices.GetUninitializedObject(type);
            CopyFields(v, copy, map, depth + 1);
            return true;
        }
    }
}

// The frame loop of the engine stand-in (Unity's player loop, not a Unity class): keeps the live objects,
// calls MonoBehaviour messages by name, runs coroutines, Invoke and Destroy, loads the scenes that the
// host registers and fills unset references after a scene's builder has run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame advances game time by this fixed step, unlike Unity, where the step follows
        /// the real duration of each frame.
        /// </summary>
        public const float FrameTime = 1f / 30f;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly List<Action> posted = new List<Action>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static bool building;
        static int serial, order;
        internal static AsyncOperation pendingScene;

        /// <summary>Where Debug.Log and the printed exceptions go.</summary>
        public static TextWriter Out = Console.Out;
        public static bool QuitRequested { get; internal set; }
        public static string ActiveScene { get; private set; } = "";
        public static int FrameCount { get; private set; }

        class InvokeCall { public MonoBehaviour owner; public string method; public float at; }

        public static void RegisterScene(string name, Action builder) { builders[name] = builder; }

        /// <summary>Forgets every object, coroutine and scene: a new run in the same process (tests).</summary>
        public static void Reset()
        {
            foreach (var g in objects.ToArray()) MarkDestroyed(g);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); posted.Clear();
            builders.Clear(); pendingScene = null; QuitRequested = false; ActiveScene = ""; FrameCount = 0;
            Time.Reset(); Input.touches.Clear(); PlayerPrefs.Reload();
        }

        /// <summary>Runs an action at the end of the next frame (callbacks of outside code).</summary>
        public static void Post(Action action) { posted.Add(action); }

        internal static void Register(GameObject g) { g.serial = ++serial; objects.Add(g); }

        /// <summary>The scene's live objects, in creation order (the host's view of the loaded objects).</summary>
        public static IEnumerable<GameObject> Objects { get { return SceneObjects(); } }

        /// <summary>Calls a message such as OnTriggerEnter on a component, as the physics would.</summary>
        public static void Message(Component c, string name, object arg) { CallMessageTyped(c, name, arg); }

        static void CallMessageTyped(Component c, string name, object arg)
        {
            for (Type t = c.GetType(); t != null; t = t.BaseType)
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var ps = mi.GetParameters();
                    if (mi.Name != name || ps.Length != 1 || !ps[0].ParameterType.IsInstanceOfType(arg)) continue;
                    try { mi.Invoke(c, new[] { arg }); }
                    catch (TargetInvocationException ex) { LogException(ex.InnerException); }
                    return;
                }
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (var g in objects.ToArray()) if (!g.destroyed && !g.isAsset) yield return g;
        }
        internal static IEnumerable<Component> SceneComponents(Type type, bool includeInactive)
        {
            foreach (var g in SceneObjects())
            {
                if (!includeInactive && !g.activeInHierarchy) continue;
                foreach (var c in g.components.ToArray()) if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        /// <summary>Marks a tree as a prefab: kept out of Find, messages and scene unloads until Instantiate copies it.</summary>
        public static GameObject MakePrefab(GameObject g)
        {
            foreach (Transform t in g.GetComponentsInChildren<Transform>(true)) t.gameObject.isAsset = true;
            return g;
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                mb.order = ++order;
                behaviours.Add(mb);
                if (!building && !c.gameObject.isAsset && c.gameObject.activeInHierarchy) Awake(mb);
            }
        }

        internal static void Adopt(GameObject copy)
        {
            foreach (var t in copy.GetComponentsInChildren<Transform>(true))
                foreach (var c in t.gameObject.components)
                    if (c is MonoBehaviour mb) { mb.order = ++order; behaviours.Add(mb); }
            if (!building) AwakeTree(copy);
        }

        internal static void AwakeTree(GameObject g)
        {
            if (building || g.isAsset) return;
            foreach (var mb in g.GetComponentsInChildren<MonoBehaviour>(false)) if (!mb.awoken) Awake(mb);
        }

        static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken) return;
            mb.awoken = true;
            // Only Awake is called here. Unity calls OnEnable right after Awake on an active
            // object, and this stub never calls OnEnable, OnDisable or OnDestroy.
            CallMessage(mb, "Awake");
        }

        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
        internal static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            if (methodCache.TryGetValue(key, out var m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length <= 1 && (m == null || mi.GetParameters().Length == 0)) m = mi;
            methodCache[key] = m;
            return m;
        }

        /// <summary>Calls a message by name; an exception is printed as Unity logs it, and the caller goes on.</summary>
        internal static object CallMessage(Component c, string name, params object[] args)
        {
            var m = FindMethod(c.GetType(), name);
            if (m == null) return null;
            try
            {
                object r = m.Invoke(c, m.GetParameters().Length == 0 ? null : args.Length > 0 ? args : new object[] { null });
                if (r is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e, null);
                return r;
            }
            catch (TargetInvocationException ex) { LogException(ex.InnerException); return null; }
        }

        /// <summary>
        /// Only the exception's type and message are printed, plus the first trace line that is
        /// outside reflection and this class. Unity's Debug.LogException logs the whole stack
        /// trace.
        /// </summary>
        public static void LogException(Exception ex)
        {
            Out.WriteLine("[Exception] " + ex.GetType().Name + ": " + ex.Message);
            string trace = ex.StackTrace ?? "";
            foreach (var line in trace.Split('\n'))
                if (!line.Contains("System.Reflection") && !line.Contains("UnityEngine.Engine")) { Out.WriteLine("  " + line.Trim()); break; }
        }

        // --- coroutines ---
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var co = new Coroutine { owner = owner, methodName = name, root = routine };
            if (routine == null) { co.done = true; return co; }
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }
        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (var co in coroutines) if (co.owner == owner && (name == null || co.methodName == name)) co.stopped = true;
        }
        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var co in coroutines) if (co.owner == owner && co.root == routine) co.stopped = true;
        }

        static bool Alive(Coroutine co)
        {
            return !co.stopped && !co.done && co.owner != null && co.owner.gameObject.activeInHierarchy;
        }

        // Runs the coroutine until it waits on something not yet ready.
        static void Step(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                if (!Alive(co)) break;
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { LogException(ex); co.done = true; break; }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { co.stack.Push(nested); continue; }
                co.waitingOn = y;
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                return;
            }
            co.done = true;
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object w = co.waitingOn;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w is WaitForSeconds) return Time.time >= co.resumeAt - 1e-4f;
            if (w is Coroutine other) return other.done || other.stopped;
            if (w is AsyncOperation op) return op.isDone;
            if (w is CustomYieldInstruction cy) return !cy.keepWaiting;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in coroutines.ToArray())
            {
                // As in Unity, deactivating the object (or destroying it) ends its coroutines.
                if (!Alive(co)) { co.stopped = true; continue; }
                if ((co.started || endOfFrame) && Ready(co, endOfFrame)) Step(co);
            }
            coroutines.RemoveAll(c => c.done || c.stopped || c.owner == null);
        }

        // --- Invoke ---
        internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add(new InvokeCall { owner = owner, method = method, at = Time.time + delay });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method) { invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method)); }
        internal static bool IsInvoking(MonoBehaviour owner, string method) { return invokes.Exists(i => i.owner == owner && i.method == method); }

        // --- Destroy ---
        internal static void ScheduleDestroy(Object obj, float t) { destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }
        /// <summary>
        /// Nothing here calls OnDestroy or OnDisable on the destroyed objects, unlike Unity.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject g) { g.transform.SetParentRaw(null); MarkDestroyed(g); objects.Remove(g); }
            else if (obj is Transform) DestroyNow(((Component)obj).gameObject);
            else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); if (c is MonoBehaviour mb) behaviours.Remove(mb); }
            else obj.destroyed = true;
        }
        static void MarkDestroyed(GameObject g)
        {
            g.destroyed = true;
            foreach (var c in g.components) { c.destroyed = true; if (c is MonoBehaviour mb) behaviours.Remove(mb); }
            foreach (var child in g.transform.children.ToArray()) { MarkDestroyed(child.gameObject); objects.Remove(child.gameObject); }
        }

        // --- the frame ---
        public static void Frame()
        {
            FrameCount++;
            // A frame runs, in this fixed order, Start, Update, coroutines, Invoke, LateUpdate,
            // end-of-frame coroutines, scene activation, due destroys and posted actions. Unlike
            // Unity, it has no FixedUpdate, physics or rendering step. Scripts run in the order
            // their components were added, not by a script execution order.
            foreach (var mb in behaviours.ToArray())
                if (Runs(mb) && !mb.started) { mb.started = true; CallMessage(mb, "Start"); }
            foreach (var co in coroutines) co.started = true;
            foreach (var mb in behaviours.ToArray()) if (Runs(mb) && mb.started) CallMessage(mb, "Update");
            RunCoroutines(false);
            foreach (var inv in invokes.ToArray())
            {
                if (!invokes.Contains(inv) || Time.time < inv.at - 1e-4f) continue;
                invokes.Remove(inv);
                if (inv.owner == null) { invokes.Remove(inv); continue; }
                var m = FindMethod(inv.owner.GetType(), inv.method);
                if (m == null) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                else CallMessage(inv.owner, inv.method);
            }
            foreach (var mb in behaviours.ToArray()) if (Runs(mb) && mb.started) CallMessage(mb, "LateUpdate");
            RunCoroutines(true);
            // A scene activates at the end of the frame; what its Awake destroys goes with this frame.
            if (pendingScene != null) pendingScene.Advance();
            foreach (var d in destroyQueue.ToArray())
                if (Time.time >= d.Value - 1e-4f) { destroyQueue.Remove(d); if (d.Key) DestroyNow(d.Key); }
            var calls = posted.ToArray(); posted.Clear();
            foreach (var a in calls)
            {
                try { a(); } catch (Exception ex) { LogException(ex); }
            }
            Input.EndFrame();
            PlayerPrefs.Flush();
            Time.Advance(FrameTime);
        }

        static bool Runs(MonoBehaviour mb) { return mb.awoken && !mb.destroyed && mb.enabled && !mb.gameObject.isAsset && mb.gameObject.activeInHierarchy; }

        /// <summary>Runs frames for the given game time.</summary>
        public static void Run(float seconds)
        {
            int frames = Mathf.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames && !QuitRequested; i++) Frame();
        }

        // --- scenes ---
        internal static AsyncOperation BeginLoad(string name)
        {
            if (!builders.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            var op = new AsyncOperation { sceneName = name };
            pendingScene = op;
            return op;
        }

        /// <summary>Loads a scene at once, as the start does for the first one.</summary>
        public static void LoadScene(string name)
        {
            var op = BeginLoad(name);
            if (op != null) Activate(op);
        }

        internal static void Activate(AsyncOperation op)
        {
            if (pendingScene == op) pendingScene = null;
            foreach (var g in objects.ToArray())
                if (!g.destroyed && !g.isAsset && g.transform.parent == null && !g.keepOnLoad) DestroyNow(g);
            foreach (var co in coroutines) if (co.owner == null) co.stopped = true;
            invokes.RemoveAll(i => i.owner == null);
            ActiveScene = op.sceneName;
            int firstNew = serial;
            building = true;
            try { builders[op.sceneName](); FillReferences(firstNew); }
            finally { building = false; }
            op.Done();
            foreach (var mb in behaviours.ToArray())
                if (!mb.awoken && !mb.gameObject.isAsset && mb.gameObject.activeInHierarchy) Awake(mb);
        }

        // The stand-in for the scene file: unset references of the new scene's game components get an object.
        static void FillReferences(int firstNew)
        {
            // Unity leaves a serialized Object field that the scene does not set as null. This
            // stub fills every such public or [SerializeField] field on the new objects'
            // non-engine components. A game component type gets the first matching live component
            // in the scene. Otherwise a component or GameObject type gets a new child named after
            // the field, and any other type gets a new instance. New components are queued so that
            // their own fields are filled too.
            var queue = new Queue<Component>();
            foreach (var g in objects.ToArray())
                if (g.serial > firstNew) foreach (var c in g.components) queue.Enqueue(c);
            var done = new HashSet<Component>();
            while (queue.Count > 0)
            {
                var c = queue.Dequeue();
                if (!done.Add(c) || IsEngineType(c.GetType())) continue;
                for (Type t = c.GetType(); t != null && !IsEngineType(t); t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                        if (!typeof(Object).IsAssignableFrom(f.FieldType) || f.FieldType.IsAbstract) continue;
                        if (f.GetValue(c) is Object existing && existing != null) continue;
                        Object value = MakeFor(c, f, queue);
                        if (value != null) f.SetValue(c, value);
                    }
                }
            }
        }

        static bool IsEngineType(Type t) { return t.Assembly == typeof(Engine).Assembly; }

        static Object MakeFor(Component c, FieldInfo f, Queue<Component> queue)
        {
            Type ft = f.FieldType;
            if (typeof(Component).IsAssignableFrom(ft) && !IsEngineType(ft))
            {
                foreach (var found in SceneComponents(ft, true)) return found;
            }
            if (typeof(Component).IsAssignableFrom(ft) || ft == typeof(GameObject))
            {
                var child = new GameObject(f.Name);
                child.transform.SetParentRaw(c.transform);
                child.isAsset = c.gameObject.isAsset;
                if (ft == typeof(GameObject)) return child;
                var comp = ft == typeof(Transform) ? child.transform : ft == typeof(RectTransform) ? child.ToRect() : child.AddComponent(ft);
                queue.Enqueue(comp);
                return comp;
            }
            var asset = (Object)Activator.CreateInstance(ft, true);
            asset.name = f.Name;
            return asset;
        }
    }
}

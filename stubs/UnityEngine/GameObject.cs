// Stand-in for UnityEngine.GameObject: name, tag, active flags, components and the clone used by Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool keepOnLoad;
        internal bool isAsset;
        internal int serial;
        /// <summary>
        /// Tag and layer are plain fields here, so an undefined tag or a layer outside 0 to 31 is
        /// stored as given. Unity's setters reject both with an error.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) { this.name = name; AddComponentInternal(new Transform()); Engine.Register(this); }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (var t in components) AddComponent(t);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfFlag) return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }
        public bool CompareTag(string t) { return tag == t; }

        /// <summary>
        /// Activating only awakes components that are not yet awoken. Unity also calls OnEnable
        /// here, and OnDisable on deactivation, which this stub never does.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            activeSelfFlag = value;
            if (value) Engine.AwakeTree(this);
        }

        Component AddComponentInternal(Component c)
        {
            c.owner = this;
            c.name = name;
            components.Add(c);
            return c;
        }
        /// <summary>
        /// Unlike Unity, this adds no [RequireComponent] dependencies and does not check
        /// [DisallowMultipleComponent].
        /// </summary>
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform)) return ToRect();
            var c = (Component)Activator.CreateInstance(type, true);
            AddComponentInternal(c);
            Engine.ComponentAdded(c);
            return c;
        }
        // A UI object's Transform is a RectTransform: the plain one is swapped, keeping its place and children.
        internal RectTransform ToRect()
        {
            if (components[0] is RectTransform r) return r;
            Transform old = transform;
            var rt = new RectTransform { owner = this };
            rt.localPositionValue = old.localPositionValue; rt.localRotationValue = old.localRotationValue; rt.localScale = old.localScale;
            Transform p = old.parentValue;
            int index = p != null ? p.children.IndexOf(old) : -1;
            if (p != null) p.children[index] = rt;
            rt.parentValue = p;
            foreach (var c in old.children) { c.parentValue = rt; rt.children.Add(c); }
            components[0] = rt;
            old.destroyed = true;
            return rt;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (var c in components) if (!c.destroyed && c.GetType().Name == type) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in components) if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            Collect(this, includeInactive, results);
        }
        static void Collect<T>(GameObject g, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !g.activeInHierarchy) return;
            foreach (var c in g.components) if (!c.destroyed && c is T t) list.Add(t);
            foreach (Transform child in g.transform.children.ToArray()) Collect(child.gameObject, includeInactive, list);
        }
        /// <summary>
        /// Inactive objects are searched too. Unity's GetComponentInParent without includeInactive
        /// returns only components on active objects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        /// <summary>
        /// If no component has a method of that name, nothing happens here. Unity's SendMessage by
        /// default logs that the message has no receiver.
        /// </summary>
        public void SendMessage(string methodName) { foreach (var c in components.ToArray()) Engine.CallMessage(c, methodName); }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split('/');
                foreach (var g in Engine.SceneObjects())
                {
                    if (g.transform.parent != null || g.name != parts[0] || !g.activeInHierarchy) continue;
                    Transform t = parts.Length == 1 ? g.transform : g.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (var g in Engine.SceneObjects()) if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
        /// <summary>
        /// An undefined tag gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (var g in Engine.SceneObjects()) if (g.tag == tag && g.activeInHierarchy) return g;
            return null;
        }

        // Instantiate: copies the tree, then points fields that pointed inside the original at the copy's parts.
        internal GameObject CloneTree(Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyNode(this, map);
            copy.name = name + "(Clone)";
            foreach (var kv in map)
                if (kv.Value is Component c && !(c is Transform)) Remap(c, map);
            if (parent != null) copy.transform.SetParent(parent, false);
            Engine.Adopt(copy);
            return copy;
        }

        static GameObject CopyNode(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name);
            g.tag = src.tag;
            g.layer = src.layer;
            g.activeSelfFlag = src.activeSelfFlag;
            map[src] = g;
            Transform st = src.transform;
            if (st is RectTransform srt) { var r = g.ToRect(); r.anchoredPosition = srt.anchoredPosition; r.sizeDelta = srt.sizeDelta; r.pivot = srt.pivot; }
            Transform gt = g.transform;
            gt.localPositionValue = st.localPositionValue;
            gt.localRotationValue = st.localRotationValue;
            gt.localScale = st.localScale;
            map[st] = gt;
            for (int i = 1; i < src.components.Count; i++)
            {
                Component sc = src.components[i];
                if (sc.destroyed) continue;
                // MemberwiseClone copies every field, including private and non-serialized ones.
                // Remap then replaces only Object references, Object arrays and lists, and
                // UnityEvents, so all other lists and arrays stay shared with the original.
                // Unity's Instantiate copies serialized fields only and gives the copy its own
                // collections.
                var cc = sc.ShallowCopy();
                cc.owner = g;
                cc.destroyed = false;
                g.components.Add(cc);
                map[sc] = cc;
            }
            foreach (Transform child in st.children)
            {
                GameObject cg = CopyNode(child.gameObject, map);
                cg.transform.SetParentRaw(gt);
            }
            return g;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v == null) continue;
                    if (v is Object o)
                    {
                        if (map.TryGetValue(o, out Object n)) f.SetValue(c, n);
                    }
                    else if (v is Events.UnityEventBase ev)
                    {
                        f.SetValue(c, ev.CopyPersistent());
                    }
                    else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
                    {
                        var na = (Array)arr.Clone();
                        for (int i = 0; i < na.Length; i++)
                            if (na.GetValue(i) is Object e && map.TryGetValue(e, out Object n)) na.SetValue(n, i);
                        f.SetValue(c, na);
                    }
                    else if (v is IList list && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
                    {
                        var nl = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object e in list) nl.Add(e is Object eo && map.TryGetValue(eo, out Object n) ? n : e);
                        f.SetValue(c, nl);
                    }
                }
            }
        }
    }
}

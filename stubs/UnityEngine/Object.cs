// Stand-in for UnityEngine.Object: names, null-equality of destroyed objects, Instantiate, Destroy,
// DontDestroyOnLoad and FindObjectOfType over the objects of the running frame loop (Engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of the stub's engine objects. A destroyed object compares equal to null and converts to
    /// false. Instantiate clones GameObjects and components through GameObject.CloneTree and copies
    /// assets member by member. Destroy and the Find methods hand off to the Engine frame loop.
    /// </summary>
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : (other == null && destroyed); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        // Assets (Sprite, Material, ...) are copied as they are; GameObjects and components with their tree.
        protected virtual Object CloneAsset() { return (Object)MemberwiseClone(); }

        /// <summary>
        /// A null original ends in a NullReferenceException from CloneAsset here, while Unity
        /// throws an ArgumentException.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) return go.CloneTree(null);
            if (original is Component c) return FindClone(c, c.gameObject.CloneTree(null));
            return original.CloneAsset();
        }
        public static Object Instantiate(Object original, Transform parent)
        {
            Object o = Instantiate(original);
            GameObject g = o as GameObject ?? (o as Component)?.gameObject;
            if (g != null && parent != null) g.transform.SetParent(parent, false);
            return o;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object o = Instantiate(original);
            GameObject g = o as GameObject ?? (o as Component)?.gameObject;
            if (g != null) { g.transform.position = position; g.transform.rotation = rotation; }
            return o;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            Object o = Instantiate(original, parent);
            GameObject g = o as GameObject ?? (o as Component)?.gameObject;
            if (g != null) { g.transform.position = position; g.transform.rotation = rotation; }
            return o;
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }

        static Object FindClone(Component c, GameObject root)
        {
            int i = c.gameObject.components.IndexOf(c);
            return root.components[i];
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            Engine.DestroyNow(obj);
        }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.gameObject;
            if (g != null) g.transform.root.gameObject.keepOnLoad = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (var c in Engine.SceneComponents(type, false)) return c;
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object[] FindObjectsOfType(Type type) { return new List<Object>(Engine.SceneComponents(type, false)).ToArray(); }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (var c in Engine.SceneComponents(typeof(T), false)) list.Add((T)(Object)c);
            return list.ToArray();
        }
    }
}

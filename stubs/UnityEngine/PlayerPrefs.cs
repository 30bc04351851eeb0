// Stand-in for Unity's PlayerPrefs (kept in prefs.json in the data folder, so a second run continues the
// first) and JsonUtility (public and [SerializeField] fields).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    /// <summary>
    /// Preferences are held as JSON nodes in a dictionary that is loaded from prefs.json on first
    /// access. Set marks the dictionary dirty, and Save writes all of it back at once. JsonUtility
    /// converts objects to and from JSON by reflecting over their fields. It recurses through
    /// enums, primitives, strings, arrays and lists, and treats any other type as an object of
    /// fields.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonNode> values;
        static string loadedFrom;
        static bool dirty;

        static Dictionary<string, JsonNode> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, JsonNode>();
                    loadedFrom = Path.Combine(Application.persistentDataPath, "prefs.json");
                    if (File.Exists(loadedFrom))
                        foreach (var kv in JsonNode.Parse(File.ReadAllText(loadedFrom)).AsObject())
                            values[kv.Key] = kv.Value?.DeepClone();
                }
                return values;
            }
        }

        /// <summary>Writes what changed, then forgets it, so the next read comes from the file, as in a new run.</summary>
        public static void Reload() { Flush(); values = null; }

        static void Set(string key, JsonNode value) { Values[key] = value; dirty = true; }

        // Changes are written once at the end of the frame that made them, not on every Set.
        internal static void Flush() { if (dirty) Save(); }

        public static void Save()
        {
            if (values == null) return;
            var obj = new JsonObject();
            foreach (var kv in values) obj[kv.Key] = kv.Value?.DeepClone();
            File.WriteAllText(loadedFrom, obj.ToJsonString(new JsonSerializerOptions { WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
            dirty = false;
        }

        public static void SetInt(string key, int value) { Set(key, JsonValue.Create(value)); }
        public static void SetFloat(string key, float value) { Set(key, JsonValue.Create(value)); }
        public static void SetString(string key, string value) { Set(key, JsonValue.Create(value ?? "")); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out var v) && v is JsonValue j && j.TryGetValue(out int i) ? i : defaultValue;
        }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            return Values.TryGetValue(key, out var v) && v is JsonValue j && j.TryGetValue(out float f) ? f : defaultValue;
        }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out var v) && v is JsonValue j && j.TryGetValue(out string s) ? s : defaultValue;
        }
        public static void DeleteKey(string key) { if (Values.Remove(key)) dirty = true; }
    }

    public static class JsonUtility
    {
        public static string ToJson(object obj) { return obj == null ? "" : ToNode(obj, obj.GetType()).ToJsonString(); }
        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            return FromNode(JsonNode.Parse(json), type);
        }

        /// <summary>
        /// Fields are chosen only by visibility, [SerializeField] and [NonSerialized]. Unity also
        /// skips fields whose class or struct type lacks [Serializable], but this stub writes and
        /// reads them.
        /// </summary>
        static IEnumerable<FieldInfo> Fields(Type t)
        {
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsNotSerialized && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null)) yield return f;
        }

        static JsonNode ToNode(object v, Type t)
        {
            if (v == null) return t == typeof(string) ? JsonValue.Create("") : null;
            if (t.IsEnum) return JsonValue.Create(Convert.ToInt32(v));
            if (t.IsPrimitive || t == typeof(string) || t == typeof(decimal)) return JsonSerializer.SerializeToNode(v, v.GetType());
            if (v is IList list)
            {
                Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var arr = new JsonArray();
                foreach (var e in list) arr.Add(ToNode(e, et));
                return arr;
            }
            var obj = new JsonObject();
            foreach (var f in Fields(t)) obj[f.Name] = ToNode(f.GetValue(v), f.FieldType);
            return obj;
        }

        static object FromNode(JsonNode n, Type t)
        {
            if (n == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsEnum) return Enum.ToObject(t, n.GetValue<int>());
            if (t.IsPrimitive || t == typeof(string) || t == typeof(decimal)) return n.Deserialize(t);
            if (t.IsArray)
            {
                var arr = n.AsArray();
                var a = Array.CreateInstance(t.GetElementType(), arr.Count);
                for (int i = 0; i < arr.Count; i++) a.SetValue(FromNode(arr[i], t.GetElementType()), i);
                return a;
            }
            if (typeof(IList).IsAssignableFrom(t))
            {
                var l = (IList)Activator.CreateInstance(t);
                foreach (var e in n.AsArray()) l.Add(FromNode(e, t.GetGenericArguments()[0]));
                return l;
            }
            object o = Activator.CreateInstance(t, true);
            var obj = n.AsObject();
            foreach (var f in Fields(t))
                if (obj.TryGetPropertyValue(f.Name, out var fn)) f.SetValue(o, FromNode(fn, f.FieldType));
            return o;
        }
    }
}

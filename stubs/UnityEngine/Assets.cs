// Stand-ins for Unity's assets and the parts the renderer, audio and animation systems use: Texture2D,
// Sprite, Material, AudioClip, Renderer, Camera, Light, Animator, AudioSource, colliders, Gizmos and
// the inspector attributes. Nothing is drawn, played or animated; each keeps what the game sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    /// <summary>
    /// These keep none of their arguments, unlike Unity, where Header, Range and Tooltip expose
    /// header, min and max, and tooltip.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        byte[] png;
        public Texture2D() : this(2, 2) { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear) : this(width, height) { }

        /// <summary>Keeps the bytes; the size comes from the PNG header.</summary>
        public bool LoadImage(byte[] data)
        {
            // Only data carrying the PNG signature letters loads; JPEG data returns false here,
            // unlike Unity, which loads PNG and JPEG.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            png = data;
            width = ReadInt(data, 16);
            height = ReadInt(data, 20);
            return true;
        }
        static int ReadInt(byte[] b, int at) { return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3]; }

        /// <summary>
        /// Copies nothing and only drops the loaded bytes, so EncodeToPNG then gives a blank white
        /// picture, unlike Unity, which copies the screen's pixels.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { png = null; }
        public void Apply() { }

        /// <summary>The loaded picture, or a blank white PNG of this size.</summary>
        public byte[] EncodeToPNG()
        {
            // Loaded bytes come back unchanged, unlike Unity, which encodes the texture's current
            // pixels.
            if (png != null) return (byte[])png.Clone();
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
            {
                var row = new byte[1 + width * 3];
                for (int i = 1; i < row.Length; i++) row[i] = 255;
                for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
            }
            var ms = new MemoryStream();
            ms.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var ihdr = new byte[13];
            WriteInt(ihdr, 0, width); WriteInt(ihdr, 4, height);
            ihdr[8] = 8; ihdr[9] = 2;
            Chunk(ms, "IHDR", ihdr);
            Chunk(ms, "IDAT", raw.ToArray());
            Chunk(ms, "IEND", new byte[0]);
            return ms.ToArray();
        }
        static void WriteInt(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[8];
            WriteInt(head, 0, data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8; i++) crc = Crc(crc, head[i]);
            foreach (byte b in data) crc = Crc(crc, b);
            var c = new byte[4];
            WriteInt(c, 0, (int)~crc);
            s.Write(c, 0, 4);
        }
        static uint Crc(uint crc, byte b)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            return crc;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, name = texture != null ? texture.name : "" };
        }
    }


    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Material() { }
        public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        bool instanced;
        public bool enabled = true;

        void SetShared(Material m) { if (shared.Length == 0) shared = new Material[1]; shared[0] = m; }
        // As in Unity, reading material(s) gives this renderer its own copies.
        void Instance()
        {
            if (instanced) return;
            instanced = true;
            for (int i = 0; i < shared.Length; i++)
                if (shared[i] != null) shared[i] = new Material(shared[i]) { name = shared[i].name + " (Instance)" };
        }
        public Material material
        {
            get { Instance(); return shared.Length > 0 ? shared[0] : null; }
            set { SetShared(value); }
        }
        public Material[] materials
        {
            get { Instance(); return (Material[])shared.Clone(); }
            set { shared = (Material[])value.Clone(); }
        }
        internal override Component ShallowCopy()
        {
            var r = (Renderer)base.ShallowCopy();
            r.shared = (Material[])shared.Clone();
            r.instanced = false;
            return r;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public static Camera main
        {
            get
            {
                // Only the tag and activeInHierarchy are checked, unlike Unity, which also
                // requires the Camera component to be enabled.
                foreach (var g in Engine.SceneObjects())
                    if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null) return g.GetComponent<Camera>();
                return null;
            }
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public Color color = Color.white;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        /// <summary>The triggers set, in order (the stand-in keeps them; nothing animates).</summary>
        public List<string> triggers = new List<string>();
        public float speed = 1f;

        public void SetTrigger(string name) { triggers.Add(name); parameters[name] = true; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out var v) && v is bool b && b; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out var v) && v is int i ? i : 0; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out var v) && v is float f ? f : 0f; }
        public void SetLayerWeight(int layerIndex, float weight) { parameters["layer" + layerIndex] = weight; }
        public void Play(string stateName) { parameters["state"] = stateName; }
        internal override Component ShallowCopy()
        {
            var a = (Animator)base.ShallowCopy();
            a.parameters = new Dictionary<string, object>(parameters);
            a.triggers = new List<string>(triggers);
            return a;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool playOnAwake = true;
        public bool isPlaying { get; private set; }
        /// <summary>The clip last started, with PlayOneShot or Play.</summary>
        public AudioClip lastPlayed { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop, unlike Unity, where it turns false when a clip that
        /// does not loop finishes.
        /// </summary>
        public void Play() { isPlaying = clip != null; lastPlayed = clip; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
        public void PlayOneShot(AudioClip clip, float volumeScale) { lastPlayed = clip; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }
    public class BoxCollider : Collider { }
    public class CapsuleCollider : Collider { }

    public class Collision
    {
        public Collision(Collider collider) { this.collider = collider; }
        public Collider collider { get; private set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}

namespace UnityEngine.Assertions
{
    /// <summary>
    /// Empty here, unlike Unity's Assert, which offers IsTrue, AreEqual and other checks.
    /// </summary>
    public static class Assert
    {
    }
}

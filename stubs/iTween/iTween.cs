// Replacement for the iTween tweening library: Hash and the tweens the game starts (ScaleTo, MoveTo,
// RotateTo), run over game time with easetype and loopType; a tween is a component on its target.
using System.Collections;
using UnityEngine;

/// <summary>
/// Launch removes any running tween of the same kind from the target and adds a fresh component.
/// That component records the current value as its start, and takes its end from the hash's scale,
/// position or rotation, with any x, y or z key overriding one axis. After the delay, Update eases
/// between the two every frame, and a tween that does not loop destroys itself when it ends.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutCubic, easeInOutQuad, easeOutQuad, easeInQuad, easeInOutSine }
    public enum LoopType { none, loop, pingPong }

    enum Kind { Scale, Move, Rotate }
    Kind kind;
    Vector3 from, to;
    float duration = 1f, delay, elapsed;
    bool local;
    EaseType ease = EaseType.easeInOutCubic;
    LoopType loop = LoopType.none;

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        // An odd trailing argument is silently dropped here, unlike iTween, which logs an error
        // and returns null for an odd count.
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i].ToString().ToLowerInvariant()] = args[i + 1];
        return h;
    }

    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }
    public static void Stop(GameObject target) { foreach (var t in target.GetComponents<iTween>()) Destroy(t); }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        foreach (var old in target.GetComponents<iTween>()) if (old.kind == kind) DestroyImmediate(old);
        var t = target.AddComponent<iTween>();
        t.kind = kind;
        t.local = args["islocal"] is bool b && b;
        if (args["time"] != null) t.duration = System.Convert.ToSingle(args["time"]);
        if (args["delay"] != null) t.delay = System.Convert.ToSingle(args["delay"]);
        if (args["easetype"] is EaseType e) t.ease = e;
        else if (args["easetype"] is string es) System.Enum.TryParse(es, true, out t.ease);
        if (args["looptype"] is LoopType l) t.loop = l;
        else if (args["looptype"] is string ls) System.Enum.TryParse(ls, true, out t.loop);
        t.from = t.Current();
        object dest = kind == Kind.Scale ? args["scale"] : kind == Kind.Move ? args["position"] : args["rotation"];
        if (dest is Transform dt) t.to = kind == Kind.Scale ? dt.localScale : kind == Kind.Move ? dt.position : dt.eulerAngles;
        else if (dest is Vector3 v) t.to = v;
        else t.to = t.from;
        t.to = new Vector3(Coord(args, "x", t.to.x), Coord(args, "y", t.to.y), Coord(args, "z", t.to.z));
    }
    static float Coord(Hashtable args, string key, float fallback) { return args[key] != null ? System.Convert.ToSingle(args[key]) : fallback; }

    Vector3 Current()
    {
        if (kind == Kind.Scale) return transform.localScale;
        if (kind == Kind.Move) return local ? transform.localPosition : transform.position;
        return local ? transform.localEulerAngles : transform.eulerAngles;
    }

    void Apply(Vector3 v)
    {
        if (kind == Kind.Scale) transform.localScale = v;
        else if (kind == Kind.Move) { if (local) transform.localPosition = v; else transform.position = v; }
        else { if (local) transform.localEulerAngles = v; else transform.eulerAngles = v; }
    }

    float Ease(float t)
    {
        if (ease == EaseType.linear) return t;
        if (ease == EaseType.easeInOutCubic) return t < 0.5f ? 4f * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 3f) / 2f;
        if (ease == EaseType.easeInQuad) return t * t;
        if (ease == EaseType.easeOutQuad) return 1f - (1f - t) * (1f - t);
        if (ease == EaseType.easeInOutSine) return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
        return t < 0.5f ? 2f * t * t : 1f - Mathf.Pow(-2f * t + 2f, 2f) / 2f;
    }

    void Update()
    {
        if (delay > 0f) { delay -= Time.deltaTime; return; }
        elapsed += Time.deltaTime;
        float span = Mathf.Max(duration, 1e-4f);
        float p;
        if (loop == LoopType.none) p = Mathf.Min(elapsed / span, 1f);
        else if (loop == LoopType.loop) p = Mathf.Repeat(elapsed, span) / span;
        else p = Mathf.PingPong(elapsed, span) / span;
        float e = Ease(p);
        // A turn takes the short way round, as iTween does.
        if (kind == Kind.Rotate) Apply(new Vector3(Mathf.LerpAngle(from.x, to.x, e), Mathf.LerpAngle(from.y, to.y, e), Mathf.LerpAngle(from.z, to.z, e)));
        else Apply(new Vector3(Mathf.LerpUnclamped(from.x, to.x, e), Mathf.LerpUnclamped(from.y, to.y, e), Mathf.LerpUnclamped(from.z, to.z, e)));
        if (loop == LoopType.none && elapsed >= span) Destroy(this);
    }
}

// The start's command loop: turns typed commands into the player's taps and prints what each did.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public class GameHost
    {
        readonly TextWriter output;

        public GameHost(TextWriter output)
        {
            this.output = output;
            // Engine gets the same writer, so anything it writes lands among the command replies
            // in order.
            Engine.Out = output;
        }

        /// <summary>Registers the scenes, loads Launch and lets the game reach its first scene.</summary>
        public void Start(string scene = "Launch")
        {
            Scenes.RegisterAll();
            Engine.LoadScene(scene);
            // Half a second of game time runs first, so the scene printed is the one active by
            // then, not necessarily the one loaded.
            Engine.Run(0.5f);
            output.WriteLine("scene " + Engine.ActiveScene);
        }

        /// <summary>Runs one command; false once the game has ended.</summary>
        public bool Execute(string line)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped and keep the session going.
            if (line.Length == 0 || line.StartsWith("#")) return true;
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (words[0])
                {
                    case "call": Call(words); break;
                    case "click": Click(words); break;
                    case "set": SetMember(words); break;
                    case "touch": Touch(words); break;
                    case "collide": Collide(words); break;
                    case "wait":
                        if (words.Length < 2) throw new HostError("wait SECONDS");
                        // Remembered so the reply names a scene only when the wait changed it,
                        // e.g. "waited 2 s, scene Game".
                        string before = Engine.ActiveScene;
                        Engine.Run(Num(words[1]));
                        output.WriteLine("waited " + words[1] + " s" + (Engine.ActiveScene != before ? ", scene " + Engine.ActiveScene : ""));
                        break;
                    case "texts": Texts(); break;
                    case "quit": return false;
                    default: output.WriteLine("unknown command: " + words[0]); break;
                }
            }
            catch (Exception e) when (e is HostError || e is FormatException || e is OverflowException || e is ArgumentException || e is IndexOutOfRangeException) { output.WriteLine("error: " + e.Message); }
            // Besides quit, the session ends once the game itself has asked to quit, for instance
            // from a called method.
            return !Engine.QuitRequested;
        }

        class HostError : Exception { public HostError(string m) : base(m) { } }

        static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        public static string PathOf(GameObject g)
        {
            string p = g.name;
            for (Transform t = g.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
            return p;
        }

        /// <summary>An object by name or path (Parent/Child); active ones first; NAME#N is the N-th of several.</summary>
        public static GameObject Find(string spec)
        {
            GameObject inactive = null;
            int hash = spec.LastIndexOf('#'), nth = 1;
            // "OK#2" asks for the second active match of OK. If the text after # is not a number,
            // TryParse sets nth to 0, so the else restores 1 and the whole text, # included, is
            // the name; a # at the very start is never split off.
            if (hash > 0 && int.TryParse(spec.Substring(hash + 1), out nth)) spec = spec.Substring(0, hash);
            else nth = 1;
            foreach (var g in Engine.Objects)
            {
                string path = PathOf(g);
                // A whole path matches, or a suffix starting at a slash, so "OK" finds "Panel/OK"
                // but not "NotOK".
                if (path != spec && !path.EndsWith("/" + spec)) continue;
                if (g.activeInHierarchy && --nth == 0) return g;
                // Objects are seen in Engine.Objects order; if no active match reaches the N-th,
                // the first matching object seen is returned, and only no match at all is an
                // error.
                if (inactive == null) inactive = g;
            }
            if (inactive == null) throw new HostError("no object " + spec);
            return inactive;
        }

        static Component FindComponent(GameObject g, string typeName)
        {
            // The component's own type and each base type are compared by short name, so
            // "Collider" finds a BoxCollider; the first matching component wins.
            foreach (var c in g.GetComponents<Component>())
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                    if (t.Name == typeName) return c;
            throw new HostError(PathOf(g) + " has no " + typeName);
        }

        static object Convert(string s, Type t)
        {
            if (t == typeof(string)) return s;
            if (t == typeof(bool)) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("on", StringComparison.OrdinalIgnoreCase);
            if (t.IsEnum) return Enum.Parse(t, s, true);
            if (t == typeof(int)) return int.Parse(s, CultureInfo.InvariantCulture);
            if (t == typeof(float)) return Num(s);
            if (typeof(GameObject) == t) return Find(s);
            // "1,0,0" gives red with alpha 1, a fourth part sets alpha, and fewer than three parts
            // raise an index error that Execute reports.
            if (t == typeof(Color)) { var c = s.Split(','); return new Color(Num(c[0]), Num(c[1]), Num(c[2]), c.Length > 3 ? Num(c[3]) : 1f); }
            throw new HostError("cannot pass " + t.Name);
        }

        void Call(string[] words)
        {
            if (words.Length < 3) throw new HostError("call OBJECT Component.Method [args]");
            GameObject g = Find(words[1]);
            // "Player.Jump" gives [Player, Jump]; a name without a dot fails on cm[1] with an
            // index error that Execute reports.
            string[] cm = words[2].Split('.');
            Component c = FindComponent(g, cm[0]);
            string[] args = words.Skip(3).ToArray();
            // Chosen by name and count only: the method must take at least as many parameters as
            // words given, the rest optional, and the fewest parameters wins. With Jump() and
            // Jump(float h = 1), no argument picks Jump() and one picks Jump(float); parameter
            // types are not compared.
            MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(x => x.Name == cm[1] && x.GetParameters().Length >= args.Length && x.GetParameters().Skip(args.Length).All(p => p.IsOptional))
                .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            if (m == null) throw new HostError(cm[0] + " has no " + cm[1] + " taking " + args.Length + " argument(s)");
            var ps = m.GetParameters();
            object[] values = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++) values[i] = i < args.Length ? Convert(args[i], ps[i].ParameterType) : ps[i].DefaultValue;
            object result = null;
            try { result = m.Invoke(c, values); }
            catch (TargetInvocationException e) { Engine.LogException(e.InnerException); }
            // A method returning an IEnumerator on a MonoBehaviour is started as a coroutine
            // instead of printing the enumerator.
            if (result is System.Collections.IEnumerator routine && c is MonoBehaviour mb) { mb.StartCoroutine(routine); result = null; }
            output.WriteLine("called " + cm[0] + "." + cm[1] + (m.ReturnType != typeof(void) && result != null ? " -> " + result : ""));
            Engine.Frame();
        }

        void Click(string[] words)
        {
            if (words.Length < 2) throw new HostError("click OBJECT");
            GameObject g = Find(words[1]);
            var b = g.GetComponent<Button>();
            if (b == null) throw new HostError(words[1] + " is not a button");
            try { b.onClick.Invoke(); }
            catch (Exception e) { Engine.LogException(e); }
            output.WriteLine("clicked " + PathOf(g));
            Engine.Frame();
        }

        void SetMember(string[] words)
        {
            if (words.Length < 4) throw new HostError("set OBJECT Component.member VALUE");
            GameObject g = Find(words[1]);
            string[] cm = words[2].Split('.');
            Component c = FindComponent(g, cm[0]);
            // Words after the member are rejoined, so "set Label Text.text Hello world" sets
            // "Hello world"; runs of spaces become one.
            string value = string.Join(" ", words.Skip(3));
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            try
            {
                PropertyInfo p = c.GetType().GetProperty(cm[1], all);
                if (p != null) p.SetValue(c, Convert(value, p.PropertyType));
                else
                {
                    FieldInfo f = c.GetType().GetField(cm[1], all) ?? throw new HostError(cm[0] + " has no " + cm[1]);
                    f.SetValue(c, Convert(value, f.FieldType));
                }
            }
            catch (TargetInvocationException e) { Engine.LogException(e.InnerException); }
            output.WriteLine("set " + cm[0] + "." + cm[1] + " = " + value);
            Engine.Frame();
        }

        void Touch(string[] words)
        {
            if (words.Length < 4) throw new HostError("touch began|moved|stationary|ended X Y");
            var phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), words[1], true);
            Input.SetTouch(phase, Num(words[2]), Num(words[3]));
            output.WriteLine("touch " + phase + " at " + words[2] + "," + words[3]);
            Engine.Frame();
        }

        void Collide(string[] words)
        {
            if (words.Length < 3) throw new HostError("collide OBJECT OTHER");
            GameObject a = Find(words[1]), b = Find(words[2]);
            // OTHER gets a Collider added when it has none, and keeps it afterwards, so both
            // messages always carry one.
            var col = b.GetComponent<Collider>() ?? b.AddComponent<Collider>();
            foreach (var c in a.GetComponents<MonoBehaviour>())
            {
                Engine.Message(c, "OnTriggerEnter", col);
                Engine.Message(c, "OnCollisionEnter", new Collision(col));
            }
            output.WriteLine(PathOf(a) + " touched " + PathOf(b));
            Engine.Frame();
        }

        void Texts()
        {
            foreach (var g in Engine.Objects)
            {
                if (!g.activeInHierarchy) continue;
                var t = g.GetComponent<Text>();
                // Only enabled Text on active objects is listed; newlines are escaped so each text
                // stays on one output line.
                if (t != null && t.enabled) output.WriteLine(PathOf(g) + ": " + t.text.Replace("\n", "\\n"));
            }
        }
    }
}

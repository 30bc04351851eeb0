// What the scene files hold in Unity, built in code: objects with their components, fields set on them,
// prefabs and the girl model.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static class Kit
    {
        /// <summary>A new object under parent (or at the root) carrying the given components.</summary>
        public static GameObject Obj(string name, Transform parent = null, params Type[] components)
        {
            var g = new GameObject(name);
            // worldPositionStays false keeps the new object's local position, rotation and scale
            // as set, relative to the parent.
            if (parent != null) g.transform.SetParent(parent, false);
            foreach (var t in components) g.AddComponent(t);
            return g;
        }

        /// <summary>
        /// Lets a GameObject stand for its transform; null puts the object at the root.
        /// </summary>
        public static GameObject Obj(string name, GameObject parent, params Type[] components)
        {
            return Obj(name, parent != null ? parent.transform : null, components);
        }

        /// <summary>
        /// Returns the same object so a call can be wrapped inline, e.g. Inactive(Obj("Popup",
        /// canvas)).
        /// </summary>
        public static GameObject Inactive(GameObject g)
        {
            g.SetActive(false);
            return g;
        }

        public static Text Text(string name, GameObject parent, string content = "")
        {
            var t = Obj(name, parent, typeof(Text)).GetComponent<Text>();
            t.text = content;
            return t;
        }

        static FieldInfo Field(Type type, string field)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                // GetField never returns a private field declared on a base type, so each type in
                // the chain is searched with DeclaredOnly, nearest first; the first match wins,
                // instance or static.
                var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            // A name found nowhere in the chain raises MissingFieldException naming the type and
            // the field, so a misspelt name fails during setup.
            throw new MissingFieldException(type.Name, field);
        }

        /// <summary>Sets a field as the inspector does, private [SerializeField] ones included.</summary>
        public static T Set<T>(T target, string field, object value)
        {
            // Returns the target typed as passed, so Set on a freshly added component yields that
            // component; a value of the wrong type makes SetValue throw ArgumentException.
            Field(target.GetType(), field).SetValue(target, value);
            return target;
        }

        public static object Get(object target, string field)
        {
            // Reads through the same base-type walk; the caller casts the result.
            return Field(target.GetType(), field).GetValue(target);
        }

        /// <summary>A prefab: kept out of the scene until Instantiate copies it.</summary>
        public static GameObject Prefab(string name, params Type[] components)
        {
            // The object is built at the root first, then handed to Engine.MakePrefab.
            return Engine.MakePrefab(Obj(name, (Transform)null, components));
        }

        public static Material Mat(string name)
        {
            return new Material { name = name };
        }

        public static T[] Assets<T>(string prefix, int count) where T : UnityEngine.Object, new()
        {
            var list = new T[count];
            // Assets<Texture2D>("tex", 3) gives objects named tex0, tex1 and tex2; a count of 0
            // gives an empty array.
            for (int i = 0; i < count; i++) list[i] = new T { name = prefix + i };
            return list;
        }

        /// <summary>Every part name that the items and the hair colour picker look up on the girl model.</summary>
        public static readonly string[] GirlParts =
        {
            "BikiniTops", "BodyAll", "BodyBottomAll", "BodyBottomIn", "BodyIn", "BodyUpperAll", "BodyUpperIn", "BodyUpperInLong",
            "Boots", "Camisole", "CardiganClose", "CardiganOpen", "CasualJacket", "CutSewn", "DarlingKnitOnepiece", "EyeBallL",
            "EyeBallR", "EyeBlow", "EyeBlowTypeB", "EyeBlowTypeC", "EyeBlowTypeD", "FlareSkirt", "GladiatorSandal",
            "Glasses", "GlassesBigFrame", "GroveHat", "GroveHat2", "HairBack_Long", "HairBack_LongWide", "HairBack_Middle", "HairBack_Tail",
            "HairCenter", "HairFront1_1", "HairFront1_2", "HairFront1_3", "HairFront1_4", "HairFront3_1", "HairFront4_1", "HairFront5_1",
            "HairFront5_2", "HairFrontBob", "HairFrontBob_Type2", "HairFront_Gal", "HairFront_Gorgeous", "HairLongBackCull", "HairSide1_1",
            "HairSide1_2", "HairSide2_1", "HairSide2_2", "HairSide3_1", "HairSide4_1", "HairSide5_1", "HairSideLong", "HandBagTypeA",
            "HandBagTypeB", "HandBagTypeB_Cover", "HarleyBack", "HarleyBackForFront", "HarleyFront", "HarleyTail", "HarleyTailRibon", "Heel",
            "HighSox", "HighWaistFlareSkirt", "HighWaistMiniSkirt", "HighWaistSkirt", "KnitCap", "KnitOneP", "KnitSweater", "KnitSweaterShort",
            "LowSox", "MiniOnpeiceUpper", "Mule", "NoSleeveShirt", "Nurse", "NurseCap", "NurseCloth", "OffShoulderKnit", "OnepieceNoSleeve",
            "PonyTail", "Rofa", "RunningShoes", "SexyOnepiece", "Shirt", "ShirtHalf", "ShirtOpen", "ShortBoot", "ShortDenim", "SkinnyDenim",
            "SkinnyDenimLowCut", "SportPants", "SportsPants", "SuitsJacket", "SuitsSkirt", "SunGlassesA", "SunGlassesB", "SuperShortPants",
            "SwimSuits", "T-Shirt", "TubeTop", "TwinTail", "UniformRibon", "UniformSkirt", "Y-ShirtBlouse", "Y-ShirtLong", "Y-ShirtUp",
        };

        /// <summary>The girl model: a child with a Renderer for every part, FaceMorph_Main with three materials.</summary>
        public static GameObject Girl(string name = "Girl", Transform parent = null)
        {
            // The root carries the Animator; each part becomes a direct child named exactly as
            // listed, with a Renderer and its own material of the same name, so look-ups by name
            // find them.
            var girl = Obj(name, parent, typeof(Animator));
            foreach (var part in GirlParts)
            {
                var p = Obj(part, girl, typeof(Renderer));
                p.GetComponent<Renderer>().material = Mat(part);
                // The movable items stand on the head, tilted, as on the model.
                if (part == "NurseCap" || part.Contains("Glasses"))
                {
                    // NurseCap sits at height 1.6 and the glasses at 1.45, all 0.1 along z and
                    // tilted 10 degrees about x.
                    p.transform.localPosition = new Vector3(0f, part == "NurseCap" ? 1.6f : 1.45f, 0.1f);
                    p.transform.localRotation = Quaternion.Euler(10f, 0f, 0f);
                }
            }
            var face = Obj("FaceMorph_Main", girl, typeof(Renderer));
            // Three materials in this order, set through the materials setter, which keeps its own
            // copy of the array.
            face.GetComponent<Renderer>().materials = new[] { Mat("FaceSkin"), Mat("FaceEyeShadow"), Mat("FaceLip") };
            return girl;
        }
    }
}

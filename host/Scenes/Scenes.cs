// The builders of the game's scenes, one per scene name, as the scene files would hold them. Each
// group of scenes registers itself from its own file.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        public static void RegisterAll()
        {
            Engine.RegisterScene("Launch", Launch);
            RegisterMap();
            RegisterWorkSpace();
            RegisterShop();
            RegisterMyRoom();
            RegisterPhoto();
            RegisterBattle();
        }

        static partial void RegisterMap();
        static partial void RegisterWorkSpace();
        static partial void RegisterShop();
        static partial void RegisterMyRoom();
        static partial void RegisterPhoto();
        static partial void RegisterBattle();

        /// <summary>Launch: the Launch component with the CostumeManager (the wardrobe, for the first launch).</summary>
        static void Launch()
        {
            // Launch first, so its first-launch setup saves the default outfit before the CostumeManager's
            // Start dresses the saved outfit, which gives the map the player's fashion values.
            Kit.Obj("Launch", (Transform)null, typeof(Launch));
            Costume(Kit.Girl(), true);
        }

        /// <summary>The CostumeManager: every item of the wardrobe, dressed on the given model.</summary>
        public static GameObject Costume(GameObject girl, bool autoEquip = false)
        {
            var costume = Kit.Obj("CostumeManager", (Transform)null, typeof(EquipItemIcon), typeof(EquipItemDictionary));
            var dic = costume.GetComponent<EquipItemDictionary>();
            Kit.Set(dic, "targetGameObject", girl);
            Kit.Set(dic, "autoEquipWithStart", autoEquip);
            return costume;
        }

        /// <summary>The ButtonManager with its loading canvas (message and bar) and, if given, its panel group.</summary>
        public static ButtonManager Buttons(GameObject panelGroup = null)
        {
            var canvas = Kit.Obj("CanvasLoading");
            var bm = Kit.Obj("ButtonManager", (Transform)null, typeof(ButtonManager)).GetComponent<ButtonManager>();
            Kit.Set(bm, "_canvasLoading", canvas);
            Kit.Set(bm, "_loadingMessage", Kit.Text("LoadingMessage", canvas, "Now Loading..."));
            Kit.Set(bm, "_loadingBar", Kit.Obj("LoadingBar", canvas, typeof(Slider)).GetComponent<Slider>());
            Kit.Set(bm, "_panelGroup", panelGroup ?? Kit.Obj("PanelGroup"));
            return bm;
        }

        /// <summary>Texts under parent, each set on the component's field of its name; "field=text" gives its first text.</summary>
        public static void Texts(Component c, GameObject parent, params string[] fields)
        {
            foreach (var f in fields)
            {
                string[] kv = f.Split('=');
                Kit.Set(c, kv[0], Kit.Text(kv[0], parent, kv.Length > 1 ? kv[1] : ""));
            }
        }

        /// <summary>The item list's button prefab, with its name, lock mark and unlock level.</summary>
        public static GameObject ListButton()
        {
            var button = Kit.Obj("ListButton", (Transform)null, typeof(Image), typeof(Button));
            Kit.Text("Text", button);
            Kit.Obj("ImageLockMark", button, typeof(Image));
            Kit.Text("TextUnlockLevel", button);
            return Engine.MakePrefab(button);
        }

        /// <summary>The sound effects: every clip, played through one AudioSource.</summary>
        public static SoundEffectManager Sounds(string name = "SoundEffectManager")
        {
            return Kit.Obj(name, (Transform)null, typeof(AudioSource), typeof(SoundEffectManager)).GetComponent<SoundEffectManager>();
        }
    }
}

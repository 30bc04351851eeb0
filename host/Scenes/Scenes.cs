// The builders of the game's scenes, one per scene name, as the scene files would hold them.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static void RegisterAll()
        {
            Engine.RegisterScene("Launch", Launch);
            RegisterMore();
        }

        static partial void RegisterMore();

        /// <summary>Launch: the Launch component with the CostumeManager (the wardrobe, for the first launch).</summary>
        static void Launch()
        {
            Costume(Kit.Girl());
            Kit.Obj("Launch", (Transform)null, typeof(Launch));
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
    }
}

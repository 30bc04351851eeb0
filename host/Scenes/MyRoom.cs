// MyRoom: the closet (try on, equip, take off and move the owned items, the fashion totals) and
// DressRoom: the dress room's save helper.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void RegisterMyRoom()
        {
            Engine.RegisterScene("MyRoom", MyRoom);
            Engine.RegisterScene("DressRoom", DressRoom);
        }

        /// <summary>MyRoom: the girl wearing the saved items, the closet and the item operator on GameManager.</summary>
        static void MyRoom()
        {
            var girl = Kit.Girl();
            Costume(girl, true);
            Kit.Obj("ComponentManager", (Transform)null, typeof(MyRoomComponentPool));
            var gm = Kit.Obj("GameManager", (Transform)null, typeof(MyClosetManager), typeof(EquipItemOperator));
            var closet = gm.GetComponent<MyClosetManager>();
            Kit.Set(closet, "characterGameObject", girl);

            // The move button opens the move panel, hidden until a movable item is chosen.
            var move = Kit.Obj("ButtonMove", gm, typeof(Button));
            Kit.Set(closet, "btnMove", move);
            var op = gm.GetComponent<EquipItemOperator>();
            var panel = Kit.Inactive(Kit.Obj("PanelEquipController", gm));
            Kit.Set(op, "panelEquipController", panel);
            Kit.Set(op, "buttonMove", move);
            Kit.Set(op, "textMode", Kit.Text("TextMode", panel));
            Kit.Set(op, "panelColorPicker", Kit.Inactive(Kit.Obj("PanelColorPicker", gm)));

            // The list of owned items.
            var buttons = Kit.Obj("EquipItemButtonManager", (Transform)null, typeof(EquipItemButtonManager)).GetComponent<EquipItemButtonManager>();
            buttons.isShop = false;
            // No shop here: an idle ShopManager stands for the empty reference, so the fill adds no running one.
            Kit.Set(buttons, "_shopMgr", Kit.Inactive(Kit.Obj("NoShop", buttons.gameObject, typeof(ShopManager))).GetComponent<ShopManager>());
            Kit.Set(buttons, "listButtonPrefab", ListButton());

            Sounds();
            Buttons();
        }

        /// <summary>DressRoom: the save helper EquipManager.</summary>
        static void DressRoom()
        {
            Kit.Obj("GameManager", (Transform)null, typeof(EquipManager));
            Buttons();
        }
    }
}

// Shop_Multi (the clothes shop with its theme picker) and Salon (the hair salon): the shop manager with the
// item operator, menus and colour picker on GameManager, the item list, the girl, and the shop's
// smartphone that asks a man to buy the item.
using System;
using UnityEngine;
using UnityEngine.UI;
using ID = EquipItemManager;

namespace Host
{
    public static partial class Scenes
    {
        static partial void RegisterShop()
        {
            Engine.RegisterScene("Shop_Multi", () => Shop(false));
            Engine.RegisterScene("Salon", () => Shop(true));
        }

        static void Shop(bool salon)
        {
            var girl = Kit.Girl();
            var costume = Costume(girl, true);
            Kit.Obj("ComponentManager", (Transform)null, typeof(ComponentPool));
            Buttons();
            Sounds();
            Kit.Obj("MensProfileManager", (Transform)null, typeof(MensProfileManager));
            Kit.Obj("GameFeatManager", (Transform)null, typeof(GameFeatController));

            var gm = Kit.Obj("GameManager", (Transform)null, typeof(AudioSource), typeof(ShopManager), typeof(EquipItemOperator), typeof(MenuController), typeof(PickupColor));
            var shop = gm.GetComponent<ShopManager>();
            shop.isHairSalon = salon;
            Kit.Set(shop, "characterGameObject", girl);
            Kit.Set(shop, "itemDicGameObject", costume);
            Kit.Set(gm.GetComponent<PickupColor>(), "characterGameObject", girl);
            // Every kind at the position of its PartsTypes value, as the shop's fixed kind numbers need.
            Kit.Set(shop, "availableKinds", (ID.PartsTypes[])Enum.GetValues(typeof(ID.PartsTypes)));

            // The shop sells every clothes item, the salon every hair and face style. Each also lists the
            // first item of the other's kinds, so that NextKind, walking all kinds, finds one in each.
            void Sells<T>(string field, bool all, params T[] some) { Kit.Set(shop, field, all ? (T[])Enum.GetValues(typeof(T)) : some); }
            Sells("availableItemHatsID", !salon, ID.ItemID_Hat.KnitCap);
            Sells("availableItemUppersID", !salon, ID.ItemID_Upper.TShirt_Border);
            Sells("availableItemBottomsID", !salon, ID.ItemID_Bottom.SportPants);
            Sells("availableItemOnepiecesID", !salon, ID.ItemID_Onepiece.Nurse_Pink);
            Sells("availableItemShoessID", !salon, ID.ItemID_Shoes.Heel_Black);
            Sells("availableItemEyeWaresID", !salon, ID.ItemID_Eyeware.GlassesTypeA_Black);
            Sells("availableItemHandBagsID", !salon, ID.ItemID_HandBag.Bag_TypeA_Orange);
            Sells<ID.ItemID_Accessory>("availableItemAccessoriesID", !salon);
            Sells("availableItemHairsID", salon, ID.ItemID_HairFont.Hair_TypeA);
            Sells("availableItemHairBacksID", salon, ID.ItemID_HairBack.HairBack_Middle);
            Sells("availableItemEyeContactsID", salon, ID.ItemID_EyeContact.Eye_Brown);
            Sells("availableItemEyebrowsID", salon, ID.ItemID_Eyebrow.EyeBlow_TypeA);
            Sells("availableItemFacesID", salon, ID.ItemID_FaceMake.FaceMake_TypeA);
            Sells("availableItemFaceEyeShadowsID", salon, ID.ItemID_FaceEyeShadow.EyeShadow_None);
            Sells("availableItemFaceLipsID", salon, ID.ItemID_FaceLip.Lip_LightPink);

            // The Buy and Request buttons, each label hiding with its button.
            var buy = Kit.Obj("ButtonBuy", gm, typeof(Button));
            Kit.Set(shop, "goButtonBuy", buy);
            Kit.Set(shop, "textButtonLabel", Kit.Text("TextButtonLabel", buy));
            var request = Kit.Obj("ButtonRequest", gm, typeof(Button));
            Kit.Set(shop, "goButtonScrounge", request);
            Kit.Set(shop, "labelRequestBotton", Kit.Text("LabelRequest", request));
            var menu = gm.GetComponent<MenuController>();
            foreach (var f in new[] { "panelEquipIcon", "panelFaceIcon", "panelColorPallet", "panelMoveController" })
                Kit.Set(menu, f, Kit.Obj(f, gm, typeof(Animator)));

            // The item list.
            var list = Kit.Obj("EquipItemButtonManager", (Transform)null, typeof(EquipItemButtonManager)).GetComponent<EquipItemButtonManager>();
            list.isSalon = salon;
            Kit.Set(list, "listButtonPrefab", ListButton());
            // No closet here: an idle one stands for the empty reference, so the fill adds no running one.
            Kit.Set(list, "_closetMgr", Kit.Inactive(Kit.Obj("NoCloset", list.gameObject, typeof(MyClosetManager))).GetComponent<MyClosetManager>());

            if (!salon) Kit.Obj("ShopSelector", (Transform)null, typeof(ShopSelector));
            ShopPhone();
        }

        /// <summary>The shop's smartphone: a contact row per man, the confirm dialog and the chat, each text under its panel.</summary>
        static void ShopPhone()
        {
            // Built before the manager, so the rows start (and clear) before the manager's Start hides the phone.
            var canvas = Kit.Obj("CanvasSmartPhone");
            var shell = Kit.Obj("PanelSmartPhone", canvas);
            var contacts = Kit.Obj("PanelAddressWindow", shell);
            var rows = new SmartPhoneAddress[5];
            for (int i = 0; i < rows.Length; i++)
                rows[i] = Kit.Set(Kit.Obj("Address" + (i + 1), contacts, typeof(SmartPhoneAddress)).GetComponent<SmartPhoneAddress>(), "mensId", (MensId)i);
            var chat = Kit.Obj("PanelMessageWindow", shell);
            var confirmPanel = Kit.Obj("PanelConfirm", shell);

            var phone = Kit.Obj("SmartPhoneManager", (Transform)null, typeof(SmartPhoneManager), typeof(SmartPhoneConfirm), typeof(SmartPhoneMessenger));
            var manager = phone.GetComponent<SmartPhoneManager>();
            Kit.Set(manager, "canvasSmartPhone", canvas);
            Kit.Set(manager, "panelSmartPhone", shell);
            Kit.Set(manager, "panelAddressWindow", contacts);
            Kit.Set(manager, "panelMessageWindow", chat);
            Kit.Set(manager, "addresses", rows);

            var confirm = phone.GetComponent<SmartPhoneConfirm>();
            Kit.Set(confirm, "panelConfirm", confirmPanel);
            Kit.Set(confirm, "textTargetMensName", Kit.Text("TextTargetMensName", confirmPanel));
            Kit.Set(confirm, "textConfirmMessage", Kit.Text("TextConfirmMessage", confirmPanel));

            // The chat: his two bubbles with his photo, her two bubbles and the system line.
            var messenger = phone.GetComponent<SmartPhoneMessenger>();
            Kit.Set(messenger, "panelMessageWindow", chat);
            Kit.Set(messenger, "textSystemMessage", Kit.Text("TextSystemMessage", chat));
            var photos = new Image[2];
            string[][] bubbles = { new[] { "panelMensMessage1", "textMensMessage_Greeting" }, new[] { "panelMensMessage2", "textMensMessage_Reply" },
                new[] { "panelGirlMessage1", "textGirlMessage_Scrounge", "textGirlMessage_ItemDetail" }, new[] { "panelGirlMessage2", "textGirlMessage_ThankYou" } };
            for (int i = 0; i < bubbles.Length; i++)
            {
                var bubble = Kit.Obj(bubbles[i][0], chat);
                Kit.Set(messenger, bubbles[i][0], bubble);
                for (int t = 1; t < bubbles[i].Length; t++) Kit.Set(messenger, bubbles[i][t], Kit.Text(bubbles[i][t], bubble));
                if (i < photos.Length) photos[i] = Kit.Obj("ImageMensProfile", bubble, typeof(Image)).GetComponent<Image>();
            }
            Kit.Set(messenger, "imgMensProfiles", photos);
        }
    }
}

// The map's smartphone (SelectTarget): the phone's manager with bank, confirm and messenger, the
// icon-ad stand-in with the men's status, and the contacts, talk, bank and purchase panels.
using CompleteProject;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void MapPhone()
        {
            Kit.Obj("GameFeatManager", (Transform)null, typeof(GameFeatController), typeof(MensStatusManager));
            var phone = Kit.Obj("SmartPhoneManager", (Transform)null, typeof(SmartPhoneManager), typeof(SmartPhoneBank), typeof(SmartPhoneConfirm), typeof(SmartPhoneMessenger));
            var canvas = Kit.Obj("CanvasSmartPhone");
            var shell = Kit.Obj("PanelSmartPhone", canvas);

            // Contacts: one row per man from the row prefab; talk: the men's and the girl's bubbles.
            var contacts = Kit.Obj("PanelMensInformationWindow", shell, typeof(SmartPhoneMensInformationManager));
            Kit.Set(contacts.GetComponent<SmartPhoneMensInformationManager>(), "addressPrefab", Kit.Prefab("Address", typeof(SmartPhoneMensInformationData)));
            var talk = Kit.Obj("PanelTalkingWindow", shell, typeof(SmartPhoneTalkingManager));
            var talking = talk.GetComponent<SmartPhoneTalkingManager>();
            Kit.Set(talking, "mensTalkPrefab", Kit.Prefab("MensTalk", typeof(SmartPhoneMensTalkingData)));
            Kit.Set(talking, "girlTalkPrefab", PrefabWithTexts("GirlTalk", "TextTalkContent"));

            // Bank: its texts and income list under the bank panel, the purchase panel hidden until opened.
            var bankWindow = Kit.Obj("PanelBankWindow", shell);
            var bankPanel = Kit.Obj("PanelBank", bankWindow);
            var bank = phone.GetComponent<SmartPhoneBank>();
            Kit.Set(bank, "panelBank", bankPanel);
            Texts(bank, bankPanel, "labelHasMoney", "textHasMoney", "labelHasMoneyUnit", "labelTitle", "textInfo", "labelTotalIncome",
                "textTotalIncome", "labelTotalIncomeUnit", "labelButtonGetFree", "labelButtonOK");
            Kit.Set(bank, "listIncome", Kit.Obj("ListIncome", bankPanel));
            Kit.Set(bank, "incomeGroupPrefab", PrefabWithTexts("IncomeGroup", "TextAccountName", "TextIncome", "LabelIncomeUnit"));
            var loginBonus = Kit.Inactive(Kit.Obj("PanelLoginBonus", bankPanel));
            Kit.Set(bank, "panelLoginBonus", loginBonus);
            Texts(bank, loginBonus, "lableLoginBonus", "textLoginBonus");
            Kit.Set(bank, "panelPurchase", Kit.Inactive(Kit.Obj("PanelPurchase", bankWindow, typeof(Purchaser), typeof(MyIAPManager))));

            // The confirm and messenger windows (used by the shop's phone) keep their texts hidden with them.
            var confirm = phone.GetComponent<SmartPhoneConfirm>();
            var confirmPanel = Kit.Obj("PanelConfirm", shell);
            Kit.Set(confirm, "panelConfirm", confirmPanel);
            Texts(confirm, confirmPanel, "textTargetMensName", "textConfirmMessage");
            var messenger = phone.GetComponent<SmartPhoneMessenger>();
            var messages = Kit.Obj("PanelMessageWindow", shell);
            Kit.Set(messenger, "panelMessageWindow", messages);
            Texts(messenger, messages, "textSystemMessage", "textMensMessage_Greeting", "textMensMessage_Reply",
                "textGirlMessage_Scrounge", "textGirlMessage_ItemDetail", "textGirlMessage_ThankYou");

            var manager = phone.GetComponent<SmartPhoneManager>();
            Kit.Set(manager, "canvasSmartPhone", canvas);
            Kit.Set(manager, "panelSmartPhone", shell);
            Kit.Set(manager, "panelMensInformationWindow", contacts);
            Kit.Set(manager, "panelTalkingWindow", talk);
            Kit.Set(manager, "panelBankWindow", bankWindow);
            Kit.Set(manager, "panelMessageWindow", messages);
        }

        /// <summary>A prefab holding a Text child for each name.</summary>
        static GameObject PrefabWithTexts(string name, params string[] texts)
        {
            var g = Kit.Obj(name);
            foreach (var t in texts) Kit.Text(t, g);
            return Engine.MakePrefab(g);
        }
    }
}

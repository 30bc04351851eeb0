// The map (SelectTarget): the suitors' profiles, the tutorials, the player's status, the loading tip, the
// "Please wait" lock panel and the ButtonManager; the smartphone comes from MapPhone (MapPhone.cs).
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void RegisterMap()
        {
            Engine.RegisterScene("SelectTarget", SelectTarget);
        }

        static partial void MapPhone();

        static void SelectTarget()
        {
            // The loading tip sits on the loading canvas and shows while a scene loads; the menu is the panel group.
            var menu = Kit.Obj("PanelGroup");
            Kit.Text("TextMenu", menu, "Menu");
            var loading = (GameObject)Kit.Get(Buttons(menu), "_canvasLoading");
            Kit.Obj("LoadingAdvice", loading, typeof(LoadingAdvice));
            Sounds();
            Kit.Obj("MensProfileManager", (Transform)null, typeof(MensProfileManager));

            // The profile panel: every text, the photo and the speech bubble hide with it.
            var setter = Kit.Obj("ProfileSetter", (Transform)null, typeof(ProfileSetter)).GetComponent<ProfileSetter>();
            var panel = Kit.Obj("ProfilePanelGroup", setter.gameObject);
            Kit.Set(setter, "profilePanelGroup", panel);
            Kit.Set(setter, "imgProfile", Kit.Obj("imgProfile", panel, typeof(Image)).GetComponent<Image>());
            Texts(setter, panel, "labelButtonApproach=Invite", "labelName=[ Name ]", "textName", "labelJob=[ Job ]", "textJob",
                "labelLoveRate=[ LoveRate ]", "textLoveRate", "textMaxLoveRate", "labelFavoriteType=[ Favorite Fashion ]",
                "textFavoriteType", "textFavoriteTypeValue", "labelDifficulty=[Monthly Income]", "textDifficulty", "labelDifficultyUnit",
                "labelNeedLevel=[Need LV]", "textNeedLevel", "labelNeedLevelUnit=LV",
                "labelMyCoolValue", "labelMyGirlyValue", "labelMyGalValue", "textMyCoolValue", "textMyGirlyValue", "textMyGalValue");
            var bubble = Kit.Obj("mensFukidashi", panel);
            Kit.Set(setter, "mensFukidashi", bubble);
            Texts(setter, bubble, "textMensMessage");

            // The tutorial window starts hidden; HowToOnedari opens it.
            var howTo = Kit.Obj("HowToOnedari", (Transform)null, typeof(HowToOnedari)).GetComponent<HowToOnedari>();
            var tips = Kit.Inactive(Kit.Obj("mainPanel", howTo.gameObject));
            Kit.Set(howTo, "mainPanel", tips);
            Kit.Set(howTo, "imageTips", Kit.Obj("imageTips", tips, typeof(Image)).GetComponent<Image>());
            Texts(howTo, tips, "textTips");
            Kit.Set(howTo, "spritesTips_HowToIcon", Kit.Assets<Sprite>("HowToIcon", 4));
            Kit.Set(howTo, "spritesTips_HowToInvite", Kit.Assets<Sprite>("HowToInvite", 5));
            Kit.Set(howTo, "spritesTips_HowToOnedari", Kit.Assets<Sprite>("HowToOnedari", 10));

            // Japanese labels as placed in the scene; other languages overwrite them.
            var icons = Kit.Obj("MapIconText", (Transform)null, typeof(MapIconText));
            Texts(icons.GetComponent<MapIconText>(), icons, "labelShop=[ファッション1]\nショッピングモール", "labelSalon=[ファッション2]\n美容室",
                "labelMyRoom=[自宅]\nマイクローゼット", "labelPoint1=[エリア1]\nレストラン", "labelPoint2=[エリア2]\nオフィス", "labelPoint3=[エリア3]\nホテル");
            var status = Kit.Obj("ShowPlayerStatus", (Transform)null, typeof(ShowPlayerStatus));
            Texts(status.GetComponent<ShowPlayerStatus>(), status, "labelLevel=小悪魔レベル", "labelNextExp=次のレベルまで",
                "labelTotalEarnMoney=男性からの総入金額", "labelTotalEarnMoneyUnit=money");
            Kit.Obj("GirlStatusManager", (Transform)null, typeof(GirlStatusManager));

            var pre = Kit.Obj("PreLoading", (Transform)null, typeof(PreLoading)).GetComponent<PreLoading>();
            var lockPanel = Kit.Obj("lockPanel", pre.gameObject);
            Kit.Set(pre, "lockPanel", lockPanel);
            Texts(pre, lockPanel, "textMessage");

            Kit.Set(Kit.Obj("ShowFPS", (Transform)null, typeof(ShowFPS)).GetComponent<ShowFPS>(), "targetFramerate", 30);
            Kit.Set(Kit.Obj("IconShop", (Transform)null, typeof(HighlightObject)).GetComponent<HighlightObject>(), "autoHighlight", true);
            Kit.Obj("BonusManager", (Transform)null, typeof(BonusManager));
            MapPhone();
        }
    }
}

/*
 * Drives the first launch and the SelectTarget map scene through TestGame, checking first-run
 * setup and its one-time bonus, profile paging, invitation replies decided by level and fashion
 * values, tutorials, language-dependent texts, loading screens and navigation. Game state is set
 * directly through StatusManager statics, sometimes before the TestGame or the scene starts, so
 * that it is in place when the scene is built. Results are read from on-screen texts, the last
 * sound played and the saved status. Some tests start the host themselves with g.Host.Start after
 * arranging state; others pass a scene name to TestGame.
 */
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

using static Game.Tests.TestGame;

namespace Game.Tests
{
    public class MapTests
    {
        /// <summary>
        /// Gives the name of the last clip on the SoundEffectManager's AudioSource; if nothing has
        /// played yet, lastPlayed is null and reading name throws.
        /// </summary>
        static string Played() { return TestGame.Component<AudioSource>("SoundEffectManager").lastPlayed.name; }

        /// <summary>
        /// Writes the three fashion values straight into StatusManager, without going through the
        /// wardrobe.
        /// </summary>
        static void Fashion(int cool, int girly, int sexy)
        {
            StatusManager.FashionValue_Cool = cool;
            StatusManager.FashionValue_Girly = girly;
            StatusManager.FashionValue_Sexy = sexy;
        }

        /// <summary>The map's fashion values of the worn outfit: cool, girly, sexy.</summary>
        static string MyValues() { return string.Join("|", new[] { "Cool", "Girly", "Sexy" }.Select(v => Text("GirlStatusManager/textMy" + v + "Value"))); }

        [Fact]
        public void First_launch_sets_up_the_player_and_pays_the_bonus_once()
        {
            using (var g = new TestGame())
            {
                // Started with no scene name, the first launch goes to SelectTarget, which the
                // host reports in its output.
                g.Host.Start();
                Assert.Contains("scene SelectTarget", g.Out.ToString());
                Assert.Equal(1, StatusManager.GetLaunchCount());
                Assert.Equal(1, StatusManager.GetLevel());
                Assert.Equal(100, StatusManager.GetNextExp());
                // The bonus is an income entry whose key ends in "] Special favor", worth 100,000.
                Assert.Equal(100000, StatusManager.GetIncome().Single(kv => kv.Key.EndsWith("] Special favor")).Value);
                Assert.Equal("5|5|5", MyValues());

                // The wardrobe, read back: the default hair, clothes, face and shoes are owned and worn.
                var dic = Scenes.Costume(Kit.Girl()).GetComponent<EquipItemDictionary>();
                // Init must run before the item lists are read; the first item of each of the six
                // lists must be both owned and worn.
                dic.Init();
                foreach (var items in new EquipItemDictionary.IItem[][] { dic.GetItemsHair(), dic.GetItemsHairBack(), dic.GetItemsUpper(), dic.GetItemsBottom(), dic.GetItemsFaces(), dic.GetItemsShoes() })
                    Assert.True(items[0].HasItem && items[0].NowEquip);

                // A second run on the same data folder: no setup (the level stays) and no second bonus.
                bool up = false;
                // 100 experience equals the next-level amount of 100 at level 1, so the level
                // becomes 2; if setup ran again on the second start it would show in the level.
                StatusManager.CalcExp(100, ref up);
                // Resetting the engine and starting a new host on the same output relaunches over
                // the same saved data.
                Engine.Reset();
                new GameHost(g.Out).Start();
                Assert.Equal("SelectTarget", Engine.ActiveScene);
                // After the second start the launch count still reads 1, the level stays 2 and
                // exactly one bonus key exists.
                Assert.Equal(1, StatusManager.GetLaunchCount());
                Assert.Equal(2, StatusManager.GetLevel());
                Assert.Single(StatusManager.GetIncome().Keys, k => k.EndsWith("] Special favor"));
                Assert.Equal("5|5|5", MyValues());
            }
        }

        [Fact]
        public void First_launch_in_Japanese_names_the_bonus_in_Japanese()
        {
            using (var g = new TestGame(null, "Japanese"))
            {
                g.Host.Start();
                // With the language set to Japanese, the bonus key ends in the Japanese label
                // instead.
                Assert.Single(StatusManager.GetIncome().Keys, k => k.EndsWith("] 事前予約特典"));
            }
        }

        [Fact]
        public void Profiles_open_per_group_page_round_and_close()
        {
            // The fashion values are set before the scene is built, and the profile later shows
            // them as 3, 4 and 5.
            Fashion(3, 4, 5);
            using (var g = new TestGame("SelectTarget"))
            {
                Assert.False(Shown("ProfilePanelGroup"));
                // Man4's love rate of 120 out of a maximum of 400 appears in textLoveRate and
                // textMaxLoveRate.
                StatusManager.SetMensLoveRate(MensId.Man4, 120, 400);
                g.Run("call ProfileSetter ProfileSetter.OpenProfile_GroupC");
                Assert.True(Shown("ProfilePanelGroup"));
                Assert.Equal("seSelect", Played());
                // The expected values follow the field list in order; the difficulty is formatted
                // with separators as 1,000,000.
                Assert.Equal(
                    "Dollar Roan|Moneylenders|120|400|Gorgeous / Sexy|above 50|1,000,000|money|15|Cool Beauty|Girly / Kawaii|Gorgeous / Sexy|3|4|5",
                    string.Join("|", new[] { "textName", "textJob", "textLoveRate", "textMaxLoveRate", "textFavoriteType", "textFavoriteTypeValue",
                        "textDifficulty", "labelDifficultyUnit", "textNeedLevel", "labelMyCoolValue", "labelMyGirlyValue", "labelMyGalValue",
                        "textMyCoolValue", "textMyGirlyValue", "textMyGalValue" }.Select(f => Text("ProfilePanelGroup/" + f))));
                Assert.Equal("[ Name ]", Text("ProfilePanelGroup/labelName"));
                Assert.Equal("image_Man4", TestGame.Component<Image>("ProfilePanelGroup/imgProfile").sprite.name);

                // Paging wraps both ways; a group of one stays on its man.
                g.Run("call ProfileSetter ProfileSetter.ShowNextProfile");
                Assert.Equal("Jordan", Text("ProfilePanelGroup/textName"));
                g.Run("call ProfileSetter ProfileSetter.ShowNextProfile");
                Assert.Equal("Dollar Roan", Text("ProfilePanelGroup/textName"));
                g.Run("call ProfileSetter ProfileSetter.ShowPreviousProfile");
                Assert.Equal("Jordan", Text("ProfilePanelGroup/textName"));
                g.Run("call ProfileSetter ProfileSetter.OpenProfile_GroupB");
                Assert.Equal("Bob", Text("ProfilePanelGroup/textName"));
                // Group A holds only Ryohei, so both Next and Previous leave him shown.
                g.Run("call ProfileSetter ProfileSetter.OpenProfile_GroupA", "call ProfileSetter ProfileSetter.ShowNextProfile");
                Assert.Equal("Ryohei", Text("ProfilePanelGroup/textName"));
                g.Run("call ProfileSetter ProfileSetter.ShowPreviousProfile");
                Assert.Equal("Ryohei", Text("ProfilePanelGroup/textName"));

                // Closing hides the panel and plays the cancel sound.
                g.Run("call ProfileSetter ProfileSetter.CloseProfile");
                Assert.False(Shown("ProfilePanelGroup"));
                Assert.Equal("seCancel", Played());
            }
        }
        [Fact]
        public void Invite_is_refused_for_level_then_fashion_and_accepted_with_both()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                // No launch ran, so the level is 0: below Ryohei's 1.
                Fashion(7, 7, 7);
                // At level 0 Ryohei refuses even with 7 in every value, and the deny sound plays.
                g.Run("call ProfileSetter ProfileSetter.OpenProfile_GroupA", "call ProfileSetter ProfileSetter.Approach");
                Assert.True(Shown("mensFukidashi"));
                Assert.Equal("No Thanks.", Text("mensFukidashi/textMensMessage"));
                Assert.Equal("seDeny", Played());

                // SetInitLevel raises the level to 1; a girly value of 6 then gets the "but"
                // reply, still with the deny sound.
                StatusManager.SetInitLevel();
                Fashion(7, 6, 7);
                g.Run("call ProfileSetter ProfileSetter.Approach");
                Assert.Equal("Yes, Let's Go! But You should do make up more Girly before date with me.", Text("mensFukidashi/textMensMessage"));
                Assert.Equal("seDeny", Played());

                // Only the girly value counts for Ryohei: 0, 7, 0 is accepted, so his threshold is
                // reached at 7, where 6 was refused.
                Fashion(0, 7, 0);
                g.Run("call ProfileSetter ProfileSetter.Approach");
                Assert.Equal("Sure thing!", Text("mensFukidashi/textMensMessage"));
                Assert.Equal("seAccept", Played());
                // The accepted man is kept as NowApproachingMen, and Ryohei's id is MensId.Man1.
                Assert.Equal(MensId.Man1, StatusManager.NowApproachingMen.MensId);
                // The loading canvas appears between 1.2 s and 1.4 s after the acceptance.
                g.Run("wait 1.2");
                Assert.False(Shown("CanvasLoading"));
                g.Run("wait 0.2");
                Assert.True(Shown("CanvasLoading"));
                string o = g.Run("wait 1.2");
                // Either outcome passes: the active scene became WorkSpace, or the host reported
                // that WorkSpace couldn't be loaded; the output is the failure message.
                Assert.True(Engine.ActiveScene == "WorkSpace" || o.Contains("Scene 'WorkSpace' couldn't be loaded"), o);
            }
        }

        [Fact]
        public void Invite_of_a_man_liking_All_takes_any_one_fashion_value()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                StatusManager.SetInitLevel();
                // One profile with FashionType.All and a threshold of 10 replaces the setter's
                // private m_profileDatas list, so Approach checks only this man.
                var any = new MensProfileData { NeedLevel = 1, FavoriteFashonType = EquipItemManager.FashionType.All, NeedFavoriteValueForInvite = 10, PositiveMessage = "yes", PositiveButMessage = "but" };
                Kit.Set(TestGame.Component<ProfileSetter>("ProfileSetter"), "m_profileDatas", new[] { any });
                // Any single value of 10 gets "yes", but 9, 9, 9 gets "but" although it sums to
                // 27, so All checks each value on its own.
                foreach (var (cool, girly, sexy, reply) in new[] { (10, 0, 0, "yes"), (0, 10, 0, "yes"), (0, 0, 10, "yes"), (9, 9, 9, "but") })
                {
                    Fashion(cool, girly, sexy);
                    g.Run("call ProfileSetter ProfileSetter.Approach");
                    Assert.Equal(reply, Text("mensFukidashi/textMensMessage"));
                }
            }
        }

        [Fact]
        public void Tutorials_page_through_and_open_again()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                string panel = "HowToOnedari/mainPanel", tips = "HowToOnedari/mainPanel/textTips";
                Assert.True(Shown(panel));
                Assert.StartsWith("Will explain the Icon.", Text(tips));
                // Eight Next calls take the basic tutorial from its first page to its ninth and
                // last page, which shows image HowToInvite4.
                for (int i = 1; i < 9; i++) g.Run("call HowToOnedari HowToOnedari.NextTips");
                Assert.Equal("If you ready, Try Invite for mens.\nGood Luck.", Text(tips));
                Assert.Equal("HowToInvite4", TestGame.Component<Image>("mainPanel/imageTips").sprite.name);
                // Next on the last page closes the panel.
                g.Run("call HowToOnedari HowToOnedari.NextTips");
                Assert.False(Shown(panel));

                // The asking tutorial has ten pages: nine Next calls reach the last page, with
                // image HowToOnedari9, and one more closes it.
                g.Run("call HowToOnedari HowToOnedari.ShowWindowForOnedari");
                Assert.Equal("Will explain the coax mens.", Text(tips));
                for (int i = 1; i < 10; i++) g.Run("call HowToOnedari HowToOnedari.NextTips");
                Assert.Equal("HowToOnedari9", TestGame.Component<Image>("mainPanel/imageTips").sprite.name);
                g.Run("call HowToOnedari HowToOnedari.NextTips");
                Assert.False(Shown(panel));

                // Reopening the basic tutorial and turning one page gives the second page, which
                // starts with "[Camera Icon]".
                g.Run("call HowToOnedari HowToOnedari.ShowWindowForBasic", "call HowToOnedari HowToOnedari.NextTips");
                Assert.StartsWith("[Camera Icon]", Text(tips));
                // Skip closes the panel and clears the tips text; ShowWindow opens it again.
                g.Run("call HowToOnedari HowToOnedari.SkipTips");
                Assert.False(Shown(panel));
                Assert.Equal("", Text(tips));
                g.Run("call HowToOnedari HowToOnedari.ShowWindow");
                Assert.True(Shown(panel));
            }
        }

        [Fact]
        public void Tutorials_start_by_themselves_once_basic_first_then_asking_after_a_max_love()
        {
            // The flag is static and outlives a single game, so it is cleared before this test and
            // again after it.
            StatusManager.AnyOneLoveRateMax = false;
            using (var g = new TestGame("SelectTarget"))
            {
                string panel = "HowToOnedari/mainPanel", tips = "HowToOnedari/mainPanel/textTips";
                // Going to SelectTarget reloads the map; after the 1.2 s load, the check that
                // starts tutorials automatically runs again.
                const string back = "call ButtonManager ButtonManager.GoToSelectTarget";
                Assert.StartsWith("Will explain the Icon.", Text(tips));
                // The basic tutorial shows on the first visit only: after the reload the panel
                // stays hidden.
                g.Run(back, "wait 1.2");
                Assert.False(Shown(panel));

                // The talk round sets the flag when a man's love reaches max.
                StatusManager.AnyOneLoveRateMax = true;
                g.Run(back, "wait 1.2");
                // With the flag set, the next visit opens the asking tutorial once, and the visit
                // after that opens nothing.
                Assert.True(Shown(panel));
                Assert.Equal("Will explain the coax mens.", Text(tips));
                g.Run(back, "wait 1.2");
                Assert.False(Shown(panel));
            }
            StatusManager.AnyOneLoveRateMax = false;
        }

        [Fact]
        public void Map_texts_show_status_labels_by_language_and_the_lock_panel_goes()
        {
            using (var g = new TestGame(null, "Japanese"))
            {
                bool up = false;
                // Level 1 with 30 of 100 experience leaves 70 to the next level, shown in
                // textNextExp.
                StatusManager.SetInitLevel();
                StatusManager.CalcExp(30, ref up);
                // The total earnings of 1,234,567 are shown with separators and the money unit.
                StatusManager.IncreaseTotalEarnMoney(1234567);
                Fashion(1, 2, 3);
                g.Host.Start("SelectTarget");
                Assert.Equal("[ファッション1]\nショッピングモール", Text("MapIconText/labelShop"));
                Assert.Equal("[エリア3]\nホテル", Text("MapIconText/labelPoint3"));
                Assert.Equal("小悪魔レベル|1|70|1,234,567 money", string.Join("|", new[] { "labelLevel", "textLevel", "textNextExp", "textTotalEarnMoney" }.Select(f => Text("ShowPlayerStatus/" + f))));
                Assert.Equal("クールビューティー系|1|ゆるふわガーリー系|2|セクシー/ゴージャス系|3", string.Join("|", new[] { "labelMyCoolValue", "textMyCoolValue", "labelMyGirlyValue", "textMyGirlyValue", "labelMySexyValue", "textMySexyValue" }.Select(f => Text("GirlStatusManager/" + f))));
                // The values change after the scene is built; opening a profile refreshes the
                // status texts, so the sexy value now reads 6.
                Fashion(4, 5, 6);
                g.Run("call ProfileSetter ProfileSetter.OpenProfile_GroupA");
                Assert.Equal("6", Text("GirlStatusManager/textMySexyValue"));
                Assert.Equal("[ 名前 ]|リョウヘイ|7 以上|デートに誘う", string.Join("|", new[] { "labelName", "textName", "textFavoriteTypeValue", "labelButtonApproach" }.Select(f => Text("ProfilePanelGroup/" + f))));

                // At start a lock panel covers the map and the FPS label is empty.
                Assert.True(Shown("PreLoading/lockPanel"));
                Assert.StartsWith("Please wait...", Text("PreLoading/lockPanel/textMessage"));
                Assert.Equal("", Text("ShowFPS/m_fpsLabel"));
                // By 0.6 s the lock panel is gone and the FPS label reads 30, one frame per 1/30 s
                // of game time.
                g.Run("wait 0.6");
                Assert.False(Shown("PreLoading/lockPanel"));
                Assert.Equal("[FPS] 30", Text("ShowFPS/m_fpsLabel"));
                // The shop icon pulses: its x scale has moved above 1 but stays under 1.07.
                float pulse = GameHost.Find("IconShop").transform.localScale.x;
                Assert.InRange(pulse, 1.001f, 1.07f);

                // The loading screen's advice title and hint follow the language too; the hint
                // holds a Japanese full stop.
                g.Run("call ButtonManager ButtonManager.GoToTest");
                Assert.Equal("[小悪魔養成アドバイス]", Text("LoadingAdvice/labelTitle"));
                Assert.Contains("。", Text("LoadingAdvice/textHint"));
            }
        }

        [Fact]
        public void Navigation_shows_loading_then_the_scene_and_panels_and_quit_work()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                // The default language is English, so the same labels appear in English.
                Assert.Equal("[Fashion1]\nShopping Mall", Text("MapIconText/labelShop"));
                Assert.EndsWith(" Level", Text("ShowPlayerStatus/labelLevel"));
                Assert.False(Shown("CanvasLoading"));
                var bar = TestGame.Component<Slider>("LoadingBar");
                // Going to the scene already shown still goes through the loading screen with its
                // advice.
                g.Run("call ButtonManager ButtonManager.GoToSelectTarget");
                Assert.True(Shown("CanvasLoading"));
                Assert.StartsWith("[Advice for ", Text("LoadingAdvice/labelTitle"));
                g.Run("wait 1.2");
                // The reload destroyed the slider captured earlier, so Unity's overloaded ==
                // reports it as null, while reading its value still gives the 1 set before it was
                // destroyed.
                Assert.True(bar == null);
                Assert.Equal(1f, bar.value);
                Assert.False(Shown("CanvasLoading"));

                // A scene with no builder: Unity's error, and the game goes on.
                string o = g.Run("call ButtonManager ButtonManager.GoToTest", "wait 1.2");
                Assert.Contains("[Error] Scene 'DriveTest' couldn't be loaded", o);
                Assert.Equal("SelectTarget", Engine.ActiveScene);
                // A wait given a word instead of a number gets a reply starting "error: ", which
                // shows the host still takes commands.
                Assert.StartsWith("error: ", g.Run("wait soon"));

                Assert.False(Shown("PanelGroup"));
                g.Run("call ButtonManager ButtonManager.OpenPanelGroup");
                Assert.True(Shown("PanelGroup"));
                g.Run("call ButtonManager ButtonManager.ClosePanelGroup");
                Assert.False(Shown("PanelGroup"));
                // Quitting makes Execute return false.
                Assert.False(g.Host.Execute("call ButtonManager ButtonManager.GameQuit"));
            }
        }
    }
}

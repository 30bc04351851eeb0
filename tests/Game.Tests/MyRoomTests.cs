/*
 * Tests for the closet room, driven through TestGame. Each test sets the wardrobe in
 * EquipItemDictionary, enters the closet again so the room is built from that state, and then
 * sends "call" and "click" commands. It then checks UI texts, which parts of the girl are active,
 * the three fashion totals and the saved PlayerPrefs. Equipping, taking off and moving an item
 * must show on screen and must also survive another entry into the room. The last two tests use
 * EquipManager in the DressRoom scene, once through command output and once directly, to check its
 * PlayerPrefs keys and its best-score rule.
 */
using System;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class MyRoomTests
    {
        /// <summary>The closet with the first launch's wardrobe and the given items owned, entered again as the player does.</summary>
        static TestGame Closet(Action<EquipItemDictionary> own = null)
        {
            var g = new TestGame("MyRoom");
            var dic = Dic();
            dic.SetItem4FirstLaunch();
            own?.Invoke(dic);
            g.Run("call ButtonManager ButtonManager.GoToMyClosetRoom", "wait 2");
            return g;
        }

        static EquipItemDictionary Dic() { return TestGame.Component<EquipItemDictionary>("CostumeManager"); }
        static string Text(string name) { return TestGame.Component<Text>("GameManager/" + name).text; }
        /// <summary>
        /// activeSelf reads only the object's own flag, so "worn" here means that part object was
        /// switched on.
        /// </summary>
        static bool Worn(string part) { return GameHost.Find("Girl/" + part).activeSelf; }
        /// <summary>
        /// The order is fixed as Cool, Girly, Gal, and the tests index the result as 0, 1 and 2.
        /// int.Parse throws if a label holds anything other than a plain integer.
        /// </summary>
        static int[] Totals() { return new[] { "Cool", "Girly", "Gal" }.Select(k => int.Parse(Text("textFashionValue_" + k))).ToArray(); }
        /// <summary>
        /// There is one child per list button, in hierarchy order, so index 0 is the first button
        /// shown.
        /// </summary>
        static Transform[] ListButtons() { return GameHost.Find("EquipItemButtonManager/list").transform.Cast<Transform>().ToArray(); }
        static Transform Part(string part) { return GameHost.Find("Girl/" + part).transform; }

        static void OwnGlasses(EquipItemDictionary dic)
        {
            dic.GetItemsEyeWare()[0].HasItem = true; // Glasses TypeA Black, All +3
            dic.GetItemsEyeWare()[4].HasItem = true; // Glasses TypeB Black, Sexy +4
        }

        [Fact]
        public void Category_lists_only_owned_items_with_the_worn_one_marked()
        {
            // Glasses TypeB (index 4) is marked as worn before the room is entered.
            using (var g = Closet(dic => { OwnGlasses(dic); dic.GetItemsEyeWare()[4].NowEquip = true; }))
            {
                g.Run("call GameManager MyClosetManager.SelectedEyeware");
                Assert.Equal("[Eyeware]", Text("textItemKindName"));
                // Only owned items get buttons, so two of the eyewear items are listed. TypeA
                // comes first with no mark, and TypeB carries the worn mark.
                var marks = ListButtons().Select(b => b.Find("ImageLockMark").GetComponent<Image>()).ToArray();
                Assert.Equal(2, marks.Length);
                Assert.False(marks[0].enabled);
                Assert.True(marks[1].enabled);
                Assert.Equal("equipNowMark", marks[1].sprite.name);

                g.Run("call GameManager MyClosetManager.SelectedHat");
                Assert.Equal("[Hat]", Text("textItemKindName"));
                // No hat is owned, so the hat list has no buttons at all.
                Assert.Empty(ListButtons());
            }
        }

        [Fact]
        public void Try_on_steps_through_owned_items_wrapping_both_ways()
        {
            using (var g = Closet(OwnGlasses))
            {
                int[] before = Totals();
                // The first NextItem after selecting a category puts on the first owned item. The
                // labels show its name, its fashion-type label and its bonus.
                g.Run("call GameManager MyClosetManager.SelectedEyeware", "call GameManager MyClosetManager.NextItem");
                Assert.Equal(new[] { "Glasses TypeA Black", "Anything OK!", "+ 3" }, new[] { Text("textItemName"), Text("textItemFashionType"), Text("textItemFashionTypeValue") });
                Assert.True(Worn("Glasses"));
                g.Run("call GameManager MyClosetManager.NextItem");
                Assert.Equal(new[] { "Glasses TypeB Black", "Gorgeous / Sexy", "+ 4" }, new[] { Text("textItemName"), Text("textItemFashionType"), Text("textItemFashionTypeValue") });
                // Each item has its own part object, and switching items turns the previous one
                // off.
                Assert.True(Worn("GlassesBigFrame"));
                Assert.False(Worn("Glasses"));
                // From the last owned item NextItem wraps to the first, and from the first
                // PreviousItem wraps to the last.
                g.Run("call GameManager MyClosetManager.NextItem");
                Assert.Equal("Glasses TypeA Black", Text("textItemName"));
                g.Run("call GameManager MyClosetManager.PreviousItem");
                Assert.Equal("Glasses TypeB Black", Text("textItemName"));
                g.Run("call GameManager MyClosetManager.PreviousItem");
                Assert.Equal("Glasses TypeA Black", Text("textItemName"));
                // Trying items on leaves the totals as they were; only EquipItem changes them, as
                // the next test shows.
                Assert.Equal(before, Totals());

                // With no hat owned, NextItem shows "No Item.". Equipping it wears nothing and
                // saves 0 under equip_Hat, and stepping back shows "-----".
                g.Run("call GameManager MyClosetManager.SelectedHat", "call GameManager MyClosetManager.NextItem");
                Assert.Equal("No Item.", Text("textItemName"));
                Assert.DoesNotContain("[Exception]", g.Run("call GameManager MyClosetManager.EquipItem"));
                Assert.False(Worn("KnitCap"));
                Assert.Equal(0, PlayerPrefs.GetInt("equip_Hat"));
                g.Run("call GameManager MyClosetManager.PreviousItem");
                Assert.Equal("-----", Text("textItemName"));
            }
        }

        [Fact]
        public void Equipping_saves_the_item_and_the_girl_wears_it_after_the_reload()
        {
            using (var g = Closet(dic => { OwnGlasses(dic); dic.GetItemsHandBag()[0].HasItem = true; }))
            {
                int[] before = Totals();
                // Clicking the first list button equips Glasses TypeA directly, while the handbag
                // is equipped through NextItem and EquipItem.
                string output = g.Run("call GameManager MyClosetManager.SelectedEyeware", "click EquipItemButtonManager/list/ListButton(Clone)",
                    "call GameManager MyClosetManager.SelectedHandBag", "call GameManager MyClosetManager.NextItem", "call GameManager MyClosetManager.EquipItem");
                Assert.DoesNotContain("[Exception]", output);
                // The saved values are the item ids stored under the equip_ keys: 10000 for the
                // glasses and 12000 for the bag.
                Assert.Equal(10000, PlayerPrefs.GetInt("equip_EyeWare"));
                Assert.Equal(12000, PlayerPrefs.GetInt("equip_HandBag"));
                Assert.True(StatusManager.IsEquipHandBag());
                // Every total rises by 3 for the glasses and 20 for the bag; for example, a Cool
                // total of 12 becomes 35.
                Assert.Equal(before.Select(v => v + 3 + 20), Totals());

                // Entering again rebuilds the room from what was saved, so the same parts and the
                // same totals must come back.
                g.Run("call ButtonManager ButtonManager.GoToMyClosetRoom", "wait 2");
                Assert.True(Worn("Glasses"));
                Assert.True(Worn("HandBagTypeA"));
                Assert.Equal(before.Select(v => v + 3 + 20), Totals());
            }
        }

        [Fact]
        public void Onepiece_and_upper_or_bottom_take_each_other_off_and_the_totals_follow()
        {
            using (var g = Closet(dic => { dic.GetItemsUpper()[7].HasItem = true; dic.GetItemsOnepiece()[3].HasItem = true; }))
            {
                int[] start = Totals();
                // Formal Shirt White: Cool +5 in place of the starter T-shirt (+0).
                g.Run("call GameManager MyClosetManager.SelectedUpper", "call GameManager MyClosetManager.NextItem", "call GameManager MyClosetManager.NextItem", "call GameManager MyClosetManager.EquipItem");
                // Y-ShirtLong is the part object that the formal shirt turns on.
                Assert.True(Worn("Y-ShirtLong"));
                Assert.Equal(new[] { start[0] + 5, start[1], start[2] }, Totals());

                // NoSleeve Onepiece Beige: All +10; the shirt and the pants no longer count.
                g.Run("call GameManager MyClosetManager.SelectedOnepiece", "call GameManager MyClosetManager.NextItem", "call GameManager MyClosetManager.EquipItem");
                Assert.True(StatusManager.IsEquipOnepiece());
                Assert.True(Worn("OnepieceNoSleeve"));
                Assert.False(Worn("Y-ShirtLong"));
                // Wearing the onepiece also turns off the starter SportsPants.
                Assert.False(Worn("SportsPants"));
                Assert.Equal(start.Select(v => v + 10), Totals());

                // The starter pants take the onepiece off; the saved shirt comes back.
                g.Run("call GameManager MyClosetManager.SelectedBottom", "call GameManager MyClosetManager.NextItem", "call GameManager MyClosetManager.EquipItem");
                Assert.False(StatusManager.IsEquipOnepiece());
                // Equipping a bottom saves -1 for the onepiece. The shirt equipped earlier is worn
                // again and its Cool +5 counts again.
                Assert.Equal(-1, PlayerPrefs.GetInt("equip_Onepiece"));
                Assert.False(Worn("OnepieceNoSleeve"));
                Assert.True(Worn("Y-ShirtLong"));
                Assert.True(Worn("SportsPants"));
                Assert.Equal(new[] { start[0] + 5, start[1], start[2] }, Totals());
            }
        }

        [Fact]
        public void Taking_off_clears_the_worn_item_and_its_totals()
        {
            using (var g = Closet(dic =>
            {
                // All three items are owned and worn before entering the room. The bag also needs
                // StatusManager's flag set for it to count as equipped.
                foreach (var item in new EquipItemDictionary.IItem[] { dic.GetItemsCap()[0], dic.GetItemsEyeWare()[0], dic.GetItemsHandBag()[0] }) { item.HasItem = true; item.NowEquip = true; }
                StatusManager.SetIsEquipHandBag(true);
            }))
            {
                int[] worn = Totals();
                Assert.True(Worn("KnitCap") && Worn("Glasses") && Worn("HandBagTypeA"));
                // Hide_Accessory runs even though nothing is worn in that slot, and it must still
                // not throw.
                string output = g.Run("call GameManager MyClosetManager.Hide_Cap", "call GameManager MyClosetManager.Hide_EyeWare", "call GameManager MyClosetManager.Hide_HandBag",
                    "call GameManager MyClosetManager.Hide_Accessory");
                Assert.DoesNotContain("[Exception]", output);
                Assert.False(Worn("KnitCap") || Worn("Glasses") || Worn("HandBagTypeA"));
                Assert.False(StatusManager.IsEquipHandBag());
                // Knit cap Girly +3, glasses All +3, bag All +20.
                Assert.Equal(new[] { worn[0] - 23, worn[1] - 26, worn[2] - 23 }, Totals());

                // The taking-off is saved, so entering the room again keeps all three parts off.
                g.Run("call ButtonManager ButtonManager.GoToMyClosetRoom", "wait 2");
                Assert.False(Worn("KnitCap") || Worn("Glasses") || Worn("HandBagTypeA"));
            }
        }

        [Fact]
        public void Moving_an_equipped_item_saves_its_pose_and_the_resets_restore_it()
        {
            using (var g = Closet(OwnGlasses))
            {
                // Clicking a list button equips the item and brings up the move button and the
                // controller panel.
                string output = g.Run("call GameManager MyClosetManager.SelectedEyeware", "click EquipItemButtonManager/list/ListButton(Clone)");
                Assert.True(GameHost.Find("GameManager/ButtonMove").activeSelf);
                Assert.True(GameHost.Find("GameManager/PanelEquipController").activeSelf);
                // This reference to item 0, Glasses TypeA, is used to read the pose saved for it
                // after each step.
                var glasses = Dic().GetItemsEyeWare()[0];
                Vector3 start = Part("Glasses").localPosition;
                Quaternion startRot = Part("Glasses").localRotation;

                // Left +2 and the coarse turn -20 about y; up and down cancel out.
                output += g.Run("call GameManager EquipItemOperator.ModeMoveRotate", "call GameManager EquipItemOperator.RotateLeft", "call GameManager EquipItemOperator.RotateTarget",
                    "call GameManager EquipItemOperator.RotateUp", "call GameManager EquipItemOperator.RotateDown", "call GameManager EquipItemOperator.RotateRight");
                Assert.Equal("[Mode Rotate]", Text("PanelEquipController/TextMode"));
                // The angle is compared to two decimal places. The item's CustomItemRotation
                // follows the part's rotation after the steps.
                Assert.Equal(20f, Quaternion.Angle(startRot, Part("Glasses").localRotation), 2);
                Assert.Equal(Part("Glasses").localRotation, glasses.CustomItemRotation);

                output += g.Run("call GameManager EquipItemOperator.ModeMovePosition", "call GameManager EquipItemOperator.MoveUp", "call GameManager EquipItemOperator.MoveUp",
                    "call GameManager EquipItemOperator.MoveLeft", "call GameManager EquipItemOperator.MoveFront");
                Assert.Equal("[Mode Move]", Text("PanelEquipController/TextMode"));
                Assert.DoesNotContain("[Exception]", output);
                // Each step moves 0.001 along one local axis. The two MoveUp calls add 0.002 to z,
                // MoveLeft adds 0.001 to x, and MoveFront subtracts 0.001 from y. Unity's Vector3
                // == compares approximately, so float rounding in the sums passes.
                var moved = start + new Vector3(0.001f, -0.001f, 0.002f);
                Assert.True(Part("Glasses").localPosition == moved && glasses.CustomItemPosition == moved);
                g.Run("call GameManager EquipItemOperator.MoveRight", "call GameManager EquipItemOperator.MoveDown", "call GameManager EquipItemOperator.MoveBack");
                // MoveRight, MoveDown and MoveBack undo MoveLeft, one MoveUp and MoveFront, which
                // leaves only z at +0.001.
                var up = start + new Vector3(0f, 0f, 0.001f);
                Assert.True(Part("Glasses").localPosition == up && glasses.CustomItemPosition == up);

                // The saved pose is used when the glasses are worn again.
                g.Run("call GameManager MyClosetManager.Hide_EyeWare", "call GameManager MyClosetManager.NextItem", "call GameManager MyClosetManager.NextItem");
                Assert.True(Worn("Glasses") && Part("Glasses").localPosition == up);
                Assert.Equal(glasses.CustomItemRotation, Part("Glasses").localRotation);

                // ResetPosition puts the glasses back where the scene had them and keeps the saved pose; ResetDefaultPosition also saves the default.
                g.Run("call GameManager EquipItemOperator.ModeMovePosition", "call GameManager EquipItemOperator.ResetPosition");
                Assert.True(Part("Glasses").localPosition == start && Part("Glasses").localRotation == startRot && glasses.CustomItemPosition == up);
                // ResetDefaultPosition writes the scene pose into CustomItemPosition and
                // CustomItemRotation as well.
                g.Run("call GameManager EquipItemOperator.MoveLeft", "call GameManager EquipItemOperator.ResetDefaultPosition");
                Assert.True(Part("Glasses").localPosition == start && glasses.CustomItemPosition == start && glasses.CustomItemRotation == startRot);
            }
        }

        [Fact]
        public void DressRoom_save_helper_reads_back_what_it_stored()
        {
            using (var g = new TestGame("DressRoom"))
            {
                // A call that returns a value prints " -> value", and the others print no such
                // line, which is why there are eleven expected values. HasItem turns true after
                // GetItem, the Hat id 1001 reads back and makes IsEquipCap true until OutEquipCap,
                // and IsFirstLaunch turns false after DoneFirstLaunch.
                string output = g.Run("call GameManager EquipManager.HasItem 4001", "call GameManager EquipManager.GetItem 4001", "call GameManager EquipManager.HasItem 4001",
                    "call GameManager EquipManager.SetEquip Hat 1001", "call GameManager EquipManager.LoadEquipItemIndex Hat", "call GameManager EquipManager.IsEquipCap",
                    "call GameManager EquipManager.OutEquipCap", "call GameManager EquipManager.IsEquipCap",
                    "call GameManager EquipManager.IsFirstLaunch", "call GameManager EquipManager.DoneFirstLaunch", "call GameManager EquipManager.IsFirstLaunch",
                    "call GameManager EquipManager.set_GetSetNowScore 120", "call GameManager EquipManager.get_GetSetNowScore",
                    "call GameManager EquipManager.IsBestScore 120", "call GameManager EquipManager.get_GetSetBestScore",
                    "call GameManager EquipManager.set_GetSetMedalCount 7", "call GameManager EquipManager.get_GetSetMedalCount");
                // The returned value is the text after " -> " on each line, trimmed of line-end
                // characters.
                Assert.Equal(new[] { "False", "True", "1001", "True", "False", "True", "False", "120", "True", "120", "7" },
                    output.Split('\n').Where(l => l.Contains(" -> ")).Select(l => l.Substring(l.IndexOf(" -> ") + 4).Trim()));
            }
        }

        [Fact]
        public void EquipManager_keys_and_strict_best_score()
        {
            using (var g = new TestGame("DressRoom"))
            {
                var em = TestGame.Component<EquipManager>("GameManager");
                em.GetItem(6000);
                em.SetEquip(EquipItemManager.PartsTypes.Onepiece, 6000);
                // Ownership is stored as Item_<id> = 1 and an equipped id as Equip_<part>.
                Assert.Equal(1, PlayerPrefs.GetInt("Item_6000"));
                Assert.Equal(6000, PlayerPrefs.GetInt("Equip_Onepiece"));
                Assert.True(em.IsEquipOnepiece());
                em.SetEquip(EquipItemManager.PartsTypes.Upper, 4001);
                // Equipping an Upper ends the onepiece state.
                Assert.False(em.IsEquipOnepiece());
                // Bottom was never saved, so its index reads as 0.
                Assert.Equal(0, em.LoadEquipItemIndex(EquipItemManager.PartsTypes.Bottom));
                em.SetEquip(EquipItemManager.PartsTypes.Accessory, 13000);
                // Accessory id 13000 counts for IsEquipEyeWear.
                Assert.True(em.IsEquipEyeWear());
                em.OutEquipEyeWear();
                Assert.False(em.IsEquipEyeWear());
                em.DoneFirstLaunch();
                Assert.Equal(1, PlayerPrefs.GetInt("FirstLaunch"));
                em.GetSetNowMedalCount = 3;
                Assert.Equal(3, PlayerPrefs.GetInt("NowMedalCount"));

                // The best score must be strictly higher: 0 is not, 50 is, then 50 again and 49
                // are not, and HighScore stays at 50.
                Assert.False(em.IsBestScore(0));
                Assert.True(em.IsBestScore(50));
                Assert.False(em.IsBestScore(50));
                Assert.False(em.IsBestScore(49));
                Assert.Equal(50, PlayerPrefs.GetInt("HighScore"));
            }
        }
    }
}

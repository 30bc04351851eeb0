/*
 * Tests the shop and salon scenes reached from the Launch scene. They cover item lists built as
 * buttons, the info panel's states, buying and salon orders against money and level, fashion
 * totals, the smartphone request chat and the menu toggles. Open sets up a player by raising the
 * level and money through StatusManager, then travels through ButtonManager. Ownership and
 * equipment are also read back from PlayerPrefs keys such as has_<id>, equip_<kind> and
 * customColor_<id>, so results are checked in stored state as well as on screen. Text, Shown and
 * Component come from TestGame through the static import.
 */
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

using static Game.Tests.TestGame;

namespace Game.Tests
{
    public class ShopTests
    {
        /// <summary>
        /// Buys or orders whichever item is currently selected, on the GameManager's ShopManager.
        /// </summary>
        const string Buy = "call GameManager ShopManager.PurchaseOrEquipItem";

        /// <summary>A new player at the given level and money, gone from the map to the shop or the salon.</summary>
        static TestGame Open(string goTo, int money = 0, int level = 1)
        {
            // Every session starts in the Launch scene, and the player is set up before leaving
            // it.
            var g = new TestGame("Launch");
            bool up = false;
            while (StatusManager.GetLevel() < level) StatusManager.CalcExp(StatusManager.GetNextExp(), ref up);
            StatusManager.IncreaseMoney(money);
            // The two-second wait covers the scene transition to the shop or the salon.
            g.Run("call ButtonManager ButtonManager." + goTo, "wait 2");
            return g;
        }

        /// <summary>
        /// The buttons are the list's children in sibling order. Cast is needed because a Transform
        /// enumerates its children only as a non-generic IEnumerable.
        /// </summary>
        static Transform[] Buttons() { return GameHost.Find("EquipItemButtonManager/list").transform.Cast<Transform>().ToArray(); }
        /// <summary>
        /// Returns the sprite name of the lock-mark image when it is shown ("lockMark",
        /// "havingMark" or "equipNowMark" in these tests), or "" when it is hidden.
        /// </summary>
        static string Mark(Transform b) { var i = b.Find("ImageLockMark").GetComponent<Image>(); return i.enabled ? i.sprite.name : ""; }
        /// <summary>
        /// onClick is invoked directly, and one frame is advanced so the UI changes it causes are
        /// visible to the next assertion.
        /// </summary>
        static void Click(int i) { Buttons()[i].GetComponent<Button>().onClick.Invoke(); Engine.Frame(); }
        /// <summary>
        /// Joins the unlock line, the information line and the price with " | " so the panel's
        /// whole state is checked in one assertion.
        /// </summary>
        static string Info() { return Text("textUnlockInformation") + " | " + Text("textInformation") + " | " + Text("textItemPrice"); }

        [Fact]
        public void Shop_lists_a_kind_as_buttons_and_shows_the_item_chosen_on_the_girl()
        {
            using (var g = Open("GoToShop"))
            {
                Assert.Equal("Shop_Multi", Engine.ActiveScene);
                g.Run("call ShopSelector ShopSelector.Shop_All", "call GameManager ShopManager.SelectKind_Hat_Shop");
                Assert.True(Shown("ShopSelector/background_All"));
                Assert.False(Shown("ShopSelector/mainPanel"));
                // The All hats: two with an icon, the nurse cap by its name; all locked, with their level.
                var b = Buttons();
                // A button without a sprite is reported as "ListButton", the plain button that
                // shows its item by name instead.
                Assert.Equal(new[] { "groveHat_black", "groveHat_red", "ListButton" }, b.Select(x => x.GetComponent<Image>().sprite?.name ?? "ListButton"));
                Assert.Equal(new[] { "", "", "NurseCap" }, b.Select(x => x.Find("Text").GetComponent<Text>().text));
                // The unlock levels follow the list order, not level order: 10, 13 and then 7.
                Assert.Equal(new[] { "10", "13", "7" }, b.Select(x => x.Find("TextUnlockLevel").GetComponent<Text>().text));
                Assert.All(b, x => Assert.Equal("lockMark", Mark(x)));

                // Tops: her own T-shirt carries the owned mark; choosing one shows it on the girl.
                g.Run("call GameManager ShopManager.SelectKind_Upper_Shop");
                // Only the first top, the one she already owns, carries the owned mark.
                Assert.Equal(new[] { "havingMark", "" }, Buttons().Take(2).Select(Mark));
                Assert.False(GameHost.Find("Girl/T-Shirt").activeSelf);
                Click(1);
                Assert.Equal("[Tops] MultiColorStripe T-Shirt Anything OK! + 3", string.Join(" ", new[] { "textItemKind", "textItemName", "textItemFashionType", "textItemFashionTypeValue" }.Select(Text)));
                Assert.True(GameHost.Find("Girl/T-Shirt").activeSelf);

                // Click(1) selected index 1, so NextItem moves to index 2, and two PreviousItem
                // steps from there land on index 0.
                g.Run("call GameManager ShopManager.NextItem");
                Assert.Equal("Black T-Shirt", Text("textItemName"));
                g.Run("call GameManager ShopManager.PreviousItem", "call GameManager ShopManager.PreviousItem");
                Assert.Equal("Border T-Shirt", Text("textItemName"));
                // The next kind shows what she wears of it: the starter pants.
                g.Run("call GameManager ShopManager.NextKind");
                Assert.Equal("[Bottoms] SportPants", Text("textItemKind") + " " + Text("textItemName"));
                Assert.True(GameHost.Find("Girl/SportsPants").activeSelf);
            }
        }

        [Fact]
        public void Info_panel_shows_locked_owned_on_sale_and_salon_states()
        {
            using (var g = Open("GoToShop"))
            {
                g.Run("call ShopSelector ShopSelector.Shop_Girly", "click ListButton(Clone)");
                // At level 1 this Girly item is locked at level 3, and its price is written with a
                // thousands separator.
                Assert.Equal("Unlock Lv  [ 3 ] | Not Unlock. | 7,000", Info());
                Assert.False(Shown("ButtonBuy") || Shown("ButtonRequest"));
                g.Run("call GameManager ShopManager.SelectKind_Shoes_Shop", "click ListButton(Clone)");
                // The shoes need no level, so at level 1 they are on sale for 15,000, with both
                // the buy and the request buttons shown.
                Assert.Equal("Now on sale | Buy this item? | 15,000", Info());
                Assert.Equal("Buy Request♪", Text("ButtonBuy/TextButtonLabel") + " " + Text("ButtonRequest/LabelRequest"));
                g.Run("call ShopSelector ShopSelector.Shop_All", "click ListButton(Clone)");
                // An owned item shows "-" for its price and offers neither button.
                Assert.Equal("Already You bought. | Already You have. | -", Info());
                Assert.False(Shown("ButtonBuy") || Shown("ButtonRequest"));

                // The salon offers even her own style again; her second style is hers but still locked.
                g.Run("call GameManager ShopManager.GoOutShoping", "wait 2", "call ButtonManager ButtonManager.GoToSalon", "wait 2");
                g.Run("call GameManager ShopManager.SelectKind_Hair", "click ListButton(Clone)");
                Assert.Equal("You can set the Hair Style. | Set this HairStyle? | 7,000", Info());
                Assert.Equal("Order", Text("ButtonBuy/TextButtonLabel"));
                Assert.False(Shown("ButtonRequest"));
                // The second hair style, with an unlock level of 2, still reads as locked to this
                // level-1 player.
                Click(1);
                Assert.Equal("Unlock Lv  [ 2 ] | Not Unlock. | 9,000", Info());
            }
        }

        [Fact]
        public void Buying_charges_the_price_and_wears_the_item_or_says_money_is_short()
        {
            // 14,000 is short of the shoes' price of 15,000, so the first Buy must refuse.
            using (var g = Open("GoToShop", 14000))
            {
                int[] Totals() { return new[] { StatusManager.FashionValue_Cool, StatusManager.FashionValue_Girly, StatusManager.FashionValue_Sexy }; }
                int[] start = Totals();
                g.Run("call ShopSelector ShopSelector.Shop_Girly", "call GameManager ShopManager.SelectKind_Shoes_Shop", "click ListButton(Clone)", Buy);
                Assert.Equal("money is Not enough.", Text("textInformation"));
                Assert.Equal(14000, StatusManager.GetMoney());
                Assert.Equal(0, PlayerPrefs.GetInt("has_7004"));

                // 24000 is less than twice the price: the purchase still ends with the item worn.
                StatusManager.IncreaseMoney(10000);
                g.Run(Buy);
                // Once money reaches 24,000, buying costs 15,000 and leaves 9,000.
                Assert.Equal(9000, StatusManager.GetMoney());
                Assert.Equal("Already You bought.", Text("textUnlockInformation"));
                Assert.Equal(1, PlayerPrefs.GetInt("has_7004"));
                Assert.Equal(7004, PlayerPrefs.GetInt("equip_Shoes"));
                Assert.True(GameHost.Find("Girl/RunningShoes").activeSelf);
                Assert.False(GameHost.Find("Girl/Heel").activeSelf);
                // Running Shoes, Girly +3, count in place of Heel Black, All +2, once however often they are shown.
                Click(0);
                Click(0);
                // The new shoes replace Heel Black, which gave +2 to all three totals, with Girly
                // +3. That makes cool -2, girly +3-2 = +1 and sexy -2, and clicking twice does not
                // change it.
                Assert.Equal(new[] { start[0] - 2, start[1] + 1, start[2] - 2 }, Totals());

                // A price equal to the money left is affordable.
                g.Run("call ShopSelector ShopSelector.Shop_All", "call GameManager ShopManager.SelectKind_Upper_Shop");
                Click(1);
                g.Run(Buy);
                // 9,000 in money and 0 left over means this top costs exactly 9,000, and buying at
                // equal money succeeds.
                Assert.Equal(0, StatusManager.GetMoney());
                Assert.Equal(4014, PlayerPrefs.GetInt("equip_Upper"));
            }
        }

        [Fact]
        public void Taking_off_and_leaving_clear_the_kinds_and_go_back_to_the_map()
        {
            using (var g = Open("GoToShop", 20000, 4))
            {
                // At level 4 the first Girly hat can be bought and is worn right away.
                g.Run("call ShopSelector ShopSelector.Shop_Girly", "call GameManager ShopManager.SelectKind_Hat_Shop", "click ListButton(Clone)", Buy);
                Assert.True(GameHost.Find("Girl/KnitCap").activeSelf);
                // Hide_Cap takes the hat off and stores -1 as the equipped hat.
                g.Run("call GameManager ShopManager.Hide_Cap");
                Assert.False(GameHost.Find("Girl/KnitCap").activeSelf);
                Assert.Equal(-1, PlayerPrefs.GetInt("equip_Hat"));

                // No accessory exists: its kind is an empty list and taking it off does nothing.
                string log = g.Run("call GameManager ShopManager.SelectKind_Accessory_Shop", "call GameManager ShopManager.Hide_Accessory",
                    "call GameManager ShopManager.Hide_EyeWare", "call GameManager ShopManager.Hide_HandBag");
                Assert.Empty(Buttons());
                // The log must contain no exception, since the Hide calls here run on kinds with
                // nothing listed.
                Assert.DoesNotContain("Exception", log);
                Assert.Equal(-1, PlayerPrefs.GetInt("equip_EyeWare"));

                // Leaving the shop returns to the SelectTarget scene.
                g.Run("call GameManager ShopManager.GoOutShoping", "wait 2");
                Assert.Equal("SelectTarget", Engine.ActiveScene);
            }
        }

        [Fact]
        public void Salon_order_wears_the_style_and_keeps_the_new_hair_colour()
        {
            using (var g = Open("GoToSalon", 20000, 3))
            {
                Assert.Equal("Salon", Engine.ActiveScene);
                g.Run("call GameManager ShopManager.SelectKind_Hair");
                // At level 3 the salon lists nine hair styles.
                Assert.Equal(9, Buttons().Length);
                Click(1);
                Assert.Equal("HairStyle B", Text("textItemName"));
                // Choosing a hair style brings up both the colour button and the colour picker
                // panel.
                Assert.True(Shown("GameManager/buttonColor") && Shown("GameManager/panelColorPicker"));
                var red = new Color(0.8f, 0.1f, 0.1f, 1f);
                g.Run("set GameManager PickupColor.changeColor 0.8,0.1,0.1,1", Buy);
                // The colour is set before ordering, so the order stores it too. HairStyle B costs
                // 9,000, which leaves 11,000 of 20,000.
                Assert.Equal(11000, StatusManager.GetMoney());
                Assert.Equal(2001, PlayerPrefs.GetInt("equip_Hair"));
                // The colour is stored as comma-separated RGBA under customColor_ followed by the
                // style id.
                Assert.Equal("0.8,0.1,0.1,1", PlayerPrefs.GetString("customColor_2001"));
                Assert.True(GameHost.Find("Girl/HairFront3_1").activeSelf);
                Assert.Equal(red, TestGame.Component<Renderer>("Girl/HairFront3_1").material.color);

                // A colour not ordered goes back when she leaves the kind.
                g.Run("set GameManager PickupColor.changeColor 0,0,1,1", "call GameManager ShopManager.SelectKind_HairBack");
                Assert.Equal("0.8,0.1,0.1,1", PlayerPrefs.GetString("customColor_2001"));
                Assert.Equal(red, TestGame.Component<Renderer>("Girl/HairFront3_1").material.color);

                // The eye shadow and lip kinds can be stepped through both ways.
                g.Run("call GameManager ShopManager.SelectKind_FaceEyeShadow", "call GameManager ShopManager.NextItem");
                // Stepping forward shows the black shadow, and two steps back go past the starting
                // item to the sky-blue one.
                Assert.Equal("EyeShadow Black", Text("textItemName"));
                g.Run("call GameManager ShopManager.PreviousItem", "call GameManager ShopManager.PreviousItem");
                Assert.Equal("EyeShadow SkyBlue", Text("textItemName"));
                g.Run("call GameManager ShopManager.SelectKind_FaceLip", "call GameManager ShopManager.NextItem");
                Assert.Equal("[Lip]", Text("textItemKind"));
            }
        }

        [Fact]
        public void Salon_charges_every_order_and_refuses_one_it_cannot_pay()
        {
            using (var g = Open("GoToSalon", 10000, 2))
            {
                // The first hair style costs 7,000, so 10,000 leaves 3,000.
                g.Run("call GameManager ShopManager.SelectKind_Hair", "click ListButton(Clone)", Buy);
                Assert.Equal(3000, StatusManager.GetMoney());
                g.Run("call GameManager ShopManager.SelectKind_HairBack");
                Click(1);
                g.Run(Buy);
                Assert.Equal("money is Not enough.", Text("textInformation"));
                Assert.Equal(3000, StatusManager.GetMoney());
                // The refused back-hair order leaves equip_HairBack at 3000, the id already worn.
                Assert.Equal(3000, PlayerPrefs.GetInt("equip_HairBack"));
            }
        }

        [Fact]
        public void Fashion_totals_follow_what_she_wears_after_an_order()
        {
            using (var g = Open("GoToSalon", 20000, 2))
            {
                int cool = StatusManager.FashionValue_Cool, girly = StatusManager.FashionValue_Girly, sexy = StatusManager.FashionValue_Sexy;
                // Back hair Middle (All 3) gives way to Tail (Cool 10).
                g.Run("call GameManager ShopManager.SelectKind_HairBack");
                Click(1);
                g.Run(Buy);
                // The Middle back hair gave +3 to all three and Tail gives Cool +10. That makes
                // cool +10-3 = +7 and girly and sexy -3 each.
                Assert.Equal(new[] { cool + 7, girly - 3, sexy - 3 }, new[] { StatusManager.FashionValue_Cool, StatusManager.FashionValue_Girly, StatusManager.FashionValue_Sexy });
            }
        }

        [Fact]
        public void Sale_lists_and_level_decide_what_is_offered()
        {
            using (var g = Open("GoToSalon", 20000))
            {
                // Of a clothes kind the salon lists only the first item, so NextKind finds one in every kind.
                g.Run("call GameManager ShopManager.SelectKind_Upper");
                Assert.Single(Buttons());
                // NextKind from HairBack lands on the first top.
                g.Run("call GameManager ShopManager.SelectKind_HairBack", "call GameManager ShopManager.NextKind");
                Assert.Equal("Border T-Shirt", Text("textItemName"));
                // Fourteen more steps come back to HairBack, so fifteen NextKind calls make a full
                // cycle of kinds.
                g.Run(Enumerable.Repeat("call GameManager ShopManager.NextKind", 14).ToArray());
                Assert.Equal("HairBack Middle", Text("textItemName"));
                g.Run("call GameManager ShopManager.SelectKind_Hair");
                // At level 1 the worn style carries the equipped mark and the next style the lock.
                Assert.Equal(new[] { "equipNowMark", "lockMark" }, Buttons().Take(2).Select(Mark));
                bool up = false;
                // A single level-up clears the lock on the second style.
                StatusManager.CalcExp(StatusManager.GetNextExp(), ref up);
                g.Run("call GameManager ShopManager.SelectKind_Hair");
                Assert.Equal(new[] { "equipNowMark", "" }, Buttons().Take(2).Select(Mark));
                Click(1);
                // The style is ordered in the salon before the player travels to the shop.
                g.Run(Buy, "call GameManager ShopManager.GoOutShoping", "wait 2", "call ButtonManager ButtonManager.GoToShop", "wait 2");

                // The shop lists only her starter hair: the salon's style she wears is skipped.
                string log = g.Run("call GameManager ShopManager.SelectKind_Hat_Shop", "call GameManager ShopManager.NextKind");
                Assert.Contains("Not Available Item!", log);
                Assert.Equal("HairStyle A", Text("textItemName"));
            }
        }

        [Fact]
        public void Request_spends_his_love_and_the_chat_brings_the_item()
        {
            using (var g = Open("GoToShop"))
            {
                // The same value, 500, is passed for both love-rate arguments.
                StatusManager.SetMensLoveRate(MensId.Man5, 500, 500);
                g.Run("call ShopSelector ShopSelector.Shop_Girly", "call GameManager ShopManager.SelectKind_Shoes_Shop", "click ListButton(Clone)",
                    "call SmartPhoneManager SmartPhoneManager.OpenSmartPhone");
                // The contact shows its name, a love of 500 and a success rate of 85 for the
                // 15,000 shoes.
                Assert.Equal("Jordan 500 85", string.Join(" ", new[] { "textMensName", "textMensLoveRate", "textMensSuccessRate" }.Select(t => Text("Address5/" + t))));
                g.Run("call Address5 SmartPhoneAddress.Talking");
                Assert.Equal("Talk to [ Jordan ]", Text("PanelConfirm/TextTargetMensName"));
                // Cancelling the confirm panel closes it and spends no love.
                g.Run("call SmartPhoneManager SmartPhoneConfirm.Cancel");
                Assert.False(Shown("PanelConfirm"));
                Assert.Equal(500, StatusManager.GetMensLoveRate(MensId.Man5));

                g.Run("call Address5 SmartPhoneAddress.Talking", "call SmartPhoneManager SmartPhoneConfirm.Ok", "wait 1");
                // Confirming the talk spends all of his love, 500 down to 0, and closes the
                // address window.
                Assert.Equal(0, StatusManager.GetMensLoveRate(MensId.Man5));
                Assert.False(Shown("PanelAddressWindow"));
                Assert.Equal("Touch screen to send message.", Text("TextSystemMessage"));
                Assert.NotEmpty(Text("panelMensMessage1/textMensMessage_Greeting"));
                // After a step and 2.6 seconds, the item detail is shown and the reply is still
                // being typed.
                g.Run("call SmartPhoneManager SmartPhoneMessenger.NextStep", "wait 2.6");
                Assert.Equal("Runnning Shoes\n15,000 money", Text("textGirlMessage_ItemDetail"));
                Assert.Equal("He inputting now...", Text("TextSystemMessage"));
                Assert.False(Shown("panelMensMessage2"));
                g.Run("wait 0.5");
                Assert.True(Shown("panelMensMessage2"));
                // His reply appears after another half second, but the item is not yet owned.
                Assert.Equal(0, PlayerPrefs.GetInt("has_7004"));
                g.Run("call SmartPhoneManager SmartPhoneMessenger.NextStep");
                Assert.Equal("Really!? Thanks a lot!!", Text("textGirlMessage_ThankYou"));
                // The next step grants the item, and the shop panel shows it as bought.
                Assert.Equal(1, PlayerPrefs.GetInt("has_7004"));
                Assert.Equal("Already You bought.", Text("textUnlockInformation"));
                g.Run("call SmartPhoneManager SmartPhoneMessenger.NextStep");
                // One more step closes the smartphone.
                Assert.False(Shown("CanvasSmartPhone"));
            }
        }

        [Fact]
        public void Success_rate_falls_in_bands_with_their_colours()
        {
            using (var g = Open("GoToShop"))
            {
                foreach (var (id, love) in new[] { (MensId.Man1, 100), (MensId.Man2, 250), (MensId.Man3, 349), (MensId.Man4, 400), (MensId.Man5, 500) })
                    StatusManager.SetMensLoveRate(id, love, love);
                // 9000: above Ryohei's 5000 gives 1; Smith's love is short of his 350 and gives 0.
                g.Run("call ShopSelector ShopSelector.Shop_All", "call GameManager ShopManager.SelectKind_Upper_Shop");
                Click(1);
                g.Run("call SmartPhoneManager SmartPhoneManager.OpenSmartPhone");
                var rates = Enumerable.Range(1, 5).Select(i => TestGame.Component<Text>("Address" + i + "/textMensSuccessRate")).ToArray();
                // The success rates shown for the five contacts are 1, 40, 0, 87 and 91.
                Assert.Equal(new[] { "1", "40", "0", "87", "91" }, rates.Select(t => t.text));
                // 0 is shown in gray, 1 and 40 in white, 87 in yellow and 91 in green.
                Assert.Equal(new[] { Color.white, Color.white, Color.gray, Color.yellow, Color.green }, rates.Select(t => t.color));
                // 15000, Bob's highest price exactly, gives 10 rather than 0.
                g.Run("call SmartPhoneManager SmartPhoneManager.CloseSmartPhone", "call ShopSelector ShopSelector.Shop_Girly",
                    "call GameManager ShopManager.SelectKind_Shoes_Shop", "click ListButton(Clone)", "call SmartPhoneManager SmartPhoneManager.OpenSmartPhone");
                // rates keeps the Text components found the first time, so reading rates[1] again
                // depends on the reopened phone reusing them.
                Assert.Equal("10", rates[1].text);
            }
        }

        [Fact]
        public void Menus_open_and_close_with_their_labels()
        {
            using (var g = Open("GoToShop"))
            {
                // Two MenuAction calls fire a show and then a close trigger on both the equip and
                // the face panels.
                g.Run("call GameManager MenuController.MenuAction", "call GameManager MenuController.MenuAction");
                Assert.Equal(new[] { "TriggerShow", "TriggerClose" }, TestGame.Component<Animator>("GameManager/panelEquipIcon").triggers);
                Assert.Equal(new[] { "TriggerShow", "TriggerClose" }, TestGame.Component<Animator>("GameManager/panelFaceIcon").triggers);
                // The first ColorPalletAction changes the colour label to "Fix" and shows the
                // pallet lock panel.
                g.Run("call GameManager MenuController.ColorPalletAction");
                Assert.Equal("Fix", Text("labelColorButton"));
                Assert.True(Shown("panelPalletLock"));
                // A second ColorPalletAction restores "Color", and MoveControllerAction then
                // changes the move label to "Fix".
                g.Run("call GameManager MenuController.ColorPalletAction", "call GameManager MenuController.MoveControllerAction");
                Assert.Equal("Color Fix", Text("labelColorButton") + " " + Text("labelMoveButton"));
                g.Run("call GameManager MenuController.MoveControllerAction");
                Assert.Equal("Move", Text("labelMoveButton"));
                // A second MoveControllerAction restores "Move" and leaves the lock panel hidden.
                Assert.False(Shown("panelPalletLock"));
                Assert.Equal(new[] { "TriggerShow", "TriggerClose" }, TestGame.Component<Animator>("GameManager/panelMoveController").triggers);
            }
        }
    }
}

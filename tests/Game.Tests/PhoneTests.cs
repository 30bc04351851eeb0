/*
 * Tests for the phone on the map. They cover the contacts list with each man's love, job and
 * income, the chat scripts, and the bank that moves pending income into money. They also cover
 * video rewards, money purchases and opening or closing the phone. Each test seeds state through
 * PlayerPrefs keys and StatusManager, runs commands through TestGame, and reads back UI Text
 * components, PlayerPrefs and StatusManager. Several steps run under a German culture so that
 * saved dates and amounts must still read after the locale changes. AdsStandIn and StoreStandIn
 * keep static settings, which the tests set before a call and restore afterwards.
 */
using System;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

using static Game.Tests.TestGame;

namespace Game.Tests
{
    public class PhoneTests
    {
        /// <summary>
        /// Command prefixes; the method name is appended, as in Phone + "OpenBankWindow".
        /// </summary>
        const string Phone = "call SmartPhoneManager SmartPhoneManager.";
        const string Bank = "call SmartPhoneManager SmartPhoneBank.";
        const string Talk = "call Address(Clone) SmartPhoneMensInformationData.Talking";
        const string Next = "call PanelTalkingWindow SmartPhoneTalkingManager.NextStep";

        /// <summary>
        /// The time is written in the current culture's format, the same kind of string the game's
        /// own keys hold.
        /// </summary>
        static string Ago(int minutes) { return DateTime.Now.AddMinutes(-minutes).ToString(); }
        static string[] Texts(string list, string name) { return GameHost.Find(list).GetComponentsInChildren<Text>().Where(t => t.name == name).Select(t => t.text).ToArray(); }
        /// <summary>
        /// A row's texts come in the order name, love now, love max, job, expected income and
        /// remaining time, as the first test lists them.
        /// </summary>
        static string[] Row(int man) { return GameHost.Find("listAddress").transform.GetChild(man).GetComponentsInChildren<Text>().Where(t => t.name.StartsWith("text")).Select(t => t.text).ToArray(); }
        static string[] Said() { return GameHost.Find("listTalking").GetComponentsInChildren<Text>().Where(t => t.name != "textMensName").Select(t => t.text).ToArray(); }
        /// <summary>
        /// Only income entries that StatusManager flags as a man's transfer are kept, so bonuses
        /// and rewards are left out.
        /// </summary>
        static int[] Transfers() { return StatusManager.GetIncome().Where(kv => StatusManager.IsMensTransfer(kv.Key)).Select(kv => kv.Value).ToArray(); }
        /// <summary>
        /// A past LatestMeetTime_ makes his love decay due. A past EarnStartTime_ makes his income
        /// due to be paid.
        /// </summary>
        static void Love(MensId id, int rate, string decreaseAt = null, string earnAt = null)
        {
            PlayerPrefs.SetInt("loveRate_" + id, rate);
            if (decreaseAt != null) PlayerPrefs.SetString("LatestMeetTime_" + id, decreaseAt);
            if (earnAt != null) PlayerPrefs.SetString("EarnStartTime_" + id, earnAt);
        }

        [Fact]
        public void Contacts_list_the_five_men_after_the_decay_and_income_checks()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                Love(MensId.Man1, 100, decreaseAt: Ago(1));
                Love(MensId.Man3, 350, earnAt: Ago(1));
                g.Run(Phone + "OpenMensInformationWindow");

                Assert.True(Shown("PanelMensInformationWindow"));
                // There are five rows, one per man.
                Assert.Equal(5, GameHost.Find("listAddress").transform.childCount);
                // name, love now / max, job, expected income, remaining time
                Assert.Equal(new[] { "Ryohei", "<color='orange'>90</color>", "<color='orange'>100</color>", "Part-time job", "?????", "---" }, Row(0));
                Assert.Equal(new[] { "Bob", "<color='silver'>0</color>", "<color='silver'>250</color>", "Car sales", "?????", "---" }, Row(1));
                Assert.Equal(new[] { "Smith", "<color='red'>350</color>", "<color='red'>350</color>", "IT Engineer", "35,000", "Transfer complete." }, Row(2));
                Assert.Equal("image_Man5", GameHost.Find("listAddress").transform.GetChild(4).GetComponentInChildren<Image>().sprite.name);
                // After the decay, the next decay time is moved about three hours ahead.
                Assert.True(DateTime.Parse(PlayerPrefs.GetString("LatestMeetTime_Man1")) > DateTime.Now.AddMinutes(179));
                // Only Smith's due earning becomes a transfer.
                Assert.Single(Transfers());
            }
        }

        [Fact]
        public void Decay_takes_a_tenth_once_per_due_time_down_to_0_and_income_is_paid_once()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                Love(MensId.Man1, 100, decreaseAt: Ago(1));
                Love(MensId.Man2, 20, decreaseAt: Ago(1));
                Love(MensId.Man4, 200, decreaseAt: DateTime.Now.AddMinutes(5).ToString());
                Love(MensId.Man3, 350, earnAt: Ago(1));
                // The contacts list is opened twice and the bank once, so neither the decay nor
                // the payment may repeat.
                g.Run(Phone + "OpenMensInformationWindow", Phone + "OpenMensInformationWindow", Phone + "OpenBankWindow");

                // Each decay takes a tenth of the man's max love. Ryohei drops from 100 to 90, not
                // on to 81. Bob, whose max is 250, drops from 20 to 0 because 20 - 25 is held at
                // 0. Man4's decay is not due yet.
                Assert.Equal(90, StatusManager.GetMensLoveRate(MensId.Man1));
                Assert.Equal(0, StatusManager.GetMensLoveRate(MensId.Man2));
                Assert.Equal(200, StatusManager.GetMensLoveRate(MensId.Man4));
                // EarnGet_ set to 1 marks Smith's earning as paid.
                Assert.Equal(1, PlayerPrefs.GetInt("EarnGet_Man3"));
                Assert.Single(Transfers());
                Assert.Single(Texts("ListIncome", "TextAccountName"), s => s.EndsWith("From Mr.Smith"));
            }
        }

        [Fact]
        public void Income_is_a_multiple_of_100_in_the_low_or_high_band_of_his_max_price()
        {
            using (new TestGame("SelectTarget"))
            {
                var status = TestGame.Component<MensStatusManager>("GameFeatManager");
                Love(MensId.Man5, 500, earnAt: Ago(1));
                bool low = false, high = false;
                // Each of the 60 rounds clears EarnGet_Man5 and the income list so that the check
                // pays again. low and high record that both bands were drawn at least once.
                for (int i = 0; i < 60; i++)
                {
                    PlayerPrefs.SetInt("EarnGet_Man5", 0);
                    StatusManager.ClearIncome();
                    status.CheckMensIncomeState();
                    int amount = Transfers().Single();
                    Assert.Equal(0, amount % 100);
                    Assert.True(amount >= 40000 && amount <= 60000 || amount >= 70000 && amount <= 100000, amount.ToString());
                    low |= amount <= 60000;
                    high |= amount >= 70000;
                }
                Assert.True(low && high);
            }
        }

        // Runs a step with the device's locale set to German, which writes dates day first.
        static void InGerman(Action step)
        {
            // The old culture is restored in finally, so a failing step cannot leave German set
            // for later tests.
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { step(); }
            finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void Asking_a_man_at_max_love_sets_his_earning_then_the_bank_lists_the_transfer()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                Love(MensId.Man1, 100);
                // The talk is opened, then stepped four times, which gives the five lines asserted
                // below.
                g.Run(Phone + "OpenMensInformationWindow", Talk, Next, Next, Next, Next);
                Assert.Equal(new[] { "こんにちは。\n今お時間ありますか？", "Hi! What happen?\nCan I help you?", "ちょっと欲しいものがあるんですけど、高くて買えないんです…。",
                    "OK! I will pay.\nPlease wait for prepare money.", "さすがRyoheiさん！素敵です♪\nありがとうございます♪" }, Said());
                Assert.Equal(new[] { "Ryohei", "Ryohei" }, Texts("listTalking", "textMensName"));
                // Agreeing to pay sets his earning time 9 to 10 minutes ahead; nothing is paid
                // yet.
                Assert.InRange((DateTime.Parse(PlayerPrefs.GetString("EarnStartTime_Man1")) - DateTime.Now).TotalMinutes, 9, 10);
                Assert.Equal(0, PlayerPrefs.GetInt("EarnGet_Man1"));

                // The fifth step closes the chat. The remaining time reads 9 or 10 minutes,
                // depending on how much time has passed.
                g.Run(Next);
                Assert.False(Shown("PanelTalkingWindow"));
                Assert.Matches("^0 h (9|10) min$", Row(0)[5]);
                // The earning time was written before the culture switch, and the list must still
                // read it under German.
                InGerman(() => Assert.DoesNotContain("[Exception]", g.Run(Phone + "OpenMensInformationWindow")));
                Assert.Matches("^0 h (9|10) min$", Row(0)[5]);

                // Moving the earning time into the past makes the next list check pay it.
                PlayerPrefs.SetString("EarnStartTime_Man1", Ago(1));
                g.Run(Phone + "OpenMensInformationWindow");
                Assert.Equal("Transfer complete.", Row(0)[5]);
                g.Run(Phone + "OpenBankWindow");
                // The transfer is numbered [2] because one income row is already listed.
                Assert.Contains("[2] From Mr.Ryohei", Texts("ListIncome", "TextAccountName"));
            }
        }

        // Talks to Ryohei until the chat closes: what was said and the number of steps.
        static (string[], int) Chat(TestGame g)
        {
            g.Run(Phone + "OpenMensInformationWindow", Talk);
            string[] said = null;
            int steps = 1;
            // said is captured before each step, so it holds the last full transcript. steps ends
            // one above the number of steps taken, for example five steps give 6. The limit of 10
            // stops a chat that never closes.
            for (; Shown("PanelTalkingWindow") && steps < 10; steps++) { said = Said(); g.Run(Next); }
            Assert.True(Shown("PanelMensInformationWindow"));
            return (said, steps);
        }

        [Fact]
        public void The_chat_runs_the_script_that_fits_his_state()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                Love(MensId.Man1, 100);
                var (said, steps) = Chat(g);
                Assert.Equal(6, steps);
                Assert.Equal("OK! I will pay.\nPlease wait for prepare money.", said[3]);

                // Max love, earning not yet due: the wait script, which sets nothing.
                string due = PlayerPrefs.GetString("EarnStartTime_Man1");
                (said, steps) = Chat(g);
                // With max love and an earning not yet due, the wait script runs in three steps.
                Assert.Equal((4, "Sorry, Please wait for prepare money."), (steps, said[1]));
                Assert.StartsWith("こんにちは。\n先日は", said[0]);
                Assert.Equal(due, PlayerPrefs.GetString("EarnStartTime_Man1"));

                // Love below max with an earning date: money is short.
                Love(MensId.Man1, 50);
                (said, steps) = Chat(g);
                Assert.Equal((6, "Sorry, My money is short.\nSee you next time."), (steps, said[3]));

                // Love below max, never asked: too early.
                PlayerPrefs.DeleteKey("EarnStartTime_Man1");
                (said, steps) = Chat(g);
                Assert.Equal((4, "What happen??"), (steps, said[1]));
                // The script for "never asked" leaves the key unset, and Unity's GetString returns
                // "" for a missing key.
                Assert.Equal("", PlayerPrefs.GetString("EarnStartTime_Man1"));
            }
        }

        [Fact]
        public void Bank_on_first_launch_lists_both_bonuses_GET_pays_them_and_CLOSE_closes_the_phone()
        {
            using (var g = new TestGame())
            {
                // Starting with no scene name is the first launch.
                g.Host.Start();
                g.Run(Phone + "OpenBankWindow");
                Assert.Equal(new[] { "[1] Special favor", "[2] Login Bonus" }, Texts("ListIncome", "TextAccountName"));
                Assert.Equal(new[] { "100,000", "10,000" }, Texts("ListIncome", "TextIncome"));
                // Money is 0, the pending total is 110,000 and the button reads GET.
                Assert.Equal(("0", "110,000", "GET"), (Text("textHasMoney"), Text("textTotalIncome"), Text("labelButtonOK")));

                g.Run(Bank + "OK");
                // The bonuses go into money but not into the total earned, which counts only men's
                // transfers.
                Assert.Equal((110000, 0), (StatusManager.GetMoney(), StatusManager.GetTotalEarnMoney()));
                Assert.Empty(StatusManager.GetIncome());
                Assert.Equal(("110,000", "0", "CLOSE"), (Text("textHasMoney"), Text("textTotalIncome"), Text("labelButtonOK")));
                Assert.Empty(Texts("ListIncome", "TextIncome"));

                // With nothing pending the button reads CLOSE, and pressing it closes the phone
                // without paying again.
                g.Run(Bank + "OK");
                Assert.False(Shown("CanvasSmartPhone"));
                Assert.Equal(110000, StatusManager.GetMoney());
            }
        }

        [Fact]
        public void GET_adds_only_mens_transfers_to_the_total_earned()
        {
            using (var g = new TestGame())
            {
                // On a device set to German, which groups thousands with a dot.
                InGerman(() =>
                {
                    g.Host.Start("SelectTarget");
                    // Under de-DE a comma is the decimal separator, so the expected 7000 shows
                    // that "7,000" is read as seven thousand.
                    StatusManager.SetIncome(StatusManager.GetMensTransferAccountName("Bob"), "7,000");
                    g.Run(Phone + "OpenBankWindow", Bank + "OK");
                });
                Assert.DoesNotContain("[Exception]", g.Out.ToString());
                // 17000 is the 10000 login bonus plus Bob's 7000; only the 7000 counts as earned.
                Assert.Equal((17000, 7000), (StatusManager.GetMoney(), StatusManager.GetTotalEarnMoney()));
            }
        }

        [Fact]
        public void Login_bonus_is_listed_once_a_day()
        {
            using (var g = new TestGame())
            {
                // A last login of yesterday makes today's bonus due.
                PlayerPrefs.SetString("LastLoginDate", DateTime.Today.AddDays(-1).ToString());
                g.Host.Start("SelectTarget");
                Assert.Equal(10000, StatusManager.GetIncome().Single(kv => kv.Key.EndsWith("Login Bonus")).Value);
                Assert.Equal(DateTime.Today, DateTime.Parse(PlayerPrefs.GetString("LastLoginDate")));

                // Collected, then the map again the same day, with the device's locale changed: no second bonus.
                g.Run(Phone + "OpenBankWindow", Bank + "OK");
                // Engine.Reset and a new GameHost writing to g.Out enter the map again on the same
                // day.
                Engine.Reset();
                InGerman(() => new GameHost(g.Out).Start("SelectTarget"));
                Assert.DoesNotContain("[Exception]", g.Out.ToString());
                Assert.Empty(StatusManager.GetIncome());
            }
        }

        [Fact]
        public void A_finished_video_adds_a_reward_row()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                g.Run(Phone + "OpenBankWindow", Bank + "WatchTheVideo");
                Assert.Equal("[2] Watch Video Reward", Texts("ListIncome", "TextAccountName")[1]);
                // The total is the 10000 row plus the reward, formatted with the thousands
                // separator as the label shows it.
                Assert.Equal((10000 + int.Parse(Texts("ListIncome", "TextIncome")[1].Replace(",", ""))).ToString("#,##0"), Text("textTotalIncome"));
            }
        }

        [Fact]
        public void Video_reward_is_1500_to_5000_in_hundreds_and_only_for_a_finished_video()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                // finally restores the static ad settings, so later tests see a ready ad that
                // finishes.
                try
                {
                    StatusManager.ClearIncome();
                    g.Run(Phone + "OpenBankWindow");
                    // A skipped ad, a failed ad and an ad that is not ready all pay nothing; the
                    // failed one logs an error.
                    AdsStandIn.NextResult = ShowResult.Skipped;
                    g.Run(Bank + "WatchTheVideo");
                    AdsStandIn.NextResult = ShowResult.Failed;
                    string log = g.Run(Bank + "WatchTheVideo");
                    AdsStandIn.Ready = false;
                    g.Run(Bank + "WatchTheVideo");
                    Assert.Contains("[Error] The ad failed to be shown.", log);
                    Assert.Empty(StatusManager.GetIncome());

                    AdsStandIn.Ready = true;
                    // Each finished video adds its own income row, so there are 30 rows.
                    for (int i = 0; i < 30; i++) g.Run(Bank + "WatchTheVideo");
                    var rewards = StatusManager.GetIncome().Values.ToArray();
                    Assert.Equal(30, rewards.Length);
                    Assert.All(rewards, r => Assert.True(r >= 1500 && r <= 5000 && r % 100 == 0, r.ToString()));
                }
                finally { AdsStandIn.Ready = true; AdsStandIn.NextResult = ShowResult.Finished; }
            }
        }

        [Fact]
        public void Money_pack_through_the_billing_stand_in_is_unpaid()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                // No payment was queued, so the purchase fails as UserCancelled and restoring
                // reports it is unsupported on Android.
                string log = g.Run(Phone + "OpenBankWindow", Bank + "OpenPurchaseMenu", "call PanelPurchase Purchaser.Buy_Money_30K",
                    "call PanelPurchase MyIAPManager.OnPurchaseClicked consumable", "call PanelPurchase Purchaser.RestorePurchases");
                Assert.Contains("OnPurchaseFailed: FAIL. Product: 'money_30k', PurchaseFailureReason: UserCancelled", log);
                Assert.Contains("[Log] OnPurchaseFailed\n", log.Replace("\r", ""));
                Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", log);
                Assert.Equal(0, StatusManager.GetMoney());
                g.Run(Bank + "ClosePurchaseMenu");
                Assert.False(Shown("PanelPurchase"));
            }
        }

        [Fact]
        public void Paid_purchases_add_their_amounts()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                g.Run(Phone + "OpenBankWindow", Bank + "OpenPurchaseMenu");
                // Each pair is a command and the money it should add. BuyNonConsumable adds
                // nothing, and the consumable click adds 5555.
                var packs = new[] { ("Purchaser.Buy_Money_30K", 30000), ("Purchaser.Buy_Money_100K", 100000), ("Purchaser.Buy_Money_300K", 300000),
                    ("Purchaser.BuyNonConsumable", 0), ("MyIAPManager.OnPurchaseClicked consumable", 5555) };
                foreach (var (buy, amount) in packs)
                {
                    int before = StatusManager.GetMoney();
                    // A payment is queued before each purchase so that it completes.
                    StoreStandIn.PayNextPurchase();
                    g.Run("call PanelPurchase " + buy);
                    Assert.Equal(before + amount, StatusManager.GetMoney());
                }
            }
        }

        [Fact]
        public void Phone_opens_and_closes_with_the_icon_ads()
        {
            using (var g = new TestGame("SelectTarget"))
            {
                var ads = TestGame.Component<GameFeatController>("GameFeatManager");
                Assert.False(Shown("CanvasSmartPhone"));
                g.Run(Phone + "OpenSmartPhoneForMap");
                // iconsVisible on GameFeatController must follow the phone: on when it opens, off
                // when it closes.
                Assert.True(Shown("PanelSmartPhone") && ads.iconsVisible);
                g.Run(Phone + "CloseSmartPhone");
                Assert.False(Shown("CanvasSmartPhone") || ads.iconsVisible);
            }
        }
    }
}

/*
 * Plays the WorkSpace talking scene end to end through host commands. Open seeds StatusManager
 * with a starting level, a fashion value and the chosen man's profile, then starts the scene.
 * Until advances game time in 0.0333-second frames until a condition holds. Play waits for each
 * note and taps the stop button at a chosen gap, while Tap forces the gap directly. NotesMover's
 * private fields, such as _distance, _nowNotesMoving, counts and scores, are read and written
 * through Kit.Get and Kit.Set to time and check the taps.
 */
using System;
using System.Collections.Generic;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

using static Game.Tests.TestGame;

namespace Game.Tests
{
    public class WorkSpaceTests
    {
        // The map's ProfileSetter.Approach: the chosen man is kept in StatusManager, then WorkSpace loads.
        static TestGame Open(int man = 0, int girly = 10)
        {
            var game = new TestGame();
            StatusManager.SetInitLevel();
            StatusManager.FashionValue_Girly = girly;
            // Cleared so a love-max flag from other state cannot change the result hints. The
            // retry test later expects it to turn true.
            StatusManager.AnyOneLoveRateMax = false;
            // A MensProfileManager is built on a new object with no parent only to read the
            // profile list; man indexes that list.
            var mgr = Kit.Obj("MensProfileManager", (Transform)null, typeof(MensProfileManager)).GetComponent<MensProfileManager>();
            StatusManager.NowApproachingMen = mgr.GetAllProfileDatas()[man];
            game.Host.Start("WorkSpace");
            return game;
        }

        /// <summary>
        /// Looked up on every use, so it always finds the NotesMover of the scene that is loaded
        /// now, including after a retry.
        /// </summary>
        static NotesMover Notes { get { return TestGame.Component<NotesMover>("GameManager"); } }
        static bool Moving { get { return (bool)Kit.Get(Notes, "_nowNotesMoving"); } }

        static void Until(TestGame game, Func<bool> done)
        {
            // At most 1200 frames of 0.0333 s, about 40 seconds of game time. The assert then
            // fails the test if the condition never came true.
            for (int i = 0; i < 1200 && !done(); i++) game.Run("wait 0.0333");
            Assert.True(done());
        }

        // Plays the notes: each is tapped once its circle is within the given size gap of the ring (NaN: left alone).
        static void Play(TestGame game, params float[] gaps)
        {
            // Every entry first waits for a note to start moving, so gaps line up one to one with
            // notes in play order.
            foreach (float gap in gaps)
            {
                Until(game, () => Moving);
                // NaN leaves the note alone until it stops by itself, which the grade and result
                // tests count as a missed note.
                if (float.IsNaN(gap)) { Until(game, () => !Moving); continue; }
                // Waits until the circle's gap to the ring is at most the given value. A negative
                // gap therefore waits until the circle has passed inside the ring, which rates as
                // late.
                Until(game, () => (float)Kit.Get(Notes, "_distance") <= gap);
                game.Run("call GameManager NotesMover.StopNotesCircle");
            }
        }

        /// <summary>
        /// All zeros: every note is tapped as soon as the circle reaches the ring.
        /// </summary>
        static float[] Perfect(int count) { return new float[count]; }

        // A tap rated as if the circle were the given gap from the ring.
        static void Tap(TestGame game, float gap)
        {
            // Setting the gap and the moving flag by hand rates a tap without waiting for a real
            // note, so band edges can be hit exactly.
            Kit.Set(Notes, "_distance", gap);
            Kit.Set(Notes, "_nowNotesMoving", true);
            game.Run("call GameManager NotesMover.StopNotesCircle");
        }

        [Fact]
        public void Tutorial_pages_through_five_tips_and_starts_the_round()
        {
            using (var game = Open())
            {
                var image = TestGame.Component<Image>("ImageTips");
                Assert.Equal("Tips0", image.sprite.name);
                Assert.StartsWith("The talking with mens part", Text("TextTips"));
                for (int page = 1; page <= 4; page++)
                {
                    game.Run("call HowToTalking HowToTalking.ShowTips");
                    Assert.Equal("Tips" + page, image.sprite.name);
                }
                Assert.StartsWith("If you get the above a 'GOOD'", Text("TextTips"));
                Assert.True(GameHost.Find("PanelHowTo").activeSelf);
                // The fifth ShowTips closes the panel after a short delay, and the round's READY
                // text follows.
                game.Run("call HowToTalking HowToTalking.ShowTips", "wait 2.5");
                Assert.False(GameHost.Find("PanelHowTo").activeSelf);
                Assert.Equal("READY", Text("ResultText"));
            }
            using (var game = Open())
            {
                game.Run("call HowToTalking HowToTalking.SkipTips");
                Assert.False(GameHost.Find("PanelHowTo").activeSelf);
                // Skipping also clears the tip text, and the notes then start on their own.
                Assert.Equal("", Text("TextTips"));
                Until(game, () => Moving);
            }
        }

        [Fact]
        public void A_round_rates_each_tap_counts_combos_and_ends_after_his_notes()
        {
            using (var game = Open())
            {
                game.Run("call HowToTalking HowToTalking.SkipTips");
                // A tap while no note moves is not rated.
                game.Run("call GameManager NotesMover.StopNotesCircle");
                Assert.Equal("", Text("TextNotesResult"));
                // Collects each change of ResultText until the first note moves, giving the intro
                // text, a blank, READY, GO! and a blank in that order.
                var said = new List<string> { Text("ResultText") };
                while (!Moving)
                {
                    game.Run("wait 0.0333");
                    if (said[said.Count - 1] != Text("ResultText")) said.Add(Text("ResultText"));
                }
                Assert.Equal(new[] { "Let's talking and \nget him to favor You.", "", "READY", "GO!", "" }, said);
                Assert.Equal("nowPlayingMusic", TestGame.Component<AudioSource>("BackMusic").clip.name);

                // One ring lights, the circle sits on it and shrinks.
                var rings = Array.FindAll((Image[])Kit.Get(Notes, "notesBases"), r => r.enabled);
                var circle = TestGame.Component<Image>("NotesCircle");
                Assert.Single(rings);
                Assert.True(circle.enabled && TestGame.Component<Button>("StopButton").enabled);
                Assert.Equal(rings[0].transform.localPosition, circle.transform.localPosition);
                game.Run("wait 0.1");
                // A width below 400 a tenth of a second later shows the circle is shrinking toward
                // the ring.
                Assert.True(circle.rectTransform.sizeDelta.x < 400f);

                var meter = TestGame.Component<Slider>("LoveMeter");
                var voice = TestGame.Component<AudioSource>("GameManager");
                var head = TestGame.Component<Animator>("Head");
                for (int note = 1; note <= 12; note++)
                {
                    Play(game, 0f);
                    Assert.Equal("PERFECT!!!", Text("TextNotesResult"));
                    Assert.Equal("COMBO!", Text("TextCombo"));
                    Assert.Equal(note.ToString(), Text("TextComboCnt"));
                    Assert.True(GameHost.Find("IconLove").activeSelf && GameHost.Find("GirlFukidashi").activeSelf);
                    Assert.NotEqual("", Text("TextGirlVoice"));
                    Assert.StartsWith("voiceGirlSuccess", voice.lastPlayed.name);
                    Assert.Contains("TriggerChange", head.triggers);
                    // The last note has no next note to wait for. Before that, the meter rises one
                    // twelfth per perfect, e.g. 3/12 = 0.25 after the third.
                    if (note < 12)
                    {
                        Until(game, () => Moving);
                        Assert.Equal(note / 12f, meter.value, 4);
                    }
                }
                Assert.Equal("You are Genius!", Text("TextComboInfo"));
                Assert.Equal(12, (int)Kit.Get(Notes, "_nowNotesCount"));
                // After the twelfth note, three seconds pass with no new note, and the round
                // reports Finish!.
                game.Run("wait 3");
                Assert.False(Moving);
                Assert.Equal("Finish!", Text("ResultText"));
            }
        }

        [Fact]
        public void The_result_counts_up_saves_love_and_exp_and_retry_plays_again()
        {
            using (var game = Open())
            {
                game.Run("call HowToTalking HowToTalking.SkipTips");
                Play(game, Perfect(12));
                game.Run("wait 3");
                Assert.Equal("Finish!", Text("ResultText"));
                Assert.Equal("afterPlayingMusic", TestGame.Component<AudioSource>("BackMusic").clip.name);
                Until(game, () => GameHost.Find("ButtonRetry").activeInHierarchy);
                Assert.Equal("今日はスゴく楽しかった！\n是非また会ってください！", Text("TextMensVoice"));
                Assert.Equal("Ryohei's \nLoveRate", Text("TextTargetMensName"));
                // Twelve perfects from level 1: base 49 + combo 60 + finish 9 = 118 experience.
                // That clears level 1's 100 and leaves 18 of level 2's 100, so 82 is still needed.
                Assert.Equal(new[] { "99", "99", "100", "49", "60", "9", "118", "82", "Your Level is Up!\n1  ⇒  2", "" },
                    new[] { Text("TextGetLoveRateValue"), Text("TextLoveRateNowValue"), Text("TextLoveRateMaxValue"), Text("TextBaseScore"),
                        Text("TextComboBonus"), Text("TextFinishBonus"), Text("TextGetTotalExp"), Text("TextNextLevel"),
                        Text("TextLevelUpHint"), Text("TextLoveRateHint") });
                Assert.Equal(99, StatusManager.GetMensLoveRate(MensId.Man1));
                Assert.Equal(2, StatusManager.GetLevel());
                Assert.Equal(82, StatusManager.GetNextExp());
                // The stored meet time is about three hours ahead of now. The 178 to 181 minute
                // range allows for time spent running the test.
                var decrease = DateTime.Parse(PlayerPrefs.GetString("LatestMeetTime_Man1"));
                Assert.InRange((decrease - DateTime.Now).TotalMinutes, 178, 181);

                // Retry: the panel goes, the round runs again; his love stops at his max and the hint says so.
                game.Run("call GameManager GamePlayManager.Retry");
                Assert.False(GameHost.Find("PanelResult").activeSelf);
                Play(game, Perfect(12));
                // The second round's gain would take him past 100, so his love stops at 100 and
                // the max hint and flag appear.
                Until(game, () => GameHost.Find("ButtonRetry").activeInHierarchy);
                Assert.Equal("100", Text("TextLoveRateNowValue"));
                Assert.Equal("His LoveRate reached Max.\nLet's request him for your wanted Item!", Text("TextLoveRateHint"));
                Assert.Equal("Your Level is Up!\n2  ⇒  3", Text("TextLevelUpHint"));
                Assert.Equal(100, StatusManager.GetMensLoveRate(MensId.Man1));
                Assert.True(StatusManager.AnyOneLoveRateMax);

                // Two seconds is enough for the button's scene change to finish, after which
                // SelectTarget is active.
                game.Run("call ButtonManager ButtonManager.GoToSelectTarget", "wait 2");
                Assert.Equal("SelectTarget", Engine.ActiveScene);
            }
        }

        [Fact]
        public void The_scene_shows_a_floor_the_man_the_music_and_drives_the_girl()
        {
            using (var game = Open())
            {
                var floors = TestGame.Component<WorkSpaceManager>("WorkSpaceManager");
                // Exactly one floor object and its matching image are shown, and they must share
                // the same index.
                int shown = Array.FindIndex(floors.floors, f => f.activeSelf);
                Assert.Single(Array.FindAll(floors.floors, f => f.activeSelf));
                Assert.Single(Array.FindAll(floors.images, i => i.enabled));
                Assert.True(floors.images[shown].enabled);
                Assert.Equal(new Vector3(0.6f, 0f, 1.2f), GameHost.Find("Man1(Clone)").transform.position);
                var music = TestGame.Component<AudioSource>("BackMusic");
                Assert.True(music.isPlaying && music.loop);
                Assert.Equal("beforePlayingMusic", music.clip.name);

                var head = TestGame.Component<Animator>("Head");
                game.Run("call GameManager ExpressionController.PlayNextExpression");
                Assert.Equal(1, head.GetInteger("ChangeState"));
                // From state 1, two steps back go to 0 and then wrap around to 8.
                game.Run("call GameManager ExpressionController.PlayPreviouExpression", "call GameManager ExpressionController.PlayPreviouExpression");
                Assert.Equal(8, head.GetInteger("ChangeState"));
                game.Run("call GameManager ExpressionController.Sad");
                Assert.Equal(6, head.GetInteger("ChangeState"));
                game.Run("call GameManager ExpressionController.Face_TypeB");
                Assert.True(head.GetBool("FaceTypeB") && !head.GetBool("FaceTypeA"));
                // Only one face type stays on: choosing A after C sets A and clears C.
                game.Run("call GameManager ExpressionController.Face_TypeC", "call GameManager ExpressionController.Face_TypeA");
                Assert.True(head.GetBool("FaceTypeA") && !head.GetBool("FaceTypeC"));
                game.Run("call GameManager ExpressionController.TalkingSwitch", "wait 0.1");
                Assert.Contains("TriggerKuchipaku", head.triggers);
                var body = TestGame.Component<Animator>("Girl");
                game.Run("call GameManager MotionController.PlayNextMotion", "call GameManager MotionController.PlayNextMotion");
                Assert.Equal(2, body.GetInteger("ChangeState"));
                game.Run("call GameManager MotionController.PlayPreviouMotion");
                Assert.Equal(1, body.GetInteger("ChangeState"));

                // The head turns to the man, then to the camera; the eyes follow their moving target.
                game.Run("wait 2");
                var headT = GameHost.Find("Head").transform;
                Assert.InRange(Vector3.Angle(headT.forward, GameHost.Find("MensFace").transform.position - headT.position), 0f, 1f);
                game.Run("call Head LookAtController.LookAtMe", "wait 2");
                Assert.InRange(Vector3.Angle(headT.forward, GameHost.Find("MainCamera").transform.position - headT.position), 0f, 1f);
                var eye = GameHost.Find("EyeBallL").transform;
                var target = GameHost.Find("EyeTarget").transform;
                // The target moves at most every two seconds, and the eye turns to it on the next frame.
                float before = Vector3.Angle(eye.forward, target.position - eye.position);
                game.Run("wait 0.0333");
                // The target may have just moved this frame, so either the reading before or the
                // one after must be within a degree.
                Assert.InRange(Math.Min(before, Vector3.Angle(eye.forward, target.position - eye.position)), 0f, 1f);
                var seen = new HashSet<float>();
                // Forty half-second waits give 20 seconds, long enough to see the target take more
                // than one depth.
                for (int i = 0; i < 40; i++) { game.Run("wait 0.5"); seen.Add(target.localPosition.z); }
                Assert.True(seen.Count > 1);
            }
        }

        [Fact]
        public void Rating_bands_end_at_their_edges_and_a_miss_says_early_or_late()
        {
            using (var game = Open())
            {
                // Bands by absolute gap: up to 6 perfect, up to 10 excellent, up to 15 great, up
                // to 20 good. Normal runs to 32 early and 30 late, and beyond that is BAD with an
                // early or late note. Positive gaps are early and negative gaps are late.
                var cases = new (float gap, string rating, string info)[]
                {
                    (6f, "PERFECT!!!", null), (-6f, "PERFECT!!!", null), (6.01f, "EXCELLENT!!", null), (-9.99f, "EXCELLENT!!", null),
                    (10f, "GREAT!", null), (-15f, "GREAT!", null), (15.01f, "GOOD", ""), (-20f, "GOOD", ""), (20.01f, "Normal", ""),
                    (32f, "Normal", ""), (-30f, "Normal", ""), (32.01f, "BAD...", "[早過ぎます]"), (-30.01f, "BAD...", "[遅過ぎます]"),
                };
                foreach (var c in cases)
                {
                    Tap(game, c.gap);
                    Assert.Equal(c.rating, Text("TextNotesResult"));
                    if (c.info != null) Assert.Equal(c.info, Text("TextComboInfo"));
                }
                // The combo info text clears by itself within 1.3 seconds.
                game.Run("wait 1.3");
                Assert.Equal("", Text("TextComboInfo"));

                // A tap after the circle shrank to 30 or less, before the note times out, is rated once.
                game.Run("call HowToTalking HowToTalking.SkipTips");
                Until(game, () => Moving && TestGame.Component<Image>("NotesCircle").rectTransform.sizeDelta.x <= 30f);
                float score = (float)Kit.Get(Notes, "_scoreFavoriteValue");
                game.Run("call GameManager NotesMover.StopNotesCircle", "wait 0.1");
                // A tap once the circle is 30 wide or less takes exactly 2 / total notes off the
                // favor score, so the tap is counted once.
                Assert.Equal(score - 2f / (int)Kit.Get(Notes, "_notesTotalCount"), (float)Kit.Get(Notes, "_scoreFavoriteValue"), 4);
            }
        }

        [Fact]
        public void Combos_count_perfect_excellent_and_great_and_reset_on_the_others()
        {
            using (var game = Open())
            {
                Tap(game, 0f);
                Assert.Equal("1", Text("TextComboCnt"));
                Assert.Equal("", Text("TextComboInfo"));
                // Excellent and great keep the streak going, so the count reaches 3, and 3 shows
                // Hot Talking!.
                Tap(game, 8f); Tap(game, -12f);
                Assert.Equal("3", Text("TextComboCnt"));
                Assert.Equal("Hot Talking!", Text("TextComboInfo"));
                Tap(game, 0f);
                Assert.Equal("So far So Good!", Text("TextComboInfo"));
                // A bad (40), a normal (24) and a good (16) each end the one-tap streak and set
                // the count back to 0.
                foreach (float reset in new[] { 40f, 24f, 16f })
                {
                    Tap(game, 0f);
                    Tap(game, reset);
                    Assert.Equal(0, (int)Kit.Get(Notes, "_nowComboCount"));
                }
                Assert.Equal("", Text("TextComboCnt"));
                for (int i = 1; i <= 10; i++)
                {
                    Tap(game, 0f);
                    if (i == 7) Assert.StartsWith("You are ", Text("TextComboInfo"));
                }
                Assert.Equal("You are Genius!", Text("TextComboInfo"));
                // A good ends the current streak, but the result still reports the best streak of
                // 10.
                Tap(game, 16f);
                Assert.Equal(10, Notes.GetGameResult().comboCount);
            }
        }

        [Fact]
        public void The_round_grade_puts_any_bad_first_then_all_perfect_then_no_normal()
        {
            using (var game = Open())
            {
                game.Run("call HowToTalking HowToTalking.SkipTips");
                // Checked in order: any missed note gives Bad even though that round also has a
                // normal, then all perfect gives Perfect, then no normal gives Good, and otherwise
                // Normal.
                var rounds = new (float[] gaps, GamePlayManager.GameOverType grade)[]
                {
                    (Perfect(12), GamePlayManager.GameOverType.Complete_Perfect),
                    (new float[] { 0, 0, 0, 0, 0, 8, 0, 0, 0, 0, 16, 0 }, GamePlayManager.GameOverType.Complete_Good),
                    (new float[] { 0, 0, 0, 0, 0, 0, 24, 0, 0, 0, 0, 0 }, GamePlayManager.GameOverType.Complete_Normal),
                    (new float[] { 0, 0, float.NaN, 0, 0, 0, 24, 0, 0, 0, 0, 0 }, GamePlayManager.GameOverType.Complete_Bad),
                };
                foreach (var round in rounds)
                {
                    Play(game, round.gaps);
                    game.Run("wait 0.5");
                    Assert.Equal(round.grade, Notes.GetGameResult().gameOverType);
                    Until(game, () => GameHost.Find("ButtonRetry").activeInHierarchy);
                    // Retry replays the scene state so the next set of gaps runs as a fresh round.
                    game.Run("call GameManager GamePlayManager.Retry");
                }
            }
        }

        [Fact]
        public void Each_difficulty_sets_the_number_of_notes_and_the_shrink_speed()
        {
            // Per man index: the number of notes in a round and the scale-down size the circle
            // shrinks by.
            var expected = new[] { (12, 240f), (17, 260f), (22, 280f), (24, 300f), (30, 320f) };
            for (int man = 0; man < 5; man++)
                using (var game = Open(man))
                {
                    game.Run("call HowToTalking HowToTalking.SkipTips");
                    Until(game, () => Moving);
                    Assert.Equal(expected[man].Item1, (int)Kit.Get(Notes, "_notesTotalCount"));
                    Assert.Equal(expected[man].Item2, (float)Kit.Get(Notes, "_nowScaleDownSize"), 3);
                }
        }

        [Fact]
        public void The_result_adds_base_exp_the_best_combo_and_the_capped_fashion_bonus()
        {
            using (var game = Open(girly: 150))
            {
                bool up = false;
                // From level 1, 200 experience exactly clears levels 1 and 2, starting level 3
                // with 150 needed.
                StatusManager.CalcExp(200, ref up);
                Assert.Equal(3, StatusManager.GetLevel());
                game.Run("call HowToTalking HowToTalking.SkipTips");
                // Five perfects, good, two excellents, a missed note, perfect, normal, excellent: 7.35 of 12 shares.
                Play(game, 0, 0, 0, 0, 0, 16, 8, -8, float.NaN, 0, 24, 8);
                Until(game, () => GameHost.Find("ButtonRetry").activeInHierarchy);
                Assert.Equal("楽しかったよ。\nそれじゃあ、またね！", Text("TextMensVoice"));
                // Total 30 + 25 + 61 = 116 leaves 150 − 116 = 34 to reach level 4, so no level-up
                // hint. The combo bonus of 25 matches the best streak of five perfects at the 5
                // per combo seen in 60 for 12.
                Assert.Equal(new[] { "61", "61", "30", "25", "61", "116", "34", "", "" },
                    new[] { Text("TextGetLoveRateValue"), Text("TextLoveRateNowValue"), Text("TextBaseScore"), Text("TextComboBonus"),
                        Text("TextFinishBonus"), Text("TextGetTotalExp"), Text("TextNextLevel"), Text("TextLevelUpHint"), Text("TextLoveRateHint") });
                Assert.Equal(3, StatusManager.GetLevel());
                Assert.Equal(61, StatusManager.GetMensLoveRate(MensId.Man1));
            }
        }
    }
}

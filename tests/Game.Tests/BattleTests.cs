/*
 * Runs the BattleSpace scene through TestGame text commands such as call, collide, touch, wait and
 * texts, then checks panels, health, sounds and transforms through Shown, Component and
 * GameHost.Find. Each test builds its own TestGame inside using, so that game is disposed when the
 * test ends. Timings depend on wait advancing game time, and the health checks expect the player
 * to start at 100 and each enemy hit to cost 25.
 */
using System.Globalization;
using Host;
using Opsive.ThirdPersonController;
using UnityEngine;
using Xunit;

using static Game.Tests.TestGame;

namespace Game.Tests
{
    public class BattleTests
    {
        /// <summary>
        /// Reads CurrentHealth from the Health component on the object named Player, fresh on each
        /// call.
        /// </summary>
        static float Health() { return TestGame.Component<Health>("Player").CurrentHealth; }

        [Fact]
        public void Menu_switches_panels_and_the_enemy_attack_hurts_only_the_player()
        {
            using (var g = new TestGame("BattleSpace"))
            {
                Assert.True(Shown("PanelMenu") && Shown("PanelMenuButton"));
                Assert.False(Shown("PanelMain") || Shown("PanelGameOver"));
                g.Run("call GameManager GameManager.OpenMain");
                Assert.True(Shown("PanelMain"));
                Assert.False(Shown("PanelMenu") || Shown("PanelMenuButton"));
                g.Run("call GameManager GameManager.OpenMenu");
                Assert.True(Shown("PanelMenu") && !Shown("PanelMain"));

                // Hits on the ground and on the enemy's own body must change nothing: health stays
                // 100, with no hit effect and no sound.
                g.Run("collide EnemyAttack Ground", "collide EnemyAttack EnemyBody");
                Assert.Equal(100f, Health());
                Assert.False(Shown("HitEffect"));
                Assert.Null(TestGame.Component<AudioSource>("EnemyAttack").lastPlayed);

                g.Run("collide EnemyAttack Player");
                // One hit on the player takes 25, so 100 becomes 75, and the attack sound and hit
                // effect start.
                Assert.Equal(75f, Health());
                Assert.Equal("attackSound", TestGame.Component<AudioSource>("EnemyAttack").lastPlayed.name);
                Assert.True(Shown("HitEffect"));
                // The hit effect lasts between 1.4 and 1.5 seconds: it is still shown after 1.4 s
                // and gone after 0.1 s more.
                g.Run("wait 1.4");
                Assert.True(Shown("HitEffect"));
                g.Run("wait 0.1");
                Assert.False(Shown("HitEffect"));

                // A direct call with 30 takes 75 down to 45, so the amount passed in is used
                // rather than the fixed 25 of a collision.
                g.Run("call Player DamageManager.ApplyDamageToPlayer Enemy 30");
                Assert.Equal(45f, Health());
            }
        }

        [Fact]
        public void Health_runs_down_to_zero_and_the_game_over_panel_shows_once()
        {
            using (var g = new TestGame("BattleSpace"))
            {
                var gm = TestGame.Component<GameManager>("GameManager");
                // Three hits take 100 - 3 × 25 = 25, which is not yet game over.
                g.Run("collide EnemyAttack Player", "collide EnemyAttack Player", "collide EnemyAttack Player");
                Assert.Equal(25f, Health());
                Assert.False(gm.isGameOver || Shown("PanelGameOver"));

                // Two more hits take 25 down to 0, which raises game over and its panel.
                g.Run("collide EnemyAttack Player", "collide EnemyAttack Player");
                Assert.Equal(0f, Health());
                Assert.True(gm.isGameOver && Shown("PanelGameOver"));

                // Once: with health still 0 the panel is not shown again.
                GameHost.Find("PanelGameOver").SetActive(false);
                // With the panel hidden by hand and health still 0, a further second must not show
                // it again.
                g.Run("wait 1");
                Assert.False(Shown("PanelGameOver"));

                // Before the respawn, GameStart can't hide it; after it (health back), GameStart hides it and returns to the menu.
                g.Run("call GameManager GameManager.GameStart", "wait 1");
                Assert.True(Shown("PanelGameOver"));
                // By 3.5 s of game time after the fifth hit (1 + 1 + 1.5), the respawn has
                // restored health to 100.
                g.Run("wait 1.5");
                Assert.Equal(100f, Health());
                // OpenMain comes first so that GameStart's return to the menu shows up as
                // PanelMenu shown and PanelMain hidden.
                g.Run("call GameManager GameManager.OpenMain", "call GameManager GameManager.GameStart", "wait 1");
                Assert.False(gm.isGameOver || Shown("PanelGameOver"));
                Assert.True(Shown("PanelMenu") && !Shown("PanelMain"));
            }
        }

        [Fact]
        public void Landing_sound_plays_on_the_first_contact_only_and_not_for_the_ragdoll()
        {
            using (var g = new TestGame("BattleSpace"))
            {
                var audio = TestGame.Component<AudioSource>("EnemyBody");
                // A touch on the enemy's own arm plays nothing; only the ground gives the landing
                // sound.
                g.Run("collide EnemyBody EnemyArm");
                Assert.Null(audio.lastPlayed);
                g.Run("collide EnemyBody Ground");
                Assert.Equal("downTheGroundSound", audio.lastPlayed.name);

                // After Play the assert needs lastPlayed to be null, so neither a second ground
                // contact nor a contact with the player may play the landing sound again.
                audio.Play();
                g.Run("collide EnemyBody Ground", "collide EnemyBody Player");
                Assert.Null(audio.lastPlayed);
            }
        }

        [Fact]
        public void Stick_shows_at_the_press_follows_the_drag_and_hides_on_release()
        {
            using (var g = new TestGame("BattleSpace"))
            {
                var stick = TestGame.Component<Joystick2nd>("Joystick");
                // Before any touch the stick is hidden by a zero scale.
                Assert.Equal(Vector3.zero, stick.transform.lossyScale);
                g.Run("call GameManager GameManager.OpenMain", "touch began 600 1000");
                // The stick jumps to the press point, 600,1000 in screen units, and is shown at
                // scale one.
                Assert.Equal(new Vector3(600f, 1000f, 0f), stick.transform.position);
                Assert.Equal(Vector3.one, stick.transform.lossyScale);

                g.Run("touch moved 550 1040");
                // A drag from 600,1000 to 550,1040 is an offset of (-50, 40); divided by a radius
                // of 100 it gives Position2nd (-0.5, 0.4), while the knob moves by the raw offset.
                Assert.Equal(new Vector2(-0.5f, 0.4f), stick.Position2nd);
                Assert.Equal(new Vector3(-50f, 40f, 0f), GameHost.Find("Stick2nd").transform.localPosition);

                g.Run("touch ended 550 1040");
                // Release resets the output to zero and hides the stick again.
                Assert.Equal(Vector2.zero, stick.Position2nd);
                Assert.Equal(Vector3.zero, stick.transform.lossyScale);
            }
        }

        [Fact]
        public void Stick_is_clamped_to_its_radius()
        {
            using (var g = new TestGame("BattleSpace"))
            {
                var stick = TestGame.Component<Joystick2nd>("Joystick");
                g.Run("call GameManager GameManager.OpenMain", "touch began 600 1000", "touch moved 900 1400");
                // The drag offset (300, 400) has length 500, so clamping it to radius 100 gives
                // (60, 80), which is Position2nd (0.6, 0.8).
                Assert.Equal(0.6f, stick.Position2nd.x, 4);
                Assert.Equal(0.8f, stick.Position2nd.y, 4);
                Assert.Equal(100f, GameHost.Find("Stick2nd").transform.localPosition.magnitude, 3);
            }
        }

        [Fact]
        public void Income_adds_100_each_second_shown_with_separators_and_saved()
        {
            // The culture is set to en-US so the thousands separator is a comma, and the finally
            // block restores it because CurrentCulture belongs to the thread the other tests
            // share.
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            try
            {
                using (var g = new TestGame())
                {
                    // Money is raised before the scene starts, so the income seen afterwards adds
                    // to 12,200.
                    StatusManager.IncreaseMoney(12200);
                    g.Host.Start("BattleSpace");
                    // Right after the start 100 has already been paid: 12,200 + 100 = 12,300.
                    Assert.Contains("Canvas/TextMoney: 12,300", g.Run("texts"));
                    g.Run("wait 0.4");
                    Assert.Equal(12300, StatusManager.GetMoney());
                    // The next 100 arrives between 0.4 s and 0.6 s, giving 12,400; by 3.6 s three
                    // more have come, giving 12,700.
                    g.Run("wait 0.2");
                    Assert.Equal(12400, StatusManager.GetMoney());
                    Assert.Contains("Canvas/TextMoney: 12,700", g.Run("wait 3", "texts"));
                    // Reading the prefs back shows the money was saved, not only held in memory.
                    PlayerPrefs.Reload();
                    Assert.Equal(12700, StatusManager.GetMoney());
                }
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void Rotation_and_scale_are_set_at_start_and_spring_bones_update_every_frame()
        {
            using (var g = new TestGame("BattleSpace"))
            {
                var enemy = GameHost.Find("Enemy").transform;
                // At start the enemy is turned to a yaw of 270° (checked to two decimals) and
                // scaled by 1.5.
                Assert.Equal(270f, enemy.eulerAngles.y, 2);
                Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), enemy.localScale);
                var bones = TestGame.Component<SpringManager>("Player").springBones;
                // bones[1] serves as the baseline, so every bone is expected to have the same
                // count before the wait.
                int before = bones[1].updateCount;
                g.Run("wait 1");
                // One second of game time is 30 frames here, and each spring bone updates once per
                // frame, so every count grows by exactly 30.
                Assert.All(bones, b => Assert.Equal(before + 30, b.updateCount));
            }
        }
    }
}

// BattleSpace: the third-person battle (menu, main and game-over panels, the player and an enemy, the
// on-screen stick, passive income).
using Opsive.ThirdPersonController;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void RegisterBattle()
        {
            Engine.RegisterScene("BattleSpace", Battle);
        }

        static void Battle()
        {
            // The overlay canvas: its centre is the screen's centre.
            var canvas = Kit.Obj("Canvas", (Transform)null, typeof(Canvas));
            canvas.transform.position = new Vector3(540f, 960f, 0f);
            var menu = Kit.Obj("PanelMenu", canvas);
            Kit.Text("MenuTitle", menu, "Menu");
            var menuButton = Kit.Obj("PanelMenuButton", canvas);
            Kit.Text("MenuButtonLabel", menuButton, "Menu");
            var main = Kit.Obj("PanelMain", canvas);
            var gameOver = Kit.Obj("PanelGameOver", canvas);
            Kit.Text("GameOverTitle", gameOver, "Game Over");
            var gm = Kit.Obj("GameManager", (Transform)null, typeof(GameManager)).GetComponent<GameManager>();
            Kit.Set(gm, "panelMenu", menu);
            Kit.Set(gm, "panelMenuButton", menuButton);
            Kit.Set(gm, "panelMain", main);
            Kit.Set(gm, "panelGameOver", gameOver);

            // The stick on the main panel: it shows where a press begins.
            Kit.Obj("TouchEventHandler2nd", main, typeof(TouchEventHandler2nd));
            var stick = Kit.Obj("Joystick", main, typeof(RectTransform), typeof(Image), typeof(Joystick2nd));
            Kit.Set(stick.GetComponent<Joystick2nd>(), "_stick", Kit.Obj("Stick2nd", stick, typeof(RectTransform), typeof(Image)));

            var money = Kit.Obj("EarnMoney", (Transform)null, typeof(EarnMoney));
            Kit.Set(money.GetComponent<EarnMoney>(), "textMoney", Kit.Text("TextMoney", canvas));

            var player = Kit.Obj("Player", (Transform)null, typeof(Health), typeof(RigidbodyCharacterController), typeof(Animator),
                typeof(AudioSource), typeof(CapsuleCollider), typeof(DamageManager), typeof(SpringManager));
            player.tag = "Player";
            Kit.Set(player.GetComponent<DamageManager>(), "effectDamage", Kit.Inactive(Kit.Obj("EffectDamage", player)));
            player.GetComponent<SpringManager>().springBones = new[]
            {
                Kit.Obj("HairBone1", player, typeof(SpringBone)).GetComponent<SpringBone>(),
                Kit.Obj("HairBone2", player, typeof(SpringBone)).GetComponent<SpringBone>(),
            };

            // The enemy, turned to face the player and scaled up; its attack hits what is tagged Player, with a flash.
            var enemy = Kit.Obj("Enemy", (Transform)null, typeof(SetPosition), typeof(SetScale));
            enemy.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
            Kit.Set(enemy.GetComponent<SetPosition>(), "rotationY", -180f);
            var scale = enemy.GetComponent<SetScale>();
            Kit.Set(scale, "scaleX", 1.5f); Kit.Set(scale, "scaleY", 1.5f); Kit.Set(scale, "scaleZ", 1.5f);
            var attack = Kit.Obj("EnemyAttack", enemy, typeof(BoxCollider), typeof(AudioSource), typeof(EnemyDamageManager));
            attack.tag = "EnemyAttack";
            var hit = attack.GetComponent<EnemyDamageManager>();
            Kit.Set(hit, "damage", 25);
            Kit.Set(hit, "hitEffect", Kit.Inactive(Kit.Obj("HitEffect", attack, typeof(Light))));

            // The knocked-down body lands on the ground; its own ragdoll parts don't count as landing.
            var body = Kit.Obj("EnemyBody", enemy, typeof(BoxCollider), typeof(AudioSource), typeof(DownTheGround));
            body.tag = "EnemyRagdoll";
            Kit.Obj("EnemyArm", body, typeof(BoxCollider)).tag = "EnemyRagdoll";
            Kit.Obj("Ground", (Transform)null, typeof(BoxCollider));

            Buttons();
        }
    }
}

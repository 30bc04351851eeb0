// WorkSpace: the talk round (the how-to, the note rings with the tap button, the love meter, the result
// panel, the girl with her head and eyes, the men's characters, the floors, the cameras, the music).
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// RegisterAll calls this from Scenes.cs; it hands the WorkSpace builder to
        /// Engine.RegisterScene under the same name used to load the scene.
        /// </summary>
        static partial void RegisterWorkSpace()
        {
            Engine.RegisterScene("WorkSpace", WorkSpace);
        }

        static void WorkSpace()
        {
            var canvas = Kit.Obj("Canvas", (Transform)null, typeof(Canvas));
            // The rings placed below use local positions, so they are offsets from this canvas
            // centre rather than screen pixels.
            canvas.transform.position = new Vector3(540f, 960f, 0f);
            // A round UI part of the given size (the rings, the circle, the tap button).
            GameObject Round(string name, float size, params Type[] components)
            {
                // Round captures the canvas above, so every round part becomes its child; the
                // RectTransform is added first because sizeDelta needs it.
                var g = Kit.Obj(name, canvas, typeof(RectTransform));
                // Width and height are both the given size, so the 400 circle is a 400 by 400
                // square box, twice each 200 ring.
                g.GetComponent<RectTransform>().sizeDelta = new Vector2(size, size);
                foreach (var t in components) g.AddComponent(t);
                return g;
            }

            // The main camera moves between the three views; the cut-in camera shows at good taps and the result.
            var cam = Kit.Obj("MainCamera", (Transform)null, typeof(Camera));
            // The tag lets Unity's Camera.main find this camera.
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0f, 1.4f, -3f);
            var cutin = Kit.Obj("CutinCamera", (Transform)null, typeof(Camera)).GetComponent<Camera>();
            var views = Kit.Obj("CameraViews");
            var viewDefault = Kit.Obj("ViewDefault", views).transform;
            // This copies the camera's starting position, set just above, so the default view
            // returns the camera to where it began; moving this before that line would leave the
            // default view at its own initial position.
            viewDefault.position = cam.transform.position;
            var viewWork1 = Kit.Obj("ViewWork1", views).transform;
            viewWork1.position = new Vector3(0.8f, 1.5f, -1.8f);
            viewWork1.eulerAngles = new Vector3(0f, -20f, 0f);
            var viewFinish = Kit.Obj("ViewFinish", views).transform;
            viewFinish.position = new Vector3(0f, 1.5f, -2.2f);

            // The floors, one shown with its background image.
            var floors = new GameObject[3];
            var images = new Image[3];
            // floors[i] and images[i] pair by index (Floor1 with BackImage1), and each pair starts
            // hidden here: the floor inactive, the image disabled.
            for (int i = 0; i < 3; i++)
            {
                floors[i] = Kit.Inactive(Kit.Obj("Floor" + (i + 1)));
                images[i] = Kit.Obj("BackImage" + (i + 1), canvas, typeof(Image)).GetComponent<Image>();
                images[i].enabled = false;
            }
            var ws = Kit.Obj("WorkSpaceManager", (Transform)null, typeof(WorkSpaceManager)).GetComponent<WorkSpaceManager>();
            // These are public fields and are assigned directly; most other references below go
            // through Kit.Set by field name.
            ws.floors = floors;
            ws.images = images;

            // The girl: the body's Animator on the model, the head's on its child; the head turns to the man, the eyes follow a moving target.
            var girl = Kit.Girl();
            var head = Kit.Obj("Head", girl, typeof(Animator), typeof(LookAtController));
            head.transform.localPosition = new Vector3(0f, 1.5f, 0f);
            // The eyes' target sits a metre ahead; its base is turned so that the mover's z shifts it left and right.
            var eyeBase = Kit.Obj("EyeTargetBase", head);
            // With a yaw of −90°, a local (x, y, z) in this base maps to (−z, y, x) in the head's
            // frame.
            eyeBase.transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
            var eyeTarget = Kit.Obj("EyeTarget", eyeBase, typeof(EyeLookAtMover));
            // By that mapping, local (1, 0, 0) becomes (0, 0, 1), one metre straight ahead of the
            // head at its 1.5 height.
            eyeTarget.transform.localPosition = new Vector3(1f, 0f, 0f);
            eyeTarget.GetComponent<EyeLookAtMover>().isRandomMove = true;
            foreach (var eye in new[] { "EyeBallL", "EyeBallR" })
            {
                // Find returns null when the model has no child of this exact name, and the next
                // line would then throw.
                var ball = girl.transform.Find(eye);
                // The eyes sit 0.03 to each side of centre, 6 cm apart, at 1.55 high and 0.08
                // forward.
                ball.localPosition = new Vector3(eye == "EyeBallL" ? 0.03f : -0.03f, 1.55f, 0.08f);
                // The look component is added to the existing eyeball at run time instead of being
                // created with Kit.Obj.
                var look = ball.gameObject.AddComponent<NormalLookAt>();
                look.isLookAt = true;
                Kit.Set(look, "lookAtTarget", eyeTarget);
            }

            // The men: a character prefab each, shown at the spawn point; the girl looks at his face.
            var spawn = Kit.Obj("MensSpawnPoint");
            spawn.transform.localPosition = new Vector3(0.6f, 0f, 1.2f);
            var mensFace = Kit.Obj("MensFace", spawn);
            // The face point is 1.7 above the spawn point, so it ends at (0.6, 1.7, 1.2) relative
            // to the spawn point's parent.
            mensFace.transform.localPosition = new Vector3(0f, 1.7f, 0f);
            var lookAt = head.GetComponent<LookAtController>();
            lookAt.isLookAt = true;
            lookAt.minimumTimeToReachTarget = 0.3f;
            Kit.Set(lookAt, "lookAtDefaultTarget", mensFace);
            // The default target is the man's face point and the alternate target is the main
            // camera object.
            Kit.Set(lookAt, "lookAtMeTarget", cam);
            var profiles = Kit.Obj("MensProfileManager", (Transform)null, typeof(MensProfileManager)).GetComponent<MensProfileManager>();
            // This fills go_Man1 through go_Man5; each field name must match "go_Man" plus the
            // number exactly.
            for (int i = 1; i <= 5; i++) Kit.Set(profiles, "go_Man" + i, Kit.Prefab("Man" + i, typeof(Animator)));

            Kit.Obj("ComponentManager", (Transform)null, typeof(GameSceneComponentPool));
            // Each component fetched from gm below must appear in this list, or GetComponent
            // returns null and that null is what gets wired.
            var gm = Kit.Obj("GameManager", (Transform)null, typeof(NotesMover), typeof(GamePlayManager), typeof(ExpressionController),
                typeof(MotionController), typeof(GirlReactionManager), typeof(iTweenCameraManager), typeof(MensManager),
                typeof(TouchEffectManager), typeof(AudioSource));

            // The notes: the rings, the shrinking circle and the tap button over it, the meter and the rating texts.
            var notes = gm.GetComponent<NotesMover>();
            notes.speed = 60f;
            notes.multiplier = 1f;
            var rings = new Image[5];
            for (int i = 0; i < 5; i++)
            {
                rings[i] = Round("NotesBase" + (i + 1), 200f, typeof(Image)).GetComponent<Image>();
                // The five rings zigzag: x runs −320, −160, 0, 160, 320 and y alternates −150,
                // 150, −150, 150, −150; at 160 apart, each pair of 200-wide neighbours overlaps by
                // 40.
                rings[i].transform.localPosition = new Vector3(-320f + 160f * i, (i % 2) * 300f - 150f, 0f);
            }
            Kit.Set(notes, "notesBases", rings);
            Kit.Set(notes, "notesCircle", Round("NotesCircle", 400f, typeof(Image)).GetComponent<Image>());
            Kit.Set(notes, "stopButtonCircleNotes", Round("StopButton", 200f, typeof(Image), typeof(Button)).GetComponent<Button>());
            Kit.Set(notes, "favorabilityMeter", Kit.Obj("LoveMeter", canvas, typeof(Slider)).GetComponent<Slider>());
            Kit.Set(notes, "textNotesResult", Kit.Text("TextNotesResult", canvas));
            Kit.Set(notes, "textCombo", Kit.Text("TextCombo", canvas));
            Kit.Set(notes, "textComboCnt", Kit.Text("TextComboCnt", canvas));
            Kit.Set(notes, "textComboInfo", Kit.Text("TextComboInfo", canvas));
            // NotesMover takes the Camera component here, while iTweenCameraManager below takes
            // the camera's GameObject.
            Kit.Set(notes, "_camera", cam.GetComponent<Camera>());
            Kit.Set(notes, "_cutinCamera", cutin);

            var cameraMgr = gm.GetComponent<iTweenCameraManager>();
            Kit.Set(cameraMgr, "_camera", cam);
            Kit.Set(cameraMgr, "_viewDefault", viewDefault);
            Kit.Set(cameraMgr, "_viewWork1", viewWork1);
            Kit.Set(cameraMgr, "_viewFinish", viewFinish);
            Kit.Set(gm.GetComponent<TouchEffectManager>(), "_touchEffect", Kit.Obj("TouchEffect", canvas, typeof(Image)));
            Kit.Set(gm.GetComponent<MensManager>(), "mensSpawnPoint", spawn);

            var expression = gm.GetComponent<ExpressionController>();
            expression.girlHead = head;
            Kit.Set(expression, "maxState", 9);
            // The cast is needed because Enum.GetValues returns an Array; it holds every value of
            // the enum, sorted by value.
            Kit.Set(expression, "playStates", (ExpressionController.expressionState[])Enum.GetValues(typeof(ExpressionController.expressionState)));
            var motion = gm.GetComponent<MotionController>();
            motion.girlBody = girl;
            Kit.Set(motion, "maxState", 10);
            Kit.Set(motion, "playStates", (MotionController.motionState[])Enum.GetValues(typeof(MotionController.motionState)));

            // The girl's speech bubble and icons over her head.
            var reaction = gm.GetComponent<GirlReactionManager>();
            var bubble = Kit.Obj("GirlFukidashi", canvas);
            Kit.Set(reaction, "iconFukidashi", bubble);
            Kit.Set(reaction, "textGirlVoice", Kit.Text("TextGirlVoice", bubble));
            Kit.Set(reaction, "iconSweat", Kit.Obj("IconSweat", canvas, typeof(Image)));
            Kit.Set(reaction, "iconLike", Kit.Obj("IconLike", canvas, typeof(Image)));
            Kit.Set(reaction, "iconLove", Kit.Obj("IconLove", canvas, typeof(Image)));

            // The round's messages, the man's speech bubble and the result panel with its two buttons.
            var play = gm.GetComponent<GamePlayManager>();
            // This is the same cut-in Camera given to NotesMover, so both managers share one
            // cut-in camera.
            Kit.Set(play, "m_cutinCamera", cutin);
            Kit.Set(play, "m_profileMgr", profiles);
            Kit.Set(play, "resultText", Kit.Text("ResultText", canvas));
            var mensBubble = Kit.Obj("MensFukidashi", canvas);
            Kit.Set(play, "goMensFukidashi", mensBubble);
            Kit.Set(play, "textMensVoice", Kit.Text("TextMensVoice", mensBubble));
            var panel = Kit.Obj("PanelResult", canvas);
            Kit.Set(play, "panelResult", panel);
            var result = Kit.Obj("ButtonResult", panel, typeof(Image), typeof(Button));
            Kit.Text("Label", result, "OK");
            Kit.Set(play, "buttonInPanelResult", result);
            var retry = Kit.Obj("ButtonRetry", panel, typeof(Image), typeof(Button));
            Kit.Text("Label", retry, "リトライ");
            Kit.Set(play, "buttonInPanelRetry", retry);
            // Each row pairs a GamePlayManager field name with its starting text; an empty text is
            // left for the round to fill.
            string[,] texts =
            {
                { "labelGetLoveRate", "獲得メロメロ度" }, { "textGetLoveRateValue", "" }, { "textTargetMensName", "" },
                { "textLoveRateNowValue", "" }, { "textLoveRateMaxValue", "" }, { "textLoveRateHint", "" },
                { "labelBaseScore", "基本経験値" }, { "textBaseScore", "" }, { "labelComboBonus", "コンボボーナス" }, { "textComboBonus", "" },
                { "labelFinishBonus", "ファッションボーナス" }, { "textFinishBonus", "" }, { "labelGetTotalExp", "獲得経験値" },
                { "textGetTotalExp", "" }, { "labelNextLevel", "次のレベルまで" }, { "textNextLevel", "" }, { "textLevelUpHint", "" },
            };
            // GetLength(0) counts the rows, which is 17 here.
            for (int i = 0; i < texts.GetLength(0); i++)
            {
                string field = texts[i, 0];
                // Each object's name is its field name with the first letter capitalised, so field
                // labelGetLoveRate gets the object LabelGetLoveRate.
                Kit.Set(play, field, Kit.Text(char.ToUpper(field[0]) + field.Substring(1), panel, texts[i, 1]));
            }

            // The talk tutorial: five pages of a picture and a text.
            var howTo = Kit.Obj("HowToTalking", (Transform)null, typeof(HowToTalking)).GetComponent<HowToTalking>();
            var howToPanel = Kit.Obj("PanelHowTo", canvas);
            Kit.Set(howTo, "mainPanel", howToPanel);
            Kit.Set(howTo, "imageTips", Kit.Obj("ImageTips", howToPanel, typeof(Image)).GetComponent<Image>());
            Kit.Set(howTo, "spritesTips", Kit.Assets<Sprite>("Tips", 5));
            Kit.Set(howTo, "textTips", Kit.Text("TextTips", howToPanel));

            var music = Kit.Obj("BackMusic", (Transform)null, typeof(AudioSource), typeof(GameMusicManager));
            // The flag is set on GameMusicManager, not on the AudioSource beside it.
            music.GetComponent<GameMusicManager>().playOnAwake = true;
            Sounds();
            // No panel group is passed, so Buttons creates its own PanelGroup along with the
            // loading canvas.
            Buttons();
        }
    }
}

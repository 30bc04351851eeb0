// PhotoSpace and PhotoSpace_Town (photo mode: camera, confirm panel, backgrounds, the girl's eyes) and
// SNS (the shared picture wall), as their scene files hold them.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void RegisterPhoto()
        {
            Engine.RegisterScene("PhotoSpace", () => Photo("Room"));
            Engine.RegisterScene("PhotoSpace_Town", () => Photo("Town"));
            Engine.RegisterScene("SNS", () => { Buttons(); Wall(); });
        }

        /// <summary>CloudPictures with its picture prefab (an Image at its root), and the CachePictures kept across scenes.</summary>
        static void Wall()
        {
            Kit.Obj("CachePictures", (Transform)null, typeof(CachePictures));
            var wall = Kit.Obj("CloudPictures", (Transform)null, typeof(CloudPictures)).GetComponent<CloudPictures>();
            Kit.Set(wall, "picturePrefab", Kit.Prefab("Picture", typeof(Image)));
        }

        /// <summary>Photo mode: the camera with its controller and ScreenCapture, the main canvas (zoom slider,
        /// eye toggle), the confirm panel (preview, texts, upload toggle), three backgrounds and the girl.</summary>
        static void Photo(string place)
        {
            Buttons();
            Sounds();
            Wall();
            var space = Kit.Obj("PhotoSpace", (Transform)null, typeof(PhotoSpace)).GetComponent<PhotoSpace>();
            Kit.Set(space, "backGroundImage", Kit.Obj("BackGround", (Transform)null, typeof(Image)).GetComponent<Image>());
            Kit.Set(space, "backGroundSprites", Kit.Assets<Sprite>(place, 3));

            var canvas = Kit.Obj("MainCanvas");
            var zoom = Kit.Obj("ZoomSlider", canvas, typeof(Slider)).GetComponent<Slider>();
            zoom.minValue = 20f; zoom.maxValue = 60f; zoom.value = 40f;
            var panel = Kit.Obj("PanelConfirm");
            var upload = Kit.Obj("ToggleUpload", panel, typeof(Toggle));

            var cam = Kit.Obj("Camera", (Transform)null, typeof(Camera), typeof(ScreenCapture), typeof(PhotoCameraController));
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(-0.75f, 2f, -3f);
            var pcc = cam.GetComponent<PhotoCameraController>();
            pcc.maxFov = 20f; pcc.minFov = 60f;
            Kit.Set(pcc, "_camera", cam.GetComponent<Camera>());
            Kit.Set(pcc, "_zoomSlider", zoom);
            Kit.Set(pcc, "_tglUploadCloud", upload.GetComponent<Toggle>());
            Kit.Set(pcc, "m_mainCanvas", canvas);
            Kit.Set(pcc, "m_panelConfirm", panel);
            Kit.Set(pcc, "m_img", Kit.Obj("Preview", panel, typeof(Image)).GetComponent<Image>());
            Kit.Set(pcc, "m_textConfirmMsg", Kit.Text("TextConfirmMsg", panel, "この画像を保存しますか？"));
            Kit.Set(pcc, "m_textConfirmUlSNS", Kit.Text("Label", upload, "ゲーム内SNSに投稿する"));

            // The eyes look ahead (EyeTarget) or, while the toggle is on, at the camera.
            var girl = Kit.Girl();
            var ahead = Kit.Obj("EyeTarget", girl);
            ahead.transform.localPosition = new Vector3(0f, 1.5f, -2f);
            var eyes = Kit.Obj("EyeLookAtController", girl, typeof(EyeLookAtController)).GetComponent<EyeLookAtController>();
            Kit.Set(eyes, "isLookCamera", Kit.Obj("ToggleLookCamera", canvas, typeof(Toggle)).GetComponent<Toggle>());
            foreach (var side in new[] { "L", "R" })
            {
                var eye = girl.transform.Find("EyeBall" + side).gameObject;
                eye.transform.localPosition = new Vector3(side == "L" ? 0.03f : -0.03f, 1.5f, 0f);
                var look = eye.AddComponent<LookAtController>();
                look.isBone = true;
                look.isLookAt = true;
                Kit.Set(look, "lookAtDefaultTarget", ahead);
                Kit.Set(look, "lookAtMeTarget", cam);
                Kit.Set(eyes, "lookAt_Eye" + side, look);
            }
        }
    }
}

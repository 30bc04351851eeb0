/*
 * Drives the photo and picture-wall scenes through TestGame script commands (touches, waits, "set"
 * and "call") and checks the results on the scene objects and on disk. Each test builds its own
 * TestGame in a using block and disposes it at the end. The helpers read back the camera, the
 * wall's status text and the PNG files written under game.Data. Uploads made through CloudPictures
 * land under the "ncmb" folder and saved screenshots under "external", which is how a saved
 * picture is told apart from an uploaded one. The wall tests encode each upload's identity in its
 * texture width, so the order of pictures shown can be compared as plain numbers.
 */
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class PhotoTests
    {
        /// <summary>
        /// A "call" command names a scene object and then Component.Method, so appending a method
        /// name runs it on the Camera object's PhotoCameraController.
        /// </summary>
        const string Pcc = "call Camera PhotoCameraController.";
        /// <summary>
        /// The Camera is looked up again on every read, so the property follows whatever Camera
        /// object the current scene holds.
        /// </summary>
        static Camera Cam { get { return TestGame.Component<Camera>("Camera"); } }
        /// <summary>
        /// This is the wall's status line, and every message checked on it is expected to clear to
        /// "" about two seconds later.
        /// </summary>
        static string LoadInfo { get { return TestGame.Component<Text>("CloudPictures/textLoadInfo").text; } }

        /// <summary>
        /// Only x and y are compared, to three decimal places, which absorbs the float drift that
        /// builds up from moving the camera a small step each frame.
        /// </summary>
        static void At(float x, float y)
        {
            Assert.Equal(x, Cam.transform.position.x, 3);
            Assert.Equal(y, Cam.transform.position.y, 3);
        }

        /// <summary>
        /// Subfolders are searched too, so a PNG anywhere under the folder counts. A folder that
        /// was never created yields an empty array rather than an exception, so Assert.Empty holds
        /// before anything is written. An empty folder name combines to game.Data itself and so
        /// counts every PNG in the data area.
        /// </summary>
        static string[] Files(TestGame game, string folder)
        {
            string dir = Path.Combine(game.Data, folder);
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.png", SearchOption.AllDirectories) : new string[0];
        }

        [Fact]
        public void Touches_pan_or_turn_the_camera_and_the_slider_and_Zoom_set_the_fov()
        {
            using (var game = new TestGame("PhotoSpace"))
            {
                // Half a screen width to the right: 0.05 a frame.
                game.Run("touch began 540 960", "touch moved 1080 960", "touch ended 1080 960");
                At(-0.7f, 2f);
                // ChangeMode switches dragging from panning to turning. The same half-screen drag,
                // held for a second, leaves the position where it was and gives a yaw of 351,
                // which is -9 degrees wrapped into 0..360.
                game.Run(Pcc + "ChangeMode", "touch began 540 960", "touch moved 1080 960", "wait 1", "touch ended 1080 960");
                Assert.Equal(351f, Cam.transform.eulerAngles.y, 2);
                At(-0.7f, 2f);
                // The slider writes the field of view directly, and each Zoom call then steps it
                // down by one: 30 becomes 29.
                game.Run("set ZoomSlider Slider.value 30");
                Assert.Equal(30f, Cam.fieldOfView);
                game.Run(Pcc + "Zoom");
                Assert.Equal(29f, Cam.fieldOfView);
            }
        }

        [Fact]
        public void Pan_and_zoom_stop_at_their_bounds()
        {
            using (var game = new TestGame("PhotoSpace"))
            {
                // A finger held away from where it began keeps the camera drifting, up to the bounds.
                game.Run("touch began 540 960", "touch moved 1080 1920", "wait 1", "touch ended 0 0");
                // Held up and to the right for a second, the camera clamps at x 0 and y 2.5.
                At(0f, 2.5f);
                // Held toward the bottom-left corner for two seconds, it clamps at the other
                // bounds, x -1.5 and y 1.6.
                game.Run("touch began 540 960", "touch moved 0 0", "wait 2", "touch ended 0 0");
                At(-1.5f, 1.6f);
                // Starting from 21, two Zoom steps end at 20 and not 19, so the field of view
                // stops at 20.
                game.Run("set ZoomSlider Slider.value 21", Pcc + "Zoom", Pcc + "Zoom");
                Assert.Equal(20f, Cam.fieldOfView);
                // Starting from 59, two Wide steps end at 60 and not 61.
                game.Run("set ZoomSlider Slider.value 59", Pcc + "Wide", Pcc + "Wide");
                Assert.Equal(60f, Cam.fieldOfView);
            }
        }

        [Fact]
        public void Capture_shows_the_confirm_panel_and_save_writes_and_uploads_the_picture()
        {
            using (var game = new TestGame("PhotoSpace"))
            {
                // Capture plays the shutter sound, hides MainCanvas and shows the preview. The
                // preview texture is 1920 high, the same screen height the touch coordinates use.
                game.Run(Pcc + "Capture");
                Assert.Equal("seCameraShutter", TestGame.Component<AudioSource>("SoundEffectManager").lastPlayed.name);
                Assert.False(GameHost.Find("MainCanvas").activeSelf);
                var preview = TestGame.Component<Image>("Preview");
                Assert.True(preview.enabled);
                Assert.Equal(1920, preview.sprite.texture.height);
                // The "texts" command returns visible texts as "path: text" entries, so each line
                // is checked with Contains.
                string texts = game.Run("texts");
                Assert.Contains("PanelConfirm/TextConfirmMsg: Do you save this picture?", texts);
                Assert.Contains("PanelConfirm/ToggleUpload/Label: Upload to Virtual SNS.", texts);

                // The upload toggle is on by default, so one save writes a file under external and
                // a byte-identical copy under ncmb.
                game.Run(Pcc + "SaveScreenshot");
                Assert.Equal("Upload picture success!", LoadInfo);
                string saved = Assert.Single(Files(game, "external"));
                // The saved name ends in an underscore and fourteen digits beginning with 20.
                Assert.Matches(@"_20\d{12}\.png$", saved);
                Assert.Equal(File.ReadAllBytes(saved), File.ReadAllBytes(Assert.Single(Files(game, "ncmb"))));
                Assert.True(GameHost.Find("MainCanvas").activeSelf);
                Assert.False(GameHost.Find("PanelConfirm").activeSelf);
                game.Run("wait 2");
                Assert.Equal("", LoadInfo);
            }
        }

        [Fact]
        public void Cancel_writes_nothing_and_save_without_upload_only_writes_the_file()
        {
            using (var game = new TestGame("PhotoSpace", "Japanese"))
            {
                // Cancel writes no PNG anywhere under the data folder, brings MainCanvas back and
                // drops the preview sprite.
                game.Run(Pcc + "Capture", Pcc + "CancelSave");
                Assert.Empty(Files(game, ""));
                Assert.True(GameHost.Find("MainCanvas").activeSelf);
                Assert.Null(TestGame.Component<Image>("Preview").sprite);

                // Japanese keeps the panel's own texts.
                game.Run("set ToggleUpload Toggle.isOn false", Pcc + "Capture");
                Assert.Contains("PanelConfirm/TextConfirmMsg: この画像を保存しますか？", game.Run("texts"));
                // The short wait gives any upload time to land, so the empty ncmb folder shows
                // that none was started.
                game.Run(Pcc + "SaveScreenshot", "wait 0.1");
                Assert.Single(Files(game, "external"));
                Assert.Empty(Files(game, "ncmb"));
                Assert.Equal("", LoadInfo);
            }
        }

        [Fact]
        public void The_other_capture_buttons_write_their_files()
        {
            using (var game = new TestGame("PhotoSpace"))
            {
                // OnCaptureButtonPush writes a Screenshot_*.png under external/Pictures, Capture2
                // writes Screenshot.png at the data root, and the log line is looked for in the
                // command output.
                string output = game.Run(Pcc + "OnCaptureButtonPush", Pcc + "Capture2", "wait 0.5");
                Assert.Single(Directory.GetFiles(Path.Combine(game.Data, "external", "Pictures"), "Screenshot_*.png"));
                Assert.True(File.Exists(Path.Combine(game.Data, "Screenshot.png")));
                Assert.Contains("[Log] 撮影完了", output);
            }
        }

        [Fact]
        public void Backgrounds_wrap_and_the_eyes_look_at_the_camera_while_the_toggle_is_on()
        {
            using (var game = new TestGame("PhotoSpace_Town"))
            {
                // Select is lazy: the four ChangeBackGround calls run only when ToArray enumerates
                // it, one per element, and each sprite name is read right after its own call.
                var shown = Enumerable.Range(0, 4).Select(i =>
                {
                    game.Run("call PhotoSpace PhotoSpace.ChangeBackGround");
                    return TestGame.Component<Image>("BackGround").sprite.name;
                });
                // Three Town backgrounds wrap around, so the fourth change shows the first one
                // again.
                Assert.Equal(new[] { "Town0", "Town1", "Town2", "Town0" }, shown.ToArray());

                var eye = GameHost.Find("EyeBallL").transform;
                game.Run("wait 3");
                // A dot product above 0.99 between the eye's forward and the direction to the
                // camera means they are within about 8 degrees.
                Assert.True(Vector3.Dot(eye.forward, (Cam.transform.position - eye.position).normalized) > 0.99f);
                // With the toggle off, LookMe turns false and the eye faces Vector3.back.
                game.Run("set ToggleLookCamera Toggle.isOn false", "wait 0.5");
                Assert.False(eye.GetComponent<LookAtController>().GetLookMe());
                Assert.True(Vector3.Dot(eye.forward, Vector3.back) > 0.99f);
                // The girl turned: the eyes still look ahead of her.
                game.Run("call Girl Transform.Rotate 0 90 0", "wait 0.5");
                Assert.True(Vector3.Dot(eye.forward, (GameHost.Find("EyeTarget").transform.position - eye.position).normalized) > 0.99f);
            }
        }

        static int[] Shown()
        {
            // The widths of the list's images are returned in child order, which is the order the
            // wall shows them.
            return GameHost.Find("CloudPictures/list").GetComponentsInChildren<Image>().Select(i => i.sprite.texture.width).ToArray();
        }

        // Three uploads told apart by their width, 1 the oldest.
        static TestGame Wall()
        {
            var game = new TestGame("SNS");
            // The uploads are made with widths 1, 2 and 3 in that order, so width 3 is the newest.
            for (int w = 1; w <= 3; w++)
                TestGame.Component<CloudPictures>("CloudPictures").SaveToCloud(new Texture2D(w, 1).EncodeToPNG(), w + ".png");
            // The wait lets the three uploads finish before the test starts reading the wall.
            game.Run("wait 0.1");
            return game;
        }

        [Fact]
        public void The_wall_pages_from_the_newest_upload_and_LoadPictres_adds_the_two_newest()
        {
            using (var game = Wall())
            {
                // A refresh shows only the newest upload, one picture per page.
                game.Run("call CloudPictures CloudPictures.PictureRefresh", "wait 0.1");
                Assert.Equal(new[] { 3 }, Shown());
                // Two Next steps move from 3 to 2 to 1, toward the oldest.
                game.Run("call CloudPictures CloudPictures.LoadNextPictures", "wait 0.1", "call CloudPictures CloudPictures.LoadNextPictures", "wait 0.1");
                Assert.Equal(new[] { 1 }, Shown());
                game.Run("call CloudPictures CloudPictures.LoadPreviousPictures", "wait 0.1");
                Assert.Equal(new[] { 2 }, Shown());
                // Paging on before a download is in: only the page now shown is added, each picture cached under its own index.
                game.Run("call CloudPictures CloudPictures.PictureRefresh", "wait 0.1", "call CloudPictures CloudPictures.LoadNextPictures", "call CloudPictures CloudPictures.LoadNextPictures", "wait 0.1");
                Assert.Equal(new[] { 1 }, Shown());
                // The page for 2 was downloaded earlier, so Previous serves it from the cache
                // without a wait.
                Assert.Contains("Get cache picture!", game.Run("call CloudPictures CloudPictures.LoadPreviousPictures"));
                Assert.Equal(new[] { 2 }, Shown());
                // LoadPictres appends the two newest uploads after the page already shown: [2]
                // becomes [2, 3, 2].
                game.Run("call CloudPictures CloudPictures.LoadPictres", "wait 0.1");
                Assert.Equal(new[] { 2, 3, 2 }, Shown());
            }
        }

        [Fact]
        public void The_wall_stops_at_the_newest_and_serves_seen_pictures_from_the_cache_across_scenes()
        {
            using (var game = Wall())
            {
                game.Run("call CloudPictures CloudPictures.PictureRefresh", "wait 0.1", "call CloudPictures CloudPictures.LoadNextPictures", "wait 0.1");
                // Previous from 2 goes back to 3 with no wait, because that page was seen before.
                game.Run("call CloudPictures CloudPictures.LoadPreviousPictures");
                Assert.Equal(new[] { 3 }, Shown());
                // At the newest, Previous keeps 3 on screen and only shows the message.
                game.Run("call CloudPictures CloudPictures.LoadPreviousPictures");
                Assert.Equal("This is Latest picture.", LoadInfo);
                Assert.Equal(new[] { 3 }, Shown());
                game.Run("wait 2");
                Assert.Equal("", LoadInfo);

                // Past the oldest there is nothing to find: the oldest is shown again and Previous goes on from it.
                game.Run("call CloudPictures CloudPictures.LoadNextPictures", "wait 0.1", "call CloudPictures CloudPictures.LoadNextPictures", "wait 0.1", "call CloudPictures CloudPictures.LoadNextPictures", "wait 0.1");
                Assert.Equal("Search failed...", LoadInfo);
                Assert.Equal(new[] { 1 }, Shown());
                game.Run("call CloudPictures CloudPictures.LoadPreviousPictures", "wait 0.1");
                Assert.Equal(new[] { 2 }, Shown());

                // With the uploads gone, the pictures seen come from the cache, which outlives the scene.
                Directory.Delete(Path.Combine(game.Data, "ncmb"), true);
                // GoToSNS reloads the scene, and the two-second wait covers the transition before
                // the wall is paged.
                game.Run("call ButtonManager ButtonManager.GoToSNS", "wait 2", "call CloudPictures CloudPictures.LoadNextPictures");
                Assert.Equal(new[] { 3 }, Shown());
                Assert.Contains("Get cache picture!", game.Run("call CloudPictures CloudPictures.LoadNextPictures"));
                Assert.Equal(new[] { 2 }, Shown());
                // After the reload there is still exactly one CachePictures object, so the cache
                // is neither lost nor duplicated.
                Assert.Single(Object.FindObjectsOfType<CachePictures>());
            }
        }

        [Fact]
        public void An_empty_wall_or_a_failed_download_says_so_for_two_seconds()
        {
            using (var game = new TestGame("SNS"))
            {
                // With no uploads at all, a refresh finds nothing and reports the search as
                // failed.
                game.Run("call CloudPictures CloudPictures.PictureRefresh", "wait 0.1");
                Assert.Equal("Search failed...", LoadInfo);
                game.Run("wait 2");
                Assert.Equal("", LoadInfo);

                TestGame.Component<CloudPictures>("CloudPictures").SaveToCloud(new Texture2D(1, 1).EncodeToPNG(), "1.png");
                game.Run("wait 0.1");
                string stored = Assert.Single(Files(game, "ncmb"));
                File.Delete(stored);
                // The stored upload is replaced with a link to a file that does not exist, so the
                // listing still finds the upload but reading it fails. The wall then reports the
                // failed get and shows no picture.
                File.CreateSymbolicLink(stored, Path.Combine(game.Data, "missing.png"));
                game.Run("call CloudPictures CloudPictures.PictureRefresh", "wait 0.1");
                Assert.Equal("Get failed...", LoadInfo);
                Assert.Empty(Shown());
                game.Run("wait 2");
                Assert.Equal("", LoadInfo);
            }
        }
    }
}

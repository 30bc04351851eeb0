// Stand-ins for Unity's Time, Debug, Application, Screen, Input (touches from the host), QualitySettings,
// Resources, SystemLanguage and RuntimePlatform.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeScale = 1f;
        public static int frameCount { get { return Engine.FrameCount; } }
        internal static void Advance(float dt) { time += dt * timeScale; realtimeSinceStartup += dt; }
        internal static void Reset() { time = 0f; realtimeSinceStartup = 0f; timeScale = 1f; }
    }

    public static class Debug
    {
        /// <summary>
        /// Unlike Unity's console log, each message goes to Engine.Out as one prefixed line, with
        /// no stack trace.
        /// </summary>
        public static void Log(object message) { Engine.Out.WriteLine("[Log] " + message); }
        public static void LogWarning(object message) { Engine.Out.WriteLine("[Warning] " + message); }
        public static void LogError(object message) { Engine.Out.WriteLine("[Error] " + message); }
        public static void LogException(Exception ex) { Engine.LogException(ex); }
    }

    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown }
    /// <summary>
    /// The members take consecutive numbers here, so their int values differ from Unity's from
    /// WindowsEditor on.
    /// </summary>
    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

    public static class Application
    {
        /// <summary>
        /// The language comes from the GAME_LANGUAGE environment variable, matched by
        /// case-insensitive name instead of read from the device, and falls back to English when
        /// that variable is unset or does not parse.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string s = Environment.GetEnvironmentVariable("GAME_LANGUAGE");
                return !string.IsNullOrEmpty(s) && Enum.TryParse(s, true, out SystemLanguage l) ? l : SystemLanguage.English;
            }
        }
        public static string persistentDataPath
        {
            get
            {
                string s = Environment.GetEnvironmentVariable("GAME_DATA");
                string dir = Path.GetFullPath(string.IsNullOrEmpty(s) ? "data" : s);
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
        /// <summary>
        /// The platform is always Android here, whatever the host runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static int targetFrameRate = -1;
        public static bool isPlaying { get { return true; } }
        public static void Quit() { Engine.QuitRequested = true; Debug.Log("Application.Quit"); }
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.IsPathRooted(filename) ? filename : Path.Combine(persistentDataPath, filename);
            // The PNG comes from a new screen-sized Texture2D, not from a rendered frame, and is
            // written only when Engine runs the posted action.
            Engine.Post(() => File.WriteAllBytes(path, new Texture2D(Screen.width, Screen.height).EncodeToPNG()));
        }
    }

    public static class Screen
    {
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    public static class QualitySettings { public static int vSyncCount; }

    public static class Resources
    {
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Done(); return op; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
        public int tapCount;
    }

    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        /// <summary>The host's touch command: one finger, seen by the game from the next frame.</summary>
        public static void SetTouch(TouchPhase phase, float x, float y)
        {
            var pos = new Vector2(x, y);
            if (touches.Count == 0)
            {
                touches.Add(new Touch { fingerId = 0, position = pos, phase = phase, tapCount = 1 });
                return;
            }
            Touch t = touches[0];
            t.deltaPosition = pos - t.position;
            t.position = pos;
            t.phase = phase;
            touches[0] = t;
        }
        // After a frame a began or moved touch is held still, an ended one is gone.
        internal static void EndFrame()
        {
            for (int i = touches.Count - 1; i >= 0; i--)
            {
                Touch t = touches[i];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { touches.RemoveAt(i); continue; }
                t.phase = TouchPhase.Stationary;
                t.deltaPosition = Vector2.zero;
                touches[i] = t;
            }
        }
    }

    public static class RectTransformUtility
    {
        // An overlay canvas: the screen point in the rectangle's own space.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 p = rect.InverseTransformPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z));
            localPoint = new Vector2(p.x, p.y);
            return true;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;
        bool done;
        int frames;
        public bool allowSceneActivation = true;
        public bool isDone { get { return done; } }
        public float progress { get { return done ? 1f : frames > 0 ? 0.9f : 0f; } }
        internal void Done() { done = true; }
        // Loading takes a frame; activation waits while it is held back.
        internal void Advance()
        {
            if (done) return;
            frames++;
            if (frames > 1 && allowSceneActivation) Engine.Activate(this);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.BeginLoad(sceneName); }
        public static void LoadScene(string sceneName) { Engine.BeginLoad(sceneName); }
    }
}

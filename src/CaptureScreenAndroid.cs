/*
 * Saves a PNG of the screen on Android: CaptureScreen starts the Capture coroutine on the given
 * MonoBehaviour, which asks Android's Environment for the external storage folder and writes
 * ReadScreen's pixels to a timestamped file in its Pictures folder.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Saves a capture of the screen to the device's pictures folder.
/// </summary>
public static class CaptureScreenAndroid
{
    public static void CaptureScreen(MonoBehaviour owner)
    {
        owner.StartCoroutine(Capture());
    }

    public static Texture2D ReadScreen()
    {
        var tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        tex.Apply();
        return tex;
    }

    private static IEnumerator Capture()
    {
        // ReadPixels needs the finished frame, so the read waits until rendering has ended.
        yield return new WaitForEndOfFrame();
        string dir;
        using (AndroidJavaClass environment = new AndroidJavaClass("android.os.Environment"))
        using (AndroidJavaObject file = environment.CallStatic<AndroidJavaObject>("getExternalStorageDirectory"))
        {
            dir = file.Call<string>("toString") + "/Pictures/";
        }
        Directory.CreateDirectory(dir);
        string path = dir + "Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png";
        File.WriteAllBytes(path, ReadScreen().EncodeToPNG());
        Debug.Log("Saved capture: " + path);
    }
}

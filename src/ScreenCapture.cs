using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Captures the screen at the end of the frame into Texture, then calls back.
/// </summary>
public class ScreenCapture : MonoBehaviour
{
    public Texture2D Texture { get; private set; }

    public void Take(Action onCaptured)
    {
        StartCoroutine(Capture(onCaptured));
    }

    private IEnumerator Capture(Action onCaptured)
    {
        yield return new WaitForEndOfFrame();
        Texture = CaptureScreenAndroid.ReadScreen();
        if (onCaptured != null) onCaptured();
    }
}

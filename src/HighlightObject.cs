/*
 * Makes an object pulse. Start saves its position and local scale. Highlight tweens the scale to
 * 1.07 times the saved value and back in an endless 0.7 s ping-pong loop, and does nothing while
 * the object is inactive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HighlightObject : MonoBehaviour
{
    Vector3 _defPos;
    Vector3 _defScale;

    public bool autoHighlight;

    void Start()
    {
        _defPos = gameObject.transform.position;
        _defScale = gameObject.transform.localScale;
        if (autoHighlight)
        {
            Highlight();
        }
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Relies on the _defScale set in Start, so a call before Start runs would tween toward zero
    /// scale.
    /// </summary>
    public void Highlight()
    {
        if (gameObject.activeSelf)
        {
            iTween.ScaleTo(
                gameObject,
                iTween.Hash(
                    "scale", new Vector3(_defScale.x * 1.07f,_defScale.y * 1.07f,_defScale.z * 1.07f),
                    "time", 0.7f,
                    "loopType", "pingPong",
                    "easetype", iTween.EaseType.easeInOutCubic
                ));
        }
    }

    IEnumerator doHighlight()
    {
        while (true)
        {
        }
    }
}

/*
 * Reads only the first touch each frame and raises events by its phase: Began clears the drag flag
 * and fires onBeginPress, Moved fires onDrag with that frame's movement delta, and Ended or
 * Canceled fires onEndDrag only if a move came since Began, then onEndPress. Stationary touches
 * raise nothing.
 */
using System;
using UnityEngine;

/// <summary>
/// Turns the screen's touches into press and drag events for the on-screen stick.
/// </summary>
public class TouchEventHandler2nd : SingletonMonoBehaviour<TouchEventHandler2nd>
{
    public event Action onBeginPress;
    public event Action<Vector2> onDrag;
    public event Action onEndDrag;
    public event Action onEndPress;

    private bool _isDragging;

    void Update()
    {
        if (Input.touchCount == 0)
        {
            return;
        }

        Touch touch = Input.GetTouch(0);
        switch (touch.phase)
        {
            case TouchPhase.Began:
                _isDragging = false;
                if (onBeginPress != null) onBeginPress();
                break;
            case TouchPhase.Moved:
                _isDragging = true;
                if (onDrag != null) onDrag(touch.deltaPosition);
                break;
            case TouchPhase.Ended:
            case TouchPhase.Canceled:
                if (_isDragging && onEndDrag != null) onEndDrag();
                _isDragging = false;
                if (onEndPress != null) onEndPress();
                break;
        }
    }
}

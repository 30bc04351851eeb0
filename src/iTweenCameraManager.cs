using UnityEngine;

/// <summary>
/// Moves the camera between its viewpoints through iTween: the default view, the view while the
/// talk round plays and the closing view.
/// </summary>
public class iTweenCameraManager : MonoBehaviour
{
    [SerializeField] private GameObject _camera;
    [SerializeField] private Transform _viewDefault;
    [SerializeField] private Transform _viewWork1;
    [SerializeField] private Transform _viewFinish;
    [SerializeField] private float _moveTime = 1.5f;

    public void CameraWork1()
    {
        MoveTo(_viewWork1);
    }

    public void CameraWorkFinish()
    {
        MoveTo(_viewFinish);
    }

    public void ViewDefault()
    {
        MoveTo(_viewDefault);
    }

    private void MoveTo(Transform view)
    {
        iTween.MoveTo(_camera, iTween.Hash("position", view.position, "time", _moveTime, "easetype", iTween.EaseType.easeInOutCubic));
        iTween.RotateTo(_camera, iTween.Hash("rotation", view.eulerAngles, "time", _moveTime, "easetype", iTween.EaseType.easeInOutCubic));
    }
}

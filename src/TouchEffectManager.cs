using UnityEngine;

/// <summary>
/// Shows the hit effect where the screen was touched, for a short time.
/// </summary>
public class TouchEffectManager : MonoBehaviour
{
    [SerializeField] private GameObject _touchEffect;
    [SerializeField] private float _showTime = 0.5f;

    void Awake()
    {
        _touchEffect.SetActive(false);
    }

    public void ShowTouchEffect()
    {
        if (0 < Input.touchCount)
        {
            Vector2 pos = Input.GetTouch(0).position;
            _touchEffect.transform.position = new Vector3(pos.x, pos.y, 0);
        }
        _touchEffect.SetActive(true);
        CancelInvoke("HideTouchEffect");
        Invoke("HideTouchEffect", _showTime);
    }

    void HideTouchEffect()
    {
        _touchEffect.SetActive(false);
    }
}

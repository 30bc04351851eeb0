/*
 * Cycles the background image through the sprite list, one step per ChangeBackGround call.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 写真の背景
/// </summary>
public class PhotoSpace : MonoBehaviour
{
    [SerializeField]
    Image backGroundImage;
    [SerializeField]
    Sprite[] backGroundSprites;

    int _nowImageIdx;

    void Start()
    {

    }

    void Update()
    {

    }

    //背景切り替え
    public void ChangeBackGround()
    {
        // The index wraps before it is used, so with three sprites successive calls show 0, 1, 2,
        // 0.
        if(backGroundSprites.Length <= _nowImageIdx)
        {
            _nowImageIdx = 0;
        }
        backGroundImage.sprite = backGroundSprites[_nowImageIdx];
        _nowImageIdx++;
    }
}

using UnityEngine;

/// <summary>
/// 特定のオブジェクトの大きさを調整する
/// </summary>
public class SetScale : MonoBehaviour
{
    [SerializeField]
    GameObject excludeObj;      //計算から除外するオブジェクト
    [SerializeField]
    float scaleX;
    [SerializeField]
    float scaleY;
    [SerializeField]
    float scaleZ;

    Vector3 _defaultScale;      //このスクリプトがついているオブジェクトのデフォルトの大きさ
    Vector3 _excludeObjScale;   //除外オブジェクトのデフォルトの大きさ

    // Start is called before the first frame update
    void Start()
    {
        _defaultScale = transform.localScale;
        // excludeObj must be assigned in the Inspector, because its scale is read here.
        _excludeObjScale = excludeObj.transform.localScale;
        // Each axis scales the starting local scale, e.g. 0.5, 1, 1 on 2, 2, 2 gives 1, 2, 2.
        transform.localScale = new Vector3(
            (_defaultScale.x * scaleX), 
            (_defaultScale.y * scaleY), 
            (_defaultScale.z * scaleZ)
        );
    }

    // Update is called once per frame
    void Update()
    {

    }
}

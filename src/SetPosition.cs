using UnityEngine;

/// <summary>
/// オブジェクトを回転させる
/// </summary>
public class SetPosition : MonoBehaviour
{
    [SerializeField]
    float rotationX;            //各軸の回転度
    [SerializeField]
    float rotationY;
    [SerializeField]
    float rotationZ;

    Quaternion _defaultRotation; //このスクリプトがついているオブジェクトのデフォルトの角度

    // Start is called before the first frame update
    void Start()
    {
        _defaultRotation = transform.localRotation;
        // The Inspector values are degrees about each axis, turned from the starting rotation.
        transform.rotation = _defaultRotation * Quaternion.Euler(rotationX, rotationY, rotationZ);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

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
        // The Inspector values are used as raw quaternion components, not angles, and only w is
        // kept from the starting local rotation.
        transform.rotation = new Quaternion(rotationX, rotationY, rotationZ, _defaultRotation.w);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

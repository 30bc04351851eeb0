using UnityEngine;

/// <summary>
/// ターゲットの方向に向く
/// </summary>
public class NormalLookAt : MonoBehaviour
{
    public bool isLookAt;
    [SerializeField]
    GameObject lookAtTarget;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(isLookAt == true)
        {
            // This runs every frame while isLookAt is true, so lookAtTarget must be assigned by
            // then.
            gameObject.transform.LookAt(lookAtTarget.transform);
        }
    }
}

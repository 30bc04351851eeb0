/*
 * After a 2.5-second delay from Start, this drives both eyes' LookAtController components each
 * frame from a UI toggle: LookAtMe on both while the toggle is on, otherwise LookAtDefault on
 * both.
 */
using UnityEngine;
using UnityEngine.UI;


public class EyeLookAtController : MonoBehaviour
{
    [SerializeField]
    private Toggle isLookCamera;

    [SerializeField]
    private LookAtController lookAt_EyeL;

    [SerializeField]
    private LookAtController lookAt_EyeR;
    private bool isStart;


    void Start()
    {
        StartCoroutine(StartAfterDelay());
    }

    void Update()
    {
        // Until StartAfterDelay sets this flag, the eye controllers are left untouched.
        if(isStart)
        {
            if(isLookCamera.isOn)
            {
                LookingCamera();
            }
            else
            {
                LookingDefault();
            }            
        }       
    }

    private System.Collections.IEnumerator StartAfterDelay()
    {
        // Until this wait ends, Update does nothing, so neither eye is driven during the first 2.5
        // seconds.
        yield return new WaitForSeconds(2.5f);
        isStart = true;
    }

    public void LateUpdate()
    {
        
    }

    public void LookingCamera()
    {
        lookAt_EyeL.LookAtMe();
        lookAt_EyeR.LookAtMe();
    }

    public void LookingDefault()
    {
        lookAt_EyeL.LookAtDefault();
        lookAt_EyeR.LookAtDefault();
    }
    
    
}

/*
 * Spawns a man's character prefab, chosen by id from the profile manager, at a fixed spawn point.
 */
using UnityEngine;





public class MensManager : MonoBehaviour
{

    [SerializeField]
    private MensProfileManager m_profileMgr;

    
    [SerializeField]
    private GameObject    
        mensSpawnPoint;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void ShowMens(MensId id)
    {

        // (int)id indexes the profile list, so its order must match MensId numbering; each call
        // adds a new instance.
        Instantiate( 
                                this.m_profileMgr.GetAllProfileDatas()[(int)id].CharObject, 
                                this.mensSpawnPoint.transform.localPosition, 
                                Quaternion.identity
                                    );



    }



}

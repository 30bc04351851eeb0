/*
 * Builds the list of man information rows. Initialize first has MensStatusManager update the
 * income and love-rate state, then destroys the old rows and instantiates one row per man, Man1 to
 * Man5 in that order, each filled by its SmartPhoneMensInformationData.
 */
using UnityEngine;
using UnityEngine.UI;

public class SmartPhoneMensInformationManager : MonoBehaviour
{
    // Components
    [SerializeField]
    private MensStatusManager _mensStatMgr;

    [SerializeField]
    private GameObject listAddress;
    [SerializeField]
    private GameObject addressPrefab;

    // Use this for initialization
    void Start()
    {
      Init();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Initialize()
    {
      _mensStatMgr.CheckMensIncomeState();
      _mensStatMgr.CheckMensLoveRate();

      this.Init();
    }

    private void Init()
    {
        ClearAddressList();

        SetAddressToList(MensId.Man1);
        SetAddressToList(MensId.Man2);
        SetAddressToList(MensId.Man3);
        SetAddressToList(MensId.Man4);
        SetAddressToList(MensId.Man5);
    }

    private void ClearAddressList()
    {
        for (int i = listAddress.transform.childCount - 1; i >= 0; i--)
        {
            // DestroyImmediate removes the old rows before the new ones are added in the same
            // frame, and the loop runs backwards because each removal shifts later indexes.
            DestroyImmediate(listAddress.transform.GetChild(i).gameObject);
        }
    }

    private void SetAddressToList(MensId mensId)
    {
        GameObject newChild = Instantiate(addressPrefab);
        newChild.transform.SetParent(listAddress.transform, false);

        var mensData = newChild.GetComponent<SmartPhoneMensInformationData>();
        mensData.Initialize(mensId);
    }
}

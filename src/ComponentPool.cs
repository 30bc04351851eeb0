using UnityEngine;

/// <summary>
/// シーンの各部品をストックするクラス
/// </summary>
public class ComponentPool : MonoBehaviour
{
    //インスタンスを総合する
    private ShopManager m_shopMgr;
    private EquipItemDictionary m_itemDic;
    private EquipItemOperator m_eqItemOpe;
    private MenuController m_menuCtrl;
    private ButtonManager m_btnMgr;

    /// <summary>
    /// The objects are found by name here in Awake only. The scene needs objects named GameManager,
    /// CostumeManager and ButtonManager. If one is missing, Find returns null and Awake throws.
    /// </summary>
    void Awake()
    {
        //Findは最初の１回だけ
        m_shopMgr = GameObject.Find("GameManager").GetComponent<ShopManager>();
        m_eqItemOpe = GameObject.Find("GameManager").GetComponent<EquipItemOperator>();
        m_itemDic = GameObject.Find("CostumeManager").GetComponent<EquipItemDictionary>();
        m_menuCtrl = GameObject.Find("GameManager").GetComponent<MenuController>();
        m_btnMgr = GameObject.Find("ButtonManager").GetComponent<ButtonManager>();
    }

    /// <summary>
    /// 各コンポーネントを渡す
    /// </summary>
    /// <returns></returns>
    public ShopManager GetInstance_ShopManager()
    {
        // The getters return the references cached in Awake, which are null if the found object
        // lacks that component.
        return m_shopMgr;
    }

    public EquipItemDictionary GetInstance_EquipItemDictionary()
    {
        return m_itemDic;
    }

    public EquipItemOperator GetInstance_EquipItemOperator()
    {
        return m_eqItemOpe;
    }

    public MenuController GetInstance_MenuController()
    {
        return m_menuCtrl;
    }

    public ButtonManager GetInstance_ButtonManager()
    {
        return m_btnMgr;
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}

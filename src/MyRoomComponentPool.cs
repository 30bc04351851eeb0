/*
 * Looks up components on the GameManager and CostumeManager objects once in Awake and caches them,
 * so other scripts in the MyRoom scene can fetch them through the getters instead of searching by
 * name.
 */
using UnityEngine;

/// <summary>
/// MyRoomシーン用のComponentPool
/// </summary>
public class MyRoomComponentPool : MonoBehaviour
{
    //GameManager
    MyClosetManager m_myClosetMgr;
    //CostumeManager
    EquipItemDictionary m_itemDic;
    EquipItemOperator m_eqItemOpe;

    //ブートローダー内で生成されたGameObjectから各コンポーネントの参照を取得
    private void Awake()
    {
        // Both named objects must already exist when Awake runs, and the lookup happens only once,
        // so objects created later are not picked up.
        m_myClosetMgr = GameObject.Find("GameManager").GetComponent<MyClosetManager>();
        m_eqItemOpe = GameObject.Find("GameManager").GetComponent<EquipItemOperator>();
        m_itemDic = GameObject.Find("CostumeManager").GetComponent<EquipItemDictionary>();
    }

    //GameObject"GameManager"アタッチコンポーネントのインスタンスを取得する
    public MyClosetManager GetInstance_MyClosetManager()
    {
        return m_myClosetMgr;
    }

    //GameObject"CostumeManager"アタッチコンポーネントのインスタンスを取得
    public EquipItemDictionary GetInstance_EquipItemDictionary()
    {
        return m_itemDic;
    }

    //GameObject"GameManager"アタッチコンポーネントのインスタンスを取得
    public EquipItemOperator GetInstance_EquipItemOperator()
    {
        return m_eqItemOpe;
    }

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }
}

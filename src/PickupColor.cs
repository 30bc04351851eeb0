/*
 * Recolours the character and records the colour on item data. SetChangeHairColor gathers the
 * renderers under a fixed list of hair object names and switches to hair mode, where a colour goes
 * to every hair and back-hair item. SetTheChangeColorObject gathers the renderers under given
 * objects and tints one item. Setting changeColor then paints whatever was gathered.
 * beforeChangeHairColor holds the last committed hair colour, which DoneChangeHairColor updates
 * and ResetHairColor writes back.
 */
using UnityEngine;
using System.Collections.Generic;

public class PickupColor : MonoBehaviour
{
    [SerializeField]
    private GameObject characterGameObject;
    private EquipItemDictionary.IItem _item;
    private EquipItemDictionary.ItemHair[] _itemHairs;
    private EquipItemDictionary.ItemHairBack[] _itemHairBacks;
    private List<string> _listHairName;
    private Renderer[] _renderers;
    private ComponentPool m_compPool;
    /// <summary>
    /// True after SetChangeHairColor and false after SetTheChangeColorObject; it decides where
    /// changeColor stores the colour.
    /// </summary>
    private bool _nowHairColorChange;
    public Color beforeChangeHairColor;
    /// <summary>
    /// The renderers the next changeColor paints. Each Set method replaces it with a new list,
    /// dropping earlier targets.
    /// </summary>
    private List<Renderer> _listRenderers = new List<Renderer>();

    void Awake()
    {
        // Awake builds the name list and Start loads the hair arrays, so both must run before any
        // colour call.
        m_compPool = GameObject.Find("ComponentManager").GetComponent<ComponentPool>();

        // 髪に関して、HairBackがHairの色を取得して、リアルタイムに色を変更するため、
        // HairCenterやHairFront等の、HairBack以外の色を変えようとした場合は、
        // 名前を指定して、レンダラを取得して、色を変更する必要がある

        // そのためのリスト.
        SetHairNames();
    }

    void Start()
    {
        _itemHairs = m_compPool.GetInstance_EquipItemDictionary().GetItemsHair();
        _itemHairBacks = m_compPool.GetInstance_EquipItemDictionary().GetItemsHairBack();
        // Needs at least one hair item; the first one's colour becomes the point ResetHairColor
        // returns to.
        beforeChangeHairColor = _itemHairs[0].ItemColor;
    }

    void Update()
    {
    }

    /// <summary>
    /// 色を変えたい対象パーツをリストにセット
    /// </summary>
    private void SetHairNames()
    {
        // Names must match GameObjects under the character; FindDeep returning nothing for one
        // would make SetChangeHairColor throw.
        _listHairName = new List<string>();
        _listHairName.Add("HairBack_Long");
        _listHairName.Add("HairBack_LongWide");
        _listHairName.Add("HairBack_Middle");
        _listHairName.Add("HairBack_Tail");
        _listHairName.Add("HairCenter");
        _listHairName.Add("HairFront1_1");
        _listHairName.Add("HairFront1_2");
        _listHairName.Add("HairFront1_3");
        _listHairName.Add("HairFront1_4");
        _listHairName.Add("HairFront3_1");
        _listHairName.Add("HairFront4_1");
        _listHairName.Add("HairFront5_1");
        _listHairName.Add("HairFront5_2");
        _listHairName.Add("HairFront_Gorgeous");
        _listHairName.Add("HairFrontBob");
        _listHairName.Add("HairFrontBob_Type2");
        _listHairName.Add("HairSide1_1");
        _listHairName.Add("HairSide1_2");
        _listHairName.Add("HairSide2_1");
        _listHairName.Add("HairSide2_2");
        _listHairName.Add("HairSide3_1");
        _listHairName.Add("HairSide4_1");
        _listHairName.Add("HairSide5_1");
        _listHairName.Add("HairSideLong");
        _listHairName.Add("PonyTail");
        _listHairName.Add("HairFront_Gal");
        _listHairName.Add("HairLongBackCull");
        _listHairName.Add("HarleyFront");
        _listHairName.Add("HarleyBack");
        _listHairName.Add("HarleyBackForFront");
        _listHairName.Add("HarleyTail");
        _listHairName.Add("TwinTail");
    }

    /// <summary>
    /// 色を変更する対象となるアイテム情報をセットする。
    /// </summary>
    /// <param name="item"></param>
    public void SetChangeHairColor(EquipItemDictionary.IItem item)
    {
        _nowHairColorChange = true;

        _item = item;
        _listRenderers = new List<Renderer>();

        foreach (var hairName in _listHairName)
        {
            var lstRenderers = new List<Renderer>();

            // HairCenterなどを検索
            GameObject targetHair = characterGameObject.FindDeep(hairName, true);

            // その子に、Fmaterial_001のマテリアルを持つレンダラが入っているが、
            // 親とその子を含めた配列を取得
            targetHair.transform.GetComponentsInChildren<Renderer>(true, lstRenderers);
            // includeInactive is true, so renderers on inactive objects are gathered and
            // recoloured as well.
            _listRenderers.AddRange(lstRenderers);
        }
    }

    public void SetTheChangeColorObject(EquipItemDictionary.IItem item, List<GameObject> changeTargets)
    {
        _nowHairColorChange = false;

        _item = item;
        _listRenderers = new List<Renderer>();


        foreach (var target in changeTargets)
        {
            var sRenderers = new List<Renderer>();

            // その子に、Fmaterialのマテリアルを持つレンダラが入っているが、
            // 親とその子を含めた配列を取得
            target.transform.GetComponentsInChildren<Renderer>(true, sRenderers);
            _listRenderers.AddRange(sRenderers);
        }
    }

    /// <summary>
    /// 実際の色更新はsetterで実行する
    /// </summary>
    public Color changeColor
    {
        set
        {
            if (_listRenderers == null)
            {
                Debug.Log("_listRenderers null");
                return;
            }

            foreach (var renderer in _listRenderers)
            {
                // Renderer.material gives this renderer its own material instance, so the tint
                // does not reach other renderers sharing that material.
                renderer.material.color = value;

                // The item colours are written inside the renderer loop, once per renderer with
                // the same value. With no renderers gathered, no item colour changes.
                if (_nowHairColorChange)
                {
                    foreach (var item in _itemHairs)
                    {
                        item.ItemColor = value;
                    }

                    foreach (var item in _itemHairBacks)
                    {
                        item.ItemColor = value;
                    }
                }
                else
                {
                    _item.ItemColor = value;
                }
            }
        }
    }

    public void DoneChangeHairColor()
    {
        // In hair mode changeColor gives every hair item the same colour, so the first one stands
        // for all.
        beforeChangeHairColor = _itemHairs[0].ItemColor;
    }

    public void ResetHairColor()
    {
        foreach (var item in _itemHairs)
        {
            // Only item colours are restored; the renderers keep their tint until changeColor is
            // set again.
            item.ItemColor = beforeChangeHairColor;
        }

        foreach (var item in _itemHairBacks)
        {
            item.ItemColor = beforeChangeHairColor;
        }
    }

}

/*
 * Drives the dressing screen. A part button loads that part's items into m_items, sets the cursor
 * _nowIndex to FIRSTINDEX and rebuilds the button list. NextItem and PreviousItem move the cursor
 * over owned items and try each one on through DoPreEquip, and DoEquipItem commits the choice.
 * Committing clears the part's worn markers in the item dictionary, keeps one-piece and top/bottom
 * apart, marks the item worn and reselects the part. Every method shares m_items, _nowIndex and
 * m_nowPartsType, so a part must be selected before any cursor or equip call.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 着替え画面内で制御を行うスクリプト.
/// </summary>
public class MyClosetManager : MonoBehaviour
{
    /// <summary>着替えキャラゲームオブジェ.</summary>
    [SerializeField]
    private GameObject characterGameObject;
    [SerializeField]
    private SoundEffectManager soundMgr;
    [SerializeField]
    private EquipItemButtonManager equipBtnMgr;
    [SerializeField]
    private GameObject btnMove;
    [SerializeField]
    private UnityEngine.UI.Text textItemKindName;
    [SerializeField]
    private UnityEngine.UI.Text textItemName;
    [SerializeField]
    private UnityEngine.UI.Text textItemFashionType;
    [SerializeField]
    private UnityEngine.UI.Text textItemFashionTypeValue;
    [SerializeField]
    private UnityEngine.UI.Text labelFashionCool;
    [SerializeField]
    private UnityEngine.UI.Text labelFashionGirly;
    [SerializeField]
    private UnityEngine.UI.Text labelFashionGal;
    [SerializeField]
    private UnityEngine.UI.Text textFashionValue_Cool;
    [SerializeField]
    private UnityEngine.UI.Text textFashionValue_Girly;
    [SerializeField]
    private UnityEngine.UI.Text textFashionValue_Gal;

    /// <summary> 所持品なしを表わす文言 </summary>
    private const string NO_ITEM = "No Item.";

    /// <summary>
    /// The part now listed. Update shows its name, and DoEquipItem and ReSelectNowParts branch on
    /// it.
    /// </summary>
    private EquipItemManager.PartsTypes m_nowPartsType;
    private MyRoomComponentPool m_compPool;
    /// <summary>
    /// Items of the selected part. It is null until a Selected method runs, and _nowIndex indexes
    /// into it.
    /// </summary>
    private EquipItemDictionary.IItem[] m_items;
    /// <summary>
    /// Cursor value meaning no selection. NextItem steps it to 0, and PreviousItem sends it to the
    /// last item.
    /// </summary>
    private const int FIRSTINDEX = -1;
    private int _nowIndex;


    void Awake()
    {
        // Resolved in Awake so the pool exists when Start initialises the item dictionary. The
        // scene needs an object named ComponentManager that carries a MyRoomComponentPool.
        m_compPool = GameObject.Find("ComponentManager").GetComponent<MyRoomComponentPool>();
    }

    void Start()
    {
        // 装備アイテム情報データベースを初期化.
        m_compPool.GetInstance_EquipItemDictionary().Init();

        // ファッションアイテム表記の文言を翻訳し設定する.
        labelFashionCool.text = "[" + StatusManager.Translate_FavoriteType(EquipItemManager.FashionType.Cool) + "]";
        labelFashionGirly.text = "[" + StatusManager.Translate_FavoriteType(EquipItemManager.FashionType.Girly) + "]";
        // The Gal label is filled from FashionType.Sexy, and Update fills its value from
        // FashionValue_Sexy.
        labelFashionGal.text = "[" + StatusManager.Translate_FavoriteType(EquipItemManager.FashionType.Sexy) + "]";

        // UI要素の初期値は空白.
        textItemKindName.text = string.Empty;
        textItemName.text = string.Empty;
        textItemFashionType.text = string.Empty;
        textItemFashionTypeValue.text = string.Empty;
        this.btnMove.SetActive(false);
    }

    /// <summary>
    /// Rewritten every frame, so the part name and the three fashion totals follow whatever
    /// StatusManager holds without an explicit refresh.
    /// </summary>
    void Update()
    {

        // 装備している部位種類の名前を表示.
        textItemKindName.text = EquipItemManager.GetKindName(m_nowPartsType);

        // ファッション項目の更新.
        textFashionValue_Cool.text = StatusManager.FashionValue_Cool.ToString();
        textFashionValue_Gal.text = StatusManager.FashionValue_Sexy.ToString();
        textFashionValue_Girly.text = StatusManager.FashionValue_Girly.ToString();
    }

    #region IEquipItemController members

    /// <summary>
    /// 現在プレイヤーが着替えを選んでいる途中の装備アイテム情報を取得する.
    /// </summary>
    /// <returns></returns>
    public EquipItemDictionary.IItem GetSelectedItem()
    {
        // Valid only while _nowIndex points into m_items; at FIRSTINDEX (-1) the index is out of
        // range.
        return m_items[_nowIndex];
    }

    /// <summary>
    /// 指定した位置にある装備アイテム情報を取得する.
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public EquipItemDictionary.IItem GetSelectedItem(int index)
    {
        return m_items[index];
    }

    /// <summary>
    /// 現在プレイヤーが着替えを選んでいるアイテムに関して、色を変更する対象となるGameObject群。
    /// （EquipItemManager経由で返却されてきたアイテムの情報を持つ。）
    /// どの部位が色を変更の対象となるかは、アイテム毎に情報を持つ。
    /// </summary>
    /// <returns></returns>
    public List<GameObject> GetSelectedItemGameObjects()
    {
        var changeTargets = new List<GameObject>();

        // Walks the selected item's name-to-material entries and finds each non-body name anywhere
        // under the character. Body entries are skipped, so only the item's own pieces end up in
        // the list.
        foreach (var nameAndMaterial in m_items[_nowIndex].DicItem_NameAndMaterial)
        {
            if (EquipItemDictionary.IsBodyObject(nameAndMaterial.Key)) continue;

            changeTargets.Add(characterGameObject.FindDeep(nameAndMaterial.Key));
        }

        return changeTargets;
    }
    #endregion


    #region IChangeCloth members

    /// <summary>
    /// Every Selected method follows this order: hide the move button, set the part, put the cursor
    /// at FIRSTINDEX, load that part's items and rebuild the buttons from them. m_items must be set
    /// before SetButtonToList receives it. ReSelectNowParts calls some of these after an equip to
    /// redraw the list.
    /// </summary>
    public void SelectedHat()
    {
        soundMgr.PlaySound_Select();
        this.btnMove.SetActive(false);

        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();

        m_nowPartsType = EquipItemManager.PartsTypes.Hat;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.Hat);
        equipBtnMgr.SetButtonToList(this.m_items);
    }

    /// <summary>
    /// Hair, HairBack, EyeContact, Eyebrow and Face play no select sound. EyeContact, Eyebrow, Face
    /// and Bottom also skip InitFashionStatus.
    /// </summary>
    public void SelectedHair()
    {
        this.btnMove.SetActive(false);
        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();

        m_nowPartsType = EquipItemManager.PartsTypes.Hair;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.Hair);
        equipBtnMgr.SetButtonToList(this.m_items);
    }

    public void SelectedHairBack()
    {
        this.btnMove.SetActive(false);
        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();

        m_nowPartsType = EquipItemManager.PartsTypes.HairBack;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.HairBack);
        equipBtnMgr.SetButtonToList(this.m_items);

    }

    public void SelectedUpper()
    {
        soundMgr.PlaySound_Select();
        this.btnMove.SetActive(false);
        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();

        m_nowPartsType = EquipItemManager.PartsTypes.Upper;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.Upper);
        equipBtnMgr.SetButtonToList(this.m_items);

    }

    public void SelectedBottom()
    {
        soundMgr.PlaySound_Select();
        this.btnMove.SetActive(false);

        m_nowPartsType = EquipItemManager.PartsTypes.Bottom;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.Bottom);
        equipBtnMgr.SetButtonToList(this.m_items);
    }

    public void SelectedOnepiece()
    {
        soundMgr.PlaySound_Select();
        this.btnMove.SetActive(false);

        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();

        m_nowPartsType = EquipItemManager.PartsTypes.Onepiece;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.Onepiece);
        equipBtnMgr.SetButtonToList(this.m_items);
    }

    public void SelectedShoes()
    {
        soundMgr.PlaySound_Select();
        this.btnMove.SetActive(false);
        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();

        m_nowPartsType = EquipItemManager.PartsTypes.Shoes;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.Shoes);
        equipBtnMgr.SetButtonToList(this.m_items);
    }

    public void SelectedEyeware()
    {
        soundMgr.PlaySound_Select();
        this.btnMove.SetActive(false);
        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();

        m_nowPartsType = EquipItemManager.PartsTypes.EyeWare;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.EyeWare);
        equipBtnMgr.SetButtonToList(this.m_items);
    }

    public void SelectedHandBag()
    {
        soundMgr.PlaySound_Select();
        this.btnMove.SetActive(false);
        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();

        m_nowPartsType = EquipItemManager.PartsTypes.HandBag;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.HandBag);
        equipBtnMgr.SetButtonToList(this.m_items);
    }

    public void SelectedEyeContact()
    {
        this.btnMove.SetActive(false);

        m_nowPartsType = EquipItemManager.PartsTypes.EyeContact;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.EyeContact);
        equipBtnMgr.SetButtonToList(this.m_items);
    }

    public void SelectedEyebrow()
    {
        this.btnMove.SetActive(false);

        m_nowPartsType = EquipItemManager.PartsTypes.Eyebrow;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.Eyebrow);
        equipBtnMgr.SetButtonToList(this.m_items);
    }

    public void SelectedFace()
    {
        this.btnMove.SetActive(false);

        m_nowPartsType = EquipItemManager.PartsTypes.Face;
        _nowIndex = FIRSTINDEX;
        m_items = GetAllItemOfParts(EquipItemManager.PartsTypes.Face);
        equipBtnMgr.SetButtonToList(this.m_items);
    }

    #endregion


    #region IEquipItemController members

    #region 着脱 members

    /// <summary>
    /// Taking off a part runs three steps in this order: hide that part's objects on the character,
    /// clear the worn marker on all of its items, then reset the fashion status.
    /// </summary>
    public void Hide_Cap()
    {
        soundMgr.PlaySound_Cancel();

        // 帽子を脱ぐ
        m_compPool.GetInstance_EquipItemDictionary().HideItemOnlySameParts(EquipItemManager.PartsTypes.Hat);

        // 全てのアイテム情報で、脱いだ部位に装備していた装備情報をクリアする.
        m_compPool.GetInstance_EquipItemDictionary().ClearTargetEquipStatus(GetAllItemOfParts(EquipItemManager.PartsTypes.Hat));

        // ステータスを初期化する.
        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();
    }

    public void Hide_EyeWare()
    {
        soundMgr.PlaySound_Cancel();

        // アイウエアを脱ぐ
        m_compPool.GetInstance_EquipItemDictionary().HideItemOnlySameParts(EquipItemManager.PartsTypes.EyeWare);

        // 全てのアイテム情報で、脱いだ部位に装備していた装備情報をクリアする.
        m_compPool.GetInstance_EquipItemDictionary().ClearTargetEquipStatus(GetAllItemOfParts(EquipItemManager.PartsTypes.EyeWare));

        // ステータスを初期化する.
        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();
    }

    /// <summary>
    /// Unlike Hide_Cap, this also clears the hand-bag flag in StatusManager first; DoEquipItem is
    /// where that flag gets set.
    /// </summary>
    public void Hide_HandBag()
    {
        soundMgr.PlaySound_Cancel();

        // HandBag着用フラグを解除する.
        StatusManager.SetIsEquipHandBag(false);

        // アイテムを隠す.
        m_compPool.GetInstance_EquipItemDictionary().HideItemOnlySameParts(EquipItemManager.PartsTypes.HandBag);

        // 全てのアイテム情報で、脱いだ部位に装備していた装備情報をクリアする.
        m_compPool.GetInstance_EquipItemDictionary().ClearTargetEquipStatus(GetAllItemOfParts(EquipItemManager.PartsTypes.HandBag));

        // ステータスを初期化する.
        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();
    }

    /// <summary>
    /// アクセサリを脱ぐ.
    /// </summary>
    public void Hide_Accessory()
    {
        // アクセサリを脱ぐ
        m_compPool.GetInstance_EquipItemDictionary().HideItemOnlySameParts(EquipItemManager.PartsTypes.Accessory);

        // 全てのアイテム情報で、脱いだ部位に装備していた装備情報をクリアする.
        m_compPool.GetInstance_EquipItemDictionary().ClearTargetEquipStatus(GetAllItemOfParts(EquipItemManager.PartsTypes.Accessory));

        // ステータスを初期化する.
        m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();
    }

    #endregion

    #region 試着 members

    public void NextItem()
    {
        // Past the end the cursor wraps to 0; otherwise it steps by one, so FIRSTINDEX (-1) lands
        // on 0. With 3 items and the cursor on 2, it moves to 3, the forward search finds nothing,
        // and the fallback below restarts at 0.
        _nowIndex = (m_items.Length <= _nowIndex) ? 0 : _nowIndex + 1;
        Debug.Log("_nowIndex: " + _nowIndex + " m_items.Length:" + m_items.Length);

        // When no owned item lies ahead, the search wraps to the start once; with nothing owned
        // the name stays "No Item.", nothing is tried on and the selection falls back to none.
        if (!EquipNextHavingItem())
        {
            // With m_items empty, the cursor goes to 0, both searches find nothing, and it ends at
            // FIRSTINDEX.
            _nowIndex = 0;
            if (!EquipNextHavingItem()) _nowIndex = FIRSTINDEX;
        }
    }

    public void PreviousItem()
    {
        // From 0 or FIRSTINDEX the cursor jumps to the last item; with 4 items, -1 becomes 3.
        _nowIndex = (0 < _nowIndex) ? _nowIndex - 1 : m_items.Length - 1;

        if (!EquipPreviousHavingItem())
        {
            // Unlike NextItem there is no second pass from the end. If no owned item lies at or
            // below the cursor, the selection falls back to none.
            _nowIndex = FIRSTINDEX;
        }
    }
    #endregion
    #endregion


    public void EquipItem()
    {
        // Commits whatever the cursor points at, including FIRSTINDEX, which DoEquipItem refuses.
        DoEquipItem(_nowIndex);
    }

    #region 着衣 members

    /// <summary>
    /// With no owned item selected (index FIRSTINDEX, as after "No Item.") equipping is refused
    /// before anything worn is cleared; otherwise every equip flag of the part is cleared before one
    /// is set.
    /// </summary>
    public void DoEquipItem(int index)
    {
        // The FIRSTINDEX test must come first, because it short-circuits m_items[-1], which would
        // throw.
        if (index == FIRSTINDEX || !m_items[index].HasItem)
        {
            soundMgr.PlaySound_Deny();
            return;
        }
        // The name and fashion values are shown and the cursor is moved before any worn marker is
        // cleared.
        ShowItemInfo(index);
        _nowIndex = index;

        // 全てのアイテム情報で、装備部位に装備していた装備情報をクリアする.
        m_compPool.GetInstance_EquipItemDictionary().ClearTargetEquipStatus(GetAllItemOfParts(m_nowPartsType));

        // トップス、ボトムスならワンピースを脱いだ状態にする
        if (m_nowPartsType == EquipItemManager.PartsTypes.Upper || m_nowPartsType == EquipItemManager.PartsTypes.Bottom)
        {
            // Choosing a top or bottom also clears every one-piece marker and the one-piece flag.
            // Choosing a one-piece sets the flag but clears no top or bottom marker.
            m_compPool.GetInstance_EquipItemDictionary().ClearTargetEquipStatus(GetAllItemOfParts(EquipItemManager.PartsTypes.Onepiece));
            StatusManager.SetIsEquipOnepiece(false);
        }
        else if (m_nowPartsType == EquipItemManager.PartsTypes.Onepiece)
        {
            StatusManager.SetIsEquipOnepiece(true);
        }
        else if (m_nowPartsType == EquipItemManager.PartsTypes.HandBag)
        {
            StatusManager.SetIsEquipHandBag(true);
        }

        // DoEquipItemが実行された時点で装備している情報を、表示アニメーションの実行可否の判定のため残しておく
        if (textItemName.text.Equals(NO_ITEM))
        {
            soundMgr.PlaySound_Deny();
        }
        else
        {
            // 装着を示す印のオン.
            GetAllItemOfParts(m_nowPartsType)[index].NowEquip = true;
            // アイテム情報データベースに更新内容を反映する.
            m_compPool.GetInstance_EquipItemDictionary().Init();
            soundMgr.PlaySound_Accept();
        }

        // 今の装備しているパーツを再選択する(表示のため)
        this.ReSelectNowParts();

        // movableならテーブルを表示 (再選択で外れた選択を戻してから)
        if (!textItemName.text.Equals(NO_ITEM) && m_items[index].CanMove)
        {
            _nowIndex = index;
            this.btnMove.SetActive(true);
            // The operator is readied each time the move button is shown, here and in DoPreEquip.
            m_compPool.GetInstance_EquipItemOperator().GetReadyOperation();
        }
    }

    /// <summary>
    /// Scans from the cursor to the end, and the first owned item is tried on and becomes the
    /// cursor. Each unowned item passed sets the name to NO_ITEM, so with ownership [no, yes] from
    /// 0 the text shows "No Item." and then the second item's name. The cursor must be 0 or more
    /// here.
    /// </summary>
    private bool EquipNextHavingItem()
    {
        for (int i = _nowIndex; i < m_items.Length; i++)
        {
            if (m_items[i].HasItem)
            {
                DoPreEquip(i);
                return true;
            }
            else
            {
                textItemName.text = NO_ITEM;
            }
        }

        return false;
    }

    /// <summary>
    /// Scans from the cursor down to 0 without wrapping. Unowned items passed show "-----" instead
    /// of NO_ITEM.
    /// </summary>
    private bool EquipPreviousHavingItem()
    {
        for (int i = _nowIndex; 0 <= i; i--)
        {
            if (m_items[i].HasItem)
            {
                DoPreEquip(i);

                return true;
            }
            else
            {
                textItemName.text = "-----";
            }
        }

        return false;
    }

    /// <summary>
    /// Tries an item on without committing it: no NowEquip mark is set and no marker is cleared.
    /// Other objects of the same part are hidden first so only this one shows, and the move button
    /// follows the item's CanMove.
    /// </summary>
    public void DoPreEquip(int i)
    {
        ShowItemInfo(i);
        m_compPool.GetInstance_EquipItemDictionary().HideItemOnlySameParts(m_items[i].PartsType);
        m_items[i].TryEquip();
        _nowIndex = i;

        // movableならテーブルを表示
        if (m_items[i].CanMove)
        {
            this.btnMove.SetActive(true);
            m_compPool.GetInstance_EquipItemOperator().GetReadyOperation();
        }
        else
        {
            this.btnMove.SetActive(false);
        }
    }

    private void ShowItemInfo(int i)
    {
        textItemName.text = m_items[i].ItemName;
        textItemFashionType.text = StatusManager.Translate_FavoriteType(m_items[i].FashionType);
        // A FashionTypeValue of 3 shows as "+ 3".
        textItemFashionTypeValue.text = "+ " + m_items[i].FashionTypeValue;
    }
    #endregion


    #region Equip and move items.
    /// <summary>
    /// アイテム情報セット
    /// </summary>
    /// <param name="parts"></param>
    private EquipItemDictionary.IItem[] GetAllItemOfParts(EquipItemManager.PartsTypes parts)
    {
        // Maps each part to its array in the item dictionary, asking the dictionary anew on every
        // call.
        switch (parts)
        {
            case EquipItemManager.PartsTypes.Accessory:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsAccessory();
            case EquipItemManager.PartsTypes.Eyebrow:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsEyebrow();
            case EquipItemManager.PartsTypes.Face:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsFaces();
            case EquipItemManager.PartsTypes.Hat:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsCap();
            case EquipItemManager.PartsTypes.Hair:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsHair();
            case EquipItemManager.PartsTypes.HairBack:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsHairBack();
            case EquipItemManager.PartsTypes.HandBag:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsHandBag();
            case EquipItemManager.PartsTypes.Upper:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsUpper();
            case EquipItemManager.PartsTypes.Bottom:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsBottom();
            case EquipItemManager.PartsTypes.Shoes:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsShoes();
            case EquipItemManager.PartsTypes.Onepiece:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsOnepiece();
            case EquipItemManager.PartsTypes.EyeWare:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsEyeWare();
            case EquipItemManager.PartsTypes.EyeContact:
                return m_compPool.GetInstance_EquipItemDictionary().GetItemsEyeContact();
        }
        // Any part the switch does not list falls back to the hair items.
        return m_compPool.GetInstance_EquipItemDictionary().GetItemsHair();
    }

    /// <summary>
    /// 今の装備しているパーツを再選択する(表示のため)
    /// </summary>
    private void ReSelectNowParts()
    {
        // Hat, HandBag, Upper, Bottom, Shoes, Onepiece and EyeWare rerun their Selected method,
        // which plays the select sound, reloads the list and resets the cursor. For the other
        // parts nothing happens, and the cursor stays on the equipped index.
        switch (this.m_nowPartsType)
        {
            case EquipItemManager.PartsTypes.Accessory:
                break;
            case EquipItemManager.PartsTypes.Eyebrow:
                break;
            case EquipItemManager.PartsTypes.Face:
                break;
            case EquipItemManager.PartsTypes.Hat:
                SelectedHat();
                break;
            case EquipItemManager.PartsTypes.Hair:
                break;
            case EquipItemManager.PartsTypes.HairBack:
                break;
            case EquipItemManager.PartsTypes.HandBag:
                SelectedHandBag();
                break;
            case EquipItemManager.PartsTypes.Upper:
                SelectedUpper();
                break;
            case EquipItemManager.PartsTypes.Bottom:
                SelectedBottom();
                break;
            case EquipItemManager.PartsTypes.Shoes:
                SelectedShoes();
                break;
            case EquipItemManager.PartsTypes.Onepiece:
                SelectedOnepiece();
                break;
            case EquipItemManager.PartsTypes.EyeWare:
                SelectedEyeware();
                break;
            case EquipItemManager.PartsTypes.EyeContact:
                break;
        }
    }
    #endregion
}

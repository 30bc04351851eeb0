/*
 * Runs a clothing shop screen, or a hair salon when isHairSalon is set, for the dressed-up
 * character. Start initialises the shared EquipItemDictionary from the ComponentPool and copies
 * its per-part item arrays. A kind number, which is a position in availableKinds, and an item
 * index then pick the current item through GetNowKindItems. Kind buttons reset both indices and
 * hand an array to EquipItemButtonManager. ShowItem, ShowItemDetails, NextItem and PreviousItem
 * put the browsed item on the character and refresh the labels and buy buttons, and
 * PurchaseOrEquipItem charges StatusManager money and marks the item owned or worn.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour {

    /// <summary>
    /// Switches the whole screen between shop and salon rules: which dictionary init Start runs,
    /// how items are tried on, whether owning an item matters, and whether setting an item costs
    /// money.
    /// </summary>
    public bool isHairSalon;

    private AudioSource audioSource;

    /// <summary>
    /// Root of the character hierarchy; GetSelectedItemGameObjects searches below it by object
    /// name.
    /// </summary>
    [SerializeField] private GameObject characterGameObject;
    [SerializeField] private GameObject itemDicGameObject;
    [SerializeField] private EquipItemButtonManager equipBtnMgr;

    /// <summary>
    /// アイテムの種類
    /// </summary>
    [SerializeField] private EquipItemManager.PartsTypes[] availableKinds;
    /// <summary>
    /// Inspector lists of item IDs per part. An item whose ItemID is missing from its part's list
    /// counts as not on sale here, and an empty list makes every item of that part unavailable.
    /// </summary>
    [SerializeField] private EquipItemManager.ItemID_Hat[] availableItemHatsID;
    [SerializeField] private EquipItemManager.ItemID_HairFont[] availableItemHairsID;
    [SerializeField] private EquipItemManager.ItemID_HairBack[] availableItemHairBacksID;
    [SerializeField] private EquipItemManager.ItemID_Upper[] availableItemUppersID;
    [SerializeField] private EquipItemManager.ItemID_Bottom[] availableItemBottomsID;
    [SerializeField] private EquipItemManager.ItemID_Onepiece[] availableItemOnepiecesID;
    [SerializeField] private EquipItemManager.ItemID_Shoes[] availableItemShoessID;
    [SerializeField] private EquipItemManager.ItemID_EyeContact[] availableItemEyeContactsID;
    [SerializeField] private EquipItemManager.ItemID_Eyeware[] availableItemEyeWaresID;
    [SerializeField] private EquipItemManager.ItemID_Eyebrow[] availableItemEyebrowsID;
    [SerializeField] private EquipItemManager.ItemID_FaceMake[] availableItemFacesID;
    [SerializeField] private EquipItemManager.ItemID_FaceEyeShadow[] availableItemFaceEyeShadowsID;
    [SerializeField] private EquipItemManager.ItemID_FaceLip[] availableItemFaceLipsID;
    [SerializeField] private EquipItemManager.ItemID_HandBag[] availableItemHandBagsID;
    [SerializeField] private EquipItemManager.ItemID_Accessory[] availableItemAccessoriesID;

    [SerializeField] private Text textHasMoney;
    [SerializeField] private Text textItemKind;
    [SerializeField] private Text textItemName;
    [SerializeField] private Text textItemPrice;
    [SerializeField] private Text textItemFashionType;
    [SerializeField] private Text textItemFashionTypeValue;
    [SerializeField] private Text textInformation;
    [SerializeField] private Text textUnlockInformation;

    [SerializeField] private Text labelRequestBotton;

    [SerializeField] private GameObject goButtonBuy;
    [SerializeField] private GameObject goButtonScrounge;
    [SerializeField] private Text textButtonLabel;

    [SerializeField] private AudioClip soundSelectKind;
    [SerializeField] private AudioClip soundSelectItem;
    [SerializeField] private AudioClip soundPurchase;
    [SerializeField] private AudioClip soundCancel;
    [SerializeField] private AudioClip soundCannotPurchase;
    [SerializeField] private AudioClip soundEquip;

    /// <summary>
    /// Handed to the button manager by the SelectKind_*_Shop methods along with the item array.
    /// </summary>
    public EquipItemManager.FashionType shopType;
    /// <summary>
    /// Per-part item arrays copied from EquipItemDictionary in Start. Purchases and equips change
    /// flags on their elements through GetNowKindItems.
    /// </summary>
    private EquipItemDictionary.ItemHat[] itemCaps;
    private EquipItemDictionary.ItemHair[] itemHairs;
    private EquipItemDictionary.ItemHairBack[] itemHairBacks;
    private EquipItemDictionary.ItemUpper[] itemUppers;
    private EquipItemDictionary.ItemBottom[] itemBottoms;
    private EquipItemDictionary.ItemOnepiece[] itemOnepieces;
    private EquipItemDictionary.ItemShoes[] itemShoess;
    private EquipItemDictionary.ItemEyeContact[] itemEyeContacts;
    private EquipItemDictionary.ItemEyeWare[] itemEyeWares;
    private EquipItemDictionary.ItemEyebrow[] itemEyebrows;
    private EquipItemDictionary.ItemFace[] itemFaces;
    private EquipItemDictionary.ItemFaceEyeShadow[] itemFaceEyeShadows;
    private EquipItemDictionary.ItemFaceLip[] itemFaceLips;
    private EquipItemDictionary.ItemAccessory[] itemAccessories;
    private EquipItemDictionary.ItemHandBag[] itemHandBags;

    /// <summary>
    /// Current kind number (a position in availableKinds) and current item index within that kind's
    /// array. Almost every method reads or moves these two, so they are the shared cursor of the
    /// screen.
    /// </summary>
    private int _nowKindIndex;
    private int _nowItemIndex;
    private int _initItemIndex;

    private const float ENTERING_TIME = 1.5f;
    private bool nowEnter = false;
    private Coroutine entering;

    /// <summary>
    /// Set in Awake, which runs before any Start, so it is ready when Start reaches the dictionary.
    /// </summary>
    private ComponentPool m_compPool;

    private void Awake()
    {
        m_compPool = GameObject.Find("ComponentManager").GetComponent<ComponentPool>();
    }

    // Use this for initialization
    private void Start ()
    {

        // The order here matters: the labels are cleared first, then the dictionary is
        // initialised, and only after that are its arrays fetched, so the copies reflect the
        // initialised state.
        audioSource = gameObject.GetComponent<AudioSource>();
        InitText();

        // The cursor starts on kind 1 (the hair entry in the numbering used by the SelectKind
        // methods) at its first item.
        _nowKindIndex = 1;
        _nowItemIndex = 0;
        _initItemIndex = 0;

        // The salon runs the dictionary's general Init, while the shop runs InitShop.
        if (isHairSalon)
        {
            m_compPool.GetInstance_EquipItemDictionary().Init();
        }
        else
        {
            m_compPool.GetInstance_EquipItemDictionary().InitShop();
        }

        itemCaps = m_compPool.GetInstance_EquipItemDictionary().GetItemsCap();
        itemHairs = m_compPool.GetInstance_EquipItemDictionary().GetItemsHair();
        itemHairBacks = m_compPool.GetInstance_EquipItemDictionary().GetItemsHairBack();
        itemUppers = m_compPool.GetInstance_EquipItemDictionary().GetItemsUpper();
        itemBottoms = m_compPool.GetInstance_EquipItemDictionary().GetItemsBottom();
        itemOnepieces = m_compPool.GetInstance_EquipItemDictionary().GetItemsOnepiece();
        itemShoess = m_compPool.GetInstance_EquipItemDictionary().GetItemsShoes();
        itemFaces = m_compPool.GetInstance_EquipItemDictionary().GetItemsFaces();
        itemFaceEyeShadows = m_compPool.GetInstance_EquipItemDictionary().GetItemsFaceShadows();
        itemFaceLips = m_compPool.GetInstance_EquipItemDictionary().GetItemsFaceLips();
        itemAccessories = m_compPool.GetInstance_EquipItemDictionary().GetItemsAccessory();
        itemEyeWares = m_compPool.GetInstance_EquipItemDictionary().GetItemsEyeWare();
        itemEyeContacts = m_compPool.GetInstance_EquipItemDictionary().GetItemsEyeContact();
        itemEyebrows = m_compPool.GetInstance_EquipItemDictionary().GetItemsEyebrow();
        itemHandBags = m_compPool.GetInstance_EquipItemDictionary().GetItemsHandBag();

        // Both buttons stay hidden until UpdateTextAboutItem decides a shown item can be bought or
        // ordered.
        goButtonBuy.SetActive(false);
        goButtonScrounge.SetActive(false);
    }

	// Update is called once per frame
	private void Update ()
    {
        // Refreshed every frame so the balance follows any purchase; the format groups thousands,
        // so 1234567 shows as 1,234,567.
        textHasMoney.text = StatusManager.GetMoney().ToString("#,##0");
    }

    #region ゲーム側のメソッド

    /// <summary>
    /// Drops any hair colour being previewed before leaving for the target selection screen.
    /// </summary>
    public void GoOutShoping()
    {
        m_compPool.GetInstance_EquipItemOperator().ResetHairColor();
        m_compPool.GetInstance_ButtonManager().GoToSelectTarget();
    }

    //お店の外で着ることができるかどうか判定
    public bool CheckAvailable_Onepiece(int itemId)
    {
        // Linear search of the inspector list, comparing each enum value as an int with itemId; an
        // empty list gives false. The sibling CheckAvailable_ methods below work the same way on
        // their own lists.
        foreach (var availableId in availableItemOnepiecesID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_Hat(int itemId)
    {
        foreach (var availableId in availableItemHatsID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_Upper(int itemId)
    {
        foreach (var availableId in availableItemUppersID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_Bottom(int itemId)
    {
        foreach (var availableId in availableItemBottomsID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_Shoes(int itemId)
    {
        foreach (var availableId in availableItemShoessID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_HandBag(int itemId)
    {
        foreach (var availableId in availableItemHandBagsID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_Eyeware(int itemId)
    {
        foreach (var availableId in availableItemEyeWaresID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_HairFront(int itemId)
    {
        foreach (var availableId in availableItemHairsID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_HairBack(int itemId)
    {
        foreach (var availableId in availableItemHairBacksID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_EyeContact(int itemId)
    {
        foreach (var availableId in availableItemEyeContactsID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_Eyebrow(int itemId)
    {
        foreach (var availableId in availableItemEyebrowsID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    /// <summary>
    /// Also used by AvailableCheck for kind 12, so eye shadow availability has one definition.
    /// </summary>
    public bool CheckAvailable_EyeShadow(int itemId)
    {
        foreach (var availableId in availableItemFaceEyeShadowsID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    /// <summary>
    /// Also used by AvailableCheck for kind 13.
    /// </summary>
    public bool CheckAvailable_FaceLip(int itemId)
    {
        foreach (var availableId in availableItemFaceLipsID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    public bool CheckAvailable_FaceMake(int itemId)
    {
        foreach (var availableId in availableItemFacesID)
        {
            if ((int)availableId == itemId) return true;
        }
        return false;
    }

    /// <summary>
    /// 現在選択しているアイテムをGameObjectとして取得
    /// </summary>
    /// <returns></returns>
    public List<GameObject> GetSelectedItemGameObjects()
    {
        // Collects the scene objects that make up the current item: each key of its
        // name-to-material table is an object name, searched for anywhere below the character.
        var gameObjects = new List<GameObject>();

        foreach (var nameAndMaterial in GetNowKindItems(_nowKindIndex)[_nowItemIndex].DicItem_NameAndMaterial)
        {
            // Body parts listed in the item's table are left out, so only the item's own pieces
            // are returned.
            if (EquipItemDictionary.IsBodyObject(nameAndMaterial.Key)) continue;
            gameObjects.Add(characterGameObject.FindDeep(nameAndMaterial.Key, true));
        }

        return gameObjects;
    }

    /// <summary>
    /// 現在選択しているアイテムをItemとして取得
    /// </summary>
    /// <returns></returns>
    public EquipItemDictionary.IItem GetSelectedItem()
    {
        // The index is wrapped first: if it has run past the end (SelectedNowEquipItem leaves it
        // equal to the array length when nothing in the kind is worn), it becomes 0 before
        // indexing.
        ItemIndexIncreaseCheck(_nowKindIndex);
        return GetNowKindItems(_nowKindIndex)[_nowItemIndex];
    }
    #endregion

    #region 初期化処理

    private void InitializeEquip()
    {
        // The enum value of each kind is passed on as a kind number, and the item index is reset
        // so each scan starts from the first item.
        foreach (var k in availableKinds)
        {
            _nowItemIndex = 0;
            SelectedNowEquipItem((int)k);
        }
    }   // 装着されている装備を表示により上書き

    #endregion

    #region サウンド処理

    /// <summary>
    /// Each play method checks its clip first, so a clip left empty in the inspector simply plays
    /// nothing.
    /// </summary>
    private void PlaySelectKindSound()
    {
        if (soundSelectKind)
            audioSource.PlayOneShot(soundSelectKind);
    }

    private void PlaySelectItemSound()
    {
        if (soundSelectItem)
            audioSource.PlayOneShot(soundSelectItem);
    }

    private void PlayPurchaseSound()
    {
        if (soundPurchase)
            audioSource.PlayOneShot(soundPurchase);
    }

    private void PlayCannotPurchaseSound()
    {
        if (soundCannotPurchase)
            audioSource.PlayOneShot(soundCannotPurchase);
    }

    private void PlayCancelSound()
    {
        if (soundCancel)
            audioSource.PlayOneShot(soundCancel);
    }

    private void PlayEquipSound()
    {
        if (soundEquip)
            audioSource.PlayOneShot(soundEquip);
    }
    #endregion

    #region テキスト処理
    /// <summary>
    /// ﾃｷｽﾄの初期化
    /// </summary>
    private void InitText()
    {
        // Blanks every detail label so nothing from a previous item remains; the request button
        // label is set again by language.
        textItemKind.text = string.Empty;
        textItemName.text = string.Empty;
        textItemPrice.text = string.Empty;
        textInformation.text = string.Empty;
        textUnlockInformation.text = string.Empty;
        textButtonLabel.text = string.Empty;
        textItemFashionType.text = string.Empty;
        textItemFashionTypeValue.text = string.Empty;

        //宣伝文句
        labelRequestBotton.text = StatusManager.LangJpn() ? "おねだり♪" : "Request♪";
    }

    /// <summary>
    /// 利用可能なアイテムかどうか調べる
    /// </summary>
    /// <returns></returns>
    private bool AvailableCheck(int nowKind, int itemIndex)
    {
        // The case numbers are kind numbers: 0 hat, 1 front hair, 2 back hair, 3 upper, 4 bottom,
        // 5 one-piece, 6 shoes, 7 eyewear, 8 handbag, 9 eye contact, 10 eyebrow, 11 face, 12 eye
        // shadow, 13 lip, 14 accessory. They pick the right ID list only while availableKinds is
        // ordered the same way, since the item itself comes from GetNowKindItems.
        switch (nowKind)
        {
            // Example for kind 0: an item with ItemID 3 is available only if the hat list holds a
            // value whose int is 3; otherwise the loop ends and the break falls through to false.
            case 0:
                foreach (var availableId in availableItemHatsID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 1:
                foreach (var availableId in availableItemHairsID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 2:
                foreach (var availableId in availableItemHairBacksID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 3:
                foreach (var availableId in availableItemUppersID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 4:
                foreach (var availableId in availableItemBottomsID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 5:
                foreach (var availableId in availableItemOnepiecesID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 6:
                foreach (var availableId in availableItemShoessID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 12:
                return CheckAvailable_EyeShadow(GetNowKindItems(nowKind)[itemIndex].ItemID);
            case 13:
                return CheckAvailable_FaceLip(GetNowKindItems(nowKind)[itemIndex].ItemID);
            case 11:
                foreach (var availableId in availableItemFacesID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 14:
                foreach (var availableId in availableItemAccessoriesID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 9:
                foreach (var availableId in availableItemEyeContactsID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 7:
                foreach (var availableId in availableItemEyeWaresID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 10:
                foreach (var availableId in availableItemEyebrowsID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            case 8:
                foreach (var availableId in availableItemHandBagsID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
            // Any other kind number is checked against the front-hair list.
            default:
                foreach (var availableId in availableItemHairsID)
                {
                    if ((int)availableId == GetNowKindItems(nowKind)[itemIndex].ItemID)
                        return true;
                }
                break;
        }
        return false;
    }   

    /// <summary>
    /// テキストの更新
    /// </summary>
    /// <param name="itemIndex"></param>
    public void ShowItem(int itemIndex)
    {
        // Selects an item by index within the current kind. Unlike ShowItemDetails, it makes no
        // availability check and does not wrap the index.
        PlaySelectItemSound();

        // In the salon the fashion totals are recounted before the item is tried on.
        if (isHairSalon)
        {
            m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();
        }

        // The cursor is moved before the texts are filled, so later purchase calls act on this
        // item.
        _nowItemIndex = itemIndex;

        textItemKind.text = EquipItemManager.GetKindName(GetNowKindItems(_nowKindIndex)[itemIndex].PartsType);
        textItemName.text = GetItemName(_nowKindIndex, itemIndex);
        textItemFashionType.text = StatusManager.Translate_FavoriteType(GetNowKindItems(_nowKindIndex)[itemIndex].FashionType, false);
        textItemFashionTypeValue.text = "+ " + GetNowKindItems(_nowKindIndex)[itemIndex].FashionTypeValue.ToString();
        UpdateTextAboutItem(_nowKindIndex, itemIndex);
        ItemEquip(_nowKindIndex, itemIndex);

        // Runs after ItemEquip so the salon operator prepares for the item now being tried.
        if (isHairSalon)
            m_compPool.GetInstance_EquipItemOperator().GetReadyOperationForSalon();
    }   // ﾃｷｽﾄの更新

    public void ShowItemByItemId( int itemId )
    {
        // itemId is used as a position in the current kind's array. This path only fills the four
        // labels; it plays no sound, equips nothing and leaves the price, info and buttons
        // unchanged.
        var item = GetNowKindItems(_nowKindIndex).GetValue( itemId ) as EquipItemDictionary.IItem;

        textItemKind.text = EquipItemManager.GetKindName(item.PartsType);
        textItemName.text = item.ItemName;
        textItemFashionType.text = StatusManager.Translate_FavoriteType(item.FashionType, false);
        textItemFashionTypeValue.text = "+ " + item.FashionTypeValue.ToString();

        if (isHairSalon)
            m_compPool.GetInstance_EquipItemOperator().GetReadyOperationForSalon();
    }   

    /// <summary>
    /// 所持品以外の全ての装着品を見せるテキストの更新
    /// </summary>
    /// <param name="itemIndex"></param>
    public void ShowItemDetails(int nowKind, int itemIndex, bool playSound = true)
    {
        // Makes nowKind the current kind, but leaves _nowItemIndex to the caller.
        _nowKindIndex = nowKind;

        //表示するItemがItem配列数より多い場合に0へリセットする
        if (GetNowKindItems(nowKind).Length <= itemIndex)
            itemIndex = 0;

        // An item not on sale is not shown: the labels are cleared, and NextItem advances the
        // cursor, wrapping past the end to 0, and calls back here, so the display skips forward to
        // the next available item.
        if (!AvailableCheck(nowKind, itemIndex))
        {
            Debug.Log("Not Available Item!");
            InitText();
            textItemName.text = "Not Sale Item";
            NextItem(playSound);
            return;
        }

        // For an available item the labels are filled, the info panel and buttons updated, and the
        // item put on the character.
        textItemKind.text = EquipItemManager.GetKindName(GetNowKindItems(nowKind)[itemIndex].PartsType);
        textItemName.text = GetItemName(nowKind, itemIndex);
        textItemFashionType.text = StatusManager.Translate_FavoriteType(GetNowKindItems(nowKind)[itemIndex].FashionType, false);
        textItemFashionTypeValue.text = "+ " + GetNowKindItems(nowKind)[itemIndex].FashionTypeValue.ToString();
        UpdateTextAboutItem(nowKind, itemIndex);
        ItemEquip(nowKind, itemIndex);

        if (isHairSalon)
            m_compPool.GetInstance_EquipItemOperator().GetReadyOperationForSalon();
    }   // ﾃｷｽﾄの更新

    /// <summary>
    /// Picks the Japanese or English name by StatusManager's language setting.
    /// </summary>
    private string GetItemName(int nowKind, int itemIndex)
    {
        if (StatusManager.LangJpn())
        {
            return GetNowKindItems(nowKind)[itemIndex].ItemNameJapanese;
        }
        return GetNowKindItems(nowKind)[itemIndex].ItemNameEnglish;
    }

    /// <summary>
    /// Hides whatever is worn on the same part first, so only the new item shows there; the salon
    /// then uses the try-on equip and the shop the normal one.
    /// </summary>
    private void ItemEquip(int nowKind, int itemIndex)
    {
        //着用している同じ部位のものを非表示
        m_compPool.GetInstance_EquipItemDictionary().HideItemOnlySameParts(GetNowKindItems(nowKind)[itemIndex].PartsType);

        if (isHairSalon)
            GetNowKindItems(nowKind)[itemIndex].EquipOnlyItemForTry();
        else
            GetNowKindItems(nowKind)[itemIndex].EquipOnlyItem();    //アイテム装着

        // EquipOnlyItem adds a worn item's values each time it is shown, so the shop counts the
        // totals again from what she wears.
        if (!isHairSalon) m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();
    }

    /// <summary>
    /// Re-runs the info panel update for the current cursor, so texts and buttons follow any change
    /// to the item's lock or ownership flags.
    /// </summary>
    public void UpdateItemInformation()
    {
        UpdateTextAboutItem(_nowKindIndex, _nowItemIndex);
    }

    /// <summary>
    /// 選択したアイテムの詳細を更新
    /// </summary>
    /// <param name="nowKind"></param>
    /// <param name="itemIndex"></param>
    private void UpdateTextAboutItem(int nowKind, int itemIndex)
    {
        // The four states are tested in this order. A locked item shows its unlock level and price
        // and hides both buttons, even in the salon.
        if (!GetNowKindItems(nowKind)[itemIndex].IsUnlock)
        {
            textUnlockInformation.text = StatusManager.LangJpn() ? "アンロックLV" : "Unlock Lv";
            textUnlockInformation.text += "  [ " + GetNowKindItems(nowKind)[itemIndex].ItemUnlockLevel.ToString() + " ]";

            textInformation.text = StatusManager.LangJpn() ? "ロックされています。" : "Not Unlock.";
            textItemPrice.text = GetNowKindItems(nowKind)[itemIndex].ItemPrice.ToString("#,##0");

            goButtonBuy.SetActive(false);
            goButtonScrounge.SetActive(false);
        }
        else if (GetNowKindItems(nowKind)[itemIndex].HasItem && !isHairSalon)
        {
            // An owned item in the shop shows a dash for the price and hides both buttons; the
            // English button label is left empty.
            textUnlockInformation.text = StatusManager.LangJpn() ? "購入済" : "Already You bought.";
            textInformation.text = StatusManager.LangJpn() ? "既に所持しています。" : "Already You have.";
            textButtonLabel.text = StatusManager.LangJpn() ? "着用" : string.Empty;
            textItemPrice.text = "-";

            goButtonBuy.SetActive(false);
            goButtonScrounge.SetActive(false);
        }
        else if (isHairSalon)
        {
            // In the salon every unlocked item can be ordered, owned or not; only the buy button
            // is shown and the request button is left as it was.
            textUnlockInformation.text = StatusManager.LangJpn() ? "セット可能" : "You can set the Hair Style.";
            textInformation.text = StatusManager.LangJpn() ? "注文しますか？\n※カラー変更の確定にも注文が必要です。" : "Set this HairStyle?";
            textButtonLabel.text = StatusManager.LangJpn() ? "注文" : "Order";
            textItemPrice.text = GetNowKindItems(nowKind)[itemIndex].ItemPrice.ToString("#,##0");

            goButtonBuy.SetActive(true);
        }
        else
        {
            // An unlocked item the player lacks in the shop shows its price with both the buy and
            // request buttons.
            textUnlockInformation.text = StatusManager.LangJpn() ? "購入可能" : "Now on sale";
            textInformation.text = StatusManager.LangJpn() ? "購入しますか？" : "Buy this item?";
            textButtonLabel.text = StatusManager.LangJpn() ? "購入" : "Buy";
            textItemPrice.text = GetNowKindItems(nowKind)[itemIndex].ItemPrice.ToString("#,##0");

            goButtonBuy.SetActive(true);
            goButtonScrounge.SetActive(true);
        }
    }   // 情報欄の更新

    /// <summary>
    /// Turns a kind number into an item array by reading availableKinds at that position. Example:
    /// if availableKinds[3] is Upper, kind 3 returns itemUppers.
    /// </summary>
    private EquipItemDictionary.IItem[] GetNowKindItems(int nowKind)
    {
        EquipItemDictionary.IItem[] nowKindItems = null;

        switch (availableKinds[nowKind])
        {
            case EquipItemManager.PartsTypes.Hat:
                nowKindItems = itemCaps;
                break;
            case EquipItemManager.PartsTypes.Hair:
                nowKindItems = itemHairs;
                break;
            case EquipItemManager.PartsTypes.HairBack:
                nowKindItems = itemHairBacks;
                break;
            case EquipItemManager.PartsTypes.Upper:
                nowKindItems = itemUppers;
                break;
            case EquipItemManager.PartsTypes.Bottom:
                nowKindItems = itemBottoms;
                break;
            case EquipItemManager.PartsTypes.Onepiece:
                nowKindItems = itemOnepieces;
                break;
            case EquipItemManager.PartsTypes.Shoes:
                nowKindItems = itemShoess;
                break;
            case EquipItemManager.PartsTypes.EyeWare:
                nowKindItems = itemEyeWares;
                break;
            case EquipItemManager.PartsTypes.HandBag:
                nowKindItems = itemHandBags;
                break;
            case EquipItemManager.PartsTypes.EyeContact:
                nowKindItems = itemEyeContacts;
                break;
            case EquipItemManager.PartsTypes.Eyebrow:
                nowKindItems = itemEyebrows;
                break;
            case EquipItemManager.PartsTypes.Face:
                nowKindItems = itemFaces;
                break;
            case EquipItemManager.PartsTypes.FaceEyeShadow:
                nowKindItems = itemFaceEyeShadows;
                break;
            case EquipItemManager.PartsTypes.FaceLip:
                nowKindItems = itemFaceLips;
                break;
            case EquipItemManager.PartsTypes.Accessory:
                nowKindItems = itemAccessories;
                break;
            // A part type with no case here is logged and the method returns null.
            default:
                Debug.Log("予期せぬKind");
                break;
        }

        return nowKindItems;
    }


    #endregion

    #region ボタン操作

    /// <summary>
    /// Advances to the next kind, wrapping to 0 after the last one, then starts at item 0 and scans
    /// for the item worn in that kind.
    /// </summary>
    public void NextKind(bool playSound = true)
    {
        if (playSound)
            PlaySelectKindSound();

        // The field is incremented first and the check then writes back either 0 or the same
        // value.
        _nowKindIndex++;
        KindIndexIncreaseCheck(_nowKindIndex);
        _nowItemIndex = 0;
        SelectedNowEquipItem(_nowKindIndex);
    }
    
    /// <summary>
    /// Example with 5 items: from index 4 the increment gives 5, the check wraps it to 0, and item
    /// 0 is shown (or skipped forward from if not available).
    /// </summary>
    public void NextItem(bool playSound = true)
    {
        if (playSound)
            PlaySelectItemSound();

        // Sound is passed as false to ShowItemDetails, as it was already played here.
        _nowItemIndex++;
        ItemIndexIncreaseCheck(_nowKindIndex);
        ShowItemDetails(_nowKindIndex, _nowItemIndex, false);
    }

    /// <summary>
    /// Example with 5 items at index 0, where item 4 is unavailable: the index goes to -1, wraps to
    /// 4, fails the check, then goes to 3, which is shown.
    /// </summary>
    public void PreviousItem(bool playSound = true)
    {
        if (playSound)
            PlaySelectItemSound();

        // Steps back over unavailable items, which ShowItemDetails would skip forward from.
        do
        {
            // The wrap runs before AvailableCheck, so the check never sees -1.
            _nowItemIndex--;
            ItemIndexDecreaseCheck(_nowKindIndex);
        } while (!AvailableCheck(_nowKindIndex, _nowItemIndex));
        ShowItemDetails(_nowKindIndex, _nowItemIndex, false);
    }
    #endregion

    #region Eqiping
    /// <summary>
    /// Scans the kind from the current item index upward for the item marked as worn and shows it.
    /// Example: 4 items with item 2 worn checks 0, 1, then shows 2; with none worn the scan stops
    /// when the index reaches 4 and nothing is shown.
    /// </summary>
    public void SelectedNowEquipItem(int nowKind)
    {
        //見られるアイテムが0の場合抜け出す。
        if (GetNowKindItems(nowKind).Length <= _nowItemIndex) return;

        // Each recursive call checks one item, so the depth grows with the number of items
        // skipped.
        if (!GetNowKindItems(nowKind)[_nowItemIndex].NowEquip)
        {
            _nowItemIndex++;
            SelectedNowEquipItem(nowKind);
        }
        else
        {
            Debug.Log("NowEquip: " + GetNowKindItems(nowKind)[_nowItemIndex].PartsType + " - " +  GetNowKindItems(nowKind)[_nowItemIndex].ItemNameJapanese);
            // For kind 1 the found index is also kept in _initItemIndex.
            if (nowKind == 1) _initItemIndex = _nowItemIndex;   //Tryで装着できない何かがあるため、避難させる処理(数字で指定してるため)
            ShowItemDetails(nowKind, _nowItemIndex, false);
        }
    }   // 最初に装着している装備を描画し直す

    /// <summary>
    /// Hides every item in the array that GetNowKindItems returns for the enum value used as a kind
    /// number.
    /// </summary>
    private void HideSelecteKindItem(EquipItemManager.PartsTypes k)
    {
        foreach (var item in GetNowKindItems((int)k))
        {
            item.Hide();
        }
    }

    /// <summary>
    /// The shop clears the clothing and accessory parts; the salon also clears eye contacts,
    /// eyebrows and face make.
    /// </summary>
    public void HideAllItem()
    {
        var kindList = new List<EquipItemManager.PartsTypes>();

        kindList.Add(EquipItemManager.PartsTypes.Hat);
        kindList.Add(EquipItemManager.PartsTypes.Hair);
        kindList.Add(EquipItemManager.PartsTypes.HairBack);
        kindList.Add(EquipItemManager.PartsTypes.Upper);
        kindList.Add(EquipItemManager.PartsTypes.Bottom);
        kindList.Add(EquipItemManager.PartsTypes.Onepiece);
        kindList.Add(EquipItemManager.PartsTypes.Shoes);
        kindList.Add(EquipItemManager.PartsTypes.EyeWare);
        kindList.Add(EquipItemManager.PartsTypes.HandBag);

        if (isHairSalon)
        {
            kindList.Add(EquipItemManager.PartsTypes.EyeContact);
            kindList.Add(EquipItemManager.PartsTypes.Eyebrow);
            kindList.Add(EquipItemManager.PartsTypes.Face);
        }

        foreach (var k in kindList)
        {
            HideSelecteKindItem(k);
        }
    }
    #endregion

    #region ボタンイベント
    /// <summary>
    /// 帽子の種類
    /// </summary>
    public void SelectKind_Hat_Shop()
    {
        // Kind buttons for the shop reset the cursor to item 0 of a fixed kind number, clear the
        // character in the shop, and give the button manager the kind's array along with shopType.
        // The other _Shop methods below differ only in kind, array and, for eyewear and handbag,
        // the kind label.
        PlaySelectKindSound();
        _nowItemIndex = 0;
        _nowKindIndex = 0;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemCaps, shopType);
    }

    public void SelectKind_Upper_Shop()
    {
        PlaySelectKindSound();
        _nowItemIndex = 0;
        _nowKindIndex = 3;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemUppers, shopType);
    }

    public void SelectKind_Bottom_Shop()
    {
        PlaySelectKindSound();
        _nowItemIndex = 0;
        _nowKindIndex = 4;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemBottoms, shopType);
    }

    public void SelectKind_Onepiece_Shop()
    {
        PlaySelectKindSound();
        _nowItemIndex = 0;
        _nowKindIndex = 5;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemOnepieces, shopType);
    }

    public void SelectKind_Shoes_Shop()
    {
        PlaySelectKindSound();
        _nowItemIndex = 0;
        _nowKindIndex = 6;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemShoess, shopType);
    }

    public void SelectKind_Accessory_Shop()
    {
        PlaySelectKindSound();
        _nowItemIndex = 0;
        _nowKindIndex = 14;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemAccessories, shopType);
    }

    public void SelectKind_EyeWare_Shop()
    {
        PlaySelectKindSound();
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.EyeWare);
        _nowItemIndex = 0;
        _nowKindIndex = 7;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemEyeWares, shopType);
    }

    public void SelectKind_HandBag_Shop()
    {
        PlaySelectKindSound();
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.HandBag);
        _nowItemIndex = 0;
        _nowKindIndex = 8;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemHandBags, shopType);
    }

    /// <summary>
    /// The variants without the _Shop suffix do the same but call SetButtonToList without a fashion
    /// type.
    /// </summary>
    public void SelectKind_Hat()
    {
        PlaySelectKindSound();
        _nowItemIndex = 0;
        _nowKindIndex = 0;
        if( !isHairSalon ) HideAllItem();
        equipBtnMgr.SetButtonToList(itemCaps);
    }

    /// <summary>
    /// 髪の種類
    /// </summary>
    public void SelectKind_Hair()
    {
        PlaySelectKindSound();
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.Hair);
        _nowItemIndex = 0;
        _nowKindIndex = 1;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemHairs);
        // Hair and face kinds also reset the previewed hair colour and re-run the dictionary's
        // Init after the list is built.
        SalonInit();
    }   // 髪

    public void SelectKind_HairBack()
    {
        PlaySelectKindSound();
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.HairBack);
        _nowItemIndex = 0;
        _nowKindIndex = 2;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemHairBacks);
        SalonInit();

    }

    /// <summary>
    /// 目の種類
    /// </summary>
    public void SelectKind_EyeContact()
    {
        PlaySelectKindSound();
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.EyeContact);
        _nowItemIndex = 0;
        _nowKindIndex = 9;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemEyeContacts);
        SalonInit();
    }   // 目

    public void SelectKind_Eyebrow()
    {
        PlaySelectKindSound();
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.Eyebrow);
        _nowItemIndex = 0;
        _nowKindIndex = 10;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemEyebrows);
        SalonInit();
    }   

    public void SelectKind_Face()
    {
        PlaySelectKindSound();
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.Face);
        _nowItemIndex = 0;
        _nowKindIndex = 11;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemFaces);
        SalonInit();
    }

    public void SelectKind_FaceEyeShadow()
    {
        PlaySelectKindSound();
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.FaceEyeShadow);
        _nowItemIndex = 0;
        _nowKindIndex = 12;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemFaceEyeShadows);
        SalonInit();
    }

    public void SelectKind_FaceLip()
    {
        PlaySelectKindSound();
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.FaceLip);
        _nowItemIndex = 0;
        _nowKindIndex = 13;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemFaceLips);
        SalonInit();
    }

    /// <summary>
    /// The hair colour is reset before the dictionary is initialised again.
    /// </summary>
    private void SalonInit()
    {
        m_compPool.GetInstance_EquipItemOperator().ResetHairColor();
        m_compPool.GetInstance_EquipItemDictionary().Init();
    }

    /// <summary>
    /// 服の種類
    /// </summary>
    public void SelectKind_Upper_Girly()
    {
        // Same as SelectKind_Upper but always passes the Girly fashion type; like the other
        // non-shop clothing selectors, it plays no sound.
        _nowItemIndex = 0;
        _nowKindIndex = 3;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemUppers, EquipItemManager.FashionType.Girly);
    }

    /// <summary>
    /// 服の種類
    /// </summary>
    public void SelectKind_Upper()
    {
        _nowItemIndex = 0;
        _nowKindIndex = 3;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemUppers);
    }

    public void SelectKind_Bottom()
    {
        _nowItemIndex = 0;
        _nowKindIndex = 4;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemBottoms);
    }

    public void SelectKind_Onepiece()
    {
        _nowItemIndex = 0;
        _nowKindIndex = 5;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemOnepieces);
    }

    public void SelectKind_Shoes()
    {
        _nowItemIndex = 0;
        _nowKindIndex = 6;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemShoess);
    }

    public void SelectKind_Accessory()
    {
        _nowItemIndex = 0;
        _nowKindIndex = 14;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemAccessories);
    }

    public void SelectKind_EyeWare()
    {
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.EyeWare);
        _nowItemIndex = 0;
        _nowKindIndex = 7;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemEyeWares);
    }

    public void SelectKind_HandBag()
    {
        textItemKind.text = EquipItemManager.GetKindName(EquipItemManager.PartsTypes.HandBag);
        _nowItemIndex = 0;
        _nowKindIndex = 8;
        if (!isHairSalon) HideAllItem();
        equipBtnMgr.SetButtonToList(itemHandBags);
    }
    #endregion

    #region 装備更新

    /// <summary>
    /// Hides the part on the character and clears the equip status of that part's array. The kind
    /// numbers used here (0 hat, 7 eyewear, 14 accessory, 8 handbag) follow the same order as
    /// AvailableCheck.
    /// </summary>
    public void Hide_Cap()
    {
        m_compPool.GetInstance_EquipItemDictionary().HideItemOnlySameParts(EquipItemManager.PartsTypes.Hat);
        m_compPool.GetInstance_EquipItemDictionary().ClearTargetEquipStatus(GetNowKindItems(0));
    }
    public void Hide_EyeWare()
    {
        m_compPool.GetInstance_EquipItemDictionary().HideItemOnlySameParts(EquipItemManager.PartsTypes.EyeWare);
        m_compPool.GetInstance_EquipItemDictionary().ClearTargetEquipStatus(GetNowKindItems(7));
    }   
    public void Hide_Accessory()
    {
        m_compPool.GetInstance_EquipItemDictionary().HideItemOnlySameParts(EquipItemManager.PartsTypes.Accessory);
        m_compPool.GetInstance_EquipItemDictionary().ClearTargetEquipStatus(GetNowKindItems(14));
    }   
    public void Hide_HandBag()
    {
        m_compPool.GetInstance_EquipItemDictionary().HideItemOnlySameParts(EquipItemManager.PartsTypes.HandBag);
        m_compPool.GetInstance_EquipItemDictionary().ClearTargetEquipStatus(GetNowKindItems(8));
    }   // ﾊﾝﾄﾞﾊﾞｯｸ

    /// <summary>
    /// Only the kinds whose selectors call SalonInit (1, 2 and 9 to 13) are selected again; any
    /// other kind number does nothing.
    /// </summary>
    private void ReSelectNowParts()
    {
        switch (_nowKindIndex)
        {
            case 1:
                SelectKind_Hair();
                break;
            case 2:
                SelectKind_HairBack();
                break;
            case 10:
                SelectKind_Eyebrow();
                break;
            case 9:
                SelectKind_EyeContact();
                break;
            case 12:
                SelectKind_FaceEyeShadow();
                break;
            case 13:
                SelectKind_FaceLip();
                break;
            case 11:
                SelectKind_Face();
                break;
        }
    }
    #endregion

    #region ショッピング

    /// <summary>
    /// 購入か装着の実行
    /// </summary>
    public void PurchaseOrEquipItem()
    {
        // The first branch handles an owned item in the shop and every item in the salon, so in
        // the salon the purchase branch below is never reached.
        if (GetNowKindItems(_nowKindIndex)[_nowItemIndex].HasItem || isHairSalon)
        {
            //所持済みアイテム装着
            if (!isHairSalon || CanPurchaseItem(_nowKindIndex, _nowItemIndex))
            {
                // In the shop this path is wearing an owned item at no cost; in the salon it runs
                // only when the money covers the price.
                Debug.Log("セット完了");
                PlayPurchaseSound();
                textInformation.text = StatusManager.LangJpn() ? "セットしました。" : "Order was completed.";
                GetNowKindItems(_nowKindIndex)[_nowItemIndex].NowEquip = true;
                // The salon fixes the previewed hair colour and then takes the price from the
                // money.
                if (isHairSalon)
                {
                    m_compPool.GetInstance_EquipItemOperator().DoneChangeHairColor();
                    StatusManager.DecreaseMoney(GetNowKindItems(_nowKindIndex)[_nowItemIndex].ItemPrice);
                }
                // The totals follow what she now wears, in the shop as in the salon.
                m_compPool.GetInstance_EquipItemDictionary().InitFashionStatus();
                UpdateTextAboutItem(_nowKindIndex, _nowItemIndex);
                // For hair and face kinds this selects the kind again, which rebuilds its button
                // list and re-runs SalonInit.
                ReSelectNowParts();
            }
            else
            {
                Debug.Log("セット不可");
                PlayCannotPurchaseSound();
                textInformation.text = StatusManager.LangJpn() ? "moneyが足りません。" : "money is Not enough.";
            }
        }
        else
        {
            //未所持アイテム購入
            if (CanPurchaseItem(_nowKindIndex, _nowItemIndex))
            {
                // Buying marks the item owned and deducts its price before the panel is refreshed.
                Debug.Log("購入完了");
                PlayPurchaseSound();
                textInformation.text = StatusManager.LangJpn() ? "購入しました。" : "Bought it.";
                GetNowKindItems(_nowKindIndex)[_nowItemIndex].HasItem = true;
                StatusManager.DecreaseMoney(GetNowKindItems(_nowKindIndex)[_nowItemIndex].ItemPrice);
                UpdateTextAboutItem(_nowKindIndex, _nowItemIndex);
                // HasItem is now true, so this call takes the owned branch and recurses only once.
                // In the shop that branch wears the item without checking the money again.
                PurchaseOrEquipItem();  // 購入したら着替える
            }
            else
            {
                Debug.Log("購入不可");
                PlayCannotPurchaseSound();
                textInformation.text = StatusManager.LangJpn() ?"moneyが足りません。" : "money is Not enough.";
            }
        }
    }

    #endregion

    #region UtilityMethod

    /// <summary>
    /// 欲しいものが買えるかどうか
    /// </summary>
    /// <param name="nowKind"></param>
    /// <param name="itemIndex"></param>
    /// <returns></returns>
    private bool CanPurchaseItem(int nowKind, int itemIndex)
    {
        // Equal money is enough: a price of 1000 with 1000 in hand returns true.
        return GetNowKindItems(nowKind)[itemIndex].ItemPrice <= StatusManager.GetMoney();
    }

    /// <summary>
    /// 選べるものがない場合、配列の先頭に戻す
    /// </summary>
    /// <param name="nowKind"></param>
    private void KindIndexIncreaseCheck(int nowKind)
    {
        // Example with 15 kinds: kind 15 becomes 0, and kind 14 stays 14.
        _nowKindIndex = availableKinds.Length - 1 < nowKind ? 0 : nowKind;
    }

    private void ItemIndexIncreaseCheck(int nowKind)
    {
        // Any index past the last item wraps to 0; with 5 items, index 5 becomes 0.
        _nowItemIndex = GetNowKindItems(nowKind).Length - 1 < _nowItemIndex ? 0 : _nowItemIndex;
    }

    private void ItemIndexDecreaseCheck(int nowKind)
    {
        // Only a negative index is changed: with 5 items, -1 becomes 4.
        _nowItemIndex = _nowItemIndex < 0 ? GetNowKindItems(nowKind).Length - 1 : _nowItemIndex;
    }

    #endregion
}

/*
 * Builds the item list UI for either a shop screen or a closet screen, chosen by isShop. Start
 * fetches the matching manager from the object named "GameManager". A caller then passes an item
 * array to SetButtonToList. That call clears the list container and instantiates one prefab button
 * per item that passes the filters, then sets each button's label or icon and its status mark.
 * Each button's click passes the item's position in the passed array to ShopManager.ShowItem or
 * MyClosetManager.DoEquipItem, so those managers must index the same array. CheckAvailable asks
 * the shop manager, per part type, whether an item may be listed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;

public class EquipItemButtonManager : MonoBehaviour {
    /// <summary>
    /// Chooses between two modes. Shop mode filters by availability, shows lock and owned marks and
    /// uses ShopManager. Closet mode lists only owned items and uses MyClosetManager. It is read in
    /// Start and again on every list build.
    /// </summary>
    public bool isShop = true;
    /// <summary>
    /// Only suppresses the owned mark in shop mode; the lock and equipped marks still appear.
    /// </summary>
    public bool isSalon;

    public Sprite lockMark;
    public Sprite equipNowMark;
    public Sprite havingMark;

    [SerializeField]
    private ShopManager _shopMgr;

    [SerializeField]
    private MyClosetManager _closetMgr;

    [SerializeField]
    private GameObject list;

    [SerializeField]
    private GameObject listButtonPrefab;


    /// <summary>
    /// Only one manager reference is looked up, so the other keeps its Inspector value; isShop must
    /// already hold its final value when Start runs.
    /// </summary>
    void Start() {
        if (isShop) {
            _shopMgr = GameObject.Find("GameManager").GetComponent<ShopManager>();

        } else {
            _closetMgr = GameObject.Find("GameManager").GetComponent<MyClosetManager>();
        }
    }

    void Update() {
    }

    // 全要素を一つのリストにしてボタン化して並べる
    public void SetButtonToList(EquipItemDictionary.IItem[] items) {
        // Passes no fashion filter, so every item that survives the mode filters gets a button.
        this.DoSetButtonToList(items);
    }

    // 全要素を一つのリストにしてボタン化して並べる
    public void SetButtonToList(EquipItemDictionary.IItem[] items, EquipItemManager.FashionType type) {
        // Turns the fashion filter on and keeps only items whose FashionType equals type. Passing
        // All here still compares, so only items tagged All would pass.
        this.DoSetButtonToList(items, true, type);
    }

    // 全要素を一つのリストにしてボタン化して並べる
    private void DoSetButtonToList(EquipItemDictionary.IItem[] items, bool isOnlyChooseFashion = false,
        EquipItemManager.FashionType type = EquipItemManager.FashionType.All) {

        // まずリストを初期化
        foreach (Transform child in this.list.transform) {
            // Destroy is deferred to the end of the frame, so the old buttons still sit under the
            // list while the new ones are added after them.
            Destroy(child.gameObject);
        }

        // i indexes the full array, not the visible buttons. If item 0 is skipped, the first
        // button created still reports index 1.
        for (int i = 0; i < items.Length; i++) {
            if (isOnlyChooseFashion && items[i].FashionType != type) {
                continue;
            }

            if (!this.isShop && !items[i].HasItem) {
                continue;
            }

            // しゃらちゃんの場合は、この時点で使用できないアイテムなどなども入っているので、スキップする
            if (this.isShop && !CheckAvailable(items[i])) {
                continue;
            }

            GameObject equipItemButton = Instantiate(listButtonPrefab);       // ボタン作成
            equipItemButton.transform.SetParent(list.transform, false);         // Parnet 設定

            // With no icon the item name becomes the label. With an icon the label is blanked and
            // the sprite replaces the button's own Image.
            if (items[i].Icon == null) {
                equipItemButton.transform.Find("Text").GetComponent<Text>().text = items[i].ItemName;
            } else {
                equipItemButton.transform.Find("Text").GetComponent<Text>().text = string.Empty;
                equipItemButton.GetComponent<Image>().sprite = items[i].Icon;
            }



            // アンロックレベルが足りないものにはLock症状をつける
            if (this.isShop && !items[i].IsUnlock) {
                // Locked items show the lock sprite and their unlock level, so level 5 shows "5";
                // the equipped and owned marks are never applied to them.
                equipItemButton.transform.Find("ImageLockMark").GetComponent<Image>().enabled = true;
                equipItemButton.transform.Find("ImageLockMark").GetComponent<Image>().sprite = this.lockMark;
                equipItemButton.transform.Find("TextUnlockLevel").GetComponent<Text>().text = items[i].ItemUnlockLevel.ToString();
            } else {
                equipItemButton.transform.Find("ImageLockMark").GetComponent<Image>().enabled = false;

                // The mark starts hidden and is then set in order. An item that is both equipped
                // and owned in the shop, outside the salon, ends with the owned sprite because
                // that assignment runs last.
                if (items[i].NowEquip) {
                    equipItemButton.transform.Find("ImageLockMark").GetComponent<Image>().enabled = true;
                    equipItemButton.transform.Find("ImageLockMark").GetComponent<Image>().sprite = this.equipNowMark;
                }
                if (this.isShop && !this.isSalon && items[i].HasItem) {
                    equipItemButton.transform.Find("ImageLockMark").GetComponent<Image>().enabled = true;
                    equipItemButton.transform.Find("ImageLockMark").GetComponent<Image>().sprite = this.havingMark;
                }

                // Clears any unlock level text the prefab carries, since only locked items show
                // one.
                equipItemButton.transform.Find("TextUnlockLevel").GetComponent<Text>().text = string.Empty;
            }

            // A per-iteration copy is needed because lambdas capture variables. The for loop's i
            // is a single shared variable that would read items.Length by the time a button is
            // clicked.
            int idx = i;

            // クリックアクション設定
            if (isShop) {
                equipItemButton.GetComponent<Button>().onClick.AddListener(() => {
                    this.OnClick_Shop(idx);
                });
            } else {
                equipItemButton.GetComponent<Button>().onClick.AddListener(() => {
                    this.OnClick_Closet(idx);
                });
            }
        }
    }

    // 該当アイテムが有効になっているかをチェック
    bool CheckAvailable(EquipItemDictionary.IItem itm) {
        // Maps each part type to the shop manager's matching check. Any part type not listed
        // returns false, so such items never appear in the shop list.
        switch (itm.PartsType) {
            case EquipItemManager.PartsTypes.Hat:
                return this._shopMgr.CheckAvailable_Hat(itm.ItemID);

            case EquipItemManager.PartsTypes.Upper:
                return this._shopMgr.CheckAvailable_Upper(itm.ItemID);

            case EquipItemManager.PartsTypes.Bottom:
                return this._shopMgr.CheckAvailable_Bottom(itm.ItemID);

            case EquipItemManager.PartsTypes.Onepiece:
                return this._shopMgr.CheckAvailable_Onepiece(itm.ItemID);

            case EquipItemManager.PartsTypes.Shoes:
                return this._shopMgr.CheckAvailable_Shoes(itm.ItemID);

            case EquipItemManager.PartsTypes.EyeWare:
                return this._shopMgr.CheckAvailable_Eyeware(itm.ItemID);

            case EquipItemManager.PartsTypes.HandBag:
                return this._shopMgr.CheckAvailable_HandBag(itm.ItemID);

            case EquipItemManager.PartsTypes.Hair:
                return this._shopMgr.CheckAvailable_HairFront(itm.ItemID);

            case EquipItemManager.PartsTypes.HairBack:
                return this._shopMgr.CheckAvailable_HairBack(itm.ItemID);

            case EquipItemManager.PartsTypes.EyeContact:
                return this._shopMgr.CheckAvailable_EyeContact(itm.ItemID);

            case EquipItemManager.PartsTypes.Eyebrow:
                return this._shopMgr.CheckAvailable_Eyebrow(itm.ItemID);

            case EquipItemManager.PartsTypes.FaceEyeShadow:
                return this._shopMgr.CheckAvailable_EyeShadow(itm.ItemID);

            case EquipItemManager.PartsTypes.FaceLip:
                return this._shopMgr.CheckAvailable_FaceLip(itm.ItemID);

            case EquipItemManager.PartsTypes.Face:
                return this._shopMgr.CheckAvailable_FaceMake(itm.ItemID);


            default:
                return false;
        }
    }

    // アンロックレベルとIDをつなげた値で並べ替える
    SortedList<int, EquipItemDictionary.IItem> sortItem(EquipItemDictionary.IItem[] itms) {
        // Keys join the unlock level and the ID as decimal text: level 3 and ID 12 give "312",
        // parsed to 312, and entries iterate in ascending key order. Add throws if two items
        // produce the same key, and int.Parse throws once the joined digits exceed int range.
        SortedList<int, EquipItemDictionary.IItem> list = new SortedList<int, EquipItemDictionary.IItem>();
        foreach (EquipItemDictionary.IItem itm in itms) {
            list.Add(int.Parse(itm.ItemUnlockLevel.ToString() + itm.ItemID.ToString()), itm);
        }
        return list;
    }

    // 着せ替えアイテムを一括変更する
    private void OnClick_Shop(int index) {
        // index is the item's position in the array last given to SetButtonToList, not the
        // button's position in the list.
        _shopMgr.ShowItem(index);
    }

    private void OnClick_Closet(int index) {
        // Same indexing as the shop path: the position in the passed array, counting the non-owned
        // items that were skipped.
        _closetMgr.DoEquipItem(index);
    }
} // class

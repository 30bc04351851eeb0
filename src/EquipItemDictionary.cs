/*
 * Builds the character's wardrobe catalogue and shows or hides the matching meshes under one
 * target object. CreateItemClasses fills one array per body part. Each item holds a dictionary
 * that maps a child object name to a material, or to null when the mesh should keep its current
 * material. Equipping walks that dictionary: each named child is found under the target, switched
 * on or off, given its material, and optionally tinted and posed. Which item each part wears,
 * along with ownership, colour and pose, lives in PlayerPrefs keyed by part type or item ID, and
 * the Init methods zero the three StatusManager fashion totals before adding back the values of
 * worn items. Each item finds this component through the object named CostumeManager while it is
 * constructed, so that object must be active before CreateItemClasses runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds one catalogue array per part and the scene helpers. The nested item classes call back into
/// this component through GetParentObject to find their meshes, and use the static name tests below
/// to tell body meshes from clothing.
/// </summary>
public class EquipItemDictionary : MonoBehaviour
{
    /// <summary>
    /// Search root for every item mesh. HideOrEquip, HideExcludeBody and the HideOnly methods call
    /// FindDeep on this object with each dictionary key, so all clothing, hair, face and body
    /// meshes must sit somewhere beneath it.
    /// </summary>
    [SerializeField] private GameObject targetGameObject;
    /// <summary>
    /// When set, Init and InitShop apply the saved outfit right after building the catalogue. When
    /// clear, they only build the arrays, and the three fashion totals stay at the zero they were
    /// just reset to.
    /// </summary>
    [SerializeField] private bool autoEquipWithStart = false;
    private const string TARGET_GAMEOBJECT_NAME = "Girl";
    private const string TARGET_GAMEOBJECT_NAME_Mannequin = "Girl_Mannequin";

    // ========================================= change make up texture
    [SerializeField] private Material suitsJacketBlack;
    /// <summary>
    /// The Material fields are Inspector slots that the item factories below pass in as dictionary
    /// values. HideOrEquip assigns a value only when it tests true under Unity's object check, so a
    /// slot left unassigned behaves like the deliberate nulls: the mesh keeps whatever material it
    /// already has.
    /// </summary>
    [SerializeField] private Material suitsJacketGray;
    [SerializeField] private Material jacketSpangleBlack;
    [SerializeField] private Material suitsSkirtBlack;
    [SerializeField] private Material suitsSkirtGray;
    [SerializeField] private Material defaultLegTights;
    [SerializeField] private Material blackLegTights;
    [SerializeField] private Material eyeBrown;
    [SerializeField] private Material eyeGreen;
    [SerializeField] private Material eyeGold;
    [SerializeField] private Material eyeBlue;
    [SerializeField] private Material skirtSoxBlue;
    [SerializeField] private Material skirtSoxRed;
    [SerializeField] private Material pleatedSkirt_Design1_White;
    [SerializeField] private Material pleatedSkirt_Design2;
    [SerializeField] private Material pleatedSkirt_BlueWhiteBorder;
    [SerializeField] private Material pleatedSkirt_RedWhiteBorder;
    [SerializeField] private Material onepiece_Beige;
    [SerializeField] private Material onepiece_Black;
    [SerializeField] private Material noSleeveOnepiece_Beige;
    [SerializeField] private Material noSleeveOnepiece_Green;
    [SerializeField] private Material noSleeveOnepiece_Red;
    [SerializeField] private Material noSleeveOnepiece_Black;
    [SerializeField] private Material noSleeveOnepiece_Design1;
    [SerializeField] private Material noSleeveOnepiece_Design2;
    [SerializeField] private Material swimSuitsBlue;
    [SerializeField] private Material swimSuitsBlack;
    [SerializeField] private Material swimSuitsRed;
    [SerializeField] private Material bikiniTopsMultiColor;
    [SerializeField] private Material bikiniGold;
    [SerializeField] private Material bikiniPink;
    [SerializeField] private Material bikiniFlowerWhite;
    [SerializeField] private Material bikiniFlowerMarimeco;
    [SerializeField] private Material bikiniRedStarStripe;
    [SerializeField] private Material bikiniMultiColorBorder;
    [SerializeField] private Material heelBlack;
    [SerializeField] private Material heelRed;
    [SerializeField] private Material glassesBlack;
    [SerializeField] private Material glassesRed;
    [SerializeField] private Material faceMakeTypeA;
    [SerializeField] private Material faceMakeTypeB;
    [SerializeField] private Material faceMakeTypeC;
    [SerializeField] private Material faceMakeTypeD;
    [SerializeField] private Material faceEyeShadowNone;
    [SerializeField] private Material faceEyeShadowBlack;
    [SerializeField] private Material faceEyeShadowPurple;
    [SerializeField] private Material faceEyeShadowSkyBlue;
    [SerializeField] private Material faceLipRed;
    [SerializeField] private Material faceLipLightPink;
    [SerializeField] private Material faceLipPink;
    [SerializeField] private Material faceLipRedBig;
    [SerializeField] private Material NoSleeveShirtTypeFlower;
    [SerializeField] private Material NoSleeveShirtTypeBorder;
    [SerializeField] private Material NoSleeveShirtTypeMultiColorBorder;
    [SerializeField] private Material skinnyBlack;
    [SerializeField] private Material skinnyWhite;
    [SerializeField] private Material skinnyBlue;
    [SerializeField] private Material skinnyGreen;
    [SerializeField] private Material skinnyRed;
    [SerializeField] private Material yshirtDot;
    [SerializeField] private Material yshirtWhite;
    [SerializeField] private Material yshirtStripe;
    [SerializeField] private Material yshirtPlaid;
    [SerializeField] private Material yshirtBorder;
    [SerializeField] private Material yshirtBorderWide;
    [SerializeField] private Material knitSweaterWhite;
    [SerializeField] private Material knitSweaterGray;
    [SerializeField] private Material knitSweaterBlack;
    [SerializeField] private Material flareSkirtBlackFlower;
    [SerializeField] private Material flareSkirtRedFlower;
    [SerializeField] private Material flareSkirtBlueFlower;
    [SerializeField] private Material flareSkirtCrimsonRed;
    [SerializeField] private Material flareSkirtSkyblue;
    [SerializeField] private Material flareSkirtWhite;
    [SerializeField] private Material flareSkirt_Design1;
    [SerializeField] private Material cardiganBiege;
    [SerializeField] private Material cardiganBlack;
    [SerializeField] private Material DarlingKnitOnepiece_White;
    [SerializeField] private Material DarlingKnitOnepiece_Black;
    [SerializeField] private Material DarlingKnitOnepiece_Red;
    [SerializeField] private Material KnitCap_White;
    [SerializeField] private Material KnitCap_Black;
    [SerializeField] private Material KnitCap_Red;
    [SerializeField] private Material GroveHat_Black;
    [SerializeField] private Material GroveHat_Red;
    [SerializeField] private Material LeatherBoots_Black;
    [SerializeField] private Material LeatherBoots_White;
    [SerializeField] private Material DetailBoots;
    [SerializeField] private Material Mule_White;
    [SerializeField] private Material Mule_Blue;
    [SerializeField] private Material GladiatorSandal_Brown;
    [SerializeField] private Material GladiatorSandal_Black;
    [SerializeField] private Material Harley_Shirt;
    [SerializeField] private Material Harley_Pants;
    [SerializeField] private Material TShirt_Border;
    [SerializeField] private Material TShirt_MultiBorder;
    [SerializeField] private Material TShirt_Pink;
    [SerializeField] private Material TShirt_Green;
    [SerializeField] private Material TShirt_Black;
    [SerializeField] private Material TShirt_Design1;
    [SerializeField] private Material TShirt_Design2;
    [SerializeField] private Material CasualJacket_Black;
    [SerializeField] private Material CasualJacket_Navy;
    [SerializeField] private Material DenimJacket_Blue;
    [SerializeField] private Material DenimJacket_LightBlue;
    [SerializeField] private Material DenimJacket_Black;
    [SerializeField] private Material TailoredJacket_Black;
    [SerializeField] private Material BlouseWhite;
    [SerializeField] private Material BlouseStripe;
    [SerializeField] private Material BlouseBorder;
    [SerializeField] private Material BlouseCheck;
    [SerializeField] private Material BlouseDotNavy;
    [SerializeField] private Material CutSewnWhite;
    [SerializeField] private Material CutSewnBlack;
    [SerializeField] private Material TightSkirtDesign1;
    [SerializeField] private Material TightSkirtDesign2;
    [SerializeField] private Material TightSkirtDesign3;
    [SerializeField] private Material TightSkirtDesign4;
    [SerializeField] private Material TightSkirtDesign5;
    [SerializeField] private Material TightSkirtDesign6;
    [SerializeField] private Material TightSkirtSpangleBlack;
    [SerializeField] private Material TightSkirtDenim_Blue;
    [SerializeField] private Material TightSkirtDenim_LightBlue;
    [SerializeField] private Material TightSkirtDenim_Black;
    [SerializeField] private Material OffShoulderKnit;
    [SerializeField] private Material CamisoleDesign1;
    [SerializeField] private Material MiniSkirtOnepieceTops;
    [SerializeField] private Material MiniSkirtOnepieceBottoms;
    [SerializeField] private Material RofaBrown;
    [SerializeField] private Material RofaBlack;
    [SerializeField] private Material RofaNavySox;
    [SerializeField] private Material RofaWhiteSox;
    [SerializeField] private Material HandBag_TypeA_Orange;
    [SerializeField] private Material HandBag_TypeA_WhiteBlack;
    [SerializeField] private Material HandBag_TypeA_GreenPink;
    [SerializeField] private Material HandBag_TypeA_PinkBlack;
    [SerializeField] private Material HandBag_TypeB_Cover_Pink;
    [SerializeField] private Material HandBag_TypeB_Cover_Green;
    [SerializeField] private Material HandBag_TypeB_Purple;
    [SerializeField] private Material HandBag_TypeB_Blue;

    #region Private valeus
    /// <summary>
    /// These catalogue arrays stay null until CreateItemClasses runs, so any getter, hide or load
    /// call made earlier throws in its foreach. CreateItemClasses assigns new arrays each time, so
    /// a caller holding an array from an earlier build keeps the old item objects.
    /// </summary>
    private ItemHat[] itemHats;
    private ItemHair[] itemHairs;
    private ItemHairBack[] itemHairBacks;
    private ItemUpper[] itemUppers;
    private ItemOnepiece[] itemOnepieces;
    private ItemBottom[] itemBottoms;
    private ItemShoes[] itemShoess;
    private ItemFace[] itemFaces;
    private ItemFaceEyeShadow[] itemFaceEyeShadows;
    private ItemFaceLip[] itemFaceLips;
    private ItemAccessory[] itemAccessories;
    private ItemEyeWare[] itemEyeWares;
    private ItemEyeContact[] itemEyeContacts;
    private ItemEyebrow[] itemEyebrows;
    private ItemHandBag[] itemHandBags;
    /// <summary>
    /// Sprite source for item icons, fetched in Awake from this same GameObject. CreateItemClasses
    /// reads its fields, so an EquipItemIcon component must be present here, and catalogue building
    /// must come after Awake.
    /// </summary>
    private EquipItemIcon m_icon;
    #endregion

    #region Public functions
    /// <summary>
    /// Every item's mesh lookup goes through this getter. Changing targetGameObject at runtime
    /// therefore redirects where later equips and hides search, without rebuilding the catalogue.
    /// </summary>
    public GameObject GetParentObject()
    {
        return this.targetGameObject;
    }

    /// <summary>
    /// Awake runs before Start, so m_icon is set by the time Init builds the items that read icon
    /// sprites from it.
    /// </summary>
    void Awake()
    {
        m_icon = this.GetComponent<EquipItemIcon>();
    }
    /// <summary>
    /// Init resets the fashion totals, builds the catalogue and, if autoEquipWithStart is set,
    /// replays the saved outfit.
    /// </summary>
    void Start()
    {
        Init();
    }

    /// <summary>
    /// These getters return the live catalogue arrays themselves, not copies. Their names do not
    /// all follow the field names: this one returns the hat array.
    /// </summary>
    public ItemHat[] GetItemsCap()
    {
        return itemHats;
    }

    public ItemHair[] GetItemsHair()
    {
        return itemHairs;
    }

    public ItemHairBack[] GetItemsHairBack()
    {
        return this.itemHairBacks;
    }

    public ItemUpper[] GetItemsUpper()
    {
        return itemUppers;
    }

    public ItemBottom[] GetItemsBottom()
    {
        return itemBottoms;
    }

    public ItemOnepiece[] GetItemsOnepiece()
    {
        return itemOnepieces;
    }
    public ItemShoes[] GetItemsShoes()
    {
        return itemShoess;
    }

    public ItemFace[] GetItemsFaces()
    {
        return itemFaces;
    }

    public ItemFaceEyeShadow[] GetItemsFaceShadows()
    {
        return this.itemFaceEyeShadows;
    }

    public ItemFaceLip[] GetItemsFaceLips()
    {
        return this.itemFaceLips;
    }

    public ItemAccessory[] GetItemsAccessory()
    {
        return this.itemAccessories;
    }

    public ItemEyeWare[] GetItemsEyeWare()
    {
        return this.itemEyeWares;
    }

    public ItemEyeContact[] GetItemsEyeContact()
    {
        return this.itemEyeContacts;
    }

    public ItemEyebrow[] GetItemsEyebrow()
    {
        return this.itemEyebrows;
    }

    /// <summary>
    /// Returns the six handbags built in CreateItemClasses. Their pose and colour are not
    /// customisable, because the handbag factories never set CanMove or CanChangeColor.
    /// </summary>
    public ItemHandBag[] GetItemsHandBag()
    {
        return this.itemHandBags;
    }

    /// <summary>
    /// Clears one slot before a new item goes on. Parts that overlap on the body clear more than
    /// their own array. Upper also strips onepiece clothing, and Onepiece clears uppers and
    /// bottoms. Bottom clears only bottoms. A part type with no branch here does nothing.
    /// </summary>
    public void HideItemOnlySameParts(EquipItemManager.PartsTypes parts)
    {
        if (parts == EquipItemManager.PartsTypes.Hat)
        {
            HideAllHats();
        }
        else if (parts == EquipItemManager.PartsTypes.Hair)
        {
            HideAllHairs();
        }
        else if (parts == EquipItemManager.PartsTypes.HairBack)
        {
            HideAllHairBacks();
        }
        else if (parts == EquipItemManager.PartsTypes.Upper)
        {
            HideAllUppers();
            // HideExcludeBody skips names IsBodyObject accepts. A worn onepiece therefore loses
            // its cloth meshes but not its body mesh, and the incoming upper then sets its own
            // body mesh when it is equipped.
            HideAllOnepieceOnlyCloth();
        }
        else if (parts == EquipItemManager.PartsTypes.Bottom)
        {
            HideAllBottoms();
        }
        else if (parts == EquipItemManager.PartsTypes.Onepiece)
        {
            // A onepiece covers both halves. Hide deactivates every object these items list,
            // including shared body meshes such as BodyUpperIn and BodyBottomAll, so the new
            // onepiece must be equipped afterwards to switch its own body mesh back on.
            HideAllOnepiece();
            HideAllUppers();
            HideAllBottoms();
        }
        else if (parts == EquipItemManager.PartsTypes.Shoes)
        {
            HideAllShoess();
        }
        else if (parts == EquipItemManager.PartsTypes.Face)
        {
            // Face, eye-shadow and lip items all list FaceMorph_Main. Hiding any one of these
            // three parts deactivates that shared mesh until an item of one of them is equipped
            // again.
            HideAllFaces();
        }
        else if (parts == EquipItemManager.PartsTypes.FaceEyeShadow)
        {
            HideAllFaceEyeShadows();
        }
        else if (parts == EquipItemManager.PartsTypes.FaceLip)
        {
            HideAllFaceLips();
        }
        else if (parts == EquipItemManager.PartsTypes.Accessory)
        {
            // CreateItemClasses builds no accessory, so this walks an empty itemAccessories.
            HideAllAccessories();
        }
        else if (parts == EquipItemManager.PartsTypes.EyeWare)
        {
            HideAllEyeWares();
        }
        else if (parts == EquipItemManager.PartsTypes.EyeContact)
        {
            HideAllEyeContacts();
        }
        else if (parts == EquipItemManager.PartsTypes.Eyebrow)
        {
            HideAllEyebrows();
        }
        else if (parts == EquipItemManager.PartsTypes.HandBag)
        {
            HideAllHandBags();
        }
    }

    /// <summary>
    /// 3D女の子衣装販売画面用
    /// </summary>
    public void InitShop()
    {
        // The totals start from zero here. EquipOnlyItem adds each worn item's value, so after the
        // loads below the totals equal the sum for the saved outfit.
        StatusManager.FashionValue_Girly = 0;
        StatusManager.FashionValue_Sexy = 0;
        StatusManager.FashionValue_Cool = 0;

        // Rebuilds every catalogue array. This must come before the loads below, which iterate
        // those arrays.
        CreateItemClasses();

        // Unlike Init, this path hides nothing first and goes through EquipOnlyItem. That call
        // also switches off the body meshes each worn item lists, leaving only the clothing
        // objects visible.
        if (this.autoEquipWithStart)
        {
            LoadNowEquipItemOnlyItem(itemHats);
            LoadNowEquipItemOnlyItem(itemHairs);
            LoadNowEquipItemOnlyItem(itemHairBacks);
            LoadNowEquipItemOnlyItem(itemShoess);
            // A saved onepiece takes priority. LoadNowEquipItemOnlyItem returns true only after
            // equipping a match, so the upper and bottom slots are loaded only when no onepiece is
            // recorded as worn.
            if (!LoadNowEquipItemOnlyItem(itemOnepieces))
            {
                LoadNowEquipItemOnlyItem(itemUppers);
                LoadNowEquipItemOnlyItem(itemBottoms);
            }
            LoadNowEquipItemOnlyItem(itemFaces);
            LoadNowEquipItemOnlyItem(itemFaceEyeShadows);
            LoadNowEquipItemOnlyItem(itemFaceLips);
            LoadNowEquipItemOnlyItem(itemEyeContacts);
            LoadNowEquipItemOnlyItem(itemEyeWares);
            LoadNowEquipItemOnlyItem(itemEyebrows);
            LoadNowEquipItemOnlyItem(itemHandBags);
        }
    }
    /// <summary>
    /// Unlike InitShop, the saved outfit is replayed through LoadAllNowEquip, which hides
    /// everything first and keeps body meshes visible.
    /// </summary>
    public void Init()
    {
        StatusManager.FashionValue_Girly = 0;
        StatusManager.FashionValue_Sexy = 0;
        StatusManager.FashionValue_Cool = 0;

        // Building the catalogue constructs every item, and each construction looks up
        // CostumeManager and writes unlock flags for the items flagged true.
        CreateItemClasses();

        if (this.autoEquipWithStart)
        {
            LoadAllNowEquip();
        }
    }
    /// <summary>
    /// Recomputes the three totals from the saved equip slots without touching any mesh. For
    /// example, a worn GroveHat (All, 3) and Heel Red (Sexy, 5) give Cool 3, Girly 3 and Sexy 8.
    /// CreateItemClasses must already have run, because this walks the arrays.
    /// </summary>
    public void InitFashionStatus()
    {
        StatusManager.FashionValue_Girly = 0;
        StatusManager.FashionValue_Sexy = 0;
        StatusManager.FashionValue_Cool = 0;
        SetOnlyFashionValue(itemHats);
        SetOnlyFashionValue(itemHairs);
        SetOnlyFashionValue(itemHairBacks);
        SetOnlyFashionValue(itemShoess);
        // The onepiece-or-separates choice comes from StatusManager here, rather than from
        // scanning itemOnepieces as the load methods do. Uppers and bottoms count only when it
        // reports no onepiece.
        if (StatusManager.IsEquipOnepiece())
        {
            SetOnlyFashionValue(itemOnepieces);
        }
        else
        {
            SetOnlyFashionValue(itemUppers);
            SetOnlyFashionValue(itemBottoms);
        }
        SetOnlyFashionValue(itemFaces);
        SetOnlyFashionValue(itemFaceEyeShadows);
        SetOnlyFashionValue(itemFaceLips);
        SetOnlyFashionValue(itemEyeContacts);
        SetOnlyFashionValue(itemEyeWares);
        SetOnlyFashionValue(itemEyebrows);
        SetOnlyFashionValue(itemHandBags);

    }

    /// <summary>
    /// Every part is hidden first so that no mesh from an earlier outfit stays active. Then the
    /// saved item of each part is equipped through Equip, which adds its fashion value. Accessories
    /// appear in neither list.
    /// </summary>
    public void LoadAllNowEquip()
    {
        HideAllHats();
        HideAllHairs();
        HideAllHairBacks();
        HideAllShoess();
        HideAllOnepiece();
        HideAllUppers();
        HideAllBottoms();
        HideAllFaces();
        HideAllFaceEyeShadows();
        HideAllFaceLips();
        HideAllEyeContacts();
        HideAllEyeWares();
        HideAllEyebrows();
        HideAllHandBags();

        // Equipping only after all the hides matters for meshes shared between parts, such as
        // FaceMorph_Main and the body meshes. A hide placed after an equip would switch them off
        // again.
        LoadNowEquipItem(itemHats);
        LoadNowEquipItem(itemHairs);
        LoadNowEquipItem(itemHairBacks);
        LoadNowEquipItem(itemShoess);
        // Onepieces and separates exclude each other: uppers and bottoms load only when no
        // onepiece is saved as worn.
        if (!LoadNowEquipItem(itemOnepieces))
        {
            LoadNowEquipItem(itemUppers);
            LoadNowEquipItem(itemBottoms);
        }
        LoadNowEquipItem(itemFaces);
        LoadNowEquipItem(itemFaceEyeShadows);
        LoadNowEquipItem(itemFaceLips);
        LoadNowEquipItem(itemEyeContacts);
        LoadNowEquipItem(itemEyeWares);
        LoadNowEquipItem(itemEyebrows);
        LoadNowEquipItem(itemHandBags);
    }

    /// <summary>
    /// Seeds PlayerPrefs for a new save with owned, worn and unlock flags for the first entry of
    /// several arrays, plus the second hair and hair-back entries. CreateItemClasses must run
    /// first, or the arrays are null. Reordering entries there changes which items make up the
    /// starter outfit.
    /// </summary>
    public void SetItem4FirstLaunch()
    {
        // The HasItem setter writes only when given true, so these lines add ownership and never
        // clear it.
        itemHairs[0].HasItem = true;
        itemHairBacks[0].HasItem = true;
        itemUppers[0].HasItem = true;
        itemBottoms[0].HasItem = true;
        itemEyeContacts[0].HasItem = true;
        itemEyebrows[0].HasItem = true;
        itemFaces[0].HasItem = true;
        itemFaceEyeShadows[0].HasItem = true;
        itemFaceLips[0].HasItem = true;
        itemShoess[0].HasItem = true;
        // Index 1 of both hair arrays is also owned and unlocked from the start, but not worn.
        itemHairs[1].HasItem = true;
        itemHairBacks[1].HasItem = true;

        // Zero item is default menu!
        itemHairs[0].NowEquip = true;
        // Each NowEquip write stores the item's ID under its part's key, giving one worn item per
        // part. Hats, onepieces, eyewear and handbags are not seeded here.
        itemHairBacks[0].NowEquip = true;
        itemUppers[0].NowEquip = true;
        itemBottoms[0].NowEquip = true;
        itemEyeContacts[0].NowEquip = true;
        itemEyebrows[0].NowEquip = true;
        itemFaces[0].NowEquip = true;
        itemFaceEyeShadows[0].NowEquip = true;
        itemFaceLips[0].NowEquip = true;
        itemShoess[0].NowEquip = true;
        
        // Each assignment stores isUnlock_ plus the item ID as 1. Eye shadows, lips and the hat,
        // onepiece, eyewear and handbag arrays are not in this list.
        itemHairs[0].IsUnlock = true;
        itemHairs[1].IsUnlock = true;
        itemHairBacks[0].IsUnlock = true;
        itemHairBacks[1].IsUnlock = true;
        itemUppers[0].IsUnlock = true;
        itemBottoms[0].IsUnlock = true;
        itemEyeContacts[0].IsUnlock = true;
        itemEyebrows[0].IsUnlock = true;
        itemFaces[0].IsUnlock = true;
        itemShoess[0].IsUnlock = true;
    }

    /// <summary>
    /// Load & Apply now equip item from player pref.
    /// </summary>
    public bool LoadNowEquipItem(IItem[] iitems)
    {
        // Stops at the first item whose NowEquip is true. NowEquip compares the ID stored for the
        // part with the item's own ID, so at most one item matches unless two items in the array
        // share an ID. The method returns false for an empty array, or when the slot holds an ID
        // that no item has, such as the -1 that ClearTargetEquipStatus writes.
        foreach (var iitem in iitems)
        {
            if (iitem.NowEquip)
            {
                // Equip shows the meshes and, because NowEquip is true, adds this item's fashion
                // value to the totals.
                iitem.Equip();

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Adds the value of every worn item in the array without touching any mesh, matching the add
    /// case of SetFashionStyleValue. Unlike the load methods it does not stop at the first match,
    /// though the per-part key normally lets only one item match.
    /// </summary>
    public void SetOnlyFashionValue(IItem[] iitems)
    {
        foreach (var iitem in iitems)
        {
            if (iitem.NowEquip)
            {
                // FashionType values other than the four listed cases add nothing.
                switch (iitem.FashionType)
                {
                    case EquipItemManager.FashionType.Cool:
                        {
                            StatusManager.FashionValue_Cool += iitem.FashionTypeValue;
                        }
                        break;
                    case EquipItemManager.FashionType.Girly:
                        {
                            StatusManager.FashionValue_Girly += iitem.FashionTypeValue;
                        }
                        break;
                    case EquipItemManager.FashionType.Sexy:
                        {
                            StatusManager.FashionValue_Sexy += iitem.FashionTypeValue;
                        }
                        break;
                    // All adds the same amount to each total. A worn face make-up of value 5
                    // raises Cool, Girly and Sexy by 5 each.
                    case EquipItemManager.FashionType.All:
                        {
                            StatusManager.FashionValue_Cool += iitem.FashionTypeValue;
                            StatusManager.FashionValue_Girly += iitem.FashionTypeValue;
                            StatusManager.FashionValue_Sexy += iitem.FashionTypeValue;
                        }
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Load & Apply now equip item from player pref only target items.
    /// </summary>
    public bool LoadNowEquipItemOnlyItem(IItem[] iitems)
    {
        // Uses the same first-match search as LoadNowEquipItem. The difference is EquipOnlyItem,
        // which after showing the item switches off the body meshes it lists.
        foreach (var iitem in iitems)
        {
            if (iitem.NowEquip)
            {
                // EquipOnlyItem adds the fashion value only because NowEquip is true here.
                iitem.EquipOnlyItem();

                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Setting NowEquip false writes -1 under the part key, which is shared by every item of that
    /// part. The first iteration therefore already clears the slot, and the remaining ones repeat
    /// the same write. An empty array writes nothing.
    /// </summary>
    public void ClearTargetEquipStatus(IItem[] iitems)
    {
        foreach (var iitem in iitems)
        {
            iitem.NowEquip = false;
        }
    }
    #endregion

    #region Private Functions
    /// <summary>
    /// Create equip item & default item
    /// </summary>
    private void CreateItemClasses()
    {
        // Each array is sized by hand and filled by index. Every slot must be filled, because the
        // hide and load loops call methods on each element without null checks. Index order
        // matters too: SetItem4FirstLaunch seeds slots 0 and 1, and the load methods equip the
        // first item whose ID matches the saved one.
        itemHats = new ItemHat[6];

        // The arguments are icon, unlock level, child object name, Japanese and English names, ID,
        // price, material, fashion type and fashion value. The three KnitCap entries share one
        // mesh and differ only in material, ID and fashion type.
        itemHats[0] = CreateItem_Hat_BASE(m_icon.knitCap_white, 4, "KnitCap", "ニットキャップ(白)", "KnitCap White", EquipItemManager.ItemID_Hat.KnitCap, 20000, KnitCap_White, EquipItemManager.FashionType.Girly, 3);
        itemHats[1] = CreateItem_Hat_BASE(m_icon.knitCap_black, 6, "KnitCap", "ニットキャップ(黒)", "KnitCap Black", EquipItemManager.ItemID_Hat.KnitCap_Black, 20000, KnitCap_Black, EquipItemManager.FashionType.Cool, 3);
        itemHats[2] = CreateItem_Hat_BASE(m_icon.knitCap_red, 8, "KnitCap", "ニットキャップ(赤)", "KnitCap Red", EquipItemManager.ItemID_Hat.KnitCap_Red, 20000, KnitCap_Red, EquipItemManager.FashionType.Sexy, 3);
        // Both GroveHat entries use the GroveHat2 mesh. With fashion type All and value 3, wearing
        // either one adds 3 to all three totals.
        itemHats[3] = CreateItem_Hat_BASE(m_icon.groveHat_black, 10, "GroveHat2", "ガルボハット", "GroveHat", EquipItemManager.ItemID_Hat.GroveHat, 30000, GroveHat_Black, EquipItemManager.FashionType.All, 3);
        itemHats[4] = CreateItem_Hat_BASE(m_icon.groveHat_red, 13, "GroveHat2", "ガルボハット(赤)", "GroveHat Red", EquipItemManager.ItemID_Hat.GroveHat_Red, 30000, GroveHat_Red, EquipItemManager.FashionType.All, 3);
        // The nurse cap has its own builder because it is movable and records its default pose
        // from the scene.
        itemHats[5] = CreateItem_NurseCap();

        // Hair items come from dedicated builders. Slot 0 is the default style that
        // SetItem4FirstLaunch equips and unlocks.
        itemHairs = new ItemHair[9];
        itemHairs[0] = CreateItem_HairDef();
        itemHairs[1] = CreateItem_HairTypeB();
        itemHairs[2] = CreateItem_HairTypeC();
        itemHairs[3] = CreateItem_HairTypeD();
        itemHairs[4] = CreateItem_HairTypeE();
        itemHairs[5] = CreateItem_HairTypeF();
        itemHairs[6] = CreateItem_HairTypeG();
        itemHairs[7] = CreateItem_HairTypeH();
        itemHairs[8] = CreateItem_HairTypeI();

        // Slot 0 (Middle) and slot 1 (Up) are the two hair-backs SetItem4FirstLaunch unlocks.
        itemHairBacks = new ItemHairBack[5];
        itemHairBacks[0] = CreateItem_HairBack_Middle();
        itemHairBacks[1] = CreateItem_HairBack_Up();
        itemHairBacks[2] = CreateItem_HairBack_LongStraight();
        itemHairBacks[3] = CreateItem_HairBack_LongWide();
        itemHairBacks[4] = CreateItem_HairBack_TwinTail();

        // There are 42 uppers. The T-shirt, no-sleeve, cut-and-sewn and UpperAll helpers pair the
        // cloth with the BodyUpperAll body mesh, while shirts and blouses use BodyUpperInLong.
        // Each textureBody passed here is null, so the body mesh keeps its current material.
        itemUppers = new ItemUpper[42];

        // Slot 0 is the starter upper that SetItem4FirstLaunch owns, wears and unlocks. Its
        // fashion value of 0 adds nothing even though its type is All.
        itemUppers[0] = CreateItem_TShirt_BASE(m_icon.tShirt_border, 1, "ボーダーＴシャツ", "Border T-Shirt", EquipItemManager.ItemID_Upper.TShirt_Border, 6000, null, TShirt_Border, EquipItemManager.FashionType.All, 0);
        itemUppers[1] = CreateItem_TShirt_BASE(m_icon.tShirt_multiBorder, 1, "マルチボーダーＴシャツ", "MultiColorStripe T-Shirt", EquipItemManager.ItemID_Upper.TShirt_MultiBorder, 9000, null, TShirt_MultiBorder, EquipItemManager.FashionType.All, 3);
        itemUppers[2] = CreateItem_TShirt_BASE(m_icon.tShirt_black, 2, "ブラックＴシャツ", "Black T-Shirt", EquipItemManager.ItemID_Upper.TShirt_Black, 7000, null, TShirt_Black, EquipItemManager.FashionType.Sexy, 3);
        itemUppers[3] = CreateItem_TShirt_BASE(m_icon.tShirt_pink, 3, "ピンクＴシャツ", "Pink T-Shirt", EquipItemManager.ItemID_Upper.TShirt_Pink, 7000, null, TShirt_Pink, EquipItemManager.FashionType.Girly, 3);
        itemUppers[4] = CreateItem_TShirt_BASE(m_icon.tShirt_green, 3, "グリーンＴシャツ", "Green T-Shirt", EquipItemManager.ItemID_Upper.TShirt_Green, 7000, null, TShirt_Green, EquipItemManager.FashionType.Cool, 3);
        itemUppers[5] = CreateItem_TShirt_BASE(m_icon.tShirt_design1, 4, "デザインＴシャツA", "Design T-Shirt A", EquipItemManager.ItemID_Upper.TShirt_Design1, 7000, null, TShirt_Design1, EquipItemManager.FashionType.All, 0);
        itemUppers[6] = CreateItem_TShirt_BASE(m_icon.tShirt_design2, 4, "デザインＴシャツB", "Design T-Shirt B", EquipItemManager.ItemID_Upper.TShirt_Design2, 7000, null, TShirt_Design2, EquipItemManager.FashionType.All, 0);

        // The YShirt helper fixes the mesh to Y-ShirtLong on BodyUpperInLong; only the material,
        // ID and fashion data vary between these entries.
        itemUppers[7] = CreateItem_YShirt_BASE(m_icon.yShirt_white, 3, "フォーマルシャツ(ホワイト)", "Formal Shirt White", EquipItemManager.ItemID_Upper.YShirt_White, 10000, null, yshirtWhite, EquipItemManager.FashionType.Cool, 5);
        itemUppers[8] = CreateItem_YShirt_BASE(m_icon.yShirt_navyDot, 5, "フォーマルシャツ ドット柄", "Formal Shirt Dot", EquipItemManager.ItemID_Upper.YShirt_Dot, 20000, null, yshirtDot, EquipItemManager.FashionType.Cool, 7);
        itemUppers[9] = CreateItem_YShirt_BASE(m_icon.yShirt_border, 8, "フォーマルシャツ ボーダー", "Formal Shirt Border", EquipItemManager.ItemID_Upper.YShirt_Border, 30000, null, yshirtBorder, EquipItemManager.FashionType.Sexy, 8);
        itemUppers[10] = CreateItem_YShirt_BASE(m_icon.yShirt_borderWide, 8, "フォーマルシャツ ワイドボーダー", "Formal Shirt BorderWide", EquipItemManager.ItemID_Upper.YShirt_BorderWide, 40000, null, yshirtBorderWide, EquipItemManager.FashionType.Sexy, 10);
        itemUppers[11] = CreateItem_YShirt_BASE(m_icon.yShirt_stripe, 8, "フォーマルシャツ ストライプ", "Formal Shirt Stripe", EquipItemManager.ItemID_Upper.YShirt_Stripe, 20000, null, yshirtStripe, EquipItemManager.FashionType.Cool, 7);
        itemUppers[12] = CreateItem_YShirt_BASE(m_icon.yShirt_check, 9, "フォーマルシャツ チェック柄", "Formal Shirt Plaid", EquipItemManager.ItemID_Upper.YShirt_Plaid, 20000, null, yshirtPlaid, EquipItemManager.FashionType.Girly, 7);

        // No-sleeve shirts share the NoSleeveShirt mesh and differ only by material.
        itemUppers[13] = CreateItem_NoSleeveShirt_BASE(m_icon.noSleeve_stripe, 5, "ストライプ ノースリーブシャツ", "Stripe NoSleeveShirt", EquipItemManager.ItemID_Upper.NoSleeveShirt_Border, 20000, null, NoSleeveShirtTypeBorder, EquipItemManager.FashionType.Cool, 7);
        itemUppers[14] = CreateItem_NoSleeveShirt_BASE(m_icon.noSleeve_multiColor, 9, "マルチボーダー ノースリーブシャツ", "MultiColorStripe NoSleeveShirt", EquipItemManager.ItemID_Upper.NoSleeveShirt_MultiColorBorder, 20000, null, NoSleeveShirtTypeMultiColorBorder, EquipItemManager.FashionType.Cool, 7);
        itemUppers[15] = CreateItem_NoSleeveShirt_BASE(m_icon.noSleeve_blackFlower, 7, "ノースリーブシャツ(花柄)", "NoSleeveShirt Flower", EquipItemManager.ItemID_Upper.NoSleeveShirt_TypeA, 30000, null, NoSleeveShirtTypeFlower, EquipItemManager.FashionType.Sexy, 8);

        itemUppers[16] = CreateItem_CutSewn_BASE(m_icon.cutSewn_white, 4, "カットソー", "Cut and Sewn", EquipItemManager.ItemID_Upper.CutSewn_White, 20000, null, CutSewnWhite, EquipItemManager.FashionType.Girly, 7);
        itemUppers[17] = CreateItem_CutSewn_BASE(m_icon.cutSewn_black, 6, "カットソー(ブラック) ", "Cut and Sewn Black", EquipItemManager.ItemID_Upper.CutSewn_Black, 20000, null, CutSewnBlack, EquipItemManager.FashionType.Girly, 7);

        // Blouses go through the list builder because they show two cloth objects: the blouse mesh
        // and UniformRibon.
        itemUppers[18] = CreateItem_Blouse_BASE(m_icon.blouse_white, 6, "ブラウス(ホワイト)", "Blouse White", EquipItemManager.ItemID_Upper.Blouse_White, 30000, null, BlouseWhite, EquipItemManager.FashionType.Girly, 8);
        itemUppers[19] = CreateItem_Blouse_BASE(m_icon.blouse_stripe, 7, "ブラウス ストライプ", "Blouse Stripe", EquipItemManager.ItemID_Upper.Blouse_Stripe, 30000, null, BlouseStripe, EquipItemManager.FashionType.Girly, 8);
        itemUppers[20] = CreateItem_Blouse_BASE(m_icon.blouse_check, 7, "ブラウス チェック柄", "Blouse Plaid", EquipItemManager.ItemID_Upper.Blouse_Check, 30000, null, BlouseCheck, EquipItemManager.FashionType.Girly, 8);
        itemUppers[21] = CreateItem_Blouse_BASE(m_icon.blouse_navyDot, 8, "ブラウス ドット柄", "Blouse Dot", EquipItemManager.ItemID_Upper.Blouse_DotNavy, 30000, null, BlouseDotNavy, EquipItemManager.FashionType.Cool, 8);
        itemUppers[22] = CreateItem_Blouse_BASE(m_icon.blouse_borderWide, 9, "ブラウス ボーダー", "Blouse Border", EquipItemManager.ItemID_Upper.Blouse_Border, 50000, null, BlouseBorder, EquipItemManager.FashionType.Sexy, 8);

        // These builders take no arguments and set everything inline. Several of them override,
        // through an object initializer, the fashion type passed to their constructor.
        itemUppers[23] = CreateItem_KnitSweater();
        itemUppers[24] = CreateItem_KnitSweaterShort();
        itemUppers[25] = CreateItem_CasualJacket_Navy();
        itemUppers[26] = CreateItem_CardiganShirt();
        itemUppers[27] = CreateItem_Uniform();
        itemUppers[28] = CreateItem_Uniform_Extreme();
        itemUppers[29] = CreateItem_Suits_A();
        itemUppers[30] = CreateItem_Suits_B();
        itemUppers[31] = CreateItem_Suits_A_Gray();
        itemUppers[32] = CreateItem_Suits_B_Gray();
        itemUppers[33] = CreateItem_CasualJacket_A();
        itemUppers[34] = CreateItem_CasualJacket_B();
        itemUppers[35] = CreateItem_DenimJacket_Blue();
        itemUppers[36] = CreateItem_DenimJacket_LightBlue();
        itemUppers[37] = CreateItem_DenimJacket_Black();
        itemUppers[38] = CreateItem_JacketSpangleBlack();

        // UpperAll_BASE takes the object name directly, for tops that have no named helper of
        // their own.
        itemUppers[39] = CreateItem_UpperAll_BASE(m_icon.offShoulder_border, 10, "OffShoulderKnit", "オフショルダーニット", "OffShoulderKnit", EquipItemManager.ItemID_Upper.OffShoulderKnit_Border, 80000, null, OffShoulderKnit, EquipItemManager.FashionType.Sexy, 13);
        // The bikini top sits in the upper array, so it wears together with a bottom rather than
        // replacing it as the swimsuit onepieces do.
        itemUppers[40] = CreateItem_UpperAll_BASE(m_icon.bikiniTops_multiColor, 15, "BikiniTops", "ビキニトップス", "Bikini Tops", EquipItemManager.ItemID_Upper.BikiniTops_MultiColor, 150000, null, bikiniTopsMultiColor, EquipItemManager.FashionType.Sexy, 25);

        itemUppers[41] = CreateItem_UpperAll_BASE(m_icon.offShoulder_border, 5, "Camisole", "キャミソール", "Camisole", EquipItemManager.ItemID_Upper.Camisole, 100000, null, CamisoleDesign1, EquipItemManager.FashionType.Sexy, 20);


        // There are 26 onepieces. AllBodyOnepiece_BASE pairs the cloth with BodyAll. The set-up
        // builders instead list separate upper and lower body meshes, so that one item covers both
        // halves.
        itemOnepieces = new ItemOnepiece[26];
        // The nurse outfit's entries map to null, so equipping only switches NurseCloth and
        // BodyAll on, with their scene materials.
        itemOnepieces[0] = CreateItem_Nurse_pink();
        itemOnepieces[1] = CreateItem_Onepiece_Beige();
        itemOnepieces[2] = CreateItem_Onepiece_Black();
        // All-body onepieces take one material for the cloth; BodyAll is added with null, so the
        // body keeps its material.
        itemOnepieces[3] = CreateItem_AllBodyOnepiece_BASE(m_icon.onepiece_beige, 10, "OnepieceNoSleeve", "ノースリーブワンピース(ベージュ)", "NoSleeve Onepiece Beige", EquipItemManager.ItemID_Onepiece.NoSleeveOnepiece_Beige, 50000, noSleeveOnepiece_Beige, EquipItemManager.FashionType.All, 10);
        itemOnepieces[4] = CreateItem_AllBodyOnepiece_BASE(m_icon.onepiece_green, 12, "OnepieceNoSleeve", "ノースリーブワンピース(グリーン)", "NoSleeve Onepiece Green", EquipItemManager.ItemID_Onepiece.NoSleeveOnepiece_Green, 70000, noSleeveOnepiece_Green, EquipItemManager.FashionType.All, 20);

        // The set-ups are onepiece items, which makes HideItemOnlySameParts clear uppers and
        // bottoms when one goes on.
        itemOnepieces[5] = CreateItem_FormalSetUp();
        itemOnepieces[6] = CreateItem_FormalSetUp2();
        itemOnepieces[7] = CreateItem_FormalSetUp3();

        // The Darling knit entries list BodyUpperIn and BodyBottomAll rather than BodyAll, with
        // defaultLegTights on the lower body.
        itemOnepieces[8] = CreateItem_DarlingKnitOnepiece_White();
        itemOnepieces[9] = CreateItem_DarlingKnitOnepiece_Black();
        itemOnepieces[10] = CreateItem_DarlingKnitOnepiece_Red();
        itemOnepieces[11] = CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_blue, 16, "SwimSuits", "ビキニ水着(ブルー)", "Bikini Blue", EquipItemManager.ItemID_Onepiece.SwimSuits_Blue, 120000, swimSuitsBlue, EquipItemManager.FashionType.Cool, 30);
        itemOnepieces[12] = CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_black, 17, "SwimSuits", "ビキニ水着(ブラック)", "Bikini Black", EquipItemManager.ItemID_Onepiece.SwimSuits_Black, 150000, swimSuitsBlack, EquipItemManager.FashionType.Cool, 30);
        itemOnepieces[13] = CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_red, 18, "SwimSuits", "ビキニ水着(レッド)", "Bikini Red", EquipItemManager.ItemID_Onepiece.SwimSuits_Red, 150000, swimSuitsRed, EquipItemManager.FashionType.Sexy, 30);
        // The Harley style combines a T-shirt mesh and SuperShortPants under a single onepiece ID.
        itemOnepieces[14] = CreateItem_HarleyStyle();
        itemOnepieces[15] = CreateItem_AllBodyOnepiece_BASE(m_icon.onepiece_border, 11, "OnepieceNoSleeve", "ノースリーブワンピースA", "NoSleeve Onepiece Design A", EquipItemManager.ItemID_Onepiece.NoSleeveOnepiece_Border, 50000, noSleeveOnepiece_Design1, EquipItemManager.FashionType.All, 10);
        itemOnepieces[16] = CreateItem_AllBodyOnepiece_BASE(m_icon.onepiece_design1, 15, "OnepieceNoSleeve", "ノースリーブワンピースB", "NoSleeve Onepiece B", EquipItemManager.ItemID_Onepiece.NoSleeveOnepiece_Design1, 90000, noSleeveOnepiece_Design2, EquipItemManager.FashionType.All, 20);
        itemOnepieces[17] = CreateItem_AllBodyOnepiece_BASE(m_icon.sexyOnepiece_black, 20, "SexyOnepiece", "セクシーワンピース ブラック", "Sexy Onepiece Black", EquipItemManager.ItemID_Onepiece.SexyOnepiece_Black, 200000, noSleeveOnepiece_Black, EquipItemManager.FashionType.Sexy, 40);
        itemOnepieces[18] = CreateItem_AllBodyOnepiece_BASE(m_icon.sexyOnepiece_red, 21, "SexyOnepiece", "セクシーワンピース レッド", "Sexy Onepiece Red", EquipItemManager.ItemID_Onepiece.SexyOnepiece_Red, 200000, noSleeveOnepiece_Red, EquipItemManager.FashionType.Sexy, 40);
        itemOnepieces[19] = CreateItem_OnepieceMiniSkirt();
        itemOnepieces[20] = CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_flower, 13, "SwimSuits", "ビキニ水着 花柄A", "Bikini Design A", EquipItemManager.ItemID_Onepiece.Bikini_FlowerWhite, 120000, bikiniFlowerWhite, EquipItemManager.FashionType.Girly, 30);
        itemOnepieces[21] = CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_redStarStripe, 17, "SwimSuits", "ビキニ水着 デザインC", "Bikini Design C", EquipItemManager.ItemID_Onepiece.Bikini_RedStarStripe, 170000, bikiniRedStarStripe, EquipItemManager.FashionType.Sexy, 35);
        itemOnepieces[22] = CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_flowerMarimeco, 20, "SwimSuits", "ビキニ水着 花柄B", "Bikini Design B", EquipItemManager.ItemID_Onepiece.Bikini_FlowerMarimeco, 200000, bikiniFlowerMarimeco, EquipItemManager.FashionType.Girly, 40);
        itemOnepieces[23] = CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_multiColorBorder, 22, "SwimSuits", "ビキニ水着 デザインD", "Bikini Design D", EquipItemManager.ItemID_Onepiece.Bikini_MultiColorBorder, 220000, bikiniMultiColorBorder, EquipItemManager.FashionType.Cool, 40);
        itemOnepieces[24] = CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_pink, 23, "SwimSuits", "ビキニ水着(ピンク)", "Bikini Pink", EquipItemManager.ItemID_Onepiece.Bikini_Pink, 220000, bikiniPink, EquipItemManager.FashionType.Sexy, 50);
        itemOnepieces[25] = CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_gold, 25, "SwimSuits", "ビキニ水着(ゴールド)", "Bikini Gold", EquipItemManager.ItemID_Onepiece.Bikini_Gold, 220000, bikiniGold, EquipItemManager.FashionType.Sexy, 50);

        // There are 37 bottoms. Skirts built on BodyBottomAll take a leg material such as
        // defaultLegTights or blackLegTights as the body texture. Skinny pants use BodyBottomIn
        // with no body material.
        itemBottoms = new ItemBottom[37];
        // Slot 0 is the starter bottom seeded by SetItem4FirstLaunch, and its price is 0.
        itemBottoms[0] = CreateItem_BottomAll_BASE(m_icon.shortPants, 1, "SportsPants", "スポーツパンツ", "SportPants", EquipItemManager.ItemID_Bottom.SportPants, 0, defaultLegTights, null, EquipItemManager.FashionType.All, 0);
        itemBottoms[1] = CreateItem_BottomAll_BASE(m_icon.shortDenim, 5, "ShortDenim", "ショートデニム", "Short Denim", EquipItemManager.ItemID_Bottom.ShortDenim, 35000, defaultLegTights, null, EquipItemManager.FashionType.Sexy, 6);
        itemBottoms[2] = CreateItem_PleatedSkirt_BASE(m_icon.pleatedSkirt_blue, 3, "プリーツスカート(ブルー)", "PleatedSkirt Blue", EquipItemManager.ItemID_Bottom.Skirt_Normal_Blue, 40000, defaultLegTights, skirtSoxBlue, EquipItemManager.FashionType.Girly, 7);
        itemBottoms[3] = CreateItem_PleatedSkirt_BASE(m_icon.pleatedSkirt_red, 4, "プリーツスカート(レッド)", "PleatedSkirt Red", EquipItemManager.ItemID_Bottom.Skirt_Normal_Red, 40000, defaultLegTights, skirtSoxRed, EquipItemManager.FashionType.Girly, 7);
        // The high-waist skirt reuses the suitsSkirtBlack material on its own HighWaistSkirt mesh.
        itemBottoms[4] = CreateItem_HighWaistSkirt_BASE(m_icon.highWaistSkirt, 8, "ハイウエストスカート", "HighWaist Skirt", EquipItemManager.ItemID_Bottom.HighWaistSkirt, 30000, defaultLegTights, suitsSkirtBlack, EquipItemManager.FashionType.Cool, 10);
        itemBottoms[5] = CreateItem_PleatedSkirt_BASE(m_icon.pleatedSkirt_redWithTights, 8, "プリーツスカート 黒タイツ", "PleatedSkirt With Tights", EquipItemManager.ItemID_Bottom.SkirtWithTights, 50000, blackLegTights, skirtSoxRed, EquipItemManager.FashionType.Girly, 10);
        itemBottoms[6] = CreateItem_TightSkirt_BASE(m_icon.tightSkirt_black, 3, "タイトスカート(ブラック)", "Tight Skirt Black", EquipItemManager.ItemID_Bottom.SuitsSkirt, 30000, null, suitsSkirtBlack, EquipItemManager.FashionType.Cool, 4);
        // Skinny pants carry their colour in the cloth material, so each colour needs its own
        // Inspector slot.
        itemBottoms[7] = CreateItem_SkinnyDenim_BASE(m_icon.skinnyDenim_white, 3, "スキニーパンツ(ホワイト)", "SkinnyPants White", EquipItemManager.ItemID_Bottom.SkinnyDenim_White, 50000, null, skinnyWhite, EquipItemManager.FashionType.Cool, 10);
        // The ankle-cut variant shares skinnyWhite with the entry above but uses the
        // SkinnyDenimLowCut mesh.
        itemBottoms[8] = CreateItem_SkinnyDenimLowCut_BASE(m_icon.skinnyDenim_white, 5, "アンクルカット スキニーパンツ(ホワイト)", "SkinnyPants AnkleCut White", EquipItemManager.ItemID_Bottom.SkinnyDenimAnkleCut_White, 50000, null, skinnyWhite, EquipItemManager.FashionType.Cool, 10);
        itemBottoms[9] = CreateItem_HighWaistFlareSkirt_BASE(m_icon.skirt_redFlower, 7, "ハイウエスト フレアスカート(赤い花柄)", "HighWaist FlareSkirt RedFlower", EquipItemManager.ItemID_Bottom.HighWaistFlareSkirt_RedFlower, 40000, null, flareSkirtRedFlower, EquipItemManager.FashionType.Girly, 10);
        itemBottoms[10] = CreateItem_HighWaistFlareSkirt_BASE(m_icon.skirt_blueFlower, 8, "ハイウエスト フレアスカート(青い花柄)", "HighWaist FlareSkirt BlueFlower", EquipItemManager.ItemID_Bottom.HighWaistFlareSkirt_BlueFlower, 40000, null, flareSkirtBlueFlower, EquipItemManager.FashionType.Girly, 10);
        itemBottoms[11] = CreateItem_FlareSkirt_BASE(m_icon.flareSkirt_blue, 10, "フレアスカート(ブルー)", "FlareSkirt Blue", EquipItemManager.ItemID_Bottom.FlareSkirt_Skyblue, 50000, defaultLegTights, flareSkirtSkyblue, EquipItemManager.FashionType.Girly, 10);
        itemBottoms[12] = CreateItem_FlareSkirt_BASE(m_icon.flareSkirt_red, 11, "フレアスカート(レッド)", "FlareSkirt CrimsonRed", EquipItemManager.ItemID_Bottom.FlareSkirt_CrimsonRed, 50000, defaultLegTights, flareSkirtCrimsonRed, EquipItemManager.FashionType.Girly, 10);
        itemBottoms[13] = CreateItem_FlareSkirt_BASE(m_icon.flareSkirt_white, 10, "フレアスカート(ホワイト)", "FlareSkirt White", EquipItemManager.ItemID_Bottom.FlareSkirt_White, 50000, defaultLegTights, flareSkirtWhite, EquipItemManager.FashionType.Girly, 10);
        itemBottoms[14] = CreateItem_TightSkirt_BASE(m_icon.tightSkirt_gray, 4, "タイトスカート(グレー)", "Tight Skirt Gray", EquipItemManager.ItemID_Bottom.SuitsSkirt_Gray, 30000, null, suitsSkirtGray, EquipItemManager.FashionType.Cool, 5);

        itemBottoms[15] = CreateItem_PleatedSkirt_BASE(m_icon.pleatedSkirt_design1, 5, "プリーツスカートA", "Pleated Skirt A", EquipItemManager.ItemID_Bottom.PleatedSkirt_Design1_White, 50000, defaultLegTights, pleatedSkirt_Design1_White, EquipItemManager.FashionType.Girly, 10);
        itemBottoms[16] = CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design1, 9, "タイトスカートA", "Tight Skirt A", EquipItemManager.ItemID_Bottom.TightSkirtDesign1, 50000, defaultLegTights, TightSkirtDesign1, EquipItemManager.FashionType.Sexy, 12);
        itemBottoms[17] = CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design2, 9, "タイトスカートB", "Tight Skirt B", EquipItemManager.ItemID_Bottom.TightSkirtDesign2, 50000, defaultLegTights, TightSkirtDesign2, EquipItemManager.FashionType.Sexy, 12);
        itemBottoms[18] = CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design3, 10, "タイトスカートC", "Tight Skirt C", EquipItemManager.ItemID_Bottom.TightSkirtDesign3, 50000, defaultLegTights, TightSkirtDesign3, EquipItemManager.FashionType.Sexy, 12);
        itemBottoms[19] = CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design4, 10, "タイトスカートD", "Tight Skirt D", EquipItemManager.ItemID_Bottom.TightSkirtDesign4, 50000, defaultLegTights, TightSkirtDesign4, EquipItemManager.FashionType.Cool, 12);
        itemBottoms[20] = CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design5, 11, "タイトスカートE", "Tight Skirt E", EquipItemManager.ItemID_Bottom.TightSkirtDesign5, 50000, defaultLegTights, TightSkirtDesign5, EquipItemManager.FashionType.Cool, 12);
        itemBottoms[21] = CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design6, 12, "タイトスカートF", "Tight Skirt F", EquipItemManager.ItemID_Bottom.TightSkirtDesign6, 50000, defaultLegTights, TightSkirtDesign6, EquipItemManager.FashionType.Cool, 12);
        itemBottoms[22] = CreateItem_FlareSkirt_BASE(m_icon.flareSkirt_border, 5, "フレアスカートA", "FlareSkirt A", EquipItemManager.ItemID_Bottom.FlareSkirtDesign1, 50000, defaultLegTights, flareSkirt_Design1, EquipItemManager.FashionType.Girly, 12);
        itemBottoms[23] = CreateItem_SkinnyDenim_BASE(m_icon.skinnyDenim_black, 5, "スキニーパンツ(ブラック)", "SkinnyPants Black", EquipItemManager.ItemID_Bottom.SkinnyDenim_Black, 50000, null, skinnyBlack, EquipItemManager.FashionType.Cool, 15);
        itemBottoms[24] = CreateItem_SkinnyDenim_BASE(m_icon.skinnyDenimAnkleCut_blue, 2, "スキニーパンツ(ブルー)", "SkinnyPants Blue", EquipItemManager.ItemID_Bottom.SkinnyDenim_Blue, 50000, null, skinnyBlue, EquipItemManager.FashionType.Cool, 15);
        itemBottoms[25] = CreateItem_SkinnyDenim_BASE(m_icon.skinnyDenim_green, 5, "スキニーパンツ(グリーン)", "SkinnyPants Green", EquipItemManager.ItemID_Bottom.SkinnyDenim_Green, 50000, null, skinnyGreen, EquipItemManager.FashionType.Cool, 15);
        itemBottoms[26] = CreateItem_SkinnyDenim_BASE(m_icon.skinnyDenimAnkleCut_red, 10, "スキニーパンツ(レッド)", "SkinnyPants Red", EquipItemManager.ItemID_Bottom.SkinnyDenim_Red, 50000, null, skinnyRed, EquipItemManager.FashionType.Cool, 15);
        itemBottoms[27] = CreateItem_SkinnyDenimLowCut_BASE(m_icon.skinnyDenim_black, 5, "アンクルカット スキニーパンツ(ブラック)", "SkinnyPants AnkleCut Black", EquipItemManager.ItemID_Bottom.SkinnyDenimAnkleCut_Black, 50000, null, skinnyBlack, EquipItemManager.FashionType.Cool, 15);
        itemBottoms[28] = CreateItem_SkinnyDenimLowCut_BASE(m_icon.skinnyDenimAnkleCut_blue, 3, "アンクルカット スキニーパンツ(ブルー)", "SkinnyPants AnkleCut Blue", EquipItemManager.ItemID_Bottom.SkinnyDenimAnkleCut_Blue, 50000, null, skinnyBlue, EquipItemManager.FashionType.Cool, 15);
        itemBottoms[29] = CreateItem_SkinnyDenimLowCut_BASE(m_icon.skinnyDenimAnkleCut_green, 10, "アンクルカット スキニーパンツ(グリーン)", "SkinnyPants AnkleCut Green", EquipItemManager.ItemID_Bottom.SkinnyDenimAnkleCut_Green, 50000, null, skinnyGreen, EquipItemManager.FashionType.Cool, 15);
        itemBottoms[30] = CreateItem_SkinnyDenimLowCut_BASE(m_icon.skinnyDenimAnkleCut_red, 10, "アンクルカット スキニーパンツ(レッド)", "SkinnyPants AnkleCut Red", EquipItemManager.ItemID_Bottom.SkinnyDenimAnkleCut_Red, 50000, null, skinnyRed, EquipItemManager.FashionType.Cool, 15);
        itemBottoms[31] = CreateItem_PleatedSkirt_BASE(m_icon.pleatedSkirt_blueWhiteLine, 15, "プリーツスカート ブルーボーダー", "Pleated Skirt Blue Border", EquipItemManager.ItemID_Bottom.pleatedSkirt_BlueWhiteBorder, 50000, defaultLegTights, pleatedSkirt_BlueWhiteBorder, EquipItemManager.FashionType.Girly, 12);
        itemBottoms[32] = CreateItem_PleatedSkirt_BASE(m_icon.pleatedSkirt_redWhiteLine, 15, "プリーツスカート レッドボーダー", "Pleated Skirt Red Border", EquipItemManager.ItemID_Bottom.pleatedSkirt_RedWhiteBorder, 50000, defaultLegTights, pleatedSkirt_RedWhiteBorder, EquipItemManager.FashionType.Girly, 12);
        itemBottoms[33] = CreateItem_TightSkirt_BASE(m_icon.denimSkirt_blue, 5, "デニムスカート(ブルー)", "Denim Skirt Blue", EquipItemManager.ItemID_Bottom.DenimSkirt_Blue, 50000, defaultLegTights, TightSkirtDenim_Blue, EquipItemManager.FashionType.Sexy, 12);
        itemBottoms[34] = CreateItem_TightSkirt_BASE(m_icon.denimSkirt_lightBlue, 5, "デニムスカート(ライトブルー)", "Denim Skirt LightBlue", EquipItemManager.ItemID_Bottom.DenimSkirt_LightBlue, 50000, defaultLegTights, TightSkirtDenim_LightBlue, EquipItemManager.FashionType.Sexy, 12);
        itemBottoms[35] = CreateItem_TightSkirt_BASE(m_icon.denimSkirt_black, 5, "デニムスカート(ブラック)", "Denim Skirt Black", EquipItemManager.ItemID_Bottom.DenimSkirt_Black, 50000, defaultLegTights, TightSkirtDenim_Black, EquipItemManager.FashionType.Sexy, 12);
        itemBottoms[36] = CreateItem_TightSkirt_BASE(m_icon.tightSkirt_spangleBlack, 12, "タイトスカート スパンコールブラック", "Tight Skirt SpangleBlack", EquipItemManager.ItemID_Bottom.TightSkirt_SpangleBlack, 50000, defaultLegTights, TightSkirtSpangleBlack, EquipItemManager.FashionType.Cool, 12);


        // There are 15 shoes. A null material, as for the running shoes, shows the mesh with the
        // material it already has.
        itemShoess = new ItemShoes[15];
        // Slot 0 is the starter shoe that SetItem4FirstLaunch owns, wears and unlocks.
        itemShoess[0] = CreateItem_Shoes_BASE(m_icon.heel_black, 1, "Heel", "ヒール(ブラック)", "Heel Black", EquipItemManager.ItemID_Shoes.Heel_Black, 5000, heelBlack, EquipItemManager.FashionType.All, 2);
        itemShoess[1] = CreateItem_Shoes_BASE(m_icon.heel_red, 3, "Heel", "ヒール(レッド)", "Heel Red", EquipItemManager.ItemID_Shoes.Heel_Red, 20000, heelRed, EquipItemManager.FashionType.Sexy, 5);
        itemShoess[2] = CreateItem_Shoes_BASE(m_icon.shortBoots, 6, "ShortBoot", "ショートブーツ", "Short Boots", EquipItemManager.ItemID_Shoes.ShortBoots, 30000, DetailBoots, EquipItemManager.FashionType.Cool, 5);
        itemShoess[3] = CreateItem_Shoes_BASE(m_icon.middleBoots, 10, "ShortBoot", "ミドルブーツ", "Middle Boots", EquipItemManager.ItemID_Shoes.MiddleBoots, 45000, DetailBoots, EquipItemManager.FashionType.All, 7);
        itemShoess[4] = CreateItem_Shoes_BASE(m_icon.runnningShoes, 1, "RunningShoes", "スニーカー(ホワイト)", "Runnning Shoes", EquipItemManager.ItemID_Shoes.RunningShoes, 15000, null, EquipItemManager.FashionType.Girly, 3);
        // The loafer builders list two meshes each, so sock and shoe are shown and hidden
        // together.
        itemShoess[5] = CreateItem_Rofa_LowSox();
        itemShoess[6] = CreateItem_Rofa_HighSox();

        itemShoess[7] = CreateItem_Shoes_BASE(m_icon.mule_white, 5, "Mule", "ミュール(ホワイト)", "Mule White", EquipItemManager.ItemID_Shoes.Mule_White, 40000, Mule_White, EquipItemManager.FashionType.Sexy, 10);
        itemShoess[8] = CreateItem_Shoes_BASE(m_icon.mule_blue, 7, "Mule", "ミュール(ブルー)", "Mule Blue", EquipItemManager.ItemID_Shoes.Mule_Blue, 40000, Mule_Blue, EquipItemManager.FashionType.Cool, 10);
        itemShoess[9] = CreateItem_Shoes_BASE(m_icon.leatherBoots_black, 8, "Boots", "レザーブーツ(ブラック)", "LeatherBoots Black", EquipItemManager.ItemID_Shoes.Boots_Black, 40000, LeatherBoots_Black, EquipItemManager.FashionType.All, 5);
        itemShoess[10] = CreateItem_Shoes_BASE(m_icon.leatherBoots_white, 10, "Boots", "レザーブーツ(ホワイト)", "LeatherBoots White", EquipItemManager.ItemID_Shoes.Boots_White, 40000, LeatherBoots_White, EquipItemManager.FashionType.All, 5);
        itemShoess[11] = CreateItem_Shoes_BASE(m_icon.gladiatorSandal_brown, 4, "GladiatorSandal", "グラディエーターサンダル(ブラウン)", "GladiatorSandal Brown", EquipItemManager.ItemID_Shoes.GladiatorSandal_Brown, 50000, GladiatorSandal_Brown, EquipItemManager.FashionType.Sexy, 12);
        itemShoess[12] = CreateItem_Shoes_BASE(m_icon.gladiatorSandal_black, 11, "GladiatorSandal", "グラディエーターサンダル(ブラック)", "GladiatorSandal Black", EquipItemManager.ItemID_Shoes.GladiatorSandal_Black, 50000, GladiatorSandal_Black, EquipItemManager.FashionType.Cool, 12);
        itemShoess[13] = CreateItem_Rofa_WhiteSox();
        itemShoess[14] = CreateItem_Rofa_WhiteHighSox();


        // Handbags are built field by field on the parameterless constructor, so none of them can
        // be moved or tinted.
        itemHandBags = new ItemHandBag[6];
        itemHandBags[0] = CreateItem_HandBag_TypeA_Orange();
        itemHandBags[1] = CreateItem_HandBag_TypeA_PinkBlack();
        itemHandBags[2] = CreateItem_HandBag_TypeA_WhiteBlack();
        itemHandBags[3] = CreateItem_HandBag_TypeA_GreenPink();
        itemHandBags[4] = CreateItem_HandBag_TypeB_PurpleCoverPink();
        itemHandBags[5] = CreateItem_HandBag_TypeB_BlueCoverGreen();
        //================================目の色変更 
        itemEyeContacts = new ItemEyeContact[4];
        // Eye colour items swap the material on both eyeball meshes. Slot 0 is the starter.
        itemEyeContacts[0] = CreateItem_ColorEye_Brown();
        itemEyeContacts[1] = CreateItem_ColorEye_Blue();
        itemEyeContacts[2] = CreateItem_ColorEye_Gold();
        itemEyeContacts[3] = CreateItem_ColorEye_Green();

        //================================メガネ or サングラスの色変更
        itemEyeWares = new ItemEyeWare[6];
        // Eyewear is built with canMove true, so a saved custom pose is applied to the glasses
        // mesh whenever the item is equipped.
        itemEyeWares[0] = CreateItem_Glasses_TypeA_Black();
        itemEyeWares[1] = CreateItem_Glasses_TypeA_Red();
        itemEyeWares[2] = CreateItem_SunGlasses_TypeA_White();
        itemEyeWares[3] = CreateItem_SunGlasses_TypeB_White();
        itemEyeWares[4] = CreateItem_Glasses_TypeB_Black();
        itemEyeWares[5] = CreateItem_Glasses_TypeB_Red();

        //================================眉毛の変更
        itemEyebrows = new ItemEyebrow[4];
        // Each eyebrow type shows a different mesh rather than a different material. Slot 0 is the
        // starter.
        itemEyebrows[0] = CreateItem_EyeBlowTypeA();
        itemEyebrows[1] = CreateItem_EyeBlowTypeB();
        itemEyebrows[2] = CreateItem_EyeBlowTypeC();
        itemEyebrows[3] = CreateItem_EyeBlowTypeD();

        //================================顔の変更(目・口など)
        itemFaces = new ItemFace[4];
        // Face, eye-shadow and lip items all target FaceMorph_Main but write different material
        // slots: 0, 1 and 2, fixed by each class's constructor.
        itemFaces[0] = CreateItem_FaceMakeTypeA();
        itemFaces[1] = CreateItem_FaceMakeTypeB();
        itemFaces[2] = CreateItem_FaceMakeTypeC();
        itemFaces[3] = CreateItem_FaceMakeTypeD();

        // Slot 0 of eye shadows is the "none" look, which still assigns its own material to slot
        // 1.
        itemFaceEyeShadows = new ItemFaceEyeShadow[4];
        itemFaceEyeShadows[0] = CreateItem_Face_EyeShadow_None();
        itemFaceEyeShadows[1] = CreateItem_Face_EyeShadow_Black();
        itemFaceEyeShadows[2] = CreateItem_Face_EyeShadow_Purple();
        itemFaceEyeShadows[3] = CreateItem_Face_EyeShadow_SkyBlue();

        // Slot 0 of lips is the starter that SetItem4FirstLaunch owns and wears.
        itemFaceLips = new ItemFaceLip[4];
        itemFaceLips[0] = CreateItem_Face_Lip_LightPink();
        itemFaceLips[1] = CreateItem_Face_Lip_Red();
        itemFaceLips[2] = CreateItem_Face_Lip_Pink();
        itemFaceLips[3] = CreateItem_Face_Lip_RedBig();
        itemAccessories = new ItemAccessory[0];
    }
    /// <summary>
    /// Hide all same parts.
    /// </summary>
    private void HideAllHats()
    {
        // Hide runs HideOrEquip(false). Besides deactivating each listed object, it still assigns
        // the item's material, tint and pose.
        foreach (var item in itemHats)
        {
            item.Hide();
        }
    }
    /// <summary>
    /// This is the public counterpart of the private per-part hides and accepts any item array. A
    /// null array throws in the foreach.
    /// </summary>
    public void HideAllTargetItems(IItem[] items)
    {
        foreach (var item in items)
        {
            item.Hide();
        }
    }
    /// <summary>
    /// Hide all same parts.
    /// </summary>
    private void HideAllUppers()
    {
        // Used alone for an Upper change and alongside the other hides for a Onepiece change.
        foreach (var item in itemUppers)
        {
            item.Hide();
        }
    }

    /// <summary>
    /// Hide all same parts.
    /// </summary>
    private void HideAllBottoms()
    {
        foreach (var item in itemBottoms)
        {
            item.Hide();
        }
    }

    /// <summary>
    /// Hide all same parts.
    /// </summary>
    private void HideAllOnepiece()
    {
        // Full hide, body meshes included; used when a onepiece replaces another and by
        // LoadAllNowEquip.
        foreach (var item in itemOnepieces)
        {
            item.Hide();
        }
    }
    /// <summary>
    /// Used when separates replace a onepiece, so only the onepiece's clothing disappears.
    /// </summary>
    private void HideAllOnepieceOnlyCloth()
    {
        foreach (var item in itemOnepieces)
        {
            // HideExcludeBody assigns no material or pose; it only deactivates.
            item.HideExcludeBody();
        }
    }
    /// <summary>
    /// Is this game object for body.
    /// </summary>
    public static bool IsUpperBodyObject(string objName)
    {
        // Names of the torso body meshes; BodyAll counts here as well. The comparisons are ordinal
        // and case-sensitive, so a renamed mesh stops being treated as body.
        return (objName.Equals("BodyAll")
            || objName.Equals("BodyIn")
            || objName.Equals("BodyUpperIn")
            || objName.Equals("BodyUpperAll")
            || objName.Equals("BodyUpperInLong"));
    }
    public static bool IsBodyObject(string objName)
    {
        // Accepts seven names: the five upper names plus BodyBottomIn and BodyBottomAll.
        // HideExcludeBody uses it to leave body meshes alone.
        return (objName.Equals("BodyIn")
            || IsUpperBodyObject(objName)
            || objName.Equals("BodyBottomIn")
            || objName.Equals("BodyBottomAll")
            );
    }
    public static bool IsAllOfBodyObject(string objName)
    {
        // Accepts the same seven names as IsBodyObject. HideOrEquip uses it to skip tinting, and
        // HideOnlyBody uses it to choose what to switch off.
        return (objName.Equals("BodyAll")
            || objName.Equals("BodyIn")
            || IsUpperBodyObject(objName)
            || objName.Equals("BodyBottomIn")
            || objName.Equals("BodyBottomAll")
            );
    }
    /// <summary>
    /// Is this game object for face.
    /// </summary>
    public static bool IsFaceObject(string objName)
    {
        // Only the single shared face mesh counts, and only HideOnlyFaceAndBody uses this test.
        return objName.Equals("FaceMorph_Main");
    }

    private void HideAllShoess()
    {
        foreach (var item in itemShoess)
        {
            item.Hide();
        }
    }

    private void HideAllFaces()
    {
        foreach (var item in itemFaces)
        {
            item.Hide();
        }
    }

    private void HideAllFaceEyeShadows()
    {
        foreach (var item in itemFaceEyeShadows)
        {
            item.Hide();
        }
    }

    private void HideAllFaceLips()
    {
        foreach (var item in itemFaceLips)
        {
            item.Hide();
        }
    }

    private void HideAllAccessories()
    {
        foreach (var item in itemAccessories)
        {
            item.Hide();
        }
    }

    private void HideAllHairs()
    {
        foreach (var item in itemHairs)
        {
            item.Hide();
        }
    }

    private void HideAllHairBacks()
    {
        foreach (var item in itemHairBacks)
        {
            item.Hide();
        }
    }

    private void HideAllEyeWares()
    {
        foreach (var item in itemEyeWares)
        {
            item.Hide();
        }
    }

    private void HideAllEyeContacts()
    {
        foreach (var item in itemEyeContacts)
        {
            item.Hide();
        }
    }

    private void HideAllEyebrows()
    {
        foreach (var item in itemEyebrows)
        {
            item.Hide();
        }
    }

    private void HideAllHandBags()
    {
        foreach (var item in itemHandBags)
        {
            item.Hide();
        }
    }

    #endregion


    #region Create Item Parts Base
    /// <summary>
    /// Builds a hat listing one object. IsUnlock = false writes nothing, since the setter stores
    /// only true. CanMove stays false, unlike the nurse cap.
    /// </summary>
    private ItemHat CreateItem_Hat_BASE(Sprite icon, int unlockLv, string objectName, string nameJpn, string nameEng, EquipItemManager.ItemID_Hat id, int price, Material texture, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        ItemHat item = new ItemHat();
        item.Icon = icon;
        item.ItemNameJapanese = nameJpn;
        item.ItemNameEnglish = nameEng;
        item.ItemPrice = price;
        item.ItemID = (int)id;
        // This fresh dictionary replaces the empty one that ItemBase starts with.
        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add(objectName, texture);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.FashionType = type;
        item.FashionTypeValue = fashionTypeVal;
        item.ItemUnlockLevel = unlockLv;

        return item;
    }
    /// <summary>
    /// Fixes the mesh to T-Shirt and the body to BodyUpperAll through UpperAll_BASE.
    /// </summary>
    private ItemUpper CreateItem_TShirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_UpperAll_BASE(icon, unlockLv, "T-Shirt", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }
    /// <summary>
    /// Fixes the mesh to Y-ShirtLong on the BodyUpperInLong body.
    /// </summary>
    private ItemUpper CreateItem_YShirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_UpperInLong_BASE(icon, unlockLv, "Y-ShirtLong", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }

    /// <summary>
    /// The BodyUpperInLong body mesh is added first, then the blouse and the ribbon.
    /// </summary>
    private ItemUpper CreateItem_Blouse_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        Dictionary<string, Material> listObj = new Dictionary<string, Material>();
        listObj.Add("Y-ShirtBlouse", textureCloth);
        // The ribbon maps to null, so equipping only changes its visibility.
        listObj.Add("UniformRibon", null);
        return CreateItemUpper_ListItem_BASE(icon, unlockLv, "BodyUpperInLong", listObj, nameJpn, nameEng, id, price, textureBody, type, fashionTypeVal);
    }

    /// <summary>
    /// Uses the NoSleeveShirt mesh on BodyUpperAll.
    /// </summary>
    private ItemUpper CreateItem_NoSleeveShirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_UpperAll_BASE(icon, unlockLv, "NoSleeveShirt", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }

    /// <summary>
    /// Uses the CutSewn mesh on BodyUpperAll.
    /// </summary>
    private ItemUpper CreateItem_CutSewn_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_UpperAll_BASE(icon, unlockLv, "CutSewn", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }

    /// <summary>
    /// BodyAll is added before the cloth. Dictionary.Add throws if objName is also BodyAll.
    /// </summary>
    private ItemOnepiece CreateItem_AllBodyOnepiece_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Onepiece id, int price, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        ItemOnepiece item = new ItemOnepiece();
        item.Icon = icon;
        item.ItemNameJapanese = nameJpn;
        item.ItemNameEnglish = nameEng;
        item.ItemPrice = price;
        item.ItemID = (int)id;
        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        // BodyAll maps to null, so equipping shows the full body mesh with its current material.
        dicItem_NameAndMaterial.Add("BodyAll", null);
        dicItem_NameAndMaterial.Add(objName, textureCloth);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.FashionType = type;
        item.FashionTypeValue = fashionTypeVal;
        item.IsUnlock = false;
        item.ItemUnlockLevel = unlockLv;

        return item;
    }

    /// <summary>
    /// The parameter order differs from CreateItemUpper_OneItem_BASE, which takes bodyObjName
    /// before unlockLv.
    /// </summary>
    private ItemBottom CreateItemBottom_OneItem_BASE(Sprite icon, int unlockLv, string bodyObjName, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        ItemBottom item = new ItemBottom();
        item.Icon = icon;
        item.ItemNameJapanese = nameJpn;
        item.ItemNameEnglish = nameEng;
        item.ItemPrice = price;
        item.ItemID = (int)id;
        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add(bodyObjName, textureBody);
        dicItem_NameAndMaterial.Add(objName, textureCloth);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = unlockLv;
        item.FashionType = type;
        item.FashionTypeValue = fashionTypeVal;
        return item;
    }
    /// <summary>
    /// Entries are the body mesh then one cloth mesh; both may carry a material.
    /// </summary>
    private ItemUpper CreateItemUpper_OneItem_BASE(Sprite icon, string bodyObjName, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        ItemUpper item = new ItemUpper();
        item.Icon = icon;
        item.ItemNameJapanese = nameJpn;
        item.ItemNameEnglish = nameEng;
        item.ItemPrice = price;
        item.ItemID = (int)id;
        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add(bodyObjName, textureBody);
        dicItem_NameAndMaterial.Add(objName, textureCloth);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = unlockLv;
        item.FashionType = type;
        item.FashionTypeValue = fashionTypeVal;
        return item;
    }
    /// <summary>
    /// Copies lstObj after the body entry. A key in lstObj equal to bodyObjName makes Add throw.
    /// </summary>
    private ItemUpper CreateItemUpper_ListItem_BASE(Sprite icon, int unlockLv, string bodyObjName, Dictionary<string, Material> lstObj, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        ItemUpper item = new ItemUpper();
        item.Icon = icon;
        item.ItemNameJapanese = nameJpn;
        item.ItemNameEnglish = nameEng;
        item.ItemPrice = price;
        item.ItemID = (int)id;
        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add(bodyObjName, textureBody);
        // Entries keep lstObj's enumeration order after the body mesh, and HideOrEquip visits them
        // in that order.
        foreach (KeyValuePair<string, Material> entry in lstObj)
        {
            dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
        }
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = unlockLv;
        item.FashionType = type;
        item.FashionTypeValue = fashionTypeVal;
        return item;
    }
    /// <summary>
    /// Pairs the cloth with BodyUpperAll.
    /// </summary>
    private ItemUpper CreateItem_UpperAll_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItemUpper_OneItem_BASE(icon, "BodyUpperAll", unlockLv, objName, nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }
    /// <summary>
    /// Pairs the cloth with BodyUpperIn.
    /// </summary>
    private ItemUpper CreateItem_UpperIn_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItemUpper_OneItem_BASE(icon, "BodyUpperIn", unlockLv, objName, nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }
    /// <summary>
    /// Pairs the cloth with BodyUpperInLong.
    /// </summary>
    private ItemUpper CreateItem_UpperInLong_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItemUpper_OneItem_BASE(icon, "BodyUpperInLong", unlockLv, objName, nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }
    /// <summary>
    /// Pairs the cloth with BodyBottomAll, the body mesh used by skirts and shorts.
    /// </summary>
    private ItemBottom CreateItem_BottomAll_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItemBottom_OneItem_BASE(icon, unlockLv, "BodyBottomAll", objName, nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }
    /// <summary>
    /// Pairs the cloth with BodyBottomIn, the body mesh used by skinny pants.
    /// </summary>
    private ItemBottom CreateItem_BottomIn_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItemBottom_OneItem_BASE(icon, unlockLv, "BodyBottomIn", objName, nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }
    #endregion

    /// <summary>
    /// Uses the parameterless constructor and sets fields afterwards. It has no icon and no fashion
    /// value, so wearing it leaves the totals unchanged.
    /// </summary>
    private ItemHat CreateItem_NurseCap()
    {
        ItemHat item = new ItemHat();
        item.ItemNameJapanese = "ナースキャップ";
        item.ItemNameEnglish = "NurseCap";
        item.ItemPrice = 10000;
        item.ItemID = (int)EquipItemManager.ItemID_Hat.NurseCap;
        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("NurseCap", null);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = 7;
        // Marks the cap as movable, so HideOrEquip applies a saved, non-zero custom pose to the
        // NurseCap mesh.
        item.CanMove = true;
        // The cap's mesh must exist under targetGameObject; its transform is read for the default
        // pose below.
        Transform nurseCap = targetGameObject.FindDeep("NurseCap", true).transform;
        // In a save with no poses for this ID, both sides read as zero and the scene pose becomes
        // the default. Once a custom pose is stored the two differ, and the default is left
        // untouched.
        if (item.DefaultItemPosition == item.CustomItemPosition && item.DefaultItemRotation.Equals(item.CustomItemRotation))
        {
            item.DefaultItemPosition = nurseCap.localPosition;
            item.DefaultItemRotation = nurseCap.localRotation;
        }
        return item;
    }
    /// <summary>
    /// The object initializer runs after the constructor, so the values set in it replace what the
    /// constructor set. No Icon is set, so this item keeps a null icon.
    /// </summary>
    private ItemOnepiece CreateItem_Nurse_pink()
    {
        return new ItemOnepiece(
"ナース",
"Nurse",
20000,
EquipItemManager.ItemID_Onepiece.Nurse_Pink,
new Dictionary<string, Material> { { "BodyAll", null }, { "NurseCloth", null } })
        {
            IsUnlock = false,
            ItemUnlockLevel = 7,
        };
    }

    /// <summary>
    /// Lists BodyIn, not BodyAll, together with the KnitOneP dress mesh; the black variant below
    /// differs only in material and ID.
    /// </summary>
    private ItemOnepiece CreateItem_Onepiece_Beige()
    {
        return new ItemOnepiece(
"ワンピース(ベージュ)",
"Onepiece Beige",
20000,
EquipItemManager.ItemID_Onepiece.Onepiece_Beige,
new Dictionary<string, Material> { { "BodyIn", null }, { "KnitOneP", onepiece_Beige } })
        {
            IsUnlock = false,
            ItemUnlockLevel = 3,
        };
    }

    private ItemOnepiece CreateItem_Onepiece_Black()
    {
        return new ItemOnepiece(
"ワンピース(黒)",
"Onepiece Black",
20000,
EquipItemManager.ItemID_Onepiece.Onepiece_Black,
new Dictionary<string, Material> { { "BodyIn", null }, { "KnitOneP", onepiece_Black } })
        {
            IsUnlock = false,
            ItemUnlockLevel = 3,
        };
    }

    #region Make up Items
    /// <summary>
    /// Four entries, an upper body mesh and shirt plus a lower body mesh and skirt, let one
    /// onepiece show a shirt and skirt together. Cool 11 comes from the constructor arguments.
    /// </summary>
    private ItemOnepiece CreateItem_FormalSetUp()
    {
        return new ItemOnepiece(
"フォーマルセットアップ",
"Formal SetUp",
60000,
EquipItemManager.ItemID_Onepiece.Onepiece_FormalShirt,
new Dictionary<string, Material> { { "BodyUpperInLong", null }, { "Y-ShirtUp", yshirtDot }, { "BodyBottomAll", null }, { "HighWaistSkirt", null } },
false, false, EquipItemManager.FashionType.Cool, 11)
        {
            Icon = m_icon.formal_navy,
            IsUnlock = false,
            ItemUnlockLevel = 6,
        };
    }
    /// <summary>
    /// Same layout, with a striped shirt and a red-flower high-waist flare skirt over
    /// defaultLegTights.
    /// </summary>
    private ItemOnepiece CreateItem_FormalSetUp2()
    {
        return new ItemOnepiece(
"フォーマルセットアップ2",
"Formal SetUp2",
60000,
EquipItemManager.ItemID_Onepiece.Onepiece_FormalShirt2,
new Dictionary<string, Material> { { "BodyUpperInLong", null }, { "Y-ShirtUp", yshirtStripe }, { "BodyBottomAll", defaultLegTights }, { "HighWaistFlareSkirt", flareSkirtRedFlower } },
false, false, EquipItemManager.FashionType.All, 8)
        {
            Icon = m_icon.formal_redFlower,
            IsUnlock = false,
            ItemUnlockLevel = 7,
        };
    }
    /// <summary>
    /// Uses BodyUpperIn with the CutSewn mesh instead of the long shirt.
    /// </summary>
    private ItemOnepiece CreateItem_FormalSetUp3()
    {
        return new ItemOnepiece(
"フォーマルセットアップ3",
"Formal SetUp3",
60000,
EquipItemManager.ItemID_Onepiece.Onepiece_FormalShirt3,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "CutSewn", CutSewnWhite }, { "BodyBottomAll", defaultLegTights }, { "FlareSkirt", flareSkirtCrimsonRed } },
false, false, EquipItemManager.FashionType.Girly, 11)
        {
            Icon = m_icon.formal_cutsewnRedFlare,
            IsUnlock = false,
            ItemUnlockLevel = 8,
        };
    }
    /// <summary>
    /// The upper and skirt meshes carry separate materials, MiniSkirtOnepieceTops and
    /// MiniSkirtOnepieceBottoms.
    /// </summary>
    private ItemOnepiece CreateItem_OnepieceMiniSkirt()
    {
        return new ItemOnepiece(
"ミニスカートワンピース",
"Onepiece MiniSkirt",
170000,
EquipItemManager.ItemID_Onepiece.Onepiece_MiniSkirt,
new Dictionary<string, Material> { { "BodyUpperAll", null }, { "MiniOnpeiceUpper", MiniSkirtOnepieceTops }, { "BodyBottomAll", null }, { "HighWaistMiniSkirt", MiniSkirtOnepieceBottoms } },
false, false, EquipItemManager.FashionType.Girly, 24)
        {
            Icon = m_icon.miniOnepiece_redCheck,
            IsUnlock = false,
            ItemUnlockLevel = 17,
        };
    }
    /// <summary>
    /// The knit dress is one mesh spanning both halves, with both body meshes listed beneath it.
    /// </summary>
    private ItemOnepiece CreateItem_DarlingKnitOnepiece_White()
    {
        return new ItemOnepiece(
"ダーリンニットワンピース(白)",
"Darling KnitOnepiece White",
50000,
EquipItemManager.ItemID_Onepiece.DarlingKnitOnepiece_White,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "BodyBottomAll", defaultLegTights }, { "DarlingKnitOnepiece", DarlingKnitOnepiece_White } },
false, false, EquipItemManager.FashionType.Sexy, 10)
        {
            Icon = m_icon.darlingKnit_beige,
            IsUnlock = false,
            ItemUnlockLevel = 9,
        };
    }
    private ItemOnepiece CreateItem_DarlingKnitOnepiece_Black()
    {
        return new ItemOnepiece(
"ダーリンニットワンピース(黒)",
"Darling KnitOnepiece Black",
50000,
EquipItemManager.ItemID_Onepiece.DarlingKnitOnepiece_Black,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "BodyBottomAll", defaultLegTights }, { "DarlingKnitOnepiece", DarlingKnitOnepiece_Black } },
false, false, EquipItemManager.FashionType.Sexy, 10)
        {
            Icon = m_icon.darlingKnit_black,
            IsUnlock = false,
            ItemUnlockLevel = 9,
        };
    }
    private ItemOnepiece CreateItem_DarlingKnitOnepiece_Red()
    {
        return new ItemOnepiece(
"ダーリンニットワンピース(赤)",
"Darling KnitOnepiece Red",
50000,
EquipItemManager.ItemID_Onepiece.DarlingKnitOnepiece_Red,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "BodyBottomAll", defaultLegTights }, { "DarlingKnitOnepiece", DarlingKnitOnepiece_Red } },
false, false, EquipItemManager.FashionType.Sexy, 10)
        {
            Icon = m_icon.darlingKnit_red,
            IsUnlock = false,
            ItemUnlockLevel = 10,
        };
    }
    /// <summary>
    /// Sexy 30 comes from the constructor and is not overridden afterwards.
    /// </summary>
    private ItemOnepiece CreateItem_HarleyStyle()
    {
        return new ItemOnepiece(
"バッドガール",
"Bad Girl",
100000,
EquipItemManager.ItemID_Onepiece.HarleyStyle,
new Dictionary<string, Material> { { "BodyUpperAll", null }, { "T-Shirt", Harley_Shirt }, { "BodyBottomAll", defaultLegTights }, { "SuperShortPants", Harley_Pants } },
false, false, EquipItemManager.FashionType.Sexy, 30)
        {
            Icon = m_icon.badGirl,
            IsUnlock = false,
            ItemUnlockLevel = 16,
        };
    }
    /// <summary>
    /// Built field by field on the parameterless constructor. Shirt maps to null, so only its
    /// visibility changes.
    /// </summary>
    private ItemUpper CreateItem_Suits_A()
    {
        ItemUpper item = new ItemUpper();
        item.ItemNameJapanese = "スーツジャケット A";
        item.ItemNameEnglish = "Suits Jacket A";
        item.ItemPrice = 50000;
        item.ItemID = (int)EquipItemManager.ItemID_Upper.Suits_TypeA;
        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("BodyUpperIn", null);
        dicItem_NameAndMaterial.Add("SuitsJacket", suitsJacketBlack);
        // Suits A, B and the spangle jacket differ in the inner piece they show: Shirt, ShirtHalf
        // or ShirtOpen.
        dicItem_NameAndMaterial.Add("Shirt", null);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = 3;
        item.Icon = m_icon.suits;
        item.FashionType = EquipItemManager.FashionType.Cool;
        item.FashionTypeValue = 10;
        return item;
    }
    /// <summary>
    /// Same layout as Suits_A with ShirtHalf instead of Shirt; no Icon is assigned here.
    /// </summary>
    private ItemUpper CreateItem_Suits_B()
    {
        ItemUpper item = new ItemUpper();
        item.ItemNameJapanese = "スーツジャケット B";
        item.ItemNameEnglish = "Suits Jacket B";
        item.ItemPrice = 70000;
        item.ItemID = (int)EquipItemManager.ItemID_Upper.Suits_TypeB;
        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("BodyUpperIn", null);
        dicItem_NameAndMaterial.Add("SuitsJacket", suitsJacketBlack);
        dicItem_NameAndMaterial.Add("ShirtHalf", null);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = 5;
        item.FashionType = EquipItemManager.FashionType.Cool;
        item.FashionTypeValue = 10;
        return item;
    }
    /// <summary>
    /// Reuses the SuitsJacket mesh with the spangle material and an open shirt.
    /// </summary>
    private ItemUpper CreateItem_JacketSpangleBlack()
    {
        ItemUpper item = new ItemUpper();
        item.ItemNameJapanese = "ジャケット スパンコールブラック";
        item.ItemNameEnglish = "Jacket SpangleBlack";
        item.ItemPrice = 120000;
        item.ItemID = (int)EquipItemManager.ItemID_Upper.Jacket_SpangleBlack;
        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("BodyUpperIn", null);
        dicItem_NameAndMaterial.Add("SuitsJacket", jacketSpangleBlack);
        dicItem_NameAndMaterial.Add("ShirtOpen", null);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = 12;
        item.Icon = m_icon.jacket_spangleBlack;
        item.FashionType = EquipItemManager.FashionType.Cool;
        item.FashionTypeValue = 15;
        return item;
    }
    /// <summary>
    /// The gray suits pass Cool and their value through the constructor instead of setting fields.
    /// </summary>
    private ItemUpper CreateItem_Suits_A_Gray()
    {
        return new ItemUpper(
"スーツ(グレー)",
"Suits Type A Gray",
20000,
EquipItemManager.ItemID_Upper.Suits_TypeA_Gray,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "SuitsJacket", suitsJacketGray }, { "Shirt", null } },
false, false, EquipItemManager.FashionType.Cool, 5)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
        };
    }
    /// <summary>
    /// Cool 10 from the constructor, ShirtHalf as the inner piece.
    /// </summary>
    private ItemUpper CreateItem_Suits_B_Gray()
    {
        return new ItemUpper(
"スーツ 開襟シャツ(グレー)",
"Suits Type B Gray",
30000,
EquipItemManager.ItemID_Upper.Suits_TypeB_Gray,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "SuitsJacket", suitsJacketGray }, { "ShirtHalf", null } },
false, false, EquipItemManager.FashionType.Cool, 10)
        {
            IsUnlock = false,
            ItemUnlockLevel = 7,
        };
    }
    /// <summary>
    /// No fashion arguments are passed, so the constructor sets All with 0. The initializer then
    /// sets Girly 10, which is what the totals use.
    /// </summary>
    private ItemUpper CreateItem_Uniform()
    {
        return new ItemUpper(
"カーディガン A",
"Cardigan Uniform A",
30000,
EquipItemManager.ItemID_Upper.Uniform,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "CardiganClose", cardiganBiege }, { "Shirt", null } })
        {
            IsUnlock = false,
            FashionType = EquipItemManager.FashionType.Girly,
            FashionTypeValue = 10,
            Icon = m_icon.cardigan_beige,
            ItemUnlockLevel = 4,
        };
    }
    /// <summary>
    /// Like Uniform, the constructor leaves All with 0 and the initializer sets Sexy 10.
    /// </summary>
    private ItemUpper CreateItem_Uniform_Extreme()
    {
        return new ItemUpper(
"カーディガン B",
"Cardigan Uniform B",
50000,
EquipItemManager.ItemID_Upper.Uniform_Extreme,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "CardiganClose", cardiganBlack }, { "ShirtOpen", null } })
        {
            IsUnlock = false,
            FashionType = EquipItemManager.FashionType.Sexy,
            FashionTypeValue = 10,
            Icon = m_icon.cardigan_black,
            ItemUnlockLevel = 9,
        };
    }
    /// <summary>
    /// Casual jackets share the CasualJacket mesh; this one shows ShirtHalf inside.
    /// </summary>
    private ItemUpper CreateItem_CasualJacket_A()
    {
        return new ItemUpper(
"カジュアルジャケットA",
"Casual Jacket A",
30000,
EquipItemManager.ItemID_Upper.CasualJacket_A,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "CasualJacket", CasualJacket_Black }, { "ShirtHalf", null } },
false, false, EquipItemManager.FashionType.Cool, 7)
        {
            IsUnlock = false,
            Icon = m_icon.jacket1_black,
            ItemUnlockLevel = 6,
        };
    }
    /// <summary>
    /// Variant B swaps the inner piece for TubeTop.
    /// </summary>
    private ItemUpper CreateItem_CasualJacket_B()
    {
        return new ItemUpper(
"カジュアルジャケットB",
"Casual Jacket B",
30000,
EquipItemManager.ItemID_Upper.CasualJacket_B,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "CasualJacket", CasualJacket_Black }, { "TubeTop", null } },
false, false, EquipItemManager.FashionType.Cool, 7)
        {
            IsUnlock = false,
            Icon = m_icon.jacket2_black,
            ItemUnlockLevel = 7,
        };
    }
    /// <summary>
    /// The denim jackets reuse the CasualJacket mesh with denim materials and a TubeTop.
    /// </summary>
    private ItemUpper CreateItem_DenimJacket_Blue()
    {
        return new ItemUpper(
"デニムジャケット(ブルー)",
"Denim Jacket Blue",
45000,
EquipItemManager.ItemID_Upper.DenimJacket_Blue,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "CasualJacket", DenimJacket_Blue }, { "TubeTop", null } },
false, false, EquipItemManager.FashionType.Girly, 9)
        {
            IsUnlock = false,
            Icon = m_icon.denimJacket_blue,
            ItemUnlockLevel = 10,
        };
    }
    private ItemUpper CreateItem_DenimJacket_LightBlue()
    {
        return new ItemUpper(
"デニムジャケット(ライトブルー)",
"Denim Jacket LightBlue",
45000,
EquipItemManager.ItemID_Upper.DenimJacket_LightBlue,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "CasualJacket", DenimJacket_LightBlue }, { "TubeTop", null } },
false, false, EquipItemManager.FashionType.Cool, 9)
        {
            IsUnlock = false,
            Icon = m_icon.denimJacket_lightBlue,
            ItemUnlockLevel = 10,
        };
    }
    private ItemUpper CreateItem_DenimJacket_Black()
    {
        return new ItemUpper(
"デニムジャケット(ブラック)",
"Denim Jacket Black",
45000,
EquipItemManager.ItemID_Upper.DenimJacket_Black,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "CasualJacket", DenimJacket_Black }, { "TubeTop", null } },
false, false, EquipItemManager.FashionType.Sexy, 9)
        {
            IsUnlock = false,
            Icon = m_icon.denimJacket_black,
            ItemUnlockLevel = 11,
        };
    }
    /// <summary>
    /// Navy version of the casual jacket with a TubeTop inside.
    /// </summary>
    private ItemUpper CreateItem_CasualJacket_Navy()
    {
        return new ItemUpper(
"カジュアルジャケット(ネイビー)",
"Casual Jacket Navy",
30000,
EquipItemManager.ItemID_Upper.CasualJacket_Navy,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "CasualJacket", CasualJacket_Navy }, { "TubeTop", null } },
false, false, EquipItemManager.FashionType.Cool, 7)
        {
            IsUnlock = false,
            Icon = m_icon.jacket_blue,
            ItemUnlockLevel = 8,
        };
    }
    /// <summary>
    /// Builds a tailored jacket on the SuitsJacket mesh with ShirtHalf; it has no icon.
    /// </summary>
    private ItemUpper CreateItem_TailoredJacket_A()
    {
        return new ItemUpper(
"テーラードジャケット",
"Tailored Jacket",
40000,
EquipItemManager.ItemID_Upper.TailoredJacket_A,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "SuitsJacket", TailoredJacket_Black }, { "ShirtHalf", null } },
false, false, EquipItemManager.FashionType.Cool, 9)
        {
            IsUnlock = false,
            ItemUnlockLevel = 4,
        };
    }
    /// <summary>
    /// Passes canChangeColor true, so its constructor loads the saved colour, and HideOrEquip tints
    /// Y-ShirtLong while skipping the BodyUpperInLong body mesh.
    /// </summary>
    private ItemUpper CreateItem_Colorful_YShirt()
    {
        return new ItemUpper(
"カラフル フォーマルシャツ",
"Colorful Formal Shirt",
80000,
EquipItemManager.ItemID_Upper.YShirt_Colorful,
new Dictionary<string, Material> { { "BodyUpperInLong", null }, { "Y-ShirtLong", yshirtWhite } },
true, false, EquipItemManager.FashionType.All, 20)
        {
            IsUnlock = false,
            ItemUnlockLevel = 9,
        };
    }
    /// <summary>
    /// Reuses cardiganBlack on the CardiganOpen mesh over a TubeTop.
    /// </summary>
    private ItemUpper CreateItem_CardiganShirt()
    {
        return new ItemUpper(
"カーディガン＋シャツ",
"Cardigan With Shirt",
50000,
EquipItemManager.ItemID_Upper.Cardigan_Shirt,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "CardiganOpen", cardiganBlack }, { "TubeTop", null } })
        {
            IsUnlock = false,
            FashionType = EquipItemManager.FashionType.Sexy,
            FashionTypeValue = 11,
            ItemUnlockLevel = 6,
            Icon = m_icon.cardigan_open,
        };
    }
    #endregion

    #region Knit Items
    /// <summary>
    /// The constructor arguments give Girly 10, but the initializer runs afterwards and replaces
    /// them with All 8.
    /// </summary>
    private ItemUpper CreateItem_KnitSweater()
    {
        return new ItemUpper(
"ニット セーター",
"Knit Sweater",
35000,
EquipItemManager.ItemID_Upper.KnitSweater,
new Dictionary<string, Material> { { "BodyUpperIn", null }, { "KnitSweater", null } },
false, false, EquipItemManager.FashionType.Girly, 10)
        {
            IsUnlock = false,
            FashionType = EquipItemManager.FashionType.All,
            FashionTypeValue = 8,
            Icon = m_icon.knitSweater,
            ItemUnlockLevel = 5,
        };
    }
    /// <summary>
    /// Ends up as Sexy 10, because the initializer overrides the constructor's Girly 10.
    /// </summary>
    private ItemUpper CreateItem_KnitSweaterShort()
    {
        return new ItemUpper(
"ニット ショートセーター",
"Knit Sweater Short",
35000,
EquipItemManager.ItemID_Upper.KnitSweaterShort,
new Dictionary<string, Material> { { "BodyUpperAll", null }, { "KnitSweaterShort", null } },
false, false, EquipItemManager.FashionType.Girly, 10)
        {
            IsUnlock = false,
            FashionType = EquipItemManager.FashionType.Sexy,
            FashionTypeValue = 10,
            Icon = m_icon.knitShortSweater,
            ItemUnlockLevel = 9,
        };
    }
    #endregion

    #region  Create ItemBottom
    /// <summary>
    /// Tight skirts use the SuitsSkirt mesh on BodyBottomAll.
    /// </summary>
    private ItemBottom CreateItem_TightSkirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {

        return CreateItem_BottomAll_BASE(icon, unlockLv, "SuitsSkirt", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }

    /// <summary>
    /// Pleated skirts use the UniformSkirt mesh on BodyBottomAll.
    /// </summary>
    private ItemBottom CreateItem_PleatedSkirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {

        return CreateItem_BottomAll_BASE(icon, unlockLv, "UniformSkirt", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }

    /// <summary>
    /// Flare skirts use the FlareSkirt mesh on BodyBottomAll.
    /// </summary>
    private ItemBottom CreateItem_FlareSkirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomAll_BASE(icon, unlockLv, "FlareSkirt", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }

    /// <summary>
    /// Uses the HighWaistFlareSkirt mesh on BodyBottomAll.
    /// </summary>
    private ItemBottom CreateItem_HighWaistFlareSkirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomAll_BASE(icon, unlockLv, "HighWaistFlareSkirt", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }

    /// <summary>
    /// Uses the HighWaistSkirt mesh on BodyBottomAll.
    /// </summary>
    private ItemBottom CreateItem_HighWaistSkirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomAll_BASE(icon, unlockLv, "HighWaistSkirt", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }

    /// <summary>
    /// Skinny pants use the SkinnyDenim mesh on BodyBottomIn.
    /// </summary>
    private ItemBottom CreateItem_SkinnyDenim_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomIn_BASE(icon, unlockLv, "SkinnyDenim", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }

    /// <summary>
    /// Uses SkinnyDenimLowCut, the ankle-cut mesh, on BodyBottomIn.
    /// </summary>
    private ItemBottom CreateItem_SkinnyDenimLowCut_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomIn_BASE(icon, unlockLv, "SkinnyDenimLowCut", nameJpn, nameEng, id, price, textureBody, textureCloth, type, fashionTypeVal);
    }
    #endregion

    #region  Hair Items
    /// <summary>
    /// The hair constructor forces canChangeColor on and loads the saved or default colour, so each
    /// hair mesh here is tinted when equipped. IsUnlock = true writes its PlayerPrefs flag on each
    /// catalogue build.
    /// </summary>
    private ItemHair CreateItem_HairDef()
    {
        return new ItemHair(
"ヘアースタイルA",
"HairStyle A",
7000,
EquipItemManager.ItemID_HairFont.Hair_TypeA,
new Dictionary<string, Material> { { "HairFront1_1", null }, { "HairFront1_2", null }, { "HairFront1_4", null }, { "HairSide1_1", null }, { "HairSide1_2", null }, { "HairSide2_1", null } })
        {
            IsUnlock = true,
            ItemUnlockLevel = 1,
            Icon = m_icon.hairFont_A,
        };
    }

    /// <summary>
    /// The arguments after the dictionary are canMove false, then fashion type and value.
    /// </summary>
    private ItemHair CreateItem_HairTypeB()
    {
        return new ItemHair(
"ヘアースタイルB",
"HairStyle B",
9000,
EquipItemManager.ItemID_HairFont.Hair_TypeB,
new Dictionary<string, Material> { { "HairFront1_2", null }, { "HairFront1_4", null }, { "HairFront3_1", null }, { "HairSide4_1", null } },
false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            ItemUnlockLevel = 2,
            Icon = m_icon.hairFont_B,
        };
    }
    private ItemHair CreateItem_HairTypeC()
    {
        return new ItemHair(
"ヘアースタイルC",
"HairStyle C",
9000,
EquipItemManager.ItemID_HairFont.Hair_TypeC,
new Dictionary<string, Material> { { "HairFrontBob", null }, { "HairFront1_2", null }, { "HairFront1_4", null }, { "HairSide1_1", null }, { "HairSideLong", null } },
false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            ItemUnlockLevel = 3,
            Icon = m_icon.hairFont_C,
        };
    }

    /// <summary>
    /// Cool 10 from the constructor, one of the higher hair values.
    /// </summary>
    private ItemHair CreateItem_HairTypeD()
    {
        return new ItemHair(
"ヘアースタイルD",
"HairStyle D",
10000,
EquipItemManager.ItemID_HairFont.Hair_TypeD,
new Dictionary<string, Material> { { "HairFront1_4", null }, { "HairFront_Gorgeous", null }, { "HairSide2_2", null }, { "HairSide4_1", null } },
false, EquipItemManager.FashionType.Cool, 10)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
            Icon = m_icon.hairFont_D,
        };
    }
    private ItemHair CreateItem_HairTypeE()
    {
        return new ItemHair(
"ヘアースタイルE",
"HairStyle E",
9000,
EquipItemManager.ItemID_HairFont.Hair_TypeE,
new Dictionary<string, Material> { { "HairFrontBob_Type2", null }, { "HairFront1_2", null }, { "HairFront1_4", null }, { "HairSide1_1", null }, { "HairSide4_1", null } },
false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            ItemUnlockLevel = 3,
            Icon = m_icon.hairFont_E,
        };
    }
    /// <summary>
    /// A single-mesh style; its only entry is HairCenter.
    /// </summary>
    private ItemHair CreateItem_HairTypeF()
    {
        return new ItemHair(
"ヘアースタイルF",
"HairStyle F",
9000,
EquipItemManager.ItemID_HairFont.Hair_TypeF,
new Dictionary<string, Material> { { "HairCenter", null } },
false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            ItemUnlockLevel = 3,
            Icon = m_icon.hairFont_F,
        };
    }
    private ItemHair CreateItem_HairTypeG()
    {
        return new ItemHair(
"ヘアースタイルG",
"HairStyle G",
12000,
EquipItemManager.ItemID_HairFont.Hair_TypeG,
new Dictionary<string, Material> { { "HairFront_Gal", null }, { "HairFront1_3", null }, { "HairFront1_4", null }, { "HairSide4_1", null } },
false, EquipItemManager.FashionType.Sexy, 10)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
            Icon = m_icon.hairFont_G,
        };
    }

    private ItemHair CreateItem_HairTypeH()
    {
        return new ItemHair(
"ヘアースタイルH",
"HairStyle H",
15000,
EquipItemManager.ItemID_HairFont.Hair_TypeH,
new Dictionary<string, Material> { { "HairFront5_1", null }, { "HairFront5_2", null }, { "HairSide5_1", null } },
false, EquipItemManager.FashionType.Girly, 10)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
            Icon = m_icon.hairFont_H,
        };
    }
    /// <summary>
    /// Takes the Hair_Harley ID and shows the two Harley front meshes.
    /// </summary>
    private ItemHair CreateItem_HairTypeI()
    {
        return new ItemHair(
"ヘアースタイルI",
"HairStyle I",
15000,
EquipItemManager.ItemID_HairFont.Hair_Harley,
new Dictionary<string, Material> { { "HarleyFront", null }, { "HarleyBackForFront", null } },
false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
            Icon = m_icon.hairFont_I,
        };
    }
    #endregion

    #region HairBack
    /// <summary>
    /// Lists HarleyBack, TwinTail and the ribbon, so all three show and hide together and share one
    /// tint.
    /// </summary>
    private ItemHairBack CreateItem_HairBack_TwinTail()
    {
        return new ItemHairBack(
"ヘアースタイル ツインテール",
"HairStyle TwinTail",
15000,
EquipItemManager.ItemID_HairBack.HairBack_TwinTail,
new Dictionary<string, Material> { { "HarleyBack", null }, { "TwinTail", null }, { "HarleyTailRibon", null } },
false, EquipItemManager.FashionType.Girly, 15)
        {
            IsUnlock = false,
            ItemUnlockLevel = 8,
            Icon = m_icon.hairBack_twinTail,
        };
    }

    /// <summary>
    /// The starter hair-back, created already unlocked.
    /// </summary>
    private ItemHairBack CreateItem_HairBack_Middle()
    {
        return new ItemHairBack(
"ミドルヘア",
"HairBack Middle",
7000,
EquipItemManager.ItemID_HairBack.HairBack_Middle,
new Dictionary<string, Material> { { "HairBack_Tail", null }, { "HairBack_Middle", null } },
false, EquipItemManager.FashionType.All, 3)
        {
            IsUnlock = true,
            ItemUnlockLevel = 1,
            Icon = m_icon.hairBack_middle,
        };
    }
    /// <summary>
    /// Both long styles also list HairLongBackCull alongside the tail and long mesh.
    /// </summary>
    private ItemHairBack CreateItem_HairBack_LongStraight()
    {
        return new ItemHairBack(
"ロングストレートヘア",
"HairBack Middle",
10000,
EquipItemManager.ItemID_HairBack.HairBack_LongStraight,
new Dictionary<string, Material> { { "HairBack_Tail", null }, { "HairBack_Long", null }, { "HairLongBackCull", null } },
false, EquipItemManager.FashionType.All, 7)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
            Icon = m_icon.hairBack_long,
        };
    }
    /// <summary>
    /// A single-mesh style, showing only HairBack_Tail.
    /// </summary>
    private ItemHairBack CreateItem_HairBack_Up()
    {
        return new ItemHairBack(
"アップヘア",
"HairBack Tail",
9000,
EquipItemManager.ItemID_HairBack.HairBack_Up,
new Dictionary<string, Material> { { "HairBack_Tail", null } },
false, EquipItemManager.FashionType.Cool, 10)
        {
            IsUnlock = false,
            ItemUnlockLevel = 2,
            Icon = m_icon.hairBack_up,
        };
    }
    private ItemHairBack CreateItem_HairBack_LongWide()
    {
        return new ItemHairBack(
"ロングストレートワイド",
"HairBack LongWide",
10000,
EquipItemManager.ItemID_HairBack.HairBack_LongWide,
new Dictionary<string, Material> { { "HairBack_Tail", null }, { "HairBack_LongWide", null }, { "HairLongBackCull", null } },
false, EquipItemManager.FashionType.Sexy, 10)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
            Icon = m_icon.hairBack_longWide,
        };
    }
    #endregion

    #region Eyes
    /// <summary>
    /// Uses the same material on the left and right eyeball. It has no fashion value.
    /// </summary>
    private ItemEyeContact CreateItem_ColorEye_Brown()
    {
        return new ItemEyeContact(
"カラーコンタクト(ブラウン)",
"EyeColor Brown",
5000,
EquipItemManager.ItemID_EyeContact.Eye_Brown,
new Dictionary<string, Material> { { "EyeBallL", eyeBrown }, { "EyeBallR", eyeBrown } })
        {
            IsUnlock = true,
            Icon = m_icon.eye_brown,
        };
    }

    /// <summary>
    /// All 5: wearing it adds 5 to each total.
    /// </summary>
    private ItemEyeContact CreateItem_ColorEye_Green()
    {
        return new ItemEyeContact(
"カラーコンタクト(グリーン)",
"EyeColor Green",
5000,
EquipItemManager.ItemID_EyeContact.Eye_Green,
new Dictionary<string, Material> { { "EyeBallL", eyeGreen }, { "EyeBallR", eyeGreen } },
false, false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            ItemUnlockLevel = 4,
            Icon = m_icon.eye_green,
        };
    }
    private ItemEyeContact CreateItem_ColorEye_Gold()
    {
        return new ItemEyeContact(
"カラーコンタクト(ゴールド)",
"EyeColor Gold",
5000,
EquipItemManager.ItemID_EyeContact.Eye_Gold,
new Dictionary<string, Material> { { "EyeBallL", eyeGold }, { "EyeBallR", eyeGold } },
false, false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
            Icon = m_icon.eye_gold,
        };
    }
    /// <summary>
    /// Unlock level 1 means the getter reports it unlocked at level 1 or higher.
    /// </summary>
    private ItemEyeContact CreateItem_ColorEye_Blue()
    {

        return new ItemEyeContact(
"カラーコンタクト(ブルー)",
"EyeColor Blue",
5000,
EquipItemManager.ItemID_EyeContact.Eye_Blue,
new Dictionary<string, Material> { { "EyeBallL", eyeBlue }, { "EyeBallR", eyeBlue } },
false, false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            ItemUnlockLevel = 1,
            Icon = m_icon.eye_blue,
        };
    }
    #endregion

    #region Eye Accessorys
    /// <summary>
    /// Passed canMove true, so equipping applies a saved custom pose. The constructor records the
    /// mesh's scene pose as the default while no custom pose exists. The initializer sets the
    /// fashion value the constructor left at 0.
    /// </summary>
    private ItemEyeWare CreateItem_Glasses_TypeA_Black()
    {
        return new ItemEyeWare(
"セルフレームメガネ(ブラック)",
"Glasses TypeA Black",
20000,
EquipItemManager.ItemID_Eyeware.GlassesTypeA_Black,
new Dictionary<string, Material> { { "Glasses", glassesBlack } },
false, true, EquipItemManager.FashionType.All)
        {
            IsUnlock = false,
            ItemUnlockLevel = 2,
            FashionType = EquipItemManager.FashionType.All,
            FashionTypeValue = 3,
            Icon = m_icon.glasses_black,
        };
    }
    private ItemEyeWare CreateItem_Glasses_TypeA_Red()
    {
        return new ItemEyeWare(
"セルフレームメガネ(レッド)",
"Glasses TypeA Red",
30000,
EquipItemManager.ItemID_Eyeware.GlassesTypeA_Red,
new Dictionary<string, Material> { { "Glasses", glassesRed } },
false, true, EquipItemManager.FashionType.All)
        {
            IsUnlock = false,
            ItemUnlockLevel = 3,
            FashionType = EquipItemManager.FashionType.Girly,
            FashionTypeValue = 4,
            Icon = m_icon.glasses_red,
        };
    }
    /// <summary>
    /// Type B uses the GlassesBigFrame mesh with the same black material as type A.
    /// </summary>
    private ItemEyeWare CreateItem_Glasses_TypeB_Black()
    {
        return new ItemEyeWare(
"セルフレームメガネ2(ブラック)",
"Glasses TypeB Black",
30000,
EquipItemManager.ItemID_Eyeware.GlassesTypeB_Black,
new Dictionary<string, Material> { { "GlassesBigFrame", glassesBlack } },
false, true, EquipItemManager.FashionType.All)
        {
            IsUnlock = false,
            ItemUnlockLevel = 2,
            FashionType = EquipItemManager.FashionType.Sexy,
            FashionTypeValue = 4,
            Icon = m_icon.glasses_black,
        };
    }
    private ItemEyeWare CreateItem_Glasses_TypeB_Red()
    {
        return new ItemEyeWare(
"セルフレームメガネ2(レッド)",
"Glasses TypeB Red",
30000,
EquipItemManager.ItemID_Eyeware.GlassesTypeB_Red,
new Dictionary<string, Material> { { "GlassesBigFrame", glassesRed } },
false, true, EquipItemManager.FashionType.All)
        {
            IsUnlock = false,
            ItemUnlockLevel = 3,
            FashionType = EquipItemManager.FashionType.Girly,
            FashionTypeValue = 4,
            Icon = m_icon.glasses_red,
        };
    }
    /// <summary>
    /// Sunglasses map to null, so they keep the material already on their mesh.
    /// </summary>
    private ItemEyeWare CreateItem_SunGlasses_TypeA_White()
    {
        return new ItemEyeWare(
"白フレーム サングラス TypeA",
"SunGlasses TypeA White",
40000,
EquipItemManager.ItemID_Eyeware.SunGlassesTypeA_White,
new Dictionary<string, Material> { { "SunGlassesA", null } },
false, true, EquipItemManager.FashionType.All)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
            FashionType = EquipItemManager.FashionType.Cool,
            FashionTypeValue = 6,
            Icon = m_icon.sunGlassesSmall_white,
        };
    }
    private ItemEyeWare CreateItem_SunGlasses_TypeB_White()
    {
        return new ItemEyeWare(
"白フレーム サングラス TypeB",
"SunGlasses TypeB White",
50000,
EquipItemManager.ItemID_Eyeware.SunGlassesTypeB_White,
new Dictionary<string, Material> { { "SunGlassesB", null } },
false, true, EquipItemManager.FashionType.All)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
            FashionType = EquipItemManager.FashionType.Sexy,
            FashionTypeValue = 7,
            Icon = m_icon.sunGlassesBig_white,
        };
    }

    /// <summary>
    /// Builds a shoe listing one object; a null textureCloth keeps the mesh's material.
    /// </summary>
    private ItemShoes CreateItem_Shoes_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Shoes id, int price, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        ItemShoes item = new ItemShoes();
        item.Icon = icon;
        item.ItemNameJapanese = nameJpn;
        item.ItemNameEnglish = nameEng;
        item.ItemPrice = price;
        item.ItemID = (int)id;
        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add(objName, textureCloth);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.FashionType = type;
        item.FashionTypeValue = fashionTypeVal;
        item.IsUnlock = false;
        item.ItemUnlockLevel = unlockLv;
        return item;
    }
    /// <summary>
    /// Two meshes, the loafer and a sock, each with its own material.
    /// </summary>
    private ItemShoes CreateItem_Rofa_LowSox()
    {
        return new ItemShoes(
"ローファーローソックス",
"Leather Shoes With LowSox",
25000,
EquipItemManager.ItemID_Shoes.Rofa,
new Dictionary<string, Material> { { "Rofa", RofaBrown }, { "LowSox", RofaNavySox } },
false, false, EquipItemManager.FashionType.Girly, 7)
        {
            IsUnlock = false,
            ItemUnlockLevel = 3,
            Icon = m_icon.rofa_lowSox,
        };
    }
    private ItemShoes CreateItem_Rofa_HighSox()
    {
        return new ItemShoes(
"ローファーハイソックス",
"Leather Shoes With HighSox",
20000,
EquipItemManager.ItemID_Shoes.RofaHighSox,
new Dictionary<string, Material> { { "Rofa", RofaBrown }, { "HighSox", RofaNavySox } },
false, false, EquipItemManager.FashionType.Girly, 7)
        {
            IsUnlock = false,
            ItemUnlockLevel = 6,
            Icon = m_icon.rofa_highSox,
        };
    }
    /// <summary>
    /// Black loafer with white socks; same two-mesh layout.
    /// </summary>
    private ItemShoes CreateItem_Rofa_WhiteSox()
    {
        return new ItemShoes(
"ローファーローソックス(ホワイト)",
"Leather Shoes With WhiteLowSox",
25000,
EquipItemManager.ItemID_Shoes.RofaWhiteSox,
new Dictionary<string, Material> { { "Rofa", RofaBlack }, { "LowSox", RofaWhiteSox } },
false, false, EquipItemManager.FashionType.Girly, 7)
        {
            IsUnlock = false,
            ItemUnlockLevel = 6,
            Icon = m_icon.rofa_lowSoxWhite,
        };
    }
    private ItemShoes CreateItem_Rofa_WhiteHighSox()
    {
        return new ItemShoes(
"ローファーハイソックス(ホワイト)",
"Leather Shoes With WhiteHighSox",
20000,
EquipItemManager.ItemID_Shoes.RofaWhiteHighSox,
new Dictionary<string, Material> { { "Rofa", RofaBlack }, { "HighSox", RofaWhiteSox } },
false, false, EquipItemManager.FashionType.Girly, 7)
        {
            IsUnlock = false,
            ItemUnlockLevel = 7,
            Icon = m_icon.rofa_highSoxWhite,
        };
    }
    #endregion

    #region Eyebrow


    /// <summary>
    /// Eyebrows are tintable like hair. Each type shows a different mesh rather than a different
    /// material.
    /// </summary>
    private ItemEyebrow CreateItem_EyeBlowTypeA()
    {
        return new ItemEyebrow(
"眉毛タイプA",
"EyeBlow TypeA",
5000,
EquipItemManager.ItemID_Eyebrow.EyeBlow_TypeA,
new Dictionary<string, Material> { { "EyeBlow", null } })
        {
            IsUnlock = true,
            ItemUnlockLevel = 1,
            Icon = m_icon.eyeBrow_A,
        };
    }

    /// <summary>
    /// The arguments after the dictionary are canMove, fashion type and value; 0 adds nothing.
    /// </summary>
    private ItemEyebrow CreateItem_EyeBlowTypeB()
    {

        return new ItemEyebrow(
"眉毛タイプB",
"EyeBlow TypeB",
5000,
EquipItemManager.ItemID_Eyebrow.EyeBlow_TypeB,
new Dictionary<string, Material> { { "EyeBlowTypeB", null } },
false, EquipItemManager.FashionType.All, 0)
        {
            IsUnlock = false,
            ItemUnlockLevel = 3,
            Icon = m_icon.eyeBrow_B,
        };
    }

    private ItemEyebrow CreateItem_EyeBlowTypeC()
    {

        return new ItemEyebrow(
"眉毛タイプC",
"EyeBlow TypeC",
5000,
EquipItemManager.ItemID_Eyebrow.EyeBlow_TypeC,
new Dictionary<string, Material> { { "EyeBlowTypeC", null } },
false, EquipItemManager.FashionType.All, 0)
        {
            IsUnlock = false,
            ItemUnlockLevel = 4,
            Icon = m_icon.eyeBrow_C,
        };
    }

    private ItemEyebrow CreateItem_EyeBlowTypeD()
    {


        return new ItemEyebrow(
"眉毛タイプD",
"EyeBlow TypeD",
5000,
EquipItemManager.ItemID_Eyebrow.EyeBlow_TypeD,
new Dictionary<string, Material> { { "EyeBlowTypeD", null } },
false, EquipItemManager.FashionType.All, 0)
        {
            IsUnlock = false,
            ItemUnlockLevel = 5,
            Icon = m_icon.eyeBrow_D,
        };
    }
    #endregion

    #region Makeup face
    /// <summary>
    /// Replaces slot 0 of FaceMorph_Main's materials through the renderer's main material.
    /// </summary>
    private ItemFace CreateItem_FaceMakeTypeA()
    {
        return new ItemFace(
"メイク タイプA",
"FaceMake TypeA",
5000,
EquipItemManager.ItemID_FaceMake.FaceMake_TypeA,
new Dictionary<string, Material> { { "FaceMorph_Main", faceMakeTypeA } })
        {
            IsUnlock = true,
            ItemUnlockLevel = 1,
            Icon = m_icon.faceMake_A,
        };
    }

    /// <summary>
    /// The initializer sets the same All 5 that the constructor received.
    /// </summary>
    private ItemFace CreateItem_FaceMakeTypeB()
    {
        return new ItemFace(
"メイク タイプB",
"FaceMake TypeB",
5000,
EquipItemManager.ItemID_FaceMake.FaceMake_TypeB,
new Dictionary<string, Material> { { "FaceMorph_Main", faceMakeTypeB } },
false, false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            FashionType = EquipItemManager.FashionType.All,
            FashionTypeValue = 5,
            ItemUnlockLevel = 5,
            Icon = m_icon.faceMake_B,
        };
    }
    private ItemFace CreateItem_FaceMakeTypeC()
    {
        return new ItemFace(
"メイク タイプC",
"FaceMake TypeC",
5000,
EquipItemManager.ItemID_FaceMake.FaceMake_TypeC,
new Dictionary<string, Material> { { "FaceMorph_Main", faceMakeTypeC } },
false, false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            FashionType = EquipItemManager.FashionType.All,
            FashionTypeValue = 5,
            ItemUnlockLevel = 8,
            Icon = m_icon.faceMake_C,
        };
    }
    private ItemFace CreateItem_FaceMakeTypeD()
    {
        return new ItemFace(
"メイク タイプD",
"FaceMake TypeD",
5000,
EquipItemManager.ItemID_FaceMake.FaceMake_TypeD,
new Dictionary<string, Material> { { "FaceMorph_Main", faceMakeTypeD } },
false, false, EquipItemManager.FashionType.All, 5)
        {
            IsUnlock = false,
            FashionType = EquipItemManager.FashionType.All,
            FashionTypeValue = 5,
            ItemUnlockLevel = 10,
            Icon = m_icon.faceMake_D,
        };
    }
    /// <summary>
    /// Uses the parameterless constructor, which sets material index 1. The "none" variant still
    /// writes a material, faceEyeShadowNone, into that slot.
    /// </summary>
    private ItemFaceEyeShadow CreateItem_Face_EyeShadow_None()
    {
        ItemFaceEyeShadow item = new ItemFaceEyeShadow();
        item.ItemNameJapanese = "アイシャドウ なし";
        item.ItemNameEnglish = "No EyeShadow";
        item.ItemPrice = 3000;
        // Eye shadow IDs sit in the 20000 range and lip IDs in the 20100 range.
        item.ItemID = (int)EquipItemManager.ItemID_FaceEyeShadow.EyeShadow_None;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("FaceMorph_Main", faceEyeShadowNone);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = true;
        item.ItemUnlockLevel = 1;
        item.Icon = m_icon.eyeShadow_none;
        return item;
    }
    /// <summary>
    /// All 5, set directly on the fields since there is no full constructor for eye shadows.
    /// </summary>
    private ItemFaceEyeShadow CreateItem_Face_EyeShadow_Black()
    {
        ItemFaceEyeShadow item = new ItemFaceEyeShadow();
        item.ItemNameJapanese = "アイシャドウ ブラック";
        item.ItemNameEnglish = "EyeShadow Black";
        item.ItemPrice = 3000;
        item.ItemID = (int)EquipItemManager.ItemID_FaceEyeShadow.EyeShadow_Black;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("FaceMorph_Main", faceEyeShadowBlack);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.FashionType = EquipItemManager.FashionType.All;
        item.FashionTypeValue = 5;
        item.ItemUnlockLevel = 3;
        item.Icon = m_icon.eyeShadow_black;
        return item;
    }
    private ItemFaceEyeShadow CreateItem_Face_EyeShadow_Purple()
    {
        ItemFaceEyeShadow item = new ItemFaceEyeShadow();
        item.ItemNameJapanese = "アイシャドウ パープル";
        item.ItemNameEnglish = "EyeShadow Purple";
        item.ItemPrice = 3000;
        item.ItemID = (int)EquipItemManager.ItemID_FaceEyeShadow.EyeShadow_Purple;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("FaceMorph_Main", faceEyeShadowPurple);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.FashionType = EquipItemManager.FashionType.All;
        item.FashionTypeValue = 5;
        item.ItemUnlockLevel = 5;
        item.Icon = m_icon.eyeShadow_purple;
        return item;
    }
    private ItemFaceEyeShadow CreateItem_Face_EyeShadow_SkyBlue()
    {
        ItemFaceEyeShadow item = new ItemFaceEyeShadow();
        item.ItemNameJapanese = "アイシャドウ ブルー";
        item.ItemNameEnglish = "EyeShadow SkyBlue";
        item.ItemPrice = 3000;
        item.ItemID = (int)EquipItemManager.ItemID_FaceEyeShadow.EyeShadow_SkyBlue;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("FaceMorph_Main", faceEyeShadowSkyBlue);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.FashionType = EquipItemManager.FashionType.All;
        item.FashionTypeValue = 5;
        item.ItemUnlockLevel = 7;
        item.Icon = m_icon.eyeShadow_blue;
        return item;
    }

    /// <summary>
    /// Lip items fill material slot 2 of FaceMorph_Main through ItemFaceLip's constructor. The
    /// starter lip has no fashion value.
    /// </summary>
    private ItemFaceLip CreateItem_Face_Lip_LightPink()
    {
        ItemFaceLip item = new ItemFaceLip();
        item.ItemNameJapanese = "リップ ライトピンク";
        item.ItemNameEnglish = "EyeShadow LightPink";
        item.ItemPrice = 5000;
        item.ItemID = (int)EquipItemManager.ItemID_FaceLip.Lip_LightPink;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("FaceMorph_Main", faceLipLightPink);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = true;
        item.ItemUnlockLevel = 1;
        item.Icon = m_icon.lip_lightPink;
        return item;
    }
    /// <summary>
    /// Unlock level 1 with All 5.
    /// </summary>
    private ItemFaceLip CreateItem_Face_Lip_Red()
    {
        ItemFaceLip item = new ItemFaceLip();
        item.ItemNameJapanese = "リップ レッド";
        item.ItemNameEnglish = "EyeShadow Red";
        item.ItemPrice = 5000;
        item.ItemID = (int)EquipItemManager.ItemID_FaceLip.Lip_Red;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("FaceMorph_Main", faceLipRed);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.FashionType = EquipItemManager.FashionType.All;
        item.FashionTypeValue = 5;
        item.ItemUnlockLevel = 1;
        item.Icon = m_icon.lip_red;
        return item;
    }
    private ItemFaceLip CreateItem_Face_Lip_Pink()
    {
        ItemFaceLip item = new ItemFaceLip();
        item.ItemNameJapanese = "リップ ピンク";
        item.ItemNameEnglish = "EyeShadow Pink";
        item.ItemPrice = 5000;
        item.ItemID = (int)EquipItemManager.ItemID_FaceLip.Lip_Pink;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("FaceMorph_Main", faceLipPink);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.FashionType = EquipItemManager.FashionType.All;
        item.FashionTypeValue = 5;
        item.ItemUnlockLevel = 1;
        item.Icon = m_icon.lip_pink;
        return item;
    }
    private ItemFaceLip CreateItem_Face_Lip_RedBig()
    {
        ItemFaceLip item = new ItemFaceLip();
        item.ItemNameJapanese = "リップ レッド厚め";
        item.ItemNameEnglish = "EyeShadow Red Big";
        item.ItemPrice = 5000;
        item.ItemID = (int)EquipItemManager.ItemID_FaceLip.Lip_RedBig;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("FaceMorph_Main", faceLipRedBig);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.FashionType = EquipItemManager.FashionType.All;
        item.FashionTypeValue = 5;
        item.ItemUnlockLevel = 5;
        item.Icon = m_icon.lip_redBig;
        return item;
    }
    #endregion

    #region HandBag

    /// <summary>
    /// Handbags show one mesh per type, so type A variants differ only by material.
    /// </summary>
    private ItemHandBag CreateItem_HandBag_TypeA_Orange()
    {
        ItemHandBag item = new ItemHandBag();
        item.ItemNameJapanese = "ハンドバッグA(オレンジ)";
        item.ItemNameEnglish = "HandBag TypeA Orage";
        item.ItemPrice = 250000;
        item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeA_Orange;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("HandBagTypeA", HandBag_TypeA_Orange);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = 6;
        item.FashionType = EquipItemManager.FashionType.All;
        item.FashionTypeValue = 20;
        item.Icon = m_icon.handBagA_orange;

        return item;
    }
    /// <summary>
    /// Cool 35, the highest single-type value among the handbags together with the other type A
    /// colours.
    /// </summary>
    private ItemHandBag CreateItem_HandBag_TypeA_WhiteBlack()
    {
        ItemHandBag item = new ItemHandBag();
        item.ItemNameJapanese = "ハンドバッグA(ホワイト＆ブラック)";
        item.ItemNameEnglish = "HandBag TypeA White&Black";
        item.ItemPrice = 200000;
        item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeA_WhiteBlack;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("HandBagTypeA", HandBag_TypeA_WhiteBlack);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = 10;
        item.FashionType = EquipItemManager.FashionType.Cool;
        item.FashionTypeValue = 35;
        item.Icon = m_icon.handBagA_white;

        return item;
    }
    private ItemHandBag CreateItem_HandBag_TypeA_GreenPink()
    {
        ItemHandBag item = new ItemHandBag();
        item.ItemNameJapanese = "ハンドバッグA(グリーン＆ピンク)";
        item.ItemNameEnglish = "HandBag TypeA Green&Pink";
        item.ItemPrice = 200000;
        item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeA_GreenPink;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("HandBagTypeA", HandBag_TypeA_GreenPink);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = 6;
        item.FashionType = EquipItemManager.FashionType.Girly;
        item.FashionTypeValue = 35;
        item.Icon = m_icon.handBagA_greenPink;

        return item;
    }
    private ItemHandBag CreateItem_HandBag_TypeA_PinkBlack()
    {
        ItemHandBag item = new ItemHandBag();
        item.ItemNameJapanese = "ハンドバッグA(ピンク＆ブラック)";
        item.ItemNameEnglish = "HandBag TypeA Pink&Black";
        item.ItemPrice = 200000;
        item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeA_PinkBlack;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("HandBagTypeA", HandBag_TypeA_PinkBlack);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = 6;
        item.FashionType = EquipItemManager.FashionType.Sexy;
        item.FashionTypeValue = 35;
        item.Icon = m_icon.handBagA_pinkBlack;

        return item;
    }

    /// <summary>
    /// Type B lists a body mesh and a cover mesh, each with its own material.
    /// </summary>
    private ItemHandBag CreateItem_HandBag_TypeB_PurpleCoverPink()
    {
        ItemHandBag item = new ItemHandBag();
        item.ItemNameJapanese = "ハンドバッグB(ピンク)";
        item.ItemNameEnglish = "HandBag TypeB Pink";
        item.ItemPrice = 300000;
        item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeB_Pink;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("HandBagTypeB", HandBag_TypeB_Purple);
        dicItem_NameAndMaterial.Add("HandBagTypeB_Cover", HandBag_TypeB_Cover_Pink);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = 20;
        item.FashionType = EquipItemManager.FashionType.All;
        item.FashionTypeValue = 35;
        item.Icon = m_icon.handBagB_pink;

        return item;
    }
    private ItemHandBag CreateItem_HandBag_TypeB_BlueCoverGreen()
    {
        ItemHandBag item = new ItemHandBag();
        item.ItemNameJapanese = "ハンドバッグB(グリーン)";
        item.ItemNameEnglish = "HandBag TypeB Green";
        item.ItemPrice = 300000;
        item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeB_Green;

        Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        dicItem_NameAndMaterial.Add("HandBagTypeB", HandBag_TypeB_Blue);
        dicItem_NameAndMaterial.Add("HandBagTypeB_Cover", HandBag_TypeB_Cover_Green);
        item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
        item.IsUnlock = false;
        item.ItemUnlockLevel = 25;
        item.FashionType = EquipItemManager.FashionType.All;
        item.FashionTypeValue = 35;
        item.Icon = m_icon.handBagB_green;

        return item;
    }
    #endregion


    #region Items Classes
    /// <summary>
    /// The load, hide and fashion helpers above take arrays of this interface, so any part's items
    /// can go through them; ItemBase implements it.
    /// </summary>
    public interface IItem
    {
        /// <summary>
        /// Shows the item and adds its fashion value when it is the saved worn item.
        /// </summary>
        void Equip();

        /// <summary>
        /// Shows the item without touching the totals.
        /// </summary>
        void TryEquip();

        /// <summary>
        /// Deactivates every object the item lists.
        /// </summary>
        void Hide();

        /// <summary>
        /// Shows the item, then hides the body meshes it lists.
        /// </summary>
        void EquipOnlyItem();

        /// <summary>
        /// The try-on form of EquipOnlyItem, with no fashion value added.
        /// </summary>
        void EquipOnlyItemForTry();

        /// <summary>
        /// Hides all listed objects, body meshes included.
        /// </summary>
        void HideOnlyItem();

        Sprite Icon { get; set; }

        bool IsUnlock { get; set; }

        /// <summary>
        /// Ownership, persisted per item ID.
        /// </summary>
        bool HasItem { get; set; }

        /// <summary>
        /// Worn state, persisted per part type, not per item.
        /// </summary>
        bool NowEquip { get; set; }

        /// <summary>
        /// Display name in the current language.
        /// </summary>
        string ItemName { get; }

        string ItemNameJapanese { get; set; }

        string ItemNameEnglish { get; set; }

        int ItemPrice { get; set; }

        int ItemUnlockLevel { get; set; }

        /// <summary>
        /// When true, HideOrEquip tints non-body meshes with the item colour.
        /// </summary>
        bool CanChangeColor { get; set; }

        /// <summary>
        /// When true, HideOrEquip applies a saved custom pose.
        /// </summary>
        bool CanMove { get; set; }

        Color ItemColor { get; set; }

        EquipItemManager.PartsTypes PartsType { get; set; }

        EquipItemManager.FashionType FashionType { get; set; }

        int FashionTypeValue { get; set; }

        /// <summary>
        /// Key for every per-item PlayerPrefs entry; it must be set before any of them is read.
        /// </summary>
        int ItemID { get; set; }

        /// <summary>
        /// Child object name to material, where null means keep the current material.
        /// </summary>
        Dictionary<string, Material> DicItem_NameAndMaterial { get; set; }

        //Default
        Vector3 DefaultItemPosition { get; set; }

        /// <summary>
        /// Default and custom poses are persisted per item ID as comma-separated strings.
        /// </summary>
        Quaternion DefaultItemRotation { get; set; }

        Vector3 CustomItemPosition { get; set; }

        Quaternion CustomItemRotation { get; set; }
    }

    /// <summary>
    /// Shared implementation. Names, price and fashion data live in fields, while unlock state,
    /// ownership, worn state, colour and poses go through PlayerPrefs or StatusManager on each
    /// access.
    /// </summary>
    public abstract class ItemBase : MonoBehaviour, IItem
    {
        #region Protected valeus
        protected Sprite icon;
        protected bool isUnlock;
        protected bool hasItem;
        protected bool nowEquip;
        protected string itemName;
        protected string itemNameEnglish;
        protected int itemPrice;
        protected int itemUnlockLevel;
        protected bool canChangeColor;
        protected bool canMove;
        protected Color itemColor;
        protected EquipItemManager.PartsTypes partsType;
        protected EquipItemManager.FashionType fashionType;
        protected int fashionTypeValue;
        protected int itemID;
        protected GameObject itemGameObject;
        protected Vector3 customItemPosition;
        protected Quaternion customItemRotation;
        protected Vector3 defaultItemPosition;
        protected Quaternion defaultItemRotation;
        /// <summary>
        /// Set once in the constructor; each mesh lookup goes through its target object.
        /// </summary>
        protected EquipItemDictionary equipItemDic;
        /// <summary>
        /// 0 replaces the renderer's main material. Any other value replaces that slot in the
        /// materials array. The face, eye-shadow and lip constructors set 0, 1 and 2.
        /// </summary>
        protected int materialIndex;
        /// <summary>
        /// Starts empty. The factories either replace it or the constructors add into it.
        /// </summary>
        protected Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
        #endregion
        #region Constructor
        public ItemBase()
        {
            // Finds the wardrobe through the object name CostumeManager. If no active object has
            // that name, Find returns null and construction throws. Each item's construction
            // repeats this search.
            this.equipItemDic = GameObject.Find("CostumeManager").GetComponent<EquipItemDictionary>();
        }
        #endregion


        #region Properties
        public Sprite Icon
        {
            get
            {
                return this.icon;
            }
            set
            {
                this.icon = value;
            }
        }
        /// <summary>
        /// Is unlock this item.
        /// </summary>
        public bool IsUnlock
        {
            get
            {
                // Computed from the player level, not from storage: an item is unlocked when its
                // unlock level is at most StatusManager.GetLevel(). For example, at level 5 an
                // item set to 7 reads false until the player reaches level 7.
                return this.itemUnlockLevel <= StatusManager.GetLevel() ? true : false;
            }
            set
            {
                // Only true is stored. Assigning false leaves any earlier flag in place.
                if (value)
                {
                    PlayerPrefs.SetInt("isUnlock_" + this.itemID, 1);
                }
            }
        }
        /// <summary>
        /// Is have item
        /// </summary>
        public bool HasItem
        {
            get
            {
                // GetInt returns 0 for a missing key, so an item with no stored flag reads false.
                return PlayerPrefs.GetInt("has_" + this.itemID) == 1 ? true : false;
            }
            set
            {
                // False is not persisted, so this setter cannot remove ownership.
                if (value)
                {
                    PlayerPrefs.SetInt("has_" + this.itemID, 1);
                }
            }
        }
        /// <summary>
        /// Is equip now.
        /// </summary>
        public bool NowEquip
        {
            get
            {
                // The key is built from the part type's enum name, for example equip_Hat, and
                // holds one item ID. Wearing one item of a part therefore unwears the others of
                // that part.
                return PlayerPrefs.GetInt("equip_" + this.partsType) == this.itemID ? true : false;
            }
            set
            {
                if (value)
                {
                    // Stores this item's ID for the whole part.
                    PlayerPrefs.SetInt("equip_" + this.partsType, this.itemID);
                }
                else
                {
                    // Clears the slot for the whole part, whichever item of it was stored.
                    PlayerPrefs.SetInt("equip_" + this.partsType, -1);
                }
            }
        }

        public Color ItemColor
        {
            get
            {
                try
                {
                    // With no saved colour this returns a fixed default. Parse failures go to the
                    // catch and give an all-zero colour.
                    if (string.IsNullOrEmpty(PlayerPrefs.GetString("customColor_" + this.itemID)))
                    {
                        return new Vector4(0.207f, 0.135f, 0.069f, 1);
                    }
                    string itemColorString = PlayerPrefs.GetString("customColor_" + this.itemID);
                    // Expects four comma-separated floats in r,g,b,a order, the format the setter
                    // writes.
                    string[] rgba = itemColorString.Split(',');
                    return new Vector4(float.Parse(rgba[0]), float.Parse(rgba[1]), float.Parse(rgba[2]), float.Parse(rgba[3]));
                }
                catch
                {
                    // Returned for malformed strings. A string with three parts, for example,
                    // makes rgba[3] throw and lands here.
                    return new Vector4();
                }
            }

            set
            {
                // Also updates the field that HideOrEquip tints with. The getter does not refresh
                // that field, so the constructors copy the getter's value into it.
                this.itemColor = value;
                // Writes each component with float.ToString, joined by commas for the getter to
                // split.
                PlayerPrefs.SetString("customColor_" + this.itemID, (value.r.ToString() + "," + value.g.ToString() + "," + value.b.ToString() + "," + value.a.ToString()));
            }
        }
        /// <summary>
        /// Custom Position
        /// </summary>
        public Vector3 CustomItemPosition
        {
            get
            {
                try
                {
                    // An unsaved key gives an empty string, Split yields one empty part, and
                    // float.Parse throws. The catch then returns the zero vector, which NotMoved
                    // treats as unmoved.
                    string[] pos = PlayerPrefs.GetString("customPosition_" + this.itemID).Split(',');
                    return new Vector3(float.Parse(pos[0]), float.Parse(pos[1]), float.Parse(pos[2]));
                }
                catch
                {
                    return new Vector3();
                }
            }

            set
            {
                this.customItemPosition = value;
                PlayerPrefs.SetString("customPosition_" + this.itemID, ((value.x.ToString() + "," + value.y.ToString() + "," + value.z.ToString())));
            }
        }
        /// <summary>
        /// Custom Rotation
        /// </summary>
        public Quaternion CustomItemRotation
        {
            get
            {
                try
                {
                    // Same scheme as the position, but with four parts in x,y,z,w order.
                    string[] rot = PlayerPrefs.GetString("customRotation_" + this.itemID).Split(',');
                    return new Quaternion(float.Parse(rot[0]), float.Parse(rot[1]), float.Parse(rot[2]), float.Parse(rot[3]));
                }
                catch
                {
                    // With no saved rotation this returns new Quaternion(), whose four components
                    // are all zero; that is not the identity rotation.
                    return new Quaternion();
                }
            }

            set
            {
                this.customItemRotation = value;
                PlayerPrefs.SetString("customRotation_" + this.itemID, ((value.x.ToString() + "," + value.y.ToString() + "," + value.z.ToString() + "," + value.w.ToString())));
            }
        }


        /// <summary>
        /// Get item name.
        /// </summary>
        public string ItemName
        {
            get
            {
                // Picks the Japanese or English name each time it is read, so a language switch
                // takes effect without rebuilding items.
                return StatusManager.LangJpn() ? this.itemName : this.itemNameEnglish;
            }
        }
        public string ItemNameJapanese
        {
            get
            {
                return this.itemName;
            }
            set
            {
                this.itemName = value;
            }
        }
        public string ItemNameEnglish
        {
            get
            {
                return this.itemNameEnglish;
            }
            set
            {
                this.itemNameEnglish = value;
            }
        }
        /// <summary>
        /// Get item price.
        /// </summary>
        public int ItemPrice
        {
            get
            {
                return this.itemPrice;
            }
            set
            {
                this.itemPrice = value;
            }
        }
        /// <summary>
        /// Get item unlock level.
        /// </summary>
        public int ItemUnlockLevel
        {
            get
            {
                return this.itemUnlockLevel;
            }
            set
            {
                this.itemUnlockLevel = value;
            }
        }
        /// <summary>
        /// Can change color?
        /// </summary>
        public bool CanChangeColor
        {
            get
            {
                return this.canChangeColor;
            }
            set
            {
                this.canChangeColor = value;
            }
        }
        /// <summary>
        /// Can move?
        /// </summary>
        public bool CanMove
        {
            get
            {
                return this.canMove;
            }
            set
            {
                this.canMove = value;
            }
        }

        /// <summary>
        /// Get the parts of this item.
        /// </summary>
        public EquipItemManager.PartsTypes PartsType
        {
            // Set by each subclass constructor; it also forms the NowEquip key, so it must match
            // the array the item sits in.
            get
            {
                return this.partsType;
            }
            set
            {
                this.partsType = value;
            }
        }
        public EquipItemManager.FashionType FashionType
        {
            get
            {
                return fashionType;
            }
            set
            {
                fashionType = value;
            }
        }
        public int FashionTypeValue
        {
            get
            {
                return fashionTypeValue;
            }
            set
            {
                fashionTypeValue = value;
            }
        }
        /// <summary>
        /// Get the item ID.
        /// </summary>
        public int ItemID
        {
            get
            {
                return this.itemID;
            }

            set
            {
                this.itemID = value;
            }
        }

        /// <summary>
        /// HideOrEquip and the hide methods enumerate this dictionary, so its insertion order is
        /// the order in which objects are processed.
        /// </summary>
        public Dictionary<string, Material> DicItem_NameAndMaterial
        {
            get
            {
                return this.dicItem_NameAndMaterial;
            }

            set
            {
                this.dicItem_NameAndMaterial = value;
            }
        }
        public Vector3 DefaultItemPosition
        {
            get
            {
                try
                {
                    // Same string format and zero fallback as CustomItemPosition, under the
                    // defaultPosition_ key.
                    string[] pos = PlayerPrefs.GetString("defaultPosition_" + this.itemID).Split(',');
                    return new Vector3(float.Parse(pos[0]), float.Parse(pos[1]), float.Parse(pos[2]));
                }
                catch
                {
                    return new Vector3();
                }
            }
            set
            {
                this.defaultItemPosition = value;
                PlayerPrefs.SetString("defaultPosition_" + this.itemID, ((value.x.ToString() + "," + value.y.ToString() + "," + value.z.ToString())));
            }
        }
        public Quaternion DefaultItemRotation
        {
            get
            {
                try
                {
                    string[] rot = PlayerPrefs.GetString("defaultRotation_" + this.itemID).Split(',');
                    return new Quaternion(float.Parse(rot[0]), float.Parse(rot[1]), float.Parse(rot[2]), float.Parse(rot[3]));
                }
                catch
                {
                    return new Quaternion();
                }
            }
            set
            {
                this.defaultItemRotation = value;
                PlayerPrefs.SetString("defaultRotation_" + this.itemID, ((value.x.ToString() + "," + value.y.ToString() + "," + value.z.ToString() + "," + value.w.ToString())));
            }
        }

        /// <summary>
        /// Set the material index for make.
        /// </summary>
        public int ItemMaterialIndex
        {
            // Read by HideOrEquip to decide between replacing the main material and replacing one
            // slot of the materials array.
            get
            {
                return this.materialIndex;
            }

            set
            {
                this.materialIndex = value;
            }
        }
        #endregion
        #region Public functions
        /// <summary>
        /// Wear this item
        /// </summary>
        public void Equip()
        {
            // Shows the item first, then adds its value only if it is the saved worn item.
            // Equipping an item that is not the saved one leaves the totals unchanged.
            this.HideOrEquip(true);
            if (this.NowEquip)
            {
                this.SetFashionStyleValue(true);
            }
        }
        public void TryEquip()
        {
            // Same mesh work as Equip, but never touches the fashion totals.
            HideOrEquip(true);
        }
        /// <summary>
        /// Hide this item
        /// </summary>
        public void Hide()
        {
            // The material, tint and pose steps still run during a hide.
            this.HideOrEquip(false);
        }
        /// <summary>
        /// Equip the target parts only. (Change body 3D model)
        /// </summary>
        public void EquipOnlyItem()
        {
            // Shows every listed object, body meshes included.
            this.HideOrEquip(true);
            // HideOnlyBody must come after HideOrEquip, which has just switched those body meshes
            // on. In the reverse order they would be left visible.
            this.HideOnlyBody();
            if (this.NowEquip)
            {
                this.SetFashionStyleValue(true);
            }
        }
        public void EquipOnlyItemForTry()
        {
            // The try-on form of EquipOnlyItem, with no fashion value added.
            this.HideOrEquip(true);
            this.HideOnlyBody();
        }
        /// <summary>
        /// Hide the target parts only. (Change body 3D model)
        /// </summary>
        public void HideOnlyItem()
        {
            // Deactivates every listed object, then runs HideOnlyBody over the same list.
            this.HideOrEquip(false);
            this.HideOnlyBody();
        }
        #endregion
        #region Private functions
        /// <summary>
        /// Set value for fashion style.
        /// </summary>
        private void SetFashionStyleValue(bool add)
        {
            // The value is multiplied by +1 or -1; the shown callers pass true. For example, a
            // Sexy item of value 10 adds 10 to FashionValue_Sexy, and an All item of value 3 adds
            // 3 to each total.
            switch (this.fashionType)
            {
                case EquipItemManager.FashionType.Cool:
                    {
                        StatusManager.FashionValue_Cool += this.fashionTypeValue * (add ? 1 : -1);
                    }
                    break;
                case EquipItemManager.FashionType.Girly:
                    {
                        StatusManager.FashionValue_Girly += this.fashionTypeValue * (add ? 1 : -1);
                    }
                    break;
                case EquipItemManager.FashionType.Sexy:
                    {
                        StatusManager.FashionValue_Sexy += this.fashionTypeValue * (add ? 1 : -1);
                    }
                    break;
                // All changes all three totals by the same amount.
                case EquipItemManager.FashionType.All:
                    {
                        StatusManager.FashionValue_Cool += this.fashionTypeValue * (add ? 1 : -1);
                        StatusManager.FashionValue_Girly += this.fashionTypeValue * (add ? 1 : -1);
                        StatusManager.FashionValue_Sexy += this.fashionTypeValue * (add ? 1 : -1);
                    }
                    break;
            }
        }

        /// <summary>
        /// Core of each show and hide. For each listed name it finds the object under the
        /// wardrobe's target and sets its active state. Material, tint and pose are applied whether
        /// the call shows or hides, so hiding an item still writes its material onto shared meshes.
        /// </summary>
        private void HideOrEquip(bool visible)
        {
            // The parent is fetched once per call and reused for every lookup in the loop.
            GameObject parentObj = this.equipItemDic.GetParentObject();

            foreach (KeyValuePair<string, Material> entry in this.dicItem_NameAndMaterial)
            {
                // Each key is looked up under the target object found through the CostumeManager
                // wardrobe.
                GameObject targetObj = parentObj.FindDeep(entry.Key, true);
                targetObj.SetActive(visible);
                // Index 0 goes through .material, which replaces the first material on the
                // renderer.
                if (materialIndex == 0)
                {
                    // Unity's object bool test is used: a null or destroyed material leaves the
                    // renderer unchanged.
                    if (entry.Value)
                    {
                        targetObj.transform.GetComponent<Renderer>().material = entry.Value;
                    }
                }
                else
                {
                    if (entry.Value)
                    {
                        // Renderer.materials returns a copy, so the array is edited and assigned
                        // back. An index past the end of the array throws.
                        Material[] materials = targetObj.transform.GetComponent<Renderer>().materials;
                        materials[materialIndex] = entry.Value;
                        targetObj.transform.GetComponent<Renderer>().materials = materials;
                    }
                }
                // The tint goes on .material, the first slot, using the itemColor field rather
                // than the ItemColor property.
                if (this.canChangeColor)
                {
                    // Body meshes keep their own colour. The continue also skips the pose step
                    // below for that entry.
                    if ((EquipItemDictionary.IsAllOfBodyObject(entry.Key)))
                    {
                        continue;
                    }
                    targetObj.transform.GetComponent<Renderer>().material.color = this.itemColor;
                }
                //Position & Rotation
                if (this.canMove && !NotMoved(CustomItemPosition))
                {
                    // A pose is applied only for movable items whose saved custom position is not
                    // zero. The rotation comes from its own key, so a saved position without a
                    // saved rotation applies the all-zero quaternion.
                    targetObj.transform.localPosition = this.CustomItemPosition;
                    targetObj.transform.localRotation = this.CustomItemRotation;
                }
            }
        }
        /// <summary>
        /// Hide all parts. (exclude body)
        /// </summary>
        public void HideExcludeBody()
        {
            // Hides the listed cloth objects and leaves body meshes untouched. No material, tint
            // or pose is applied.
            GameObject parentObj = this.equipItemDic.GetParentObject();

            foreach (KeyValuePair<string, Material> entry in this.dicItem_NameAndMaterial)
            {
                // Skipped body entries are not even looked up, so a body name missing from the
                // hierarchy does no harm here.
                if (EquipItemDictionary.IsBodyObject(entry.Key))
                {
                    continue;
                }
                GameObject targetObj = parentObj.FindDeep(entry.Key, true);
                targetObj.SetActive(false);
            }
        }

        /// <summary>
        /// An exact zero test. A custom position saved at the origin therefore counts as not moved
        /// and is not applied.
        /// </summary>
        private bool NotMoved(Vector3 pos)
        {
            return pos.x == 0 && pos.y == 0 && pos.z == 0;
        }
        /// <summary>
        /// Hide body
        /// </summary>
        public void HideOnlyBody()
        {
            // Each listed name is looked up before the body filter, non-body ones included; only
            // names IsAllOfBodyObject accepts are then switched off.
            GameObject parentObj = this.equipItemDic.GetParentObject();

            foreach (KeyValuePair<string, Material> entry in this.dicItem_NameAndMaterial)
            {
                GameObject targetObj = parentObj.FindDeep(entry.Key, true);
                // Every body variant an item lists is hidden.
                if (EquipItemDictionary.IsAllOfBodyObject(entry.Key))
                {
                    targetObj.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Also switches off FaceMorph_Main when it is listed, which covers the face, eye-shadow
        /// and lip items.
        /// </summary>
        public void HideOnlyFaceAndBody()
        {
            GameObject parentObj = this.equipItemDic.GetParentObject();

            foreach (KeyValuePair<string, Material> entry in this.dicItem_NameAndMaterial)
            {
                GameObject targetObj = parentObj.FindDeep(entry.Key, true);
                // Body names and the shared face mesh are switched off; other listed objects keep
                // their state.
                if (EquipItemDictionary.IsAllOfBodyObject(entry.Key) || EquipItemDictionary.IsFaceObject(entry.Key))
                {
                    targetObj.SetActive(false);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Parts of hat
    /// </summary>
    public class ItemHat : ItemBase
    {
        #region Constructor
        /// <summary>
        /// The parameterless path used by the factories; they set every other field afterwards
        /// through the property setters.
        /// </summary>
        public ItemHat()
        {
            this.partsType = EquipItemManager.PartsTypes.Hat;
        }

        public ItemHat(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Hat itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // itemID is set before anything reads PlayerPrefs, because each per-item key depends
            // on it.
            this.itemID = (int)itemId;
            // The IsUnlock property recomputes on each access, so this field is only a snapshot,
            // taken before ItemUnlockLevel is set.
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Hat;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                // Add throws on a duplicate key, so each name may appear only once per item.
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
                GameObject targetObj = this.equipItemDic.GetParentObject().FindDeep(entry.Key, true);
                // Default and custom both read as zero until something is saved, so the first
                // construction records the mesh's scene transform as the default. After that the
                // check only matches while both stored poses stay equal. Equals, because == on two
                // zero quaternions is false.
                if (this.DefaultItemPosition == this.CustomItemPosition && this.DefaultItemRotation.Equals(this.CustomItemRotation))
                {
                    this.DefaultItemPosition = targetObj.transform.localPosition;
                    this.DefaultItemRotation = targetObj.transform.localRotation;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Parts of hair
    /// </summary>
    public class ItemHair : ItemBase
    {
        #region Constructor
        /// <summary>
        /// The parameterless path leaves canChangeColor false; only the full constructor below
        /// forces tinting on.
        /// </summary>
        public ItemHair()
        {
            this.partsType = EquipItemManager.PartsTypes.Hair;
        }

        public ItemHair(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_HairFont itemId, Dictionary<string, Material> dicItemNames_Mat, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            // Hair built through this constructor is tintable. The saved or default colour is
            // loaded into itemColor for HideOrEquip.
            this.canChangeColor = true;
            this.itemColor = ItemColor;
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Hair;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
            }
        }
        #endregion
    }
    /// <summary>
    /// Parts of hair back.
    /// </summary>
    public class ItemHairBack : ItemBase
    {
        #region Constructor
        /// <summary>
        /// Parameterless path: part type only, no tint.
        /// </summary>
        public ItemHairBack()
        {
            this.partsType = EquipItemManager.PartsTypes.HairBack;
        }

        public ItemHairBack(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_HairBack itemId, Dictionary<string, Material> dicItemNames_Mat, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            // Like hair, back hair built here is tintable and takes its colour from PlayerPrefs or
            // the default.
            this.canChangeColor = true;
            this.itemColor = ItemColor;
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.HairBack;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
            }
        }
        #endregion
    }
    /// <summary>
    /// Parts of upper
    /// </summary>
    public class ItemUpper : ItemBase
    {
        #region Constructor
        /// <summary>
        /// Used by the field-by-field upper factories, which never set a colour flag.
        /// </summary>
        public ItemUpper()
        {
            this.partsType = EquipItemManager.PartsTypes.Upper;
        }

        public ItemUpper(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Upper itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            // The saved colour is loaded only for tintable items. Otherwise itemColor keeps its
            // default, which HideOrEquip does not use because it tints only when canChangeColor is
            // set.
            if (canChangeColor)
            {
                this.itemColor = ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Upper;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
            }
        }
        #endregion
    }
    /// <summary>
    /// Parts of bottom
    /// </summary>
    public class ItemBottom : ItemBase
    {
        #region Constructor
        /// <summary>
        /// Bottoms in the catalogue are all built through this path by
        /// CreateItemBottom_OneItem_BASE.
        /// </summary>
        public ItemBottom()
        {
            this.partsType = EquipItemManager.PartsTypes.Bottom;
        }

        public ItemBottom(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Bottom itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Bottom;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
            }
        }
        #endregion
    }

    /// <summary>
    /// Parts of onepiece
    /// </summary>
    public class ItemOnepiece : ItemBase
    {
        #region Constructor
        /// <summary>
        /// Used by AllBodyOnepiece_BASE; the named builders use the full constructor below.
        /// </summary>
        public ItemOnepiece()
        {
            this.partsType = EquipItemManager.PartsTypes.Onepiece;
        }

        /// <summary>
        /// The full constructor takes the dictionary as given, including the body meshes, which
        /// HideExcludeBody later skips.
        /// </summary>
        public ItemOnepiece(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Onepiece itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Onepiece;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
            }
        }
        #endregion
    }

    /// <summary>
    /// Parts of Shoes
    /// </summary>
    public class ItemShoes : ItemBase
    {
        #region Constructor
        /// <summary>
        /// Used by CreateItem_Shoes_BASE; the loafers use the full constructor.
        /// </summary>
        public ItemShoes()
        {
            this.partsType = EquipItemManager.PartsTypes.Shoes;
        }

        public ItemShoes(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Shoes itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Shoes;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
            }
        }
        #endregion
    }
    /// <summary>
    /// Parts of Faces
    /// </summary>
    public class ItemFaceEyeShadow : ItemBase
    {
        #region Constructor
        public ItemFaceEyeShadow()
        {
            this.partsType = EquipItemManager.PartsTypes.FaceEyeShadow;
            // Eye shadow writes material slot 1 of FaceMorph_Main. There is no full constructor,
            // so the factories set the fields by hand.
            this.materialIndex = 1;
        }
        #endregion
    }
    /// <summary>
    /// Parts of Faces
    /// </summary>
    public class ItemFaceLip : ItemBase
    {
        #region Constructor
        public ItemFaceLip()
        {
            this.partsType = EquipItemManager.PartsTypes.FaceLip;
            // Lips write material slot 2 of FaceMorph_Main, so the face mesh needs at least three
            // materials.
            this.materialIndex = 2;
        }
        #endregion
    }
    /// <summary>
    /// Parts of Faces
    /// </summary>
    public class ItemFace : ItemBase
    {
        #region Constructor
        public ItemFace()
        {
            this.partsType = EquipItemManager.PartsTypes.Face;
            // Face make-up writes slot 0, which HideOrEquip assigns through .material.
            this.materialIndex = 0;
        }

        /// <summary>
        /// Sets materialIndex to 0 explicitly, like the parameterless form.
        /// </summary>
        public ItemFace(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_FaceMake itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Face;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            this.materialIndex = 0;

            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
            }
        }
        #endregion
    }

    /// <summary>
    /// Parts of Eyebrow
    /// </summary>
    public class ItemEyebrow : ItemBase
    {
        #region Constructor
        /// <summary>
        /// Parameterless path: part type only, no tint.
        /// </summary>
        public ItemEyebrow()
        {
            this.partsType = EquipItemManager.PartsTypes.Eyebrow;
        }

        public ItemEyebrow(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Eyebrow itemId, Dictionary<string, Material> dicItemNames_Mat, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            // Eyebrows built here are tintable, so their mesh takes the saved or default colour.
            this.canChangeColor = true;
            this.itemColor = ItemColor;
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Eyebrow;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
            }
        }
        #endregion
    }
    /// <summary>
    /// Parts of Handbag
    /// </summary>
    public class ItemHandBag : ItemBase
    {
        #region Constructor
        /// <summary>
        /// Handbags have only this constructor; the factories set every other field.
        /// </summary>
        public ItemHandBag()
        {
            this.partsType = EquipItemManager.PartsTypes.HandBag;
        }
        #endregion
    }
    /// <summary>
    /// Parts of accessory
    /// </summary>
    public class ItemAccessory : ItemBase
    {
        #region Constructor
        /// <summary>
        /// No accessory is created in CreateItemClasses; these constructors set the Accessory part
        /// type for any that are.
        /// </summary>
        public ItemAccessory()
        {
            this.partsType = EquipItemManager.PartsTypes.Accessory;
        }

        public ItemAccessory(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Accessory itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Accessory;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
                GameObject targetObj = this.equipItemDic.GetParentObject().FindDeep(entry.Key, true);
                if (this.DefaultItemPosition == this.CustomItemPosition && this.DefaultItemRotation == this.CustomItemRotation)
                {
                    this.DefaultItemPosition = targetObj.transform.localPosition;
                    this.DefaultItemRotation = targetObj.transform.localRotation;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Parts of Eyeware
    /// </summary>
    public class ItemEyeWare : ItemBase
    {
        #region Constructor
        /// <summary>
        /// The eyewear factories use the full constructor below instead of this one.
        /// </summary>
        public ItemEyeWare()
        {
            this.partsType = EquipItemManager.PartsTypes.EyeWare;
        }

        public ItemEyeWare(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Eyeware itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = ItemColor;
            }
            // Eyewear factories pass true here, which HideOrEquip needs to apply a saved custom
            // pose.
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.EyeWare;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
                GameObject targetObj = this.equipItemDic.GetParentObject().FindDeep(entry.Key, true);
                // Same rule as for hats: the scene pose is recorded while no moved pose is saved.
                if (this.DefaultItemPosition == this.CustomItemPosition && this.DefaultItemRotation.Equals(this.CustomItemRotation))
                {
                    this.DefaultItemPosition = targetObj.transform.localPosition;
                    this.DefaultItemRotation = targetObj.transform.localRotation;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Parts of Eye Contact
    /// </summary>
    public class ItemEyeContact : ItemBase
    {
        #region Constructor
        /// <summary>
        /// The eye colour factories use the full constructor below instead of this one.
        /// </summary>
        public ItemEyeContact()
        {
            this.partsType = EquipItemManager.PartsTypes.EyeContact;
        }

        /// <summary>
        /// Eye colour items list both eyeball meshes and are neither movable nor tinted.
        /// </summary>
        public ItemEyeContact(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_EyeContact itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.EyeContact;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            foreach (KeyValuePair<string, Material> entry in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(entry.Key, entry.Value);
            }
        }
        #endregion
    }

    #endregion
}

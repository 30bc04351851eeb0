/*
 * Persists save data in PlayerPrefs under fixed string keys: owned items, the item id worn per
 * part, one-piece, cap and eyewear flags, medal counts, scores and a first-launch flag. Every
 * getter reads straight from PlayerPrefs and every setter writes straight back, so nothing is
 * cached and a new value is seen by the next read. Flags are stored as On (1) and Off (0), and a
 * key never written reads as 0, so every flag starts as Off.
 */
using UnityEngine;

public class EquipManager : MonoBehaviour
{  
    #region
    // 初回起動済フラグ
    private const string Key_FirstLaunch = "FirstLaunch";
    // 着替えアイテム入手済フラグ
    private const string Key_Item = "Item_";

    // 着替え機能
    private const string Key_Equip = "Equip_";
    private const string Key_Now_Equip_Onpiece = "Equip_Now_Onpiece";
    private const string Key_Now_Equip_Cap = "Equip_Now_Cap";
    private const string Key_Now_Equip_EyeWear = "Equip_Now_EyeWear";
    #endregion

    void Start()
    {

    }

    void Update()
    {
    }
    
    // 着替えアイテム入手可否.

    public bool HasItem(int itemId)
    {
        // The key is the prefix plus the id, so item 5 reads "Item_5". Only a stored 1 counts as
        // owned; a missing key (0) or any other value gives false.
        return replaceNull(PlayerPrefs.GetInt(Key_Item + itemId)) == On ? true : false;

    }

    private int replaceNull(object obj)
    {
        // Turns null into Off and otherwise unboxes the int; callers pass the int that
        // PlayerPrefs.GetInt returned.
        return (obj == null) ? Off : (int)obj;
    }

    public void GetItem(int itemId)
    {
        PlayerPrefs.SetInt(Key_Item + itemId, On);
    }

    #region プレイヤー・スコア情報

    private const string Key_MedalCount = "MedalCount";
    private const string Key_HighScore = "HighScore";
    private const string Key_NowScore = "NowScore";
    private const string Key_NowMedalCount = "NowMedalCount";
    private const int On = 1;
    private const int Off = 0;

    public int GetSetMedalCount
    {
        get { return PlayerPrefs.GetInt(Key_MedalCount); }
        set { PlayerPrefs.SetInt(Key_MedalCount, value); }
    }

    public int GetSetBestScore
    {
        get { return PlayerPrefs.GetInt(Key_HighScore); }
        set { PlayerPrefs.SetInt(Key_HighScore, value); }
    }

    public bool IsBestScore(int value)
    {
        // Only a strictly higher value replaces the saved best. With a best of 100, a value of 120
        // is stored and returns true, while 100 returns false and leaves the best unchanged.
        if (GetSetBestScore < value)
        {
            GetSetBestScore = value;
            return true;
        }

        return false;
    }

    public int GetSetNowScore
    {
        get { return PlayerPrefs.GetInt(Key_NowScore); }
        set { PlayerPrefs.SetInt(Key_NowScore, value); }
    }

    public int GetSetNowMedalCount
    {
        get { return PlayerPrefs.GetInt(Key_NowMedalCount); }
        set { PlayerPrefs.SetInt(Key_NowMedalCount, value); }
    }

    #endregion

    #region MyClosetで着替えたアイテム

    /// <summary>
    /// Stores the item id under "Equip_" plus the part's enum name, such as "Equip_Hat". Before
    /// that it updates the worn flags: Onepiece sets the one-piece flag On, Upper or Bottom sets it
    /// Off, Hat sets the cap flag On and Accessory sets the EyeWear flag On. Any other part leaves
    /// every flag unchanged.
    /// </summary>
    public void SetEquip(EquipItemManager.PartsTypes partsType, int itemId)
    {
        // TopまたはPants
        if (partsType == EquipItemManager.PartsTypes.Onepiece)
        {
            PlayerPrefs.SetInt(Key_Now_Equip_Onpiece, On);
        }
        else if (partsType == EquipItemManager.PartsTypes.Upper || partsType == EquipItemManager.PartsTypes.Bottom)
        {
            PlayerPrefs.SetInt(Key_Now_Equip_Onpiece, Off);
        }

        // 帽子 
        if (partsType == EquipItemManager.PartsTypes.Hat)
        {
            PlayerPrefs.SetInt(Key_Now_Equip_Cap, On);
        }

        // アクセサリ 
        if (partsType == EquipItemManager.PartsTypes.Accessory)
        {
            PlayerPrefs.SetInt(Key_Now_Equip_EyeWear, On);
        }


        Debug.Log("Key_Equip:Equip_" + partsType + ":" + itemId);
        PlayerPrefs.SetInt(Key_Equip + partsType, itemId);
    }
    /// <summary>
    /// Only the flag is cleared; the id saved under the Hat key stays readable through
    /// LoadEquipItemIndex.
    /// </summary>
    public void OutEquipCap()
    {
        PlayerPrefs.SetInt(Key_Now_Equip_Cap, Off);
    }

    public void OutEquipEyeWear()
    {
        PlayerPrefs.SetInt(Key_Now_Equip_EyeWear, Off);
    }

    public bool IsEquipOnepiece()
    {
        return replaceNull(PlayerPrefs.GetInt(Key_Now_Equip_Onpiece)) == On ? true : false;
    }

    public bool IsEquipCap()
    {
        return replaceNull(PlayerPrefs.GetInt(Key_Now_Equip_Cap)) == On ? true : false;
    }

    public bool IsEquipEyeWear()
    {
        return replaceNull(PlayerPrefs.GetInt(Key_Now_Equip_EyeWear)) == On ? true : false;
    }
    #endregion

    #region ゲーム開始

    public bool IsFirstLaunch()
    {
        // A key that was never written reads as 0, so this stays true until DoneFirstLaunch stores
        // On.
        if (PlayerPrefs.GetInt(Key_FirstLaunch) == Off) return true;

        return false;
    }

    public void DoneFirstLaunch()
    {
        PlayerPrefs.SetInt(Key_FirstLaunch, On);
    }

    /// <summary>
    /// Returns the item id saved for the part by SetEquip, or 0 when nothing was saved.
    /// </summary>
    public int LoadEquipItemIndex(EquipItemManager.PartsTypes prt)
    {
        return PlayerPrefs.GetInt(Key_Equip + prt);
    }


    #endregion
}

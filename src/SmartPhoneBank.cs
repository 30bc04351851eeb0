/*
 * Runs the phone's bank screen. It mirrors the pending income entries kept by StatusManager as
 * rows under listIncome, shows their sum, and on OK moves that sum into the player's money.
 * Entries reach StatusManager through SetIncomeListAllOfDo, from a once-per-day login bonus
 * checked in Start and from a rewarded video ad. Each addition rebuilds the rows and the total
 * from StatusManager. The totals are parsed back from the displayed row texts, so the rows must be
 * rebuilt before any total is read. SmartPhoneManager calls OpenBankData when it opens the bank
 * window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SmartPhoneBank : MonoBehaviour
{
    // Objects
    public SoundEffectManager soundMgr;
    [SerializeField]
    private MensStatusManager _mensStatMgr;

    // Components
    [SerializeField]
    private GameObject panelBank;
    [SerializeField]
    private GameObject panelPurchase;

    [SerializeField]
    private Text labelHasMoney;
    [SerializeField]
    private Text textHasMoney;
    [SerializeField]
    private Text labelHasMoneyUnit;
    [SerializeField]
    private Text labelTitle;
    [SerializeField]
    private Text textInfo;
    [SerializeField]
    private Text labelTotalIncome;
    [SerializeField]
    private Text textTotalIncome;
    [SerializeField]
    private Text labelTotalIncomeUnit;
    [SerializeField]
    private Text labelButtonGetFree;
    [SerializeField]
    private Text labelButtonOK;

    [SerializeField]
    private GameObject listIncome;
    [SerializeField]
    private GameObject incomeGroupPrefab;

    [SerializeField]
    private GameObject panelLoginBonus;
    [SerializeField]
    private Text lableLoginBonus;
    [SerializeField]
    private Text textLoginBonus;

    // Sources
    private SmartPhoneManager m_spMgr;

    // Variables
    private const string KEY_LOGIN_BONUS_FINISHED = "LoginBonusFinished";
    /// <summary>
    /// PlayerPrefs key for the date of the last granted login bonus; GetLoginBonusFinished writes
    /// it and CheckDayPast compares it with today.
    /// </summary>
    private const string KEY_LAST_LOGIN_DATE = "LastLoginDate";
    private const string KEY_REWARD = "RewardAvailable";

    /// <summary>
    /// Amount in money units added as one pending entry on each new day.
    /// </summary>
    private const int LOGINBONUS = 10000;
    /// <summary>
    /// Upper bound of the video reward; CalcWatchVideoReward scales it by a random factor.
    /// </summary>
    private const int WATCH_VIDEO_REWARD = 5000;

    private const int ON = 1;
    private const int OFF = 0;

    void Start()
    {
        Init();

        // CheckDayPast is true on first launch or on a later calendar day. SetLoginBonus then
        // stamps today's date, so reloading the scene on the same day grants nothing more.
        if (CheckDayPast())
        {
            // ログイン特典生成
            SetLoginBonus();
        }
    }

    void Update()
    {
        // Refreshed every frame so money changes made elsewhere show while the panel is open.
        textHasMoney.text = StatusManager.GetMoney().ToString("#,##0");
        // The OK button serves to both collect and close, switching on whether the displayed total
        // is nonzero.
        labelButtonOK.text = this.hasIncome() ? "GET" : "CLOSE";
    }

    private bool hasIncome()
    {
        // Compares the formatted total text, which Init resets to "0" and SetTotalIncomeText
        // writes as "0" when the rows sum to zero.
        return this.textTotalIncome.text != "0";
    }

    private void Init()
    {
        labelHasMoneyUnit.text = StatusManager.MONEY_UNIT;
        labelTotalIncomeUnit.text = StatusManager.MONEY_UNIT;
        textTotalIncome.text = "0";

        panelPurchase.SetActive(false);

        // Japanese mode keeps the label texts already on the Text components; only English mode
        // overwrites them.
        if (!StatusManager.LangJpn())
        {
            // 英語モード
            labelHasMoney.text = "[Has Money]";
            labelTitle.text = "[information]";
            textInfo.text = "Your income information.";
            labelTotalIncome.text = "[Total Income]";
        }

        // 情報リストクリア
        ClearIncomeList();

        // 未徴収の収入をセット
        SetNotGetIncome();

        // 振込予定額をセット
        SetTotalIncomeText();
    }

    public void OpenBankData()
    {
        // Rebuilds the rows and total from StatusManager, then asks MensStatusManager to update
        // the income state before showing the panel.
        this.Init();

        // 収入の状態チェック
        _mensStatMgr.CheckMensIncomeState();


        this.panelBank.SetActive(true);

        // コンポーネント取得
        m_spMgr = GameObject.Find("SmartPhoneManager").GetComponent<SmartPhoneManager>();
    }

    public void OpenPurchaseMenu()
    {
        this.panelPurchase.SetActive(true);

        // Sound
        soundMgr.PlaySound_Select();
    }

    public void ClosePurchaseMenu()
    {
        this.panelPurchase.SetActive(false);

        // Sound
        soundMgr.PlaySound_SmartPhoneClose();
    }

    public void CloseBankData()
    {
        // コンポーネント取得
        m_spMgr = GameObject.Find("SmartPhoneManager").GetComponent<SmartPhoneManager>();
        m_spMgr.CloseBankWindow();
    }

    public void WatchTheVideo()
    {
        // Sound
        soundMgr.PlaySound_Select();

        // When no ad is ready, the call does nothing beyond the select sound and no reward is
        // granted.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // HandleShowResult runs when the ad ends, and only that callback grants the reward.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Only a fully watched ad pays; skipped and failed results just log.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");

                // 振込予約に言語情報の違いによる口座名を追加
                string accountName = StatusManager.LangJpn() ? "動画視聴ボーナス" : "Watch Video Reward";
                SetIncomeListAllOfDo(accountName, CalcWatchVideoReward());

                // SE
                soundMgr.PlaySound_Accept();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    private int CalcWatchVideoReward()
    {
        float calcResult = UnityEngine.Random.Range(0.3f, 1.0f);

        // Example: a factor of 0.5 gives 5000*0.5/100 = 25, ceil 25, times 100 = 2500. A factor of
        // 0.317 gives 15.85, ceil 16, so 1600. Results are whole multiples of 100 up to 5000.
        return (int)(Mathf.Ceil(WATCH_VIDEO_REWARD * calcResult / 100) * 100);
    }

    public void OK()
    {
        if (this.hasIncome())
        {
            DoGetIncome();
        }
        else
        {
            CloseBankData();
        }
    }

    private void DoGetIncome()
    {
        // Both totals are parsed from the current rows, so they must be computed before
        // ClearIncome and Init rebuild the list.
        StatusManager.IncreaseMoney(CalcTotalIncome());
        // Every row goes into money, but only rows whose account name StatusManager.IsMensTransfer
        // accepts are added to the lifetime earnings.
        StatusManager.IncreaseTotalEarnMoney(CalcTotalMensTransferIncome());
        soundMgr.PlaySound_Purchase();

        StatusManager.ClearIncome();
        // Init rebuilds the rows from whatever StatusManager holds after the clear and resets the
        // total text.
        Init();
    }

    private void ClearIncomeList()
    {
        // Walks backwards because each removal shifts the indexes of later children.
        for (int i = listIncome.transform.childCount - 1; i >= 0; i--)
        {
            // Uses DestroyImmediate rather than Destroy, which waits until the end of the frame.
            // With Destroy, SetNotGetIncome and CalcTotalIncome, which run right after, would
            // still see and count the old rows.
            DestroyImmediate(listIncome.transform.GetChild(i).gameObject);
        }
    }

    private void SetNotGetIncome()
    {
        // Adds one row per stored entry, with the amount formatted with group separators; for
        // example, 12345 becomes "12,345" under a comma culture.
        foreach (KeyValuePair<string, int> kv in StatusManager.GetIncome())
        {
            SetAccountGroupToList(kv.Key, kv.Value.ToString("#,##0"));
        }
    }

    private int CalcTotalIncome()
    {
        int calcTotal = 0;

        foreach (Transform t in listIncome.transform)
        {
            // Parses the displayed "#,##0" text with the device's group separator, the one it was
            // written with.
            calcTotal += int.Parse(t.Find("TextIncome").GetComponent<Text>().text, System.Globalization.NumberStyles.AllowThousands);
        }

        return calcTotal;
    }

    private int CalcTotalMensTransferIncome()
    {
        int calcTotal = 0;

        foreach (Transform t in listIncome.transform)
        {
            // Matches on the row's displayed account name, which is the key that was passed to
            // StatusManager.SetIncome.
            if (StatusManager.IsMensTransfer(t.Find("TextAccountName").GetComponent<Text>().text))
            {
                calcTotal += int.Parse(t.Find("TextIncome").GetComponent<Text>().text, System.Globalization.NumberStyles.AllowThousands);
            }
        }

        return calcTotal;
    }

    private void SetTotalIncomeText()
    {
        this.textTotalIncome.text = CalcTotalIncome().ToString("#,##0");
    }

    /// <summary>
    /// ログイン特典発生判定
    /// </summary>
    private bool CheckDayPast()
    {
        // 初回起動時に必ずログイン特典を生成
        if (string.IsNullOrEmpty(PlayerPrefs.GetString(KEY_LAST_LOGIN_DATE)))
        {
            return true;
        }

        // The saved date is written in the round-trip (ISO 8601) format, which parses back under
        // any culture, so a change of the device's locale between sessions reads it the same.
        if (DateTime.Parse(PlayerPrefs.GetString(KEY_LAST_LOGIN_DATE)) < DateTime.Today)
        {
            // The stored value is midnight of the day the bonus was granted, so this is true from
            // the next calendar day on, however few hours have passed.
            return true;
        }

        return false;
    }

    /// <summary>
    /// ログイン特典発生
    /// </summary>
    private void SetLoginBonus()
    {
        // 振込予約に言語情報の違いによる口座名を追加
        string accountName = StatusManager.LangJpn() ? "ログインボーナス" : "Login Bonus";
        // SetIncomeListAllOfDo already rebuilds the rows and total before the sound plays.
        SetIncomeListAllOfDo(accountName, LOGINBONUS);

        // SE
        soundMgr.PlaySound_Accept();

        // 予約金額セット
        SetTotalIncomeText();

        // ログインボーナス取得終了
        GetLoginBonusFinished();
    }

    /// <summary>
    /// ログインボーナス後処理
    /// </summary>
    private void GetLoginBonusFinished()
    {
        PlayerPrefs.SetInt(KEY_LOGIN_BONUS_FINISHED, ON);
        // Written in the "o" round-trip format that CheckDayPast parses back.
        PlayerPrefs.SetString(KEY_LAST_LOGIN_DATE, DateTime.Today.ToString("o"));
    }

    private void SetIncomeListAllOfDo(string accountName, int money)
    {
        // The row list is never edited directly; it is cleared and rebuilt from StatusManager, so
        // it always matches the stored entries.
        StatusManager.SetIncome(accountName, money);

        // 情報リストクリア
        ClearIncomeList();

        // 未徴収の収入をセット
        SetNotGetIncome();

        // 振込予定額をセット
        SetTotalIncomeText();
    }

    private void SetAccountGroupToList(string accountName, string money)
    {
        GameObject newChild = Instantiate(incomeGroupPrefab);
        // worldPositionStays false keeps the prefab's local layout under the list instead of
        // preserving its world position.
        newChild.transform.SetParent(listIncome.transform, false);

        // These child names must exist in the prefab; CalcTotalIncome and
        // CalcTotalMensTransferIncome look rows up by the same names.
        newChild.transform.Find("TextAccountName").GetComponent<Text>().text = accountName;
        newChild.transform.Find("TextIncome").GetComponent<Text>().text = money;
        newChild.transform.Find("LabelIncomeUnit").GetComponent<Text>().text = StatusManager.MONEY_UNIT;
    }
}

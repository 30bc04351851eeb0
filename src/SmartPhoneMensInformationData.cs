/*
 * Fills one row of the man information list for a single MensId. Initialize stores the id, clears
 * the values and writes language-dependent labels, then looks up the managers and copies the man's
 * profile into the row. The love-rate texts are tinted by how full the rate is. The expected
 * income and remaining time stay hidden until his love rate reaches its maximum. Talking, called
 * on the row, opens the talking window for that man and needs Initialize to have run.
 */
using System;
using UnityEngine;

public class SmartPhoneMensInformationData : MonoBehaviour
{
    private MensProfileManager m_mensProfileMgr;
    private MensId m_mensId;

    [SerializeField]
    private UnityEngine.UI.Image imgMensProfiles;

    [SerializeField]
    private UnityEngine.UI.Text labelMensName;
    [SerializeField]
    private UnityEngine.UI.Text textMensName;

    [SerializeField]
    private UnityEngine.UI.Text labelMensLoveRate;
    [SerializeField]
    private UnityEngine.UI.Text textMensLoveRate;
    [SerializeField]
    private UnityEngine.UI.Text textMensLoveRateMax;

    [SerializeField]
    private UnityEngine.UI.Text labelMensJobName;
    [SerializeField]
    private UnityEngine.UI.Text textMensJobName;

    [SerializeField]
    private UnityEngine.UI.Text labelMensIncome;
    [SerializeField]
    private UnityEngine.UI.Text textMensIncome;
    [SerializeField]
    private UnityEngine.UI.Text labelMensIncomeUnit;

    [SerializeField]
    private UnityEngine.UI.Text labelMensRemainTime;
    [SerializeField]
    private UnityEngine.UI.Text textMensRemainTime;

    private SmartPhoneManager m_spMgr;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Must be called before the row is used, since Talking depends on the manager looked up here.
    /// </summary>
    public void Initialize(MensId mensId)
    {
        m_mensId = mensId;

        this.Init();
        this.CreateAddress();
    }

    private void Init()
    {
        textMensName.text = string.Empty;
        textMensLoveRate.text = string.Empty;
        textMensLoveRateMax.text = string.Empty;
        textMensJobName.text = string.Empty;
        textMensRemainTime.text = string.Empty;

        // Labels are chosen on every call, so a language change is picked up the next time the row
        // is initialized.
        labelMensName.text = "[" + (StatusManager.LangJpn() ? "名前" : "Name") + "]";
        labelMensLoveRate.text = "[" + (StatusManager.LangJpn() ? "メロメロ度" : "LoveRate") + "]";
        labelMensJobName.text = "[" + (StatusManager.LangJpn() ? "職業" : "Job") + "]";
        labelMensIncome.text = "[" + (StatusManager.LangJpn() ? "MAX入金期待額" : "Best transfer") + "]";
        labelMensRemainTime.text = "[" + (StatusManager.LangJpn() ? "入金されるまで" : "transfer RemainTime") + "]";
        labelMensIncomeUnit.text = StatusManager.MONEY_UNIT;
    }

    private void CreateAddress()
    {
        m_spMgr = GameObject.Find("SmartPhoneManager").GetComponent<SmartPhoneManager>();
        m_mensProfileMgr = GameObject.Find("MensProfileManager").GetComponent<MensProfileManager>();

        SetAddress();
    }

    private void SetAddress()
    {
        imgMensProfiles.sprite = m_mensProfileMgr.GetMensProfileDatas(m_mensId).ProfileImage;
        textMensName.text = m_mensProfileMgr.GetMensProfileDatas(m_mensId).Name;
        textMensLoveRate.text = m_mensProfileMgr.GetMensProfileDatas(m_mensId).LoveRate.ToString();
        textMensLoveRateMax.text = m_mensProfileMgr.GetMensProfileDatas(m_mensId).MaxLoveRate.ToString();
        // Must follow the two love-rate assignments because it wraps their current text in color
        // tags.
        this.SetLoveRateColor();
        textMensJobName.text = m_mensProfileMgr.GetMensProfileDatas(m_mensId).Job;

        // The expected transfer amount is revealed only at maximum love rate; below it the row
        // shows "?????".
        if (m_mensProfileMgr.GetMensProfileDatas(m_mensId).IsLoveRateMax)
        {
            // MAX
            textMensIncome.text = m_mensProfileMgr.GetMensProfileDatas(m_mensId).MaxPrice.ToString("#,##0");
        }
        else
        {
            // 不明
            textMensIncome.text = "?????";
        }

        this.textMensRemainTime.text = GetRemainTime();
    }

    /// <summary>
    /// メロメロ度段階により色を変更する
    /// </summary>
    private void SetLoveRateColor()
    {
        // The bands use integer division of the maximum and are checked in order, so the first
        // match wins. With a maximum of 100: 100 or more is red, 50 to 99 orange, 20 or less
        // silver, and 21 to 49 keeps the Text's own color.
        if (m_mensProfileMgr.GetMensProfileDatas(m_mensId).MaxLoveRate <= m_mensProfileMgr.GetMensProfileDatas(m_mensId).LoveRate)
        {
            // 赤メロ
            textMensLoveRate.text = "<color='red'>" + textMensLoveRate.text + "</color>";
            // The tags render as colors only when Rich Text is enabled on the Text component.
            textMensLoveRateMax.text = "<color='red'>" + textMensLoveRateMax.text + "</color>";
        }
        else if (m_mensProfileMgr.GetMensProfileDatas(m_mensId).MaxLoveRate / 2 <= m_mensProfileMgr.GetMensProfileDatas(m_mensId).LoveRate)
        {
            // オレンジメロ
            textMensLoveRate.text = "<color='orange'>" + textMensLoveRate.text + "</color>";
            textMensLoveRateMax.text = "<color='orange'>" + textMensLoveRateMax.text + "</color>";
        }
        else if (m_mensProfileMgr.GetMensProfileDatas(m_mensId).LoveRate <= m_mensProfileMgr.GetMensProfileDatas(m_mensId).MaxLoveRate / 5)
        {
            // 冷メロ
            textMensLoveRate.text = "<color='silver'>" + textMensLoveRate.text + "</color>";
            textMensLoveRateMax.text = "<color='silver'>" + textMensLoveRateMax.text + "</color>";
        }
    }

    private string GetRemainTime()
    {
        // Below maximum love rate, no timing is shown at all.
        if (!m_mensProfileMgr.GetMensProfileDatas(m_mensId).IsLoveRateMax)
        {
            // ???
            return "---";
        }

        // 最大好感度で残り時間が無い ⇒ まだ入金されてない
        if (string.IsNullOrEmpty(m_mensProfileMgr.GetMensProfileDatas(m_mensId).EarnCompleteDateTime))
        {
            // An empty completion time at maximum love means either no transfer time has been set
            // yet or, when EarnGet is set, the money has already been received.
            if (!m_mensProfileMgr.GetMensProfileDatas(m_mensId).EarnGet)
            {
                // 最大好感度達成済、入金時間未決定
                return "-";
            }

            // 入金済み
            return StatusManager.LangJpn() ? "入金済み" : "Transfer complete.";
        }

        // The stored completion time is written in the round-trip format, which parses under any
        // culture.
        TimeSpan remainTime = DateTime.Parse(m_mensProfileMgr.GetMensProfileDatas(m_mensId).EarnCompleteDateTime) - DateTime.Now;

        // Once past the completion time, both branches show "Transfer complete." in English and
        // differ only in the Japanese wording. A positive time falls through to the hours text,
        // with TotalHours truncated plus the minute component. For example, 1 day 2 h 5 min 40 s
        // left shows "26 h 5 min", and under a minute shows "0 h 0 min".
        if (remainTime.TotalMinutes <= 0)
        {
            if (m_mensProfileMgr.GetMensProfileDatas(m_mensId).EarnGet)
            {
                return StatusManager.LangJpn() ? "振込済" : "Transfer complete.";
            }

            // 入金済み
            return StatusManager.LangJpn() ? "入金済" : "Transfer complete.";
        }

        // 入金まで残り時間を表示
        return ((int)remainTime.TotalHours).ToString() + " h " + remainTime.Minutes.ToString() + " min";
    }

    public void Talking()
    {
        // m_spMgr is set in CreateAddress, so this works only after Initialize.
        m_spMgr.OpenTalkingWindow(m_mensId);
    }
}

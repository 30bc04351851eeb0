/*
 * Fills one address book entry. Start clears its texts and sets localized labels. CreateAddress
 * looks up the managers and fills the entry from the profile for mensId, including a computed
 * success rate. Talking passes mensId and that rate to
 * SmartPhoneManager.OpenConfirmBeforeScrounge.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// スマホのアドレス帳に登録されている人をタップしたときの情報表示と、貢がせるを実行
/// </summary>
public class SmartPhoneAddress : MonoBehaviour
{
    public SoundEffectManager soundMgr;
    public MensProfileManager mensProfileMgr;

    [SerializeField]
    MensId mensId;
    [SerializeField]
    Image imgMensProfiles;
    [SerializeField]
    Text textMensName;
    [SerializeField]
    Text textMensLoveRate;
    [SerializeField]
    Text textMensLoveRateMax;
    [SerializeField]
    Text textMensSuccessRate;

    [SerializeField]
    Text labelMensLoveRate;
    [SerializeField]
    Text labelMensSuccessRate;


    ComponentPool m_compPool;
    SmartPhoneManager m_spMgr;

    float _successRate;     //貢がせる成功率

    void Start()
    {
        Init();
    }

    void Update()
    {

    }

     /// <summary>
     /// Blanks the same texts that SetAddress fills, so CreateAddress has to run after Start or its
     /// values are cleared.
     /// </summary>
     void Init()
    {
        textMensName.text = string.Empty;
        textMensLoveRate.text = string.Empty;
        textMensLoveRateMax.text = string.Empty;
        textMensSuccessRate.text = string.Empty;
        labelMensLoveRate.text = "[" + (StatusManager.LangJpn() ? "好感度" : "LoveRate") + "]";
        labelMensSuccessRate.text = "[" + (StatusManager.LangJpn() ? "成功率" : "SuccessRate") + "]";
    }

    /// <summary>
    /// アドレス帳作成
    /// </summary>
    public void CreateAddress()
    {
        m_compPool = GameObject.Find("ComponentManager").GetComponent<ComponentPool>();
        m_spMgr = GameObject.Find("SmartPhoneManager").GetComponent<SmartPhoneManager>();
        SetAddress();
    }

    /// <summary>
    /// アドレス帳に設定
    /// </summary>
    void SetAddress()
    {
        imgMensProfiles.sprite = mensProfileMgr.GetMensProfileDatas(mensId).ProfileImage;
        textMensName.text = mensProfileMgr.GetMensProfileDatas(mensId).Name;
        textMensLoveRate.text = mensProfileMgr.GetMensProfileDatas(mensId).LoveRate.ToString();
        textMensLoveRateMax.text = mensProfileMgr.GetMensProfileDatas(mensId).MaxLoveRate.ToString();
        // The rate falls as the wanted item's price nears MaxPrice. A price of 300 with MaxPrice
        // 1000 gives 0.7, and a price above MaxPrice gives 0.01.
        _successRate = (m_spMgr.WanttedItem.ItemPrice <= mensProfileMgr.GetMensProfileDatas(mensId).MaxPrice) ? (1 - (float)m_spMgr.WanttedItem.ItemPrice / mensProfileMgr.GetMensProfileDatas(mensId).MaxPrice) : 0.01f ;
        // A price exactly equal to MaxPrice yields 0, which is raised to 0.1 here.
        _successRate = (_successRate == 0) ? 0.1f : _successRate;
        
        // A love rate below its maximum forces the rate to 0, whatever the price.
        if (mensProfileMgr.GetMensProfileDatas(mensId).LoveRate < mensProfileMgr.GetMensProfileDatas(mensId).MaxLoveRate)
        {
            _successRate = 0;
        }
        // Shown as a whole percent; for example, 0.7 becomes "70".
        textMensSuccessRate.text = (_successRate * 100).ToString("n0");
        SetSuccessRateColor();
    }

    /// <summary>
    /// 成功率によって表示文字色を変更するメソッド
    /// </summary>
    void SetSuccessRateColor()
    {
        // Zero shows gray, 90 and up shows green, 50 up to 90 shows yellow, and anything else
        // shows white; 0.7 shows yellow.
        if (_successRate <= 0)
        {
            textMensSuccessRate.color = Color.gray;
        }
        else if(90 <= _successRate * 100)
        {
            textMensSuccessRate.color = Color.green;
        }
        else if(50 <= _successRate * 100)
        {
            textMensSuccessRate.color = Color.yellow;
        }
        else
        {
            textMensSuccessRate.color = Color.white;
        }
    }

    /// <summary>
    /// 会話でクラスアクションに渡す処理
    /// </summary>
    public void Talking()
    {
        // CreateAddress must run first, since m_spMgr is only assigned there.
        m_spMgr.OpenConfirmBeforeScrounge(mensId, _successRate);
    }
}

/*
 * Shows a yes/no dialog before asking one man for money. ShowConfirm stores the target and success
 * rate and shows the dialog. Ok spends his love rate and hands both values to SmartPhoneManager to
 * open the message window, while Cancel only hides the dialog. ShowConfirm must run before Ok,
 * since it also looks up the SmartPhoneManager that Ok calls.
 */
using UnityEngine;

public class SmartPhoneConfirm : MonoBehaviour
{
    public SoundEffectManager soundMgr;
    public MensProfileManager mensProfileMgr;

    // Components

    [SerializeField]
    private GameObject panelConfirm;
    /// <summary>
    /// Shown and hidden together with panelConfirm in every method, so the two panels are always in
    /// the same state.
    /// </summary>
    [SerializeField]
    private GameObject panelConfirmLock;

    [SerializeField]
    private UnityEngine.UI.Text textTargetMensName;
    [SerializeField]
    private UnityEngine.UI.Text textConfirmMessage;

    // Sources
    private SmartPhoneManager m_spMgr;

    // Variables
    private MensId _targetMensId;
    /// <summary>
    /// Passed through unchanged to the message window; this class does not read it otherwise.
    /// </summary>
    private float _successRate;

    // Use this for initialization
    void Start()
    {
        Init();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Init()
    {
        this.panelConfirm.SetActive(false);
        this.panelConfirmLock.SetActive(false);
    }

    /// <summary>
    /// 確認画面を表示する(メロメロ度が減る)
    /// </summary>
    public void ShowConfirm(MensId id, float successRate)
    {
        this.panelConfirm.SetActive(true);
        this.panelConfirmLock.SetActive(true);
        this.soundMgr.PlaySound_Confirm();

        _targetMensId = id;
        _successRate = successRate;

        // スマートフォンマネージャー取得
        m_spMgr = GameObject.Find("SmartPhoneManager").GetComponent<SmartPhoneManager>();

        this.textTargetMensName.text = "Talk to [ " + mensProfileMgr.GetMensProfileDatas(_targetMensId).Name + " ]";
        this.textConfirmMessage.text = StatusManager.LangJpn() ? "彼におねだりしますか？\n（成功・失敗どちらでも\n好感度は消費します）" : "Request to him?";
    }

    /// <summary>
    /// YES
    /// </summary>
    public void Ok()
    {
        // Sound
        soundMgr.PlaySound_Accept();

        // The love rate is spent before the message window opens, whatever the outcome, as the
        // Japanese prompt tells the player.
        DecreaseLoveRate();
        m_spMgr.OpenMessageWindow(_targetMensId, _successRate);

        this.panelConfirm.SetActive(false);
        this.panelConfirmLock.SetActive(false);
    }

    /// <summary>
    /// NO
    /// </summary>
    public void Cancel()
    {
        // Sound
        soundMgr.PlaySound_Cancel();

        this.panelConfirm.SetActive(false);
        this.panelConfirmLock.SetActive(false);
    }

    private void DecreaseLoveRate()
    {
        // 減らす値はMAXメロメロ度全部
        int decValue = mensProfileMgr.GetMensProfileDatas(_targetMensId).MaxLoveRate;
        // Subtracts the full maximum, so the clamp leaves the love rate at 0.
        StatusManager.CalcMensLoveRate(_targetMensId, -decValue, mensProfileMgr.GetMensProfileDatas(_targetMensId).MaxLoveRate);
    }
}

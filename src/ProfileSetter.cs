/*
 * Drives the profile panel of the selection screen. An Open method asks MensProfileManager for one
 * group of newly built profiles and shows the first; Next and Previous step through that group
 * with wrap-around. Approach compares the shown man's NeedLevel and favourite-fashion threshold
 * with the player's level and fashion values, then shows his reply in a speech bubble. On success
 * it stores him in StatusManager.NowApproachingMen and switches to the work space after 1.3
 * seconds. m_profileDatas and _nowIdx are the shared state, so an Open method must run before
 * Next, Previous or Approach.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ProfileSetter : MonoBehaviour
{

    public MensProfileManager mensProfileMgr;

    [SerializeField] private SoundEffectManager soundMgr;

    // プロフィール１枚のパネル
    [SerializeField] private GameObject profilePanelGroup;

    [SerializeField] private Text labelButtonApproach;
    [SerializeField] private Image imgProfile;

    [SerializeField] private Text labelName;
    [SerializeField] private Text textName;
    [SerializeField] private Text labelJob;
    [SerializeField] private Text textJob;
    [SerializeField] private Text labelLoveRate;
    [SerializeField] private Text textLoveRate;
    [SerializeField] private Text textMaxLoveRate;

    [SerializeField] private Text labelFavoriteType;
    [SerializeField] private Text textFavoriteType;
    [SerializeField] private Text textFavoriteTypeValue;

    [SerializeField] private Text labelDifficulty;
    [SerializeField] private Text textDifficulty;
    [SerializeField] private Text labelDifficultyUnit;

    [SerializeField] private Text labelNeedLevel;
    [SerializeField] private Text textNeedLevel;
    [SerializeField] private Text labelNeedLevelUnit;


    [SerializeField] private GameObject mensFukidashi;
    [SerializeField] private Text textMensMessage;

    [SerializeField] private Text labelMyCoolValue;
    [SerializeField] private Text labelMyGirlyValue;
    [SerializeField] private Text labelMyGalValue;
    [SerializeField] private Text textMyCoolValue;
    [SerializeField] private Text textMyGirlyValue;
    [SerializeField] private Text textMyGalValue;



    private ButtonManager m_buttonMgr;
    /// <summary>
    /// Null until an Open method runs; the three groups hold 1, 2 and 2 entries.
    /// </summary>
    private MensProfileData[] m_profileDatas;
    private int _nowIdx;



    // Use this for initialization
    void Awake()
    {
        // Looked up by object name. If no active object is named ButtonManager, Find returns null
        // and GetComponent throws.
        m_buttonMgr = GameObject.Find("ButtonManager").GetComponent<ButtonManager>();
    }


    // Use this for initialization
    void Start()
    {
        this._nowIdx = 0;
        this.textMensMessage.text = string.Empty;
        this.mensFukidashi.SetActive(false);

        this.SetMyStatus();

        this.SetLabel();
        // Hides the panel without the cancel sound, so nothing plays when the scene starts.
        this.CloseProfile(withSound: false);
    }

    // Update is called once per frame
    void Update()
    {

    }




    /// <summary>
    /// 初期化処理
    /// PanelGroupをアクティブにする
    /// </summary>
    public void OpenProfile_GroupA()
    {
        // The fields are filled before the panel is activated, so the panel appears already
        // showing this group's first profile.
        this.SetMenProfile_GroupA();
        this.profilePanelGroup.SetActive(true);
        soundMgr.PlaySound_Select();
    }

    public void OpenProfile_GroupB()
    {
        this.SetMenProfile_GroupB();
        this.profilePanelGroup.SetActive(true);
        soundMgr.PlaySound_Select();
    }

    public void OpenProfile_GroupC()
    {
        this.SetMenProfile_GroupC();
        this.profilePanelGroup.SetActive(true);
        soundMgr.PlaySound_Select();
    }



    public void CloseProfile(bool withSound = true)
    {
        this.profilePanelGroup.SetActive(false);
        if (withSound)
        {
            soundMgr.PlaySound_Cancel();
        }
    }




    /// <summary>
    /// 初期スロットグループ
    /// 必要レベルが低いほうからセットアップ
    /// </summary>
    private void SetMenProfile_GroupA()
    {
        // Restarts at the first entry. Group A holds only Man1, so Next and Previous redisplay
        // him.
        this._nowIdx = 0;
        this.m_profileDatas = mensProfileMgr.GetProfileData_GroupA();
        this.SetMensProfile(this.m_profileDatas[this._nowIdx]);
    }
    private void SetMenProfile_GroupB()
    {
        this._nowIdx = 0;
        this.m_profileDatas = mensProfileMgr.GetProfileData_GroupB();
        this.SetMensProfile(this.m_profileDatas[this._nowIdx]);
    }
    private void SetMenProfile_GroupC()
    {
        this._nowIdx = 0;
        this.m_profileDatas = mensProfileMgr.GetProfileData_GroupC();
        this.SetMensProfile(this.m_profileDatas[this._nowIdx]);
    }

    private void SetLabel()
    {
        // Only the Japanese branch writes these labels; in any other language they keep the text
        // set in the scene.
        if (StatusManager.LangJpn())
        {
            this.labelName.text = "[ 名前 ]";
            this.labelJob.text = "[ 職業 ]";
            this.labelLoveRate.text = "[ メロメロ度 ]";
            this.labelFavoriteType.text = "[ 必要ファッション ]";

            this.labelDifficulty.text = "[推定月収]";
            this.labelNeedLevel.text = "[必要LV]";
            this.labelNeedLevelUnit.text = "小悪魔LV";

            this.labelButtonApproach.text = "デートに誘う";
        }
        else
        {
        }
    }


    /// <summary>
    /// Shows the love rate captured when the group was built, and reopening a group rebuilds it, so
    /// the current StatusManager value appears.
    /// </summary>
    private void SetMensProfile(MensProfileData pd)
    {
        this.imgProfile.sprite = pd.ProfileImage;
        this.textName.text = pd.Name;
        this.textJob.text = pd.Job;
        this.textLoveRate.text = pd.LoveRate.ToString();
        this.textMaxLoveRate.text = pd.MaxLoveRate.ToString();
        this.textFavoriteType.text = pd.FavoriteFashonTypeName;
        this.textFavoriteTypeValue.text = pd.NeedFavoriteValueForInvite.ToString();

        // A threshold of 20 becomes "20 以上" in Japanese or "above 20" otherwise.
        if (StatusManager.LangJpn())
        {
            this.textFavoriteTypeValue.text += " 以上";
        }
        else
        {
            this.textFavoriteTypeValue.text = "above " + this.textFavoriteTypeValue.text;
        }


        this.textDifficulty.text = pd.MonthlyIncome.ToString("#,##0");
        this.labelDifficultyUnit.text = StatusManager.MONEY_UNIT;
        this.textNeedLevel.text = pd.NeedLevel.ToString();
    }


    private void SetMyStatus()
    {
        // The third label and value pair shows the Sexy type. The values are read only in Start,
        // so later changes are not shown here.
        this.labelMyCoolValue.text = StatusManager.Translate_FavoriteType(EquipItemManager.FashionType.Cool, false);
        this.labelMyGirlyValue.text = StatusManager.Translate_FavoriteType(EquipItemManager.FashionType.Girly, false);
        this.labelMyGalValue.text = StatusManager.Translate_FavoriteType(EquipItemManager.FashionType.Sexy, false);

		this.textMyCoolValue.text = StatusManager.FashionValue_Cool.ToString();
        this.textMyGirlyValue.text = StatusManager.FashionValue_Girly.ToString();
        this.textMyGalValue.text = StatusManager.FashionValue_Sexy.ToString();
    }



    public void ShowNextProfile()
    {
        soundMgr.PlaySound_Select();

        // Wrap-around: in a two-profile group, index 1 becomes 2, which equals Length, so it
        // returns to 0.
        this._nowIdx += 1;
        this._nowIdx = this.m_profileDatas.Length <= this._nowIdx
                        ? 0
                        : this._nowIdx;

        this.SetMensProfile(this.m_profileDatas[this._nowIdx]);
    }

    public void ShowPreviousProfile()
    {
        soundMgr.PlaySound_Select();

        // From index 0 the step gives -1, which is replaced by Length - 1, for example 1 in a
        // two-profile group.
        this._nowIdx -= 1;
        this._nowIdx = _nowIdx < 0
                        ? this.m_profileDatas.Length - 1
                        : this._nowIdx;

        this.SetMensProfile(this.m_profileDatas[this._nowIdx]);
    }




    public void Approach()
    {
        // Started before the outcome is known, so the bubble appears for every result. The
        // coroutine runs up to its first yield at once, and the text set below fills the visible
        // bubble in the same frame.
        StartCoroutine(ShowAndHideMensMessage());

        // 誘いにのる
        // →どの理由でフラれず、自分が出来る最大のファッションを着て後に行ってください
        if (this.CanApproach())
        {
            this.textMensMessage.text = GetMensPositiveMessage();
            soundMgr.PlaySound_Accept();

            // Stores the instance from the current group array, not the cached one in
            // MensProfileManager.
            StatusManager.NowApproachingMen = m_profileDatas[this._nowIdx];
            // The 1.3 s wait is shorter than the 1.7 s bubble, so GoToWorkSpace is called while
            // the reply is still visible.
            StartCoroutine(GoToWorkSpace());
        }

        // 断る＆理由によって文言変更
        else
        {
            // レベルが足りていればこのファッションタイプに着替えてきてくれオファー
            if (this.CanApproach_ByLevel())
            {
                // The level is enough here, so the fashion value is what failed, and he asks the
                // player to change outfit.
                this.textMensMessage.text = GetMensPositiveButMessage();
            }
            // 顏が好みじゃありませんオファー
            // レベルもファッションも不足
            else
            {
                // Reached whenever the level is too low, whatever the fashion value.
                this.textMensMessage.text = GetMensNegativeMessage();
            }

            soundMgr.PlaySound_Deny();
        }
    }


    IEnumerator GoToWorkSpace()
    {
        yield return new WaitForSeconds(1.3f);
        m_buttonMgr.GoToWorkSpace();
    }


    private bool CanApproach()
    {
        // The level is checked first, and && skips the fashion check when the level fails.
        return CanApproach_ByLevel() &&
               CanApproach_ByFavoriteType();
    }

    private bool CanApproach_ByLevel()
    {
        return this.m_profileDatas[this._nowIdx].NeedLevel <= StatusManager.GetLevel();
    }
    private bool CanApproach_ByFavoriteType()
    {
        switch (this.m_profileDatas[this._nowIdx].FavoriteFashonType)
        {
            // All passes if any one of the three values reaches the threshold; with a threshold of
            // 20, Cool 5, Sexy 25 and Girly 0 passes.
            case EquipItemManager.FashionType.All:
                return (StatusManager.FashionValue_Cool >= this.m_profileDatas[this._nowIdx].NeedFavoriteValueForInvite
                        || StatusManager.FashionValue_Sexy >= this.m_profileDatas[this._nowIdx].NeedFavoriteValueForInvite
                        || StatusManager.FashionValue_Girly >= this.m_profileDatas[this._nowIdx].NeedFavoriteValueForInvite);

            case EquipItemManager.FashionType.Cool:
                return (this.m_profileDatas[this._nowIdx].NeedFavoriteValueForInvite <= StatusManager.FashionValue_Cool);

            case EquipItemManager.FashionType.Sexy:
                return (this.m_profileDatas[this._nowIdx].NeedFavoriteValueForInvite <= StatusManager.FashionValue_Sexy);

            case EquipItemManager.FashionType.Girly:
                return (this.m_profileDatas[this._nowIdx].NeedFavoriteValueForInvite <= StatusManager.FashionValue_Girly);
            // Any other type is logged and then refused by the return false below.
            default:
                Debug.Log("未知のタイプ");
                break;
        }
        return false;
    }

    private string GetMensPositiveMessage()
    {
        return this.m_profileDatas[this._nowIdx].PositiveMessage;
    }

    private string GetMensPositiveButMessage()
    {
        return this.m_profileDatas[this._nowIdx].PositiveButMessage;
    }


    private string GetMensNegativeMessage()
    {
        return this.m_profileDatas[this._nowIdx].NegativeMessage;
    }


    /// <summary>
    /// Shows the bubble, waits 1.7 s of scaled time, then hides it.
    /// </summary>
    private IEnumerator ShowAndHideMensMessage()
    {
        mensFukidashi.SetActive(true);
        yield return new WaitForSeconds(1.7f);
        mensFukidashi.SetActive(false);
    }
}

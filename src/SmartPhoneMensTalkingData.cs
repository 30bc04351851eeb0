/*
 * Fills one talking row with a man's picture, name and a given message. Initialize clears the
 * texts and finds the SmartPhoneManager and MensProfileManager by GameObject name. It then copies
 * the profile image and name and sets the message.
 */
using UnityEngine;

public class SmartPhoneMensTalkingData : MonoBehaviour
{
    private MensProfileManager m_mensProfileMgr;
    private MensId m_mensId;

    [SerializeField]
    private UnityEngine.UI.Image imgMensProfiles;

    [SerializeField]
    private UnityEngine.UI.Text textMensName;
    [SerializeField]
    private UnityEngine.UI.Text textTalkingContent;

    private SmartPhoneManager m_spMgr;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Initialize(MensId mensId, string message)
    {
        m_mensId = mensId;

        this.Init();
        this.CreateTalkingData();
        // Runs last because it needs the profile manager found by CreateTalkingData.
        this.SetTalkingData(message);
    }

    private void Init()
    {
        textMensName.text = string.Empty;
        textTalkingContent.text = string.Empty;
    }

    private void CreateTalkingData()
    {
        m_spMgr = GameObject.Find("SmartPhoneManager").GetComponent<SmartPhoneManager>();
        m_mensProfileMgr = GameObject.Find("MensProfileManager").GetComponent<MensProfileManager>();
    }

    private void SetTalkingData(string message)
    {
        imgMensProfiles.sprite = m_mensProfileMgr.GetMensProfileDatas(m_mensId).ProfileImage;
        textMensName.text = m_mensProfileMgr.GetMensProfileDatas(m_mensId).Name;
        // The message is shown exactly as passed, with no language handling here.
        textTalkingContent.text = message;
    }
}

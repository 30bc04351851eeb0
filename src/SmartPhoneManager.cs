/*
 * Central switch for the phone UI. It shows and hides the phone canvas and its windows (address
 * list, messages, man information, talking and bank) and forwards calls to the
 * SmartPhoneMessenger, SmartPhoneConfirm and SmartPhoneBank components on the same GameObject.
 * Map-side entry points first close every window, then reopen the phone shell before showing one
 * panel, so only that window is visible. Other scripts reach it by finding the GameObject named
 * "SmartPhoneManager".
 */
using UnityEngine;

public class SmartPhoneManager : MonoBehaviour
{
    public SoundEffectManager soundMgr;
    public MensProfileManager mensProfileMgr;
    /// <summary>
    /// Filled from the shop's current selection each time OpenSmartPhone runs.
    /// </summary>
    public EquipItemDictionary.IItem WanttedItem;
    private GameFeatController gfController;

    [SerializeField]
    private GameObject canvasSmartPhone;
    [SerializeField]
    private GameObject panelSmartPhone;
    [SerializeField]
    private GameObject panelMensInformationWindow;
    [SerializeField]
    private GameObject panelBankWindow;
    [SerializeField]
    private GameObject panelMessageWindow;
    [SerializeField]
    private GameObject panelAddressWindow;
    [SerializeField]
    private GameObject panelTalkingWindow;

    [SerializeField]
    private SmartPhoneAddress[] addresses;
    [SerializeField]
    private GameObject buttonControl;

    private ComponentPool m_compPool;

    private SmartPhoneMessenger m_messenger;
    private SmartPhoneConfirm m_confirm;
    private SmartPhoneBank m_bank;

    // Use this for initialization
    void Start()
    {
        // The GameFeatManager lookup and the sibling components are cached once here; the bank
        // component is fetched only when the bank window opens.
        gfController = GameObject.Find("GameFeatManager").GetComponent<GameFeatController>();
        m_messenger = GetComponent<SmartPhoneMessenger>();
        m_confirm = GetComponent<SmartPhoneConfirm>();

        // Everything, including the canvas, starts hidden; buttonControl is not touched here.
        CloseAllWindow();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void CloseAllWindow()
    {
        this.panelMensInformationWindow.SetActive(false);
        this.panelMessageWindow.SetActive(false);
        this.panelAddressWindow.SetActive(false);
        this.panelTalkingWindow.SetActive(false);
        this.panelBankWindow.SetActive(false);

        this.panelSmartPhone.SetActive(false);
        this.canvasSmartPhone.SetActive(false);
    }

    public void OpenSmartPhone()
    {
        m_compPool = GameObject.Find("ComponentManager").GetComponent<ComponentPool>();
        // Read at open time, so it reflects the item selected in the shop just before the phone
        // was opened.
        WanttedItem = m_compPool.GetInstance_ShopManager().GetSelectedItem();

        this.canvasSmartPhone.SetActive(true);
        this.panelSmartPhone.SetActive(true);
        this.buttonControl.SetActive(true);

        // Sound
        soundMgr.PlaySound_SmartPhoneOpen();

        // Open address list window.
        this.OpenAddressWindow();
    }

    //ツイッターアイコンの表示/非表示制御も兼ねる
    public void OpenSmartPhoneForMap()
    {
        this.canvasSmartPhone.SetActive(true);
        this.panelSmartPhone.SetActive(true);
        this.buttonControl.SetActive(true);

        // Sound
        soundMgr.PlaySound_SmartPhoneOpen();

        //ツイッターアイコン表示/非表示切替
        if (gfController != null) gfController.visibleIconAd();
    }

    public void CloseSmartPhone()
    {
        this.panelSmartPhone.SetActive(false);
        this.canvasSmartPhone.SetActive(false);

        // Sound
        soundMgr.PlaySound_SmartPhoneClose();

        //ツイッターアイコン表示/非表示切替
        if (gfController != null) gfController.invisibleIconAd();
    }

    public void OpenMensInformationWindow()
    {
        this.CloseAllWindow();
        // CloseAllWindow has just deactivated the canvas and phone panel, so they must be
        // reactivated before the window panel is shown.
        this.OpenSmartPhoneForMap();

        var mensInfoMgr = panelMensInformationWindow.GetComponent<SmartPhoneMensInformationManager>();
        // Rebuilds the man list before the panel becomes visible.
        mensInfoMgr.Initialize();

        this.panelMensInformationWindow.SetActive(true);
    }

    public void CloseMensInformationWindow()
    {
        this.panelMensInformationWindow.SetActive(false);

        // Sound
        soundMgr.PlaySound_SmartPhoneClose();
    }

    public void OpenTalkingWindow(MensId id)
    {
        this.CloseAllWindow();
        this.OpenSmartPhoneForMap();

        this.panelTalkingWindow.SetActive(true);
        var talkingMgr = panelTalkingWindow.GetComponent<SmartPhoneTalkingManager>();
        talkingMgr.Talking(id);
    }

    public void CloseTalkingWindow()
    {
        this.panelTalkingWindow.SetActive(false);

        // Sound
        soundMgr.PlaySound_SmartPhoneClose();
    }

    public void OpenAddressWindow()
    {
        // Each address entry rebuilds itself before the list appears.
        foreach (var address in addresses)
        {
            address.CreateAddress();
        }

        this.panelAddressWindow.SetActive(true);

        // Sound
        soundMgr.PlaySound_SmartPhoneOpen();
    }

    public void CloseAddressWindow()
    {
        this.panelAddressWindow.SetActive(false);

        // Sound
        soundMgr.PlaySound_SmartPhoneClose();
    }

    public void OpenMessageWindow(MensId id, float successRate)
    {
        panelMessageWindow.SetActive(true);
        // The panel is activated before the messenger fills it. The address window is closed
        // afterwards, so the close sound plays followed by the open sound.
        m_messenger.OpenMessageWindow(id, successRate);

        this.CloseAddressWindow();

        // Sound
        soundMgr.PlaySound_SmartPhoneOpen();
    }

    public void CloseMessageWindow()
    {
        this.panelMessageWindow.SetActive(false);

        // Sound
        soundMgr.PlaySound_SmartPhoneClose();
    }

    public void OpenConfirmBeforeScrounge(MensId id, float successRate)
    {
        m_confirm.ShowConfirm(id, successRate);
    }

    public void OpenBankWindow()
    {
        this.CloseAllWindow();
        this.OpenSmartPhoneForMap();

        // Also rebuilds the man information list, which runs MensStatusManager's income and
        // love-rate checks even though that panel stays hidden.
        var mensInfoMgr = panelMensInformationWindow.GetComponent<SmartPhoneMensInformationManager>();
        mensInfoMgr.Initialize();

        this.panelBankWindow.SetActive(true);

        m_bank = GetComponent<SmartPhoneBank>();
        m_bank.OpenBankData();
    }

    public void CloseBankWindow()
    {
        this.panelBankWindow.SetActive(false);
        // Closing the bank also closes the whole phone, unlike the other close methods, which hide
        // only their own panel.
        CloseSmartPhone();
    }
}

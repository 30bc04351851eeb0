/*
 * Opens and closes menu panels by firing "TriggerShow" or "TriggerClose" on their Animators. Each
 * panel's state is tracked in a bool, so the Action methods work as toggles. Start caches the
 * Animators, hides the lock panel and sets the button labels, so Show and Close calls made before
 * Start would reach null Animators. The color palette and the move controller both show
 * panelPalletLock while open. They also relabel their buttons in Japanese or English according to
 * StatusManager.LangJpn().
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuController : MonoBehaviour
{
    [SerializeField]
    private GameObject panelEquipIcon;
    [SerializeField]
    private GameObject panelFaceIcon;
    [SerializeField]
    private GameObject panelPalletLock;
    [SerializeField]
    private GameObject panelColorPallet;
    [SerializeField]
    private GameObject panelMoveController;

    [SerializeField]
    private Text labelMoveButton;
    [SerializeField]
    private Text labelColorButton;

    /// <summary>
    /// The toggles read only these flags. Changing one directly, without the matching Show or
    /// Close, makes the next Action call fire the opposite trigger.
    /// </summary>
    public bool nowColorPalletOpen;
    public bool nowMoveControllerOpen;

   
    /// <summary>
    /// Starts false, so the first MenuAction shows the menu.
    /// </summary>
    private bool _nowOpen;

    private Animator _equipIconAnimIcon;         // 着せ替えのUIアニメーション
    private Animator _faceIconAnim;      		 // 拡大縮小アニメーション
    private Animator _colorPalletAnim;            // カラーパレットを開く
    private Animator _moveControllerAnim;


    // Use this for initialization
    void Start () {

        _equipIconAnimIcon = this.panelEquipIcon.GetComponent<Animator>();
        _faceIconAnim = this.panelFaceIcon.GetComponent<Animator>();
        _colorPalletAnim = this.panelColorPallet.GetComponent<Animator>();
        _moveControllerAnim = this.panelMoveController.GetComponent<Animator>();

        this.panelPalletLock.SetActive(false);      // カラーパレット開いてる時用の透明ボタン

        this.SetColorButtonLabelInit();
        this.SetMoveButtonLabelInit();
        
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    
    

    public void MenuAction()
    {       
        if (_nowOpen)
        {
            this.CloseMenu();
        }
        else
        {
            this.ShowMenu();
        }
    }

    public void ColorPalletAction()
    {
        if (nowColorPalletOpen)
        {
            this.CloseColorPallet();
        }
        else
        {
            this.ShowColorPallet();        
        }
    }

    public void MoveControllerAction()
    {
        if (nowMoveControllerOpen)
        {
            this.CloseMoveController();
        }
        else
        {
            this.ShowMoveController();
        }
    }


    // 機能ボタンを表示
    public void ShowMenu()
    {
        // Both icon panels animate together. Calling ShowMenu again refires the trigger without
        // checking _nowOpen.
        this._nowOpen = true;
        this._equipIconAnimIcon.SetTrigger("TriggerShow");
        this._faceIconAnim.SetTrigger("TriggerShow");
    }

    // 機能ボタンを非表示
    public void CloseMenu()
    {
        this._nowOpen = false;
        this._equipIconAnimIcon.SetTrigger("TriggerClose");
        this._faceIconAnim.SetTrigger("TriggerClose");
    }

    // 彼女のカラーをいじれるパレットを表示
    public void ShowColorPallet()
    {
        this.nowColorPalletOpen = true;
        // The lock panel is shared with the move controller, so closing either one deactivates it
        // even while the other is still open.
        this.panelPalletLock.SetActive(true);
        this._colorPalletAnim.SetTrigger("TriggerShow");
        this.SetColorButtonLabelColoring();
    }

    public void CloseColorPallet()
    {
        this.nowColorPalletOpen = false;
        this.panelPalletLock.SetActive(false);
        this._colorPalletAnim.SetTrigger("TriggerClose");
        this.SetColorButtonLabelInit();
    }

    public void ShowMoveController()
    {
        this.nowMoveControllerOpen = true;
        // Raises the same lock panel the color palette uses.
        this.panelPalletLock.SetActive(true);
        this._moveControllerAnim.SetTrigger("TriggerShow");
        this.SetMoveButtonLabelMoving();
    }

    public void CloseMoveController()
    {
        this.nowMoveControllerOpen = false;
        this.panelPalletLock.SetActive(false);
        this._moveControllerAnim.SetTrigger("TriggerClose");
        this.SetMoveButtonLabelInit();
    }

    private void SetMoveButtonLabelInit()
    {
        // A label left unassigned is skipped, so the panel still opens and closes without it.
        if (this.labelMoveButton == null) return;

        // Reads the language on each call, so the label follows a language change at the next open
        // or close.
        this.labelMoveButton.text =
            StatusManager.LangJpn() ? "位置を移動" : "Move";
    }

    private void SetMoveButtonLabelMoving()
    {
        if (this.labelMoveButton == null) return;

        this.labelMoveButton.text =
            StatusManager.LangJpn() ? "位置確定" : "Fix";
    }

    private void SetColorButtonLabelInit()
    {
        if (this.labelColorButton == null) return;

        this.labelColorButton.text =
            StatusManager.LangJpn() ? "カラー変更" : "Color";
    }

    private void SetColorButtonLabelColoring()
    {
        if (this.labelColorButton == null) return;

        this.labelColorButton.text =
            StatusManager.LangJpn() ? "カラー確定" : "Fix";
    }

} // class

/*
 * Drives the item-editing UI in two settings: a salon/shop path that only prepares color editing,
 * and a closet path that also lets the player nudge and turn the selected item's object. Awake
 * finds the two component pools on the scene object named ComponentManager, and the PickupColor on
 * this same object. After that, every query reads the current selection fresh from the shop or
 * closet manager. ModeMovePosition or ModeMoveRotate must run before the move, rotate and reset
 * buttons are used, because they set target and capture the defaults. Each move or turn writes the
 * new local transform back into the selected item's custom position or rotation.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipItemOperator : MonoBehaviour {

    [SerializeField]
    Text textMode;
    [SerializeField]
    GameObject panelEquipController;
    [SerializeField]
    GameObject panelColorPicker;

    [SerializeField]
    GameObject panelPosition;
    [SerializeField]
    GameObject panelRotate;
    [SerializeField]
    GameObject buttonReset;
    [SerializeField]
    GameObject buttonColor;
    [SerializeField]
    GameObject buttonMove;

    [SerializeField]
    Text labelButtonPosition;
    [SerializeField]
    Text labelButtonRotate;

    /// <summary>
    /// The object the move, rotate and reset buttons act on. GetItemMoveReady replaces whatever the
    /// inspector assigned with the first object of the closet selection.
    /// </summary>
    [SerializeField]
    GameObject target;

    // メインルームの会話用
    ComponentPool m_compPool_salon;
    // マイルームのクローゼット用
    MyRoomComponentPool m_compPool_closet;

    // 色選択用
    PickupColor m_pickupColor;

    // 初期状態に戻すために使用（カスタマイズ位置対応）
    Vector3 m_defPos;
    Quaternion m_defRot;

    /// <summary>
    /// GameObject.Find returns null when no active object has that name, and GetComponent would
    /// then throw, so an active ComponentManager must be in the scene. If one of the two pools is
    /// missing from it, GetComponent gives null, and only the path that uses that pool fails later.
    /// </summary>
    void Awake()
    {
        m_compPool_salon = GameObject.Find("ComponentManager").GetComponent<ComponentPool>();
        m_compPool_closet = GameObject.Find("ComponentManager").GetComponent<MyRoomComponentPool>();
        m_pickupColor = GetComponent<PickupColor>();
    }

	/// <summary>
	/// Starts with no mode chosen, so the position and rotation panels and the reset button stay
	/// hidden until a mode button is pressed.
	/// </summary>
	void Start () {
        ModeNothing();
	}
	
	void Update () {
	
	}

    ////////////////////////////////////////////////////////////////////
    /// メインルーム・服屋用の関数
    ////////////////////////////////////////////////////////////////////
    public void GetReadyOperationForSalon()
    {
        // Front and back hair take the hair-color route with only the item; any other
        // color-changeable item also passes its list of objects. The picker panel follows the same
        // CanChangeColor test, which reads the current selection again.
        if (CanChangeColorForSalon())
        {
            buttonColor.SetActive(true);
            if (IsHairPartsForSalon())
            {
                m_pickupColor.SetChangeHairColor(NowSelectedEquipItemForSalon());
            }
            else
            {
                m_pickupColor.SetTheChangeColorObject(NowSelectedEquipItemForSalon(), NowSelectedGameObjectsForSalon());
            }
        }
        else
        {
            buttonColor.SetActive(false);
        }
        panelColorPicker.SetActive(CanChangeColorForSalon());
    }

    ////////////////////////////////////////////////////////////////////
    /// マイルーム・クローゼット用の関数
    ////////////////////////////////////////////////////////////////////
    public void GetReadyOperation()
    {
        // The move controls follow the item's CanMove. Unlike the salon path, this one leaves
        // buttonColor as it is, and only the picker panel follows CanChangeColor.
        panelEquipController.SetActive(CanMoveForCloset());
        buttonMove.SetActive(CanMoveForCloset());
        if (CanChangeColorForCloset())
        {
            if (IsHairPartsForCloset())
            {
                m_pickupColor.SetChangeHairColor(NowSelectedEquipItemForCloset());
            }
            else
            {
                m_pickupColor.SetTheChangeColorObject(NowSelectedEquipItemForCloset(), NowSelectedGameObjectsForCloset());
            }
        }
        panelColorPicker.SetActive(CanChangeColorForCloset());
    }

    // 髪の色編集完了
    public void DoneChangeHairColor()
    {
        m_pickupColor.DoneChangeHairColor();
    }

    // 髪の色を初期状態に戻す
    public void ResetHairColor()
    {
        m_pickupColor.ResetHairColor();
    }

    // 現在キャラが持っているアイテム情報を取ってくる 服屋用
    EquipItemDictionary.IItem NowSelectedEquipItemForSalon()
    {
        // Nothing is cached: each call goes from the pool to the manager to the selection, so the
        // result is whatever is selected at that moment.
        return m_compPool_salon.GetInstance_ShopManager().GetSelectedItem();
    }
    // 現在キャラが持っているアイテムの操作するGameObjects情報を取ってくる 服屋用
    System.Collections.Generic.List<GameObject> NowSelectedGameObjectsForSalon()
    {
        return m_compPool_salon.GetInstance_ShopManager().GetSelectedItemGameObjects();
    }

    bool CanChangeColorForSalon()
    {
        return m_compPool_salon.GetInstance_ShopManager().GetSelectedItem().CanChangeColor;
    }

    bool IsHairPartsForSalon()
    {
        // Both Hair and HairBack count as hair; eyebrows, make-up and the other face parts take
        // the general color path.
        return (m_compPool_salon.GetInstance_ShopManager().GetSelectedItem().PartsType == EquipItemManager.PartsTypes.Hair) || (m_compPool_salon.GetInstance_ShopManager().GetSelectedItem().PartsType == EquipItemManager.PartsTypes.HairBack);
    }


    // 現在キャラが持っているアイテム情報を取ってくる クローゼット用
    EquipItemDictionary.IItem NowSelectedEquipItemForCloset()
    {
        return m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem();
    }
    // 現在キャラが持っているアイテムの操作するGameObjects情報を取ってくる クローゼット用
    System.Collections.Generic.List<GameObject> NowSelectedGameObjectsForCloset()
    {
        return m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItemGameObjects();
    }

    bool CanMoveForCloset()
    {
        return m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().CanMove;
    }

    bool CanChangeColorForCloset()
    {
        return m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().CanChangeColor;
    }

    bool IsHairPartsForCloset()
    {
        return (m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().PartsType == EquipItemManager.PartsTypes.Hair) || (m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().PartsType == EquipItemManager.PartsTypes.HairBack);
    }

    //----------------------------------------------------------
    void GetItemMoveReady()
    {
        // ToArray()[0] throws IndexOutOfRangeException when the selection has no objects, so a
        // movable item needs at least one; when there are several, only the first one is moved.
        target = NowSelectedGameObjectsForCloset().ToArray ()[0];
        // The defaults are captured here and nowhere else, so ResetPosition restores what was read
        // on the last ModeMovePosition or ModeMoveRotate.
        m_defPos = m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().DefaultItemPosition;
        m_defRot = m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().DefaultItemRotation;
    }

    public void ModeMovePosition ()
    {
        // Runs before the panels appear, so target and the defaults belong to the current
        // selection by the time the first button is pressed.
        GetItemMoveReady();
        textMode.text = StatusManager.LangJpn() ? "[移動モード]" : "[Mode Move]";
        panelPosition.SetActive(true);
        panelRotate.SetActive(false);
        buttonReset.SetActive(true);
    }

    public void ModeMoveRotate ()
    {
        GetItemMoveReady();
        textMode.text = StatusManager.LangJpn() ? "[回転モード]" : "[Mode Rotate]";
        panelPosition.SetActive(false);
        panelRotate.SetActive(true);
        buttonReset.SetActive(true);
    }

    public void ModeNothing ()
    {
        // The null checks let a scene leave out the two button labels. textMode, the panels and
        // the reset button are used without a check, so they must be assigned.
        if (labelButtonPosition != null) labelButtonPosition.text = StatusManager.LangJpn() ? "位置" : "Position";
        if (labelButtonRotate != null) labelButtonRotate.text = StatusManager.LangJpn() ? "角度" : "Angle";
        textMode.text = StatusManager.LangJpn() ? "モードを選択" : "Mode Select";
        panelPosition.SetActive(false);
        panelRotate.SetActive(false);
        buttonReset.SetActive(false);
    }

    // 移動位置を完全にリセットする
    public void ResetPosition(){
        // Restores the defaults captured by the last GetItemMoveReady but leaves the item's
        // CustomItemPosition and CustomItemRotation unchanged, unlike ResetDefaultPosition, so the
        // stored custom values still hold the moved pose.
        target.transform.localPosition = new Vector3(m_defPos.x, m_defPos.y, m_defPos.z);
        target.transform.localRotation = new Quaternion(m_defRot.x, m_defRot.y, m_defRot.z, m_defRot.w);
    }

    // カスタマイズ位置情報を無視して、デフォルト位置に移動
    public void ResetDefaultPosition()
    {
        // Reads the defaults again from the current selection, applies them, and then copies the
        // applied values into the custom fields, so the stored customization matches the default
        // pose.
        target.transform.localPosition = new Vector3(m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().DefaultItemPosition.x, m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().DefaultItemPosition.y, m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().DefaultItemPosition.z);
        target.transform.localRotation = new Quaternion(m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().DefaultItemRotation.x, m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().DefaultItemRotation.y, m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().DefaultItemRotation.z, m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().DefaultItemRotation.w);
        SetCustomPosition(target.transform.localPosition);
        SetCustomRotation(target.transform.localRotation);
    }

    public void MoveUp ()
    {
        // Each step moves 0.001 in local units and then stores the new position. MoveUp and
        // MoveDown change z, MoveLeft and MoveRight change x (left is +x), and MoveFront and
        // MoveBack change y (front is -y). For example, three MoveUp presses from z = 0.100 end at
        // about z = 0.103.
        target.transform.localPosition = new Vector3(target.transform.localPosition.x, target.transform.localPosition.y, target.transform.localPosition.z + 0.001f);
        SetCustomPosition(target.transform.localPosition);
    }

    public void MoveDown()
    {
        target.transform.localPosition = new Vector3(target.transform.localPosition.x, target.transform.localPosition.y, target.transform.localPosition.z - 0.001f);
        SetCustomPosition(target.transform.localPosition);
    }

    public void MoveLeft()
    {
        target.transform.localPosition = new Vector3(target.transform.localPosition.x + 0.001f, target.transform.localPosition.y, target.transform.localPosition.z);
        SetCustomPosition(target.transform.localPosition);
    }

    public void MoveRight()
    {
        target.transform.localPosition = new Vector3(target.transform.localPosition.x - 0.001f, target.transform.localPosition.y, target.transform.localPosition.z);
        SetCustomPosition(target.transform.localPosition);
    }

    public void MoveFront()
    {
        target.transform.localPosition = new Vector3(target.transform.localPosition.x, target.transform.localPosition.y - 0.001f, target.transform.localPosition.z);
        SetCustomPosition(target.transform.localPosition);
    }

    public void MoveBack()
    {
        target.transform.localPosition = new Vector3(target.transform.localPosition.x, target.transform.localPosition.y + 0.001f, target.transform.localPosition.z);
        SetCustomPosition(target.transform.localPosition);
    }

    public void RotateUp()
    {
        // Transform.Rotate with a Vector3 turns by Euler angles in degrees in the object's own
        // space. The two-argument Vector3 leaves z at 0, so up and down turn 2 degrees about local
        // x, and left and right turn 2 degrees about local y.
        target.transform.Rotate(new Vector3(-2.0f, 0));
        SetCustomRotation(target.transform.localRotation);
    }

    public void RotateDown()
    {
        target.transform.Rotate(new Vector3(2.0f, 0));
        SetCustomRotation(target.transform.localRotation);
    }

    public void RotateLeft()
    {
        target.transform.Rotate(new Vector3(0f, 2.0f));
        SetCustomRotation(target.transform.localRotation);
    }

    public void RotateRight()
    {
        target.transform.Rotate(new Vector3(0f, -2.0f));
        SetCustomRotation(target.transform.localRotation);
    }

    public void RotateTarget ()
    {
        // One call turns -20 degrees about local y, the same as ten RotateRight presses, and then
        // stores the result.
        target.transform.Rotate (new Vector3 (0, -20));
        SetCustomRotation(target.transform.localRotation);
    }

    // カスタム位置情報をセット
    void SetCustomPosition(Vector3 pos)
    {
        // The selected item is looked up on every call rather than kept, so the value goes to the
        // closet's current selection.
        m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().CustomItemPosition = pos;
    }
    // カスタム回転情報をセット
    void SetCustomRotation(Quaternion rot)
    {
        m_compPool_closet.GetInstance_MyClosetManager().GetSelectedItem().CustomItemRotation = rot;
    }
}

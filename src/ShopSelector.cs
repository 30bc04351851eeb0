/*
 * Drives the shop selection screen. Each Shop_ method sets the ShopManager's shopType to one
 * fashion category and shows that category's background. It then selects the upper kind, returns
 * the camera to its default view and hides the main panel. Shop_Selector goes back the other way.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopSelector : MonoBehaviour 
{   
    [SerializeField] private ShopManager _shopMgr;
    [SerializeField] private iTweenCameraManager _itweenCamMgr;

    [SerializeField] private GameObject mainPanel;
    [SerializeField] private GameObject background_All;
    [SerializeField] private GameObject background_Girly;
    [SerializeField] private GameObject background_Cool;
    [SerializeField] private GameObject background_Sexy;

    void Start() 
    {
        Init();
    }

    void Update() 
    {

    }

    /// <summary>
    /// Hides all four backgrounds. Shop_Selector runs it before reopening the main panel, so a
    /// background from an earlier choice is cleared.
    /// </summary>
    private void Init()
    {
        background_All.SetActive(false);
        background_Girly.SetActive(false);
        background_Cool.SetActive(false);
        background_Sexy.SetActive(false);
    }

    public void Shop_Selector()
    {
        Init();
        mainPanel.SetActive(true);
    }

    public void Shop_Girly()
    {
        // The four Shop_ methods differ only in category and background, so a new category needs
        // its own method and background field.
        _shopMgr.shopType = EquipItemManager.FashionType.Girly;
        background_Girly.SetActive(true);
        _shopMgr.SelectKind_Upper_Shop();
        _itweenCamMgr.ViewDefault();
        mainPanel.SetActive(false);
    }

    public void Shop_Cool()
    {
        _shopMgr.shopType = EquipItemManager.FashionType.Cool;
        background_Cool.SetActive(true);
        _shopMgr.SelectKind_Upper_Shop();
        _itweenCamMgr.ViewDefault();
        mainPanel.SetActive(false);
    }

    public void Shop_Sexy()
    {
        _shopMgr.shopType = EquipItemManager.FashionType.Sexy;
        background_Sexy.SetActive(true);
        _shopMgr.SelectKind_Upper_Shop();
        _itweenCamMgr.ViewDefault();
        mainPanel.SetActive(false);
    }

    public void Shop_All()
    {
        _shopMgr.shopType = EquipItemManager.FashionType.All;
        background_All.SetActive(true);
        _shopMgr.SelectKind_Upper_Shop();
        _itweenCamMgr.ViewDefault();
        mainPanel.SetActive(false);
    }
}

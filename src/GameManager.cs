/*
 * Watches for player death and switches UI panels. Start finds the object tagged Player, caches
 * its Health, then calls GameStart, which clears the game-over flag and shows the menu. Update
 * checks health every frame and, once it reaches zero or below, shows the game-over panel once.
 * OpenMain and OpenMenu switch between the main panel and the menu panels.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Opsive.ThirdPersonController;

public class GameManager : MonoBehaviour
{
    [SerializeField] private GameObject panelGameOver;
    [SerializeField] private GameObject panelMain;
    [SerializeField] private GameObject panelMenu;
    [SerializeField] private GameObject panelMenuButton;

    public bool isGameOver;

    GameObject m_player;
    Health m_health;
    RigidbodyCharacterController m_rigidCharCtrl;
    // Start is called before the first frame update
    void Start()
    {
        m_player = GameObject.FindGameObjectWithTag("Player");
        m_health = m_player.GetComponent<Health>();
        m_rigidCharCtrl = m_player.GetComponent<RigidbodyCharacterController>();

        GameStart();
    }

    // Update is called once per frame
    void Update()
    {
        if (isGameOver)
        {
            return;
        }

        if (m_health.CurrentHealth <= 0)
        {
            GameOver();
            // This latch keeps Update from showing the panel again every frame until GameStart
            // resets it.
            isGameOver = true;
        }
    }

    public void GameStart()
    {
        isGameOver = false;
        panelGameOver.SetActive(false);
        OpenMenu();
    }

    public void GameOver()
    {
        panelGameOver.SetActive(true);
    }

    public void OpenMain()
    {
        panelMenu.SetActive(false);
        panelMenuButton.SetActive(false);
        panelMain.SetActive(true);
    }

    public void OpenMenu()
    {
        panelMain.SetActive(false);
        panelMenu.SetActive(true);
        panelMenuButton.SetActive(true);
    }
}

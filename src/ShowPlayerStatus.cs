/*
 * Fills the main scene's status panel: level and experience to the next level once at Start, and
 * total earned money every frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// MainSceneに開いたときプレイヤーの情報表示する
/// </summary>
public class ShowPlayerStatus : MonoBehaviour
{
    [SerializeField]
    Text labelLevel;            //セリフ用の変数
    [SerializeField]
    Text textLevel;
    [SerializeField]
    Text labelNextExp;
    [SerializeField]
    Text textNextExp;
    [SerializeField]
    Text labelTotalEarnMoney;
    [SerializeField]
    Text textTotalEarnMoney;
    [SerializeField]
    Text labelTotalEarnMoneyUnit;

    void Start()
    {
        // In Japanese the scene's own label texts are kept, and only other languages replace them.
        if(StatusManager.LangJpn() == false)
        {
            labelLevel.text = "SweetDevil Level";
            labelNextExp.text = "Exp for Next Level";
            labelTotalEarnMoney.text = "Total Mens Transfer";
        }

        textLevel.text = StatusManager.GetLevel().ToString();
        textNextExp.text = StatusManager.GetNextExp().ToString();
        
    }

    void Update()
    {
        // Refreshed every frame so changes appear without reopening the panel; for example,
        // 1234567 shows as "1,234,567 money".
        textTotalEarnMoney.text = StatusManager.GetTotalEarnMoney().ToString("#,##0") + " money";
    }
}

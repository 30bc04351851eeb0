/*
 * Starts an endless coroutine at Start that adds 100 to the shared StatusManager money once a
 * second and shows the new total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EarnMoney : MonoBehaviour
{
    [SerializeField] private Text textMoney;

    void Start()
    {
        textMoney.text = string.Empty;

        StartCoroutine(Earn());
    }

    void Update()
    {
    }

    private IEnumerator Earn()
    {
        while(true)
        {
            StatusManager.IncreaseMoney(100);
            // The "#,##0" format groups thousands, so 1234500 shows as 1,234,500.
            textMoney.text = StatusManager.GetMoney().ToString("#,##0");

            yield return new WaitForSeconds(1.00f);
        }

    }
}

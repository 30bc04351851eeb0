/*
 * Shows a blocking panel with a growing "Please wait" text when the scene starts, and hides it
 * after about waitTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ロード画面
/// </summary>
public class PreLoading : MonoBehaviour
{
    [SerializeField]
    GameObject lockPanel;
    [SerializeField]
    Text textMessage;

    public float waitTime = 1f;

    private void Start()
    {
        lockPanel.SetActive(true);
        textMessage.text = string.Empty;
        StartCoroutine(Loading());
    }

    private void Update()
    {

    }

    /// <summary>
    /// ローディングしているかのような演出を出す
    /// </summary>
    private IEnumerator Loading()
    {
        float time = 0;
        float interval = 0.2f;
        textMessage.text = "Please wait";

        // One dot is added every 0.2 seconds, so waitTime 1 gives about five. A waitTime of zero
        // or less skips the loop and hides the panel while Start is still running.
        while (time < waitTime)
        {
            textMessage.text += ".";
            time += interval;
            yield return new WaitForSeconds(interval);
        }

        lockPanel.SetActive(false);

    }
}

/*
 * Fixes the frame rate at startup and, while a label is assigned, counts frames over each second
 * and writes the count to the label.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// FPSを表示するスクリプト
/// </summary>
public class ShowFPS : MonoBehaviour
{
    public int targetFramerate;     //fpsの設定

    [SerializeField]
    Text m_fpsLabel;                //fps表示用ラベル

    private int frameCount;         //60fps*秒　トータル何フレーム時間が過ぎたか？
    private int oldFrame = 0;       //FPS差分算出のため1つ前のフレームを保存
    private float time = 0;         //秒フレームカウントして1秒後ごとにFPS表示するための変数


    /// <summary>
    /// vSyncCount must be 0, otherwise Unity ignores targetFrameRate.
    /// </summary>
    private void Start()
    {
        //フレームレートを設定値で固定
        Application.targetFrameRate = targetFramerate;
        //VSyncをOFFにする(他のアプリケーションの影響を受けなくするため)
        QualitySettings.vSyncCount = 0;
    }

    /// <summary>
    /// Update内でFPSを計算
    /// </summary>
    private void Update()
    {
        if (m_fpsLabel != null)
        {//ラベルが登録してあったら
            frameCount += 1;                                    //カウント
            time += Time.deltaTime;                             //秒単位でカウント（秒フレーム）
            // Any time past one second is discarded when time resets, so each counting window runs
            // slightly longer than a second.
            if (time >= 1.0f)
            {                                    //1秒経過したら
                // The label is rewritten only when the count differs from the last value shown;
                // for example, 60 followed by 60 leaves the text alone.
                if (oldFrame != frameCount)
                {                       //FPSに変化があったら
                    m_fpsLabel.text = "[FPS] " + frameCount;     //表示テキスト変更
                    oldFrame = frameCount;                      //前の値更新
                }
                frameCount = 0;                                 //1秒たったのでカウントリセット
                time = 0.0f;                                    //タイム初期化
            }
        }
    }
}

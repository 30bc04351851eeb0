using UnityEngine;

/// <summary>
/// ログインボーナスの管理スクリプト
/// </summary>
public class BonusManager : MonoBehaviour
{
    private const string KEY_REWARD = "RewardAvailable";    //報酬ステータス管理キー
    private const int ON = 1;           //ON
    private const int OFF = 0;          //OFF
    private float _adTime;              //広告再生中かどうかを判定する時間
    private const float JUDGETIME = 20f;//広告視聴完了かどうかを判定する時間

    private void Start()
    {
        init();
    }

    private void Update()
    {

    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void init()
    {
    }

    /// <summary>
    /// ログインボーナスを受け取れるかチェック
    /// </summary>
    private bool CanGetLoginBonus()
    {
        // _adTime must hold the realtimeSinceStartup stamp from when the ad started, e.g. started
        // at 100 and checked at 125 gives 25. This overwrites the stamp with the elapsed time.
        _adTime = Time.realtimeSinceStartup - _adTime;  //広告視聴前-広告視聴中＝視聴時間

        if (JUDGETIME <= _adTime)    //20秒以上だったら広告視聴完了
        {
            // The stored value becomes 1 (ON) under KEY_REWARD.
            SetReward_Finished();   //報酬取得をOFFにする
            return true;
        }
        return false;
    }

    /// <summary>
    /// 報酬取得のBoolをONにする
    /// </summary>
    private void SetReward_Ready()
    {
        // This stores 0 (OFF) under KEY_REWARD.
        PlayerPrefs.SetInt(KEY_REWARD, OFF);
    }

    /// <summary>
    /// 報酬取得のBoolをOFFにする
    /// </summary>
    private void SetReward_Finished()
    {
        PlayerPrefs.SetInt(KEY_REWARD, ON);
    }
}

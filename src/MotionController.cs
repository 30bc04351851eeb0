/*
 * Drives a body Animator's motions in the same way the expression controller does. Update starts
 * at most one looping coroutine that writes a state number to "ChangeState" and fires
 * "TriggerChange". It repeats every interval, or every 1 to 3 seconds when interval isn't
 * positive. The state comes from playStates when playSelectedMotion is set, otherwise from 0 to
 * maxState - 1 when playRandomMotion is set. Each frame, and before each coroutine step, layer 3's
 * weight follows StatusManager.IsEquipHandBag(), switching a handbag overlay on or off. The named
 * methods and Next/Previous let callers pick a motion directly.
 */
using UnityEngine;
using System.Collections;

public class MotionController : MonoBehaviour {

    public GameObject girlBody;

    public bool playRandomMotion;
    public bool playSelectedMotion;

    [SerializeField]
    private int maxState;        // モーションの最大数

    public enum motionState
    {
        Idle,
        Haita1,
        Haita2,
        Onedari,
        Surprise,
        Unaduki,
        Kawaii,
        Onegai,
        ChinHand,
        Win,
        PhotoPose1,
        PhotoPose2,
        PhotoPose3,
        
    };
    
    [SerializeField]
    private motionState[] playStates;   // 再生したいモーションを入れていく

    [SerializeField]
    private float interval;   // 再生間隔

    private Animator _anim;
    private int _nowState;          // モーション数を指定しておいた場合の現在モーションの保持
    /// <summary>
    /// Starts at 0 and is shared by PlayNextMotion and PlayPreviouMotion.
    /// </summary>
    private int _nowPlayStateIndex;

    private bool _nowPlayingMotion;

	// Use this for initialization
	void Start () {
        _anim = this.girlBody.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

        // モーションモード
        this.LeftArmMotion();
        // The flag never returns to false, so the loop that starts first runs for the object's
        // lifetime. The selected mode wins when both flags are on.
        if (!this._nowPlayingMotion)
        {
            if (this.playSelectedMotion)
            {
                StartCoroutine(SelectMotion());
                _nowPlayingMotion = true;
            }
            else if (this.playRandomMotion)
            {
                StartCoroutine(RandomMotion());
                _nowPlayingMotion = true;
            }
        }

	}

    // 左手のモーションを変更する切り替えが入った時用
    void LeftArmMotion()
    {
        // ここで、バッグの切り替えフラグかをチェックして、ハンドバッグの上書きモーションを行うかをチェック
        if (StatusManager.IsEquipHandBag())
        {
            // Weight 1 fully applies Animator layer 3 over the lower layers, and weight 0 leaves
            // it with no effect. This is checked every frame, so equipping or removing a bag shows
            // at once.
            _anim.SetLayerWeight(3, 1);
        }
        else
        {
            _anim.SetLayerWeight(3, 0);
        }
    }


    // 多めに設定されているモーションから適当にチョイスして再生する
    IEnumerator RandomMotion()
    {
        while (true)
        {
            // Reapplies the layer weight right before each state change, using the same check
            // Update runs.
            LeftArmMotion();
            int state = Random.Range(0, maxState); //乱数生成

            ChangeState(state);

            // A positive interval fixes the delay; zero or a negative value picks a fresh random 1
            // to 3 seconds for each step.
            float t = 0f < interval ? interval : Random.Range(1.0f, 3.0f);

            yield return new WaitForSeconds(t);
        }
    }

    // 選択したモーションだけを再生する
    IEnumerator SelectMotion()
    {
        while (true)
        {
            LeftArmMotion();
            // An empty playStates makes idx 0, and the array access then throws.
            int idx = Random.Range(0, this.playStates.Length); //乱数生成

            ChangeState((int)playStates[idx]);

            float t = 0f < interval ? interval : Random.Range(1.0f, 3.0f);

            yield return new WaitForSeconds(t);
        }
    }

    // 好きなモーションに変更する場合のステート変更関数
    void ChangeState(int state)
    {
        _anim.SetInteger("ChangeState", state);
        _anim.SetTrigger("TriggerChange");
    }

    public void PlayNextMotion()
    {
        _nowPlayStateIndex++;
        // With three entries, starting at index 0, calls play indexes 1, 2, 0.
        _nowPlayStateIndex = (this.playStates.Length <= _nowPlayStateIndex) ? 0 : _nowPlayStateIndex;

        ChangeState((int)playStates[_nowPlayStateIndex]);
    }

    public void PlayPreviouMotion()
    {
        _nowPlayStateIndex--;
        // From 0 this wraps to Length - 1, the last entry.
        _nowPlayStateIndex = (_nowPlayStateIndex < 0) ? (playStates.Length - 1) : _nowPlayStateIndex;

        ChangeState((int)playStates[_nowPlayStateIndex]);
    }

    // 以下は、単独で呼ぶ場合のモーション変更関数
    public void Idle()
    {
        // Writes the state number directly, the same as ChangeState would, using the enum's
        // position (Idle is 0, Win is 9).
        _anim.SetInteger("ChangeState", (int)motionState.Idle);
        _anim.SetTrigger("TriggerChange");
    }

    public void Haita1()
    {
        _anim.SetInteger("ChangeState", (int)motionState.Haita1);
        _anim.SetTrigger("TriggerChange");
    }
    public void Haita2()
    {
        _anim.SetInteger("ChangeState", (int)motionState.Haita2);
        _anim.SetTrigger("TriggerChange");
    }
    public void Onedari()
    {
        _anim.SetInteger("ChangeState", (int)motionState.Onedari);
        _anim.SetTrigger("TriggerChange");
    }
    public void Surprise()
    {
        _anim.SetInteger("ChangeState", (int)motionState.Surprise);
        _anim.SetTrigger("TriggerChange");
    }
    public void Unaduki()
    {
        _anim.SetInteger("ChangeState", (int)motionState.Unaduki);
        _anim.SetTrigger("TriggerChange");
    }
    public void Kawaii()
    {
        _anim.SetInteger("ChangeState", (int)motionState.Kawaii);
        _anim.SetTrigger("TriggerChange");
    }
    public void Onegai()
    {
        _anim.SetInteger("ChangeState", (int)motionState.Onegai);
        _anim.SetTrigger("TriggerChange");
    }
    public void ChinHand()
    {
        _anim.SetInteger("ChangeState", (int)motionState.ChinHand);
        _anim.SetTrigger("TriggerChange");
    }
    public void Win()
    {
        _anim.SetInteger("ChangeState", (int)motionState.Win);
        _anim.SetTrigger("TriggerChange");
    }


} // class

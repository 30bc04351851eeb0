/*
 * Drives a head Animator's facial expressions and mouth movement from flags checked every frame.
 * Update starts at most one looping expression coroutine. It picks from playStates if
 * playSelectedExpression is set, or from 0 to maxState - 1 if playRandomExpression is set. Update
 * also starts or stops the LoopTalking mouth coroutine as talking changes. Expression changes
 * write the integer parameter "ChangeState" and mostly fire "TriggerChange", while the mouth
 * methods fire their own triggers. Normal and Tehepero also set talking, so calling them switches
 * the mouth loop on or off from the next frame.
 */
using UnityEngine;
using System.Collections;

public class ExpressionController : MonoBehaviour {

    public GameObject girlHead;

    public bool playRandomExpression;
    public bool playSelectedExpression;
    public bool talking;

    [SerializeField]
    private int maxState;        // 表現の最大数
    
    public enum expressionState
    {
        Normal,
        Surprise,        
        Talking,
        Smile,
        PositiveSurprise,
        Tehepero,
        Sad,
        Chu,
        MouthOpen,
    };
    
    [SerializeField]
    private expressionState[] playStates;   // 再生したい表現を入れていく

    [SerializeField]
    private float interval;   // 再生間隔

    private Animator _anim;
    private int _nowState;          // 表現数を指定しておいた場合の現在表現の保持
    private int _nowPlayStateIndex;          // 表現数を指定しておいた場合の現在表現の保持
    private bool _nowPlayingExpression;
    private bool _nowTalking;

	// Use this for initialization
	void Start () {
        _anim = this.girlHead.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	    
        // Once set, _nowPlayingExpression never returns to false, so later flag changes neither
        // start nor stop the expression loop. The selected mode wins when both flags are on.
        if (!this._nowPlayingExpression)
        {
            if (this.playSelectedExpression)
            {
                StartCoroutine(SelectExpression());
                _nowPlayingExpression = true;
            }
            else if (this.playRandomExpression)
            {
                StartCoroutine(RandomExpression());
                _nowPlayingExpression = true;
            }
        }


        if (this.talking && !this._nowTalking)
        {
            // Started by name so that StopCoroutine("LoopTalking") can stop it. The coroutine sets
            // _nowTalking before its first yield, during this call, so the next frame doesn't
            // start a second copy.
            StartCoroutine("LoopTalking");
        }
        else if (!this.talking && this._nowTalking)
        {
            this._nowTalking = false;
            StopCoroutine("LoopTalking");
        }

	}

    // 多めに設定されている表現から適当にチョイスして再生する
    IEnumerator RandomExpression()
    {
        while (true)
        {
            int state = Random.Range(0, maxState); //乱数生成

            ChangeState(state);

            // A positive interval fixes the delay; zero or a negative value picks a fresh random 1
            // to 3 seconds for each step.
            float t = 0f < interval ? interval : Random.Range(1.0f, 3.0f);

            yield return new WaitForSeconds(t);
        }
    }

    // 選択した表現だけを再生する
    IEnumerator SelectExpression()
    {
        while (true)
        {
            // An empty playStates makes idx 0, and the array access then throws.
            int idx = Random.Range(0, this.playStates.Length); //乱数生成

            ChangeState((int)playStates[idx]);

            float t = 0f < interval ? interval : Random.Range(1.0f, 3.0f);

            yield return new WaitForSeconds(t);
        }
    }

    // 会話
    IEnumerator LoopTalking()
    {
        this._nowTalking = true;

        while (true)
        {
            // Alternates the talking and normal mouth triggers every two seconds, a four-second
            // cycle, until Update stops it.
            MouthTalking();

            yield return new WaitForSeconds(2.0f);

            MouthNormal();

            yield return new WaitForSeconds(2.0f);

        }       

    }

    // 絶え間なく表現を再生させたい場合のステート変更関数
    void ChangeNextState()
    {
        // _nowState starts at 0, so the first call plays state 1; with maxState 3 it runs 1, 2, 0,
        // 1.
        _nowState++; //次の値に

        if (this.maxState <= this._nowState)
        {
            this._nowState = 0;
        }

        ChangeState(this._nowState);
    }

    // 好きな表現に変更する場合のステート変更関数
    void ChangeState(int state)
    {   
        this._anim.SetInteger("ChangeState", state);
        this._anim.SetTrigger("TriggerChange");
    }

    /// <summary>
    /// 私の好きな表情ランダム再生  使い道は人それぞれです
    /// </summary>
    public void RandomPositive()
    {        
        // The integer Range excludes 10, giving 1 to 9. That makes 8–9 a 2 in 9 chance, 4–7 a 4 in
        // 9 chance and 1–3 a 3 in 9 chance.
        int selecIndex = Random.Range(1, 10); //乱数生成

        if (8 <= selecIndex)
        {
            //8,9の確率でなんかデレデレするおもしろい表現
            Tehepero();
        }
        else if (4 <= selecIndex)
        {
            //4,5,6,7の確率でクチパク笑顔の表現
            Normal();
            // Normal also sets talking to true, so this branch starts the mouth loop from the next
            // Update as well.
            MouthSmile();
        }
        else
        {
            //1,2,3の確率でクチパクなし笑顔の表現
            Smile();
        }        
    }

    public void PlayNextExpression()
    {
        // The index starts at 0, so the first call plays playStates[1]; with three entries it goes
        // 1, 2, 0. It shares this index with PlayPreviouExpression.
        _nowPlayStateIndex++;
        _nowPlayStateIndex = (this.playStates.Length <= _nowPlayStateIndex) ? 0 : _nowPlayStateIndex;
                        
        ChangeState((int)playStates[_nowPlayStateIndex]);
    }

    public void PlayPreviouExpression()
    {
        _nowPlayStateIndex--;
        // Wraps below zero to the last entry, so from 0 it plays playStates[Length - 1].
        _nowPlayStateIndex = (_nowPlayStateIndex < 0) ? (playStates.Length - 1) : _nowPlayStateIndex;

        ChangeState((int)playStates[_nowPlayStateIndex]);
    }

    // 以下は、単独で呼ぶ場合の表現変更関数
    public void Normal()
    {
        // Turning talking on makes Update start LoopTalking; Tehepero turns it off again.
        this.talking = true;
        _anim.SetInteger("ChangeState", (int)expressionState.Normal);
        _anim.SetTrigger("TriggerChange");
    }
    public void Smile()
    {
        _anim.SetInteger("ChangeState", (int)expressionState.Smile);
        _anim.SetTrigger("TriggerChange");
    }
    public void Surprise()
    {
        _anim.SetInteger("ChangeState", (int)expressionState.Surprise);
        _anim.SetTrigger("TriggerChange");
    }
    public void PositiveSurprise()
    {
        _anim.SetInteger("ChangeState", (int)expressionState.PositiveSurprise);
        // The mouth trigger fires after the state is written but before the expression trigger.
        MouthSmile();
        _anim.SetTrigger("TriggerChange");

    }
    public void Tehepero()
    {
        this.talking = false;
        _anim.SetInteger("ChangeState", (int)expressionState.Tehepero);
        _anim.SetTrigger("TriggerChange");
    }
    public void Sad()
    {
        _anim.SetInteger("ChangeState", (int)expressionState.Sad);
        _anim.SetTrigger("TriggerChange");
    }
    public void Chu()
    {
        _anim.SetInteger("ChangeState", (int)expressionState.Chu); //こいつはTriggerではないので、単純に再生状態を変え一度のみ再生される
    }

    // 以下、口パク
    public void MouthNormal()
    {
        _anim.SetTrigger("TriggerMouthNormal");
    }
    public void MouthOpen()
    {
        _anim.SetTrigger("TriggerMouthOpen");
    }
    public void MouthTalking()
    {
        _anim.SetTrigger("TriggerKuchipaku");
    }
    public void MouthSmile()
    {
        _anim.SetTrigger("TriggerMouthSmile");
    }

    public void Face_TypeA()
    {
        // Type A resets the expression to Normal through TriggerChange, while B and C fire their
        // own triggers. All three leave exactly one of the FaceType bools true.
        _anim.SetInteger("ChangeState", (int)expressionState.Normal);  //とりあえず表情を最初に戻す
        _anim.SetTrigger("TriggerChange");

        _anim.SetBool("FaceTypeA", true);
        _anim.SetBool("FaceTypeB", false);
        _anim.SetBool("FaceTypeC", false);
    }
    public void Face_TypeB()
    {
        _anim.SetTrigger("TriggerFaceTypeB");

        _anim.SetBool("FaceTypeA", false);
        _anim.SetBool("FaceTypeB", true);
        _anim.SetBool("FaceTypeC", false);
    }
    public void Face_TypeC()
    {
        _anim.SetTrigger("TriggerFaceTypeC");

        _anim.SetBool("FaceTypeA", false);
        _anim.SetBool("FaceTypeB", false);
        _anim.SetBool("FaceTypeC", true);
    }

    // 会話のON-OFF切り替えテスト用
    public void TalkingSwitch()
    {
        // Takes effect on the next Update, which starts or stops LoopTalking.
        this.talking = (this.talking) ? false : true;
    }
    
} // class

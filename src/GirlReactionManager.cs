/*
 * Plays the girl character's reaction to a judged result. Each public *Action method draws a
 * random number, sometimes together with whether StatusManager reports a hand bag equipped, to
 * pick a pose, and may show an icon for a set time. Poses and voice methods drive the expression
 * and motion controllers taken from the GameSceneComponentPool found in Start. Voice clips play
 * through this object's AudioSource. Start must run before any pose or voice method is called,
 * since both references are null until then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;


/// <summary>
/// Needs an AudioSource on the same GameObject and a scene object named ComponentManager that
/// carries a GameSceneComponentPool; icons and clips are assigned in the Inspector.
/// </summary>
public class GirlReactionManager : MonoBehaviour
{


    /// <summary>
    /// Speech bubble used with textGirlVoice by ShowVoice; hidden at start and again when each
    /// message's wait ends.
    /// </summary>
    [SerializeField]
    private GameObject
        iconFukidashi;

    [SerializeField]
    private Text
        textGirlVoice;


    /// <summary>
    /// Shown for 1.5 seconds: sweat on a bad result, like on great, love on perfect and excellent.
    /// </summary>
    [SerializeField] private GameObject
        iconSweat;

    
    [SerializeField]
    private GameObject
        iconLike;
	
    
    [SerializeField]
    private GameObject 
        iconLove;

    
    // voice
    [SerializeField]
    private AudioClip
        voiceGirlVeryHappy;


    [SerializeField]
    private AudioClip
        voiceGirlHappy;


    [SerializeField]
    private AudioClip
        voiceGirlSad;


    [SerializeField]
    private AudioClip
        voiceGirlNormal;


    /// <summary>
    /// The success clips are chosen at random, clips 1 and 2 by Voice_Success and clips 1, 3 and 4
    /// by Voice_Success_Perfect.
    /// </summary>
    [SerializeField]
    private AudioClip
        voiceGirlSuccess1;

    [SerializeField]
    private AudioClip
        voiceGirlSuccess2;

    [SerializeField]
    private AudioClip
        voiceGirlSuccess3;


    [SerializeField]
    private AudioClip
        voiceGirlSuccess4;

    [SerializeField] private AudioClip
        voiceGirlFail;


    /// <summary>
    /// Source of the expression and motion controllers; every pose and several voice methods call
    /// through it.
    /// </summary>
    private GameSceneComponentPool
        m_compPool;


    /// <summary>
    /// Used with PlayOneShot, so a new clip plays over one still sounding instead of cutting it
    /// off.
    /// </summary>
    AudioSource
        m_audio;

    // The bubble's running timer, stopped when a new message takes its place.
    Coroutine
        m_voice;
    


    // Use this for initialization
    void Start()
    {

        // Hides all four icons, so none shows until a reaction or message turns one on.
        Init();

        // Looked up by name once; if no object is named ComponentManager, Find returns null and
        // GetComponent throws.
        m_compPool = GameObject.Find("ComponentManager").GetComponent<GameSceneComponentPool>();

        m_audio = GetComponent<AudioSource>();


    }


    void Update()
    {
    }


    void Init()
    {

        this.iconFukidashi.SetActive(false);
        this.iconSweat.SetActive(false);
        this.iconLike.SetActive(false);
        this.iconLove.SetActive(false);
		

    }




    #region ReactPublic

    // オールパーフェクト時
    public void PerfectAction()
    {

        StartCoroutine(ShowIconAndHide(this.iconLove, 1.5f));

        // Unity's integer Random.Range excludes the upper bound, so randomInt is 1 to 9 with equal
        // odds.
        int  randomInt = Random.Range(1 , 10);

        // 8 or 9 (2 of 9) pick ChinHandSmile or Onedari, 3 to 7 (5 of 9) Haita1_Chu or
        // UnadukiSmile, 1 or 2 (2 of 9) UnadukiSmile or Onegai; the first of each pair applies
        // when the hand bag is equipped.
        if(randomInt >= 8)
        {
            if (StatusManager.IsEquipHandBag())
            {
                Pose_ChinHandSmile();
            }
            else
            {
                Pose_Onedari();
            }

        }
        else if(randomInt >= 3)
        {
            if (StatusManager.IsEquipHandBag())
            {
                Pose_Haita1_Chu();
            }
            else
            {
                Pose_UnadukiSmile();
            }
        }
        else
        {
            if (StatusManager.IsEquipHandBag())
            {
                Pose_UnadukiSmile();
            }
            else
            {
                Pose_Onegai();
            }
        }


    }


    // 判定　エクセレント時
    public void ExcellentAction()
    {

        StartCoroutine(ShowIconAndHide(this.iconLove, 1.5f));

        int randomInt = Random.Range(1, 10);

        // 5 to 9 always give Unaduki with the hand bag; without it, 7 to 9 give Unaduki and 5 or 6
        // give Kawaii. 1 to 4 give ChinHandSmile with the bag and Onegai without it.
        if(randomInt >= 5)
        {
            if (StatusManager.IsEquipHandBag())
            {
                Pose_Unaduki();
            }
            else
            if (randomInt >= 7)
            {
                Pose_Unaduki();
            }
            else
            {
                Pose_Kawaii();
            }


        }
        else
        {
            if (StatusManager.IsEquipHandBag())
            {
                Pose_ChinHandSmile();
            }
            else
            {
                Pose_Onegai();

            }
        }


    }


    // 判定　グレート時
    public void GreatAction()
    {

        StartCoroutine(ShowIconAndHide(this.iconLike, 1.5f));


        int randomInt = Random.Range(1, 10);

        // With the hand bag the result is always Unaduki; without it, 5 to 9 (5 of 9) give Unaduki
        // and 1 to 4 give Kawaii.
        if (randomInt >= 5 || StatusManager.IsEquipHandBag())
        {
            Pose_Unaduki();
        }
        else
        {
            Pose_Kawaii();
        }
    }


    // 判定　グッド時
    public void GoodAction()
    {

        int randomInt = Random.Range(1, 10);

        // 5 to 9 (5 of 9) give ChinHand, 3 or 4 give Haita1, 1 or 2 give Haita2_Smile; this method
        // shows no icon and does not check the hand bag.
        if (randomInt >= 5)
        {
            Pose_ChinHand();
        }
        else
            if (randomInt >= 3)
        {
            Pose_Haita1();
        }
        else
        {
            Pose_Haita2_Smile();
        }

    }

    // 判定　ノーマル時
    public void NormalAction()
    {
        Pose_Normal();
    }



    // 判定　バッド時
    public void BadAction()
    {

        StartCoroutine(ShowIconAndHide(this.iconSweat, 1.5f));

        Pose_Surprise();
    }



    // ボイスをセットして表示
    public void ShowVoice(string msg)
    {
        // A new message stops the earlier timer, so each message shows its full 2 seconds.
        if (this.m_voice != null) StopCoroutine(this.m_voice);
        this.m_voice = StartCoroutine(this.ShowIconFukidashiAndHide(msg, 2.0f));
    }

    #endregion


    /// <summary>
    /// Shows go, waits interval seconds of scaled game time, then hides it. A later call does not
    /// stop an earlier run for the same icon, so each run hides the icon when its own wait ends.
    /// </summary>
    private IEnumerator ShowIconAndHide(GameObject go, float interval)
    {
        go.SetActive(true);

        yield return new WaitForSeconds(interval);

        go.SetActive(false);

    }


    /// <summary>
    /// Sets the text before showing the bubble and clears it after hiding, so a hidden bubble never
    /// keeps old text.
    /// </summary>
    private IEnumerator ShowIconFukidashiAndHide(string msg, float interval)
    {
        this.textGirlVoice.text = msg;
        this.iconFukidashi.SetActive(true);

        yield return new WaitForSeconds(interval);

        this.iconFukidashi.SetActive(false);
        this.textGirlVoice.text = string.Empty;

    }






    #region girl_pose_action

    // 通常
    private void Pose_Normal()
    {
        // Resets face, mouth and motion to their neutral states.
        this.m_compPool.GetInstance_ExpressionController().Normal();

        this.m_compPool.GetInstance_ExpressionController().MouthNormal();

        this.m_compPool.GetInstance_MotionController().Idle();

    }

    // おねだり
    private void Pose_Onedari()
    {
        this.m_compPool.GetInstance_ExpressionController().MouthNormal();

        // Pose_Onegai and Pose_Win make the same two expression calls in the same order and differ
        // from this only in the motion.
        this.m_compPool.GetInstance_ExpressionController().RandomPositive();

        this.m_compPool.GetInstance_MotionController().Onedari();

    }

    // 胸を叩く・キス
    private void Pose_Haita1_Chu()
    {
        this.m_compPool.GetInstance_ExpressionController().Chu();

        this.m_compPool.GetInstance_MotionController().Haita1();
    }
    // 胸を叩く・ムフ
    private void Pose_Haita2_Smile()
    {
        this.m_compPool.GetInstance_ExpressionController().Smile();

        this.m_compPool.GetInstance_MotionController().Haita2();
    }
    // 胸を叩く
    private void Pose_Haita1()
    {
        this.m_compPool.GetInstance_ExpressionController().Normal();

        this.m_compPool.GetInstance_MotionController().Haita1();
    }

    // 胸を叩く　ムフ
    private void Pose_Haita2()
    {
        this.m_compPool.GetInstance_ExpressionController().PositiveSurprise();

        this.m_compPool.GetInstance_MotionController().Haita2();
    }



    // 驚く
    private void Pose_Surprise()
    {
        this.m_compPool.GetInstance_ExpressionController().Surprise();

        this.m_compPool.GetInstance_ExpressionController().MouthOpen();

        this.m_compPool.GetInstance_MotionController().Surprise();
    }


    // 驚く
    private void Pose_PositiveSurprise()
    {
        this.m_compPool.GetInstance_ExpressionController().Chu();

        this.m_compPool.GetInstance_ExpressionController().MouthSmile();

        this.m_compPool.GetInstance_MotionController().Surprise();
    }


    // うなずき
    private void Pose_Unaduki()
    {
        this.m_compPool.GetInstance_ExpressionController().Normal();

        this.m_compPool.GetInstance_MotionController().Unaduki();
    }

    // うなずき
    private void Pose_UnadukiSmile()
    {
        this.m_compPool.GetInstance_ExpressionController().Smile();

        this.m_compPool.GetInstance_MotionController().Unaduki();
    }



    // かわいいポーズ
    private void Pose_Kawaii()
    {
        this.m_compPool.GetInstance_ExpressionController().Normal();

        this.m_compPool.GetInstance_MotionController().Kawaii();
    }



    // おねがい
    private void Pose_Onegai()
    {

        this.m_compPool.GetInstance_ExpressionController().MouthNormal();

        this.m_compPool.GetInstance_ExpressionController().RandomPositive();

        this.m_compPool.GetInstance_MotionController().Onegai();
    }


    // 勝利
    private void Pose_Win()
    {
      

        this.m_compPool.GetInstance_ExpressionController().MouthNormal();

        this.m_compPool.GetInstance_ExpressionController().RandomPositive();

        this.m_compPool.GetInstance_MotionController().Win();
    }


    // 顎に手
    private void Pose_ChinHand()
    {
        this.m_compPool.GetInstance_ExpressionController().Normal();
        

        this.m_compPool.GetInstance_MotionController().ChinHand();
    }


    // 顎に手　お口は笑う
    private void Pose_ChinHandSmile()
    {
        // Unlike Pose_ChinHand, this also sets the mouth, calling MouthSmile after Smile.
        this.m_compPool.GetInstance_ExpressionController().Smile();


        this.m_compPool.GetInstance_ExpressionController().MouthSmile();

        this.m_compPool.GetInstance_MotionController().ChinHand();
    }




    #endregion





    #region voice

    public void Voice_VeryHappy()
    {
        // The mouth is set at once and is not timed to the clip's length.
        this.m_audio.PlayOneShot(voiceGirlVeryHappy, 1f);

        this.m_compPool.GetInstance_ExpressionController().MouthSmile();
    }

    public void Voice_Happy()
    {
        this.m_audio.PlayOneShot(voiceGirlHappy, 1f);

        this.m_compPool.GetInstance_ExpressionController().MouthSmile();
    }

    public void Voice_Sad()
    {
        this.m_audio.PlayOneShot(voiceGirlSad, 1f);

        this.m_compPool.GetInstance_ExpressionController().MouthTalking();
    }

    public void Voice_Normal()
    {
        this.m_audio.PlayOneShot(voiceGirlNormal, 1f);
    }


    public void Voice_Success()
    {
        // 6 to 9 (4 of 9) play success clip 1 and set a smile; 1 to 5 (5 of 9) play clip 2 and
        // leave the face as it is.
        int randVoice = Random.Range(1, 10);

        if (randVoice >= 6)
        {
            this.m_audio.PlayOneShot(voiceGirlSuccess1, 1f);

            this.m_compPool.GetInstance_ExpressionController().Smile();
        }
        else
        {

            this.m_audio.PlayOneShot(voiceGirlSuccess2, 1f);
        }
    }



    public void Voice_Success_Perfect()
    {
        // 6 to 9 (4 of 9) play clip 1 and leave the face as it is; 3 to 5 (3 of 9) play clip 3 and
        // 1 or 2 (2 of 9) play clip 4, both with a talking mouth.
        int randVoice = Random.Range(1, 10);

        if(randVoice >= 6)
        {
            this.m_audio.PlayOneShot(voiceGirlSuccess1, 1f);
        }
        else if (randVoice >= 3)
        {

            this.m_audio.PlayOneShot(voiceGirlSuccess3, 1f);

            this.m_compPool.GetInstance_ExpressionController().MouthTalking();
        }
        else
        {
            this.m_audio.PlayOneShot(voiceGirlSuccess4, 1f);

            this.m_compPool.GetInstance_ExpressionController().MouthTalking();
        }


    }


    
    public void Voice_Fail()
    {
        this.m_audio.PlayOneShot(voiceGirlFail, 1f);
    }

    #endregion
}

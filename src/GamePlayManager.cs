/*
 * Runs one round of the note game and its result screen. Start caches the pool and music manager,
 * clears the UI, shows the chosen man and resets the NotesMover text. GameStart, also reached
 * through Retry, runs the countdown and starts note movement at the man's difficulty. GameOver
 * plays the ending and picks the man's line and the girl's pose from the love rate. It then shows
 * a result panel that counts up values and writes love rate and experience to StatusManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GamePlayManager : MonoBehaviour 
{
    /// <summary>
    /// Only ForcedTermination gets its own finish message; NotStarted is first, so it is the
    /// default value 0.
    /// </summary>
    public enum GameOverType : int
    {
        NotStarted,
        ForcedTermination,
        Complete_Bad,
        Complete_Normal,
        Complete_Good,
        Complete_Perfect
    }

    /// <summary>
    /// Init turns this camera off; it is on only while ShowCutinCamera runs during the result
    /// panel.
    /// </summary>
    [SerializeField] private Camera m_cutinCamera;

    [SerializeField] private MensProfileManager m_profileMgr;
    [SerializeField] private SoundEffectManager m_soundMgr;

    [SerializeField] private HowToTalking m_howToPlay;
    
    [SerializeField] private Text resultText;

    [SerializeField] private GameObject goMensFukidashi;
    [SerializeField] private Text textMensVoice;

    [SerializeField] private GameObject panelResult;
    [SerializeField] private GameObject buttonInPanelResult;
    [SerializeField] private GameObject buttonInPanelRetry;
    [SerializeField] private Text labelGetLoveRate;
    [SerializeField] private Text textGetLoveRateValue;

    [SerializeField] private Text textTargetMensName;
    [SerializeField] private Text textLoveRateNowValue;
    [SerializeField] private Text textLoveRateMaxValue;
    [SerializeField] private Text textLoveRateHint;
    
    [SerializeField] private Text labelBaseScore;
    [SerializeField] private Text labelComboBonus;
    [SerializeField] private Text labelFinishBonus;
    [SerializeField] private Text textBaseScore;
    [SerializeField] private Text textComboBonus;
    [SerializeField] private Text textFinishBonus;

    [SerializeField] private Text textGetTotalExp;
    [SerializeField] private Text labelGetTotalExp;

    [SerializeField] private Text textNextLevel;
    [SerializeField] private Text labelNextLevel;
    [SerializeField] private Text textLevelUpHint;

    private GameSceneComponentPool m_compPool;
    private GameMusicManager m_musicMgr;

    void Start () 
    {
        // Both objects are found by exact name. A missing or renamed object makes GetComponent
        // throw here, and GameStart and GameOver depend on these references.
        m_compPool = GameObject.Find("ComponentManager").GetComponent<GameSceneComponentPool>();
        m_musicMgr = GameObject.Find("BackMusic").GetComponent<GameMusicManager>();

        Init ();
        ShowMensGameObject ();

        m_compPool.GetInstance_NotesMover().InitText();
    }
    
    void Update () 
    {
    }

    /// <summary>
    /// Resets the UI to the pre-game state and empties every value text. The labels are rewritten
    /// only for non-Japanese, so in Japanese they keep the text they already have.
    /// </summary>
    private void Init()
    {
        resultText.text = StatusManager.LangJpn() ? "トークを弾ませて\n彼をメロメロにしよう！" : "Let's talking and \nget him to favor You.";      
        
        m_cutinCamera.enabled = false;
        panelResult.SetActive(false);
        buttonInPanelResult.SetActive(false);
        buttonInPanelRetry.SetActive(false);
        textGetLoveRateValue.text = string.Empty;

        textTargetMensName.text = string.Empty;
        textLoveRateNowValue.text = string.Empty;
        textLoveRateMaxValue.text = string.Empty;
        goMensFukidashi.SetActive(false);
        textMensVoice.text = string.Empty;
        textLoveRateHint.text = string.Empty;
        
        textBaseScore.text = string.Empty;
        textComboBonus.text = string.Empty;
        textFinishBonus.text = string.Empty;

        textGetTotalExp.text = string.Empty;
        textNextLevel.text = string.Empty;
        textLevelUpHint.text = string.Empty;

        if(!StatusManager.LangJpn())
        {
            labelGetLoveRate.text = "Get Love Rate";
            labelBaseScore.text = "Base Exp";
            labelComboBonus.text = "Combo Bonus";
            labelFinishBonus.text = "Fashon Bonus";
            labelGetTotalExp.text = "Get Exp";
            labelNextLevel.text = "Exp for next level";
        }
    }

    /// <summary>
    /// Init disabling the camera early does not stop this coroutine; it still disables the camera
    /// again when the wait ends.
    /// </summary>
    private IEnumerator ShowCutinCamera(float time)
    {
        m_cutinCamera.enabled = true;

        yield return new WaitForSeconds(time);

        m_cutinCamera.enabled = false;
    }

    private void ShowMensGameObject()
    {
        // A null Name counts as no man selected and falls back to MensId.Man1, so a model is still
        // shown.
        if (StatusManager.NowApproachingMen.Name != null)
        {
            Debug.Log ("[MensID] " + StatusManager.NowApproachingMen.MensId);
            Debug.Log ("[MensName] " + StatusManager.NowApproachingMen.Name);
            m_compPool.GetInstance_MensManager().ShowMens(StatusManager.NowApproachingMen.MensId);

        } else
        {
            Debug.Log ("No Mens Selected!!");

            m_compPool.GetInstance_MensManager().ShowMens(MensId.Man1);
        }
    }

    /// <summary>
    /// Init runs again so a new round starts with the result panel and its buttons hidden.
    /// </summary>
    public void GameStart()
    {
        Init();
        StartCoroutine(ReadyToPlay());
    }

    public void GameOver(GameOverType type)
    {
        StartCoroutine(ShowGameResult(type));
    }

    public void Retry()
    {
        m_compPool.GetInstance_NotesMover().InitText();
        GameStart();
    }

    /// <summary>
    /// The waits are 1.5 s to clear the line, 1.0 s blank, 1.5 s of READY and 0.5 s of GO!, so
    /// notes start about 4.5 s after GameStart. Music, camera work and note movement then start in
    /// the same frame.
    /// </summary>
    private IEnumerator ReadyToPlay()
    {
        goMensFukidashi.SetActive(false);
        textMensVoice.text = string.Empty;

        yield return new WaitForSeconds(1.5f);

        resultText.text = string.Empty;

        yield return new WaitForSeconds(1.0f);

        resultText.text = "READY";
        
        yield return new WaitForSeconds(1.5f);

        resultText.text = "GO!";

        yield return new WaitForSeconds(0.5f);
        m_musicMgr.PlayNowPlayingMusic();
        resultText.text = string.Empty;

        m_compPool.GetInstance_iTweenCameraManager().CameraWork1();

        m_compPool.GetInstance_NotesMover().NotesMoveStart(StatusManager.NowApproachingMen.Difficulty);
    }

    // ゲームが終了し、リザルトを表示する
    private IEnumerator ShowGameResult(GameOverType type)
    {
        // The result panel starts after 0.5+0.2+1.8+0.5+0.5+0.5 = 4.0 s. The decrease time at the
        // end is set as soon as ShowResultPanel returns, before the panel's StatusManager updates.
        yield return new WaitForSeconds(0.5f);
        m_musicMgr.StopMusic();
        SetResultMessageForGameOver(type);

        yield return new WaitForSeconds(0.2f);

        m_compPool.GetInstance_iTweenCameraManager().CameraWorkFinish();

        yield return new WaitForSeconds (1.8f);

        m_musicMgr.PlayAfterPlayingMusic();

        yield return new WaitForSeconds(0.5f);
        ShowMensVoice();

        yield return new WaitForSeconds(0.5f);
        GirlResultPose();

        yield return new WaitForSeconds(0.5f);
        ShowResultPanel();

        m_profileMgr.SetLoveRateDecreaseDateTime(StatusManager.NowApproachingMen.MensId);
    }

    private void SetResultMessageForGameOver(GameOverType type)
    {
        
        // Every other type, including NotStarted, gets the finish message.
        switch (type)
        {
            case GameOverType.ForcedTermination:
                resultText.text = StatusManager.LangJpn() ? "機嫌を損ねてしまった…" : "You get on his bad side...";
                break;
            default:
                resultText.text = StatusManager.LangJpn() ? "フィニッシュ！" : "Finish!";
                break;
        }
    }

    private void ShowMensVoice()
    {
        goMensFukidashi.SetActive(true);

        // The line is chosen by grading the round's loveRate with GetResultName; the default
        // branch repeats the Poor line.
        switch (GetResultName(m_compPool.GetInstance_NotesMover().GetGameResult().loveRate))
        {
            case NotesMover.ResultName.Perfect:
                textMensVoice.text = "今日はスゴく楽しかった！\n是非また会ってください！";
                break;
            case NotesMover.ResultName.Excellent:
                textMensVoice.text = "今日はとても楽しかったよ！\nまた会えるかな？";
                break;
            case NotesMover.ResultName.Great:
                textMensVoice.text = "今日は楽しかったよ！\nまた会いましょう。";
                break;
            case NotesMover.ResultName.Good:
                textMensVoice.text = "楽しかったよ。\nそれじゃあ、またね！";
                break;
            case NotesMover.ResultName.Normal:
                textMensVoice.text = "ちょっと楽しかったよ。\nそれじゃあね！";
                break;
            case NotesMover.ResultName.Bad:
                textMensVoice.text = "なんか時間の無駄だったなぁ…。";
                break;
            case NotesMover.ResultName.Poor:
                textMensVoice.text = "おいおい勘弁してくれよ！\nホントがっかりだよ！";
                break;
            default:
                textMensVoice.text = "おいおい勘弁してくれよ！\nホントがっかりだよ！";
                break;
        }
    }

    private void GirlResultPose()
    {
        // Perfect drives MotionController and ExpressionController directly, while every other
        // grade goes through GirlReactionManager. Bad, Poor and default share one reaction.
        switch (GetResultName(m_compPool.GetInstance_NotesMover().GetGameResult().loveRate))
        {
            case NotesMover.ResultName.Perfect:
                m_compPool.GetInstance_MotionController().Win();
                m_compPool.GetInstance_ExpressionController().RandomPositive();
                m_compPool.GetInstance_GirlReactionManager().Voice_VeryHappy();
                break;
            case NotesMover.ResultName.Excellent:
                m_compPool.GetInstance_GirlReactionManager().ExcellentAction();
                m_compPool.GetInstance_GirlReactionManager().Voice_Happy();
                break;
            case NotesMover.ResultName.Great:
                m_compPool.GetInstance_GirlReactionManager().GreatAction();
                m_compPool.GetInstance_GirlReactionManager().Voice_Happy();
                break;
            case NotesMover.ResultName.Good:
                m_compPool.GetInstance_GirlReactionManager().GoodAction();
                m_compPool.GetInstance_GirlReactionManager().Voice_Normal();
                break;
            case NotesMover.ResultName.Normal:
                m_compPool.GetInstance_GirlReactionManager().NormalAction();
                m_compPool.GetInstance_GirlReactionManager().Voice_Normal();
                break;
            case NotesMover.ResultName.Bad:
                m_compPool.GetInstance_GirlReactionManager().BadAction();
                m_compPool.GetInstance_GirlReactionManager().Voice_Sad();
                break;
            case NotesMover.ResultName.Poor:
                m_compPool.GetInstance_GirlReactionManager().BadAction();
                m_compPool.GetInstance_GirlReactionManager().Voice_Sad();
                break;
            default:
                m_compPool.GetInstance_GirlReactionManager().BadAction();
                m_compPool.GetInstance_GirlReactionManager().Voice_Sad();
                break;
        }
    }

    private string GetResultMessage()
    {
        return (StatusManager.LangJpn() ? "[獲得した好感度] \n" : "[Get LoveRate] \n") +
         m_compPool.GetInstance_NotesMover().GetGameResult().loveRate;
    }

    // lovePointによってResultを取り出す
    private NotesMover.ResultName GetResultName(int lovePoint)
    {
        // Checks run from the highest threshold down, and the first match wins: 85+ Perfect, 75–84
        // Excellent, 65–74 Great, 60–64 Good, 51–59 Normal, 36–50 Bad, 35 or less Poor. The last
        // two use strict >, so 50 is Bad and 35 is Poor.
        if(85 <= lovePoint) return NotesMover.ResultName.Perfect;
        if(75 <= lovePoint) return NotesMover.ResultName.Excellent;
        if(65 <= lovePoint) return NotesMover.ResultName.Great;
        if(60 <= lovePoint) return NotesMover.ResultName.Good;
        if(50 <  lovePoint) return NotesMover.ResultName.Normal;
        if(35 <  lovePoint) return NotesMover.ResultName.Bad;
        return NotesMover.ResultName.Poor;
    }

    private void ShowResultPanel()
    {
        // Both coroutines start together. The cut-in camera stays on for 7 s, the panel appears at
        // 2.7 s and counting starts at 4.2 s.
        StartCoroutine(ShowCutinCamera(7f));

        StartCoroutine(SetResultPanelContents());
    }

    private IEnumerator SetResultPanelContents()
    {
        textTargetMensName.text = StatusManager.NowApproachingMen.Name + (StatusManager.LangJpn() ? "の\nメロメロ度" : "'s \nLoveRate");
        textLoveRateMaxValue.text = StatusManager.NowApproachingMen.MaxLoveRate.ToString();

        yield return new WaitForSeconds(2.50f);
        m_soundMgr.PlaySound_ShowResult();

        yield return new WaitForSeconds(0.20f);

        panelResult.SetActive(true);

        yield return new WaitForSeconds(1.50f);
      
        // メロメロ度、獲得値テキストのカウントアップ
        //----------------------------------------------------
        int nowGetLoveRate = m_compPool.GetInstance_NotesMover().GetGameResult().loveRate;

        // Counts from half the gain up to the gain: a loveRate of 40 shows 20 to 40, which is 21
        // steps of 0.04 s.
        yield return CountUpValue(textGetLoveRateValue, nowGetLoveRate / 2, nowGetLoveRate, 0.04f);

        yield return new WaitForSeconds(0.20f);

        // Clamps the projected rate to 0..MaxLoveRate: LoveRate 90, gain 20 and max 100 give 110,
        // which becomes 100. A loss bigger than LoveRate gives 0.
        int toVal = StatusManager.NowApproachingMen.LoveRate + nowGetLoveRate;
        toVal = StatusManager.NowApproachingMen.MaxLoveRate <= toVal ? StatusManager.NowApproachingMen.MaxLoveRate : toVal;
        toVal = toVal <= 0 ? 0 : toVal;

        // Starts a third of the gain above the current rate, so LoveRate 50 and gain 30 count
        // 60..80. If that start reaches toVal, only toVal-1 and toVal are shown: LoveRate 90 with
        // gain 30 shows 99, 100.
        yield return CountUpValue(textLoveRateNowValue, StatusManager.NowApproachingMen.LoveRate + nowGetLoveRate/3, toVal, 0.01f);

        // 経験値加算
        //----------------------------------------------------------
        yield return new WaitForSeconds(0.20f);
        // StatusManager gets the raw gain and the maximum; toVal above is computed separately for
        // display.
        StatusManager.CalcMensLoveRate(StatusManager.NowApproachingMen.MensId, nowGetLoveRate, StatusManager.NowApproachingMen.MaxLoveRate);
        
        // Scales MaxExp by loveRate as a percent and truncates: MaxExp 200 and loveRate 50 give
        // 100. Negative results become 0.
        int nowGetExp = (int)(StatusManager.NowApproachingMen.MaxExp * (nowGetLoveRate / 100f));
        nowGetExp = nowGetExp <= 0 ? 0 : nowGetExp;
        textBaseScore.text = nowGetExp.ToString();
        m_soundMgr.PlaySound_CountUp();

        yield return new WaitForSeconds(0.20f);
        // 5 per combo, so 12 combos give 60; GetComboBonus is evaluated again for the total.
        textComboBonus.text = GetComboBonus().ToString();
        m_soundMgr.PlaySound_CountUp();

        yield return new WaitForSeconds(0.20f);
        // Multiplies loveRate by a rate capped at 1, so loveRate 60 at rate 0.5 gives 30;
        // negatives become 0.
        int fashonBonus = (int)(nowGetLoveRate * GetFashonBonus());
        fashonBonus = fashonBonus <= 0 ? 0 : fashonBonus;
        textFinishBonus.text = fashonBonus.ToString();
        m_soundMgr.PlaySound_CountUp();

        yield return new WaitForSeconds(0.20f);
        // 100 + 60 + 30 = 190 counts from 160 to 190 in 31 steps. Totals from 1 to 30 start at 0
        // because CountUpValue raises negatives.
        int nowGetTotalExp = nowGetExp + GetComboBonus() + fashonBonus;
        yield return CountUpValue(textGetTotalExp, nowGetTotalExp - 30, nowGetTotalExp, 0.04f);

        // レベルアップの計算と次レベルまでの経験値計算
        //-----------------------------------------------------------
        int beforeLevel = StatusManager.GetLevel();
        bool isLvup = false;

        // isLvup starts false and is true afterwards only if CalcExp sets it. The levels read
        // around the call feed the hint, such as 3 ⇒ 4.
        StatusManager.CalcExp(nowGetTotalExp, ref isLvup);
        
        int afterLevel = StatusManager.GetLevel();
        textNextLevel.text = StatusManager.GetNextExp().ToString();

        yield return new WaitForSeconds(0.50f);

        if(isLvup)
        {
            textLevelUpHint.text = StatusManager.LangJpn() ? "小悪魔レベルUP！" : "Your Level is Up!";
            textLevelUpHint.text += "\n" + beforeLevel.ToString() + "  ⇒  " + afterLevel.ToString();
            m_soundMgr.PlaySound_LevelUp();

            yield return new WaitForSeconds(0.20f);
        }
        
        yield return new WaitForSeconds(0.50f);

        // Tests the clamped display value toVal against the maximum; reaching it sets the global
        // AnyOneLoveRateMax flag, which nothing here clears.
        if(StatusManager.NowApproachingMen.MaxLoveRate <= toVal)
        {
            textLoveRateHint.text = StatusManager.LangJpn() ? "メロメロ度がMAXに到達しました！\n彼におねだりしてみましょう。" : "His LoveRate reached Max.\nLet's request him for your wanted Item!";
            StatusManager.AnyOneLoveRateMax = true;
            m_soundMgr.PlaySound_LoveRateMax();
        } else
        {
            m_soundMgr.PlaySound_A();
        }

        yield return new WaitForSeconds(0.20f);
        // The buttons appear only as the last step, after all count-ups and StatusManager updates.
        buttonInPanelResult.SetActive(true);
        buttonInPanelRetry.SetActive(true);
    }

    private int GetComboBonus()
    {
        return m_compPool.GetInstance_NotesMover().GetGameResult().comboCount * 5;
    }

    /// <summary>
    /// Takes the fashion value for the man's favourite type divided by 100 and caps it at 1, so 150
    /// gives 1 and 40 gives 0.4. Any other type, such as All, gets a fixed 0.10.
    /// </summary>
    private float GetFashonBonus()
    {
        float rateOfFashon;

        switch(StatusManager.NowApproachingMen.FavoriteFashonType)
        {
            case EquipItemManager.FashionType.Cool:
                rateOfFashon = StatusManager.FashionValue_Cool / 100f;
                break;
            case EquipItemManager.FashionType.Girly:
                rateOfFashon = StatusManager.FashionValue_Girly / 100f;
                break;
            case EquipItemManager.FashionType.Sexy:
                rateOfFashon = StatusManager.FashionValue_Sexy / 100f;
                break;
            default:
                rateOfFashon = 0.10f;
                break;
        }

        return rateOfFashon >= 1 ? 1f : rateOfFashon;
    }

    /// <summary>
    /// Perfect gives 100, Good 40 and Normal 20; every other gameOverType gives 0.
    /// </summary>
    private int GetFinishBonus()
    {
        switch(m_compPool.GetInstance_NotesMover().GetGameResult().gameOverType)
        {
            case GameOverType.Complete_Perfect: return 100;   
            case GameOverType.Complete_Good: return 40;
            case GameOverType.Complete_Normal: return 20;
            default: return 0;
        }
    }

    /// <summary>
    /// Shows each integer from fromVal to toVal inclusive, one per interval, with a sound each
    /// step. fromVal is raised to at least 0. When toVal is not above it, counting starts at
    /// toVal-1, so (50, 40) shows 39 and 40 and (0, 0) shows -1 and 0.
    /// </summary>
    private IEnumerator CountUpValue(Text txt, int fromVal, int toVal, float interval = 0.04f)
    {
        if(fromVal <= 0) fromVal = 0;
        if(toVal <= fromVal) fromVal = toVal - 1;

        while(fromVal <= toVal)
        {
            txt.text = fromVal.ToString();
            m_soundMgr.PlaySound_CountUp();
            fromVal++;
            yield return new WaitForSeconds(interval);
        }
    }
}

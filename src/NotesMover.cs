/*
 * Runs a timing minigame. NotesMoveStart resets the counters for a difficulty and launches
 * AutoStart, which plays a fixed number of notes. For each note, ScaleNotes shows a circle on a
 * random base and shrinks it until StopNotesCircle is called or the circle gets too small, and
 * CheckResult grades the gap between circle and base. The grade actions add to a shared score,
 * update the combo and set off voice, camera and effect reactions through the component pool. When
 * the notes run out or a forced termination is seen, NotesMoveStop reports a GameOverType, and
 * GetGameResult returns the score, best combo and that type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NotesMover : MonoBehaviour
{
    /// <summary>
    /// Grades one note. Here it only selects the ShowGirlVoice lines. CheckResult produces Perfect
    /// through Normal from distance bands, and Bad comes from a miss or a tap outside those bands.
    /// </summary>
    public enum ResultName
    {
        Perfect,
        Excellent,
        Great,
        Good,
        Normal,
        Bad,
        Poor,
    }

    [SerializeField] private Image[] notesBases;
    [SerializeField] private Image notesCircle;
    [SerializeField] private Button stopButtonCircleNotes;
    [SerializeField] private Slider favorabilityMeter;
    [SerializeField] private Text textNotesResult;
    [SerializeField] private Text textComboCnt;
    [SerializeField] private Text textCombo;
    [SerializeField] private Text textComboInfo;
    [SerializeField] private SoundEffectManager _soundMgr;

    [SerializeField] private Camera _camera;
    [SerializeField] private Camera _cutinCamera;

    [SerializeField] private GameObject _effect;
    Vector3 _effectPos;

    UnityStandardAssets.ImageEffects.BloomOptimized _postEffect;

    enum GameFinishLevel
    {
        Perfect,
        Normal,
        Bad,
    }

    /// <summary>
    /// Shrink speed of the circle in pixels per second of frame time. SetMoveScale rebuilds it from
    /// the 200 base for every note.
    /// </summary>
    float _nowScaleDownSize = 0;
    float _baseScaleDownSize = 200;

    /// <summary>
    /// Sum of the per-note values from the GetValue_ methods. Bad results can push it below zero,
    /// and GetGameResult scales it by 100.
    /// </summary>
    float _scoreFavoriteValue = 0;

    const float VALUE_PERFECT = 0.15f;
    const float VALUE_GREAT = 0.09f;
    const float VALUE_GOOD = 0.06f;
    const float VALUE_NORMAL = 0.05f;
    const float VALUE_BAD = -0.05f;

    GameSceneComponentPool m_compPool;
    TouchEffectManager m_touchEffectMgr;

    /// <summary>
    /// Default sizes are cached before InitNotesCircle, which restores the circle to the cached
    /// size. notesBases needs at least one entry, because its first base sets the reference size
    /// used for every base.
    /// </summary>
    private void Start()
    {
        m_compPool = GameObject.Find("ComponentManager").GetComponent<GameSceneComponentPool>();
        m_touchEffectMgr = GetComponent<TouchEffectManager>();
        _postEffect = _camera.GetComponent<UnityStandardAssets.ImageEffects.BloomOptimized>();

        _defNotesBaseCircleSize = notesBases[0].rectTransform.sizeDelta;
        _defNotesCircleSize = notesCircle.rectTransform.sizeDelta;
        InitNotesCircle();

        _nowNotesMoving = false;
    }

    private void Update()
    {
    }

    /// <summary>
    /// Returns the UI to idle: the result text is empty, the stop button is off, the circle is
    /// hidden at its default size and every base is hidden. It runs before each note, so a shrunken
    /// circle doesn't carry over.
    /// </summary>
    private void InitNotesCircle()
    {
        textNotesResult.text = string.Empty;
        stopButtonCircleNotes.enabled = false;
        notesCircle.rectTransform.sizeDelta = _defNotesCircleSize;
        notesCircle.enabled = false;
        HideCircleNotesBase();
    }

    //画面初期化
    public void InitText()
    {
        InitNotesCircle();
        textCombo.text = string.Empty;
        textComboCnt.text = string.Empty;
        textComboInfo.text = string.Empty;
    }

    //ゲーム状態初期化
    void InitGameStatus()
    {
        InitNotesCircle();
        _nowNotesMoving = false;
        _onlyPerfect = true;
        _onlyGooder = true;
        _noBad = true;
        // SetMoveScale below overwrites this value.
        _nowScaleDownSize = _baseScaleDownSize;
        _nowGameOverType = GamePlayManager.GameOverType.NotStarted;
        _nowComboCount = 0;
        _maxComboCount = 0;
        _nowNotesCount = 0;
        favorabilityMeter.value = 0;
        _scoreFavoriteValue = 0f;

        Debug.Log("[難易度] " + _difficulty);
        SetNotesCount();
        SetMoveScale();
    }

    public void NotesMoveStart(int difficulty)
    {
        _difficulty = difficulty;
        InitGameStatus();
        // Started by name so that NotesMoveStop can stop it with StopCoroutine and the same
        // string.
        StartCoroutine("AutoStart");
    }

    public void NotesMoveStop()
    {
        // AutoStart also calls this from inside itself and then leaves with yield break.
        InitText();

        StopCoroutine("AutoStart");
        m_compPool.GetInstance_GamePlayManager().GameOver(_nowGameOverType);
    }

    public GameResult GetGameResult()
    {
        // The cast truncates: a score of 0.756 gives a loveRate of 75.
        return new GameResult
        {
            loveRate = (int)(_scoreFavoriteValue * 100),
            comboCount = _maxComboCount,
            gameOverType = _nowGameOverType,
        };
    }

    public class GameResult
    {
        public int loveRate;
        public int comboCount;
        public GamePlayManager.GameOverType gameOverType;
    }

    IEnumerator ShowCutinCamera(float time)
    {
        _cutinCamera.enabled = true;
        yield return new WaitForSeconds(time);
        _cutinCamera.enabled = false;
    }

    /// <summary>
    /// True only while a circle is shrinking and waiting for a tap. StopNotesCircle and ScaleNotes
    /// share it so each note is judged once, either by a tap or by the circle running out.
    /// </summary>
    bool _nowNotesMoving = false;

    public void StopNotesCircle()
    {
        // Extra taps, and taps after a miss, score nothing. Clearing the flag before CheckResult
        // also lets ScaleNotes end at its next step without grading a Bad.
        if (!_nowNotesMoving)
        {
            return;
        }
        _nowNotesMoving = false;
        CheckResult();
    }

    IEnumerator AutoStart()
    {
        while (true)
        {
            // The count goes up before SetMoveScale, so the first note is rated as note 1. The
            // meter shows the score from before the current note.
            _nowNotesCount++;
            SetMoveScale();
            favorabilityMeter.value = _scoreFavoriteValue;
            yield return StartCoroutine(ScaleNotes());
            if (_nowGameOverType == GamePlayManager.GameOverType.ForcedTermination)
            {
                NotesMoveStop();
                yield break;
            }
            // With 12 notes, the pass that brings the count to 12 ends the game, with no gap after
            // that note.
            if (_notesTotalCount <= _nowNotesCount)
            {
                // The final type is chosen by priority: any Bad wins, then all Perfect, then no
                // Normal, otherwise Normal. Example: Perfect, Great and Good with no Bad gives
                // Complete_Good.
                if (!_noBad)
                {
                    _nowGameOverType = GamePlayManager.GameOverType.Complete_Bad;
                }
                else if (_onlyPerfect)
                {
                    _nowGameOverType = GamePlayManager.GameOverType.Complete_Perfect;
                }
                else if (_onlyGooder)
                {
                    _nowGameOverType = GamePlayManager.GameOverType.Complete_Good;
                }
                else
                {
                    _nowGameOverType = GamePlayManager.GameOverType.Complete_Normal;
                }
                NotesMoveStop();
                yield break;
            }
            float nextInterval = GetNextInterval();
            yield return new WaitForSeconds(nextInterval);
        }
    }

    /// <summary>
    /// Step timing for ScaleNotes. The first wait is 1/speed seconds, and each wait is the previous
    /// one times multiplier, so a value below 1 shortens the steps and a value above 1 lengthens
    /// them.
    /// </summary>
    public float speed;
    public float multiplier;

    float _interval;

    Vector2 _defNotesBaseCircleSize;
    Vector2 _defNotesCircleSize;
    /// <summary>
    /// Circle width minus base width at the last step. It is positive while the circle is still
    /// wider than the base and negative once it has shrunk past it.
    /// </summary>
    float _distance;

    /// <summary>
    /// Compared against DifficultyHelper.Level values cast to int.
    /// </summary>
    int _difficulty;

    int _notesTotalCount = 0;

    GamePlayManager.GameOverType _nowGameOverType = GamePlayManager.GameOverType.NotStarted;
    int _nowNotesCount = 0;

    int _nowComboCount = 0;
    int _maxComboCount = 0;

    /// <summary>
    /// Excellent, Great, Good and Normal clear _onlyPerfect. Normal also clears _onlyGooder, and
    /// Bad clears _noBad.
    /// </summary>
    bool _onlyPerfect;
    bool _onlyGooder;
    bool _noBad;

    void SetNotesCount()
    {
        // Crazy has no case here, so it gets 30 from the default, as does any other value.
        switch (_difficulty)
        {
            case (int)DifficultyHelper.Level.Easy:
                {
                    _notesTotalCount = 12;
                    break;
                }
            case (int)DifficultyHelper.Level.Normal:
                {
                    _notesTotalCount = 17;
                    break;
                }
            case (int)DifficultyHelper.Level.Hard:
                {
                    _notesTotalCount = 22;
                    break;
                }
            case (int)DifficultyHelper.Level.VeryHard:
                {
                    _notesTotalCount = 24;
                    break;
                }
            default:
                {
                    _notesTotalCount = 30;
                    break;
                }
        }
    }

    void SetMoveScale()
    {
        // Shrink speed is 200 times a level factor times this rate, and Easy ignores the rate.
        // Example: Normal with 17 notes at note 9 gets a rate from 1 to 1.2, so 260 to 312 pixels
        // per second.
        float notesRate = GetSpeedByNoteCount();
        switch (_difficulty)
        {
            case (int)DifficultyHelper.Level.Easy:
                {
                    _nowScaleDownSize = _baseScaleDownSize * 1.2f;
                    break;
                }
            case (int)DifficultyHelper.Level.Normal:
                {
                    _nowScaleDownSize = _baseScaleDownSize * 1.3f * notesRate;
                    break;
                }
            case (int)DifficultyHelper.Level.Hard:
                {
                    _nowScaleDownSize = _baseScaleDownSize * 1.4f * notesRate;
                    break;
                }
            case (int)DifficultyHelper.Level.VeryHard:
                {
                    _nowScaleDownSize = _baseScaleDownSize * 1.5f * notesRate;
                    break;
                }
            case (int)DifficultyHelper.Level.Crazy:
                {
                    _nowScaleDownSize = _baseScaleDownSize * 1.6f * notesRate;
                    break;
                }
            default:
                {
                    _nowScaleDownSize = _baseScaleDownSize * 1.9f * notesRate;
                    break;
                }
        }
    }

    float GetSpeedByNoteCount()
    {
        // Integer division sets the stages. For 17 notes, notes 5 to 7 get 1 to 1.1, notes 8 to 11
        // get 1 to 1.2, and notes 12 (17 − 5) and later get 1.2 to 1.3. Earlier notes stay at 1.
        if (_notesTotalCount - 5 <= _nowNotesCount)
        {
            return UnityEngine.Random.Range(1.2f, 1.3f);
        }
        else if (_notesTotalCount / 2 <= _nowNotesCount)
        {
            return UnityEngine.Random.Range(1f, 1.2f);
        }
        else if (_notesTotalCount / 3 <= _nowNotesCount)
        {
            return UnityEngine.Random.Range(1f, 1.1f);
        }
        else
        {
            return 1f;
        }
    }

    /// <summary>
    /// Gaps come from a band per level in three stages: earlier notes, from half the notes on, and
    /// the last three. For most levels the later bands are shorter.
    /// </summary>
    float GetNextInterval()
    {
        // With 12 notes, the gaps after notes 9 to 11 use this band, and the middle band starts at
        // note 6 (12 / 2).
        if (_notesTotalCount - 3 <= _nowNotesCount)
        {
            switch (_difficulty)
            {
                case (int)DifficultyHelper.Level.Easy:
                    {
                        return UnityEngine.Random.Range(1f, 1.2f);
                    }
                case (int)DifficultyHelper.Level.Normal:
                    {
                        return UnityEngine.Random.Range(0.9f, 1.1f);
                    }
                case (int)DifficultyHelper.Level.Hard:
                    {
                        return UnityEngine.Random.Range(0.4f, 0.6f);
                    }
                case (int)DifficultyHelper.Level.VeryHard:
                    {
                        return UnityEngine.Random.Range(0.3f, 0.5f);
                    }
                case (int)DifficultyHelper.Level.Crazy:
                    {
                        return UnityEngine.Random.Range(0.2f, 0.3f);
                    }
                default:
                    {
                        return UnityEngine.Random.Range(0.2f, 0.3f);
                    }
            }
        }
        else if (_notesTotalCount / 2 <= _nowNotesCount)
        {
            switch (_difficulty)
            {
                case (int)DifficultyHelper.Level.Easy:
                    {
                        return UnityEngine.Random.Range(1f, 1.3f);
                    }
                case (int)DifficultyHelper.Level.Normal:
                    {
                        return UnityEngine.Random.Range(0.8f, 1f);
                    }
                case (int)DifficultyHelper.Level.Hard:
                    {
                        return UnityEngine.Random.Range(0.7f, 0.9f);
                    }
                case (int)DifficultyHelper.Level.VeryHard:
                    {
                        return UnityEngine.Random.Range(0.5f, 0.7f);
                    }
                case (int)DifficultyHelper.Level.Crazy:
                    {
                        return UnityEngine.Random.Range(0.4f, 0.6f);
                    }
                default:
                    {
                        // Both bounds are equal, so this gap is always 0.5 seconds.
                        return UnityEngine.Random.Range(0.5f, 0.5f);
                    }
            }
        }
        else
        {
            switch (_difficulty)
            {
                case (int)DifficultyHelper.Level.Easy:
                    {
                        return UnityEngine.Random.Range(1f, 1.3f);
                    }
                case (int)DifficultyHelper.Level.Normal:
                    {
                        return UnityEngine.Random.Range(0.9f, 1.1f);
                    }
                case (int)DifficultyHelper.Level.Hard:
                    {
                        return UnityEngine.Random.Range(0.8f, 1f);
                    }
                case (int)DifficultyHelper.Level.VeryHard:
                    {
                        return UnityEngine.Random.Range(0.7f, 0.9f);
                    }
                case (int)DifficultyHelper.Level.Crazy:
                    {
                        return UnityEngine.Random.Range(0.6f, 0.8f);
                    }
                default:
                    {
                        return UnityEngine.Random.Range(0.6f, 0.8f);
                    }
            }
        }
    }

    void ShowComboInformation()
    {
        // At a combo of 1 or less it returns and leaves any earlier text. Example: a combo of 8
        // falls in the 7 to 9 band. StatusManager.LangJpn() picks the language.
        if (_nowComboCount <= 1)
        {
            return;
        }
        if (10 <= _nowComboCount)
        {
            textComboInfo.text = StatusManager.LangJpn() ? "小悪魔トーク炸裂中！" : "You are Genius!";
        }
        else if (7 <= _nowComboCount)
        {
            textComboInfo.text = StatusManager.LangJpn() ? "小悪魔トーク発動！" : "You are SweetDevil!";
        }
        else if (4 <= _nowComboCount)
        {
            textComboInfo.text = StatusManager.LangJpn() ? "トーク盛り上がり順調！" : "So far So Good!";
        }
        else if (2 <= _nowComboCount)
        {
            textComboInfo.text = StatusManager.LangJpn() ? "トーク盛り上がり中" : "Hot Talking!";
        }
    }

    //ノーツベース非表示処理
    void HideCircleNotesBase()
    {
        foreach (var notesBase in notesBases)
        {
            notesBase.enabled = false;
        }
    }

    //スポーンポイントの1か所をランダムで表示
    void ShowCircleNotesBase()
    {
        // The int Range runs over the whole array length, so every base can be chosen. The circle
        // and stop button move onto it, and _effectPos keeps its world position.
        int spawnIndex = UnityEngine.Random.Range(0, notesBases.Length);
        notesBases[spawnIndex].enabled = true;

        notesCircle.transform.localPosition = notesBases[spawnIndex].transform.localPosition;
        notesCircle.enabled = true;

        stopButtonCircleNotes.transform.localPosition = notesBases[spawnIndex].transform.localPosition;
        stopButtonCircleNotes.enabled = true;

        _effectPos = notesBases[spawnIndex].transform.position;
    }

    //ここは、ノーツベースとノーツ：移動処理
    IEnumerator ScaleNotes()
    {
        // The 0.1 s and 0.05 s pauses use real time, so they ignore timeScale, while the step
        // waits below use scaled time.
        InitNotesCircle();
        yield return new WaitForSecondsRealtime(0.1f);
        ShowCircleNotesBase();
        yield return new WaitForSecondsRealtime(0.05f);

        // Recalculated for every note, so multiplier only compounds within one note.
        _interval = 1 / speed;
        _nowNotesMoving = true;

        while (true)
        {
            _interval *= multiplier;
            var rt = notesCircle.rectTransform;
            // Each step subtracts the shrink speed times the last frame's deltaTime, so the amount
            // per step doesn't depend on how long _interval waits.
            rt.sizeDelta = new Vector2(rt.sizeDelta.x - _nowScaleDownSize * Time.deltaTime, rt.sizeDelta.y - _nowScaleDownSize * Time.deltaTime);

            _distance = rt.sizeDelta.x - _defNotesBaseCircleSize.x;
            yield return new WaitForSeconds(_interval);
            // Checked after the wait. A tap during the wait ends the loop at the next check.
            // Reaching 30 px or less while still active counts as a miss and grades Bad.
            if (rt.sizeDelta.x <= 30f || !_nowNotesMoving)
            {
                if (rt.sizeDelta.x <= 30f && _nowNotesMoving)
                {
                    DoAction_Bad();
                }
                _nowNotesMoving = false;
                yield break;
            }
        }
    }

    void CheckResult()
    {
        // Within 6 is Perfect, under 10 Excellent, up to 15 Great and up to 20 Good. Normal
        // reaches to 32 when the tap is early and 30 when late, and anything beyond is Bad.
        // Example: a 130 px circle over a 100 px base gives +30, Normal. A distance of −31 is Bad.
        float absDist = Mathf.Abs(_distance);
        if (absDist <= 6f)
        {
            DoAction_Perfect();
        }
        else if (absDist < 10f)
        {
            DoAction_Excellent();
        }
        else if (absDist <= 15f)
        {
            DoAction_Great();
        }
        else if (absDist <= 20f)
        {
            DoAction_Good();
        }
        else if (0 <= _distance && absDist <= 32f)
        {
            DoAction_Normal();
        }
        else if (_distance < 0 && absDist <= 30f)
        {
            DoAction_Normal();
        }
        else
        {
            // The sign of the distance picks between the two messages.
            if (_distance < 0)
            {
                textComboInfo.text = "[遅過ぎます]";
            }
            else
            {
                textComboInfo.text = "[早過ぎます]";
            }
            // Clears the combo texts after 1.2 s. Only this Bad path schedules the clear, and a
            // miss from ScaleNotes doesn't.
            Invoke("ClearComboCount", 1.2f);
            DoAction_Bad();
        }
    }

    void ClearComboCount()
    {
        textCombo.text = string.Empty;
        textComboCnt.text = string.Empty;
        textComboInfo.text = string.Empty;
    }

    /// <summary>
    /// Each note is worth one share of 1, scaled by grade, so all Perfect adds up to 1.0. Bad takes
    /// away two full shares. With 12 notes, a Perfect adds 1/12 and a Bad removes 2/12.
    /// </summary>
    float GetValue_Perfect()
    {
        return 1f / _notesTotalCount * 1.0f;
    }

    float GetValue_Excellent()
    {
        return 1f / _notesTotalCount * 0.85f;
    }

    float GetValue_Great()
    {
        return 1f / _notesTotalCount * 0.7f;
    }

    float GetValue_Good()
    {
        return 1f / _notesTotalCount * 0.5f;
    }

    float GetValue_Normal()
    {
        return 1f / _notesTotalCount * 0.3f;
    }

    float GetValue_Bad()
    {
        return 1f / _notesTotalCount * 1.0f * -2;
    }

    void SetComboCount()
    {
        // Only Perfect, Excellent and Great reach this. _maxComboCount keeps the best run for
        // GetGameResult.
        _nowComboCount++;
        _maxComboCount = _maxComboCount <= _nowComboCount ? _nowComboCount : _maxComboCount;
        textCombo.text = "COMBO!";
        textComboCnt.text = _nowComboCount.ToString();
        ShowComboInformation();
    }

    void DoAction_Perfect()
    {
        // The cut-in camera shows for 1.2 s only on Perfect, Excellent and Bad.
        StartCoroutine(ShowCutinCamera(1.2f));

        StartCoroutine(ShowAndHideNotesResult("PERFECT!!!"));
        _scoreFavoriteValue += GetValue_Perfect();
        ShowGirlVoice(ResultName.Perfect);

        m_compPool.GetInstance_GirlReactionManager().PerfectAction();
        m_compPool.GetInstance_GirlReactionManager().Voice_Success_Perfect();

        _soundMgr.PlaySound_NotesCombo();

        ShowEffect();

        // Perfect clears no flag, so a run of only Perfects ends as Complete_Perfect.
        SetComboCount();
    }

    void DoAction_Excellent()
    {
        _onlyPerfect = false;

        StartCoroutine(ShowCutinCamera(1.2f));

        StartCoroutine(ShowAndHideNotesResult("EXCELLENT!!"));
        _scoreFavoriteValue += GetValue_Excellent();

        ShowGirlVoice(ResultName.Excellent);
        m_compPool.GetInstance_GirlReactionManager().ExcellentAction();
        m_compPool.GetInstance_GirlReactionManager().Voice_Success();

        _soundMgr.PlaySound_NotesCombo();

        ShowEffect();

        SetComboCount();
    }

    void DoAction_Great()
    {
        _onlyPerfect = false;

        StartCoroutine(ShowAndHideNotesResult("GREAT!"));
        _scoreFavoriteValue += GetValue_Great();

        ShowGirlVoice(ResultName.Great);
        m_compPool.GetInstance_GirlReactionManager().GreatAction();
        m_compPool.GetInstance_GirlReactionManager().Voice_Success();

        _soundMgr.PlaySound_NotesCombo();

        ShowEffect();

        SetComboCount();
    }

    void DoAction_Good()
    {
        _onlyPerfect = false;

        StartCoroutine(ShowAndHideNotesResult("GOOD"));
        _scoreFavoriteValue += GetValue_Good();

        ShowGirlVoice(ResultName.Good);
        m_compPool.GetInstance_GirlReactionManager().GoodAction();
        m_compPool.GetInstance_GirlReactionManager().Voice_Success();

        _soundMgr.PlaySound_NotesSccess();

        // Good and Normal reset the combo and clear its texts right away.
        _nowComboCount = 0;
        ClearComboCount();
    }

    void DoAction_Normal()
    {
        _onlyPerfect = false;
        _onlyGooder = false;

        StartCoroutine(ShowAndHideNotesResult("Normal"));
        _scoreFavoriteValue += GetValue_Normal();

        ShowGirlVoice(ResultName.Normal);
        m_compPool.GetInstance_GirlReactionManager().NormalAction();

        _soundMgr.PlaySound_NotesSccess();

        _nowComboCount = 0;
        ClearComboCount();
    }

    void DoAction_Bad()
    {
        _noBad = false;

        StartCoroutine(ShowCutinCamera(1.2f));

        StartCoroutine(ShowAndHideNotesResult("BAD..."));
        _scoreFavoriteValue += GetValue_Bad();

        ShowGirlVoice(ResultName.Bad);
        m_compPool.GetInstance_GirlReactionManager().BadAction();
        m_compPool.GetInstance_GirlReactionManager().Voice_Fail();

        _soundMgr.PlaySound_NotesFail();

        // Bad resets the count but leaves the combo texts as they are.
        _nowComboCount = 0;
    }

    IEnumerator ShowAndHideNotesResult(string result)
    {
        // The text is cleared after 1.5 s whatever it holds by then.
        textNotesResult.text = result;
        yield return new WaitForSeconds(1.5f);
        textNotesResult.text = string.Empty;
    }

    void ShowGirlVoice(ResultName result)
    {
        string text = string.Empty;
        // Range with ints excludes the upper bound, so roll is 1 to 9: the first line plays for 7
        // to 9 (one third), and for Bad for 5 to 9.
        int roll = UnityEngine.Random.Range(1, 10);
        // A grade without a case, such as Poor, passes the empty text to ShowVoice.
        switch (result)
        {
            case ResultName.Perfect:
                {
                    if (7 <= roll)
                    {
                        text = "カッコいいー!!\n絶対モテますよね～!?";
                    }
                    else
                    {
                        text = "そうだったんですかー!!\n尊敬しちゃいます～!!";
                    }
                    break;
                }
            case ResultName.Excellent:
                {
                    if (7 <= roll)
                    {
                        text = "知らなかったです!\nスゴイですー!!";
                    }
                    else
                    {
                        text = "さすがです!\n頭良いんですねー!!";
                    }
                    break;
                }
            case ResultName.Great:
                {
                    if (7 <= roll)
                    {
                        text = "うんうん!\nそれはイイですねー!";
                    }
                    else
                    {
                        text = "へぇ～!\nなるほどですね!!";
                    }
                    break;
                }
            case ResultName.Good:
                {
                    if (7 <= roll)
                    {
                        text = "なるほど！\nそうなんですね～。";
                    }
                    else
                    {
                        text = "そんなこともあるんですね～。";
                    }
                    break;
                }
            case ResultName.Normal:
                {
                    if (7 <= roll)
                    {
                        text = "なるほど～。";
                    }
                    else
                    {
                        text = "そうなんですね。";
                    }
                    break;
                }
            case ResultName.Bad:
                {
                    if (5 <= roll)
                    {
                        text = "ご、ごめんなさい…。";
                    }
                    else
                    {
                        text = "あっ、そうでしたか…。";
                    }
                    break;
                }
        }
        m_compPool.GetInstance_GirlReactionManager().ShowVoice(text);
    }

    public void ShowEffect()
    {
        // Delegates to the TouchEffectManager on the same object.
        m_touchEffectMgr.ShowTouchEffect();
    }
}

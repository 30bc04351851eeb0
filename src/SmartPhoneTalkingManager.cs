/*
 * Builds a scrolling chat log between the girl and one man, choosing one of four scripts from the
 * man's profile flags, which are captured when Talking starts. Talking caches SmartPhoneManager,
 * clears the old bubbles, records the flags, then calls NextStep. NextStep increments _nowStep and
 * lets TalkingControll append the one bubble for that step. Girl lines are written straight into
 * girlTalkPrefab's text, while man lines go through SmartPhoneMensTalkingData.Initialize. The
 * final step of each script closes the talking window and opens the man's information window, and
 * Update keeps the view scrolled to the bottom.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
///スマホの機能を管理するクラス(見学の会話画面)
/// </summary>
public class SmartPhoneTalkingManager : MonoBehaviour
{
	#region Variables
	/// <summary>
	/// mensProfileMgr supplies the reply texts and reward flags, and soundMgr plays the man's chat
	/// cue on every step regardless of who speaks.
	/// </summary>
	public SoundEffectManager soundMgr;
	public MensProfileManager mensProfileMgr;

	/// <summary>
	/// verticalNormalizedPosition 0 is the bottom of the scroll view, where the newest bubble is
	/// appended.
	/// </summary>
	[SerializeField]
	private ScrollRect scrollRect;
	[SerializeField]
	private GameObject listTalking;
	/// <summary>
	/// Each instance must carry a SmartPhoneMensTalkingData component, because SetMensTalkToList
	/// calls Initialize on it.
	/// </summary>
	[SerializeField]
	private GameObject mensTalkPrefab;
	[SerializeField]
	private GameObject girlTalkPrefab;

	/// <summary>SmartPhoneManager</summary>
	private SmartPhoneManager m_spMgr;

	private MensId _nowTalkingMensId;
	private bool _nowTalking;
	/// <summary>
	/// Starts at 0, and NextStep increments it before dispatching, so the first call shows step 1.
	/// </summary>
	private int _nowStep;

	/// <summary>
	/// Snapshot of the man's flags taken in Talking. These flags pick the script for the whole
	/// conversation, so changes SetEarningDate makes mid-talk do not switch scripts. Earn-ready
	/// gives the reward script. A set earn date gives either the wait script or the low-love
	/// script. Otherwise the too-early script runs.
	/// </summary>
	private bool _isEarnReady;
	private bool _isEarnComplete;
	private bool _isEarnDateEmpty;
	private bool _isLoveRateMax;
	#endregion
	
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		//メッセージリストを囲うスクロールビューを最下部にスクロールさせる
		StartCoroutine( DelayMethod(20, ()=>{scrollRect.verticalNormalizedPosition = 0;}) );
	}

	/// <summary>
	/// Yields null once per frame delayFrameCount times, then runs action. Update starts a new one
	/// each frame with 20, so about 20 are pending at once, each forcing the scroll to the bottom.
	/// </summary>
	private IEnumerator DelayMethod(int delayFrameCount, System.Action action)
	{
		for( int i = 0; i < delayFrameCount; ++i ) yield return null;
		action();
	}

	/// <summary>
	/// メッセージを送る相手を決めて会話スタート
	/// </summary>
	/// <param name="id">男のId</param>
	public void Talking( MensId id )
	{
		//初期化
		m_spMgr = GameObject.Find("SmartPhoneManager").GetComponent<SmartPhoneManager>();
		// Clears the previous conversation's bubbles before the new script starts.
		Init();

		//渡されたIDから現在会話している男のIDを識別
		_nowTalkingMensId = id;
		_nowTalking = true;
		_nowStep = 0;	//リスト初期状態もstep0

		//この男の報酬受取可能状態などを記録
		_isEarnReady = mensProfileMgr.GetMensProfileDatas(id).IsEarnReady;
		_isEarnComplete = mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).IsEarnComplete;
		_isEarnDateEmpty = mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).IsEarnDateEmpty;
		_isLoveRateMax = mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).IsLoveRateMax;

		//メッセージ処理スタート
		NextStep();
	}
	
	/// <summary>
	/// メッセージ1つ表示スタートテキストを押したときに呼ばれる
	/// </summary>
	public void NextStep()
	{
		//ステップ処理を進めてから
		_nowStep ++;

		//状況に応じて会話を進める
		TalkingControll();

		//サウンド再生
		soundMgr.PlaySound_MailTalk_Mens();
	}

	#region Talking
	/// <summary>
	/// ステップを進めて会話を進行させる
	/// </summary>
	private void TalkingControll()
	{
		//条件別に会話処理
		if ( _isEarnReady )
		{
			//時間経過で獲得できるようになってる
			switch( _nowStep )
			{
				//--------------------
				//   STEP 1
				//--------------------
				case 1:
					//挨拶
					SetGirlTalkToList( "こんにちは。\n今お時間ありますか？" );
					break;

				//--------------------
				//   STEP 2
				//--------------------
				case 2:
					//男の返事
					SetMensTalkToList( _nowTalkingMensId, mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).GreetingPositiveReply );
					break;

				//--------------------
				//   STEP 3
				//--------------------
				case 3:
					//無心メッセージ
					SetGirlTalkToList( "ちょっと欲しいものがあるんですけど、高くて買えないんです…。" );
					break;

				//--------------------
				//   STEP 4
				//--------------------
				case 4:
					//返事
					SetMensTalkToList( _nowTalkingMensId, mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).PositiveReply );
					break;

				//--------------------
				//   STEP 5
				//--------------------
				case 5:
					//お礼
					SetGirlTalkToList( "さすが"+mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).Name+"さん！素敵です♪\nありがとうございます♪" );
					//獲得できる時間な設定
					SetEarningDate();
					// SetEarningDate has just set EarnCompleteDateTime to now plus EarnInterval
					// minutes, as a round-trip "o" string, and cleared EarnGet. For example,
					// interval 30 at 12:00 gives 12:30.
					break;

				//--------------------
				//   STEP 6
				//--------------------
				//会話終了
				case 6:
					// Once an ending step has run, further calls push _nowStep past every case, so
					// they add no bubble, but the sound still plays.
					m_spMgr.CloseTalkingWindow();
					m_spMgr.OpenMensInformationWindow();
					break;
			}

		}
		else if ( !_isEarnDateEmpty)
		{
			//現在時間は獲得できない
			if ( _isLoveRateMax )
			{
				//好感度は最大
				switch( _nowStep )
				{
					//--------------------
					//   STEP 1
					//--------------------
					case 1:
						//挨拶
						SetGirlTalkToList( "こんにちは。\n先日は無理なお願いをしちゃって、ごめんなさい…。" );
						break;
						
					//--------------------
					//   STEP 2
					//--------------------
					case 2:
						//男の返事
						SetMensTalkToList( _nowTalkingMensId, mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).EarnWaitReply );
						// EarnWaitReply is the man's answer while his reward time has not yet
						// arrived.
						break;
						
					//--------------------
					//   STEP 3
					//--------------------
					case 3:
						//女の返事
						SetGirlTalkToList( "分かりました！\nよろしくお願いします♪" );
						break;
						
					//--------------------
					//   STEP 4
					//--------------------
					//会話終了
					case 4:
						// The wait-for-reward script is two steps shorter, so it ends at 4.
						m_spMgr.CloseTalkingWindow();
						m_spMgr.OpenMensInformationWindow();
						break;
				}

			}
			else
			{
				//男の好感度足りていない
				switch( _nowStep )
				{
					//--------------------
					//   STEP 1
					//--------------------
					case 1:
						//挨拶
						SetGirlTalkToList( "すみません。\n今お時間ありますか？" );
						break;
						
					//--------------------
					//   STEP 2
					//--------------------
					case 2:
						//男の返事
						SetMensTalkToList( _nowTalkingMensId, mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).GreetingPositiveReply );
						break;
						
					//--------------------
					//   STEP 3
					//--------------------
					case 3:
						//女の困り
						SetGirlTalkToList( "ちょっと欲しいものがあるんですけど、買えなくて困ってるんです…。" );
						break;
						
					//--------------------
					//   STEP 4
					//--------------------
					case 4:
						//男の返答
						SetMensTalkToList( _nowTalkingMensId, mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).LessLoveRateReply );
						// LessLoveRateReply is the refusal used when his love rate is not at
						// maximum.
						break;
						
					//--------------------
					//   STEP 5
					//--------------------
					case 5:
						//女の返事
						SetGirlTalkToList( "そうですか。\nそれではまた…。" );
						break;
						
					//--------------------
					//   STEP 6
					//--------------------
					//会話終了
					case 6:
						m_spMgr.CloseTalkingWindow();
						m_spMgr.OpenMensInformationWindow();
						break;
				}

			}
		}
		else
		{
			//まだ早い
			switch( _nowStep )
			{
				//--------------------
				//   STEP 1
				//--------------------
				case 1:
					//女の挨拶
					SetGirlTalkToList( "こんにちは。今少しお時間ありせんか？" );
					break;

				//--------------------
				//   STEP 2
				//--------------------
				case 2:
					//男の返事
					SetMensTalkToList( _nowTalkingMensId, mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).GreetingNegativeReply );
					break;

				//--------------------
				//   STEP 3
				//--------------------
				case 3:
					//女の返事
					SetGirlTalkToList( "すみません。\nまたの機会にします…。" );
					break;

				//--------------------
				//   STEP 4
				//--------------------
				//会話終了
				case 4:
					// The too-early script also ends at step 4.
					m_spMgr.CloseTalkingWindow();
					m_spMgr.OpenMensInformationWindow();
					break;
			}
		}

		//スクロール位置調整
		scrollRect.verticalNormalizedPosition = 0;
	}
	#endregion

	/// <summary>
	/// SMSを開くときの初期化メソッド
	/// </summary>
	private void Init()
	{
		//初期化
		_nowTalking = false;

		//クリアリスト
		ClearTalkList();
	}

	/// <summary>
	/// 見学クリア時間を設定する
	/// </summary>
	private void SetEarningDate()
	{
		//獲得できる時刻を設定して、獲得できる状態に
		mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).EarnCompleteDateTime = System.DateTime.Now.AddMinutes( mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).EarnInterval ).ToString("o");

		//獲得できる時間になったが獲得していないフラグを降ろす
		mensProfileMgr.GetMensProfileDatas(_nowTalkingMensId).EarnGet = false;
	}

	/// <summary>
	/// DestroyImmediate removes each child at once and childCount shrinks, so walking from the last
	/// index down keeps the remaining indices valid.
	/// </summary>
	private void ClearTalkList()
	{
		for (int i = listTalking.transform.childCount-1; i >= 0; i--)
		{
			DestroyImmediate( listTalking.transform.GetChild(i).gameObject );
		}
	}

	/// <summary>
	/// 女がメッセージする（リストに新しい吹き出し追加）
	/// </summary>
	private void SetGirlTalkToList(string message)
	{
		//吹き出しをつくってリストに入れる
		GameObject obj = Instantiate (girlTalkPrefab);
		// Passing false keeps the prefab's local layout under the list rather than its world
		// position. Each bubble becomes the last child, so bubbles appear in step order.
		obj.transform.SetParent(listTalking.transform, false);
		
		//テキストをセット
		// The girl prefab needs a child named "TextTalkContent" with a Text. Otherwise Find
		// returns null and this line throws.
		obj.transform.Find("TextTalkContent").GetComponent<Text>().text = message;
	}

	/// <summary>
	/// 男がメッセージする（リストに新しい吹き出し追加）
	/// </summary>
	private void SetMensTalkToList(MensId mensId, string message)
	{
		//吹き出しをつくってリストに入れる
		GameObject obj = Instantiate (mensTalkPrefab);
		// Same parenting as the girl bubble, after which the component sets the speaker id and
		// text.
		obj.transform.SetParent(listTalking.transform, false);

		//プレファブ情報取得
		SmartPhoneMensTalkingData data = obj.GetComponent<SmartPhoneMensTalkingData>();

		//プレファブにだれの吹きだしかと、会話内容を指示
		data.Initialize(mensId, message);
	}
}

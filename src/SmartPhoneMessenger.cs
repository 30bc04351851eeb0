/*
 * Runs a four-step scripted message exchange with one man, whose id and success rate are handed to
 * OpenMessageWindow. OpenMessageWindow caches the SmartPhoneManager and ComponentPool, resets
 * every bubble through Init, shows the window, and after a 0.7 second coroutine delay calls
 * NextStep; later calls to NextStep move the exchange on. Step 1 shows the greeting chosen by
 * CheckLoveRate. Step 2 shows the girl's request and starts a coroutine that plays a typing
 * animation before the man's reply. Step 3 shows her thanks or sad reply from _isSuccess, granting
 * the wanted item on thanks, and step 4 closes the window and the phone. _isNowTalking makes
 * NextStep ignore calls while a step is still in progress.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
///スマホの機能を管理するクラス(メッセージ画面)
/// </summary>
public class SmartPhoneMessenger : MonoBehaviour
{
	#region Variables
	/// <summary>
	/// Both references are assigned from outside: soundMgr plays every cue in this class, and
	/// mensProfileMgr supplies the man's profile image, love rates and reply texts.
	/// </summary>
	public SoundEffectManager soundMgr;
	public MensProfileManager mensProfileMgr;

	/// <summary>SmartPhoneManager</summary>
	private SmartPhoneManager m_spMgr;

	/// <summary>スマホで詳細を見ている男のID</summary>
	private MensId _targetMensId;

	/// <summary>成功率</summary>
	private float _successRate;

	[SerializeField]
	private GameObject buttonClose;
	[SerializeField]
	private GameObject panelMessageWindow;	//!< メッセージウィンドウ
	[SerializeField]
	private GameObject panelMensMessage1;	//!< 男の吹出し01
	[SerializeField]
	private GameObject panelMensMessage2;	//!< 男の吹出し02
	[SerializeField]
	private GameObject panelGirlMessage1;	//!< 女の吹出し01
	[SerializeField]
	private GameObject panelGirlMessage2;	//!< 女の吹出し02
	[SerializeField]
	private Text textSystemMessage;	//!< システムメッセージ
	[SerializeField]
	private Image[] imgMensProfiles;	//!< 男の顔アイコン画像
	[SerializeField]
	private Text textMensMessage_Greeting;	//!< メンズの挨拶
	[SerializeField]
	private Text textMensMessage_Reply;	//!< メンズの返事
	[SerializeField]
	private Text textGirlMessage_Scrounge;	//!< 女の無心メッセージ
	[SerializeField]
	private Text textGirlMessage_ItemDetail;	//!< アイテムの詳細
	[SerializeField]
	private Text textGirlMessage_ThankYou;	//!< 女のお礼メッセージ


	/// <summary>ComponentPool</summary>
	private ComponentPool m_compPool;

	/// <summary>
	/// Current step of the exchange, 1 to 4. Init resets it to 1 and NextStep advances it, except
	/// step 2, which advances only when NextMensMessage finishes.
	/// </summary>
	private int _nowStep;
	/// <summary>
	/// Set while a step is being shown, and NextStep returns at once while it is true. In practice
	/// this only blocks calls during step 2's typing delay, since steps 1 and 3 set and clear it
	/// within the same call.
	/// </summary>
	private bool _isNowTalking;

	/// <summary>
	/// Chooses the girl's final reply in step 3. Init does not reset it, so it holds whatever step
	/// 2's reply last set.
	/// </summary>
	private bool _isSuccess;	//!< 無心成功フラグ
	#endregion

	private void Awake()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// SMSを開くときの初期化メソッド
	/// </summary>
	private void Init()
	{
		_nowStep = 1;	//いつでもここからスタートさせる
		_isNowTalking = false;

		//男のプロフィール画像変更
		foreach (var img in imgMensProfiles)
		{
			// Every icon in imgMensProfiles gets the same sprite, the target man's profile image.
			img.sprite = mensProfileMgr.GetMensProfileDatas(_targetMensId).ProfileImage;
		}

		//パネル非表示
		textSystemMessage.text = string.Empty;
		textMensMessage_Greeting.text = string.Empty;
		textMensMessage_Reply.text = string.Empty;
		textGirlMessage_Scrounge.text = string.Empty;
		textGirlMessage_ItemDetail.text = string.Empty;
		textGirlMessage_ThankYou.text = string.Empty;
		// All four bubbles and the window start hidden. NextStep reveals one bubble per step, and
		// OpenMessageWindow shows the window again right after Init returns.
		panelMensMessage1.SetActive(false);
		panelMensMessage2.SetActive(false);
		panelGirlMessage1.SetActive(false);
		panelGirlMessage2.SetActive(false);
		panelMessageWindow.SetActive(false);
	}


	/// <summary>
	/// Stores the id before calling Init, which reads it.
	/// </summary>
	public void OpenMessageWindow(MensId id, float successRate)
	{
		// The close button is hidden for the whole exchange, and nothing in this class shows it
		// again.
		buttonClose.SetActive(false);

		//初期化処理
		_targetMensId = id;
		_successRate = successRate;

		//close処理で使うので参照しておく
		m_spMgr = GetComponent<SmartPhoneManager>();
		// Looks up the object named "ComponentManager" on every open. If no such object exists,
		// Find returns null and this line throws.
		m_compPool = GameObject.Find("ComponentManager").GetComponent<ComponentPool>();
		Init();

		//---------------
		//   起動登場
		//---------------
		panelMessageWindow.SetActive(true);
		soundMgr.PlaySound_SmartPhoneOpen();

		//最初のメッセージをセット
		StartCoroutine(ShowFirstMessage());
	}

	/// <summary>
	/// 最初のメメッセージが表示される前ちょっとの間
	/// </summary>
	/// <returns></returns>
	private IEnumerator ShowFirstMessage()
	{
		//起動演出時間
		yield return new WaitForSeconds(0.7f);

		// Step 1 runs only after the 0.7 second opening delay, so the greeting appears after the
		// window and its open sound.
		NextStep();
	}

	/// <summary>
	/// Hides only the message panel and plays the close sound; step 4 pairs this with
	/// SmartPhoneManager.CloseSmartPhone.
	/// </summary>
	public void CloseMessageWindow()
	{
		panelMessageWindow.SetActive(false);
		soundMgr.PlaySound_SmartPhoneClose();
	}
	
	/// <summary>
	/// Each accepted call shows one step. A step number outside 1 to 4 falls through the switch and
	/// does nothing.
	/// </summary>
	public void NextStep()
	{
		if (_isNowTalking) return;

		//---------------------
		//  状況に応じてステップを進める
		//---------------------
		switch (_nowStep)
		{
			//-----------
			//   STEP 1
			//-----------
			case 1:
				_isNowTalking = true;

				panelMensMessage1.SetActive(true);
				Mens_Greeting();

				// The prompt invites the next call, which sends the girl's request in step 2.
				ShowSystemMessage();
				_nowStep ++;
				_isNowTalking = false;
				break;

			//-----------
			//   STEP 2
			//-----------
			case 2:
				_isNowTalking = true;

				panelGirlMessage1.SetActive(true);
				Girl_Scrounge();
				// Leaves _isNowTalking true and _nowStep at 2. NextMensMessage clears the flag and
				// increments the step about 3 seconds later: a 1 second wait plus four 0.5 second
				// waits.
				StartCoroutine(NextMensMessage());
				break;

			//-----------
			//   STEP 3
			//-----------
			case 3:
				_isNowTalking = true;

				panelGirlMessage2.SetActive(true);
				// Girl_Reply picks thanks or the sad reply from _isSuccess; thanks also grants the
				// wanted item.
				Girl_Reply();

				// The prompt now says the next call closes the window, which is what step 4 does.
				ShowSystemMessageClose();
				_nowStep ++;
				_isNowTalking = false;
				break;

			//-----------
			//   STEP 4
			//-----------
			case 4:
				// _nowStep stays at 4 afterwards, so only a new OpenMessageWindow, through Init,
				// restarts the exchange from step 1.
				CloseMessageWindow();
				m_spMgr.CloseSmartPhone();
				break;
		}
	}

	/// <summary>
	/// ２段めのメンズからのメッセージ
	/// </summary>
	/// <returns></returns>
	private IEnumerator NextMensMessage()
	{
		//入力中メッセージ
		yield return InputingMessage();

		//返答をセット
		panelMensMessage2.SetActive(true);
		// This reply path always uses PositiveReply, which also sets _isSuccess to true.
		Mens_PositiveReply();

		//ステップを進める
		_nowStep++;
		// The flag is cleared only here, so step 3 cannot start until the typing animation and the
		// reply have both appeared.
		_isNowTalking = false;
	}

	/// <summary>
	/// 指定した男の指定した好感度をクリアしているかチェックする
	/// </summary>
	/// <returns></returns>
	private bool CheckLoveRate()
	{
		Debug.Log( "id:"+_targetMensId+" max:"+mensProfileMgr.GetMensProfileDatas(_targetMensId).MaxLoveRate+" now:"+mensProfileMgr.GetMensProfileDatas(_targetMensId).LoveRate );
		// True once LoveRate has reached MaxLoveRate. For example, max 100 and now 100 gives true,
		// while now 99 gives false. Each call looks up the profile data again.
		return mensProfileMgr.GetMensProfileDatas(_targetMensId).MaxLoveRate <= mensProfileMgr.GetMensProfileDatas(_targetMensId).LoveRate;
	}

	#region Talking
	/// <summary>
	/// 男の挨拶部分
	/// </summary>
	private void Mens_Greeting()
	{
		if (CheckLoveRate())
		{
			//好感度クリア時の挨拶返事
			textMensMessage_Greeting.text = mensProfileMgr.GetMensProfileDatas(_targetMensId).GreetingPositiveReply;
		}
		else
		{
			//好感度足りずの挨拶返事
			textMensMessage_Greeting.text = mensProfileMgr.GetMensProfileDatas(_targetMensId).GreetingNegativeReply;
		}

		//サウンド再生
		soundMgr.PlaySound_MailTalk_Mens();
	}

	/// <summary>
	/// 女が無心部分
	/// </summary>
	private void Girl_Scrounge()
	{
		//ウォンテッドアイテムの詳細をセット
		textGirlMessage_ItemDetail.text = m_spMgr.WanttedItem.ItemName+"\n"+m_spMgr.WanttedItem.ItemPrice.ToString("#,##0")+" money";

		//無心をセット
		textGirlMessage_Scrounge.text = StatusManager.LangJpn() ?
			"が欲しいのですが、\n高くて買えなくて…。" : "I want this. \nBut so expensive for me...";

		//サウンド再生
		soundMgr.PlaySound_MailTalk_Girl();
	}

	/// <summary>
	/// 無心結果の是非を抽選をして
	/// </summary>
	private void Mens_SuccessOrFail()
	{
		//抽選
		float rnd = Random.Range(0f, 1f);
		Debug.Log("[rnd] "+rnd+"  --  [_successRate] "+_successRate);

		if ( 0<=rnd && rnd<=_successRate )
		{
			_isSuccess = true;
			Mens_SuccessReply();
		}
		else
		{
			_isSuccess = false;
			Mens_FailReply();
		}
	}

	/// <summary>
	/// 所持時間を返す。
	/// </summary>
	/// <returns>The bought item time.</returns>
	private float Mens_BoughtItemTime()
	{
		//差額をはじき出す
		int diffPrice = mensProfileMgr.GetMensProfileDatas(_targetMensId).MaxPrice - m_spMgr.WanttedItem.ItemPrice;

		//差額によって所持時間が異なる
		if ( 0 < diffPrice ) return 300f;
		else if ( 1000000 <= Mathf.Abs(diffPrice) ) return 20f * 60f * 60f;
		else if ( 700000 <= Mathf.Abs(diffPrice) ) return 10f * 60f * 60f;
		else if ( 500000 <= Mathf.Abs(diffPrice) ) return 6f * 60f * 60f;
		else if ( 300000 <= Mathf.Abs(diffPrice) ) return 3f * 60f * 60f;
		else if ( 200000 <= Mathf.Abs(diffPrice) ) return 2f * 60f * 60f;
		else if ( 100000 <= Mathf.Abs(diffPrice) ) return 1f * 60f * 60f;
		else return 30f * 60f;
	}

	/// <summary>
	/// 2段めメンズの返事(無条件成功)
	/// </summary>
	private void Mens_PositiveReply()
	{
		//返事をセット
		textMensMessage_Reply.text = mensProfileMgr.GetMensProfileDatas(_targetMensId).PositiveReply;

		//サウンド再生
		soundMgr.PlaySound_MailTalk_Mens();

		//成功フラグ
		_isSuccess = true;
	}

	/// <summary>
	/// 男の返事(成功)
	/// </summary>
	private void Mens_SuccessReply()
	{
		//返事をセット
		textMensMessage_Reply.text = mensProfileMgr.GetMensProfileDatas(_targetMensId).SuccessReply;

		//サウンド再生
		soundMgr.PlaySound_MailTalk_Mens();
	}

	/// <summary>
	/// 男の返事(失敗)
	/// </summary>
	private void Mens_FailReply()
	{
		//返事をセット
		textMensMessage_Reply.text = mensProfileMgr.GetMensProfileDatas(_targetMensId).FailReply;
		
		//サウンド再生
		soundMgr.PlaySound_MailTalk_Mens();
	}

	/// <summary>
	/// 女の返事
	/// </summary>
	private void Girl_Reply()
	{
		// Reads the flag left by step 2, so the thanks branch follows the positive reply.
		if ( _isSuccess ) Girl_ThankYou();
		else Girl_Sad();
	}

	/// <summary>
	/// 無心成功:アイテム獲得
	/// </summary>
	private void GetItem()
	{
		//アイテム獲得のフラグをオン
		m_spMgr.WanttedItem.HasItem = true;

		//参照テーブル更新
		m_compPool.GetInstance_ShopManager().UpdateItemInformation();
	}

	/// <summary>
	/// 女のthank you
	/// </summary>
	private void Girl_ThankYou()
	{
		// Marks the wanted item as owned and asks ComponentPool's shop manager to refresh its item
		// information, before the thanks text is set.
		GetItem();
		//返事をセット
		textGirlMessage_ThankYou.text = StatusManager.LangJpn() ? 
			"えっ！？いいんですか！？\nありがとうございます♪" : "Really!? Thanks a lot!!";

		//サウンド再生
		soundMgr.PlaySound_MailTalk_GirlHappy();
		// The purchase cue plays at volume scale 1.5 on top of the happy chat sound.
		soundMgr.PlaySound_Purchase();
	}

	/// <summary>
	/// 女の悲しげな返事
	/// </summary>
	private void Girl_Sad()
	{
		//返事をセット
		textGirlMessage_ThankYou.text = StatusManager.LangJpn() ? 
			"そうですか。\n失礼します。" : "OK! See you next time.";
	

		//サウンド再生
		soundMgr.PlaySound_MailTalk_Girl();
		// The sad cue also plays at volume scale 1.5, after the normal girl chat sound.
		soundMgr.PlaySound_FeelSoBad();
	}
	#endregion

	#region MessageMethod
	/// <summary>
	/// システム通知を表示する
	/// </summary>
	private void ShowSystemMessage()
	{
		// Both prompt methods read StatusManager.LangJpn() at call time, so the language is
		// decided when each step runs.
		textSystemMessage.text = StatusManager.LangJpn() ?
			"タップでメッセージを送信。" : "Touch screen to send message.";
	}

	/// <summary>
	/// システム通知を表示する
	/// </summary>
	private void ShowSystemMessageClose()
	{
		textSystemMessage.text = StatusManager.LangJpn() ?
			"タップで画面を閉じます。" : "Touch screen to close message.";
	}

	/// <summary>
	/// 入力中メッセージ演出部分
	/// </summary>
	/// <returns>The ingputing message.</returns>
	private IEnumerator InputingMessage()
	{
		//1秒待つ
		yield return new WaitForSeconds(1f);
		
		//入力中・・・
		textSystemMessage.text = StatusManager.LangJpn() ?
			"相手がメッセージを入力中です" : "He inputting now";
		// One dot is added every half second. In English the line reads "He inputting now", then
		// gets ".", "..", "...", and is cleared after a final 0.5 seconds.
		yield return new WaitForSeconds(0.5f);
		textSystemMessage.text += ".";
		yield return new WaitForSeconds(0.5f);
		textSystemMessage.text += ".";
		yield return new WaitForSeconds(0.5f);
		textSystemMessage.text += ".";
		yield return new WaitForSeconds(0.5f);
		
		// The system line stays empty until step 3 sets the close prompt.
		textSystemMessage.text = string.Empty;
	}
	#endregion
}

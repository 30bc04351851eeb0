/*
 * Shows a five-page guide to the rhythm-style talking part and starts the game once the player
 * finishes or skips it. Start opens the window on page 0 every time the component starts, because
 * no flag is checked. ShowTips moves a step counter through pages 1 to 4. Any later step, or
 * SkipTips, hides the panel and calls GameStart on the assigned GamePlayManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class HowToTalking : MonoBehaviour
{
	[SerializeField]
	private GamePlayManager m_gamePlayMgr;

	[SerializeField]
	private GameObject mainPanel;
	[SerializeField]
	private Image imageTips;
	/// <summary>
	/// Read by Tips_Step_0 to 4, so it needs at least 5 sprites.
	/// </summary>
	[SerializeField]
	private Sprite[] spritesTips;
	[SerializeField]
	private Text textTips;

	private int _nowStep;


	void Start()
	{
		InitWindow ();
	}
		
	void Update() {}


	// パネルの表示 (初期化)
	public void InitWindow() {
		_nowStep = 0;
		// Draws page 0 before the panel is shown, so the first visible frame already has the right
		// page.
		Tips_Step_0 ();
		mainPanel.SetActive (true);
	}

	// 次へ送る
	public void ShowTips () {
		_nowStep++;
		switch (_nowStep)
		{
		case 1: Tips_Step_1 (); break;
		case 2: Tips_Step_2 (); break;
		case 3: Tips_Step_3 (); break;
		case 4: Tips_Step_4 (); break;
		// Any counter value of 5 or more lands here. For example, the fifth ShowTips call after
		// InitWindow raises the counter to 5, hides the panel and starts the game.
		default:
			Tips_End();
			// ゲームをスタートさせる
			m_gamePlayMgr.GameStart();
			break;
		}
	}

	// スキップ
	public void SkipTips ()
	{
		Tips_End ();
		// ゲームをスタートさせる
		m_gamePlayMgr.GameStart();
	}

	///////////////////////////////////////
	///////////////// 1 ///////////////////
	///////////////////////////////////////

	void Tips_Step_0() {
		imageTips.sprite = spritesTips[0];
		// The text falls back to English for any language other than Japanese and Traditional
		// Chinese.
		if (StatusManager.LangJpn ()) {
			textTips.text = "男性のメロメロ度を上げるパートは、リズムゲームのようになっております。\nこのパートの遊び方を説明します。\n説明が不要な場合は「Skipボタン」を押してください。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "部分增加了醉酒的人，它變得像一個節奏遊戲。\n本節介紹如何玩這個部分。\n如果不需要解釋，請按下“跳過”按鈕。";
		} else {
			textTips.text = "The talking with mens part is like a 'Rhythm game'.";
		}
	}

	void Tips_Step_1() {
		imageTips.sprite = spritesTips[1];
		if (StatusManager.LangJpn ()) {
			textTips.text = "ゲームが始まると、画像のような赤と青の丸いアイコンが表示され、青のアイコンが徐々に小さくなっていきます。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "遊戲開始時，的圓形圖標的紅色和藍色，如顯示圖像，藍色的圖標會逐漸變小。";
		} else {
			textTips.text = "Then game is started, two circle are shown Red and Blue.\nOne of blue circle is gradually becomes smaller.";
		}
	}

	void Tips_Step_2() {
		imageTips.sprite = spritesTips[2];
		if (StatusManager.LangJpn ()) {
			textTips.text = "赤と青の丸いアイコンがちょうど重なるのを見計らって、タイミング良くアイコンをタッチしましょう。\nタッチは速すぎても遅すぎてもダメです。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "而且一定要允許紅色和藍色重疊的圓形圖標而已，讓我們及時圖標點擊。\nTouch是不好的，即使為時已晚或過快。";
		} else {
			textTips.text = "You should touch the circle when same size Red and Blue circle.";
		}
	}

	void Tips_Step_3() {
		imageTips.sprite = spritesTips[3];
		if (StatusManager.LangJpn ()) {
			textTips.text = "ぴったりタイミングが合えば「PERFECT」が表示されます。\n「EXCELLENT」「GREATE」「GOOD」と続き、タイミングが悪いと「BAD」になってしまいます。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "只是時機將是“完美”是，如果有人顯示。\n繼“優”，“馬麗娟”，“好”，將成為時機不好“壞”。";
		} else {
			textTips.text = "If your action is correct, shown 'PERFECT'.\nNext 'EXCELLENT' 'GREATE' 'GOOD' and more.\nIf your action is incorrect, shown 'BAD'.";
		}
	}

	void Tips_Step_4() {
		imageTips.sprite = spritesTips[4];
		if (StatusManager.LangJpn ()) {
			textTips.text = "「GOOD」以上でメロメロ度を表すメーターが上昇しますが、「BAD」はメロメロ度が下がってしまうので注意が必要です。\nメーターMAXを目指しましょう。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "儀表較“好”或更將上升醉的程度，但必須小心，因為“壞”是導致降低的程度醉。\n瞄準儀MAX。";
		} else {
			textTips.text = "If you get the above a 'GOOD', his LoveMeter is up.\nBut if you get 'BAD', his LoveMeter is down.\nLet's aim MAX LoveMeter!";
		}
	}

	void Tips_End() {
		mainPanel.SetActive (false);
		textTips.text = string.Empty;
	}

}

/*
 * Runs a paged tutorial window in Japanese, Traditional Chinese or English. On Start it chooses a
 * basic walkthrough on the first run, or a begging walkthrough once any character's love rate is
 * at its maximum. Each done flag is saved right after its window opens, so each walkthrough
 * appears only once. ShowWindow resets the step counter and shows the panel, and the ShowWindowFor
 * methods then draw page 0. NextTips advances the counter and uses howToType to pick the next page
 * method, and each page method swaps the sprite and the text. Tips_End hides the panel after the
 * final step or on skip.
 */
using UnityEngine;
using UnityEngine.UI;

public class HowToOnedari : MonoBehaviour
{
	// 使い方の種類
	public enum HowToType {
		Basic,       // 最初に行うときだけの基本的な操作方法
		Onedari      // おねだりが出来るようになったときの操作方法
	}
	/// <summary>
	/// Selects the page sequence that NextTips follows. The ShowWindowFor methods set it before
	/// drawing the first page.
	/// </summary>
	public HowToType howToType = HowToType.Basic;


	[SerializeField]
	private GameObject mainPanel;
	[SerializeField]
	private Image imageTips;
	[SerializeField]
	private Text textTips;

	[SerializeField]
	private Sprite[] spritesTips;
	/// <summary>
	/// Read by Tips_Icon_Step_0 to 3, so it needs at least 4 sprites.
	/// </summary>
	[SerializeField]
	private Sprite[] spritesTips_HowToIcon;
	/// <summary>
	/// Read by Tips_Invite_Step_0 to 4, so it needs at least 5 sprites.
	/// </summary>
	[SerializeField]
	private Sprite[] spritesTips_HowToInvite;
	/// <summary>
	/// Read by Tips_Onedari_Step_0 to 9, so it needs at least 10 sprites. A shorter array throws
	/// when the missing page is reached.
	/// </summary>
	[SerializeField]
	private Sprite[] spritesTips_HowToOnedari;

	/// <summary>
	/// Index of the page on screen. Page 0 is drawn by a ShowWindowFor method, and NextTips
	/// increments the index before choosing the next page.
	/// </summary>
	private int _nowStep;


	void Start()
	{
		// はじめに説明を実行していなければ、説明する
		if (!StatusManager.GetIsDoneHowTo ())
		{
			ShowWindowForBasic ();
			// The flag is saved as soon as the window opens, so quitting midway or pressing Skip
			// still counts as done.
			StatusManager.SetIsDoneHowTo ();
		}
		else
		{
			// 一人でも愛情度が最大になっていたらおねだりチュートリアル
			if (StatusManager.AnyOneLoveRateMax & !StatusManager.GetIsDoneHowToOnedari ())
			{
				// Reached only on later runs, so both walkthroughs never open in the same Start.
				// The single & evaluates both operands but gives the same result as &&: the window
				// opens only when some love rate is at max and the begging walkthrough has not yet
				// run.
				ShowWindowForOnedari ();
				StatusManager.SetIsDoneHowToOnedari ();
			}
		}
	}

	void Update() {
	}

	// パネルの表示 (初期化)
	public void ShowWindow() {
		// Resetting here makes a reopened window start from the first page, because Tips_End
		// leaves the counter unchanged.
		_nowStep = 0;
		mainPanel.SetActive (true);
	}

	// 普通の説明を表示
	public void ShowWindowForBasic() {
		howToType = HowToType.Basic;
		ShowWindow ();
		// Draws page 0 after ShowWindow, so the page on screen matches the counter value 0.
		Tips_Icon_Step_0 ();
	}

	// おねだりの説明を表示
	public void ShowWindowForOnedari() {
		howToType = HowToType.Onedari;
		ShowWindow ();
		Tips_Onedari_Step_0 ();
	}


	///////////////////////////////////////////

	// 次へ送る
	public void NextTips () {
		// Incremented first, so the first call after opening moves from page 0 to page 1.
		_nowStep++;
		switch (howToType)
		{
		case HowToType.Basic:
			switch (_nowStep) {
			case 1: Tips_Icon_Step_1 (); break;
			case 2: Tips_Icon_Step_2 (); break;
			case 3: Tips_Icon_Step_3 (); break;
			// Basic runs four icon pages (steps 0–3), then five invite pages (steps 4–8), and
			// closes at step 9. For example, the fourth NextTips call raises the counter to 4 and
			// shows Tips_Invite_Step_0.
			case 4: Tips_Invite_Step_0 (); break;
			case 5: Tips_Invite_Step_1 (); break;
			case 6: Tips_Invite_Step_2 (); break;
			case 7: Tips_Invite_Step_3 (); break;
			case 8: Tips_Invite_Step_4 (); break;
			// Counter values above 9 match no case, so later calls change nothing until ShowWindow
			// resets the counter.
			case 9: Tips_End (); break;
			}
			break;
		case HowToType.Onedari:
			switch (_nowStep)
			{
			case 1: Tips_Onedari_Step_1 (); break;
			case 2: Tips_Onedari_Step_2 (); break;
			case 3: Tips_Onedari_Step_3 (); break;
			case 4: Tips_Onedari_Step_4 (); break;
			case 5: Tips_Onedari_Step_5 (); break;
			case 6: Tips_Onedari_Step_6 (); break;
			case 7: Tips_Onedari_Step_7 (); break;
			case 8: Tips_Onedari_Step_8 (); break;
			case 9: Tips_Onedari_Step_9 (); break;
			// The begging sequence has ten pages (steps 0–9), so it closes one step later than the
			// basic one.
			case 10: Tips_End (); break;
			}
			break;
		}
	}

	// スキップ
	public void SkipTips () {
		// Closes the window from any page. The counter keeps its value until the next ShowWindow.
		Tips_End ();
	}

	///////////////////////////////////////
	///////////////// 1 ///////////////////
	///////////////////////////////////////

	// アイコンの説明
	void Tips_Icon_Step_0()
	{
		// Every page method sets the sprite first and then the text. It uses Japanese when LangJpn
		// is true, Traditional Chinese when LangChnTradit is true, and English for every other
		// language.
		imageTips.sprite = spritesTips_HowToIcon[0];
		if (StatusManager.LangJpn ()) {
			textTips.text = "ゲーム画面のアイコンについて説明します。\n説明が不要な場合は「Skipボタン」を押してください。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "本節介紹了圖標的遊戲畫面。\n如果不需要解釋，請按下“跳過”按鈕。";
		} else {
			textTips.text = "Will explain the Icon.\nIf you needless the explain, please bush the skip button.";
		}
	}

	void Tips_Icon_Step_1()
	{
		imageTips.sprite = spritesTips_HowToIcon[1];
		if (StatusManager.LangJpn ()) {
			textTips.text = "【カメラアイコン】\nカメラアプリを起動して、自由に写真撮影を行うことが出来ます。\n撮影した写真は端末への保存だけでなく、ゲーム内仮想SNSにアップロードして、他のプレイヤーと共有することが出来ます。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "[相機圖標]\n啟動相機應用程序，你可以進行免費的照片拍攝。\n採取不僅保存在終端，並將其上傳到遊戲中的虛擬SNS的照片，你可以與其他玩家分享。";
		} else {
			textTips.text = "[Camera Icon]\nThis icon is Camera App.\nYou can take a picture and watch the other player's picture.";
		}
	}

	void Tips_Icon_Step_2()
	{
		imageTips.sprite = spritesTips_HowToIcon[2];
		if (StatusManager.LangJpn ()) {
			textTips.text = "【お金アイコン】\n銀行アプリを起動して、入金の受け取りが出来ます。\n男性からの入金やリワード報酬などの各種ボーナスについても、こちらで受け取ることが出来ます。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "[錢圖標]\n啟動銀行應用程序，你可以收到貨款。\n對於還有各種獎金，如從人的支付或報酬獎勵，你可以在這裡獲得。";
		} else {
			textTips.text = "[Money Icon]\nThis icon is Bank App.\nYou can taked transfer.";
		}
	}

	void Tips_Icon_Step_3()
	{
		imageTips.sprite = spritesTips_HowToIcon[3];
		if (StatusManager.LangJpn ()) {
			textTips.text = "【トークアイコン】\nメッセンジャーアプリを起動して、男性におねだりをすることが出来ます。\n入金までの残り時間やメロメロ度などの、各種ステータスについても確認することが出来ます。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "[Talk圖標]\n啟動Messenger應用程式，你可以是攢夠男人。\n如剩餘時間和最高支付醉的程度，你也可以檢查各種狀態。";
		} else {
			textTips.text = "[Talk Icon]\nThis icon is Messenger App.\nYou can coax him here.";
		}
	}

	///////////////////////////////////////
	///////////////// 2 ///////////////////
	///////////////////////////////////////

	// デートの説明
	void Tips_Invite_Step_0 ()
	{
		// First invite page, reached when the counter is 4. It reads index 0 of its own array, so
		// the sprite index is the counter minus 4.
		imageTips.sprite = spritesTips_HowToInvite[0];
		if (StatusManager.LangJpn ()) {
			textTips.text = "男性へのデートの誘い方について説明します。\n説明が不要な場合は「Skipボタン」を押してください。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "本節介紹如何約會對男性的邀請。\n如果不需要解釋，請按下“跳過”按鈕。";
		} else {
			textTips.text = "Will explain the date with mens.\nIf you needless the explain, please bush the skip button.";
		}
	}

	void Tips_Invite_Step_1 ()
	{
		imageTips.sprite = spritesTips_HowToInvite[1];
		if (StatusManager.LangJpn ()) {
			textTips.text = "このゲームには「小悪魔レベル」と「ファッションポイント」の2つの基準が存在します。\n男性をデートに誘うには、この2つの基準が、男性の求める基準を満たす必要があります。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "這是遊戲有“時尚點”的兩項標準“魔鬼級”。\n要邀請約會的人，這兩個標準，則需要滿足男方要求的標準。";
		} else {
			textTips.text = "This game exists two important things 'Level' and 'FashionValue'.\nWhen you date with mens, need these two things greater than his Standard.";
		}
	}

	void Tips_Invite_Step_2 ()
	{
		imageTips.sprite = spritesTips_HowToInvite[2];
		if (StatusManager.LangJpn ()) {
			textTips.text = "「小悪魔レベル」については、男性とのデートで経験値を得て上げることが出来ます。\n得られる経験値は、男性のレベル(経済力)によって変わります。\nまた男性の好みのファッションでデートすることで、より多くのボーナス経験値を獲得することが出来ます。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "對於“小惡魔級別”，你可以把獲得的男士約會的經驗。\n獲得經驗值取決於人的水平（經濟實力）。\n此外，通過在人的時尚喜好約會，你可以賺更多的獎勵經驗。";
		} else {
			textTips.text = "You get EXP from date with mens. You can Level Up by the EXP.";
		}
	}

	void Tips_Invite_Step_3 ()
	{
		imageTips.sprite = spritesTips_HowToInvite[3];
		if (StatusManager.LangJpn ()) {
			textTips.text = "「ファッションポイント」については、「ショッピングモール」や「サロン」でお洒落をすることで上げることが出来ます。\n「サロン」で髪型やヘアカラー、メイクを変更すると、一時的に大幅にファッションポイントを上げることが出来ます。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "對於“時尚點”，您可以在“商城”和“美容美髮”的一個時髦的增加。\n髮型，在“美容院”頭髮的顏色，並改變妝容，你暫時顯著可以增加時尚點。";
		} else {
			textTips.text = "Your 'FashionValue' is cause your fashion and hairStyle and more.\nYou should do buy clothes and dress up your face for date.";
		}
	}

	void Tips_Invite_Step_4 ()
	{
		imageTips.sprite = spritesTips_HowToInvite[4];
		if (StatusManager.LangJpn ()) {
			textTips.text = "すべての準備が整ったら、男性をデートに誘ってみましょう。\n初めは「サロン」の「カラーコンタクト」や「アイシャドウ」でお手軽なお洒落をして、ファッションポイントを上昇させるのも良いでしょう。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "一旦你把所有的準備，讓我們邀請約會的男人。\n首先是在“有色隱形眼鏡”和“眼影”的“美容院”的一個方便的時尚，這也是一個不錯的主意，以提高時尚點。";
		} else {
			textTips.text = "If you ready, Try Invite for mens.\nGood Luck.";
		}
	}

	///////////////////////////////////////
	///////////////// 3 ///////////////////
	///////////////////////////////////////

	// おねだりの説明
	void Tips_Onedari_Step_0 ()
	{
		// First page of the begging walkthrough. ShowWindowForOnedari draws it directly instead of
		// going through NextTips.
		imageTips.sprite = spritesTips_HowToOnedari[0];
		if (StatusManager.LangJpn ()) {
			textTips.text = "男性におねだりして貢いで貰う方法を説明します。\n説明が不要な場合は「Skipボタン」を押してください。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "本節將介紹如何通過三井去蹭男子。\n如果不需要解釋，請按下“跳過”按鈕。";
		} else {
			textTips.text = "Will explain the coax mens.";
		}
	}

	void Tips_Onedari_Step_1 ()
	{
		imageTips.sprite = spritesTips_HowToOnedari[1];
		if (StatusManager.LangJpn ()) {
			textTips.text = "男性にはメロメロ度が存在し、彼があなたにどのくらい夢中になっているかを表しています。\nこの数値をMAXにすることで「おねだり」が可能になります。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "男人也有喝醉的程度，代表他是什麼全神貫注多少給你。\n“蹭”用這個號碼給MAX啟用。";
		} else {
			textTips.text = "Mens has LoveRate. You should be the value is Max, if you coax him.";
		}
	}

	void Tips_Onedari_Step_2 ()
	{
		imageTips.sprite = spritesTips_HowToOnedari[2];
		if (StatusManager.LangJpn ()) {
			textTips.text = "メロメロ度がMAXになると「おねだり」が可能になります。\n「おねだり」は画面右上にあるメッセンジャーアプリから行います。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "當醉水平是MAX使您可以“蹭”。\n“蹭”是從屏幕右上角的信使應用程序來完成。";
		} else {
			textTips.text = "If his LoveRate is Max, You can coax somebody from Messenger App.";
		}
	}

	void Tips_Onedari_Step_3 ()
	{
		imageTips.sprite = spritesTips_HowToOnedari[3];
		if (StatusManager.LangJpn ()) {
			textTips.text = "メロメロ度がMAXになっていない状態でもおねだりをすることが出来ます。\nしかしその場合、おねだりの成功率は極めて低くなります。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "你可以將你即使在醉級別未設置為MAX的狀態乞討。\n在這種情況下，然而，乞討的成功率會非常低。";
		} else {
			textTips.text = "If LoveRate not Max, You can't coax him.";
		}
	}

	void Tips_Onedari_Step_4 ()
	{
		imageTips.sprite = spritesTips_HowToOnedari[4];
		if (StatusManager.LangJpn ()) {
			textTips.text = "メロメロ度がMAXの場合は、おねだりの成功率が格段にアップします。\nおねだりは複数の男性に平行して行うことが可能なので、どんどんおねだりしましょう。\n\nただし男性のメロメロ度は、一度MAXにしても放置すると減少してしまいます。定期的にデートして常にメロメロ度をMAXに保ってこそ一流の小悪魔です。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "如果醉酒度MAX的，乞討的成功率就會顯著了。\n由於乞討是能夠執行在平行於多個男人，讓我們求你了越來越多。\n\n然而醉的男人，會降低甚至一度在MAX放置。第一類是小惡魔在什麼總是最大程度醉保持定期約會。";
		} else {
			textTips.text = "You can coax him into transfer your bank account.\nYou can coax other mens at the same time.";
		}
	}

	void Tips_Onedari_Step_5 ()
	{
		imageTips.sprite = spritesTips_HowToOnedari[5];
		if (StatusManager.LangJpn ()) {
			textTips.text = "おねだりが成功したら、男性は入金の準備を始めます。\n入金には時間が必要で、所定の時間が経過することで自動的に口座に入金されるようになります。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "乞討成功後，男子將開始支付準備。\n支付必要時間，將通過預定的時間段已經過去自動存入該帳戶。";
		} else {
			textTips.text = "You need wait for transfer from mens.";
		}
	}

	void Tips_Onedari_Step_6 ()
	{
		imageTips.sprite = spritesTips_HowToOnedari[6];
		if (StatusManager.LangJpn ()) {
			textTips.text = "入金される金額は「MAX入金期待額」を上限に、ランダムで決定されます。\n男性の経済力が高いほど、この期待額も上がります。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "量將被貸記到上限“MAX支付預期量”，是由隨機確定。\n作為男人的經濟實力為高，這也增加了預期量。";
		} else {
			textTips.text = "Transfer is decision random within his maximum amount.";
		}
	}

	void Tips_Onedari_Step_7 ()
	{
		imageTips.sprite = spritesTips_HowToOnedari[7];
		if (StatusManager.LangJpn ()) {
			textTips.text = "入金が完了するとステータスが「振込済」に変わります。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "當支付完成後狀態將更改為“轉讓完成”。";
		} else {
			textTips.text = "If transfer completed, status change to 'Transfer complete.'.";
		}
	}

	void Tips_Onedari_Step_8 ()
	{
		imageTips.sprite = spritesTips_HowToOnedari[8];
		if (StatusManager.LangJpn ()) {
			textTips.text = "入金情報の確認は、画面右上にある銀行アプリで確認することが出来ます。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "支付信息確認，您可以檢查在屏幕的右上角有一個銀行應用程序。";
		} else {
			textTips.text = "BankApp can confirm your bank account status.";
		}
	}

	void Tips_Onedari_Step_9 ()
	{
		// Last page of the begging walkthrough. The next NextTips call raises the counter to 10,
		// which closes the window.
		imageTips.sprite = spritesTips_HowToOnedari[9];
		if (StatusManager.LangJpn ()) {
			textTips.text = "入金情報は明細単位で確認することが出来ます。\n効率的におねだりして、男性からたくさん貢いで貰いましょう。";
		} else if (StatusManager.LangChnTradit ()) {
			textTips.text = "支付信息可以在指定單元被發現。\n高效，求，讓她在三井了很多人。";
		} else {
			textTips.text = "Transfer is managed per detail.\nLet's coax him into transfer with efficient.";
		}
	}

	void Tips_End ()
	{
		// Clears the text so an old page does not flash when the panel is shown again. The sprite
		// stays and is replaced when the first page is drawn.
		mainPanel.SetActive (false);
		textTips.text = string.Empty;
	}
}

/*
 * Fills a loading screen with a title and one advice line picked at random, in Japanese or English
 * depending on StatusManager.LangJpn.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingAdvice : MonoBehaviour {

	[SerializeField] private Text labelTitle;
	[SerializeField] private Text textHint;

	// Use this for initialization
	void Start () {
		labelTitle.text = StatusManager.LangJpn () ?
			"[小悪魔養成アドバイス]" : "[Advice for SweetDevil]";
		ShowAdvice ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each call overwrites textHint, so calling it again shows a fresh random tip.
	/// </summary>
	private void ShowAdvice(){
		// The integer overload of Random.Range excludes its upper bound, so this picks 1 to 6 with
		// equal chance, one case per tip; case 3 and the default share the same text.
		switch( UnityEngine.Random.Range(1,7) ){
		case 1:
			textHint.text = StatusManager.LangJpn() ?
				"ファッションポイントが高いと、より多くの「ファッションボーナス」が貰えます。" :
				"Higher fashion points will give you more 'fashion bonus'.";
			break;
		case 2:
			textHint.text = StatusManager.LangJpn() ?
				"ファッションタイプは重要です。\n相手の男性の好きなファッションに合わせましょう。" :
				"Fashion type is important.\nLet's match your favorite fashion with men.";
			break;
		case 3:
			textHint.text = StatusManager.LangJpn() ?
				"男性のメロメロ度は、何もしないと下がってしまいます。\n適度にデートしてフォローしましょう。":
				"Men's mellowness degree will go down if nothing is done.\nLet 's date it properly and follow it.";
			break;
		case 4:
			textHint.text = StatusManager.LangJpn() ?
				"サングラスなど一部のアイテムは、装着場所の変更が可能です。" :
				"Partial items such as sunglasses can change the installation location.";
			break;
		case 5:
			textHint.text = StatusManager.LangJpn() ?
				"メロメロ度はMAXにしておかないと、Moneyの入金が完了しない場合があります。" :
				"If you do not set the melody degree to MAX, Money's payment may not be completed.";
			break;
		case 6:
			textHint.text = StatusManager.LangJpn() ?
				"男性の経済力が高いほど、より多くのMoneyを貢いで貰うことが出来ます。" :
				"The higher the economic power of men, the more money you can contribute to.";
			break;
		default:
			textHint.text = StatusManager.LangJpn() ?
				"男性のメロメロ度は、何もしないと下がってしまいます。\n適度にデートしてフォローしましょう。":
				"Men's mellowness degree will go down if nothing is done.\nLet 's date it properly and follow it.";
			break;
		}

	}
}

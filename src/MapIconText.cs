/*
 * Sets the map's place labels once at start for the current language: Chinese or English text is
 * written in code, and for Japanese the labels are left as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapIconText : MonoBehaviour {

	[SerializeField] Text labelShop;
	[SerializeField] Text labelSalon;
	[SerializeField] Text labelMyRoom;
	// 店舗近くのポイント
	[SerializeField] Text labelPoint1;
	[SerializeField] Text labelPoint2;
	[SerializeField] Text labelPoint3;

	// Use this for initialization
	void Start () {
		SetTextFromLanguage ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void SetTextFromLanguage(){
		// Japanese is checked first, so a Japanese setting wins even if LangChnTradit also holds.
		if (StatusManager.LangJpn ()) {
		} else {
			if (StatusManager.LangChnTradit ()) {
				labelShop.text = "[时装1]\n商厅";
				labelSalon.text = "[时装2]\n发廊";
				labelMyRoom.text = "[家]\n储藏室";
				labelPoint1.text = "[地点1]\n饭店";
				labelPoint2.text = "[地点2]\n办公室";
				labelPoint3.text = "[地点3]\n饭店";
			} else {
				labelShop.text = "[Fashion1]\nShopping Mall";
				labelSalon.text = "[Fashion2]\nBeauty Salon";
				labelMyRoom.text = "[Home]\nMy Closet";
				labelPoint1.text = "[Area1]\nRestaurant";
				labelPoint2.text = "[Area2]\nOffice";
				labelPoint3.text = "[Area3]\nHotel";
					
			}
		}
	}
}

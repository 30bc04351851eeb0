/*
 * Runs at startup. On first launch it sets up the item dictionary, the starting items and the
 * level. If the one-time Tokuten1 income has not been granted, it grants it and sets its flag. It
 * then loads the SelectTarget scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Launch : MonoBehaviour {

	[SerializeField] private EquipItemDictionary m_equipDic;

	// Use this for initialization
	void Start () {
		if (StatusManager.IsFirstLaunch ()) {
			m_equipDic.Init ();
			m_equipDic.SetItem4FirstLaunch ();
			StatusManager.SetInitLevel ();
			StatusManager.LaunchCountUp ();
		}

		if (StatusManager.GetIsDoneTokuten1() == false) {
			StatusManager.SetIncome (
				StatusManager.LangJpn() ? StatusManager.TOKUTEN1_ACCOUNT_NAME_JPN : StatusManager.TOKUTEN1_ACCOUNT_NAME_ENG,
				StatusManager.TOKUTEN1_MONEY);
			StatusManager.SetIsDoneTokuten1 ();
		}

		SceneManager.LoadSceneAsync("SelectTarget");
	}

	// Update is called once per frame
	void Update () {
	
	}
}

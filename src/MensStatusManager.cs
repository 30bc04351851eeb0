/*
 * Walks the five men in turn, paying out earned income and lowering love rates, and reads and
 * changes each man's data through MensProfileManager. The id list is built in Start, so the Check
 * methods need Start to have run.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MensStatusManager : MonoBehaviour {

	public MensProfileManager mensProfileMgr;

	List<MensId> lstMensId;

	// Use this for initialization
	void Start () {
		lstMensId = new List<MensId> ();
		lstMensId.Add (MensId.Man1);
		lstMensId.Add (MensId.Man2);
		lstMensId.Add (MensId.Man3);
		lstMensId.Add (MensId.Man4);
		lstMensId.Add (MensId.Man5);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void CheckMensIncomeState()
	{
		foreach (MensId id in lstMensId) {
			CheckMensIncome (id);
		}
	}

	public void CheckMensLoveRate()
	{
		foreach (MensId id in lstMensId) {
			CheckLoveRate (id);
		}
	}

	private void CheckLoveRate(MensId id)
	{
		if ( mensProfileMgr.GetMensProfileDatas(id).IsLoveRateDecreaseStart == true ) {
			// Each decrease takes a tenth of MaxLoveRate and floors at zero: with a max of 100, a
			// rate of 5 drops to -5 and is set to 0. A new decrease time is then stored.
			mensProfileMgr.GetMensProfileDatas (id).LoveRate -= (mensProfileMgr.GetMensProfileDatas (id).MaxLoveRate / 10);
			if ( mensProfileMgr.GetMensProfileDatas(id).LoveRate <= 0 ) {
				mensProfileMgr.GetMensProfileDatas (id).LoveRate = 0;
			}
			mensProfileMgr.SetLoveRateDecreaseDateTime (id);
		}
	}

	private void CheckMensIncome( MensId id )
	{
		if ( mensProfileMgr.GetMensProfileDatas (id).IsEarnDateEmpty == false &&
			mensProfileMgr.GetMensProfileDatas (id).IsEarnComplete == true && 
			mensProfileMgr.GetMensProfileDatas (id).EarnGet == false ) {

			// EarnGet is set before the income is recorded, so later checks skip this man while it
			// stays true.
			mensProfileMgr.GetMensProfileDatas (id).EarnGet = true;
			StatusManager.SetIncome (
				GetAccountName (id),
				CalcMensIncome (id).ToString ());
		}
	}

	private string GetAccountName(MensId id)
	{
		return StatusManager.GetMensTransferAccountName (
			mensProfileMgr.GetMensProfileDatas (id).Name);
	}

	private int CalcMensIncome(MensId id)
	{
		// About two thirds of draws fall at or under 0.7 and pay 40–60% of MaxPrice; the rest pay
		// 70–100%.
		float rate = UnityEngine.Random.Range (0.1f, 1.0f);
		float rateToUse = 0;

		if (rate <= 0.7) {
			rateToUse = UnityEngine.Random.Range (0.4f, 0.6f);
		} else {
			rateToUse = UnityEngine.Random.Range (0.7f, 1.0f);
		}

		int getPrice = (int)(mensProfileMgr.GetMensProfileDatas (id).MaxPrice * rateToUse);

		// Moneyの単位は100を使う。100未満切り上げ
		getPrice = (int)(Mathf.Ceil (getPrice / 100f) * 100);

		return getPrice;
	}
}

/*
 * Keeps player progress in PlayerPrefs under fixed keys: outfit flags, love rate per man, pending
 * income, level and experience, launch count, tutorial and bonus flags, VR mode, high score and
 * money. The static fields above the keys live only in memory and are not saved. Keys never
 * written read back as 0 or an empty string, so a fresh install starts with zero money and level 0
 * until SetInitLevel runs. Language checks read Application.systemLanguage and choose the Japanese
 * or English text.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public static class StatusManager
{
	public const int rewardUnityAdsPoint = 500;

	public const string TOKUTEN1_ACCOUNT_NAME_JPN = "事前予約特典";
	public const string TOKUTEN1_ACCOUNT_NAME_ENG = "Special favor";
	public const int TOKUTEN1_MONEY = 100000;

	public static int FashionValue_Girly;  //鈴衣様ファッションの色濃い度合い
	public static int FashionValue_Sexy;
	public static int FashionValue_Cool;

	public static MensProfileData NowApproachingMen;	//今近づいているオトコの情報を記憶しとく。

	public static bool AnyOneLoveRateMax = false;		//誰か一人でも、恋換算度が最大に達しているか？

	const string IS_EQUIP_ONEPIECE = "IsEquipOnepiece";
	const string IS_EQUIP_HANDBAG = "IsEquipHandBag";

	const string LOVERATE = "loveRate";

	public static int nowPlayCount;
	const string LAUNCH_COUNT = "LaunchCount";

	const string IS_DONE_HOWTO_MAP = "IsDoneHowToMap";
	const string IS_DONE_HOWTO_ONEDARI = "IsDoneHowToOnedari";

	const string IS_DONE_TOKUTEN_1 = "IsDoneTokuten1";

	public const string MONEY_UNIT = "money";

	/// <summary>
	/// Same text as MONEY_UNIT; this one is the PlayerPrefs key for the balance.
	/// </summary>
	const string MONEY = "money";
	const string TOTAL_EARN_MONEY = "totalEarnMoney";
	const string LEVEL = "playerLevel";
	const string NEXT_LEVEL_EXP = "playerNextLevelExp";
	const string NOTGET_INCOME = "notGetIncome";


	const string VR_MODE = "VRmode";
	const string HIGH_SCORE = "HighScore";
	
	public static string GetMensTransferAccountName(string mensName)
	{
		// Japanese gives "<name> 様からのご入金", any other language "From Mr.<name>" with no space;
		// IsMensTransfer accepts either marker whatever the current language.
		return (LangJpn() ? string.Empty : "From Mr.") + mensName + (LangJpn() ? " 様からのご入金" : string.Empty);
	}

	public static bool IsMensTransfer(string accountName)
	{
		return accountName.Contains("様からのご入金" ) || accountName.Contains("From Mr.");
	}

	//--------------------------------------------//
	public static void SetIsEquipOnepiece(bool val)
	{
		PlayerPrefs.SetInt(IS_EQUIP_ONEPIECE, val?1:0);
	}
	public static void SetIsEquipHandBag(bool val)
	{
		PlayerPrefs.SetInt(IS_EQUIP_HANDBAG, val?1:0);
	}
	public static bool IsEquipOnepiece()
	{
		return PlayerPrefs.GetInt(IS_EQUIP_ONEPIECE)==1;	
	}
	public static bool IsEquipHandBag()
	{
		return PlayerPrefs.GetInt(IS_EQUIP_HANDBAG)==1;		
	}

	public static void SetMensLoveRate(MensId id, int val, int maxVal)
	{
		// The key is "loveRate_" plus the id's string form. The stored value is then clamped: with
		// maxVal 100, 130 becomes 100 and -5 becomes 0.
		PlayerPrefs.SetInt(LOVERATE+"_"+id, val);
		if(GetMensLoveRate(id)<0)
		{
			PlayerPrefs.SetInt(LOVERATE+"_"+id, 0);
		}
		if(maxVal<=GetMensLoveRate(id))
		{
			PlayerPrefs.SetInt(LOVERATE+"_"+id, maxVal);
		}
	}

	public static void CalcMensLoveRate(MensId id, int val, int maxVal)
	{
		// Adds val to the stored rate and reuses the clamping in SetMensLoveRate.
		SetMensLoveRate(id, GetMensLoveRate(id)+val, maxVal);
	}
	
	public static void SetIncome(string accountName, string income)
	{
		// Appends ";name,amount" to one string; commas are stripped from the amount, so "1,200" is
		// stored as 1200.
		PlayerPrefs.SetString(NOTGET_INCOME, PlayerPrefs.GetString(NOTGET_INCOME)+";"+accountName+","+income.Replace(",",string.Empty));
	}

	public static void SetIncome(string accountName, int income)
	{
		PlayerPrefs.SetString(NOTGET_INCOME, PlayerPrefs.GetString(NOTGET_INCOME)+";"+accountName+","+income);
	}

	public static Dictionary<string, int> GetIncome()
	{
		int number = 1;
		Dictionary<string, int> dict = new Dictionary<string, int>();
		// The leading ";" makes an empty first entry, which the comma check skips. Example:
		// ";A,100;B,50" gives {"[1] A": 100, "[2] B": 50}; the number prefix keeps repeated names
		// apart. int.Parse throws on an amount that isn't a number.
		string[] entries = PlayerPrefs.GetString(NOTGET_INCOME).Split(char.Parse(";"));
		foreach(string entry in entries)
		{
			if(!entry.Contains(","))
				continue;
			var nameAndAmount = entry.Split(char.Parse(","));
			dict.Add("["+number+"] "+nameAndAmount[0], int.Parse(nameAndAmount[1]));
			number++;
		}
	
		return dict;
	}
	
	public static void ClearIncome()
	{
		// Once the key is deleted, GetIncome returns an empty dictionary.
		PlayerPrefs.DeleteKey(NOTGET_INCOME);
	}
	
	public static void SetInitLevel()
	{
		
		PlayerPrefs.SetInt(LEVEL, 1);
		PlayerPrefs.SetInt(NEXT_LEVEL_EXP, 100);
	}
	
	public static void CalcExp(int val, ref bool isLvUp)
	{
		// NEXT_LEVEL_EXP holds the experience still needed, not a total. Example: 30 remaining and
		// a gain of 100 gives -70, so the level goes up and 70 is applied to the new requirement.
		var nextVal = PlayerPrefs.GetInt(NEXT_LEVEL_EXP)-val;

		if(nextVal<=0)
		{
			LevelUp();
			isLvUp = true;
			// Recursion repeats while the gain clears several levels. A gain that exactly reaches
			// the requirement recurses with 0, which only stores the new requirement.
			CalcExp(Mathf.Abs(nextVal), ref isLvUp);	//オーバーしていれば次へ計算を回す。
		}else{
			PlayerPrefs.SetInt(NEXT_LEVEL_EXP, nextVal);
		}
	}
	
	static void LevelUp()
	{
		// The new requirement is the new level times a rate: level 2 needs 100, level 5 needs 250
		// (5 is not above 5), level 6 needs 480 and level 30 needs 6000.
		var level = PlayerPrefs.GetInt(LEVEL)+1;
		PlayerPrefs.SetInt(LEVEL, level);
		
		var expPerLevel = 50;
		if(30<=level)
			expPerLevel = 200;
		else if(20<=level)
			expPerLevel = 150;
		else if(15<=level)
			expPerLevel = 120;
		else if(10<=level)
			expPerLevel = 100;
		else if(5<level)
			expPerLevel = 80;
		else
			expPerLevel = 50;
		
		PlayerPrefs.SetInt(NEXT_LEVEL_EXP, level*expPerLevel);

	}
	
	public static int GetLevel()
	{
		return PlayerPrefs.GetInt(LEVEL);
	}
	
	public static int GetNextExp()
	{
		return PlayerPrefs.GetInt(NEXT_LEVEL_EXP);
	}
	
	public static int GetMensLoveRate(MensId id)
	{
		return PlayerPrefs.GetInt(LOVERATE+"_"+id);
	}
	
	public static void LaunchCountUp()
	{
		PlayerPrefs.SetInt(LAUNCH_COUNT, GetLaunchCount()+1);
	}
	
	public static bool IsFirstLaunch()
	{
		// Stays true until LaunchCountUp has run once.
		return PlayerPrefs.GetInt(LAUNCH_COUNT)==0 ? true : false;
	}
	
	public static void SetIsDoneHowTo()
	{
		PlayerPrefs.SetInt(IS_DONE_HOWTO_MAP, 1);
	}
	
	/// <summary>
	/// Reads the map tutorial flag; the request tutorial has its own key below.
	/// </summary>
	public static bool GetIsDoneHowTo()
	{
		return PlayerPrefs.GetInt(IS_DONE_HOWTO_MAP)==1 ? true : false;
	}
	
	public static void SetIsDoneHowToOnedari()
	{
		PlayerPrefs.SetInt(IS_DONE_HOWTO_ONEDARI, 1);		
	}
	
	public static bool GetIsDoneHowToOnedari()
	{
		return PlayerPrefs.GetInt(IS_DONE_HOWTO_ONEDARI)==1 ? true : false;
	}
	
	public static void SetIsDoneTokuten1()
	{
		PlayerPrefs.SetInt(IS_DONE_TOKUTEN_1, 1);		
	}
	
	public static bool GetIsDoneTokuten1()
	{
		return PlayerPrefs.GetInt(IS_DONE_TOKUTEN_1)==1 ? true : false;
	}
	
	public static bool IsVR()
	{
		return PlayerPrefs.GetInt(VR_MODE)==1 ? true : false;
	}

	public static void SetVREnable()
	{
		PlayerPrefs.SetInt(VR_MODE, 1 );
	}
	
	public static void SetVRDisable()
	{
		PlayerPrefs.SetInt(VR_MODE, 0 );
	}
	
	public static bool SetHighScore(int score)
	{
		// Only a strictly higher score is stored; because the default is 0, a first score of 0 or
		// less returns false.
		if(PlayerPrefs.GetInt(HIGH_SCORE)<score)
		{
			PlayerPrefs.SetInt(HIGH_SCORE, score);
			return true;
		}else{
			return false;
		}
	}
	
	public static bool LangJpn()
	{
		if(Application.systemLanguage==SystemLanguage.Japanese)
		{
			return true;
		}else{
			return false;
		}
	}

	public static bool LangChnTradit()
	{
		// Every Chinese variant counts, simplified included.
		if(Application.systemLanguage==SystemLanguage.ChineseTraditional || Application.systemLanguage==SystemLanguage.Chinese || Application.systemLanguage==SystemLanguage.ChineseSimplified)
		{
			return true;
		}else{
			return false;
		}
	}

	/// <summary>
	/// Every language other than Japanese gets the English labels.
	/// </summary>
	public static string Translate_FavoriteType(EquipItemManager.FashionType favType, bool isShowTotalFashionValue = false)
	{
		if(StatusManager.LangJpn())
		{
			switch(favType)
			{
			case EquipItemManager.FashionType.Cool:
				return "クールビューティー系";
			case EquipItemManager.FashionType.Girly:
				return "ゆるふわガーリー系";
			case EquipItemManager.FashionType.Sexy:
				return "セクシー/ゴージャス系";
			default:
				// Any type other than the three named ones lands here. isShowTotalFashionValue shows dashes
				// instead of the catch-all label.
				if(isShowTotalFashionValue)
				{
					return "-------";
				}else{
					return "オールマイティ";
				}
			}
		}else{
			switch(favType)
			{
			case EquipItemManager.FashionType.Cool:
				return "Cool Beauty";
			case EquipItemManager.FashionType.Girly:
				return "Girly / Kawaii";
			case EquipItemManager.FashionType.Sexy:
				return "Gorgeous / Sexy";
			default:
				if(isShowTotalFashionValue)
				{
					return "-------";
				}else{
					return "Anything OK!";
				}
			}
		}

	}

	public static int GetHighScore()
	{
		return PlayerPrefs.GetInt(HIGH_SCORE);
	}


	
	public static void Set_3StarsGet() 
	{
	}
	
	public static int GetLaunchCount()
	{
		return PlayerPrefs.GetInt(LAUNCH_COUNT);
	}
	
	public static int GetMoney()
	{
		return PlayerPrefs.GetInt(MONEY);
	}
	
	public static void IncreaseMoney(int val)
	{
		PlayerPrefs.SetInt(MONEY, GetMoney()+val);
	}
	
	public static void DecreaseMoney(int val)
	{
		PlayerPrefs.SetInt(MONEY, GetMoney()-val);
	}
	
	public static int GetTotalEarnMoney()
	{
		return PlayerPrefs.GetInt(TOTAL_EARN_MONEY);
	}

	/// <summary>
	/// The lifetime total has its own key; IncreaseMoney doesn't touch it, so it changes only
	/// through this method.
	/// </summary>
	public static void IncreaseTotalEarnMoney(int val)
	{		
		PlayerPrefs.SetInt(TOTAL_EARN_MONEY, GetTotalEarnMoney()+val);
	}
}

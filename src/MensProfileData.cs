/*
 * Holds one man's profile: fixed data such as name, job, difficulty and reply texts, plus state
 * kept across sessions. The earn flag, earn completion time and love-rate decrease time are stored
 * in PlayerPrefs under key strings held on the instance, and the love rate lives in StatusManager
 * under MensId. The Is* properties compare stored times with the clock: a time counts as reached
 * once it is now or past, and an empty one counts as not set. Keys, MensId and MaxLoveRate must be
 * assigned before the stored-state properties are read or written.
 */
using System;

using UnityEngine;

using UnityEngine.UI;



/// <summary>
/// IsEarnDateEmpty, IsEarnReady, IsLoveRateMax, IsLoveRateDecreaseStart and NegativeMessage are
/// read-only in this contract; the class adds a setter only to NegativeMessage.
/// </summary>
interface IProfile
{

    
    MensId
        MensId
    {
        set; get;
    }

    GameObject
        CharObject
    {
        set; get;
    }

    Sprite
        ProfileImage
    {
        set; get;
    }


    string
        Name
    {
        set;
        get;
    }


    string
        Job
    {
        set;
        get;
    }

    int
        Difficulty
    {
        set;
        get;
    }

    int
        NeedLevel
    {
        set;
        get;
    }

    int
        MaxExp
    {
        set;
        get;
    }


    string
        FavoriteFashonTypeName
    {
        set;
        get;
    }


    EquipItemManager.FashionType
        FavoriteFashonType
    {
        set;
        get;
    }

    int
        NeedFavoriteValueForInvite
    {
        set;
        get;
    }

    int
        MaxLoveRate
    {
        set;
        get;
    }


    int
        LoveRate
    {
        set;
        get;
    }


    bool
        EarnGet
    {
        set;
        get;
    }

    bool
        IsEarnComplete
    {
        set;
        get;
    }

    bool
        IsEarnDateEmpty
    {
        get;
    }

    bool
        IsEarnReady
    {
        get;
    }

    bool
        IsLoveRateMax
    {
        get;
    }




    string
        LoveRateDecreaseDateTimeKey
    {
        set;
        get;
    }
    

    string
        LoveRateDecreaseDateTime
    {
        set;
        get;
    }

    bool
        IsLoveRateDecreaseStart
    {
        get;
    }


    int
        LoveRateDecreaseInterval
    {
        set;
        get;
    }




    string
        EarnCompleteDateTimeKey
    {
        set;
        get;
    }

    string
        EarnGetKey
    {
        set;
        get;
    }


    string 
        EarnCompleteDateTime
    {
        set;
        get;
    }


    int
        EarnInterval
    {
        set;
        get;
    }




    string 
        PositiveMessage
    {
        set;
        get;
    }

    string
        PositiveButMessage
    {
        set;
        get;
    }

    string 
        NegativeMessage
    {
        get;
    }


    int
        MonthlyIncome
    {
        set;
        get;
    }

    int
        MaxPrice
    {
        set;
        get;
    }




    string
        GreetingPositiveReply
    {
        set;
        get;
    }

    string
        EarnWaitReply
    {
        set;
        get;
    }

    string
        GreetingNegativeReply
    {
        set;
        get;
    }

    string
        SuccessReply
    {
        set;
        get;
    }

    string
        FailReply
    {
        set;
        get;
    }

    string
        LessLoveRateReply
    {
        set;
        get;
    }

    string
        PositiveReply
    {
        set;
        get;
    }
}




/// <summary>
/// Most members are auto-properties; only those with bodies read or write PlayerPrefs or
/// StatusManager.
/// </summary>
public class MensProfileData : MonoBehaviour , IProfile
{
    /// <summary>
    /// Backs FavoriteFashonType; favoriteFashonTypeName backs the name and is overwritten whenever
    /// the type is set.
    /// </summary>
    protected EquipItemManager.FashionType
                                favoriteFashonType;

    protected string
                                favoriteFashonTypeName;
    

    protected bool
                                earning;


    #region 共通データ

    public MensId
        MensId
    {
        get; set;
    }

    public GameObject
        CharObject
    {
        get; set;
    }


    public Sprite
        ProfileImage
    {
        get; set;
    }


    public string
        Name
    {
        get; set;
    }


    public string
        Job
    {
        get; set;
    }



    public int
        Difficulty
    {
        get; set;
    }


    public int
        NeedLevel
    {
        get; set;
    }


    public int
        MaxExp
    {
        get; set;
    }


    public string
        FavoriteFashonTypeName
    {

        set
        {
            this.favoriteFashonTypeName = value;

        }

        get
        {
            return this.favoriteFashonTypeName;
        }
    }


    public EquipItemManager.FashionType
        FavoriteFashonType
    {

        // Setting the type also replaces the name with StatusManager's translation, so any name
        // set earlier is lost; set FavoriteFashonTypeName afterwards to keep a custom one.
        set
        {
            this.favoriteFashonType = value;

            this.favoriteFashonTypeName = StatusManager.Translate_FavoriteType(
                                                                value , 
                                                            isShowTotalFashionValue : false
                                                            );
        }

        get
        {
            return this.favoriteFashonType;
        }
    }


    public int
        NeedFavoriteValueForInvite
    {
        get; set;
    }


    public int
        MaxLoveRate
    {
        get; set;
    }
    
    public int
        LoveRate
    {
        // Not stored here: writes go to StatusManager under MensId with the current MaxLoveRate
        // passed along, so both must be set first.
        set
        {
            StatusManager.SetMensLoveRate(this.MensId, value, this.MaxLoveRate);
        }

        get
        {
            return StatusManager.GetMensLoveRate(this.MensId);
        }
    }


    public bool
        EarnGet
    {
        set
        {
            // Stored as 1 or 0; GetInt returns 0 for a missing key, so the flag reads false until
            // it is first set.
            PlayerPrefs.SetInt(this.EarnGetKey, value ? 1 : 0);

        }

        get
        {
            return PlayerPrefs.GetInt(this.EarnGetKey) == 1 ? true : false;
        }
    }


    public bool
        IsEarnComplete
    {

        set
        {
            this.earning = value;
        }

        get
        {
            // With no completion time stored, earning is never complete, and DateTime.Parse never
            // sees an empty string.
            if (this.IsEarnDateEmpty == true)
            {
                return false;
            }

            // True once the saved completion time is now or past. The stored string is written in the
            // round-trip format, which DateTime.Parse reads under any culture.
            return (DateTime.Parse(this.EarnCompleteDateTime) - DateTime.Now).TotalMinutes <= 0;
        }
    }


    public bool
        IsEarnDateEmpty
    {
        get
        {

            // PlayerPrefs.GetString returns an empty string for a missing key, so an unset key
            // reads as empty.
            return string.IsNullOrEmpty(this.EarnCompleteDateTime);

        }
    }


    public bool
    IsEarnReady
    {

        get
        {


            // True when the love rate has reached MaxLoveRate and either no completion time is
            // stored or the stored time has passed and EarnGet is set. Example: with MaxLoveRate
            // 100, LoveRate 100 and an empty date gives true; the same rates with a completion
            // time an hour ahead give false whatever EarnGet holds; LoveRate 90 always gives
            // false.
            return (this.IsEarnComplete == true && this.EarnGet == true &&
                        (this.MaxLoveRate <= this.LoveRate)
                    )
                    ||
                    (this.MaxLoveRate <= this.LoveRate  &&  this.IsEarnDateEmpty == true);

        }
    }


    public bool
        IsLoveRateMax
    {
        get
        {

            // Uses <=, so a rate above MaxLoveRate also counts as full.
            return (this.MaxLoveRate <= this.LoveRate);

        }
    }




    public string
        LoveRateDecreaseDateTimeKey
    {
        get; set;
    }


    public string
        LoveRateDecreaseDateTime
    {
        set
        {
            // Stored under LoveRateDecreaseDateTimeKey, which must be set before this property is
            // used.
            PlayerPrefs.SetString(this.LoveRateDecreaseDateTimeKey, value);

        }

        get
        {
            return PlayerPrefs.GetString(this.LoveRateDecreaseDateTimeKey);
        }
    }


    public bool
        IsLoveRateDecreaseStart
    {
        get
        {
            // An unset time means no decrease is scheduled. Otherwise this is true once the stored
            // time is reached; a string DateTime.Parse cannot read throws FormatException.
            if(string.IsNullOrEmpty( this.LoveRateDecreaseDateTime ))
            {
                return false;
            }

            return (DateTime.Parse(this.LoveRateDecreaseDateTime) - DateTime.Now).TotalMinutes <= 0;
        }
    }




    public int
        LoveRateDecreaseInterval
    {
        get; set;
    }




    /// <summary>
    /// These keys name this man's PlayerPrefs entries; two profiles with the same keys read and
    /// write the same stored state.
    /// </summary>
    public string
        EarnCompleteDateTimeKey
    {
        get; set;
    }

    public string
        EarnGetKey
    {
        get; set;
    }

    public string
        EarnCompleteDateTime
    {
        set
        {

            // Written under EarnCompleteDateTimeKey; IsEarnComplete parses this value, so it must
            // be a date string DateTime.Parse accepts.
            PlayerPrefs.SetString(this.EarnCompleteDateTimeKey, value);
        }

        get
        {
            return PlayerPrefs.GetString(this.EarnCompleteDateTimeKey);
        }
    }


    public int
        EarnInterval
    {
        get; set;
    }



    public string
        PositiveMessage
    {
        get; set;
    }


    public string
        PositiveButMessage
    {
        get; set;
    }

    public string 
        NegativeMessage
    {
        get; set;
    }





    public int
        MonthlyIncome
    {
        get; set;
    }

    public int
        MaxPrice
    {
        set; get;
    }



    public string
        GreetingPositiveReply
    {
        get; set;
    }


    public string
        EarnWaitReply
    {
        get; set;
    }


    public string
        GreetingNegativeReply
    {
        set; get;
    }


    public string
        SuccessReply
    {
        set; get;
    }


    public string
        FailReply
    {
        set; get;
    }


    public string
        LessLoveRateReply
    {
        set; get;
    }


    public string
        PositiveReply
    {
        set; get;
    }


    #endregion


}

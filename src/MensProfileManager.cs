/*
 * Builds and holds the profile records of five male characters, combining inspector-assigned
 * sprites and character objects with fixed tuning numbers, text chosen by StatusManager.LangJpn(),
 * and the love rate read from StatusManager. Awake fills a cached five-entry array once.
 * GetAllProfileDatas, GetMensProfileDatas and SetLoveRateDecreaseDateTime work on those cached
 * instances. The three group getters call the same CreateProfile methods again, split as Man1,
 * Man2–Man3 and Man4–Man5, so the profile screen gets new objects. Each CreateProfile method sets
 * the same fields in the same order, and only the values differ.
 */
using UnityEngine;

public class MensProfileManager : MonoBehaviour
{


    /// <summary>
    /// CreateProfile_ManN copies each image and object pair into the matching profile; an
    /// unassigned slot leaves that profile's ProfileImage or CharObject null.
    /// </summary>
    [SerializeField] private Sprite image_Man1;
    [SerializeField] private GameObject go_Man1;
    [SerializeField] private Sprite image_Man2;
    [SerializeField] private GameObject go_Man2;
    [SerializeField] private Sprite image_Man3;
    [SerializeField] private GameObject go_Man3;
    [SerializeField] private Sprite image_Man4;
    [SerializeField] private GameObject go_Man4;
    [SerializeField] private Sprite image_Man5;
    [SerializeField] private GameObject go_Man5;

    /// <summary>
    /// Awake fills indices 0–4 with Man1–Man5 in that order, and GetMensProfileDatas relies on this
    /// order when it indexes by the MensId value. The array is null until Awake has run.
    /// </summary>
    private MensProfileData[] profiles;

    /// <summary>
    /// Prefixes for per-character storage keys. Each CreateProfile appends its MensId, and
    /// concatenating an enum writes its name, so Man1 gets "LatestMeetTime_Man1". The keys stay
    /// distinct only while each profile has its own MensId.
    /// </summary>
    private const string KEY_LATESTMEET_DATETIME = "LatestMeetTime_";
    private const string KEY_EARN_GET = "EarnGet_";
    private const string KEY_EARN_STARTTIME = "EarnStartTime_";



    // Use this for initialization
    void Awake()
    {
        // Language text and love rates are read once, at this moment, for the cached profiles;
        // this class never refreshes them afterwards.
        profiles = new MensProfileData[5];
        profiles[0] = this.CreateProfile_Man1();
        profiles[1] = this.CreateProfile_Man2();
        profiles[2] = this.CreateProfile_Man3();
        profiles[3] = this.CreateProfile_Man4();
        profiles[4] = this.CreateProfile_Man5();
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// プロフィール情報取得
    /// </summary>
    /// <returns>The all profile datas.</returns>
    public MensProfileData[] GetAllProfileDatas()
    {
        // Returns the cached array itself, not a copy, so a caller that changes an element or its
        // fields changes what every later caller sees.
        return this.profiles;
    }

    /// <summary>
    /// プロフィール情報取得
    /// </summary>
    /// <returns>The men profile data.</returns>
    /// <param name="id">Identifier.</param>
    public MensProfileData GetMensProfileDatas(MensId id)
    {
        // The enum's integer value is used directly as the array index, so it must be 0–4; any
        // other value throws IndexOutOfRangeException.
        return this.profiles[(int)id];
    }

    /// <summary>
    /// ブロックA
    /// </summary>
    public MensProfileData[] GetProfileData_GroupA()
    {
        // Builds fresh profiles on each call instead of returning entries from the profiles array.
        // Only what the profiles save (LoveRate, the earn flag and dates) is shared with the
        // cached ones.
        return new MensProfileData[] {
            CreateProfile_Man1()
        };
    }

    /// <summary>
    /// ブロックB
    /// </summary>
    public MensProfileData[] GetProfileData_GroupB()
    {
        // Man2 comes first, so ProfileSetter, which starts at index 0, shows Man2 when this group
        // opens.
        return new MensProfileData[] {
            CreateProfile_Man2(),
            CreateProfile_Man3()
        };
    }


    /// <summary>
    /// ブロックC
    /// </summary>
    public MensProfileData[] GetProfileData_GroupC()
    {
        // Ordered by required level: Man4 (NeedLevel 15) comes before Man5 (NeedLevel 20).
        return new MensProfileData[] {
            CreateProfile_Man4(),
            CreateProfile_Man5()
        };
    }


    /// <summary>
    /// Stores when this man's next love-rate drop is due: now plus LoveRateDecreaseInterval
    /// minutes, so an interval of 180 at 12:00 gives 15:00. Only the cached profile in the profiles
    /// array is updated; objects already returned by the group getters are separate instances.
    /// </summary>
    public void SetLoveRateDecreaseDateTime(MensId id)
    {
        // Written in the round-trip format, which DateTime.Parse reads back under any culture.
        this.GetMensProfileDatas(id).LoveRateDecreaseDateTime = System.DateTime.Now.AddMinutes(this.GetMensProfileDatas(id).LoveRateDecreaseInterval).ToString("o");
    }




    /// <summary>
    /// 基本プロフィール情報を作成して返却する
    /// </summary>
    private MensProfileData CreateProfile_Man1()
    {
        // Each call allocates a new object, so two calls give two independent profiles that share
        // only the sprite and character object references.
        MensProfileData p = new MensProfileData();

        p.MensId = MensId.Man1;
        p.ProfileImage = this.image_Man1;
        p.CharObject = this.go_Man1;

        // 選択画面情報
        p.Name = StatusManager.LangJpn() ? "リョウヘイ" : "Ryohei";
        p.Job = StatusManager.LangJpn() ? "飲食店アルバイト" : "Part-time job";
        // ProfileSetter.Approach decides an invitation using only NeedLevel and the fashion type
        // and threshold set below.
        p.Difficulty = 1;
        p.NeedLevel = 1;
        p.MaxExp = 50;


        // Key that holds the due time of the next love-rate drop; the MensId suffix keeps it
        // distinct per man.
        p.LoveRateDecreaseDateTimeKey = KEY_LATESTMEET_DATETIME + p.MensId;
        p.LoveRateDecreaseInterval = 180;   // 3時間に1メロメロ度－

        // お小遣いゲット設定
        p.EarnGetKey = KEY_EARN_GET + p.MensId;
        p.EarnCompleteDateTimeKey = KEY_EARN_STARTTIME + p.MensId;
        p.EarnInterval = 10;

        // 誘い文句
        p.FavoriteFashonType = EquipItemManager.FashionType.Girly;
        // ProfileSetter requires the player's Girly value to be at least this and the player's
        // level to be at least NeedLevel. Girly 6 fails and Girly 7 passes.
        p.NeedFavoriteValueForInvite = 7;
        // Displayed beside the current LoveRate on the profile screen.
        p.MaxLoveRate = 100;
        // Shown when both the level and fashion tests pass. PositiveButMessage is shown when only
        // the level passes, and NegativeMessage when the level fails, whatever the fashion value.
        p.PositiveMessage = StatusManager.LangJpn() ? "キミからの誘いであれば、俺はいつでも大歓迎だよ！" : "Sure thing!";
        p.PositiveButMessage = StatusManager.LangJpn() ? "イイね！すぐに行こう！\nその前にファッションは可愛い系のものに着替えてきてね！" : "Yes, Let's Go! But You should do make up more Girly before date with me.";
        p.NegativeMessage = StatusManager.LangJpn() ? "ごめんね。今日は体調が悪いから、ちょっと遠慮するよ…。" : "No Thanks.";


        // メロメロ度加算
        p.LoveRate = StatusManager.GetMensLoveRate(p.MensId);
        // ProfileSetter shows this in its difficulty field with thousands separators, so 150000
        // becomes "150,000" followed by StatusManager.MONEY_UNIT.
        p.MonthlyIncome = 150000;

        // 請求金額MAX
        p.MaxPrice = 5000;

        // ご飯へ誘う
        p.GreetingPositiveReply = StatusManager.LangJpn() ? "やあ！ハニー！！\nなにか俺に用事かな？！" : "Hi! What happen?\nCan I help you?";
        p.GreetingNegativeReply = StatusManager.LangJpn() ? "急にどうしたの？\nちょっとバイトで忙しいんだけど…。" : "What happen??";

        // 支払い成功のとき
        p.SuccessReply = StatusManager.LangJpn() ? "OK、いいよ！\nじゃあ、僕が支払いしておくよ！" : "OK! I will pay.";

        // 支払が発生し、今回は無料の場合
        p.EarnWaitReply = StatusManager.LangJpn() ? "全然OKだよ！気にしないで！今お金の準備してるから、待っててね！" : "Sorry, Please wait for prepare money.";
        p.PositiveReply = StatusManager.LangJpn() ? "じゃあ、俺に任せてよ！\nお金を用意するから待ってて！" : "OK! I will pay.\nPlease wait for prepare money.";
        p.FailReply = StatusManager.LangJpn() ? "ごめん！ちょっとこれからバイトなんだよ！\nまたね！" : "Sorry, I'm busy now.\nSee you.";


        // お財布からお金が足りない場合
        p.LessLoveRateReply = StatusManager.LangJpn() ? "ごめん、ちょっと今は金欠なんだ。\nキミのためにバイト頑張るからね！！。" : "Sorry, My money is short.\nSee you next time.";


        // The caller decides where the result is kept: the cached array in Awake, or a fresh group
        // array.
        return p;
    }

    /// <summary>
    /// 基本プロフィール情報を作成して返却する
    /// </summary>
    private MensProfileData CreateProfile_Man2()
    {
        // Same field layout as CreateProfile_Man1, with a higher level requirement and a Sexy
        // fashion threshold.
        MensProfileData p = new MensProfileData();

        p.MensId = MensId.Man2;
        p.ProfileImage = this.image_Man2;
        p.CharObject = this.go_Man2;


        // 選択画面情報
        p.Name = StatusManager.LangJpn() ? "ボビー" : "Bob";
        p.Job = StatusManager.LangJpn() ? "カーディーラー" : "Car sales";
        p.Difficulty = 2;
        p.NeedLevel = 5;
        p.MaxExp = 100;


        p.LoveRateDecreaseDateTimeKey = KEY_LATESTMEET_DATETIME + p.MensId;
        p.LoveRateDecreaseInterval = 180;   // 3時間に1メロメロ度－

        // お小遣いゲット設定
        p.EarnGetKey = KEY_EARN_GET + p.MensId;
        p.EarnCompleteDateTimeKey = KEY_EARN_STARTTIME + p.MensId;
        p.EarnInterval = 90;

        // 誘い文句
        p.FavoriteFashonType = EquipItemManager.FashionType.Sexy;
        // With level 5 or more but a Sexy value of 19, the player sees PositiveButMessage instead
        // of PositiveMessage.
        p.NeedFavoriteValueForInvite = 20;
        p.MaxLoveRate = 250;
        p.PositiveMessage = StatusManager.LangJpn() ? "いいね、もちろんOKだ！！\nさぁ、今すぐ行こう！！": "Yes, I am willing to go.";
        p.PositiveButMessage = StatusManager.LangJpn() ? "いいね、もちろんOKだ！今すぐ行こう！\nって言いたいところだが、もうちょっとセクシーなファッションでお願いするよ。" : "Yes, Let's Go! But You should do make up more sexy before date with me.";
        p.NegativeMessage = StatusManager.LangJpn() ? "俺のタイプじゃないし…。\nちょっと無理だね。" : "You are Not My Type. \nBye Bye!";


        // メロメロ度加算
        p.LoveRate = StatusManager.GetMensLoveRate(p.MensId);
        // Displays as "300,000".
        p.MonthlyIncome = 300000;
        // 請求金額MAX
        p.MaxPrice = 15000;

        // ご飯へ誘う
        p.GreetingPositiveReply = StatusManager.LangJpn() ? "よう、お嬢さん！\n何かあった！？" : "Hi! What happen?\nCan I help you?";
        p.GreetingNegativeReply = StatusManager.LangJpn() ? "え？何か用事？？\n忙しいから、また今度にしてくれ。" : "What's up?";

        // 支払い成功のとき
        p.SuccessReply = StatusManager.LangJpn() ? "ああ、そういうことか！\nいいよ、俺に任せときな！" : "OK! I will pay.";


        // 支払が発生し、今回は無料の場合
        p.EarnWaitReply = StatusManager.LangJpn() ? "そんなの余裕だよ！急いで用意するから、ちょっと待ってて！" : "Sorry, Please wait for prepare money.";
        p.PositiveReply = StatusManager.LangJpn() ? "いいよ、俺に任せときな！金を用意するから待っててくれ。" : "OK! I will pay.\nPlease wait.";
        p.FailReply = StatusManager.LangJpn() ? "ちょっと急用を思い出した！\n俺は忙しいんだ！" : "No way! What are you saying!?";


        // お財布からお金が足りない場合
        p.LessLoveRateReply = StatusManager.LangJpn() ? "すまん、ちょっと今は金欠なんだ。\nまた今度遊びに行こうぜ！" : "Sorry, My money is short.\nSee you next time.";


        return p;
    }

    /// <summary>
    /// 基本プロフィール情報を作成して返却する
    /// </summary>
    private MensProfileData CreateProfile_Man3()
    {
        MensProfileData p = new MensProfileData();

        p.MensId = MensId.Man3;
        p.ProfileImage = this.image_Man3;
        p.CharObject = this.go_Man3;


        // 選択画面情報
        p.Name = StatusManager.LangJpn() ? "スミス" : "Smith";
        p.Job = StatusManager.LangJpn() ? "ＩＴエンジニア" : "IT Engineer";
        p.Difficulty = 3;
        p.NeedLevel = 10;
        p.MaxExp = 150;


        p.LoveRateDecreaseDateTimeKey = KEY_LATESTMEET_DATETIME + p.MensId;
        p.LoveRateDecreaseInterval = 120;   // 2時間に1メロメロ度－

        // お小遣いゲット設定
        p.EarnGetKey = KEY_EARN_GET + p.MensId;
        p.EarnCompleteDateTimeKey = KEY_EARN_STARTTIME + p.MensId;
        p.EarnInterval = 240;

        // 誘い文句
        p.FavoriteFashonType = EquipItemManager.FashionType.Cool;
        // He needs a Cool value of at least 35 together with level 10; Man3 is the only profile
        // that uses Cool.
        p.NeedFavoriteValueForInvite = 35;
        p.MaxLoveRate = 350;
        p.PositiveMessage = StatusManager.LangJpn() ? "誘ってくれてありがとう！\nエスコートは任せてくれ！" : "Yes, I am willing to go.";
        p.PositiveButMessage = StatusManager.LangJpn() ? "誘ってくれてありがとう！すぐ行きたいところだけれど、もうちょっとクールなファッションが嬉しいな。" : "Yes, Let's Go! But You should do make up more CoolBeauty before date with me.";
        p.NegativeMessage = StatusManager.LangJpn() ? "僕は仕事が忙しいんだ。\nまたの機会にしてくれ...。" : "I'm busy. Sorry.";


        // メロメロ度加算
        p.LoveRate = StatusManager.GetMensLoveRate(p.MensId);
        p.MonthlyIncome = 500000;
        // 請求金額MAX
        p.MaxPrice = 35000;

        // ご飯へ誘う
        p.GreetingPositiveReply = StatusManager.LangJpn() ? "やあ！どうしたんだい？\n何かお困りかな？？" : "Hi! What happen?\nCan I help you?";
        p.GreetingNegativeReply = StatusManager.LangJpn() ? "え？また次にして欲しいな。\n結構忙しいんだ。" : "Suddenly What's up?";

        // 支払い成功のとき
        p.SuccessReply = StatusManager.LangJpn() ? "支払い？もちろんOKさ！\n支払いは僕に任せて！" : "OK! I will pay.";


        // 支払が発生し、今回は無料の場合
        p.EarnWaitReply = StatusManager.LangJpn() ? "いやいや、寧ろ頼ってもらえて嬉しいよ！もう少しで用意できるから待っててね。" : "Sorry, Please wait for prepare money.";
        p.PositiveReply = StatusManager.LangJpn() ? "それは僕に任せてよ！\nお金を準備するから待っててね。" : "OK! I will pay.\nPlease wait for prepare money.";
        p.FailReply = StatusManager.LangJpn() ? "今は仕事が忙しいんだ。\nまた今度にしてくれ。" : "I'm busy now.\nSee you Next.";


        // お財布からお金が足りない場合
        p.LessLoveRateReply = StatusManager.LangJpn() ? "ごめんね、ちょっと今は厳しい状況なんだ。\nまた一緒に出掛けようね！" : "Sorry, My money is short.\nSee you next time.";


        return p;
    }

    /// <summary>
    /// 基本プロフィール情報を作成して返却する
    /// </summary>
    private MensProfileData CreateProfile_Man4()
    {
        MensProfileData p = new MensProfileData();

        p.MensId = MensId.Man4;
        p.ProfileImage = this.image_Man4;
        p.CharObject = this.go_Man4;


        // 選択画面情報
        p.Name = StatusManager.LangJpn() ? "ダラーローン" : "Dollar Roan";
        p.Job = StatusManager.LangJpn() ? "金融屋" : "Moneylenders";
        p.Difficulty = 4;
        p.NeedLevel = 15;
        p.MaxExp = 300;


        p.LoveRateDecreaseDateTimeKey = KEY_LATESTMEET_DATETIME + p.MensId;
        // This interval is not a whole number of hours: 190 minutes.
        p.LoveRateDecreaseInterval = 190;

        // お小遣いゲット設定
        p.EarnGetKey = KEY_EARN_GET + p.MensId;
        p.EarnCompleteDateTimeKey = KEY_EARN_STARTTIME + p.MensId;
        p.EarnInterval = 480;

        // 誘い文句
        p.FavoriteFashonType = EquipItemManager.FashionType.Sexy;
        // Same fashion type as Man2 but with a threshold of 50, more than twice Man2's 20.
        p.NeedFavoriteValueForInvite = 50;
        p.MaxLoveRate = 400;
        p.PositiveMessage = StatusManager.LangJpn() ? "おう、パァーっと行こうぜ！\n今日は思いっきり楽しもうや！" : "Alright! Let's Go! \nLet's Enjoy today!";
        p.PositiveButMessage = StatusManager.LangJpn() ? "おう、パァーっと行きたいところだが、俺の好みじゃねえな！\nもうちょっとセクシーな格好にしてくれよー！" : "Yes, Let's Go! But You should do make up more Sexy before date with me.";
        p.NegativeMessage = StatusManager.LangJpn() ? "俺と遊べるほどのルックスじゃねぇな！\nもっとお洒落して出直してきな！" : "You are Not My Fever!\nTry again.";


        // メロメロ度加算
        p.LoveRate = StatusManager.GetMensLoveRate(p.MensId);
        // Displays as "1,000,000".
        p.MonthlyIncome = 1000000;
        // 請求金額MAX
        p.MaxPrice = 70000;

        // ご飯へ誘う
        p.GreetingPositiveReply = StatusManager.LangJpn() ? "おう、どうした？\n何か問題発生か？" : "Hi! What happen?\nCan I help you?";
        p.GreetingNegativeReply = StatusManager.LangJpn() ? "おいおい、どうした急に？\n今は取り込み中だぞ。" : "What's happen?\nI'm busy now.";

        // 支払い成功のとき
        p.SuccessReply = StatusManager.LangJpn() ? "おう、大丈夫だ！！\n支払いは俺に任せとけ！" : "OK! I will pay.";


        // 支払が発生し、今回は無料の場合
        p.EarnWaitReply = StatusManager.LangJpn() ? "お安い御用よ！これからもうひと仕事してくるから、楽しみに待っててくれ！" : "Sorry, Please wait for prepare money.";
        p.PositiveReply = StatusManager.LangJpn() ? "金のことは俺に任せとけ！\nちょっくらお金を取ってくるわ。" : "OK! I will pay.\nI prepare money.";
        p.FailReply = StatusManager.LangJpn() ? "おいおい、俺に買えってか？！\nふざけんじゃねーよ！！" : "Are you serious!?\nI'm busy!!";


        // お財布からお金が足りない場合
        p.LessLoveRateReply = StatusManager.LangJpn() ? "悪いが、今はちょっと金欠中だ。\n取り立てを頑張ってくるわ。" : "Sorry, My money is short.\nSee you next time.";


        return p;
    }

    /// <summary>
    /// 基本プロフィール情報を作成して返却する
    /// </summary>
    private MensProfileData CreateProfile_Man5()
    {
        MensProfileData p = new MensProfileData();

        p.MensId = MensId.Man5;
        p.ProfileImage = this.image_Man5;
        p.CharObject = this.go_Man5;


        // 選択画面情報
        p.Name = StatusManager.LangJpn() ? "ジョーダン" : "Jordan";
        p.Job = StatusManager.LangJpn() ? "株トレーダー" : "Trader";
        p.Difficulty = 5;
        p.NeedLevel = 20;
        p.MaxExp = 450;


        p.LoveRateDecreaseDateTimeKey = KEY_LATESTMEET_DATETIME + p.MensId;
        // 310 minutes is 5 hours 10 minutes between love-rate drops, the longest of the five
        // intervals (180, 180, 120, 190, 310).
        p.LoveRateDecreaseInterval = 310;

        // お小遣いゲット設定
        p.EarnGetKey = KEY_EARN_GET + p.MensId;
        p.EarnCompleteDateTimeKey = KEY_EARN_STARTTIME + p.MensId;
        p.EarnInterval = 720;

        // 誘い文句
        p.FavoriteFashonType = EquipItemManager.FashionType.Girly;
        // Highest threshold of the five: Girly at least 60, together with level 20.
        p.NeedFavoriteValueForInvite = 60;
        p.MaxLoveRate = 500;
        p.PositiveMessage = StatusManager.LangJpn() ? "いいね！もちろんOKだよ！\n何でもキミの好きな所でいいよ！" : "Yes, Let's Go! Let's Fun!";
        p.PositiveButMessage = StatusManager.LangJpn() ? "いいね！もちろんOKだよ！って言いたいところだけど、もうちょっと可愛いファッションにしてくれないかな？！" : "Yes, Let's Go! But You should do make up more Girly before date with me.";
        p.NegativeMessage = StatusManager.LangJpn() ? "俺はトレードで大忙しなんだ。\nキミの相手をしている暇はないな。" : "I busy now. Try again.";


        // メロメロ度加算
        p.LoveRate = StatusManager.GetMensLoveRate(p.MensId);
        // Displays as "2,500,000".
        p.MonthlyIncome = 2500000;
        // 請求金額MAX
        p.MaxPrice = 100000;

        // ご飯へ誘う
        p.GreetingPositiveReply = StatusManager.LangJpn() ? "やあ、どうしたん？\n俺に頼みごとかい？？" : "Hi! What happen?\nCan I help you?";
        p.GreetingNegativeReply = StatusManager.LangJpn() ? "トレードが忙しくて、キミとあまり話す暇はないんだよ。" : "What's happen?I'm busy now.";

        // 支払い成功のとき
        p.SuccessReply = StatusManager.LangJpn() ? "え！？そんなこと？？\nもちろん俺が支払わせて頂くよ♪" : "OK! I will pay.";

        // 支払が発生し、今回は無料の場合
        p.EarnWaitReply = StatusManager.LangJpn() ? "キミはお金のことを心配してなくていいよ！もうちょっとで準備できるから楽しみにしててよ♪" : "Sorry, Please wait for prepare money.";
        p.PositiveReply = StatusManager.LangJpn() ? "そんなの俺に任せてよ\nちょっと株式を現金化してくるね！" : "OK! I will pay.\nI exchange stock for money.";
        p.FailReply = StatusManager.LangJpn() ? "今はデカいトレードしてて、\nキミに使えるお金はないな。" : "Now I'm doing Big trading!\nSo I can't.";


        // お財布からお金が足りない場合
        p.LessLoveRateReply = StatusManager.LangJpn() ? "ごめん、ちょっと今はトレードが不調なんだ。\nまた落ち着いたら遊びに行こうか。" : "Sorry, My money is short.\nSee you next time.";

        // Nothing is stored here; the reference is kept only by Awake or by the group getter that
        // called this method.
        return p;
    }
}

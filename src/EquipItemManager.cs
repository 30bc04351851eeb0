/*
 * Describes one equippable item as serializable data (name, price, equip strings, part kind,
 * numeric id and materials) and holds the enums that classify items. PartsTypes names the slot an
 * item fills. GetKindName turns a slot into a bracketed label, in Japanese or English as
 * StatusManager.LangJpn decides at call time. Each ItemID_* enum numbers the items of one kind
 * within its own block of ids. The class keeps no shared state, and its only method is static.
 */
using UnityEngine;

/// <summary>
/// Marked serializable so Unity can store instances as fields of components and in inspector lists;
/// Unity saves the public fields below and skips the private _hasItem.
/// </summary>
[System.Serializable]
public class EquipItemManager {
    /// <summary>
    /// Four style tags; All is declared first, so it is the value 0 that any field of this type
    /// starts with.
    /// </summary>
    public enum FashionType {
        All,
        Sexy,
        Girly,
        Cool,
    }

    public string Name;
    public int Price;
    public string [] Equips;
    /// <summary>
    /// Unity stores this as the enum's integer, so what a saved value means depends on the member
    /// order in PartsTypes below.
    /// </summary>
    public PartsTypes PartsType;
    /// <summary>
    /// Plain int, so nothing in the type ties it to the ItemID enum that matches PartsType.
    /// </summary>
    public int ItemId;
    public Material[] mat;

    bool _hasItem;

    /// <summary>
    /// Asks StatusManager.LangJpn on every call, so a language change shows on the next call; for
    /// example PartsTypes.Shoes gives "[Shoes]" when LangJpn returns false.
    /// </summary>
    public static string GetKindName(PartsTypes partsType) {
        switch (partsType) {
        case PartsTypes.Hat: return StatusManager.LangJpn() ? "[帽子]" : "[Hat]";
        case PartsTypes.Hair: return StatusManager.LangJpn() ? "[前髪]" : "[HairStyle Front]";
        case PartsTypes.HairBack: return StatusManager.LangJpn() ? "[後髪]" : "[HairStyle Back]";
        case PartsTypes.Upper: return StatusManager.LangJpn() ? "[衣装(上)]" : "[Tops]";
        case PartsTypes.Bottom: return StatusManager.LangJpn() ? "[衣装(下)]" : "[Bottoms]";
        case PartsTypes.Onepiece: return StatusManager.LangJpn() ? "[衣装(セットアップ)]" : "[Setup]";
        case PartsTypes.Shoes: return StatusManager.LangJpn() ? "[靴]" : "[Shoes]";
        case PartsTypes.Face: return StatusManager.LangJpn() ? "[メイク]" : "[FacialMake]";
        case PartsTypes.FaceEyeShadow: return StatusManager.LangJpn() ? "[アイシャドウ]" : "[EyeShadow]";
        case PartsTypes.FaceLip: return StatusManager.LangJpn() ? "[リップ]" : "[Lip]";
        case PartsTypes.Accessory: return StatusManager.LangJpn() ? "[アクセサリー]" : "[Accessory]";
        case PartsTypes.EyeContact: return StatusManager.LangJpn() ? "[コンタクト]" : "[EyeContact]";
        case PartsTypes.EyeWare: return StatusManager.LangJpn() ? "[アイウェア]" : "[Eyeware]";
        case PartsTypes.Eyebrow: return StatusManager.LangJpn() ? "[眉毛]" : "[Eyebrow]";
        case PartsTypes.HandBag: return StatusManager.LangJpn() ? "[ハンドバッグ]" : "[HandBag]";
        }
        // Each of the fifteen PartsTypes members has a case above, so this fallback is reached
        // only by a value cast from an int outside 0 to 14.
        return StatusManager.LangJpn() ? "[その他]" : "[Other]";
    }

    /// <summary>
    /// Members have no explicit values, so they count in declaration order from Hat = 0 to
    /// Accessory = 14 (EyeWare is 7, Face is 11). Inserting or reordering a member renumbers every
    /// later one and changes what a saved PartsType int means.
    /// </summary>
    public enum PartsTypes {
        Hat,
        Hair,
        HairBack,
        Upper,
        Bottom,
        Onepiece,
        Shoes,

        EyeWare,   // アイウェア


        HandBag,   // ハンドバッグ


        EyeContact,  // コンタクト
        Eyebrow,     // 眉


        Face,        // メイク
        FaceEyeShadow, // アイシャドウ
        FaceLip,        // リップ

        Accessory,
    }

    /// <summary>
    /// Each ItemID enum starts its own block of ids: hats at 1000, front hair 2000, back hair 3000,
    /// tops 4000, bottoms 5000, setups 6000, shoes 7000, eyebrows 8000, face make 9000, eyewear
    /// 10000, contacts 11000, bags 12000, accessories 13000, eye shadow 20000 and lips 20100. Ids
    /// of different kinds stay apart as long as each new member takes a free number in its own
    /// block.
    /// </summary>
    public enum ItemID_Hat {
        KnitCap = 1000,
        KnitCap_Black = 1001,
        KnitCap_Red = 1002,
        GroveHat = 1003,
        GroveHat_Red = 1004,
        NurseCap = 1005,
    }

    public enum ItemID_Accessory {
        Accessory1 = 13000,
    }

    /// <summary>
    /// Nine ids from 2000 to 2008, as many as the nine front-hair icon fields in EquipItemIcon; no
    /// code shown here pairs the two by position.
    /// </summary>
    public enum ItemID_HairFont
    {
        Hair_TypeA = 2000,
        Hair_TypeB = 2001,
        Hair_TypeC = 2002,
        Hair_TypeD = 2003,
        Hair_TypeE = 2004,
        Hair_TypeF = 2005,
        Hair_TypeG = 2006,
        Hair_TypeH = 2007,
        Hair_Harley = 2008,
    }
    public enum ItemID_HairBack
    {
        HairBack_Middle = 3000,
        HairBack_LongStraight = 3001,
        HairBack_Up = 3002,
        HairBack_LongWide = 3003,
        HairBack_TwinTail = 3004,
    }

    /// <summary>
    /// Gold is 11002 and Blue 11003, while EquipItemIcon declares blue before gold, so any mapping
    /// between the two must go by name, not by order.
    /// </summary>
    public enum ItemID_EyeContact {
        Eye_Brown = 11000,
        Eye_Green = 11001,
        Eye_Gold = 11002,
        Eye_Blue = 11003,
    }

    public enum ItemID_Eyebrow {
        EyeBlow_TypeA = 8000,
        EyeBlow_TypeB = 8001,
        EyeBlow_TypeC = 8002,
        EyeBlow_TypeD = 8003,
    }

    public enum ItemID_FaceMake {
        FaceMake_TypeA = 9000,
        FaceMake_TypeB = 9001,
        FaceMake_TypeC = 9002,
        FaceMake_TypeD = 9003,
    }

    /// <summary>
    /// Starts at 20100, one hundred above the eye-shadow block, so both kinds share the 20000 range
    /// and differ only from the hundreds digit. Red (20101) comes before Pink (20102).
    /// </summary>
    public enum ItemID_FaceLip {
        Lip_LightPink = 20100,
        Lip_Red = 20101,
        Lip_Pink = 20102,
        Lip_RedBig = 20103,
    }

    /// <summary>
    /// EyeShadow_None is an ordinary id, 20000, not zero, so having no eye shadow is an item with
    /// an id like the others.
    /// </summary>
    public enum ItemID_FaceEyeShadow {
        EyeShadow_None = 20000,
        EyeShadow_Black = 20001,
        EyeShadow_SkyBlue = 20002,
        EyeShadow_Purple = 20003,
    }

    /// <summary>
    /// Eight ids from 10000 to 10007; glasses and sunglasses of types A and B are interleaved by
    /// number, not grouped by type.
    /// </summary>
    public enum ItemID_Eyeware {
        GlassesTypeA_Black = 10000,
        GlassesTypeA_Red = 10001,
        GlassesTypeA_Brown = 10002,
        SunGlassesTypeA_White = 10003,
        SunGlassesTypeB_White = 10004,
        SunGlassesTypeA_Red = 10005,
        GlassesTypeB_Black = 10006,
        GlassesTypeB_Red = 10007,

    }

    /// <summary>
    /// Ids are not grouped by type: the TypeA bags are 12000, 12001, 12004 and 12005, and the TypeB
    /// bags are 12002 and 12003.
    /// </summary>
    public enum ItemID_HandBag {
        Bag_TypeA_Orange = 12000,
        Bag_TypeA_WhiteBlack = 12001,
        Bag_TypeB_Pink = 12002,
        Bag_TypeB_Green = 12003,
        Bag_TypeA_GreenPink = 12004,
        Bag_TypeA_PinkBlack = 12005,
    }

    /// <summary>
    /// Regular tops run from 4000 to 4039 without gaps. The suit and camisole entries start a
    /// separate block at 4900, so a member added after Camisole without a value would become 4905,
    /// inside that block.
    /// </summary>
    public enum ItemID_Upper {
        TShirt_Border = 4000,          // 白Ｔシャツ
        CasualJacket_A = 4001,         // ブルゾン
        CasualJacket_B = 4002,         // ハーフブルゾン
        TailoredJacket_A = 4003,       // テーラードジャケット
        Uniform = 4004,                // ユニフォーム
        Uniform_Extreme = 4005,        // ユニフォーム・エクストリーム
        NoSleeveShirt_TypeA = 4006,    // ノースリーブ
        YShirt_White = 4007,           // ｙシャツ白
        YShirt_Colorful = 4008,        // ｙシャツ_カラフル
        Cardigan_Shirt = 4009,         // 色つきカーディガン
        CutSewn_White = 4010,          // カットソー白
        Blouse_White = 4011,           // ブラウス白
        KnitSweater = 4012,            // 長袖ニット
        KnitSweaterShort = 4013,       // 半袖ニット
        TShirt_MultiBorder = 4014,     // マルチボーダー
        NoSleeveShirt_Border = 4015,   // ノースリーブ軍
        NoSleeveShirt_MultiColorBorder = 4016, // ノースリーブ軍
        Blouse_Stripe = 4017,          // ストライプ
        Blouse_Border = 4018,          // ボーダー
        Blouse_Check = 4019,           // ちぇっく
        Blouse_DotNavy = 4020,         // 白地にネイビードット
        TShirt_Pink = 4021,            // ピンクＴシャツ
        TShirt_Green = 4022,           // 緑Ｔシャツ
        TShirt_Black = 4023,           // 黒Ｔシャツ
        TShirt_Design1 = 4024,         // デザインＴシャツ
        TShirt_Design2 = 4025,         // デザインＴシャツ
        OffShoulderKnit_Border = 4026, // オフショルダー
        OffShoulderKnit_BorderRed = 4027, // オフショルダー
        CutSewn_Black = 4028,           // カットソー黒
        YShirt_Dot = 4029,           // 水玉ブラウス
        YShirt_Stripe = 4030,           // ストライプブラウス
        YShirt_Plaid = 4031,           // ちぇっくブラウス
        YShirt_Border = 4032,           // ボーダーブラウス
        YShirt_BorderWide = 4033,           // スクールブラウス
        CasualJacket_Navy = 4034,           // ブレザー
        BikiniTops_MultiColor = 4035,           // ビキニトップ
        DenimJacket_Blue = 4036,     // ジャケット
        DenimJacket_LightBlue = 4037,     // ジャケット
        DenimJacket_Black = 4038,     // ジャケット
        Jacket_SpangleBlack = 4039,
        Suits_TypeA_Gray = 4900,
        Suits_TypeB_Gray = 4901,
        Suits_TypeA = 4902,
        Suits_TypeB = 4903,
        Camisole = 4904,

    }

    /// <summary>
    /// Runs without gaps from 5000 to 5038. Two members begin with a lowercase letter
    /// (pleatedSkirt_...), so any lookup by name must match that case.
    /// </summary>
    public enum ItemID_Bottom {
        SuitsSkirt = 5000,              // タイトスカート
        ShortDenim = 5001,              // ショートデニム
        Skirt_Normal_Blue = 5002,              // プリーツスカート短い
        Skirt_Normal_Red = 5003,              // プリーツスカート短い
        HighWaistSkirt = 5004,              // ハイウエストスカート
        SkirtWithTights = 5005,              // 赤プリーツスカート
        SportPants = 5006,              // スキニーデニム
        SkinnyDenim_Colorful = 5007,              // スキニーデニム
        SkinnyDenimAnkleCut_Colorful = 5008,              // アンクルカットスキニーデニム
        HighWaistFlareSkirt_RedFlower = 5009,              // 赤色花柄フレアスカート
        HighWaistFlareSkirt_BlueFlower = 5010,              // 青色花柄フレアスカート
        FlareSkirt_Skyblue = 5011,              // 水色フレアスカート
        FlareSkirt_CrimsonRed = 5012,              // 紅色フレアスカート
        FlareSkirt_White = 5013,              // 白フレアスカート

        SuitsSkirt_Gray = 5014,              // タイトスカートグレー
        TightSkirtDesign1 = 5015,              // タイトスカート淡
        TightSkirtDesign2 = 5016,              // タイトスカートシャーベット
        TightSkirtDesign3 = 5017,              // タイトスカート花
        TightSkirtDesign4 = 5018,              // 革調タイトスカート
        TightSkirtDesign5 = 5019,              // タイトスカートチェック
        TightSkirtDesign6 = 5020,              // タイトスカートラメ
        PleatedSkirt_Design1_White = 5021,              // プリーツスカート水玉
        FlareSkirtDesign1 = 5022,              // ハイウエストフレアスカート
        SkinnyDenim_White = 5023,              // スキニーデニム
        SkinnyDenim_Black = 5024,              // スキニーデニム
        SkinnyDenim_Blue = 5025,              // スキニーデニム
        SkinnyDenim_Green = 5026,              // スキニーデニム
        SkinnyDenim_Red = 5027,              // スキニーデニム
        SkinnyDenimAnkleCut_White = 5028,            // アンクルカットスキニーデニム
        SkinnyDenimAnkleCut_Black = 5029,            // アンクルカットスキニーデニム
        SkinnyDenimAnkleCut_Blue = 5030,            // アンクルカットスキニーデニム
        SkinnyDenimAnkleCut_Green = 5031,            // アンクルカットスキニーデニム
        SkinnyDenimAnkleCut_Red = 5032,            // アンクルカットスキニーデニム
        pleatedSkirt_BlueWhiteBorder = 5033,            // プリーツスカート青ボーダー
        pleatedSkirt_RedWhiteBorder = 5034,            // プリーツスカート赤ボーダー
        DenimSkirt_Blue = 5035,        // デニムスカート
        DenimSkirt_LightBlue = 5036,        // デニムスカート
        DenimSkirt_Black = 5037,        // デニムスカート
        TightSkirt_SpangleBlack = 5038,              // タイトスカートラメ
    }

    /// <summary>
    /// Runs from 6000 to 6022 without gaps, then a second block from 6900 to 6902.
    /// </summary>
    public enum ItemID_Onepiece {
        NoSleeveOnepiece_Beige = 6000,              // ワンピースベージュ
        NoSleeveOnepiece_Green = 6001,              // ワンピースグリーン
        Onepiece_FormalShirt = 6002,                // フォーマルワンピ
        Onepiece_FormalShirt2 = 6003,                // フォーマルワンピ2
        Onepiece_FormalShirt3 = 6004,                // フォーマルワンピ3
        DarlingKnitOnepiece_White = 6005,                // ダーリンニットワンピ
        DarlingKnitOnepiece_Black = 6006,                // ダーリンニットワンピ
        DarlingKnitOnepiece_Red = 6007,                // ダーリンニットワンピ
        SwimSuits_Blue = 6008,                // ビキニ
        SwimSuits_Black = 6009,                // ビキニ
        SwimSuits_Red = 6010,                // ビキニ
        HarleyStyle = 6011,
        NoSleeveOnepiece_Border = 6012,                // ボーダーノースリブワンピ
        NoSleeveOnepiece_Design1 = 6013,                // 水玉ワンピ
        SexyOnepiece_Black = 6014,                // セクシードレス
        SexyOnepiece_Red = 6015,                // セクシードレス
        Onepiece_MiniSkirt = 6016,                // ミニスカワンピ

        Bikini_Gold = 6017,                // ビキニ金
        Bikini_Pink = 6018,                // ビキニピンク
        Bikini_FlowerWhite = 6019,                // ビキニ花柄白
        Bikini_FlowerMarimeco = 6020,                // ビキニ花柄マリメッコ
        Bikini_RedStarStripe = 6021,                // ビキニ赤星ストライプ
        Bikini_MultiColorBorder = 6022,                // ビキニマルチボーダー

        Nurse_Pink = 6900,
        Onepiece_Beige = 6901,
        Onepiece_Black = 6902,
    }

    /// <summary>
    /// Runs from 7000 to 7014 with no gaps; the loafer variants are at 7005, 7006, 7013 and 7014,
    /// so they are not adjacent.
    /// </summary>
    public enum ItemID_Shoes {
        Heel_Black = 7000,                  // ヒール靴
        Heel_Red = 7001,                    // ヒール靴
        MiddleBoots = 7002,                  // ロングブーツ
        ShortBoots = 7003,                  // ショートブーツ
        RunningShoes = 7004,                  // ランニングシューズ
        Rofa = 7005,                        // ローファー
        RofaHighSox = 7006,             // ローファー
        Mule_White = 7007,             // ミュール白
        Mule_Blue = 7008,             // ミュール青
        Boots_Black = 7009,             // 黒ブーツ
        Boots_White = 7010,             // 白ブーツ
        GladiatorSandal_Brown = 7011,        // グラディエーターサンダル茶
        GladiatorSandal_Black = 7012,        // グラディエーターサンダル黒
        RofaWhiteSox = 7013,        // ローファー白ソックス
        RofaWhiteHighSox = 7014,        // ローファー白ハイソックス
    }
}

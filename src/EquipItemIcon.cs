using UnityEngine;

/// <summary>
/// Holds one icon sprite per item, assigned in the Inspector; an unassigned field stays null. Unity
/// stores these assignments by field name, so renaming a field loses its sprite unless
/// FormerlySerializedAs keeps the old name.
/// </summary>
public class EquipItemIcon : MonoBehaviour {
    /// <summary>
    /// A separate field from eyeShadow_none, which is a sprite of its own for an eye-shadow item.
    /// </summary>
    public Sprite none;

    /// <summary>
    /// Nine front-hair icons, A to I. The Japanese tag on each field gives the kind it belongs to.
    /// </summary>
    public Sprite hairFont_A;     // 前髪
    public Sprite hairFont_B;     // 前髪
    public Sprite hairFont_C;     // 前髪
    public Sprite hairFont_D;     // 前髪
    public Sprite hairFont_E;     // 前髪
    public Sprite hairFont_F;     // 前髪
    public Sprite hairFont_G;     // 前髪
    public Sprite hairFont_H;     // 前髪
    public Sprite hairFont_I;     // 前髪

    /// <summary>
    /// Back-hair icons. The field names and order do not follow ItemID_HairBack, so pair them by
    /// name, not by position.
    /// </summary>
    public Sprite hairBack_middle;    // 後髪
    public Sprite hairBack_up;        // 後髪
    public Sprite hairBack_long;      // 後髪
    public Sprite hairBack_longWide;  // 後髪
    public Sprite hairBack_twinTail;  // 後髪

    /// <summary>
    /// Contact-lens icons. They are declared brown, green, blue, gold, while ItemID_EyeContact runs
    /// brown, green, gold, blue.
    /// </summary>
    public Sprite eye_brown;          // コンタクト
    public Sprite eye_green;          // コンタクト
    public Sprite eye_blue;           // コンタクト
    public Sprite eye_gold;           // コンタクト

    public Sprite eyeBrow_A;          // 眉
    public Sprite eyeBrow_B;          // 眉
    public Sprite eyeBrow_C;          // 眉
    public Sprite eyeBrow_D;          // 眉

    public Sprite faceMake_A;         // ファウンデーション
    public Sprite faceMake_B;         // ファウンデーション
    public Sprite faceMake_C;         // ファウンデーション
    public Sprite faceMake_D;         // ファウンデーション

    public Sprite lip_lightPink;      // リップ
    public Sprite lip_pink;           // リップ
    public Sprite lip_red;            // リップ
    public Sprite lip_redBig;         // リップ

    /// <summary>
    /// A "none" eye shadow has an icon of its own, matching EyeShadow_None, which is a real item
    /// id.
    /// </summary>
    public Sprite eyeShadow_none;     // アイシャドウ
    public Sprite eyeShadow_black;    // アイシャドウ
    public Sprite eyeShadow_purple;    // アイシャドウ
    public Sprite eyeShadow_blue;     // アイシャドウ

    /// <summary>
    /// Eyewear and hats share this run.
    /// </summary>
    public Sprite glasses_black;      // メガネ
    public Sprite glasses_red;        // メガネ
    public Sprite sunGlassesSmall_white; // サングラス
    public Sprite sunGlassesBig_white;  // サングラス
    public Sprite groveHat_black;      // 帽子
    public Sprite groveHat_red;        // 帽子
    public Sprite knitCap_white;       // 帽子
    public Sprite knitCap_black;       // 帽子
    public Sprite knitCap_red;         // 帽子

    /// <summary>
    /// Tops. Several fields share one tag (for example seven Ｔシャツ), so the tag names a kind, not a
    /// single item.
    /// </summary>
    public Sprite suits;               // スーツ
    public Sprite cardigan_beige;      // カーディガン
    public Sprite cardigan_black;      // カーディガン
    public Sprite cardigan_open;       // カーディガン
    public Sprite tShirt_border;       // Ｔシャツ
    public Sprite tShirt_multiBorder;  // Ｔシャツ
    public Sprite tShirt_black;        // Ｔシャツ
    public Sprite tShirt_green;        // Ｔシャツ
    public Sprite tShirt_pink;         // Ｔシャツ
    public Sprite tShirt_design1;      // Ｔシャツ
    public Sprite tShirt_design2;      // Ｔシャツ
    public Sprite yShirt_white;        // シャツ
    public Sprite yShirt_check;        // シャツ
    public Sprite yShirt_navyDot;      // シャツ
    public Sprite yShirt_stripe;       // シャツ
    public Sprite yShirt_border;       // シャツ
    public Sprite yShirt_borderWide;   // シャツ
    public Sprite jacket1_black;       // ジャケット
    public Sprite jacket2_black;       // ジャケット
    public Sprite jacket_blue;         // ジャケット
    public Sprite denimJacket_blue;     // ジャケット
    public Sprite denimJacket_lightBlue;// ジャケット
    public Sprite denimJacket_black;    // ジャケット
    public Sprite jacket_spangleBlack;  // ジャケット・スパンコール
    public Sprite cutSewn_white;       // カットソー
    public Sprite cutSewn_black;       // カットソー
    public Sprite knitSweater;         // ニット
    public Sprite knitShortSweater;    // ニット
    public Sprite blouse_white;        // ブラウス
    public Sprite blouse_stripe;       // ブラウス
    public Sprite blouse_navyDot;       // ブラウス
    public Sprite blouse_check;        // ブラウス
    public Sprite blouse_borderWide;   // ブラウス
    public Sprite noSleeve_blackFlower; // ノースリーブ
    public Sprite noSleeve_stripe;     // ノースリーブ
    public Sprite noSleeve_multiColor;     // ノースリーブ
    public Sprite offShoulder_border;  // オフショルダー
    public Sprite bikiniTops_multiColor;    // ビキニトップ

    /// <summary>
    /// Bottoms, then one-piece wear from onepiece_beige onward. Shoes begin at heel_black and bags
    /// at handBagA_orange.
    /// </summary>
    public Sprite shortPants;  // ショートパンツ
    public Sprite shortDenim;  // ショートデニム
    public Sprite highWaistSkirt;  // ハイウエストスカート
    public Sprite pleatedSkirt_blue;  // プリーツスカート
    public Sprite pleatedSkirt_red;  // プリーツスカート
    public Sprite pleatedSkirt_redWithTights;  // プリーツスカート
    public Sprite pleatedSkirt_design1;  // プリーツスカート
    public Sprite pleatedSkirt_blueWhiteLine;  // プリーツスカート
    public Sprite pleatedSkirt_redWhiteLine;  // プリーツスカート
    public Sprite flareSkirt_white;  // フレアースカート
    public Sprite flareSkirt_red;  // フレアースカート
    public Sprite flareSkirt_blue;  // フレアースカート
    public Sprite flareSkirt_border;  // フレアースカート
    public Sprite skirt_redFlower;  // 花柄スカート
    public Sprite skirt_blueFlower;  // 花柄スカート
    public Sprite tightSkirt_black;  // タイトスカート
    public Sprite tightSkirt_gray;   // タイトスカート
    public Sprite tightSkirt_design1;   // タイトスカート
    public Sprite tightSkirt_design2;   // タイトスカート
    public Sprite tightSkirt_design3;   // タイトスカート
    public Sprite tightSkirt_design4;   // タイトスカート
    public Sprite tightSkirt_design5;   // タイトスカート
    public Sprite tightSkirt_design6;   // タイトスカート
    public Sprite tightSkirt_spangleBlack;   // タイトスカート
    public Sprite skinnyDenim_black;   // スキニーデニム
    public Sprite skinnyDenim_white;   // スキニーデニム
    public Sprite skinnyDenim_green;   // スキニーデニム
    public Sprite skinnyDenimAnkleCut_blue;   // スキニーデニム
    public Sprite skinnyDenimAnkleCut_green;   // スキニーデニム
    public Sprite skinnyDenimAnkleCut_red;   // スキニーデニム
    public Sprite denimSkirt_blue;    // デニムスカート
    public Sprite denimSkirt_lightBlue;    // デニムスカート
    public Sprite denimSkirt_black;    // デニムスカート
    public Sprite onepiece_beige;    // ワンピース
    public Sprite onepiece_green;    // ワンピース
    public Sprite onepiece_border;    // ワンピース
    public Sprite onepiece_design1;     // ワンピース
    /// <summary>
    /// Tagged as a one-piece; the field name alone does not say so.
    /// </summary>
    public Sprite badGirl;    // ワンピース
    public Sprite bikini_blue;  // ビキニ
    public Sprite bikini_black;  // ビキニ
    public Sprite bikini_red;  // ビキニ
    public Sprite bikini_gold;  // ビキニ
    public Sprite bikini_pink;  // ビキニ
    public Sprite bikini_flower;  // ビキニ
    public Sprite bikini_flowerMarimeco;  // ビキニ
    public Sprite bikini_redStarStripe;  // ビキニ
    public Sprite bikini_multiColorBorder;  // ビキニ
    public Sprite darlingKnit_beige;  // ダーリンニットワンピ
    public Sprite darlingKnit_black;  // ダーリンニットワンピ
    public Sprite darlingKnit_red;  // ダーリンニットワンピ
    public Sprite formal_cutsewnRedFlare;      // フォーマルドレス
    public Sprite formal_navy;      // フォーマルドレス
    public Sprite formal_redFlower;      // フォーマルドレス
    public Sprite sexyOnepiece_black;      // セクシードレス
    public Sprite sexyOnepiece_red;      // セクシードレス
    public Sprite miniOnepiece_redCheck;      // セクシードレス
    public Sprite heel_black;      // ヒール靴
    public Sprite heel_red;      // ヒール靴
    public Sprite shortBoots;      // ショートブーツ
    public Sprite middleBoots;      // ミドルブーツ
    public Sprite rofa_lowSox;      // ローファー
    public Sprite rofa_highSox;      // ローファー
    public Sprite rofa_lowSoxWhite;      // ローファー
    public Sprite rofa_highSoxWhite;      // ローファー
    public Sprite leatherBoots_black;      // レザーブーツ
    public Sprite leatherBoots_white;      // レザーブーツ
    public Sprite mule_white;      // ミュールサンダル
    public Sprite mule_blue;      // ミュールサンダル
    public Sprite gladiatorSandal_brown;      // グラディエーターサンダル
    public Sprite gladiatorSandal_black;      // グラディエーターサンダル
    public Sprite runnningShoes;      // スニーカー
    public Sprite handBagA_orange;      // かばん
    public Sprite handBagA_white;      // かばん
    public Sprite handBagA_pinkBlack;      // かばん
    public Sprite handBagA_greenPink;      // かばん
    public Sprite handBagB_pink;      // かばん
    public Sprite handBagB_green;      // かばん

}

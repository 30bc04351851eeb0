using UnityEngine;

/// <summary>
///効果音を管理するクラス
/// </summary>
public class SoundEffectManager : MonoBehaviour 
{
	#region Variables
	#region SE Resource
	[SerializeField]
	private AudioClip seSelect;	// セレクト
	[SerializeField]
	private AudioClip seCancel;	// キャンセル
	[SerializeField]
	private AudioClip seAccept; //(ボタン)
	[SerializeField]
	private AudioClip seAccept2; //OKキャラ選択とかで使うやつ
	[SerializeField]
	private AudioClip seDeny; // NG
	[SerializeField]
	private AudioClip seConfirm;	// 決定
	[SerializeField]
	private AudioClip sePurchase;
	[SerializeField]
	private AudioClip seNotesPerfect; //(パーフェクト)
	[SerializeField]
	private AudioClip seNotesSccess; //(コンボ)
	[SerializeField]
	private AudioClip seNotesFail;
	[SerializeField]
	private AudioClip seOpenSmartPhone;
	[SerializeField]
	private AudioClip seCloseSmartPhone;
	[SerializeField]
	private AudioClip seMailTalkMens;
	[SerializeField]
	private AudioClip seMailTalkGirl;
	[SerializeField]
	private AudioClip seMailTalkGirlHappy;
	[SerializeField]
	private AudioClip seFeelSoBad;
	[SerializeField]
	private AudioClip seShowResult;
	[SerializeField]
	private AudioClip seCountUp; //(スコア)
	[SerializeField]
	private AudioClip seSound_A; //(キレイ)
	[SerializeField]
	private AudioClip seLoveRateMax;
	[SerializeField]
	private AudioClip seLevelUp;
	[SerializeField]
	private AudioClip seCameraShutter;
	#endregion

	/// <summary>
	/// Needs an AudioSource on the same GameObject; all clips play through this one source.
	/// </summary>
	private AudioSource m_audio;		//!< AudioSource
	#endregion

	/// <summary>
	/// Fetched in Awake so the source is ready before other components call the Play methods from
	/// their own Start.
	/// </summary>
	private void Awake()
	{
		//-------------
		//    初期化
		//-------------
		m_audio = GetComponent<AudioSource>();
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	#region SE Operations

	/// <summary>
	/// セレクトSE再生
	/// </summary>
	public void PlaySound_Select()
	{
		// PlayOneShot layers over sounds already playing instead of cutting them. volumeScale
		// multiplies the source volume.
		m_audio.PlayOneShot( seSelect, 1.0f );
	}
	
	/// <summary>
	/// キャンセルSE再生
	/// </summary>
	public void PlaySound_Cancel()
	{
		m_audio.PlayOneShot( seCancel, 1.0f );
	}

	/// <summary>
	/// アクセプトSE再生
	/// </summary>
	public void PlaySound_Accept()
	{
		m_audio.PlayOneShot (seAccept, 1.0f);
	}
	
	/// <summary>
	/// アクセプトSE再生２
	/// </summary>
	public void PlaySound_Accept2()
	{
		m_audio.PlayOneShot (seAccept2, 1.0f);
	}
	
	/// <summary>
	/// ディニSE再生
	/// </summary>
	public void PlaySound_Deny()
	{
		m_audio.PlayOneShot (seDeny, 1.0f);
	}

	/// <summary>
	/// 決定SE再生
	/// </summary>
	public void PlaySound_Confirm()
	{
		m_audio.PlayOneShot (seConfirm, 1.0f);
	}

	/// <summary>
	/// 購入SE再生
	/// </summary>
	public void PlaySound_Purchase()
	{
		// Scale 1.5 makes the purchase sound louder than the 1.0 used by most sounds.
		m_audio.PlayOneShot (sePurchase, 1.5f);
	}

	/// <summary>
	/// カメラシャッターSE再生
	/// </summary>
	public void PlaySound_CameraShutter()
	{
		// Played at 1.5 like the purchase sound.
		m_audio.PlayOneShot (seCameraShutter, 1.5f);
	}

	/// <summary>
	/// ノッツパーフェクトSE再生
	/// </summary>
	public void PlaySound_NotesCombo()
	{
		// Despite the method name, this plays the seNotesPerfect clip.
		m_audio.PlayOneShot (seNotesPerfect, 1.0f);
	}
	
	/// <summary>
	/// ノッツサクセスSE再生
	/// </summary>
	public void PlaySound_NotesSccess()
	{
		m_audio.PlayOneShot (seNotesSccess, 1.0f);
	}

	/// <summary>
	/// ノッツフェイルSE再生
	/// </summary>
	public void PlaySound_NotesFail()
	{
		m_audio.PlayOneShot (seNotesFail, 1.0f);
	}

	/// <summary>
	/// スマホでメールを送ってるときの音(男)
	/// </summary>
	public void PlaySound_MailTalk_Mens()
	{
		m_audio.PlayOneShot (seMailTalkMens, 1.0f);
	}
	/// <summary>
	/// スマホでメールを送ってるときの音(女)
	/// </summary>
	public void PlaySound_MailTalk_Girl()
	{
		m_audio.PlayOneShot (seMailTalkGirl, 1.0f);
	}
	/// <summary>
	/// スマホでメールを送ってるときの音(女)喜び
	/// </summary>
	public void PlaySound_MailTalk_GirlHappy()
	{
		m_audio.PlayOneShot (seMailTalkGirlHappy, 1.0f);
	}
	/// <summary>
	/// スマホ購入失敗のSE
	/// </summary>
	public void PlaySound_FeelSoBad()
	{
		// Louder at 1.5, matching the purchase sound it pairs with in the messenger.
		m_audio.PlayOneShot (seFeelSoBad, 1.5f);
	}

	/// <summary>
	/// スマートフォン起動サウンド再生(チリン）
	/// </summary>
	public void PlaySound_SmartPhoneOpen()
	{
		m_audio.PlayOneShot (seOpenSmartPhone, 1.0f);
	}
	
	/// <summary>
	/// スマートフォン終了サウンド再生(チリン）
	/// </summary>
	public void PlaySound_SmartPhoneClose()
	{
		m_audio.PlayOneShot (seCloseSmartPhone, 1.0f);
	}

	/// <summary>
	/// リザルト表示のサウンド
	/// </summary>
	public void PlaySound_ShowResult()
	{
		m_audio.PlayOneShot (seShowResult, 1.0f);
	}
	
	/// <summary>
	/// カウントアップサウンド再生
	/// </summary>
	public void PlaySound_CountUp()
	{
		m_audio.PlayOneShot( seCountUp, 1.0f );
	}

	/// <summary>
	/// キレイ判定サウンド再生
	/// </summary>
	public void PlaySound_A()
	{
		m_audio.PlayOneShot( seSound_A, 1.0f );
	}

	/// <summary>
	/// レベルアップサウンド再生
	/// </summary>
	public void PlaySound_LevelUp()
	{
		m_audio.PlayOneShot( seLevelUp, 1.0f );
	}

	/// <summary>
	/// 好感度最大サウンド再生
	/// </summary>
	public void PlaySound_LoveRateMax()
	{
		m_audio.PlayOneShot( seLoveRateMax, 1.0f );
	}
	#endregion
}

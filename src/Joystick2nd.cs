/*
 * Shows an on-screen stick whose base appears where a touch starts and whose knob follows the
 * drag, reporting the knob offset scaled by _radius. Awake ensures a child knob exists, hides the
 * base with zero scale and subscribes the handlers to TouchEventHandler2nd.Instance events. A
 * press shows the base under the touch, a drag moves the knob clamped to the circle, and a release
 * recenters and hides it. Position2nd changes only through the _stickPosition setter.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

public class Joystick2nd : MonoBehaviour
{
	#region メンバ変数

	[SerializeField, Header("実際に動くスティック部分(自動設定)")]
	private GameObject _stick;
	private const string STICK_NAME = "Stick2nd";

	[SerializeField, Header("スティックが動く範囲の半径")]
	private float _radius = 100;

	[SerializeField, Header("現在地(自動更新)")]
	private Vector2 _position = Vector2.zero;

	#endregion

	#region プロパティ
	public Vector2 Position2nd { get { return _position; } }

	private Vector3 _stickPosition
	{
		set
		{
			_stick.transform.localPosition = value;
			// Divides by the radius: with _radius 100, a knob at (50, -100) gives (0.5, -1); after
			// OnDrag clamps the knob, the length is at most 1.
			_position = new Vector2(_stick.transform.localPosition.x / _radius, _stick.transform.localPosition.y / _radius);
		}
	}

	public bool IsInitialized
	{
		get
		{
			if(_stick != null)
				return true;
			
			// Looks only among direct children for one named Stick2nd, then caches it so later
			// checks return at once.
			if(transform.Find(STICK_NAME) != null)
			{
				_stick = transform.Find(STICK_NAME).gameObject;
				return true;
			}
			
			return false;
		}
	}

	#endregion
	void Awake()
	{
		InitIfNeeded();
		// The knob Image stops catching raycasts, so touches reach whatever lies under it.
		_stick.GetComponent<Image>().raycastTarget = false;
		// Zero scale hides the joystick until the first press.
		transform.localScale = Vector3.zero;
		//イベントの登録
		TouchEventHandler2nd.Instance.onBeginPress += OnBeginPress;
		TouchEventHandler2nd.Instance.onEndPress += OnEndPress;
		TouchEventHandler2nd.Instance.onEndDrag += OnEndDrag;
		TouchEventHandler2nd.Instance.onDrag += OnDrag;
	}

	public void InitIfNeeded()
	{
		if(IsInitialized)
			return;
		
		Debug.Log("STICK_NAME:"+STICK_NAME);
		_stick = new GameObject(STICK_NAME);
		_stick.transform.SetParent(this.gameObject.transform);
		_stick.transform.localRotation = Quaternion.identity;
		// Goes through the setter, so Position2nd is also reset to zero.
		_stickPosition = Vector3.zero;
		_stick.AddComponent<Image>();
	}

	private Vector3 GetTouchPointInLocal()
	{
		Vector2 localPoint = Vector2.zero;
		if(0 < Input.touchCount)
		{
			// Uses the newest touch in the list; with no touch the point stays (0,0), the
			// joystick's own centre.
			var touch = Input.GetTouch(Input.touchCount - 1);
			// A null camera treats the canvas as screen-space overlay.
			RectTransformUtility.ScreenPointToLocalPointInRectangle(GetComponent<RectTransform>(),touch.position, null, out localPoint);
		}
		return localPoint;
	}

	/// <summary>
	/// 入力開始イベント
	/// </summary>
	public void OnBeginPress()
	{
		// Scale and position are reset before the conversion below, which runs in this rect's own
		// space; at zero scale or an old offset the point would not land under the finger.
		transform.localScale = Vector3.one;
		transform.localPosition = Vector3.zero;
		transform.localPosition = GetTouchPointInLocal();
		_stickPosition = Vector3.zero;
	}

	/// <summary>
	/// 入力終了イベント
	/// </summary>
	public void OnEndPress()
	{
		// Releasing is handled exactly like the end of a drag.
		OnEndDrag();
	}

	/// <summary>
	/// ドラッグ終了イベント
	/// </summary>
	public void OnEndDrag()
	{
		_stickPosition = Vector3.zero;
		transform.localScale = Vector3.zero;
	}

	/// <summary>
	/// ドラッグイベント
	/// </summary>
	/// <param name="delta">マウスの移動量</param>
	public void OnDrag(Vector2 delta)
	{
		_stickPosition = GetTouchPointInLocal();

		//スティックの位置を制限する
		float distance = Vector3.Distance(Vector3.zero, _stick.transform.localPosition);
		// Example with _radius 100: a touch at (300, 400) is 500 away, so the knob moves along
		// that angle to (60, 80) and Position2nd becomes (0.6, 0.8).
		if(distance > _radius)
		{
			//角度を求める
			var rad = Mathf.Atan2(_stick.transform.localPosition.y, _stick.transform.localPosition.x);

			//半径の円から角度を求めて設定する
			Vector3 pos = Vector3.zero;
			pos.x = _radius * Mathf.Cos(rad);
			pos.y = _radius * Mathf.Sin(rad);
			_stickPosition = pos;
		}
	}
}

/*
 * Lets the player frame and take photos. A single-finger drag either pans the camera within a
 * fixed box or turns it from where the touch began, and the zoom slider sets the field of view
 * each frame. Capture takes a screenshot through ScreenCapture and shows it on a confirm panel
 * with the main canvas hidden. SaveScreenshot then writes it as a PNG to external storage, can
 * also upload it through CloudPictures, and closes the panel through CancelSave.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using NCMB;

public class PhotoCameraController : MonoBehaviour {

	[SerializeField] Camera _camera;
	[SerializeField] private CloudPictures _cloudPictures;
	[SerializeField] private ScreenCapture _screenCapture;
	[SerializeField] private SoundEffectManager _soundMgr;

	[SerializeField] Slider _zoomSlider;
	[SerializeField] Toggle _tglUploadCloud;

	[SerializeField] GameObject m_mainCanvas;
	[SerializeField] GameObject m_panelConfirm;
	[SerializeField] Image m_img;

	[SerializeField] Text m_textConfirmMsg;
	[SerializeField] Text m_textConfirmUlSNS;

	public float maxFov;
	public float minFov;

	float _defFov;
	Vector3 _defPos;

	/// <summary>
	/// When true, drags pan the camera; when false, they rotate it. ChangeMode switches between the
	/// two.
	/// </summary>
	public bool movePosition = true;
	private Vector2 touchPos;
	private Quaternion cameraRot;
	private Vector3 cameraPos;

	private float wid;
	private float hei;
	private float diag;
	private float tx, ty;

	// Use this for initialization
	void Start () {
		
		wid  = Screen.width;
		hei = Screen.height;
		diag = Mathf.Sqrt (Mathf.Pow (wid, 2f) + Mathf.Pow (hei, 2f));

		_defFov = _camera.fieldOfView;
		_defPos = _camera.transform.position;

		m_img.enabled = false;
		m_panelConfirm.SetActive (false);

	}

	public void ChangeMode()
	{
		movePosition = !movePosition;
	}

	// Update is called once per frame
	void Update () {
		// The lens takes the slider's value every frame, so the slider alone decides the field of
		// view.
		ZoomControl ();

		if( Input.touchCount == 1 ) {
			var touch = Input.GetTouch (0);

			if (touch.phase == TouchPhase.Began) {
				// The start point and rotation are kept so later frames measure the drag from
				// where it began.
				touchPos = touch.position;

				cameraRot = _camera.transform.rotation;
				cameraPos = _camera.transform.position;

			} else if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved) {

				if( movePosition ){

					// The offset from the start point, not from the last frame, is added every
					// frame, so a finger held still away from its start keeps the camera moving;
					// half the width on a 1080-pixel screen adds 0.05 per frame.
					tx = (touch.position.x - touchPos.x) / wid * 0.1f;
					ty = (touch.position.y - touchPos.y) / hei * 0.1f;

					_camera.transform.position=new Vector3(
						tx + _camera.transform.position.x,
						ty + _camera.transform.position.y,
						_camera.transform.position.z);

					// Clamping keeps x within -1.5 to 0 and y within 1.6 to 2.5.
					CorrectCameraPosX ();
					CorrectCameraPosY ();

				}else{
					tx = (touch.position.x - touchPos.x) / wid * 0.2f;
					ty = (touch.position.y - touchPos.y) / hei * 0.2f;

					// Restoring the start rotation first makes the turn depend only on the total
					// drag: a full-width drag gives tx 0.2, a turn of -18 degrees about world Y.
					_camera.transform.rotation = cameraRot;
					_camera.transform.Rotate(new Vector3(90*ty,-90*tx,0), Space.World);
				}
			}
		}
	}

	void CorrectCameraPosX()
	{
		float x = _camera.transform.position.x;

		if (_camera.transform.position.x < -1.5f) {
			x = -1.5f;
		} else if (0.0f < _camera.transform.position.x) {
			x = 0.0f;
		}

		_camera.transform.position = new Vector3 (
			x,
			_camera.transform.position.y,
			_camera.transform.position.z);
	}

	void CorrectCameraPosY()
	{
		float y = _camera.transform.position.y;

		if (_camera.transform.position.y < 1.6f) {
			y = 1.6f;
		} else if (2.5f < _camera.transform.position.y ) {
			y = 2.5f;
		}

		_camera.transform.position = new Vector3 (
			_camera.transform.position.x,
			y,
			_camera.transform.position.z);
	}

	void CorrectCameraRotY()
	{
		Debug.Log ("y:" + _camera.transform.rotation.y);
		if ( _camera.transform.rotation.y < 0.09f ) {
			_camera.transform.rotation = new Quaternion (
				_camera.transform.rotation.x, 
				0.09f,
				_camera.transform.rotation.z,
				_camera.transform.rotation.w);
		} else if ( 0.05f < _camera.transform.rotation.y ) {
			_camera.transform.rotation = new Quaternion (
				_camera.transform.rotation.x, 
				0.05f,
				_camera.transform.rotation.z,
				_camera.transform.rotation.w);
		}
	}

	bool CheckRot_PlusY()
	{
		// These compare the quaternion's y component, not an angle in degrees.
		return ( _camera.transform.rotation.y <= 0.05f );
	}

	bool CheckRot_MinusY()
	{
		return ( 0.09f <= _camera.transform.rotation.y );
	}

	void CorrectCameraRotX()
	{
		if ( _camera.transform.rotation.y < -15.0f ) {
			_camera.transform.rotation = new Quaternion (
				-15.0f, 
				_camera.transform.rotation.x,
				_camera.transform.rotation.z,
				_camera.transform.rotation.w);
		} else if ( 0.00f < _camera.transform.rotation.y ) {
			_camera.transform.rotation = new Quaternion (
				-0.00f, 
				_camera.transform.rotation.x,
				_camera.transform.rotation.z,
				_camera.transform.rotation.w);
		}
	}

	public void Zoom() {
		if (_camera.fieldOfView <= maxFov) {
			_camera.fieldOfView -= 0.0f;
		} else {
			_camera.fieldOfView -= 1.0f;
		}
		// Writing back to the slider keeps the change; ZoomControl would otherwise restore the old
		// slider value next frame.
		_zoomSlider.value = _camera.fieldOfView;
	}

	public void Wide() {
		if (minFov <= _camera.fieldOfView) {
			_camera.fieldOfView += 0.0f;
		} else {
			_camera.fieldOfView += 1.0f;
		}
		_zoomSlider.value = _camera.fieldOfView;
	}

	// スクロールバーによる縮小・拡大
	void ZoomControl() {
		_camera.fieldOfView = _zoomSlider.value;
	}

	public void OnCaptureButtonPush()
	{
		CaptureScreenAndroid.CaptureScreen (this);
	}


	public void Capture()
	{
		// ShowConfirm is handed to Take as its callback, and the shutter sound plays at once.
		_screenCapture.Take (ShowConfirm);
		_soundMgr.PlaySound_CameraShutter ();

	}

	public void ShowConfirm()
	{
		// Only non-Japanese text is set here; for Japanese the two labels keep their current text.
		if (StatusManager.LangJpn () == false) {
			m_textConfirmMsg.text = "Do you save this picture?";
			m_textConfirmUlSNS.text = "Upload to Virtual SNS.";
		}

		m_mainCanvas.SetActive (false);

		m_img.enabled = true;
		var tex = _screenCapture.Texture;
		// A new sprite is made for each capture, with its pivot at the centre.
		m_img.sprite = Sprite.Create (tex, new Rect (0f, 0f, tex.width, tex.height), new Vector2 (0.5f, 0.5f));

		m_panelConfirm.SetActive (true);
	}

	public void CancelSave()
	{
		_soundMgr.PlaySound_Cancel ();

		// The preview's sprite is made anew for each photo, so it goes with the preview.
		Destroy (m_img.sprite);
		m_img.sprite = null;
		m_img.enabled = false;
		m_panelConfirm.SetActive (false);

		m_mainCanvas.SetActive (true);
	}



	public void SaveScreenshot()
	{
		_soundMgr.PlaySound_Accept ();

		var bytes = _screenCapture.Texture.EncodeToPNG ();
		// Names carry the time to the second; two saves in one second share a name, and
		// WriteAllBytes replaces the first file.
		var name = "sweetdevil_" + System.DateTime.Now.ToString ("yyyyMMddHHmmss") + ".png";
		var path = string.Empty;

		// デバイスファイルのパスのみ取得
		using(AndroidJavaClass environment = new AndroidJavaClass("android.os.Environment")){
			// The folder is a SweetDevil directory at the root of the device's external storage,
			// created if missing.
			using(AndroidJavaObject file = environment.CallStatic<AndroidJavaObject>("getExternalStorageDirectory")){
				path = file.Call<string>("toString") + "/SweetDevil/";
			}
		}
			
		if (Directory.Exists (path) == false) {
			Directory.CreateDirectory(path);
		}

		path = System.IO.Path.Combine (path, name);

		// The upload starts before the local write and finishes in the background.
		if (_tglUploadCloud.isOn) {
			_cloudPictures.SaveToCloud (bytes, name);
		}
		File.WriteAllBytes (path, bytes);

		// CancelSave closes the panel and also plays the cancel sound right after the accept
		// sound.
		CancelSave ();

	}

	// 画像をギャラリーに保存する
	public void Capture2(){
		StartCoroutine(ScreenshotCaptor.Capture("Screenshot.png", Callback));
	}

	void Callback(){
		Debug.Log("撮影完了");
	}

}

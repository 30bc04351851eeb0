/*
 * Pages through pictures uploaded by players, newest first and one at a time, and uploads new ones
 * to the NCMB file store. _nowIndex is the page being viewed. LoadPictures shows that page from
 * the CachePictures singleton when the singleton holds it; otherwise LoadOneImage queries the
 * store, and SetBytes turns the downloaded bytes into a sprite. Downloads finish asynchronously,
 * so each callback checks whether the viewer is still on the page that asked before showing the
 * result.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using NCMB;

public class CloudPictures : MonoBehaviour {

	[SerializeField] private GameObject list;
	[SerializeField] private GameObject picturePrefab;
	[SerializeField] private Text textTitle;
	[SerializeField] private Text textWarning;
	[SerializeField] private Text textLoadInfo;

	private CachePictures m_cache;
	private int m_max;
	private int m_height;
	private int m_width;
	public float maxScale				= 1024;

	private int _nowIndex;

	// Use this for initialization
	void Start () {
		// The larger screen side is scaled to maxScale and the other side keeps the ratio: on a
		// 1080×1920 screen, m_width = 1024*1080/1920 = 576 and m_height = 1024.
		m_max = Mathf.Max(Screen.width, Screen.height);
		m_width = (int)(maxScale * Screen.width / m_max);
		m_height = (int)(maxScale * Screen.height / m_max);

		m_cache = SingletonMonoBehaviour<CachePictures>.Instance;

		// Starting at -1 means the first LoadNextPictures call asks for index 0, the newest
		// picture.
		_nowIndex = -1;

		if ( textTitle != null ) {
			textTitle.text = StatusManager.LangJpn ()
			? "投稿された画像"
			: "Other player Upload Pictures.";
		}

		textWarning.text = StatusManager.LangJpn ()
		  ? "Wifi環境での閲覧をお勧めします。"
		  : "Use Wifi recommend.";

		ClearInfo ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void PictureRefresh()
	{
		// New uploads shift every index by one, so the cache is emptied before paging restarts at
		// index 0.
		m_cache.Refresh ();
		_nowIndex = 0;

		textLoadInfo.text = StatusManager.LangJpn ()
		  ? "最新データを取得中..."
		  : "Now Refreshing.";

		LoadPictures(_nowIndex);
	}

	public void LoadNextPictures()
	{
		_nowIndex++;
		LoadPictures(_nowIndex);
	}


	public void LoadPreviousPictures()
	{
		// Index 0 is the newest upload, so there is nothing before it; Invoke clears the notice
		// after two seconds.
		if (_nowIndex <= 0) {
			_nowIndex = 0;
			textLoadInfo.text = StatusManager.LangJpn ()
				? "この画像が最新です。"
				: "This is Latest picture.";
			Invoke ("ClearInfo", 2);
			return;
		} else {
			_nowIndex--;
		}

		LoadPictures(_nowIndex);
	}




	void ClearInfo()
	{
		textLoadInfo.text = string.Empty;
	}

	/// <summary>
	/// Requests indices 0 and 1; each download is shown if _nowIndex is unchanged when it arrives,
	/// and is only cached otherwise.
	/// </summary>
	public void LoadPictres()
	{
		for (int i = 0; i < 2; ++i) {
			LoadOneImage (i);
		}
	}

	public void SetPictureToList( List<Sprite> sprites )
	{
		for (int i = 0; i < sprites.Count; ++i) {
			var obj = Instantiate(picturePrefab);
			obj.transform.SetParent(list.transform, false);

			obj.transform.GetComponent<Image>().sprite = sprites[i];
		}
	}

	public void SetPictureToList( Sprite sprite, int index )
	{
		var obj = Instantiate(picturePrefab);
		obj.transform.SetParent(list.transform, false);

		obj.transform.GetComponent<Image>().sprite = sprite;

		// The sprite is cached under the index it was asked for.
		m_cache.SetCloudPictures (index, sprite);
	}


	void LoadPictures(int index)
	{
		// The list holds one picture at a time, so the previous one is removed before the next is
		// added.
		if (0 < list.transform.childCount) {
			Destroy(list.transform.GetChild(0).gameObject);
		}

		textWarning.text = string.Empty;

		Sprite sp = m_cache.GetCloudPictures (index);

		if ( sp == null ) {
			LoadOneImage (index);
		} else {
			SetPictureToList (sp, index);
		}
	}


	public void LoadOneImage(int index)
	{
		textLoadInfo.text = StatusManager.LangJpn ()
		  ? "画像を取得中です..."
		  : "Search Pictures...";

		NCMBQuery<NCMBFile> query = NCMBFile.GetQuery();
		// Skip index with Limit 1 over createDate descending picks the index-th newest file, e.g.
		// index 2 gives the third newest.
		query.Skip = index;
		query.Limit = 1;
		query.OrderByDescending("createDate");
		// The page shown when asked; a picture that arrives after paging on is only cached.
		int page = _nowIndex;

		query.FindAsync((List<NCMBFile> objList ,NCMBException error) => {
			if (error != null || objList.Count == 0) {
				textLoadInfo.text = "Search failed...";
				textLoadInfo.text = StatusManager.LangJpn ()
					   ? "画像の検索に失敗しました。"
					   : "Search failed...";
				Invoke ("ClearInfo", 2);
				// Past the oldest upload the index steps back and the last picture is shown again.
				if (error == null && 0 < index && index == _nowIndex) {
					_nowIndex--;
					LoadPictures(_nowIndex);
				}
			} else {
				foreach(var fileData in objList)
				{
					fileData.FetchAsync((byte[] fileByte, NCMBException e) => {
						if( e != null ){
							//  ダウンロード失敗
							textLoadInfo.text = "Get failed...";
							textLoadInfo.text = StatusManager.LangJpn ()
								? "画像の取得に失敗しました。"
								: "Get failed...";
							Invoke ("ClearInfo", 2);
						}else{
							// ダウンロード成功
							textLoadInfo.text = string.Empty;
							SetBytes(fileByte, index, page == _nowIndex);
						}
					});
				}
			}
		});

	}

	void SetBytes(byte[] imageBytes, int index, bool show)
	{
		// 画像バイナリからTexture2Dを作成
		Texture2D texture = new Texture2D(380, 608, TextureFormat.ARGB32, false, false);
		texture.LoadImage(imageBytes);

		Sprite sp = Sprite.Create(
			texture, new Rect (0, 0, texture.width, texture.height), 
			Vector2.zero);

		if (show) {
			SetPictureToList (sp, index);
		} else {
			m_cache.SetCloudPictures (index, sp);
		}

		Resources.UnloadUnusedAssets();
	}
	


	public void SaveToCloud( byte[] bytes, string name )
	{
		//ファイルの保存
		NCMBFile file = new NCMBFile(name, bytes);

		textLoadInfo.text = StatusManager.LangJpn ()
		  ? "ゲーム内SNSに画像を投稿中です…"
		  : "Now uploading picture to SNS...";

		//ファイルの保存
		file.SaveAsync ((NCMBException error) => {
			if( error != null ){ 
				Debug.Log ("upload image error");
				textLoadInfo.text = StatusManager.LangJpn ()
					? "ゲーム内SNSへの投稿に失敗しました。"
					: "Upload picture failed...";
				Invoke ("ClearInfo", 2);
			}else{
				Debug.Log ("upload image success");
				textLoadInfo.text = StatusManager.LangJpn ()
					? "ゲーム内SNSに画像を投稿しました！"
					: "Upload picture success!";
				Invoke ("ClearInfo", 2);
			}
		});
	}



}

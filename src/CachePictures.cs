/*
 * Keeps decoded sprites across scene loads in a dictionary keyed by picture index, so paging back
 * to a picture needs no second download; Refresh replaces the dictionary and drops every entry.
 */
using UnityEngine;
using System.Collections.Generic;
using NCMB;

public class CachePictures : SingletonMonoBehaviour<CachePictures>
{
	Dictionary<int, Sprite> m_listPic;

	private static CachePictures mInstance = null;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (this.gameObject);
		Refresh ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Refresh()
	{
		m_listPic = new Dictionary<int, Sprite> ();
	}

	/// <summary>
	/// An index already present keeps its first sprite, and the new one is not stored.
	/// </summary>
	public void SetCloudPictures( int idx, Sprite sp )
	{
		if (m_listPic.ContainsKey (idx) == true) {
			Debug.Log ("Already exists.");
			return;
		}

		m_listPic.Add (idx, sp);
		Debug.Log ("Save cache!");
	}

	public Sprite GetCloudPictures( int idx )
	{
		if (m_listPic.ContainsKey (idx) == false || m_listPic.Count <= idx) {
			Debug.Log ("No cache picture.");
			return null;
		}

		Debug.Log ("Get cache picture!");
		return m_listPic [idx];
	}

}

/*
 * Gives lazy static access to the scene object of type T, found by search and initialized on first
 * access.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviourWithInit
	where T : MonoBehaviourWithInit
{
	private static T _instance;
	public static T Instance
	{
		get
		{
			if (_instance == null) {
				_instance = (T)FindObjectOfType(typeof(T));
				
				if (_instance == null) {
					Debug.LogError(typeof(T) + " is nothing");
				} else {
					_instance.InitIfNeeded();
				}
			}
			
			return _instance;
		}
	}
	
	protected sealed override void Awake ()
	{
		// Any other copy removes its own component, not its GameObject.
		if (this == Instance) {
			return;
		}
		
		Debug.Log(typeof(T) + " is duplicated. 削除します。");
		Destroy(this);
	}
}

/*
 * Runs the overridable Init once, on the first InitIfNeeded call, guarded by a per-instance flag.
 */
using UnityEngine;

public class MonoBehaviourWithInit : MonoBehaviour
{	
	//1回目の呼び出しでInit()をしてくれるメソッド
	public void InitIfNeeded()
	{
		if (_isInitialized) {
			return;
		}
		
		Init();
		_isInitialized = true;
	}
	
	#region initメソッドを楽するための変数とメソッド
	private bool _isInitialized;
	
	protected virtual void Init(){}

	protected virtual void Awake(){}
	#endregion
}

/*
 * Each LateUpdate, calls UpdateSpring on every assigned bone in array order.
 */
using UnityEngine;

public class SpringManager : MonoBehaviour
{
	public SpringBone[]	springBones;

	void LateUpdate ()
	{
		for (int i = 0; i < springBones.Length; i++)
		{
			springBones[i].UpdateSpring();
		}
	}
}

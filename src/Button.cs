/*
 * Clicking this object's collider starts a coroutine that waits 0.4 seconds, then spawns
 * effectToPlay at effectPos.
 */
using UnityEngine;
using System.Collections;

public class Button : MonoBehaviour {
	
	public Transform effectToPlay;
	public Vector3 effectPos;
	
	void OnMouseDown ()
	{
		StartCoroutine(PlayEffect());
	}

	IEnumerator PlayEffect()
	{
		yield return new WaitForSeconds (0.4f);
		Instantiate(effectToPlay, effectPos, Quaternion.identity);
	}
	
}

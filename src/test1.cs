/*
 * Plays the test clip at start, restarts the default animation whenever nothing is playing, and
 * logs which case ran.
 */
using UnityEngine;

public class test1 : MonoBehaviour {

	Animation animationComponent;
	
	void Awake(){
		animationComponent = GetComponent<Animation>();
	}
	
	void Start () {
		animationComponent.Play ("test");
	}
	
	void Update () {
		if (!animation.isPlaying)
		{
			animation.Play ();
			Debug.Log("0");
		}
		else
			Debug.Log ("A");
	}
}

/*
 * Holds the body kinematic until target is within vision on x, then lets physics take over and
 * removes this script.
 */
using UnityEngine;

public class SimpleActive : MonoBehaviour {
	
	public GameObject target;
	
	private float deltax;
	public float vision = 4;
	
	void Awake () {
		rigidbody2D.isKinematic = true;
	}
	
	void Update () {
		deltax = target.transform.position.x - transform.position.x;
		if(deltax < 0) deltax *= -1;
		
		if(deltax < vision){
			rigidbody2D.isKinematic = false;
			Destroy(this);
		}
	}
}

/*
 * While the activator is within activateVision on the x axis, pushes the body by speed each frame,
 * at most repeat times in total.
 */
using UnityEngine;

public class Cat : MonoBehaviour {
	public GameObject activator;
	public float activateVision= 12;
	
	public int repeat = 100;
	public Vector2 speed = new Vector2(15, 0);
	
	private float deltax;
	
	void Start () {
		Random.seed = GetInstanceID();
	}
	
	void Update () {
		deltax = activator.transform.position.x - transform.position.x;
		if(deltax<0) deltax *= -1;
		
		if(deltax < activateVision && repeat>0){
			rigidbody2D.AddForce(speed);
			if(repeat>0) repeat--;
		}
	}
}

/*
 * Keeps the body kinematic until the activator is within startVision on x. Within activateVision
 * it randomly kicks upward with torque and tints red, and the red deepens faster the closer the
 * activator gets; out of range the original colour returns.
 */
using UnityEngine;

public class Levitation : MonoBehaviour {
	
	public GameObject activator;
	public float activateVision= 12;
	
	public float probForce = 8;
	public float minForce = 5;
	public float maxForce = 10;
	public float torque = 3;
	
	public float startVision = 30;
	
	private float deltax;
	private int color= 1;
	private Color initColor;
	
	int it;
	void Start () {
		initColor = renderer.material.GetColor("_Color");
		Random.seed = GetInstanceID();
		
		rigidbody2D.isKinematic = true;
	}
	
	void Update () {
		deltax = activator.transform.position.x - transform.position.x;
		if(deltax<0) deltax *= -1;
		
		if(deltax <startVision) rigidbody2D.isKinematic = false;
		
		if(deltax < activateVision){
			// Integer Random.Range gives 0 to 99, so probForce 8 means an 8% chance each frame.
			if(Random.Range(0,100) < probForce){
				rigidbody2D.AddForce(new Vector2(0, Random.Range(minForce, maxForce)));
				rigidbody2D.AddTorque(torque);
			}
			
			renderer.material.SetColor("_Color", new Color(color/255f, 0,0));
			
			// The post-increment compares first, so the colour steps once per 301-frame cycle of
			// it.
			if(it++ == 50){
				color++;
				
				if(deltax<10) color++;
				if(deltax<5) color+=2;
				
				if(color>255) color = 255;
			}
			if(it>300)	it = 0;
		}
		else
			renderer.material.SetColor("_Color", initColor);
	}
}

/*
 * Destroys its whole object once target is within vision units on the x axis.
 */
using UnityEngine;

public class SimpleDestroy : MonoBehaviour {
	
	public GameObject target;
	
	private float deltax;
	public float vision = 500;
	
	void Start () {
	
	}
	
	void Update () {
		deltax = target.transform.position.x - transform.position.x;
		if(deltax < 0) deltax *= -1;
		
		if(deltax < vision)
			Destroy(this.gameObject);
	}
}

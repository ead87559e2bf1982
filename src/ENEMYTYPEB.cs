/*
 * Chases the target once it is within maxVision on x, facing it by flipping the x scale. While the
 * alert is active and the target is within alertVision, a camera is placed near this enemy and
 * shown until alertTime seconds have built up, then the alert turns off; otherwise the enemy is
 * destroyed once the target is beyond distanceDestroy.
 */
using UnityEngine;

public class ENEMYTYPEB : MonoBehaviour {

	public GameObject target;
	public float speed= 6;
	public float maxVision= 20;
	public float distanceDestroy = 500;
	public bool  activeAlert = true;
	
	public Camera alertCamera;
	public float alertVision = 20;
	public float alertTime = 1;
	public float dx, dy, dz;
	
	private float time;
	
	private float delta;
	
	Vector3 initR, otherR;
	
	void Start () {
		initR = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);
		// Mirrored scale, used while the target is to the left.
		otherR = new Vector3(transform.localScale.x*-1, transform.localScale.y, transform.localScale.z);
	}
	
	void Update () {
		delta = target.transform.position.x - transform.position.x;
		if(delta < 0){
			delta *= -1;
			transform.localScale = otherR;
		}
		else{
			transform.localScale = initR;	
		}
		
		if(delta < maxVision){
			transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed * Time.deltaTime);
		}
		if(activeAlert && delta <alertVision)
		{
			time += Time.deltaTime;
			
			alertCamera.transform.position = new Vector3(transform.position.x + dx ,transform.position.y + dy,-1.8f  - dz);
			alertCamera.gameObject.SetActive(true);
			if(time>alertTime)
			{
			 	alertCamera.gameObject.SetActive(false);
				activeAlert = false;
			}
		}
		else if(delta > distanceDestroy)
			Destroy(this.gameObject);
	}
}

using UnityEngine;

public class CameraZoom : MonoBehaviour {

	public bool destroyScript = true;
	public bool destroyGo		= true;
	public bool destroyParent   = true;
	
	public GameObject target;
	
	public float time;
	public float initz;
	public float finalz;
	public float initx;
	public float finalx;
	public float inity;
	public float finaly;
	
	public float delaystart;
	public float delayend;
	
	private float px;
	private float py;
	private float pz;
	private float  waited;
	private float elapsed;
	
	/// <summary>
	/// Rates per second, so the position lands on the final values exactly when elapsed reaches time.
	/// Example: initz 0, finalz -10, time 2 gives pz -5 per second. time must not be zero.
	/// </summary>
	void Awake(){
		pz = (finalz -	initz)/time;
		py = (finaly -	inity)/time;
		px = (finalx -	initx)/time;
		
		transform.localPosition = new Vector3(initx,inity,initz);
	}
	
	void FixedUpdate () {
		// Holds the start position for delaystart seconds before moving.
		if(waited <= delaystart){
			waited += Time.deltaTime;
			return;
		}
		
		elapsed += Time.deltaTime;
		if(elapsed>=time){
			transform.localPosition = new Vector3(finalx,finaly,finalz);
			//active gameobject
			if(elapsed-time >= delayend){
			 	if(target != null)
					target.gameObject.SetActive(true);
				if(transform.parent != null && destroyParent)
					Destroy(transform.parent.gameObject);
				else if(destroyGo)
					Destroy(this.gameObject);
				else if(destroyScript)
					Destroy(this);
			}
			return;
		}
		
		transform.localPosition = new Vector3(px*elapsed+initx,py*elapsed+inity,pz*elapsed+initz);
	}
}

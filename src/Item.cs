/*
 * When an object tagged Jugador enters the trigger, spawns the e1 resource here and removes this
 * item.
 */
using UnityEngine;

public class Item : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if(coll.tag == "Jugador"){
			GameObject go = Instantiate(Resources.Load("e1")) as GameObject;
			go.transform.position = transform.position;
			Destroy(this.gameObject);
		}	
	}
}

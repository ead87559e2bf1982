/*
 * Each physics step moves speed times the remaining distance toward go, so at 0.025 it closes 2.5%
 * of the gap and slows as it nears. Hitting anything not named Enemigo1 spawns Fireworks and
 * destroys it.
 */
using UnityEngine;

public class Proyectil1 : MonoBehaviour , IProyectil{

	public GameObject go;
	public float speed = 0.025f;
	
	// Use this for initialization
	void Start () {	
	}
	
	public void setGo(GameObject target){
		go = target;
	}
	
	public void setSpeed(float shootSpeed){
		speed = shootSpeed;
	}
	
	void FixedUpdate () {
		transform.position += new Vector3(go.transform.position.x - transform.position.x, 
										go.transform.position.y - transform.position.y, 
										go.transform.position.z - transform.position.z)*speed;
	
	}
	
	void OnCollisionEnter2D(Collision2D coll){
		if(coll.collider.name != "Enemigo1"){
			Instantiate(Resources.Load("Efectos/Fireworks"), transform.position, transform.rotation);
			Destroy(this.gameObject);
		}
	}
}

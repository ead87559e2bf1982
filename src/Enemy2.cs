/*
 * Adds jumping to the chasing enemy: leaving a Piso1 collider gives an upward impulse and plays
 * Jump, and touching one plays Move.
 */
using UnityEngine;

public class Enemy2 : ENEMYTYPEB {
	
	public Animator ANIM;
	
	void OnCollisionExit2D(Collision2D coll){
		if(ANIM != null && coll.gameObject.tag == "Piso1"){
			rigidbody2D.AddForce(new Vector2(0, 5), ForceMode2D.Impulse);
			ANIM.Play("Jump");
		}
	}
	
	void OnCollisionEnter2D(Collision2D coll){
		Debug.Log ("A");
		
		if(ANIM != null && coll.collider.tag == "Piso1"){
			ANIM.Play("Move");
		}
	}
}

/*
 * Player controller built as a state machine: STATEMAP maps each STATE to a handler, COLLMAP maps
 * collision and trigger tags to states, and Update turns input into state requests. FixedUpdate
 * runs the current handler every physics step, and changeState also runs the new handler at once,
 * so some handlers chain straight into another state. delay counts seconds in the current state,
 * and fixPrevState records the state of the last handler run, which lets a handler detect its
 * first step.
 */
using UnityEngine;
using System.Collections.Generic;

public class Personaje1 : MonoBehaviour {

	public Animator ANIM;
	
	/// <summary>
	/// A tag with no entry throws KeyNotFoundException when looked up.
	/// </summary>
	private Dictionary<string, STATE> COLLMAP = new Dictionary<string, STATE>();
	
	
	private STATE currentState;
	private STATE prevState;
	
	private Dictionary<STATE, System.Action> STATEMAP = new Dictionary<STATE, System.Action>();
	
	private float delay;
	
	private STATE fixPrevState;
	
	/// <summary>
	/// Set false by Jetpack; after that, collisions stop changing state, though triggers still do.
	/// </summary>
	private bool ACTIVECOLL = true;
	
	public Vector2 MOVEFORCE = new Vector2(150,0);
	public Vector2 JUMPFORCE = new Vector2(150,300);
	public Vector3 CLIMBMOVE = new Vector3(0,10,0);
	public Vector3 RIDEUPMOVE = new Vector3(7,10,0);

	public float MAXSPEED = 3;
	
	void createStateMap(){
		STATEMAP.Add(STATE.GROUND1, Ground1);
		STATEMAP.Add(STATE.WALL1, Wall1);
		STATEMAP.Add(STATE.JUMP1, Jump1);
		STATEMAP.Add(STATE.JUMP2, Jump2);
		STATEMAP.Add(STATE.CLIMB1, Climb1);
		STATEMAP.Add(STATE.RIDEUP, Rideup);
		STATEMAP.Add(STATE.AIR1, Air1);
		STATEMAP.Add(STATE.JETPACK, Jetpack);
		STATEMAP.Add(STATE.AIR2, Air2);
		STATEMAP.Add(STATE.IMPULSEJETPACK, ImpulseJetpack);
	}
	
	void createCollMap(){
		COLLMAP.Add("Piso1", STATE.GROUND1);
		COLLMAP.Add("Muro1", STATE.WALL1);
		COLLMAP.Add("Encaramar1", STATE.RIDEUP);
		COLLMAP.Add("Jetpack", STATE.JETPACK);
	}
	
	void Awake(){
		ANIM = GetComponent<Animator>();
		currentState = STATE.AIR1;
	}
	
	// Use this for initialization
	void Start () {
		//init state
		createStateMap();
		createCollMap();
		fixPrevState = currentState;
	}
	
	// Update is called once per frame
	void Update () {
		// A click on the right half of the screen counts as a jump press; the result depends on
		// the current state.
		if(Input.GetKeyDown(KeyCode.Space) || (Input.GetMouseButtonDown(0) && Input.mousePosition.x > Screen.width/2)){
			if(currentState == STATE.GROUND1){
				 changeState(STATE.JUMP1);
			}
			else if(currentState == STATE.AIR1){
				changeState(STATE.JUMP2);
			}
			else if(currentState == STATE.WALL1){
				changeState(STATE.CLIMB1);
			}
		}
		
		// Held input, not just a press, thrusts every frame while in JETPACK.
		if(Input.GetKey(KeyCode.Space) || (Input.touchCount>0 && Input.mousePosition.x > Screen.width/2)){
			if(currentState == STATE.JETPACK){
				changeState(STATE.IMPULSEJETPACK);
			}
		}
		
	}
	
	void FixedUpdate () {
		STATEMAP[currentState].Invoke();
		fixPrevState = currentState;
		
		delay += Time.deltaTime;
	}
	
	void OnCollisionEnter2D(Collision2D coll){
		if(ACTIVECOLL)
			changeState(COLLMAP[coll.collider.tag]);
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		Debug.Log(coll.tag);
		changeState(COLLMAP[coll.tag]);
	}
	
	/// <summary>
	/// Resets delay only on a real change, then runs the new handler right away, so handlers that
	/// call changeState nest within one step.
	/// </summary>
	void changeState(STATE st){
		prevState = currentState;
		currentState = st;
		
		if(prevState != currentState)
			delay = 0;
		
		STATEMAP[currentState].Invoke();
		fixPrevState = currentState;
	}
	
	void Air2(){}
	
	void ImpulseJetpack(){
		rigidbody2D.AddRelativeForce(new Vector2(50,15));
		if(rigidbody2D.velocity.x > MAXSPEED){
			rigidbody2D.velocity = new Vector2(MAXSPEED, rigidbody2D.velocity.y);
		}
		
		changeState(STATE.JETPACK);
	}
	
	void Jetpack(){
		rigidbody2D.gravityScale = 0.3f;
		// Spawns the e4 and e5 effects only on entering, not when returning from a thrust.
		if(fixPrevState != STATE.JETPACK && fixPrevState != STATE.IMPULSEJETPACK)
		{
			GameObject go = (GameObject)Instantiate(Resources.Load("e4"));
			go.transform.position = transform.position;
			
			GameObject go2 = (GameObject)Instantiate(Resources.Load("e5"));
			go2.transform.position = transform.position;
		}
		
		ACTIVECOLL = false;
	}
	
	void Air1(){
		rigidbody2D.isKinematic = false;
		
		rigidbody2D.AddRelativeForce(MOVEFORCE);
		if(rigidbody2D.velocity.x > MAXSPEED){
			rigidbody2D.velocity = new Vector2(MAXSPEED, rigidbody2D.velocity.y);
		}
	}
	
	void Ground1(){
		ANIM.Play("Run");
		
		rigidbody2D.AddRelativeForce(MOVEFORCE);
		if(rigidbody2D.velocity.x > MAXSPEED){
			rigidbody2D.velocity = new Vector2(MAXSPEED, rigidbody2D.velocity.y);
		}
	}
	
	void Rideup(){
		// Resets the animator on the first step in this state.
		if(fixPrevState != currentState)
			ANIM.Rebind();
		
		ANIM.Play("Rideup1");
		
		transform.Translate(RIDEUPMOVE * Time.deltaTime);
			
		// After 0.45 s of moving by RIDEUPMOVE per second, control returns to AIR1.
		if(delay>0.45f){
			changeState(STATE.AIR1);
		}
	}
	
	void Climb1(){
		if(fixPrevState != currentState)
			ANIM.Rebind();
		
		ANIM.Play("Climb1");
		
		// Holds still for 0.3 s, then rises for 0.1 s; with CLIMBMOVE y 10 that is about 1 unit.
		if(delay>0.3f)
			transform.Translate(CLIMBMOVE * Time.deltaTime);
		
			
		if(delay>0.4f){
			changeState(STATE.AIR1);
		}
	}
	
	void Wall1(){
		ANIM.Play("Wall1");
		rigidbody2D.isKinematic = true;
	}
	
	public void Jump1(){
		ANIM.Play("Jump1");
		
		rigidbody2D.AddForce(JUMPFORCE);
		if(rigidbody2D.velocity.x > MAXSPEED){
			rigidbody2D.velocity = new Vector2(MAXSPEED, rigidbody2D.velocity.y);
		}
		changeState(STATE.AIR1);
	}
	
	public void Jump2(){
		ANIM.Rebind();
		ANIM.Play("Jump1");
		
		rigidbody2D.AddForce(JUMPFORCE);
		if(rigidbody2D.velocity.x > MAXSPEED){
			rigidbody2D.velocity = new Vector2(MAXSPEED, rigidbody2D.velocity.y);
		}
		// AIR2 has an empty handler and Update has no jump from it, which blocks a third jump
		// until a collision changes state.
		changeState(STATE.AIR2);
	}
	
	enum STATE
	{
		GROUND1,
		AIR1,
		AIR2,
		WALL1,
		WALL2,
		WALL3,
		JUMP1,
		JUMP2,
		CLIMB1,
		RIDEUP,
		JETPACK,
		IMPULSEJETPACK
	}
}

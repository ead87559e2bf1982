/*
 * Flies toward an offset from go while go is within maxVision on x, adds a sine bob on y, and
 * spawns a Proyectil copy whenever the counter i is a multiple of shootTime. The same counter i
 * drives the bob, the firing and, every extraMoveTime steps, a new random sideways offset
 * extraMove.
 */
using UnityEngine;

public class Enemy1 : MonoBehaviour {
	
	public GameObject go;
	public float distancex;
	public float distancey = 5;
	public GameObject Proyectil;
	
	public float shootTime = 100;
	public float shootSpeed = 0.025f;
	
	public float maxVision = 100;
	public float factorSpeed =0.5f;
	
	public float factorSinY = 0.05f;
	public float factorSinX = 0.1f;
	
	public float extraMoveTime = 30;
	public float extraMovefactor = 0.75f;
	
	private float i;
	private float extraMove;
	
	private float deltax;
	private float deltay;
	
	private float temp;
	
		
	void Awake(){
		Random.seed = GetInstanceID();
		if(Proyectil != null){
			((IProyectil)Proyectil.GetComponent(typeof(IProyectil))).setGo(go);
			((IProyectil)Proyectil.GetComponent(typeof(IProyectil))).setSpeed(shootSpeed);
		}
	}
	
	void FixedUpdate () {
		deltax = go.transform.position.x - transform.position.x;
		deltay = go.transform.position.y - transform.position.y;
		
		temp = deltax;
		if(temp<0) temp *= -1;
		if(temp <= maxVision){
			// The sine term is divided by deltaTime before the whole vector is multiplied by it,
			// so the bob is factorSinY*factorSpeed*sin(i*factorSinX) units per step while the
			// pursuit part scales with step time.
			transform.Translate(new Vector3(deltax + extraMove + distancex,deltay+ distancey+ factorSinY*Mathf.Sin(i*factorSinX)/Time.deltaTime, 0)*factorSpeed*Time.deltaTime);
		
			if(Proyectil != null){
				if(i % shootTime == 0)
				{
					Instantiate(Proyectil, transform.position, transform.rotation);
				}
			}
		}
		
		i++;	
		
		if(i%extraMoveTime == 0)
		{
			deltax = go.transform.position.x - transform.position.x;
			
			if(deltax > 0)
				extraMove = Random.Range((maxVision - deltax)*extraMovefactor, (maxVision + deltax)*extraMovefactor);
			else if(deltax < 0)
				extraMove = Random.Range((-maxVision + deltax)*extraMovefactor, (maxVision + deltax)*extraMovefactor);
			else
				extraMove = Random.Range(-extraMovefactor*maxVision , extraMovefactor*maxVision );
		}
		
		// Keeps i bounded; with factorSinX 0.1 the reset happens at i 3600.
		if(i*factorSinX>=360) i = 0;
	}

}

/*
 * Lets a shooter pass a projectile its target object and speed.
 */
using UnityEngine;

public interface IProyectil {

	void setGo(GameObject target);
	
	void setSpeed(float speed);
}

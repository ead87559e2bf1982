/*
 * Holds a player field and empty Start and Update; it is not a Unity component.
 */
using UnityEngine;

public class FSM {
	private GameObject player;
	
	void Start () {
	}
	
	void Update () {}
}

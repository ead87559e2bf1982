using UnityEngine;

/// <summary>
/// Empty component that adds no behavior.
/// </summary>
public class MYAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// Empty component that adds no behavior.
/// </summary>
public class SubCam : MonoBehaviour {
	private GameObject target;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

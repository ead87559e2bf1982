using UnityEngine;

public class GUIManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnGUI () {
		// Escape goes back to the intro scene.
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("introlvl");
	}
}

using UnityEngine;

public class setupscript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Passes the name of the scene loaded when this object starts.
		screenname(Application.loadedLevelName);
	}
	
	void screenname (string scenename){
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}

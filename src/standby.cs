using UnityEngine;

public class standby : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Needs an AudioSource on this object. Playback begins 9 seconds after Start.
		audio.PlayDelayed(9);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

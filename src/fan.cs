using UnityEngine;

public class fan : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Spins three times faster, 1500 against 500 degrees per second, once the level is
		// complete.
		if (JControlledCar.levelcomplete) 
		   transform.Rotate (0,1500*Time.deltaTime,0);
        else
			transform.Rotate (0,500*Time.deltaTime,0);
	}
}

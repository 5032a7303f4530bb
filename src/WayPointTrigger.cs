using UnityEngine;

public class WayPointTrigger : MonoBehaviour 
{
	 

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	/// <summary>
	/// Logs every trigger entry, plus a second line when the collider is tagged FrontTrigger.
	/// </summary>
	void OnTriggerEnter(Collider obj)
	{
		print ("Trigereeeereree");

		if(obj.tag == "FrontTrigger")
			print ("Bus Collided with Waypoint Trigger");
	}
}

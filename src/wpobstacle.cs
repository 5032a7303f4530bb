/*
 * Moves along waypoints with motion gated by object name. Objects named obstaclebus1 to 4 move
 * only while their static trigger is true, while flyingflight and Airflight always move. Waypoints
 * start advancing only after waittime seconds. The flights deactivate on reaching the last
 * waypoint or once their target index reaches 3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class wpobstacle : MonoBehaviour {
	public float waypointRadius = 1f;
	public float speed =2f;
	public Transform[] waypoints;
	
	public bool loop;
	Vector3 currentHeading;
	Vector3 targetHeading;
	int targetwaypoint;
	
	Transform _transform;
	bool isstart;
	/// <summary>
	/// Static, so shared by every instance; each instance's Start clears all four, so a trigger set
	/// before the last instance starts is reset to false.
	/// </summary>
	public static bool bus1trigger;
	public static bool bus4trigger;
	public static bool bus3trigger;
	public static bool bus2trigger;
	public int waittime;
	void Start () {
		StartCoroutine (wait ());
		_transform = transform;
		targetwaypoint = 0;
		isstart = false;
		bus1trigger = false;
		bus2trigger = false; 
		bus3trigger = false;
		bus4trigger = false;
	}

	
	void Update () {
		if(isstart == true)
		{
			// waypoints must be non-empty, since this index is read every frame.
			if (Vector3.Distance(_transform.position, waypoints[targetwaypoint].position)<= waypointRadius){
				
				targetwaypoint++;
				
				if (targetwaypoint >= waypoints.Length){
					targetwaypoint = 0;
					
					if (!loop){
						enabled = false;
					}
				}
			}
		}


	
				
				// Each step is speed times frame time; 2 units per second at 60 fps moves about
				// 0.033 per frame.
				if((transform.name == "obstaclebus1" && bus1trigger) ||(transform.name == "obstaclebus2" && bus2trigger)|| (transform.name == "obstaclebus3" && bus3trigger) || (transform.name == "obstaclebus4" && bus4trigger) || (transform.name == "flyingflight" || transform.name == "Airflight")){
				_transform.position = Vector3.MoveTowards (_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);}
				
				// The exact comparison can match because MoveTowards returns the target itself
				// once the remaining distance fits in one step.
				if(_transform.position == waypoints[waypoints.Length-1].position )
				{
					if(transform.name == "flyingflight" || transform.name == "Airflight")
					{
						gameObject.SetActive(false);
					}
				}

				if(transform.name == "flyingflight" || transform.name == "Airflight")
				{
					if(targetwaypoint == 3)
					{
						gameObject.SetActive(false);
					}
				}

	}
	
	public void OnDrawGizmos ()
	{
		if (waypoints == null)
			return;
		for (int i = 0; i < waypoints.Length; i++) {
			Gizmos.color = new Color (0.9f, 0f, 0f, 0.3f);
			Gizmos.DrawSphere (waypoints [i].position, waypointRadius);
			
			Gizmos.color = Color.red;
			Vector3 from = waypoints [i].position;
			if (i > 0) {
				Vector3 to = waypoints [i - 1].position;
				Gizmos.DrawLine (to, from);
			}
		}
	}
	IEnumerator wait()
	{
	
		// waittime is in whole seconds; until it elapses, waypoints do not advance, though objects
		// allowed to move still head toward waypoint 0.
		yield return new WaitForSeconds (waittime);

		isstart = true;
	}
}

/*
 * Moves this object toward its current waypoint each frame with MoveTowards at speed units per
 * second, advancing once within waypointRadius and wrapping or disabling at the end. When the
 * target index reaches 2, the object deactivates, so it only travels to within range of the second
 * waypoint.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class wpchar : MonoBehaviour {
	public float waypointRadius = 1f;
	public float speed =2f;
	public Transform[] waypoints;
	
	public bool loop;
	Vector3 currentHeading;
	Vector3 targetHeading;
	int targetwaypoint;
	
	Transform _transform;
	bool isstart;
	
	void Start () {
		StartCoroutine (wait ());
		_transform = transform;
		targetwaypoint = 0;
		isstart = false;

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
		
		
		
		
		
		
				// Runs every frame, even before isstart is set, so the object heads toward
				// waypoint 0 from its first frame.
				_transform.position = Vector3.MoveTowards (_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);
				if(targetwaypoint == 2)
				{
			gameObject.SetActive(false);
					speed = 0;
				}else {
			
				}
			
	}
	
	public void OnDrawGizmos ()
	{
		if (waypoints == null)
			return;
		// Draws a translucent sphere at each waypoint and a line to the one before it; the last is
		// not joined back to the first.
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
		
		// A zero wait still yields, so isstart turns true on a later frame than Start.
		yield return new WaitForSeconds (0);
		
		isstart = true;
	}
}

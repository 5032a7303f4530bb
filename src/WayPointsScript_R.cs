/*
 * Moves an object along a list of waypoint transforms and pauses while a forward ray sees an
 * object named truck or truckCol. Start disables the component, so Update runs only after
 * OnTriggerS re-enables it; the static myScript points at the last instance whose Start ran. Each
 * frame three 25-unit rays are cast. A truck hit sets stopthis, and a frame with no hit at all
 * starts a coroutine that clears the stop eight seconds later.
 */
using System.Collections;
using UnityEngine;
public class WayPointsScript_R : MonoBehaviour
{
	public static WayPointsScript_R myScript;
	public Transform[] waypoints;
	public bool loop;
	public float waypointRadius = 1f;
	public float speed = 2f;
	private Vector3 currentHeading;
	private Vector3 targetHeading;
	private int targetwaypoint;
	private Transform _transform;
	private bool isstart;
	public static bool tyrestop;
	private bool stopthis;
	private bool isInProgress;
	private void Start()
	{
		WayPointsScript_R.myScript = this;
		enabled = false;
		StartCoroutine(this.wait());
		this._transform = transform;
		this.targetwaypoint = 0;
		WayPointsScript_R.tyrestop = false;
		this.isstart = false;
	}
	private void StopThis()
	{
		this.stopthis = true;
		Invoke("StartAgain", 5f);
	}
	private void StartAgain()
	{
		this.stopthis = false;
	}
	public void OnTriggerS()
	{
		enabled = true;
		print("OnTriggerS:" + name);
	}
	private IEnumerator StartAfterSomeSeconds()
	{
		if (this.isInProgress)
		{
			yield return new WaitForSeconds(8f);
			this.stopthis = false;
			this.isInProgress = false;
		}
	}
	private void Update()
	{
		Vector3 direction = transform.TransformDirection(Vector3.forward) * 25f;
		// The side origins are offset along world z, not the object's own axis, by +1.25 and -1.5.
		Vector3 origin = new Vector3(transform.position.x, transform.position.y, transform.position.z + 1.25f);
		Vector3 origin2 = new Vector3(transform.position.x, transform.position.y, transform.position.z - 1.5f);
		Debug.DrawRay(transform.position, direction, Color.green);
		Debug.DrawRay(origin2, direction, Color.red);
		Debug.DrawRay(origin, direction, Color.yellow);
		RaycastHit raycastHit;
		// The || stops at the first ray that hits, so raycastHit holds that hit. A hit on any
		// other object still skips the resume branch below.
		if (Physics.Raycast(transform.position, direction, out raycastHit, 25f) || Physics.Raycast(origin, direction, out raycastHit, 25f) || Physics.Raycast(origin2, direction, out raycastHit, 25f))
		{
			if (raycastHit.transform.name == "truck" || raycastHit.transform.name == "truckCol")
			{
				this.stopthis = true;
				this.isInProgress = true;
			}
		}
		else if (this.stopthis)
		{
			StartCoroutine(this.StartAfterSomeSeconds());
		}
		if (!this.stopthis && this.waypoints[this.targetwaypoint])
		{
			// On reaching a waypoint the target advances. Past the last one it wraps to 0, and
			// without loop the component disables itself, though it still moves toward waypoint 0
			// in this frame.
			if (Vector3.Distance(this._transform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
			{
				this.targetwaypoint++;
				if (this.targetwaypoint >= this.waypoints.Length)
				{
					this.targetwaypoint = 0;
					if (!this.loop)
					{
						enabled = false;
					}
				}
			}
			if (this.waypoints[this.targetwaypoint])
			{
				// MoveTowards caps the step at speed*deltaTime, for example 2 units per second at
				// speed 2, and never overshoots the waypoint.
				this._transform.position = Vector3.MoveTowards(this._transform.position, this.waypoints[this.targetwaypoint].position, Time.deltaTime * this.speed);
				transform.LookAt(this.waypoints[this.targetwaypoint]);
			}
			if (this.waypoints[this.waypoints.Length - 1] && this._transform.position == this.waypoints[this.waypoints.Length - 1].position)
			{
				print("destination");
			}
		}
	}
	private IEnumerator wait()
	{
		yield return new WaitForSeconds(0f);
		this.isstart = true;
	}
}

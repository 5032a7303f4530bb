/*
 * Looks up the scene object named "truck" once at start and keeps it; Update does nothing.
 */
using UnityEngine;
public class AIEyes : MonoBehaviour
{
	private GameObject truckObj;
	private void Start()
	{
		this.truckObj = GameObject.Find("truck");
	}
	private void Update()
	{
	}
}

/*
 * Spins the object y and z degrees per frame, not per second.
 */
using UnityEngine;

public class carRevolveAnim : MonoBehaviour {
	

	public float z;
	public float y;
	
	void Update ()
	{
	
	transform.Rotate (new Vector3 (0,y,z));	

	}

}

/*
 * Eases this object's yaw each frame by Slerp toward minus steeringangle, which steerworking
 * writes.
 */
using UnityEngine;

public class steering3d : MonoBehaviour {
	public static float steeringangle;
	private float smooth =1.2F;
	void Update () {
		Quaternion target =  Quaternion.Euler(0,-steeringangle,0);
		
		transform.rotation = Quaternion.Slerp (transform.rotation, target, Time.deltaTime * smooth);
	}
	
	
}

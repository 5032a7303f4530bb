/*
 * Holds one car sample: pose, velocity, accel, steer and gear values.
 */
using UnityEngine;

public struct JCarPoint
{
	public Vector3 pos;
	public Quaternion rot;
	public Vector3 vel;
	public float accel;
	public float steer;
	public int gear;
}

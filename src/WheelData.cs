using UnityEngine;

/// <summary>
/// One wheel of a JCar: its collider and the axle it sits on. Front wheels steer; a wheel is
/// driven when its axle shares a bit with the car's wheelDrive.
/// </summary>
[System.Serializable]
public class WheelData
{
    public WheelCollider col;
    public JWheelType axle = JWheelType.Back;
}

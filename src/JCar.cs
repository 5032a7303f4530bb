using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Vehicle model of the bus. HandleMotor, called every frame, steers the front wheels and drives
/// the wheels that wheelDrive selects through the current gear. Gear 0 is the reverse gear, so its
/// ratio is negative and MotorRPM stays positive while the car backs up in it.
/// </summary>
public class JCar:MonoBehaviour
{
    public JWheelType wheelDrive = JWheelType.Back;
    public List<WheelData> wheels = new List<WheelData>();
    /// <summary>
    /// Set for a bus of 2000 kg on wheels of radius 0.5. Under JControlledCar's automatic gearbox a
    /// step up keeps the motor above shiftDownRPM, each forward gear pulls past the speed of the
    /// next shift, and reverse (gear 0), where the drive pedal keeps the bus, tops out near 80 km/h.
    /// </summary>
    public float[] gearRatios = { -35, 120, 100, 85, 70 };
    /// <summary>
    /// Torque of a driven wheel for each unit of acceleration and of gear ratio.
    /// </summary>
    public float torque = 25;
    public float brakeTorque = 1000;
    public float maxSteerAngle = 45;

    private int gear = 1;
    private float distance = 0;

    public int CurrentGear
    {
        get { return gear; }
    }

    public bool MotorRunning
    {
        get { return enabled; }
    }

    /// <summary>
    /// Mean rpm of the driven wheels times the current gear's ratio.
    /// </summary>
    public float MotorRPM
    {
        get
        {
            float rpm = 0;
            int n = 0;
            foreach (WheelData w in wheels)
            {
                if (IsDriven(w))
                {
                    rpm += w.col.rpm;
                    n++;
                }
            }
            return n == 0 ? 0 : rpm / n * gearRatios[gear];
        }
    }

    /// <summary>
    /// Speed in km/h.
    /// </summary>
    public float CurrentSpeed
    {
        get { return rigidbody.velocity.magnitude * 3.6f; }
    }

    /// <summary>
    /// Odometer: metres driven, either way.
    /// </summary>
    public float TotalDistance
    {
        get { return distance; }
    }

    public void ShiftUp()
    {
        if (gear < gearRatios.Length - 1)
            gear++;
    }

    public void ShiftDown()
    {
        if (gear > 0)
            gear--;
    }

    bool IsDriven(WheelData w)
    {
        return (wheelDrive & w.axle) != 0;
    }

    public void HandleMotor(float steering, float acceleration)
    {
        foreach (WheelData w in wheels)
        {
            if (w.axle == JWheelType.Front)
                w.col.steerAngle = steering * maxSteerAngle;
            w.col.motorTorque = IsDriven(w) ? acceleration * gearRatios[gear] * torque : 0;
            // no throttle: the brakes hold the wheels
            w.col.brakeTorque = acceleration == 0 ? brakeTorque : 0;
        }
        distance += rigidbody.velocity.magnitude * Time.deltaTime;
    }
}

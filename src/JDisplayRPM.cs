using UnityEngine;

public class JDisplayRPM:MonoBehaviour
{
    // external variables
    public JCar car;
    /// <summary>
    /// Gain 0.6 against 0.2 decay settles the reading at three times MotorRPM × factor. At 10000
    /// RPM that is 1116, shown as 223.2 degrees.
    /// </summary>
    public float factor = 0.0372f;

    // intarnal variables
    private float reading = 0;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // calculate weighted reading
        reading = 0.8f * reading + 0.6f * (car.MotorRunning ? car.MotorRPM * factor : 0);

        // apply transform
        transform.localRotation = Quaternion.Euler(0, reading * 0.2f, 0);
    }
}

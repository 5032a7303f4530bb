using UnityEngine;

public class JDisplayGearMode:MonoBehaviour
{
    // external variables
    public JControlledCar car;
    /// <summary>
    /// Automatic rests at 0 degrees and manual at 35. The reading eases 20% toward it each frame.
    /// </summary>
    public float factor = 35.0f;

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
        reading = 0.8f * reading + 0.2f * (car.automatic ? 0 : 1) * factor;

        // apply transform
        transform.localRotation = Quaternion.Euler(reading, 0, 0);
    }
}

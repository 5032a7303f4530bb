using UnityEngine;

public class JDisplayGear:MonoBehaviour
{
    // external variables
    public JCar car;
    /// <summary>
    /// Gear n targets n × -36 degrees, so gear 3 rests at -108. The reading eases 20% toward it
    /// each frame.
    /// </summary>
    public float factor = -36.0f;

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
        reading = 0.8f * reading + 0.2f * car.CurrentGear * factor;

        // apply transform
        transform.localRotation = Quaternion.Euler(reading, 0, 0);
    }
}

using UnityEngine;

public class JDisplayDrive:MonoBehaviour
{
    // external variables
    public JCar car;
    /// <summary>
    /// Front, All and Back map to 0, 51 and 102 degrees. Each frame the reading moves 20% of the
    /// way toward the target.
    /// </summary>
    public float factor = 51.0f;

    // intarnal variables
    private float reading = 0;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        int cur = 0;

        // calculate weighted reading
        switch (car.wheelDrive)
        {
            case JWheelType.Front:
                cur = 0;
                break;
            case JWheelType.Back:
                cur = 2;
                break;
            case JWheelType.All:
                cur = 1;
                break;
        }

        reading = 0.8f * reading + 0.2f * cur * factor;

        // apply transform
        transform.localRotation = Quaternion.Euler(reading, 0, 0);
    }
}

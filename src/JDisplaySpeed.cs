using UnityEngine;

public class JDisplaySpeed:MonoBehaviour
{
    // external variables
    public JCar car;
    public Transform[] dials;
    public float factor = 1.2f; // this corresponds to a maxSpeed of 300 km/h

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.localRotation = Quaternion.Euler(0, car.CurrentSpeed * factor, 0);

        int td = (int) car.TotalDistance;
        // handle wrap wround
        if (td < 0)
        {
            // Negative totals are shifted up by 100000000 so every digit stays non-negative.
            td = 100000000 + td;
        }

        // display three digits in light grey and three in white
        int bfrac = td % 100;
        // The last two digits become a fraction that turns the first dial smoothly. The dials show
        // the remaining digits, lowest first.
        td /= 100;
        for (int i = 0; i < dials.Length; i++)
        {
            // single dial shows 36 degrees per number
            int val = td % 10;
            float angle = (val + bfrac * 0.01f) * 36;
            // when the dial rolls over we need to reset the brightness
            if (val < 9)
            {
                // Only a dial showing 9 passes the fraction on. For example, 12995 sets the dials
                // to 358.2, 106.2 and 36 degrees.
                bfrac = 0;
            }
            td /= 10;
            if (dials[i])
                dials[i].localRotation = Quaternion.Euler(-angle, 0, 0);
        }
    }
}

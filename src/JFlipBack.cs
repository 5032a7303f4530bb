/*
 * Pressing R rights the object: it stops the rigidbody, zeroes pitch and roll, turns the heading
 * by up to 5 degrees using the Horizontal axis, and lifts it one unit.
 */
using UnityEngine;

public class JFlipBack:MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("r"))
        {
            rigidbody.velocity = new Vector3(0, 0, 0);

            Vector3 angles = transform.localRotation.eulerAngles;
            angles.x = 0;
            angles.y = Mathf.Repeat(angles.y + Input.GetAxis("Horizontal") * 5.0f, 360.0f);
            angles.z = 0;

            transform.localRotation = Quaternion.Euler(angles);
            transform.localPosition += Vector3.up;
        }
    }
}

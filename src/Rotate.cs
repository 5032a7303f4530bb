using UnityEngine.UI;
using UnityEngine;

public class Rotate : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns 30 degrees per second about the local Y axis regardless of frame rate.
        transform.Rotate(0, 30 * Time.deltaTime, 0);
    }
}

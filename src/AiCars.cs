/*
 * Loops a NavMeshAgent through the points array, steering to the current waypoint each frame and,
 * within 0.5 units, moving to the next, wrapping after the last.
 */
using UnityEngine;

public class AiCars : MonoBehaviour {

    public Transform[] points;
    NavMeshAgent navAgents;
    public Transform curretnTransform;
    public Transform myTaxiTransform;
    int currentIndex = 0;
    bool workingState = false;

	void Start () {
        navAgents = GetComponent<NavMeshAgent>();
        navAgents.updateRotation = true;
        navAgents.updatePosition = true;

        // Throws if points is empty.
        curretnTransform = points[0];
	}
	
	void Update () {
        navAgents.SetDestination(curretnTransform.position);
        
        if (navAgents.remainingDistance <= 0.5f)
        {
            Debug.Log("Doing This");

            SwitchToAnother();
        }
    }

    void SwitchToAnother()
    {
        // The flag stops repeated advances while still near the waypoint, until ResetNow clears it
        // 0.25 seconds later.
        if (!workingState)
        {
            workingState = true;

            currentIndex++;

            Debug.Log(currentIndex + "this is current point");

            if (currentIndex < points.Length)
            {
                curretnTransform = points[currentIndex];

                Debug.Log("Set The Points");
            }
            else
            {
                // With three points, index 3 wraps back to 0.
                currentIndex = 0;
                curretnTransform = points[currentIndex];
            }


            Invoke("ResetNow", 0.25f);
        }
    }

    void ResetNow()
    {
        workingState = false;
    }
}

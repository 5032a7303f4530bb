using UnityEngine;

/// <summary>
/// Holds the seat anchor that CamFixTo uses as the driver camera position.
/// </summary>
public class TruckFollowObj : MonoBehaviour {

    public GameObject driverPos;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
    
	}
     
}

using UnityEngine;

/// <summary>
/// Keeps pos pointing at the bus's driverPos, finding it again whenever no "truck" is in the scene.
/// </summary>
public class CamFixTo : MonoBehaviour {
    public Transform pos;
    // Use this for initialization
    void Start()
    {
    }


    void ChangeToDriverPos()
    {
        pos = GameObject.Find("Driverposition").transform;
    }
    // Update is called once per frame
    void Update()
    {

        if (GameObject.Find("truck"))
        {
        }
        else
            FindTruck(); 

    }

       void FindTruck() 
    {

        if (GameObject.Find("truck"))
        {
            pos = GameObject.Find("truck").transform.GetComponent<TruckFollowObj>().driverPos.transform;

        }
    }
}

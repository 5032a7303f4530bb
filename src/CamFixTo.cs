using UnityEngine;

/// <summary>
/// Keeps pos pointing at the bus's driverPos, looking the "truck" up while pos is unset.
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

        if (pos)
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

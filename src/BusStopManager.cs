/*
 * Relays stop events to passengers by SendMessage. ActivePassanger tells this stop's active
 * passengers to board, then tells the previous stop to send its passengers off.
 */
using UnityEngine;

public class BusStopManager : MonoBehaviour {

    public int stopType;
    public GameObject[] passanagers;
    public GameObject previousStopObj;
	// Use this for initialization
	void Start () {
	}

    void ActivePassanger()
    {
        for (int i = 0; i < passanagers.Length; i++)
        {
            if (passanagers[i].activeInHierarchy == true)
                passanagers[i].SendMessage("EnterTheBus"); 
        }
        
        if (previousStopObj)
            previousStopObj.SendMessage("ActivePassangerForDrop");

    }

    void ActivePassangerForDrop()
    {
        // Unlike boarding, every entry is messaged here, active or not.
        for (int i = 0; i  <  passanagers.Length  ; i++)
        {
             passanagers[i].SendMessage("OutTheBus"); 
        }

    }
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Makes a trigger volume report to a traffic signal. An entering "AICar" is told to stop, then
 * stored in currentAiCar before AdToAiCarList is sent, so the handler can read it. A
 * "Front_Trigger" collider sends OnRedLight.
 */
using UnityEngine;

public class SignalCaller : MonoBehaviour {

    public GameObject trafficSignalObj; 
	// Use this for initialization
	void Start () {
	
	}
    
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "AICar")
        {
            col.gameObject.SendMessage("StopThis");
            trafficSignalObj.GetComponent<TrafficSignle>().currentAiCar = col.gameObject;
            trafficSignalObj.SendMessage("AdToAiCarList");


        }

        if (col.gameObject.tag == "Front_Trigger")
        {
            trafficSignalObj.SendMessage("OnRedLight");

        }
    
     }
}

/*
 * When a "Front_Trigger" collider enters, calls OnTriggerS on each non-null AI_List entry. Start
 * publishes this instance in myScript, so the last instance started is the one kept.
 */
using UnityEngine;

public class TriggerAI : MonoBehaviour {

	static public TriggerAI myScript ;
	public bool Is_Triiger=false;
	public GameObject[] AI_List;
	// Use this for initialization
	void Start () {
	
		myScript = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 void  OnTriggerEnter(Collider Obj )
	{
		if(Obj.tag =="Front_Trigger")
		{
			print("Triggerd:"+Obj.tag);
			TriggerOn();
		}
	} 
	void TriggerOn()
	{
		for(int I = 0;I<AI_List.Length;I++ )
		{
			if(AI_List[I])
				AI_List[I].GetComponent<WayPointsScript_R>().OnTriggerS();
		}
	}
}

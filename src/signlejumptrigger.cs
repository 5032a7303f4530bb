using UnityEngine;

public class signlejumptrigger : MonoBehaviour {
	
	// Use this for initialization
	private GameObject GameM;
	private int deductCount = 0;
	
	void Start () {
		GameM = GameObject.Find ("GameManager");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter (Collider col)
	{
		// deductCount makes the 50-point penalty apply once per trigger object, however often the
		// front trigger enters.
		if(col.gameObject.tag == "Front_Trigger"  && deductCount == 0)
		{
			deductCount = 1;
			Debug.Log("signle Jump");
			GameManager.maxlevelScore -= 50;
			GameM.SendMessage("CheckSignalJumpScore");
		}
	}
}

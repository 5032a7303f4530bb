/*
 * Reports a level failure to the GameManager object when a collider named frontcol enters this
 * trigger.
 */
using UnityEngine;

public class FailedHandler : MonoBehaviour
{
	private GameObject GameM;
	void Start ()
	{
		// Looked up only once, so the GameManager object must already exist at Start.
		GameM = GameObject.Find("GameManager");
	}
	
	void Update ()
	{
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="frontcol")
		{
			GameM.SendMessage("LevelFailed");
		}
	}
}

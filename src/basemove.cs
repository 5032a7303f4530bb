/*
 * On the first trigger entry by a collider named "front", tweens the object named "base" up 10
 * units over 3 seconds with ease-in. The triggered flag makes this happen only once.
 */
using UnityEngine;
public class basemove : MonoBehaviour
{
	private GameObject baseobj;
	private bool triggered;
	private void Start()
	{
		this.baseobj = GameObject.Find("base");
		this.triggered = false;
	}
	private void Update()
	{
	}
	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "front" && !this.triggered)
		{
			iTween.MoveTo(this.baseobj, iTween.Hash("y", this.baseobj.transform.position.y + 10f, "time", 3, "delay", 0, "easetype", "easeIn"));
			this.triggered = true;
		}
	}
}

/*
 * The static isback holds this object's name while a collider named "back" stays in its trigger.
 * Any collider leaving clears it.
 */
using UnityEngine;
public class backcheck : MonoBehaviour
{
	public static string isback;
	private void Start()
	{
		backcheck.isback = string.Empty;
	}
	private void Update()
	{
	}
	private void OnTriggerStay(Collider col)
	{
		if (col.gameObject.name == "back")
		{
			backcheck.isback = gameObject.name;
		}
	}
	private void OnTriggerExit(Collider col)
	{
		backcheck.isback = string.Empty;
	}
}

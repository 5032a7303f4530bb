using UnityEngine;
/// <summary>
/// isfront holds the name of the object touching "front", and is cleared when anything leaves.
/// </summary>
public class frontcheck : MonoBehaviour
{
	public static string isfront;
	private void Start()
	{
		frontcheck.isfront = string.Empty;
	}
	private void OnTriggerStay(Collider col)
	{
		if (col.gameObject.name == "front")
		{
			frontcheck.isfront = gameObject.name;
		}
	}
	private void OnTriggerExit(Collider col)
	{
		frontcheck.isfront = string.Empty;
	}
}

/*
 * Activates either the snow stop or one randomly chosen entry of busStop when the scene starts.
 */
using UnityEngine;

public class BusStopRandomLoader : MonoBehaviour
{
	public GameObject[] busStop;
	public bool isSnowType;
	public GameObject snowStop;

	void Start ()
	{
		LoadRandomStop();
	}
	
	void LoadRandomStop()
	{
		if(isSnowType)
		{
			snowStop.gameObject.SetActive(true);		
		}else
		{
			// Random.Range with ints excludes the maximum, so any index from 0 to Length-1 can be
			// picked.
			busStop[Random.Range(0,busStop.Length)].SetActive(true);
		}
	}
		
	void Update ()
	{
		
	}
}

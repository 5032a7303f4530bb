using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Traffic signal that SignalCaller talks to. It lists the AI cars that SignalCaller stopped at it,
/// and when the player's bus reaches it shows red for a while, then green again and restarts them.
/// </summary>
public class TrafficSignle : MonoBehaviour
{
	public GameObject redLight;
	public GameObject greenLight;
	public GameObject currentAiCar;
	private List<GameObject> aiCars = new List<GameObject>();
	private void AdToAiCarList()
	{
		aiCars.Add(currentAiCar);
	}
	private void OnRedLight()
	{
		StartCoroutine(GreenAfterWait());
	}
	private IEnumerator GreenAfterWait()
	{
		redLight.SetActive(true);
		greenLight.SetActive(false);
		yield return new WaitForSeconds(3f);
		redLight.SetActive(false);
		greenLight.SetActive(true);
		foreach (GameObject car in aiCars)
		{
			if (car)
				car.SendMessage("StartAgain");
		}
		aiCars.Clear();
	}
}

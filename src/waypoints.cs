using UnityEngine;
/// <summary>
/// Holds the islanded flag, which JControlledCar.LevelFail resets.
/// </summary>
public class waypoints : MonoBehaviour
{
	public static bool islanded;
}

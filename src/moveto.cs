using UnityEngine;
/// <summary>
/// Holds the dest1crowd flag, which JControlledCar resets when the door closes.
/// </summary>
public class moveto : MonoBehaviour
{
	public static bool dest1crowd;
}

/*
 * Translates the object each frame by device tilt: acceleration x sideways and negated z forward.
 */
using UnityEngine;
public class accelerometet : MonoBehaviour
{
	private void Update()
	{
		transform.Translate(Input.acceleration.x, 0f, -Input.acceleration.z);
	}
}

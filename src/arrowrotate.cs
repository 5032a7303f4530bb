/*
 * Spins the object 5 degrees about its y axis every frame.
 */
using UnityEngine;
public class arrowrotate : MonoBehaviour
{
	private void Start()
	{
	}
	private void Update()
	{
		transform.Rotate(0f, 5f, 0f);
	}
}

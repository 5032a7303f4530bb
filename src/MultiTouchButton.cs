using UnityEngine;
/// <summary>
/// pressValue is 1 while a touch or the held mouse is on this object's GUITexture, else 0.
/// </summary>
public class MultiTouchButton : MonoBehaviour
{
	public float pressValue;
	private void Update()
	{
		pressValue = 0;
		foreach (Touch touch in Input.touches)
		{
			if (guiTexture.GetScreenRect().Contains(touch.position))
				pressValue = 1;
		}
		if (Input.GetMouseButton(0) && guiTexture.GetScreenRect().Contains(Input.mousePosition))
			pressValue = 1;
	}
}

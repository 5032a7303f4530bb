/*
 * Each frame loads the colors/f11 texture while multitouch.deAccelG is true and colors/451
 * otherwise, and applies it to the renderer.
 */
using UnityEngine;
public class backlight : MonoBehaviour
{
	private Shader shader1;
	private void Start()
	{
		this.shader1 = Shader.Find("Self-Illumin/Diffuse");
	}
	private void Update()
	{
		if (multitouch.deAccelG)
		{
			transform.renderer.material.mainTexture = (Resources.Load("colors/f11") as Texture2D);
			return;
		}
		transform.renderer.material.mainTexture = (Resources.Load("colors/451") as Texture2D);
	}
}

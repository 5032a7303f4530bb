/*
 * Start gives the renderer a Self-Illumin/Diffuse shader and the arrowtex texture. Update then
 * shows pbox1 each frame while JControlledCar.levelcomplete is true and switches back to arrowtex
 * when it is false.
 */
using UnityEngine;
public class descarrowcolor : MonoBehaviour
{
	private Texture2D before;
	private Texture2D after;
	private Shader shader1;
	private void Start()
	{
		this.before = (Resources.Load("arrowtex") as Texture2D);
		this.after = (Resources.Load("pbox1") as Texture2D);
		if (JControlledCar.currentlevel != 5 && JControlledCar.currentlevel != 9)
		{
			this.shader1 = Shader.Find("Self-Illumin/Diffuse");
		}
		else
		{
			this.shader1 = Shader.Find("Self-Illumin/Diffuse");
		}
		renderer.material.shader = this.shader1;
		renderer.material.mainTexture = this.before;
	}
	private void Update()
	{
		if (JControlledCar.levelcomplete)
		{
			renderer.material.mainTexture = this.after;
		}
		else
		{
			renderer.material.mainTexture = this.before;
		}
	}
}

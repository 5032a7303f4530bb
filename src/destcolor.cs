/*
 * Start picks Self-Illumin/Diffuse for levels 3, 7 and 10 and Transparent/Diffuse for all others,
 * with the pbox texture. Update shows pbox1 whenever either JControlledCar completion flag is true
 * and pbox otherwise, checked again every frame.
 */
using UnityEngine;
public class destcolor : MonoBehaviour
{
	private Texture2D before;
	private Texture2D after;
	private Shader shader1;
	private void Start()
	{
		this.before = (Resources.Load("pbox") as Texture2D);
		this.after = (Resources.Load("pbox1") as Texture2D);
		if (JControlledCar.currentlevel != 3 && JControlledCar.currentlevel != 7 && JControlledCar.currentlevel != 10)
		{
			this.shader1 = Shader.Find("Transparent/Diffuse");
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
		if (JControlledCar.levelcomplete || JControlledCar.lvlcomplete)
		{
			renderer.material.mainTexture = this.after;
		}
		else
		{
			renderer.material.mainTexture = this.before;
		}
	}
}

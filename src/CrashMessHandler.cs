/*
 * Shows a crash message with a number texture chosen by crashNo. Both textures are sized and
 * spring-scaled to 0.08, and the number moves to y 0.32. After 1.1 seconds both move up to y 1.5,
 * and the object is destroyed two seconds later.
 */
using UnityEngine;
using System.Collections;

public class CrashMessHandler : MonoBehaviour
{
	public GUITexture crash;
	public GUITexture noGui;
	public Texture[] crashTextures;
	/// <summary>
	/// Read only once, in Start, so changing it afterwards does not update the shown texture.
	/// </summary>
	public int crashNo=1;
	
	private float buildTexPageWidth = 1280.0f;
	private float buildTexPageHeight = 800.0f;
	
	void Start ()
	{
		GuiTextureSizer( crash, 352.0f, 69.5f);
		GuiTextureSizer( noGui, 142.5f, 71.5f);
		StartCoroutine(AnimateIt());
		ChangeTheNumber();
	}
	
	/// <summary>
	/// crashTextures needs an entry at index crashNo, which is shown.
	/// </summary>
	void ChangeTheNumber()
	{
		noGui.texture = crashTextures[crashNo];
	}
	
	IEnumerator AnimateIt()
	{
		iTween.ScaleTo(crash.gameObject,iTween.Hash("x", 0.08,"y", 0.08 ,"time", 1,"delay", 0,"easetype", "spring"));
		iTween.ScaleTo(noGui.gameObject,iTween.Hash("x", 0.08,"y", 0.08 ,"time", 1,"delay", 0,"easetype", "spring"));
		// Runs alongside the scale tweens, so the number slides and grows at the same time.
		iTween.MoveTo(noGui.gameObject,iTween.Hash("y", 0.32f,"time", 1,"delay", 0,"easetype", "spring"));
		yield return new WaitForSeconds(1.1f);
		iTween.MoveTo(crash.gameObject,iTween.Hash("y", 1.5f,"time", 1,"delay", 0.1,"easetype", "easeOutQuint"));
		iTween.MoveTo(noGui.gameObject,iTween.Hash("y", 1.5f,"time", 1,"delay", 0.1,"easetype", "easeOutQuint"));
		Destroy(gameObject,2.0f);
	}
	
	void Update ()
	{
	}

	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}
}

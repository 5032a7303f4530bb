/*
 * Sizes a message texture, then fades it to half alpha and scales it to zero together. After two
 * seconds it fades out over one second, and the object is removed 1.8 seconds after the wait.
 */
using UnityEngine;
using System.Collections;

public class GoMessage : MonoBehaviour
{
	public GUITexture goTexture;
	private float buildTexPageWidth = 1280.0f;
	private float buildTexPageHeight = 800.0f;
	void Start ()
	{
		GuiTextureSizer( goTexture, 580.0f, 169.0f);
		StartCoroutine(AnimateIt());
	}
	
	IEnumerator AnimateIt()
	{
		iTween.FadeTo(goTexture.gameObject,iTween.Hash("alpha", 0.5f,"time", 0.5,"delay", 0,"easetype", "easeincubic"));
		iTween.ScaleTo(goTexture.gameObject,iTween.Hash("x", 0,"y",0 ,"time", 1,"delay", 0,"easetype", "easeOutQuint"));
		// The hold begins while the one-second scale tween is still running.
		yield return new WaitForSeconds(2.0f);
		iTween.FadeTo(goTexture.gameObject,iTween.Hash("alpha", 0.0f,"time", 1,"delay", 0,"easetype", "easeincubic"));
		Destroy(gameObject,1.8f);
	}
	void Update ()
	{

	}

	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}
}

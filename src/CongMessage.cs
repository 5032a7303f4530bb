/*
 * Animates a message texture with iTween: it fades to half alpha and scales to zero together,
 * waits two seconds, moves up to y 1.5, and the object is destroyed 1.8 seconds after that.
 */
using UnityEngine;
using System.Collections;

public class CongMessage : MonoBehaviour
{
	public GUITexture goTexture;
	private float buildTexPageWidth = 1280.0f;
	private float buildTexPageHeight = 800.0f;
	void Start ()
	{
		GuiTextureSizer( goTexture, 992.0f, 132.0f);
		StartCoroutine(AnimateIt());
	}
	
	IEnumerator AnimateIt()
	{
		iTween.FadeTo(goTexture.gameObject,iTween.Hash("alpha", 0.5f,"time", 0.5,"delay", 0,"easetype", "easeincubic"));
		// Scale and fade start at once; the coroutine does not wait for either to finish.
		iTween.ScaleTo(goTexture.gameObject,iTween.Hash("x", 0,"y",0 ,"time", 1,"delay", 0,"easetype", "easeOutQuint"));
		yield return new WaitForSeconds(2.0f);
		iTween.MoveTo(goTexture.gameObject,iTween.Hash("y",1.5f,"time", 1,"delay", 0.1,"easetype", "easeOutQuint"));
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

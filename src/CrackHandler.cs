/*
 * Sizes its own texture to fill the screen, fades it to zero alpha over 1.5 seconds, and destroys
 * the object after 2.5 seconds, once the fade has ended.
 */
using UnityEngine;

public class CrackHandler : MonoBehaviour
{
	private float buildTexPageWidth = 1280.0f;
	private float buildTexPageHeight = 800.0f;
	
	void Start ()
	{
		// Passing the layout size itself yields a full Screen.width by Screen.height inset.
		GuiTextureSizer( GetComponent<GUITexture>(), buildTexPageWidth, buildTexPageHeight);
		iTween.FadeTo(this.gameObject,iTween.Hash("alpha", 0,"time", 1.5,"delay", 0,"easetype", iTween.EaseType.easeInCirc));
		Destroy(this.gameObject,2.5f);
	}
	
	void Update ()
	{
	}
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}
}

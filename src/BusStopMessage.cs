/*
 * Shows a scaled message texture that stays up while four 1.2-second waits pass, then schedules
 * its own destruction 1.8 seconds later, about 6.6 seconds in all.
 */
using UnityEngine;
using System.Collections;

public class BusStopMessage : MonoBehaviour
{
	public GUITexture misstheStop;
	private float buildTexPageWidth = 1280.0f;
	private float buildTexPageHeight = 800.0f;
	void Start ()
	{
		GuiTextureSizer( misstheStop, 430.5f, 69.5f);
		StartCoroutine(AnimateIt());
	}
	IEnumerator AnimateIt()
	{
		yield return new WaitForSeconds(1.2f);
		yield return new WaitForSeconds(1.2f);
		yield return new WaitForSeconds(1.2f);
		yield return new WaitForSeconds(1.2f);
		// The delayed destroy removes the whole object, texture included.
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

/*
 * Sets its GUIText font size once, to screen width divided by fontSize; a 1280-wide screen with 24
 * gives 53.
 */
using UnityEngine;

public class GuiTextSizer : MonoBehaviour
{
	private GUIText guiText;
	public int fontSize=24;
	void Start ()
	{
		guiText=GetComponent<GUIText>();
		guiText.fontSize=Screen.width/fontSize;
	}
	
	void Update ()
	{
	}
}

/*
 * Shows a win screen. Start scales the background, title, panel and Home button from 1280x800
 * layout sizes to the screen, and Update loads the "Menu 1" scene when a left-button press starts
 * inside the Home button's screen rectangle.
 */
using UnityEngine;
public class GameWin : MonoBehaviour
{
	public GUITexture Bg;
	public GUITexture Ttl;
	public GUITexture Panel;
	public GUITexture Btn_Home;
	private float GUIPageWidth = 1280f;
	private float GUIPageHeight = 800f;
	private void Start()
	{
		this.GuiTextureSizer(this.Bg, 1280f, 800f);
		this.GuiTextureSizer(this.Ttl, 444f, 78f);
		this.GuiTextureSizer(this.Panel, 1008f, 348f);
		this.GuiTextureSizer(this.Btn_Home, 144f, 83f);
	}
	private void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
	{
		GUITextureName.pixelInset = new Rect(0f, 0f, Screen.width * (GUITextureWidth / this.GUIPageWidth), Screen.height * (GUITextureHeight / this.GUIPageHeight));
	}
	private void Update()
	{
		if (this.Btn_Home.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("Menu 1");
		}
	}
}

/*
 * Runs a settings menu. Start hides the banner ad through the ad caller object, scales every
 * texture from 1280x800 layout sizes, slides three buttons in with iTween and highlights the
 * control type held in the static controltype. A left press goes to MovementControl, which loads a
 * scene, records a new control type and moves the highlight, or asks the ad caller to show more
 * games. A pressed Play, Mg or Store button keeps the darker click colour until the mouse is
 * released.
 */
using UnityEngine;
public class settings7seas : MonoBehaviour
{
	public GUITexture Tilt;
	public GUITexture arrows;
	public GUITexture steering2d;
	public GUITexture Title;
	public GUITexture Play_btn;
	public GUITexture Mg_btn;
	public GUITexture Settings_btn;
	public GUITexture Store_btn;
	public GUITexture Achievement_btn;
	public GUITexture Leaderboard_btn;
	private float GUIPageWidth = 1280f;
	private float GUIPageHeight = 800f;
	public GUITexture topPanel;
	/// <summary>
	/// Alpha 0.2 marks the selected control type or the button being pressed; 0.5 is the resting
	/// look.
	/// </summary>
	private Color clickColor = new Color(0.5f, 0.5f, 0.5f, 0.2f);
	private Color defaultColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	/// <summary>
	/// Button currently shown as pressed; Update restores it to defaultColor and clears it on mouse
	/// up.
	/// </summary>
	public GUITexture clickTexture;
	public static int showedtimes;
	/// <summary>
	/// Holds "Tilt", "arrows", "steering2d" (the default) or "Null"; any other value leaves the Start
	/// highlight on steering2d.
	/// </summary>
	public static string controltype = "steering2d";
	private void Start()
	{
		this.Call7seasGoogleAd("B", "Hide");
		this.GuiTextureSizer(this.topPanel, 1280f, 80f);
		this.GuiTextureSizer(this.Tilt, 184f, 120f);
		this.GuiTextureSizer(this.arrows, 184f, 120f);
		this.GuiTextureSizer(this.steering2d, 184f, 120f);
		this.GuiTextureSizer(this.Title, 940f, 532f);
		this.GuiTextureSizer(this.Play_btn, 288f, 108f);
		this.GuiTextureSizer(this.Mg_btn, 288f, 108f);
		this.GuiTextureSizer(this.Settings_btn, 288f, 108f);
		this.GuiTextureSizer(this.Store_btn, 1280f, 80f);
		this.GuiTextureSizer(this.Leaderboard_btn, 1296f, 164f);
		this.GuiTextureSizer(this.Achievement_btn, 1280f, 800f);
		this.MenuIn();
		this.steering2d.color = this.clickColor;
		this.arrows.color = this.defaultColor;
		this.Tilt.color = this.defaultColor;
		this.CheckTheDefaulOne();
	}
	/// <summary>
	/// Does nothing when no object named JalvaTecAdCaller exists in the scene.
	/// </summary>
	private void Call7seasGoogleAd(string type, string callTo)
	{
		if (GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type, callTo);
		}
	}
	/// <summary>
	/// Moves the highlight to match controltype. Because the field is static, it keeps the last
	/// choice when this scene loads again in the same run.
	/// </summary>
	private void CheckTheDefaulOne()
	{
		if (settings7seas.controltype == "Tilt")
		{
			this.steering2d.color = this.defaultColor;
			this.arrows.color = this.defaultColor;
			this.Tilt.color = this.clickColor;
		}
		if (settings7seas.controltype == "arrows")
		{
			this.steering2d.color = this.defaultColor;
			this.arrows.color = this.clickColor;
			this.Tilt.color = this.defaultColor;
		}
		if (settings7seas.controltype == "steering2d")
		{
			this.steering2d.color = this.clickColor;
			this.arrows.color = this.defaultColor;
			this.Tilt.color = this.defaultColor;
		}
		if (settings7seas.controltype == "Null")
		{
			this.steering2d.color = this.clickColor;
			this.arrows.color = this.defaultColor;
			this.Tilt.color = this.defaultColor;
			Debug.Log("Sterring");
		}
		Debug.Log(settings7seas.controltype);
	}
	private void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
	{
		// Scales a 1280x800 layout size to the screen. On a 1920x1200 screen the 184x120 control
		// icons become 276x180.
		GUITextureName.pixelInset = new Rect(0f, 0f, Screen.width * (GUITextureWidth / this.GUIPageWidth), Screen.height * (GUITextureHeight / this.GUIPageHeight));
	}
	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			this.MovementControl(Input.mousePosition);
		}
		if (Input.GetMouseButtonUp(0) && this.clickTexture)
		{
			this.clickTexture.color = this.defaultColor;
			this.clickTexture = null;
		}
	}
	private void MovementControl(Vector2 position)
	{
		// Every button rect is tested on the same press, so overlapping rects can each act.
		if (this.Play_btn.GetScreenRect().Contains(position))
		{
			this.clickTexture = this.Play_btn;
			this.clickTexture.color = this.clickColor;
			print("home button Pressed");
			Application.LoadLevel("main menu");
		}
		// Choosing a control type highlights that texture, resets the other two and stores the
		// choice in the static field that the next Start reads.
		if (this.Tilt.GetScreenRect().Contains(position))
		{
			this.steering2d.color = this.defaultColor;
			this.arrows.color = this.defaultColor;
			this.Tilt.color = this.clickColor;
			settings7seas.controltype = "Tilt";
			print("tilt pressed");
		}
		if (this.arrows.GetScreenRect().Contains(position))
		{
			this.steering2d.color = this.defaultColor;
			this.arrows.color = this.clickColor;
			this.Tilt.color = this.defaultColor;
			settings7seas.controltype = "arrows";
			Debug.Log("arrows pressed");
		}
		if (this.steering2d.GetScreenRect().Contains(position))
		{
			this.steering2d.color = this.clickColor;
			this.arrows.color = this.defaultColor;
			this.Tilt.color = this.defaultColor;
			settings7seas.controltype = "steering2d";
		}
		// A press on Mg_btn passes both Mg_btn checks: this one only logs, and the later one opens
		// more games.
		if (this.Mg_btn.GetScreenRect().Contains(position))
		{
			this.clickTexture = this.Mg_btn;
			this.clickTexture.color = this.clickColor;
			print("more Btn Is Pressed");
		}
		if (this.Store_btn.GetScreenRect().Contains(position))
		{
			this.clickTexture = this.Store_btn;
			this.clickTexture.color = this.clickColor;
			print("Store_btn Is Pressed");
			Application.LoadLevel("Store");
		}
		if (this.Mg_btn.GetScreenRect().Contains(position))
		{
			this.clickTexture = this.Mg_btn;
			this.clickTexture.color = this.clickColor;
			this.Call7seasMoreGames();
		}
		if (this.Achievement_btn.GetScreenRect().Contains(position))
		{
		}
	}
	/// <summary>
	/// Does nothing when the ad caller object is not in the scene. The object is looked up once to
	/// test for it and again to call it.
	/// </summary>
	private void Call7seasMoreGames()
	{
		if (GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasMoreGames();
		}
	}
	private void MenuIn()
	{
		// GUITexture positions are in viewport units, so y 0.028 sits near the bottom edge. Mg_btn
		// arrives at 1.6 s and Settings_btn at 1.8 s, each after its delay plus one second, while
		// Play_btn takes three seconds.
		iTween.MoveTo(this.Play_btn.gameObject, iTween.Hash("y", 0.02800, "time", 3, "delay", 0, "easetype", iTween.EaseType.easeInOutCubic));
		iTween.MoveTo(this.Mg_btn.gameObject, iTween.Hash("y", 0.02800, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveTo(this.Settings_btn.gameObject, iTween.Hash("y", 0.02800, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutCirc));
	}
}

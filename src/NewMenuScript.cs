/*
 * Runs the main menu built from GUITextures, with each texture sized against a 1280×800 reference
 * layout. Start sizes the textures, hides the banner ad, slides the elements in with iTween and
 * makes sure one background sound object exists. Update hit-tests each mouse press against every
 * button. A pressed texture is dimmed until release, and buttons either load a scene or forward a
 * request to the ad caller object.
 */
using UnityEngine;

public class NewMenuScript : MonoBehaviour {
	public GUITexture BG;
	public GUITexture Title;
	public GUITexture Play_btn;
	public GUITexture Mg_btn;
	public GUITexture Settings_btn;
	public GUITexture Store_btn;
	public GUITexture Leaderboard_btn;
	public GUITexture Achievement_btn;
	public GUITexture Stief;
	public static int showedtimes = 0;
	

	/// <summary>
	/// The reference resolution that GuiTextureSizer scales every layout size against.
	/// </summary>
	private	float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;
	void Start () {	
		Call7seasGoogleAd("B","Hide");
		GuiTextureSizer (BG,1280,800);
		GuiTextureSizer (Title,780,355.2f);
		GuiTextureSizer (Play_btn,288,108);
		GuiTextureSizer (Mg_btn,288,108);
		GuiTextureSizer (Settings_btn,80,73);
		GuiTextureSizer (Store_btn,288,108);
		GuiTextureSizer (Leaderboard_btn,80,73);
		GuiTextureSizer (Achievement_btn,288,108);
		GuiTextureSizer (Stief,1280,164);
		MenuIn ();
		LoadBgSound();
		// The banner is hidden again after 2 s, as well as at start.
		Invoke("HideBanner",2f);
		
	}	
	void HideBanner()
	{
		Call7seasGoogleAd("B","Hide");
		
	}


	
	void LoadBgSound()
	{		
		
		// Unity names an instantiated prefab with a "(Clone)" suffix, so an existing sound object
		// is found and reused rather than duplicated; either way it is moved to the main camera.
		if(GameObject.Find("BgSound(Clone)")==null)
		{
			GameObject bg = Instantiate(Resources.Load("BgSound")) as GameObject;
			bg.transform.position = Camera.main.transform.position;
			
			
		}
		else
		{
			GameObject bg = GameObject.Find("BgSound(Clone)");
			bg.transform.position = Camera.main.transform.position;
		}	
		
	}

	/// <summary>
	/// Pressed textures drop to alpha 0.2 and return to 0.5 on release.
	/// </summary>
	private Color clickColor = new Color(0.5f, 0.5f, 0.5f, 0.2f);
	private Color defaultColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);	
	
	void GuiTextureSizer(GUITexture GUITextureName,float GUITextureWidth,float GUITextureHeight)
	{
		// Width and height scale by screen size over the reference; for example, 288 on a
		// 1920-wide screen gives 1920×(288/1280) = 432 px, anchored at the inset origin 0,0.
		GUITextureName.pixelInset = new Rect (0,0,Screen.width*(GUITextureWidth/GUIPageWidth),(Screen.height*(GUITextureHeight/GUIPageHeight)));	
	}
	void Update () {
		if(Input.GetMouseButtonDown(0) )
		{

			MovementControl(Input.mousePosition);
			
		}	
		if(Input.GetMouseButtonUp(0))
		{
			// This is null when the press hit no button, so a release only restores a texture that
			// was actually pressed.
			if(clickTexture)
			{
				clickTexture.color = defaultColor ;
				clickTexture = null ;
			}
			
		}		
	}
	public GUITexture clickTexture = null;
	
	void MovementControl(Vector2 position){
		
		// The checks are independent ifs, so one press inside overlapping rects fires every
		// matching button.
		if(Play_btn.GetScreenRect().Contains(position))
		{	
			clickTexture = Play_btn;
			clickTexture.color = clickColor ;			
			
			
			AudioSource.PlayClipAtPoint(Resources.Load("sfx2")as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			
			// Loading.levelName is set, but the selection scene is loaded directly rather than
			// through the loading scene.
			Loading.levelName = "Selection menu";
			Application.LoadLevel("Selection menu");
		}
		
		
		
		if(Mg_btn.GetScreenRect().Contains(position))
		{
			clickTexture = Mg_btn;
			clickTexture.color = clickColor ;
			
			AudioSource.PlayClipAtPoint(Resources.Load("sfx2")as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			Call7seasMoreGames();
		}
		
		
		if(Settings_btn.GetScreenRect().Contains(position))
		{	
			clickTexture = Settings_btn;
			clickTexture.color = clickColor ;
			
			AudioSource.PlayClipAtPoint(Resources.Load("sfx2")as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			// The settings and store buttons switch scenes immediately after starting the click
			// sound.
			Application.LoadLevel("settingsnew");
		}
		
		
		if(Store_btn.GetScreenRect().Contains(position))
		{	
			
			clickTexture = Store_btn;
			clickTexture.color = clickColor ;
			
			
			AudioSource.PlayClipAtPoint(Resources.Load("sfx2")as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			Application.LoadLevel("Store");
			
		}
		
		if(Leaderboard_btn.GetScreenRect().Contains(position))
		{	
			
			clickTexture = Leaderboard_btn;
			clickTexture.color = clickColor ;
			
			// Leaderboard and achievement buttons only tint and forward "ShowLead" or "ShowAch",
			// with no click sound.
			Call7seasGPSService("ShowLead");
			
		}
		if(Achievement_btn.GetScreenRect().Contains(position))
		{	
			
			clickTexture = Achievement_btn;
			clickTexture.color = clickColor ;
			
			Call7seasGPSService("ShowAch");
			
		}
		
		
	}
	void MenuIn()
	{
		// The title drops in over 3 s with a bounce while the other buttons slide in over 1 s,
		// staggered by delays of 0.5–1 s.
		iTween.MoveTo(Title.gameObject,iTween.Hash("x", .02,"y",0.59f, "time", 3,"delay", -1, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Play_btn.gameObject,iTween.Hash("x", 0.75823, "time", 3,"delay", 0, "easetype", iTween.EaseType.easeInOutCubic));
		iTween.MoveTo(Mg_btn.gameObject,iTween.Hash("y", 0.03, "time", 1,"delay", 0.6 ,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveTo(Settings_btn.gameObject,iTween.Hash("y", 0.865, "time", 1,"delay",0.8, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveTo(Achievement_btn.gameObject,iTween.Hash("y", 0.03, "time", 1,"delay",0.5, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveTo(Leaderboard_btn.gameObject,iTween.Hash("y", 0.865, "time", 1,"delay",0.5, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveTo(Store_btn.gameObject,iTween.Hash("y", 0.03, "time", 1,"delay", 1, "easetype", iTween.EaseType.easeOutCirc));
		
		
		
	}	
	
	/// <summary>
	/// Like the wrappers below, this finds the caller object twice and does nothing if it is
	/// absent.
	/// </summary>
	void Call7seasMoreGames()
	{ 	if(GameObject.Find ("JalvaTecAdCaller"))
		GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasMoreGames();
	}
	/// <summary>
	/// Each ad and service call does nothing when no "JalvaTecAdCaller" object is present.
	/// </summary>
	void Call7seasGoogleAd(string type, string callTo)
	{
		if(GameObject.Find ("JalvaTecAdCaller"))
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type,callTo);
		
	}
	void Call7seasGPSService(string type)
	{
		if(GameObject.Find ("JalvaTecAdCaller"))
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGPSService(type);
		
	}	
	void Call7seasFBLogin(string type)
	{
		if(GameObject.Find ("JalvaTecAdCaller"))
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasFBLogin(type);
		
	}
}

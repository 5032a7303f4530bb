/*
 * Runs the mode selection screen on the same 1280×800 reference sizing and click hit-testing as
 * the main menu, but it shows the banner and applies no pressed tint. Clicking Title starts free
 * ride and clicking Leaderboard_btn starts the normal mode. Both store mode flags in PlayerPrefs
 * and load "Loading" with "BusSelection" as the next scene. Achievement_btn returns to the main
 * menu through the same loading scene.
 */
using UnityEngine;

public class SelectionMenuScript : MonoBehaviour {
	public GUITexture BG;
	public GUITexture Title;
	public GUITexture Play_btn;
	public GUITexture Mg_btn;
	public GUITexture freeRide;	
	public GUITexture Store_btn;
	public GUITexture Leaderboard_btn;
	public GUITexture Achievement_btn;
	public GUITexture Stief;
	public static int showedtimes = 0;
	
	private	float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;
	
	void LoadBgSound()
	{			
		// The sound object is reused by its "(Clone)" name and moved to this scene's camera.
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
	void Start () {	
		// BG is sized 720 against an 800 reference, so it covers 90% of screen height; for
		// example, 1080 px gives 972.
		GuiTextureSizer (BG,1280,720);
		GuiTextureSizer (Title,380,368);
		GuiTextureSizer (Play_btn,80,73);
		GuiTextureSizer (Mg_btn,324,73);
		GuiTextureSizer (Store_btn,324,73);
		GuiTextureSizer (Leaderboard_btn,380,368);
		GuiTextureSizer (Achievement_btn,80,73);
		GuiTextureSizer (Stief,1280,164);
		Call7seasGoogleAd("B","Show");
		MenuIn ();
		LoadBgSound();		
	}	
	
	void GuiTextureSizer(GUITexture GUITextureName,float GUITextureWidth,float GUITextureHeight)
	{
		GUITextureName.pixelInset = new Rect (0,0,Screen.width*(GUITextureWidth/GUIPageWidth),(Screen.height*(GUITextureHeight/GUIPageHeight)));	
	}
	void Update () {
		// Only presses are handled; no texture is tinted or restored on release.
		if(Input.GetMouseButtonDown(0) )
		{

			MovementControl(Input.mousePosition);
			
		}
		
	}
	void MovementControl(Vector2 position){
		
		// Play_btn plays the click sound and opens the more-games request.
		if(Play_btn.GetScreenRect().Contains(position))
		{	
			AudioSource.PlayClipAtPoint(Resources.Load("sfx2")as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			Call7seasMoreGames();
		}		
		
		if(Mg_btn.GetScreenRect().Contains(position))
		{
			AudioSource.PlayClipAtPoint(Resources.Load("sfx2")as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
		}
		
		// Store_btn only plays the click sound and logs a message.
		if(Store_btn.GetScreenRect().Contains(position))
		{	
			AudioSource.PlayClipAtPoint(Resources.Load("sfx2")as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			print("facebook Is Pressed");
		}

		
		// Free ride writes Level 16 and FreeRide 1 before loading, so the next scenes can read
		// both from PlayerPrefs.
		if(Title.GetScreenRect().Contains(position))
		{	
			print("LEVEL "+16+" SELECTED");
			PlayerPrefs.SetInt("Level",16);
			Loading.levelName = "BusSelection";
			
			PlayerPrefs.SetInt("FreeRide",1);
			Application.LoadLevel("Loading");
		}
		
		// Normal mode writes FreeRide 0 but leaves the stored Level as it was.
		if(Leaderboard_btn.GetScreenRect().Contains(position))
		{	
				PlayerPrefs.SetInt("FreeRide",0);
			Loading.levelName = "BusSelection";
			  
			
			Application.LoadLevel("Loading");
		}
		if(Achievement_btn.GetScreenRect().Contains(position))
		{	
			Loading.levelName = "Main menu";
			  
			
			Application.LoadLevel("Loading");
			// The achievements request is sent after the scene load has been requested.
			Call7seasGPSService("ShowAch");
		}
		
		
	}
	void MenuIn()
	{
		// Title and Leaderboard_btn slide horizontally and the others drop to y 0.035, each over
		// 0.5 s, some after a 1 s delay.
		iTween.MoveTo(Title.gameObject,iTween.Hash("x", .54, "time", .5f,"delay",0, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveTo(Play_btn.gameObject,iTween.Hash("y", .035, "time", .5f,"delay", 1, "easetype", iTween.EaseType.easeInOutCubic));
		iTween.MoveTo(Mg_btn.gameObject,iTween.Hash("y", .035, "time", .5,"delay", 1 ,"easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveTo(Achievement_btn.gameObject,iTween.Hash("y", .035, "time", .5,"delay",0, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveTo(Leaderboard_btn.gameObject,iTween.Hash("x", .15, "time", .5,"delay",0, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveTo(Store_btn.gameObject,iTween.Hash("y", .035, "time", .5,"delay", 1, "easetype", iTween.EaseType.easeOutCirc));
	}	
	
	void Call7seasMoreGames()
	{ 	if(GameObject.Find ("JalvaTecAdCaller"))
		GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasMoreGames();
	}
	/// <summary>
	/// These wrappers each do nothing when no ad caller object exists in the scene.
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

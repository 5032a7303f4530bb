/*
 * Drives the level-won screen. Start sizes the UI to the screen, stores the level score as
 * XPPOINTS, adds it to TOTALPOINTS, shows mistakes and points, marks the current level unlocked
 * and asks for an ad. Each frame a press on home, replay, share or more games loads a scene or
 * calls the ad-caller object. The saved total written here is what the bus selection screen
 * compares with its unlock thresholds.
 */
using UnityEngine;

public class GameWinMe : MonoBehaviour
{
	public GUITexture bg;
	public GUITexture title; 
	public GUITexture recordGui; 
	public GUITexture moregame; 
	public GUITexture shared; 
	public GUITexture replaygui; 
	public GUITexture homeGui; 
	public GUITexture bottomui; 
	
	public GUIText text1; 
	public GUIText text2; 
	
	public GUIText recordtext; 

	private float buildTexPageWidth = 1280.0f;
	private float buildTexPageHeight = 800.0f;	
	
	void Start ()
	{
		// Integer division: a 1920-wide screen gives 60 for both columns and 80 for the record
		// text.
		text1.fontSize=Screen.width/32;
		text2.fontSize=Screen.width/32;
		recordtext.fontSize=Screen.width/24;
		GuiTextureSizer( recordGui, 592.0f,352.0f);
		GuiTextureSizer( bg, 1280.0f,800.0f);
		GuiTextureSizer( title, 1280.0f,80.0f);
		GuiTextureSizer( bottomui, 1280.0f,164.0f);
		GuiTextureSizer( shared, 252.8f, 96.0f);
		GuiTextureSizer( homeGui, 252.8f, 96.0f);
		GuiTextureSizer( moregame, 252.8f, 96.0f);
		GuiTextureSizer( replaygui, 252.8f, 96.0f);
		// XPPOINTS must be written first because the next line reads it back; a score of 1200 on a
		// total of 3000 stores 4200. Each run of Start adds the score again.
		PlayerPrefs.SetInt("XPPOINTS", GameManager.maxlevelScore);
		PlayerPrefs.SetInt("TOTALPOINTS", PlayerPrefs.GetInt("XPPOINTS")+PlayerPrefs.GetInt("TOTALPOINTS"));
		ShowScore();
		UnlockLevel();
		Call7seasGoogleAd("F","Show");
	}
	
	void UnlockLevel()
	{
		// For example, Level 4 writes isLevelLock4 as false.
		PlayerPrefs.SetString("isLevelLock"+PlayerPrefs.GetInt("Level"),"false");
	}
	void ShowScore()
	{
		text1.text="MISTAKES \nXP POINTS \nTOTAL POINTS ";
		// Labels and values sit in two GUIText objects with one line per field, so the rows line
		// up.
		text2.text=": "+PlayerPrefs.GetInt("MISTAKES")+
					"\n: "+PlayerPrefs.GetInt("XPPOINTS")+	
					"\n: "+PlayerPrefs.GetInt("TOTALPOINTS");	
	}
		
	void Update ()
	{
		ButtonClick();
	}
	/// <summary>
	/// Buttons act on the press, not the release, and each rect is tested on its own, so
	/// overlapping rects would all fire in one frame.
	/// </summary>
	void ButtonClick()
	{
		if(homeGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("Main Menu");
		}
		if(replaygui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			// Replay reloads the same level number through the Loading scene.
			Loading.levelName="LEVEL"+PlayerPrefs.GetInt("Level");
			Application.LoadLevel("Loading");
		}
		if(shared.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Call7seasFBLogin("Share");
		}
		if(moregame.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Call7seasMoreGames();
		}
	}

	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}
	
	/// <summary>
	/// These helpers do nothing when JalvaTecAdCaller is absent.
	/// </summary>
	void Call7seasMoreGames()
	{
		if(GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasMoreGames();
		}
	}
	void Call7seasGoogleAd(string type,string callTo)
	{
		if(GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type,callTo);
		}
	}
	void Call7seasGPSService(string type)
	{
		if(GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGPSService(type);
		}
	}
	void Call7seasFBLogin(string type)
	{
		if(GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasFBLogin(type);
		}
	}
}

/*
 * Lays out a menu screen of GUITextures. Start looks up each element by scene name, sizes its
 * pixelInset from the screen size, then starts iTween fades and slides that bring the elements
 * into place after short delays. Update polls the primary mouse button every frame and passes the
 * pointer to MovementControl, which loads the Main menu scene when the pointer is over the home
 * texture. Positions are viewport fractions on each object's transform; insets are pixel sizes
 * measured from that anchor.
 */
using UnityEngine;

public class settingsnew : MonoBehaviour {
	
	private GUITexture background;
	private GUITexture background1;
	private GUITexture vehicle;
	private GUITexture lboard;
	private GUITexture google;
	private GUITexture achiev;
	private GUITexture home;
	private GUITexture lvlcomtext;
	private GUITexture lvlcombox;
	private GUITexture mute;
	private GUITexture title;
	private GUITexture mgames;
	private GUITexture fb;

	private GUITexture lvltext;
	
	private GUITexture noAds;
	private GUITexture copyright;
	private GUITexture bribevia;
	private GUITexture stife;

	/// <summary>
	/// Targets in viewport units from 0 to 1; Start passes one axis of some of them to iTween,
	/// which then moves only that axis.
	/// </summary>
	private Vector3 _titlePos = new Vector3(0.08f,0.25f,1.0f);
	private Vector3 _lvlconboxpos = new Vector3(0.01f,0.05f,1.0f);
	private Vector3 _homepos = new Vector3(0.48f,0.12f,1.0f);
	private Vector3 _retrypos = new Vector3(0.23f,0.388f,1.0f);
	private Vector3 _mgamespos = new Vector3(0.28f,0.12f,1.0f);
	private Vector3 _mutepos = new Vector3(0.68f,0.12f,1.0f);
	private Vector3 _fbpos = new Vector3(0.15f,0.38f,1.0f);
	private Vector3 _lvlcomtxtpos = new Vector3(0.45f,0.55f,1.0f);
	private Vector3 _lvltxtpos = new Vector3(0.45f,0.812f,1.0f);
	private Vector3 _achpos = new Vector3(0.64f,0.7f,1.0f);
	private Vector3 _lboardpos = new Vector3(0.88f,0.7f,1.0f);
	private Vector3 _googlepos = new Vector3(0.69f,0.71f,1.0f);
	private Vector3 _noadPos = new Vector3(-0.1f,0.38f,1.0f);
	private Vector3 _timuzpos = new Vector3(0.64f,0.35f,1.0f);
	private Vector3 _copypos = new Vector3(0.64f,0.02f,1.0f);


	void Start() 
	{
		// GameObject.Find only sees active objects, so every name below must match an active scene
		// object with a GUITexture; otherwise Start throws at the first missing one, and the later
		// elements are neither sized nor animated.
		background = GameObject.Find("BG").guiTexture;
		background.pixelInset = new Rect(0,0,Screen.width,Screen.height);	


		background1 = GameObject.Find("BG1").guiTexture;
		background1.pixelInset = new Rect(0,0,Screen.width,Screen.height);	
	
		vehicle = GameObject.Find("vehicle").guiTexture;
		// Mixes integer and float division: Screen.width/2 is an integer and Screen.height/1.3f is
		// a float, giving 640 by about 615 pixels at 1280x800.
		vehicle.pixelInset = new Rect(0,0,Screen.width/2,Screen.height/1.3f);
		
		title = GameObject.Find("title").guiTexture;
		title.pixelInset = new Rect(0,0,Screen.width/9,Screen.width/10);
		
		mute = GameObject.Find("mute").guiTexture;
		// Quarter width by sixth height in integer pixels, 320 by 133 at 1280x800; home and mgames
		// use the same size.
		mute.pixelInset= new Rect(0,0,Screen.width/4,Screen.height/6);
		
		home = GameObject.Find("home").guiTexture;
		home.pixelInset= new Rect(0,0,Screen.width/4,Screen.height/6);
		
		mgames = GameObject.Find("mgames").guiTexture;
		mgames.pixelInset= new Rect(0,0,Screen.width/4,Screen.height/6);

		stife = GameObject.Find("stife").guiTexture;
		stife.pixelInset = new Rect (0, 0, Screen.width, Screen.height/5);

		// The fb field holds the object named setting; noAds and bribevia likewise come from the
		// objects named gplus and webaddress.
		fb = GameObject.Find("setting").guiTexture;
		fb.pixelInset= new Rect(0,0,Screen.width/13,Screen.width/15);
		
		lvlcombox = GameObject.Find("innerbox").guiTexture;
		lvlcombox.pixelInset =  new Rect(0,0,Screen.width/1.35f,Screen.height/1.1f);
		
		lvlcomtext = GameObject.Find("lvltext").guiTexture;
		// Square inset sized from the width on both axes, so on a landscape screen it is taller
		// than the screen, for example 1280 by 1280 at 1280x800.
		lvlcomtext.pixelInset = new Rect(0,0,Screen.width,Screen.width);
		
		lvltext = GameObject.Find("leveltext").guiTexture;
		lvltext.pixelInset = new Rect(0,0,Screen.width/1,Screen.width/10);

		lboard = GameObject.Find("lBorad").guiTexture;
		lboard.pixelInset = new Rect(0,0,Screen.width/9.5f,Screen.height/4);
		
		google = GameObject.Find("google").guiTexture;
		google.pixelInset = new Rect(0,0,Screen.width/5,Screen.height/12);

		achiev = GameObject.Find("Achievements").guiTexture;
		achiev.pixelInset = new Rect(0,0,Screen.width/9.5f,Screen.height/4);
		
		noAds = GameObject.Find("gplus").guiTexture;
		noAds.pixelInset= new Rect(0,0,Screen.width/13,Screen.width/14);
		
		copyright = GameObject.Find("copyright").guiTexture;
		copyright.pixelInset = new Rect(0,0,Screen.width/3,Screen.width/17);

		bribevia=GameObject.Find("webaddress").guiTexture;
		bribevia.pixelInset = new Rect(0,0,Screen.width/4,Screen.width/12);

		// Both background fades target alpha 1; the second one below starts after 1 s and runs for
		// 1 s.
		iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0,"easetype","easeincubic"));
		iTween.MoveTo(lvlcombox.gameObject,iTween.Hash("y",_lvlconboxpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		// Home, mgames and mute slide horizontally to fixed viewport x values after 0.6 s; mute
		// takes 1.5 s instead of 1.
		iTween.MoveTo(home.gameObject,iTween.Hash("x",0.04,"time",1,"delay",0.6,"easetype","easeOutQuint"));
		iTween.MoveTo(mgames.gameObject,iTween.Hash("x",0.71,"time",1,"delay",0.6,"easetype","easeOutQuint"));
		iTween.MoveTo(mute.gameObject,iTween.Hash("x",0.379,"time",1.5,"delay",0.6,"easetype","easeOutQuint"));
		iTween.MoveTo(fb.gameObject,iTween.Hash("x",_fbpos.x,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.FadeTo(lvlcomtext.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",1,"easetype","easeincubic"));
		iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",1,"delay",1,"easetype","easeincubic"));
		iTween.MoveTo(lboard.gameObject,iTween.Hash("y",_lboardpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(google.gameObject,iTween.Hash("y",_googlepos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(achiev.gameObject,iTween.Hash("y",_achpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(noAds.gameObject,iTween.Hash("y",_noadPos.y,"time",1,"delay",1,"easetype","EaseInOutElastic"));
		iTween.MoveTo(bribevia.gameObject,iTween.Hash("y",_timuzpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(copyright.gameObject,iTween.Hash("y",_copypos.y,"time",0.8f,"delay",1,"easetype","EaseInOutElastic"));

	}



	private bool mgamesclicked = false;

	private void fbShareSuccess () {
	}


	void Update () 
	{
		// GetMouseButton is true on every frame the button is held, not just the press, so
		// MovementControl runs again each frame while the button stays down.
		if (Input.GetMouseButton(0))
		{
			MovementControl(Input.mousePosition);
		}
	}

	void MovementControl(Vector2 position) 
	{
		// GetScreenRect gives the texture's current on-screen rectangle, so during a tween the hit
		// area follows the animated position.
		if( home.GetScreenRect().Contains(position))
		{
			// Loads by exact scene name; the scene has to be in the build settings.
			Application.LoadLevel("Main menu");
		}
		if( mgames.GetScreenRect().Contains(position))
		{
		}
	}

}

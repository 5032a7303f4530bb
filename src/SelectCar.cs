/*
 * Runs a car selection screen. The Bikes object holds the cars in a row, and each step moves it
 * along x by increase using a short iTween move. The static clickCount is the index of the car on
 * show. It is shared by the raycast handlers for the "nxt" and "prev" objects in Update and by the
 * GUI buttons in OnGUI. A press held on the home texture loads "Menu 1".
 */
using UnityEngine;


public class SelectCar : MonoBehaviour {
	
	
	
	RaycastHit hit = new RaycastHit();
	Ray ray =new Ray();
	
	
	GUITexture backBg;
	GUITexture mGames;
	GUITexture title;
	Transform bg1;
	public GameObject Bikes;
	/// <summary>
	/// clickCount is capped at totalBikes-1. increase is the x distance between neighbouring cars.
	/// </summary>
	public int totalBikes=5;
	public int increase=0;
	public string selectedCar;
	public Color selectedOverColor;	
	float[] num=new float[4];
	int[] numbers=new int[13]{1000,2000,3000,4000,5000,6000,7000,8000,9000,10000,12000,15000,20000};
	/// <summary>
	/// Static fields are not reset when a scene reloads, so the index carries over between visits.
	/// </summary>
	public static int clickCount=0;
	
	public GUIStyle prev,next,prev1;
	
	void  Start()
	{
		backBg = GameObject.Find("home").guiTexture;
		// The width fractions keep the icons proportional: 900 px wide gives a 100 by 90 home
		// icon.
		backBg.pixelInset = new Rect(0,0,Screen.width/9,Screen.width/10);
		mGames = GameObject.Find("mgames").guiTexture;
mGames.pixelInset  = new Rect(0,0,Screen.width/9,Screen.width/10);
		title = GameObject.Find("title").guiTexture;
title.pixelInset = new Rect(0,0,Screen.width/5,Screen.width/19);
		
		
		
		bg1 = GameObject.Find("bgcube").transform;
	}
	
	
	void  Update()
	{
		
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast(ray,out hit)){
				if (hit.transform.name == "nxt")
				{

					if (clickCount < totalBikes-1)
					{
						
					clickCount++;
						// A row resting at x=0 forces the count to 1, so the first step always
						// targets -increase. For example, with increase 60 the target is x=-60.
						if(Bikes.transform.position.x == 0) 
						{
							clickCount = 1;
						}

						// Moves happen only while the row is right of -300. For example, with
						// increase 60 the fourth step targets -240 and the next step does not
						// move.
						if(Bikes.transform.position.x > -300)
						{

							// The target is absolute, taken from the count rather than from the
							// current x.
							iTween.MoveTo(Bikes, iTween.Hash("x", clickCount*-increase, "time", 0.1));
							
						} 
						else 
						{
							
						}
					}
				}
				
				if(hit.transform.name == "prev")
				{
					// With the row at x=0 there is nothing to go back to, so the count is left
					// unchanged.
					if(Bikes.transform.position.x != 0)
					{
						
						clickCount--;
						// When the count drops to 0, the row returns exactly to x=0. Otherwise it
						// shifts increase to the right of its current x, which may still be
						// mid-tween.
						if(clickCount < 1)
						{
							iTween.MoveTo(Bikes, iTween.Hash("x", clickCount*increase, "time", 0.1));
						}
						else
						{
							iTween.MoveTo(Bikes, iTween.Hash("x", Bikes.transform.position.x+increase, "time", 0.1));
						}
					} 
					else
					{
						
					}
					
				}
			}
		}
		       
		// Runs on every frame the button is held, not only on the press.
		if(Input.GetMouseButton(0))
		{			
			MovementControl(Input.mousePosition);
			
			
		}

// Reloads prev1's background from Resources every frame.
prev1.normal.background = Resources.Load("prev1")as Texture2D;		
	}
	
	
	void MovementControl(Vector2 position)
	{

		
	
		if ( backBg.GetScreenRect().Contains(position) )
		{
			Application.LoadLevel("Menu 1");
			
		}
		
		
		if ( mGames.GetScreenRect().Contains(position) )
		{
		
			
		}
	
	}
	
	
	void OnGUI()
	{
		// Shown only at the first car and has no action, so it stands in place of prev.
		if(clickCount==0  && GUI.Button(new Rect(Screen.width/2.6f,Screen.height/1.25f,Screen.width/15,Screen.width/15),"\t",prev1))
		{
		}


		// Same step as the "nxt" raycast, but with a 0.5 s tween, and it skips the move only at
		// exactly x=-300.
		if(clickCount<totalBikes-1 &&  GUI.Button(new Rect(Screen.width/1.9f,Screen.height/1.25f,Screen.width/15,Screen.width/15),string.Empty,next))
		{
		
						clickCount++;
						if (Bikes.transform.position.x == 0)
						{
							clickCount = 1;
						}
						if(Bikes.transform.position.x != -300)
						{

			iTween.MoveTo(Bikes, iTween.Hash("x", clickCount*-increase, "time", 0.5f));
						} 
						else 
						{
							
						}


		}
		
		 if(clickCount>0 && GUI.Button(new Rect(Screen.width/2.6f,Screen.height/1.25f,Screen.width/15,Screen.width/15),"\t",prev))
		{
			if(Bikes.transform.position.x != 0)
			{
				
				clickCount--;
				if(clickCount < 1)
				{
					iTween.MoveTo(Bikes, iTween.Hash("x", clickCount*increase, "time", 0.5));
				}
				else
				{
					iTween.MoveTo(Bikes, iTween.Hash("x", Bikes.transform.position.x+increase, "time", 0.5f));
				}
			} 
			else
			{
				
			}
		
		}
		
	}
	
	
}

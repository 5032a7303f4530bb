/*
 * Runs a loading screen for the scene named in the static levelName, which must be set before this
 * scene starts. While the level streams in, a wheel texture spins in OnGUI, dots are added to
 * dotText one at a time, and one background-sound object is placed at the main camera. Update
 * polls the streaming progress, and once it reaches 1 it starts wait, which loads the level after
 * one second.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	/// <summary>
	/// Static, so it keeps its value across scene loads and can be set without a reference to this
	/// component. Update and wait both read it.
	/// </summary>
	public static string levelName = string.Empty;
	GUITexture bgtexture;
	public Texture2D wheelTexture;
	GUITexture wheelbase;
	Rect wheelPosition;
	Vector2 wheelCenter;
	
	float min;
	private float angle = 10;
	Vector2 deltaPivot=Vector2.zero;
	public GUIText dotText;
	
	void  LoadBgSound()
	{
		 
		// Instantiate adds "(Clone)" to the name, so a copy is made only when no earlier one is
		// found. Either way, the object is moved to the main camera.
		if (GameObject.Find ("BgSound(Clone)") == null) {
			GameObject bgSoundGameObject = Instantiate (Resources.Load ("BgSound")) as GameObject;			 
			bgSoundGameObject.transform.position = Camera.main.transform.position;
		} else {
			GameObject bgSoundGameObject = GameObject.Find ("BgSound(Clone)");
			bgSoundGameObject.transform.position = Camera.main.transform.position;
		}

		 
	}

	/// <summary>
	/// Adds a dot every 0.15 s up to four dots, clears the text, then starts itself again, so the
	/// cycle repeats about every 0.6 s.
	/// </summary>
	private IEnumerator StartDotAnimation ()
	{
			yield return new WaitForSeconds (0);
			int i = 0;
			while (i < 4) {
					dotText.text = dotText.text + ".";
					yield return new WaitForSeconds (.15f);
					i++;
			}
			dotText.text = string.Empty;
			StartCoroutine (StartDotAnimation ());
	}

void  Start()
	{
        // The font scales with screen width: 960 px wide gives size 40.
        dotText.fontSize = Screen.width/24;	
		StartCoroutine (StartDotAnimation ());
		//--------ads------
		Call7seasGoogleAd("B","Show");
		//--------ads------	 
		LoadBgSound();
		bgtexture = GameObject.Find("wheel").guiTexture;
		bgtexture.guiTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		// At 1200 px wide, the wheel rect is (500, 266.67, 150, 150). wheelCenter flips its center
		// into bottom-up screen y.
		wheelPosition = new Rect(Screen.width/2.4f,Screen.width/4.5f,Screen.width/8,Screen.width/8);
		wheelCenter = new Vector2(wheelPosition.x+ wheelPosition.width*0.5f,  Screen.height- wheelPosition.y- wheelPosition.height*0.5f);

		wheelbase = GameObject.Find("wheelbase").guiTexture;
		wheelbase.pixelInset = new Rect(Screen.width/2.3f,Screen.width/5,Screen.width/10,Screen.width/10);

	}
	
	
	void Update()
	{
		// The spin is time-based at 100 degrees per second, separate from load progress.
		angle += 100.0f * Time.deltaTime;

		float progress  =  Application.GetStreamProgressForLevel(levelName);
		// Progress is at most 1, so min goes 0 to 1 on the first frame and reaches 2 only once
		// progress equals 1.
		if(min <= progress)
		{
			min = min+1;
		} 	

		
		if(Application.GetStreamProgressForLevel(levelName) == 1)
		{
			StartCoroutine(wait());
		}
	}
	
	
	void OnGUI ()
	{
		// The backup is restored after drawing, so only the wheel is rotated.
		Matrix4x4 matrixBackup = GUI.matrix;	
		GUIUtility.RotateAroundPivot(angle,wheelPosition.center);		
		GUI.DrawTexture(wheelPosition, wheelTexture);		
		GUI.matrix = matrixBackup;
	}
	
	IEnumerator wait()
	{
		 
		yield return new WaitForSeconds (1);
		Application.LoadLevel(levelName);

	}



	//----------------ad banner---------------------
	
	void  Call7seasGoogleAd(string type, string callTo)
	{
		// Forwards only when a JalvaTecAdCaller object is in the scene; otherwise nothing happens.
		if (GameObject.Find ("JalvaTecAdCaller")) {
			GameObject.Find ("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller> ().Call7seasGoogleAd (type, callTo);
		}
			
	}
	
	
	
	//-------------------------------------------

	
	
	
}

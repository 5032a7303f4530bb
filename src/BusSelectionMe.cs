/*
 * Runs a bus selection screen. The previous and next buttons step busIndex between 1 and 5, and
 * CheckIndex shows the matching bus model. From the saved total points or a per-bus unlock flag,
 * CheckIndex then either clears the message or shows a lock icon with the points needed. Each
 * frame ButtonClick handles the buttons and then CheckBusSelection raycasts from the camera; a
 * press on a collider named Bus while the lock is hidden stores the choice and loads the Loading
 * scene. Start sizes the UI against a 1280x800 layout before the first CheckIndex, and input
 * pauses while an exit page clone exists.
 */
using UnityEngine;

public class BusSelectionMe : MonoBehaviour
{

	public GUITexture nextGui;
	public GUITexture preGui;
	public GUITexture busStefDonw; 
	public GUITexture busLock; 
	public GUITexture title; 
	public GUIText messageText; 
	public GameObject[] busObj;

	/// <summary>
	/// Starts at 1 and stays in 1 to 5 through the button guards, so busObj needs entries up to
	/// index 5; index 0 is never toggled here.
	/// </summary>
	private int busIndex=1;
	public GUITexture clickTexture;
	/// <summary>
	/// Tint applied while a button is held; defaultColor restores it on release.
	/// </summary>
	private Color clickColor=new Color(0.5f,0.5f,0.5f,0.2f);
	private Color defaultColor = new Color(0.5f,0.5f,0.5f,0.5f);
	
	private RaycastHit hit= new RaycastHit();
	private Ray ray= new Ray();	
	
	/// <summary>
	/// Reference layout size; GuiTextureSizer scales design pixel sizes by the screen's ratio to
	/// it.
	/// </summary>
	private float buildTexPageWidth = 1280.0f;
	private float buildTexPageHeight = 800.0f;
	

	void Start ()
	{
		Call7seasGoogleAd("B","Hide");
		// Integer division, so a 1920-wide screen gives font size 80.
		messageText.fontSize=Screen.width/24;
		GuiTextureSizer( nextGui, 80.0f, 73.0f);
		GuiTextureSizer( preGui, 80.0f, 73.0f);
		GuiTextureSizer( title, 1280.0f, 80.0f);
		GuiTextureSizer( busLock, 114.0f, 132.0f);
		GuiTextureSizer( busStefDonw, 1280.0f, 80.0f);
		CheckIndex();
		LoadBgSound();


	}
	
	/// <summary>
	/// Keeps a single background sound object across scenes by finding it under the name
	/// Instantiate gives clones, and moves it to the main camera either way.
	/// </summary>
	void LoadBgSound()
	{
		if(GameObject.Find("BgSound(Clone)")==null)
		{
			GameObject bgSound=Instantiate (Resources.Load ("BgSound")) as GameObject;
			bgSound.transform.position = Camera.main.transform.position;
		}
		else
		{
			GameObject bgSound=GameObject.Find ("BgSound(Clone)");
			bgSound.transform.position = Camera.main.transform.position;
		}
	}
	
	void Update ()
	{
		if(GameObject.Find("syveNixExitPage(Clone)")==null)
		{
			ButtonClick();
		}	
	}
	void CheckIndex()
	{
		// Hides every bus from index 1 up, so that only the current one is shown afterwards.
		for(int i=1;i<busObj.Length;i++)
		{
			busObj[i].SetActive(false);
			busLock.gameObject.SetActive(false);
		}
		busObj[busIndex].SetActive(true);
		switch(busIndex)
		{
			case 1:
				messageText.text=string.Empty;
				busStefDonw.gameObject.SetActive(false);
				busLock.gameObject.SetActive(false);
			break;
			case 2:
				// A bus is open when the saved total reaches its threshold or its isBusLock flag
				// holds the string false; for example, 6000 points opens bus 2 but not bus 3,
				// which needs 15000.
				if(PlayerPrefs.GetInt("TOTALPOINTS")>=5000 || PlayerPrefs.GetString("isBusLock2")=="false")
				{
					messageText.text=string.Empty;
					busStefDonw.gameObject.SetActive(false);
					busLock.gameObject.SetActive(false);
				}else
				{
					// The lock icon shown here is what CheckBusSelection checks before it refuses
					// a selection.
					messageText.text="REQUIRE 5000XP POINTS";
					busStefDonw.gameObject.SetActive(true);
					busLock.gameObject.SetActive(true);
				}
			break;
			case 3:
				if(PlayerPrefs.GetInt("TOTALPOINTS")>=15000 || PlayerPrefs.GetString("isBusLock3")=="false")
				{
					messageText.text=string.Empty;
					busStefDonw.gameObject.SetActive(false);
					busLock.gameObject.SetActive(false);
				}else
				{
					messageText.text="REQUIRE 15000XP POINTS";
					busStefDonw.gameObject.SetActive(true);
					busLock.gameObject.SetActive(true);
				}
			break;
			case 4:
				if(PlayerPrefs.GetInt("TOTALPOINTS")>=25000 || PlayerPrefs.GetString("isBusLock4")=="false")
				{
					messageText.text=string.Empty;
					busStefDonw.gameObject.SetActive(false);
					busLock.gameObject.SetActive(false);
				}else
				{
					messageText.text="REQUIRE 25000XP POINTS";
					busStefDonw.gameObject.SetActive(true);
					busLock.gameObject.SetActive(true);
				}
			break;
			case 5:
				if(PlayerPrefs.GetInt("TOTALPOINTS")>=40000 || PlayerPrefs.GetString("isBusLock5")=="false")
				{
					messageText.text=string.Empty;
					busStefDonw.gameObject.SetActive(false);
					busLock.gameObject.SetActive(false);
				}else
				{
					messageText.text="REQUIRE 40000XP POINTS";
					busStefDonw.gameObject.SetActive(true);
					busLock.gameObject.SetActive(true);
				}
			break;
		}
	}
	void ButtonClick()
	{
		// Release is handled before the press checks, so a tint set in this frame is only cleared
		// by a later release.
		if(Input.GetMouseButtonUp(0))
		{
			if(clickTexture)
			{
				clickTexture.color=defaultColor;
				clickTexture=null;
			}
		}
		if(nextGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			clickTexture=nextGui;
			clickTexture.color=clickColor;
			// On the last bus a press still tints the button but plays no sound and changes
			// nothing.
			if(busIndex<5)
			{
				AudioSource.PlayClipAtPoint (Resources.Load("sfx2")as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
				busIndex++;
				CheckIndex();
			}
		}
		if(preGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			clickTexture=preGui;
			clickTexture.color=clickColor;
			if(busIndex>1)
			{
				AudioSource.PlayClipAtPoint (Resources.Load("sfx2")as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
				busIndex--;
				CheckIndex();
			}		
		}
		CheckBusSelection();

	}
	
	void CheckBusSelection()
	{
		ray=Camera.main.ScreenPointToRay(Input.mousePosition);
		// The ray reaches 200 units and is cast every frame, but it only acts on a press in the
		// same frame.
		if(Physics.Raycast(ray,out hit,200))
		{
			if(Input.GetMouseButtonDown(0) && hit.transform.name == "Bus" && !busLock.gameObject.activeInHierarchy)
			{
				// For example, busIndex 3 stores Bus3.
				selectedBikeData.selectedbike = "Bus"+busIndex;
				
				// FreeRide 0 goes to level selection through the Loading scene; any other value
				// jumps straight to level 16.
				if(PlayerPrefs.GetInt("FreeRide")==0)
				{
					Loading.levelName="LEVELSELECTION";
					Application.LoadLevel("Loading");
					print("Truck 1 Selected");				
				}else
				{
					print("LEVEL "+16+" SELECTED");
					PlayerPrefs.SetInt("Level",16);
					Loading.levelName="LEVEL"+16;
					Application.LoadLevel("Loading");
				}
			}
		}	
	}

	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		// Width and height scale separately: a 1920x1080 screen turns 80x73 into 120x98.55. The
		// inset starts at 0,0, so position comes from the transform.
		guitextureName.pixelInset = new Rect(0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}
	
	/// <summary>
	/// Does nothing if no JalvaTecAdCaller object is in the scene.
	/// </summary>
	void Call7seasGoogleAd(string type,string callTo)
	{
		if(GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type,callTo);
		}
	}
}

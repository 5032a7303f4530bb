/*
 * Runs a two-panel help overlay. Start sizes every texture to the 1280x800 layout, and each frame
 * ButtonClick checks releases over next and skip. The first next swaps panel1 for panel2. A second
 * next, or skip at any time, sends ShowSettingPage to the GameManager object and destroys the
 * overlay.
 */
using UnityEngine;

public class Help : MonoBehaviour
{
	public GUITexture frameGui;
	
	public GUITexture stefDown;
	public GUITexture stefUp;
	public GUITexture lightOn;
	public GUITexture lightOff;
	public GUITexture DriveGui;
	public GUITexture ReverseGui;
	public GUITexture CameraGui;
	public GUITexture doorOpenGui;
	public GUITexture skipBtn;
	public GUITexture nextBtn;
	
	public GUITexture steeringGui;
	public GUITexture titleGui;
	public GUITexture arrowGui1;
	public GUITexture arrowGui2;

	private GameObject GameM;
	
	/// <summary>
	/// 0 while panel1 shows and 1 after the first next; it never goes higher.
	/// </summary>
	private int helpCount;
	public GameObject panel1;
	public GameObject panel2;
	
	private float GUIPageWidth = 1280.0f;
	private float GUIPageHeight = 800.0f;	
	
	void Start ()
	{
		GameM=GameObject.Find("GameManager");

		GuiTextureSizer(frameGui,860.0f,488.0f);
		
		GuiTextureSizer(stefDown,1280.0f,136.0f);
		GuiTextureSizer(stefUp,1280.0f,80.0f);
		GuiTextureSizer(lightOn,156.0f,136.0f);
		GuiTextureSizer(lightOff,156.0f,136.0f);
		GuiTextureSizer(DriveGui,156.0f,136.0f);
		GuiTextureSizer(ReverseGui,156.0f,136.0f);
		GuiTextureSizer(CameraGui,156.0f,136.0f);
		GuiTextureSizer(doorOpenGui,156.0f,136.0f);
		GuiTextureSizer(skipBtn,316.0f,120.0f);
		GuiTextureSizer(nextBtn,316.0f,120.0f);
		GuiTextureSizer(steeringGui,180.0f,220.0f);
		GuiTextureSizer(titleGui,500.0f,208.0f);
		GuiTextureSizer(arrowGui1,112.0f,140.0f);
		GuiTextureSizer(arrowGui2,112.0f,140.0f);
	}
	void Update ()
	{
		ButtonClick();
	}
	
	void ButtonClick()
	{	
		// Fires on mouse release, and only the position at release is tested.
		if(nextBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonUp(0))
		{
			if(helpCount==0)
			{
				helpCount++;
				panel1.SetActive(false);
				panel2.SetActive(true);
			}else
			{
				// The message is sent before Destroy; Destroy takes effect at the end of the
				// frame, so the skip check below still runs in this frame.
				GameM.SendMessage("ShowSettingPage");
				Destroy(gameObject);
			}
		}	
		if(skipBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonUp(0))
		{
				GameM.SendMessage("ShowSettingPage");
				Destroy(gameObject);
		}	
	}
	
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
	{
		// For example, the 316x120 buttons on a 1920x1080 screen get an inset of 474x162.
		GUITextureName.pixelInset = new Rect(0,
											0,
											Screen.width*(GUITextureWidth/GUIPageWidth),
											Screen.height*(GUITextureHeight/GUIPageHeight)
											);
	}
	
}

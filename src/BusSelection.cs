/*
 * Runs a vehicle selection screen. Next and Prev buttons step a counter from 1 to 5, BussCounting
 * turns that counter into one camera flag and a lock overlay, and Update eases the camera toward
 * the matching anchor every frame. A left click first tests the on-screen buttons, then casts a
 * ray from the main camera. Hitting an object named Bus_1 to Bus_5 stores the choice in static
 * fields and loads the loading scene, or loads the store when that bus is still locked. Bus_1
 * skips the unlock check.
 */
using UnityEngine;
public class BusSelection : MonoBehaviour
{
	public GameObject GameCam;
	/// <summary>
	/// Anchors the camera eases toward, one per bus; only their position and rotation are read.
	/// </summary>
	public GameObject CamAt_Bus1;
	public GameObject CamAt_Bus2;
	public GameObject CamAt_Bus3;
	public GameObject CamAt_Bus4;
	public GameObject CamAt_Bus5;
	/// <summary>
	/// Start and BussCounting set at most one of these flags at a time, and Update follows the
	/// first one that is true.
	/// </summary>
	public bool Is_CamAt_Bus1;
	public bool Is_CamAt_Bus2;
	public bool Is_CamAt_Bus3;
	public bool Is_CamAt_Bus4;
	public bool Is_CamAt_Bus5;
	public GUITexture Next_Btn;
	public GUITexture Prev_Btn;
	public GUITexture Back_Btn;
	public GUITexture SelectBus;
	/// <summary>
	/// Index i holds the lock overlay for bus i+2, so bus 2 uses index 0 and bus 5 uses index 3.
	/// Start and BussCounting touch indices 0 to 3, so the array needs at least four entries.
	/// </summary>
	public GUITexture[] TruckLocks;
	/// <summary>
	/// Reference layout size that the design pixel sizes below are scaled against.
	/// </summary>
	private float GUIPageWidth = 1280f;
	private float GUIPageHeight = 800f;
	private RaycastHit hit = default(RaycastHit);
	private Ray ray = default(Ray);
	/// <summary>
	/// Current bus, meant to be 1 to 5; Update clamps it back into that range each frame.
	/// </summary>
	private int BusCount = 1;
	private void Start()
	{
		this.GuiTextureSizer(this.Next_Btn, 64f, 64f);
		this.GuiTextureSizer(this.Prev_Btn, 64f, 64f);
		this.GuiTextureSizer(this.Back_Btn, 162f, 93f);
		this.GuiTextureSizer(this.SelectBus, 526f, 78f);
		this.Is_CamAt_Bus1 = true;
		this.Is_CamAt_Bus2 = false;
		this.Is_CamAt_Bus3 = false;
		this.Is_CamAt_Bus4 = false;
		this.Is_CamAt_Bus5 = false;
		// Bus 1 is shown first and has no lock, so every overlay starts hidden.
		for (int i = 0; i < 4; i++)
		{
			this.GuiTextureSizer(this.TruckLocks[i], 188f, 108f);
			this.TruckLocks[i].gameObject.SetActive(false);
		}
		this.BusCount = 1;
		this.Check_CarLocks();
	}
	private void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
	{
		// Scales a size given in 1280x800 layout pixels to the real screen. On a 1920x1200 screen
		// the 64x64 arrow becomes 1920*(64/1280)=96 by 1200*(64/800)=96. The inset origin stays at
		// 0,0.
		GUITextureName.pixelInset = new Rect(0f, 0f, Screen.width * (GUITextureWidth / this.GUIPageWidth), Screen.height * (GUITextureHeight / this.GUIPageHeight));
	}
	private void Check_CarLocks()
	{
	}
	private void Update()
	{
		// At either end the matching arrow is only dimmed to alpha 0.2 instead of 0.5, not hidden.
		// The press checks in MovementControl decide whether the count actually changes.
		if (this.BusCount >= 5)
		{
			this.BusCount = 5;
			this.Next_Btn.guiTexture.color = new Vector4(0.5f, 0.5f, 0.5f, 0.2f);
		}
		else
		{
			this.Next_Btn.gameObject.SetActive(true);
			this.Next_Btn.guiTexture.color = new Vector4(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (this.BusCount <= 1)
		{
			this.BusCount = 1;
			this.Prev_Btn.guiTexture.color = new Vector4(0.5f, 0.5f, 0.5f, 0.2f);
		}
		else
		{
			this.Prev_Btn.gameObject.SetActive(true);
			this.Prev_Btn.guiTexture.color = new Vector4(0.5f, 0.5f, 0.5f, 0.5f);
		}
		if (Input.GetMouseButtonDown(0))
		{
			this.MovementControl(Input.mousePosition);
		}
		// Each branch moves the camera by a fraction deltaTime*k of the remaining gap per frame,
		// so it slows down as it nears the anchor. At 60 fps with k=1.5 that is 0.025 of the gap.
		// The rate k per bus is 1.5, 2, 1, 2, 1, and the early returns make only the first true
		// flag count.
		if (this.Is_CamAt_Bus1)
		{
			this.GameCam.transform.position = Vector3.Lerp(this.GameCam.transform.position, this.CamAt_Bus1.transform.position, Time.deltaTime * 1.5f);
			this.GameCam.transform.rotation = Quaternion.Lerp(this.GameCam.transform.rotation, this.CamAt_Bus1.transform.rotation, Time.deltaTime * 1.5f);
			return;
		}
		if (this.Is_CamAt_Bus2)
		{
			this.GameCam.transform.position = Vector3.Lerp(this.GameCam.transform.position, this.CamAt_Bus2.transform.position, Time.deltaTime * 2f);
			this.GameCam.transform.rotation = Quaternion.Lerp(this.GameCam.transform.rotation, this.CamAt_Bus2.transform.rotation, Time.deltaTime * 2f);
			return;
		}
		if (this.Is_CamAt_Bus3)
		{
			this.GameCam.transform.position = Vector3.Lerp(this.GameCam.transform.position, this.CamAt_Bus3.transform.position, Time.deltaTime * 1f);
			this.GameCam.transform.rotation = Quaternion.Lerp(this.GameCam.transform.rotation, this.CamAt_Bus3.transform.rotation, Time.deltaTime * 1f);
			return;
		}
		if (this.Is_CamAt_Bus4)
		{
			this.GameCam.transform.position = Vector3.Lerp(this.GameCam.transform.position, this.CamAt_Bus4.transform.position, Time.deltaTime * 2f);
			this.GameCam.transform.rotation = Quaternion.Lerp(this.GameCam.transform.rotation, this.CamAt_Bus4.transform.rotation, Time.deltaTime * 2f);
			return;
		}
		if (this.Is_CamAt_Bus5)
		{
			this.GameCam.transform.position = Vector3.Lerp(this.GameCam.transform.position, this.CamAt_Bus5.transform.position, Time.deltaTime * 1f);
			this.GameCam.transform.rotation = Quaternion.Lerp(this.GameCam.transform.rotation, this.CamAt_Bus5.transform.rotation, Time.deltaTime * 1f);
		}
	}
	private void MovementControl(Vector2 position)
	{
		// Each button rect is tested on its own. One press is checked against every button and
		// then against the 3D ray as well.
		if (this.Back_Btn.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Menu 1");
			print("HomeBtn Pressed");
		}
		if (this.Next_Btn.GetScreenRect().Contains(position))
		{
			// Next stops at 5, so a press while on bus 5 only prints.
			if (this.BusCount < 5)
			{
				this.BusCount++;
				print("BusCount :" + this.BusCount);
				this.BussCounting();
			}
			print("NextBtn Pressed");
		}
		if (this.Prev_Btn.GetScreenRect().Contains(position))
		{
			print("PrevBtn Pressed");
			if (this.BusCount > 0)
			{
				this.BusCount--;
				print("BusCount :" + this.BusCount);
				this.BussCounting();
			}
		}
		// The ray starts from the current mouse position, the same point Update passed in, and
		// reaches 200 units.
		this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(this.ray, out this.hit, 200f))
		{
			// Selection goes by the hit object's name. The chosen bus goes into
			// selectedBikeData.selectedbike and LEVELSELECTION into Loading.levelName before the
			// loading scene loads.
			if (this.hit.transform.name == "Bus_1")
			{
				selectedBikeData.selectedbike = "Bus1";
				Loading.levelName = "LEVELSELECTION";
				Application.LoadLevel("Loading");
				print("Truck 1 Selected");
			}
			// Buses 2 to 5 load only when their PlayerPrefs unlock string equals "true". A missing
			// key reads as an empty string, so that case, like any other value, sends the player
			// to the Store scene.
			if (this.hit.transform.name == "Bus_2")
			{
				if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true")
				{
					selectedBikeData.selectedbike = "Bus2";
					Loading.levelName = "LEVELSELECTION";
					Application.LoadLevel("Loading");
					print("Truck 1 Selected");
				}
				else
				{
					Application.LoadLevel("Store");
				}
			}
			if (this.hit.transform.name == "Bus_3")
			{
				if (PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true")
				{
					selectedBikeData.selectedbike = "Bus3";
					Loading.levelName = "LEVELSELECTION";
					Application.LoadLevel("Loading");
					print("Truck 1 Selected");
				}
				else
				{
					Application.LoadLevel("Store");
				}
			}
			if (this.hit.transform.name == "Bus_4")
			{
				if (PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true")
				{
					selectedBikeData.selectedbike = "Bus4";
					Loading.levelName = "LEVELSELECTION";
					Application.LoadLevel("Loading");
					print("Truck 1 Selected");
				}
				else
				{
					Application.LoadLevel("Store");
				}
			}
			if (this.hit.transform.name == "Bus_5")
			{
				if (PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true")
				{
					selectedBikeData.selectedbike = "Bus5";
					Loading.levelName = "LEVELSELECTION";
					Application.LoadLevel("Loading");
					print("Truck 1 Selected");
				}
				else
				{
					Application.LoadLevel("Store");
				}
			}
		}
	}
	/// <summary>
	/// Sets exactly one camera flag from BusCount and refreshes the lock overlays. A count outside
	/// 1 to 5 matches no branch and leaves the flags and locks unchanged.
	/// </summary>
	private void BussCounting()
	{
		if (this.BusCount == 1)
		{
			this.Is_CamAt_Bus1 = true;
			this.Is_CamAt_Bus2 = false;
			this.Is_CamAt_Bus3 = false;
			this.Is_CamAt_Bus4 = false;
			this.Is_CamAt_Bus5 = false;
			for (int i = 0; i < 4; i++)
			{
				this.TruckLocks[i].gameObject.SetActive(false);
			}
		}
		if (this.BusCount == 2)
		{
			this.Is_CamAt_Bus1 = false;
			this.Is_CamAt_Bus2 = true;
			this.Is_CamAt_Bus3 = false;
			this.Is_CamAt_Bus4 = false;
			this.Is_CamAt_Bus5 = false;
			// Only this bus's overlay (index 0) can show, and only while bus 2 is locked; every
			// other overlay is hidden.
			for (int j = 0; j < 4; j++)
			{
				if (j == 0)
				{
					if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true")
					{
						this.TruckLocks[0].gameObject.SetActive(false);
					}
					else
					{
						this.TruckLocks[j].gameObject.SetActive(true);
					}
				}
				else
				{
					this.TruckLocks[j].gameObject.SetActive(false);
				}
			}
		}
		if (this.BusCount == 3)
		{
			this.Is_CamAt_Bus1 = false;
			this.Is_CamAt_Bus2 = false;
			this.Is_CamAt_Bus3 = true;
			this.Is_CamAt_Bus4 = false;
			this.Is_CamAt_Bus5 = false;
			// Same pattern for bus 3, using overlay index 1.
			for (int k = 0; k < 4; k++)
			{
				if (k == 1)
				{
					if (PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true")
					{
						this.TruckLocks[1].gameObject.SetActive(false);
					}
					else
					{
						this.TruckLocks[k].gameObject.SetActive(true);
					}
				}
				else
				{
					this.TruckLocks[k].gameObject.SetActive(false);
				}
			}
		}
		if (this.BusCount == 4)
		{
			this.Is_CamAt_Bus1 = false;
			this.Is_CamAt_Bus2 = false;
			this.Is_CamAt_Bus3 = false;
			this.Is_CamAt_Bus4 = true;
			this.Is_CamAt_Bus5 = false;
			// Same pattern for bus 4, using overlay index 2.
			for (int l = 0; l < 4; l++)
			{
				if (l == 2)
				{
					if (PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true")
					{
						this.TruckLocks[2].gameObject.SetActive(false);
					}
					else
					{
						this.TruckLocks[l].gameObject.SetActive(true);
					}
				}
				else
				{
					this.TruckLocks[l].gameObject.SetActive(false);
				}
			}
		}
		if (this.BusCount == 5)
		{
			this.Is_CamAt_Bus1 = false;
			this.Is_CamAt_Bus2 = false;
			this.Is_CamAt_Bus3 = false;
			this.Is_CamAt_Bus4 = false;
			this.Is_CamAt_Bus5 = true;
			// Same pattern for bus 5, using overlay index 3.
			for (int m = 0; m < 4; m++)
			{
				if (m == 3)
				{
					if (PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true")
					{
						this.TruckLocks[3].gameObject.SetActive(false);
					}
					else
					{
						this.TruckLocks[m].gameObject.SetActive(true);
					}
				}
				else
				{
					this.TruckLocks[m].gameObject.SetActive(false);
				}
			}
		}
	}
}

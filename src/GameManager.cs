using UnityEngine;

/// <summary>
/// The level's manager, found by name as "GameManager". It holds the level's points and the bus
/// stop the bus is at, shows the door button, the dashboard and the setting page, and ends the
/// level.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameObject currentBusStop;
	public static int maxlevelScore;
	public GameObject rightTurnBtn;
	public GameObject leftTurnBtn;
	public GUITexture doorBtn;
	public GameObject dashBoard;
	public GUITexture settingPage;
	public bool isPagesThere;
	/// <summary>
	/// The stop whose door was last closed. The door is open while currentBusStop differs from it.
	/// </summary>
	private GameObject closedStop;
	private float buildTexPageWidth = 1280.0f;
	private float buildTexPageHeight = 800.0f;

	void Start ()
	{
		maxlevelScore = 1000;
		PlayerPrefs.SetInt("MISTAKES", 0);
		GuiTextureSizer(doorBtn, 156.0f, 136.0f);
		GuiTextureSizer(settingPage, 1280.0f, 800.0f);
		doorBtn.gameObject.SetActive(false);
		settingPage.gameObject.SetActive(false);
	}

	void Update ()
	{
		if(doorBtn.gameObject.activeInHierarchy && doorBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			if(currentBusStop == closedStop)
			{
				currentBusStop = NearestStop();
				GameObject.Find("truck").SendMessage("OpenDoor");
			}else
			{
				closedStop = currentBusStop;
				GameObject.Find("truck").SendMessage("CloseTheDoor");
				doorBtn.gameObject.SetActive(false);
			}
		}
		if(settingPage.gameObject.activeInHierarchy && settingPage.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			settingPage.gameObject.SetActive(false);
			isPagesThere = false;
		}
	}

	/// <summary>
	/// The active BusStopManager nearest the bus.
	/// </summary>
	GameObject NearestStop()
	{
		GameObject nearest = null;
		Vector3 bus = GameObject.Find("truck").transform.position;
		foreach(BusStopManager stop in FindObjectsOfType(typeof(BusStopManager)))
			if(nearest == null || Vector3.Distance(bus, stop.transform.position) < Vector3.Distance(bus, nearest.transform.position))
				nearest = stop.gameObject;
		return nearest;
	}

	void EnableDoorOpenButton()
	{
		if(NearestStop() != closedStop)
			doorBtn.gameObject.SetActive(true);
	}

	void CheckScore()
	{
		PlayerPrefs.SetInt("MISTAKES", PlayerPrefs.GetInt("MISTAKES") + 1);
		if(maxlevelScore <= 0)
			LevelFailed();
	}

	void CheckSignalJumpScore()
	{
		CheckScore();
	}

	void CreatCrack()
	{
		Instantiate(Resources.Load("crack"));
	}

	void DisableDashBoard()
	{
		dashBoard.SetActive(false);
	}

	void EnableDashBoard()
	{
		dashBoard.SetActive(true);
	}

	void LevelFailed()
	{
		JControlledCar.LevelFail();
	}

	void LevelCompleted()
	{
		JControlledCar.levelcomplete = true;
		Application.LoadLevel("levelcomplete");
	}

	void ShowSettingPage()
	{
		settingPage.gameObject.SetActive(true);
		isPagesThere = true;
	}

	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}
}

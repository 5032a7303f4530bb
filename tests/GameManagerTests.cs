/*
 * These tests build a level through LevelFixture and add a GameManager with its door button,
 * setting page and dashboard. They also add door animators, door cameras and front and back box
 * colliders parented to the bus. Stops and passengers are placed beside the bus, and an arrival is
 * faked by reporting the bus colliders as staying in the stop's checks. Other tests feed
 * collisions and triggers to the bus and check the score, the MISTAKES pref, the scene loads,
 * sounds and vibrations.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// A level's bus stops, penalties and ends, through JControlledCar, GameManager, BusStopManager and
/// AiController. Stops stand at x 6 beside the bus; inside the bus are the door point dest1, the
/// aisle point dest2 and the seats dest3 and dest4.
/// </summary>
public class GameManagerTests : LevelFixture
{
	JControlledCar bus;
	GameManager gm;
	Collider front, back;

	GameManager Manager()
	{
		// This reuses a GameManager object if the built level has one, and creates one otherwise.
		gm = (GameObject.Find("GameManager") ?? Make("GameManager")).AddComponent<GameManager>();
		gm.doorBtn = Gui("doorBtn", 0.8f, 0.1f);
		gm.settingPage = Gui("settingPage", 0, 0);
		gm.dashBoard = Make("dashBoard");
		return gm;
	}

	GameObject Part(string name, float x, float z, Type component = null)
	{
		GameObject go = component == null ? Make(name) : Make(name, component);
		// The parent is set first because the setter keeps the world position. The next line then
		// puts the part at its offset relative to the bus.
		go.transform.parent = bus.transform;
		go.transform.localPosition = new Vector3(x, 0, z);
		return go;
	}

	void Level(string name = "LEVEL2")
	{
		bus = BuildLevel(name);
		MainCamera();
		Manager();
		bus.DoorAnimator = Make("door", typeof(Animator)).GetComponent<Animator>();
		bus.DoorAnimator2 = Make("door2", typeof(Animator)).GetComponent<Animator>();
		bus.busdoorcam = Make("doorcam", typeof(Camera)).camera;
		bus.busdoorcam2 = Make("doorcam2", typeof(Camera)).camera;
		front = Part("front", 0, 3, typeof(BoxCollider)).collider;
		back = Part("back", 0, -3, typeof(BoxCollider)).collider;
		Part("dest1", 2, 0); Part("dest2", 0, 0); Part("dest3", 0, -1); Part("dest4", 0, -2);
		// This runs past the camera's two-second start, so the controls are already up before any
		// stop is reached.
		Host.Run(2.1f);
	}

	/// <summary>A stop n at z (its destinationpoint unless final, its two checks and exitPoint1).</summary>
	BusStopManager Stop(string n, float z, BusStopManager previous, params AiController[] riders)
	{
		// The final stop gets no destinationpoint object, so the test that runs it cannot check
		// that one is removed.
		if (n != "final") Make("destinationpoint" + n);
		Make("checkfront" + n, typeof(frontcheck));
		Make("checkback" + n, typeof(backcheck));
		BusStopManager stop = Make("stop" + n, typeof(BusStopManager)).GetComponent<BusStopManager>();
		stop.transform.position = new Vector3(6, 0, z);
		stop.passanagers = Array.ConvertAll(riders, p => p.gameObject);
		// A null previous stop gives a null previousStopObj, through the Unity Object bool
		// conversion.
		stop.previousStopObj = previous ? previous.gameObject : null;
		GameObject exit = Make("exitPoint1");
		// The exit is a child three units ahead of the stop. For stop 2 at (6, 0, 100) it sits at
		// (6, 0, 103), where the riders from stop 1 are expected to end up.
		exit.transform.parent = stop.transform;
		exit.transform.localPosition = new Vector3(0, 0, 3);
		foreach (AiController p in riders) p.currentStop = stop.gameObject;
		return stop;
	}

	AiController Passenger(float z, int seat)
	{
		AiController p = Make("passenger", typeof(Animator), typeof(AiController)).GetComponent<AiController>();
		p.transform.position = new Vector3(6, 0, z);
		p.speedF = 5; p.pointToWalk = new GameObject[4]; p.lastPointNo = seat; p.lastExitPoint = 1;
		return p;
	}

	/// <summary>The bus's front and back colliders stand in stop n's checks (started first).</summary>
	void Arrive(string n)
	{
		Host.Frame();
		Host.TriggerStay(GameObject.Find("checkfront" + n), front);
		Host.TriggerStay(GameObject.Find("checkback" + n), back);
		Host.Frame();
	}

	void Leave(string n)
	{
		Host.TriggerExit(GameObject.Find("checkfront" + n), front);
		Host.TriggerExit(GameObject.Find("checkback" + n), back);
	}

	bool Shown(GUITexture t) { return t.gameObject.activeInHierarchy; }

	/// <summary>
	/// This is true only when the dashboard, the touch controls and the camera's button flag are
	/// all back on.
	/// </summary>
	bool ControlsBack() { return gm.dashBoard.activeSelf && multitouch.controls.activeSelf && newsmoothfollow.showbtns; }

	[Fact]
	public void AtAStopTheDoorOpensPassengersBoardAndTheDoorCloses()
	{
		Level();
		AiController p = Passenger(1, 3);
		BusStopManager stop = Stop("1", 0, null, p);
		Assert.False(Shown(gm.doorBtn));
		Arrive("1");
		Assert.Equal("checkfront1", frontcheck.isfront);
		Assert.True(Shown(gm.doorBtn));
		Host.Tap(gm.doorBtn);
		Assert.Equal(stop.gameObject, GameManager.currentBusStop);
		Assert.True(bus.DoorAnimator.GetBool("Dooropen"));
		Assert.False(gm.dashBoard.activeSelf);
		Assert.False(multitouch.controls.activeSelf);
		Host.Run(5);
		Assert.Equal(AiController.Worktype.sit, p.workType);
		Assert.Equal(bus.transform, p.transform.parent);
		Host.Tap(gm.doorBtn);
		Assert.False(bus.DoorAnimator.GetBool("Dooropen"));
		// One second after the door closes the door button is already hidden. After 2.1 seconds in
		// all, the controls return and stop 1's destinationpoint has been removed.
		Host.Run(1);
		// the stop still reports the bus, but its door has closed
		Assert.False(Shown(gm.doorBtn));
		Host.Run(1.1f);
		Assert.True(ControlsBack());
		Assert.Null(GameObject.Find("destinationpoint1"));
		Assert.False(Shown(gm.doorBtn));
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void AtTheNextStopThePreviousRidersWalkOutToTheExit()
	{
		Level();
		AiController p1 = Passenger(1, 3), p2 = Passenger(101, 4);
		BusStopManager stop1 = Stop("1", 0, null, p1), stop2 = Stop("2", 100, stop1, p2);
		Arrive("1");
		Host.Tap(gm.doorBtn); Host.Run(5); Host.Tap(gm.doorBtn); Host.Run(2.1f);
		Leave("1");
		// The bus is moved to z 100 so that it stands beside stop 2.
		bus.transform.position = new Vector3(0, 0, 100);
		Arrive("2");
		Assert.True(Shown(gm.doorBtn));
		Host.Tap(gm.doorBtn);
		Assert.Equal(stop2.gameObject, GameManager.currentBusStop);
		Host.Run(5);
		Assert.Equal(AiController.Worktype.sit, p2.workType);
		Assert.Equal(bus.transform, p2.transform.parent);
		// Once the new riders are seated, the rider from stop 1 is idle again, no longer a child
		// of the bus, and within 0.2 units of stop 2's exit.
		Assert.Equal(AiController.Worktype.idle, p1.workType);
		Assert.Null(p1.transform.parent);
		Assert.True(Vector3.Distance(p1.transform.position, stop2.transform.FindChild("exitPoint1").position) < 0.2f);
		Host.Tap(gm.doorBtn); Host.Run(2.1f);
		Assert.True(ControlsBack());
		Assert.Empty(Host.exceptions);
	}

	[Theory]
	[InlineData("LEVEL2", "levelcomplete")]
	[InlineData("LEVEL11", "gamewin")]
	public void AtTheFinalStopTheLevelCompletes(string level, string scene)
	{
		Level(level);
		Stop("final", 0, null);
		Arrive("final");
		Host.Tap(gm.doorBtn);
		// The scene load has not happened at 5.5 seconds after the tap but has by 6.5 seconds.
		// LEVEL11 goes to gamewin and leaves levelcomplete false.
		Host.Run(5.5f);
		Assert.Empty(Host.loads);
		Host.Run(1);
		Assert.Equal(scene == "levelcomplete", JControlledCar.levelcomplete);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void WallsAndAiCarsCostPointsCrackAndCountMistakesUntilTheLevelFails()
	{
		Level();
		Assert.Equal(1000, GameManager.maxlevelScore);
		GameObject wall = Make("wall"), car = Make("aicar");
		wall.tag = "Walls"; car.tag = "AICar";
		Host.CollisionEnter(bus.gameObject, wall);
		Host.Frame();
		GameObject crack = GameObject.Find("crack(Clone)");
		// The crack covers the whole 1280×800 screen and has a CrackHandler, which has removed it
		// 2.6 seconds later.
		Assert.Equal(new Rect(0, 0, 1280, 800), crack.guiTexture.GetScreenRect());
		Assert.NotNull(crack.GetComponent<CrackHandler>());
		Host.CollisionEnter(bus.gameObject, car);
		// Together, the wall hit and the AI car hit take the score from 1000 to 900 and count two
		// mistakes.
		Assert.Equal(900, GameManager.maxlevelScore);
		Assert.Equal(2, PlayerPrefs.GetInt("MISTAKES"));
		Assert.Contains("Accident", Host.sounds);
		Host.Run(2.6f);
		Assert.Null(GameObject.Find("crack(Clone)"));
		// With only 50 points left, one more wall hit loads levelfail within the next frame.
		GameManager.maxlevelScore = 50;
		Host.CollisionEnter(bus.gameObject, wall);
		Host.Frame();
		Assert.Equal("levelfail", Application.loadedLevelName);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void ObstaclesDamageTheBusUntilItFails()
	{
		Level();
		GameObject obstacle = Make("obstacle"), backFire = GameObject.Find("BackFire");
		Collider frontcol = Part("frontcol", 0, 4, typeof(BoxCollider)).collider;
		GUITexture bar = GameObject.Find("damagebar").guiTexture;
		Assert.Equal("d1", bar.texture.name);
		// Each obstacle hit moves the damage bar one texture, from d1 to d2 to d3. BackFire shows
		// at the front collider only until the contact ends.
		foreach (string texture in new[] { "d2", "d3" })
		{
			Host.CollisionEnter(bus.gameObject, obstacle, frontcol);
			Assert.True(backFire.activeSelf);
			Assert.Equal(frontcol.transform.position, backFire.transform.position);
			Host.Frame();
			Assert.Equal(texture, bar.texture.name);
			Host.CollisionExit(bus.gameObject, obstacle);
			Assert.False(backFire.activeSelf);
		}
		Assert.Empty(Host.loads);
		// The third hit fails the level. By then three vibrations have been counted across the
		// three hits.
		Host.CollisionEnter(bus.gameObject, obstacle, frontcol);
		Host.Frame();
		Assert.Equal("levelfail", Application.loadedLevelName);
		Assert.Equal(3, Host.vibrations);
	}

	[Fact]
	public void APedestrianAFailColliderOrAFailedHandlerFailsTheLevel()
	{
		Action<GameObject>[] causes = {
			other => { other.tag = "character1"; Host.CollisionEnter(bus.gameObject, other); },
			other => { other.tag = "LevelFailCollider"; Host.TriggerEnter(bus.gameObject, other.collider); },
			other => { GameObject fail = Make("fail", typeof(FailedHandler)); other.name = "frontcol"; Host.Frame(); Host.TriggerEnter(fail, other.collider); },
		};
		foreach (Action<GameObject> cause in causes)
		{
			// Each cause runs on a fresh engine and level, so each one must load levelfail exactly
			// once by itself.
			Host.Reset();
			Level();
			cause(Make("other", typeof(BoxCollider)));
			Host.Frame();
			Assert.Equal(new[] { "levelfail" }, Host.loads);
		}
	}

	[Fact]
	public void ASignalJumpCostsFiftyOnce()
	{
		Level();
		Make("signal", typeof(signlejumptrigger));
		GameObject trigger = Make("Front_Trigger", typeof(BoxCollider));
		trigger.tag = "Front_Trigger";
		Host.Frame();
		// The trigger is entered twice, but it charges only once: 1000 goes to 950, with one
		// mistake counted.
		Host.TriggerEnter(GameObject.Find("signal"), trigger.collider);
		Host.TriggerEnter(GameObject.Find("signal"), trigger.collider);
		Assert.Equal(950, GameManager.maxlevelScore);
		Assert.Equal(1, PlayerPrefs.GetInt("MISTAKES"));
	}

	[Fact]
	public void HelpsTwoPanelsLeadToTheSettingPage()
	{
		Help help = BuildScreen<Help>();
		help.panel1 = Make("panel1");
		help.panel2 = Make("panel2");
		help.panel2.SetActive(false);
		help.skipBtn.transform.position = new Vector3(0.05f, 0.8f, 0);
		Manager();
		Host.Frame();
		Host.Tap(help.nextBtn);
		Assert.True(help.panel2.activeSelf);
		Assert.False(help.panel1.activeSelf);
		Assert.False(Shown(gm.settingPage));
		Assert.NotNull(GameObject.Find("Help"));
		// The second tap on next removes the Help object and shows the setting page with
		// isPagesThere set. A tap on that page hides it again and clears the flag.
		Host.Tap(help.nextBtn);
		Assert.True(Shown(gm.settingPage));
		Assert.True(gm.isPagesThere);
		Assert.Null(GameObject.Find("Help"));
		Host.Tap(gm.settingPage);
		Assert.False(Shown(gm.settingPage));
		Assert.False(gm.isPagesThere);
		Assert.Empty(Host.exceptions);
	}
}

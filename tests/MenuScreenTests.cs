/*
 * Drives the menu screens before a level: selection menu, two bus pickers, level selection,
 * loading, two settings screens, the car row and the shared background sound. ScreenTest builds a
 * screen and runs it a set time, and its Loaded checks for a single scene load with the expected
 * Loading.levelName and then clears both. That clearing lets one test check several loads in a
 * row. Tests set PlayerPrefs beforehand, tap GUITextures or screen points, and read back
 * PlayerPrefs, static selections and which objects are active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Checks shared by the menu and result screen tests.</summary>
public abstract class ScreenTest : EngineTest
{
	/// <summary>Exactly one scene load, to scene, with Loading.levelName at next; then clears both.</summary>
	protected static void Loaded(string scene, string next = "")
	{
		Assert.Equal(new[] { scene }, Host.loads);
		Assert.Equal(next, Loading.levelName);
		Assert.Empty(Host.exceptions);
		// Without this the next Loaded in the same test would see two entries.
		Host.loads.Clear();
		Loading.levelName = "";
	}

	protected static T Started<T>(float seconds) where T : MonoBehaviour
	{
		T s = BuildScreen<T>();
		Host.Run(seconds);
		return s;
	}
}

public class MenuScreenTests : ScreenTest
{
	static Loading LoadingScreen()
	{
		// The wheel and wheelbase textures exist before the Loading screen is built.
		Gui("wheel", .5f, .5f);
		Gui("wheelbase", .5f, .5f);
		return BuildScreen<Loading>();
	}

	[Fact]
	public void SelectionMenuStartsFreeRideOrCareerOrGoesBack()
	{
		// Title starts free ride, setting Level to 16 and FreeRide to 1; Leaderboard_btn sets
		// FreeRide 0 and keeps the stored Level 4; Achievement_btn goes back to the main menu.
		Host.Tap(Started<SelectionMenuScript>(2f).Title);
		Loaded("Loading", "BusSelection");
		Assert.Equal(16, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, PlayerPrefs.GetInt("FreeRide"));
		PlayerPrefs.SetInt("Level", 4);
		Host.Tap(Started<SelectionMenuScript>(2f).Leaderboard_btn);
		Loaded("Loading", "BusSelection");
		Assert.Equal(0, PlayerPrefs.GetInt("FreeRide"));
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Host.Tap(Started<SelectionMenuScript>(2f).Achievement_btn);
		Loaded("Loading", "Main menu");
	}

	static BusSelectionMe Buses()
	{
		BusSelectionMe s = BuildScreen<BusSelectionMe>();
		s.busObj = new GameObject[6];
		for (int i = 0; i < 6; i++) s.busObj[i] = Make("Bus" + i);
		// The Bus collider at z 10 is what the taps at (640, 400) in the test pick.
		Make("Bus", typeof(BoxCollider)).transform.position = new Vector3(0, 0, 10);
		Host.Frame();
		return s;
	}

	[Fact]
	public void BusSelectionMeLocksBusesByPointsAndLoadsTheChosenOne()
	{
		BusSelectionMe s = Buses();
		Vector2 bus = new Vector2(640, 400);
		int[] need = { 0, 0, 5000, 15000, 25000, 40000 };
		for (int n = 2; n <= 5; n++)
		{
			// One point short of the need shows the lock and the REQUIRE message and a tap on the
			// bus loads nothing; going back and forward again with exactly the need clears both,
			// e.g. bus 2 needs 5000 and bus 5 needs 40000.
			PlayerPrefs.SetInt("TOTALPOINTS", need[n] - 1);
			Host.Tap(s.nextGui);
			Assert.True(s.busObj[n].activeSelf && !s.busObj[n - 1].activeSelf);
			Assert.Equal("REQUIRE " + need[n] + "XP POINTS", s.messageText.text);
			Assert.True(s.busLock.gameObject.activeSelf);
			Host.Tap(bus);
			Assert.Empty(Host.loads);
			Host.Tap(s.preGui);
			PlayerPrefs.SetInt("TOTALPOINTS", need[n]);
			Host.Tap(s.nextGui);
			Assert.Equal("", s.messageText.text);
			Assert.False(s.busLock.gameObject.activeSelf);
		}
		PlayerPrefs.SetInt("TOTALPOINTS", 0);
		// With 0 points, isBusLock5 set to false unlocks bus 5 by itself while bus 4 is locked
		// again; two nexts from bus 4 end on bus 5, so next does not pass the last bus.
		PlayerPrefs.SetString("isBusLock5", "false");
		Host.Tap(s.preGui);
		Assert.True(s.busLock.gameObject.activeSelf);
		Host.Tap(s.nextGui);
		Host.Tap(s.nextGui);
		Assert.True(s.busObj[5].activeSelf);
		Assert.False(s.busLock.gameObject.activeSelf);
		Host.Tap(bus);
		Loaded("Loading", "LEVELSELECTION");
		Assert.Equal("Bus5", selectedBikeData.selectedbike);

		// With FreeRide 1 a tap on the first bus shown loads LEVEL16 directly, sets Level 16 and
		// records Bus1.
		PlayerPrefs.SetInt("FreeRide", 1);
		Buses();
		Host.Tap(bus);
		Loaded("Loading", "LEVEL16");
		Assert.Equal(16, PlayerPrefs.GetInt("Level"));
		Assert.Equal("Bus1", selectedBikeData.selectedbike);
	}

	/// <summary>Viewpoint n at x 10n, bus model "Bus_n" 10 units ahead of it.</summary>
	static BusSelection Viewpoints()
	{
		BusSelection s = BuildScreen<BusSelection>();
		s.GameCam = Camera.main.gameObject;
		for (int n = 1; n <= 5; n++)
		{
			GameObject at = Make("CamAt_Bus" + n);
			at.transform.position = new Vector3(10 * n, 0, 0);
			// The CamAt_Bus fields are set by name through reflection.
			typeof(BusSelection).GetField("CamAt_Bus" + n).SetValue(s, at);
			Make("Bus_" + n, typeof(BoxCollider)).transform.position = new Vector3(10 * n, 0, 10);
		}
		s.TruckLocks = new GUITexture[4];
		for (int i = 0; i < 4; i++) s.TruckLocks[i] = Gui("Lock" + i, .5f, .9f);
		Host.Run(4f);
		return s;
	}

	[Fact]
	public void BusSelectionMovesTheCameraShowsLocksAndSelects()
	{
		// Truck4UnLocked leaves viewpoint 4 without a lock, while viewpoints 2, 3 and 5 show
		// TruckLocks at - 2; the sixth step taps Prev, from 5 back to 4.
		PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
		BusSelection s = Viewpoints();
		Vector2 bus = new Vector2(640, 400);
		for (int n = 2; n <= 6; n++)
		{
			GUITexture button = n < 6 ? s.Next_Btn : s.Prev_Btn;
			int at = n < 6 ? n : 4;
			Host.Tap(button);
			Host.Run(4f);
			Assert.InRange(s.GameCam.transform.position.x, 10 * at - .5f, 10 * at + .5f);
			for (int i = 0; i < 4; i++) Assert.Equal(i == at - 2 && at != 4, s.TruckLocks[i].gameObject.activeSelf);
		}
		// Back on locked viewpoint 5, a tap on the bus opens the Store with no levelName.
		Host.Tap(s.Next_Btn);
		Host.Run(4f);
		Host.Tap(bus);
		Loaded("Store");

		Host.Tap(Viewpoints().Back_Btn);
		Loaded("Menu 1");
		// A fresh picker starts at viewpoint 1, where a tap selects Bus1 and moves on to level
		// selection.
		Viewpoints();
		Host.Tap(bus);
		Loaded("Loading", "LEVELSELECTION");
		Assert.Equal("Bus1", selectedBikeData.selectedbike);
	}

	/// <summary>Levels 2p-1 and 2p on page group p; the groups start together at x 0.</summary>
	static LevelSelectionMe Levels()
	{
		LevelSelectionMe s = BuildScreen<LevelSelectionMe>();
		s.levels = new GUITexture[17];
		s.locks = new GUITexture[17];
		s.groups = new GameObject[9];
		for (int p = 1; p <= 8; p++) s.groups[p] = Make("Group" + p);
		for (int i = 1; i <= 16; i++)
		{
			s.levels[i] = Gui("Level" + i, 0, 0);
			// (i + 1) / 2 puts levels 1 and 2 in group 1 and 15 and 16 in group 8; odd levels sit
			// at local x 0.05, even ones at 0.55.
			s.levels[i].transform.parent = s.groups[(i + 1) / 2].transform;
			s.levels[i].transform.localPosition = new Vector3(i % 2 == 1 ? .05f : .55f, .5f, 0);
			s.locks[i] = Gui("Lock" + i, 2, 2);
		}
		Host.Run(1f);
		return s;
	}

	static void Page(LevelSelectionMe s, int page)
	{
		// The shown page's group must sit at x 0, earlier groups at -1 and later ones at 1; for
		// page 2, group 1 is at -1 and groups 3 to 8 at 1.
		for (int p = 1; p <= 8; p++) Assert.Equal(Math.Sign(p - page), s.groups[p].transform.position.x);
	}

	static void Turn(GUITexture button, int times)
	{
		// Waits 0.6 s after each tap before the next.
		for (int i = 0; i < times; i++) { Host.Tap(button); Host.Run(.6f); }
	}

	[Fact]
	public void LevelSelectionSlidesPagesAndOpensUnlockedLevels()
	{
		PlayerPrefs.SetString("isLevelLock3", "false");
		LevelSelectionMe s = Levels();
		// Only level 1 and level 3, opened by isLevelLock3, are unlocked; taps on locked levels 2
		// and 4 load nothing.
		for (int i = 1; i <= 16; i++) Assert.Equal(i != 1 && i != 3, s.locks[i].gameObject.activeSelf);
		Page(s, 1);
		Host.Tap(s.levels[2]);
		Assert.Empty(Host.loads);
		// Eight nexts from page 1 stop at page 8, the last, and six backs reach page 2.
		Turn(s.next, 8);
		Page(s, 8);
		Turn(s.back, 6);
		Page(s, 2);
		Host.Tap(s.levels[4]);
		Assert.Empty(Host.loads);
		Host.Tap(s.levels[3]);
		Loaded("Loading", "LEVEL3");
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));

		Host.Tap(Levels().homeGui);
		Loaded("Main Menu");
	}

	[Fact]
	public void LoadingRunsTheDotsThenOpensTheLevelASecondLater()
	{
		Loading.levelName = "LEVEL3";
		Loading s = LoadingScreen();
		HashSet<string> dots = new HashSet<string>();
		for (int i = 0; i < 45; i++) { Host.Frame(); dots.Add(s.dotText.text); }
		// Over 45 frames the dots text takes all five states from empty to four dots while nothing
		// loads; 0.2 s more loads LEVEL3.
		Assert.True(dots.SetEquals(new[] { "", ".", "..", "...", "...." }));
		Assert.Empty(Host.loads);
		Host.Run(.2f);
		Loaded("LEVEL3", "LEVEL3");
	}

	static void Lit(GUITexture[] modes, GUITexture on)
	{
		// The selected mode shows at alpha 0.2, every other one at 0.5.
		foreach (GUITexture m in modes) Assert.Equal(m == on ? .2f : .5f, m.color.a);
	}

	[Fact]
	public void Settings7seasPicksTheSteeringAndGoesHome()
	{
		settings7seas.controltype = "arrows";
		settings7seas s = Started<settings7seas>(3.5f);
		GUITexture[] modes = { s.Tilt, s.arrows, s.steering2d };
		Lit(modes, s.arrows);
		foreach (GUITexture m in modes)
		{
			Host.Tap(m);
			// Each tapped mode stores its object's name in the static controltype.
			Assert.Equal(m.name, settings7seas.controltype);
			Lit(modes, m);
		}
		Host.Tap(s.Play_btn);
		Loaded("main menu");
	}

	[Fact]
	public void SettingsNewSizesSlidesInAndGoesHome()
	{
		foreach (string n in new[] { "BG", "BG1", "vehicle", "title", "mute", "home", "mgames", "stife", "setting", "innerbox",
			"lvltext", "leveltext", "lBorad", "google", "Achievements", "gplus", "copyright", "webaddress" })
			Gui(n, 1.2f, .5f);
		Make("settingsnew", typeof(settingsnew));
		Host.Run(2.5f);
		GUITexture home = GameObject.Find("home").guiTexture;
		Assert.Equal(new Rect(0, 0, 1280, 800), GameObject.Find("BG").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 320, 133), home.pixelInset);
		// Objects placed at x 1.2 must be moved in by 2.5 s: home to x 0.04, mute to 0.379 and
		// innerbox to y 0.05.
		Assert.Equal(.04f, home.transform.position.x, 3);
		Assert.Equal(.379f, GameObject.Find("mute").transform.position.x, 3);
		Assert.Equal(.05f, GameObject.Find("innerbox").transform.position.y, 3);
		Host.Tap(home);
		Loaded("Main menu");
	}

	[Fact]
	public void SelectCarSlidesTheRowAndGoesHome()
	{
		MainCamera();
		GUITexture home = Gui("home", .1f, .5f);
		Gui("mgames", .3f, .5f);
		Gui("title", .5f, .9f);
		Make("bgcube");
		SelectCar s = Make("SelectCar", typeof(SelectCar)).GetComponent<SelectCar>();
		s.Bikes = Make("Bikes");
		s.increase = 100;
		s.prev = new GUIStyle(); s.next = new GUIStyle(); s.prev1 = new GUIStyle();
		// The OnGUI arrows, 85 px squares 640 px below the top of the screen.
		Vector2 next = new Vector2(1280 / 1.9f + 42, 117), prev = new Vector2(1280 / 2.6f + 42, 117);
		// 1280 / 1.9 + 42 ≈ 715.7 and 1280 / 2.6 + 42 ≈ 534.3, both at y 117.
		Vector2[] taps = { next, next, prev, prev };
		float[] xs = { -100, -200, -100, 0 };
		for (int i = 0; i < 4; i++)
		{
			Host.Tap(taps[i]);
			Host.Run(1f);
			Assert.Equal(xs[i], s.Bikes.transform.position.x);
			// Each step moves Bikes by increase, 100: next, next, prev, prev give x -100, -200,
			// -100, 0 and clickCount 1, 2, 1, 0.
			Assert.Equal((int)-xs[i] / 100, SelectCar.clickCount);
		}
		// The 3D arrows stop at the last car, index 4 at x -300 when a step is 75.
		s.increase = 75;
		Camera cam = Camera.main;
		Vector2 nxt = cam.WorldToScreenPoint(Make("nxt", typeof(BoxCollider)).transform.position = new Vector3(2, -1, 10));
		Vector2 back = cam.WorldToScreenPoint(Make("prev", typeof(BoxCollider)).transform.position = new Vector3(-2, -1, 10));
		foreach (Vector2 tap in new[] { nxt, nxt, nxt, nxt, nxt, back })
		{
			Host.Tap(tap);
			Host.Run(1f);
			Assert.Equal(-75 * SelectCar.clickCount, s.Bikes.transform.position.x);
		}
		// Five nxt taps stop at clickCount 4, x -300, and back then gives 3, x -225.
		Assert.Equal(3, SelectCar.clickCount);
		Host.Tap(home);
		Loaded("Menu 1");
	}

	[Fact]
	public void MenusShareOneBgSoundUntilALevelLoads()
	{
		Host.Tap(Started<SelectionMenuScript>(1f).Title);
		// The selection menu made this BgSound clone; after the loading screen opens BusSelection,
		// the same clone is still the only BgSoundManager.
		GameObject bg = GameObject.Find("BgSound(Clone)");
		LoadingScreen();
		Host.Run(1.5f);
		Assert.Equal("BusSelection", Application.loadedLevelName);
		Assert.Same(bg, GameObject.Find("BgSound(Clone)"));
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(BgSoundManager)));
		Host.scenes["LEVEL1"] = () => Make("GameManager");
		Application.LoadLevel("LEVEL1");
		Host.Frames(2);
		// Loading LEVEL1, whose scene only makes a GameManager, must leave the clone destroyed
		// within two frames.
		Assert.True(bg == null);
		Assert.Empty(Host.exceptions);
	}
}

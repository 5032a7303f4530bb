/*
 * Checks the level's on-screen controls: level one's help pop, dragging the steering wheel, the
 * pause button and screen, the gear button, and the multi wheel with its pedal colliders. Most
 * tests build the level with LevelFixture.BuildLevel, add what they need and run past the 2 s
 * start-up. They then feed touches, taps or mouse state frame by frame and read static fields such
 * as JControlledCar.HelpPop, steerworking.wheelAngle and multi's flags.
 */
using UnityEngine;
using Xunit;

public class LevelControlsTests : LevelFixture
{
	static void Manager()
	{
		// Puts a GameManager on the GameManager object BuildLevel made and fills its door button,
		// setting page and dashboard before the run.
		GameManager gm = GameObject.Find("GameManager").AddComponent<GameManager>();
		gm.doorBtn = Gui("doorBtn", .8f, .6f);
		gm.settingPage = Gui("settingPage", 0, 0);
		gm.dashBoard = Make("dashBoard");
	}

	[Theory]
	[InlineData("LEVEL1", 1)]
	[InlineData("LEVEL2", 2)]
	public void OnlyLevelOneShowsTheHelpPopAndATapHidesIt(string level, int number)
	{
		BuildLevel(level);
		Host.Run(2.1f);
		// currentlevel must follow the scene name: LEVEL1 gives 1, LEVEL2 gives 2.
		Assert.Equal(number, JControlledCar.currentlevel);
		if (number == 1)
		{
			GameObject pop = JControlledCar.HelpPop;
			Assert.True(pop.activeSelf);
			Assert.Equal(new Rect(0, 0, 800, 320), pop.guiTexture.pixelInset);
			Host.Tap(pop.guiTexture);
			Assert.False(pop.activeSelf);
		}
		else
		{
			Assert.Null(JControlledCar.HelpPop);
			// Level two has no pop, and a tap at (640, 400) must still raise no exception.
			Host.Tap(new Vector2(640, 400));
		}
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void NewPlayerSteersWithTheWheel()
	{
		JControlledCar bus = BuildLevel();
		Manager();
		Make("wheel", typeof(steerworking));
		Host.Run(2.1f);
		// The wheel's centre on screen; a finger at its left edge turns it a quarter up.
		Vector2 centre = new Vector2(80 + 640 / 4.5f, 400 - 640 / 4.5f);
		// The finger starts 100 px left of the centre, about (222.2, 257.8), then moves 100 px
		// above it: a quarter turn, read as -90, which sets the front wheels to 0.18 * 45 = 8.1
		// degrees.
		Host.touches.Add(Host.TouchAt(0, centre + new Vector2(-100, 0), TouchPhase.Began));
		Host.Frame();
		Host.touches[0] = Host.TouchAt(0, centre + new Vector2(0, 100), TouchPhase.Moved);
		Host.Frames(2);
		Assert.Equal(-90, steerworking.wheelAngle, 2);
		Assert.Equal(.18f * 45, bus.wheels[0].col.steerAngle, 2);
		Host.touches[0] = Host.TouchAt(0, centre + new Vector2(0, 100), TouchPhase.Ended);
		Host.Frame();
		Host.touches.Clear();
		// Once the touch has ended and is removed, half a second must bring the front wheels back
		// to 0.
		Host.Run(.5f);
		Assert.Equal(0, bus.wheels[0].col.steerAngle);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void PauseButtonPausesAndThePauseScreenResumes()
	{
		BuildLevel();
		GUITexture pause = GameObject.Find("pause").guiTexture;
		// A 64 px inset centred on the button gives the tap an area to land on.
		pause.pixelInset = new Rect(-32, -32, 64, 64);
		Host.Run(2.1f);
		Host.Tap(pause);
		GUITexture screen = GameObject.Find("pausescreen").guiTexture;
		// Pausing zeroes timeScale and the listener volume and hides the camera buttons; a second
		// of running must leave Time.time unchanged.
		Assert.True(Time.timeScale == 0 && AudioListener.volume == 0);
		Assert.False(newsmoothfollow.showbtns);
		float time = Time.time;
		Host.Run(1);
		Assert.Equal(time, Time.time);
		// A second tap on pause while paused keeps the pause screen up; only a tap on the screen
		// resumes, restoring timeScale, volume, the buttons and the controls.
		Host.Tap(pause);
		Assert.True(screen.gameObject.activeSelf);

		Host.Tap(screen);
		Assert.False(screen.gameObject.activeSelf);
		Assert.True(Time.timeScale == 1 && AudioListener.volume == 1);
		Assert.True(newsmoothfollow.showbtns && multitouch.controls.activeSelf);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void GearButtonTogglesOncePerPress()
	{
		BuildLevel();
		Host.Run(2.1f);
		Host.mousePosition = controls.Ggear.GetScreenRect().center;
		// The mouse is held on the gear button for four frames; gearG must flip once for the whole
		// hold, and a later tap flips it back.
		Host.mouseButton = true;
		Host.Frames(4);
		Assert.True(multitouch.gearG);
		Host.mouseButton = false;
		Host.Frame();
		Host.Tap(controls.Ggear);
		Assert.False(multitouch.gearG);
	}

	[Fact]
	public void MultiWheelFollowsADragAndItsPedalsSetTheirFlags()
	{
		Camera cam = MainCamera().camera;
		// The wheel's place is in pixels under a parent that scales them to the viewport.
		Transform layout = Make("layout").transform;
		// Scaling by 1/1280 and 1/800 turns the wheel's local position (128, 400) into viewport
		// (0.1, 0.5).
		layout.localScale = new Vector3(1 / 1280f, 1 / 800f, 1);
		GUITexture wheel = Gui("wheel", 0, 0);
		wheel.transform.parent = layout;
		wheel.transform.localPosition = new Vector3(128, 400, 0);
		wheel.pixelInset = new Rect(-64, -64, 128, 128);
		multi m = wheel.gameObject.AddComponent<multi>();
		m.texture = new Texture2D(1, 1);
		Host.Frame();

		// The touch starts 62 px right of the wheel's place and moves to 62 px above it, a quarter
		// turn read as -90.
		Host.touches.Add(Host.TouchAt(0, new Vector2(190, 400), TouchPhase.Began));
		Host.Frame();
		Host.touches[0] = Host.TouchAt(0, new Vector2(128, 462), TouchPhase.Moved);
		Host.Frame();
		Assert.Equal(-90, multi.angle, 2);
		Host.touches[0] = Host.TouchAt(0, new Vector2(128, 462), TouchPhase.Ended);
		Host.Frame();
		// One frame after the touch ends the angle is expected at 0.1.
		Assert.Equal(.1f, multi.angle, 3);
		Host.touches.Clear();

		string[] pedals = { "Drive", "brake", "Gear" };
		for (int i = 0; i < 3; i++)
			Make(pedals[i], typeof(BoxCollider)).transform.position = new Vector3(2 * i - 2, 0, 10);
		for (int i = 0; i < 3; i++)
		{
			Vector2 at = cam.WorldToScreenPoint(new Vector3(2 * i - 2, 0, 10));
			// Gear is touched with phase Moved, the others with Began; each sets only its own
			// flag, and all three flags clear once no touch remains.
			Host.touches.Add(Host.TouchAt(0, at, i == 2 ? TouchPhase.Moved : TouchPhase.Began));
			Host.Frame();
			Assert.Equal(new[] { i == 0, i == 1, i == 2 }, new[] { multi.isacc, multi.isbrak, multi.isrev });
			Host.touches.Clear();
			Host.Frame();
			Assert.False(multi.isacc || multi.isbrak || multi.isrev);
		}
		// Letting go of the brake while a finger stays on Drive ends the braking alone.
		Vector2 drive = cam.WorldToScreenPoint(new Vector3(-2, 0, 10)), brake = cam.WorldToScreenPoint(new Vector3(0, 0, 10));
		Host.touches.Add(Host.TouchAt(0, drive, TouchPhase.Began));
		Host.touches.Add(Host.TouchAt(1, brake, TouchPhase.Began));
		Host.Frame();
		Host.touches[0] = Host.TouchAt(0, drive, TouchPhase.Stationary);
		// The Drive finger stays Stationary in the same frame the brake finger ends.
		Host.touches[1] = Host.TouchAt(1, brake, TouchPhase.Ended);
		Host.Frame();
		Assert.True(multi.isacc && !multi.isbrak);
		Assert.Empty(Host.exceptions);
	}
}

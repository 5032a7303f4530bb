/*
 * Tests small gameplay components in a level built by the fixture: the turn buttons, the gear
 * lever, and an AI car stopping at a traffic signal. Each test drives the simulated host with
 * frames, touches, mouse input, keys or trigger events, then asserts on physics or object state.
 * Each test ends by checking that the host recorded no exceptions.
 */
using UnityEngine;
using Xunit;

public class SmallClassesTests : LevelFixture
{
	/// <summary>
	/// The 100×100 pixel inset gives the GUI texture a screen rect large enough to hit with a touch
	/// or the mouse.
	/// </summary>
	static GameObject Button(string name, float x)
	{
		GUITexture t = Gui(name, x, .3f);
		t.pixelInset = new Rect(0, 0, 100, 100);
		t.gameObject.AddComponent<MultiTouchButton>();
		return t.gameObject;
	}

	[Fact]
	public void ArrowButtonsTurnTheFrontWheels()
	{
		JControlledCar bus = BuildLevel();
		settings7seas.controltype = "arrows";
		GameManager gm = GameObject.Find("GameManager").AddComponent<GameManager>();
		gm.doorBtn = Gui("doorBtn", .8f, .6f);
		gm.settingPage = Gui("settingPage", 0, 0);
		gm.dashBoard = Make("dashBoard");
		gm.rightTurnBtn = Button("right", .3f);
		gm.leftTurnBtn = Button("left", .1f);
		Host.Run(2.1f);
		WheelCollider front = bus.wheels[0].col;
		Assert.Equal(0, front.steerAngle);

		Host.touches.Add(Host.TouchAt(0, gm.rightTurnBtn.guiTexture.GetScreenRect().center, TouchPhase.Stationary));
		Host.Frames(2);
		// A touch held on the right button is expected to steer the front wheel to 11.25 degrees
		// within two frames, compared to 3 decimal places.
		Assert.Equal(11.25f, front.steerAngle, 3);
		Host.mousePosition = gm.leftTurnBtn.guiTexture.GetScreenRect().center;
		Host.mouseButton = true;
		Host.Frames(2);
		// A touch on the right button and the mouse on the left button together are expected to
		// cancel out to 0.
		Assert.Equal(0, front.steerAngle, 3);
		Host.touches.Clear();
		Host.Frames(2);
		// Once the touch is cleared, only the mouse on the left button is held, so the wheel is
		// expected to turn the other way.
		Assert.Equal(-11.25f, front.steerAngle, 3);
		Host.mouseButton = false;
		Host.Frames(2);
		Assert.Equal(0, front.steerAngle, 3);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void GearLeverPutsTheBusIntoReverseAndBack()
	{
		JControlledCar bus = BuildLevel();
		changetexture lever = Gui("gearlever", .6f, .1f).gameObject.AddComponent<changetexture>();
		lever.driveTexture = new Texture2D(1, 1);
		lever.reverseTexture = new Texture2D(1, 1);
		Host.Run(2.1f);
		Assert.Same(lever.driveTexture, lever.guiTexture.texture);
		Host.SetKey("up", true);
		Host.Run(2);
		// In drive gear, holding "up" is expected to move the bus toward negative z.
		Assert.True(bus.rigidbody.velocity.z < -1);

		Host.Tap(lever.guiTexture);
		Assert.Same(lever.reverseTexture, lever.guiTexture.texture);
		Host.Run(4);
		// With the lever tapped into reverse, the same key is expected to move the bus toward
		// positive z.
		Assert.True(bus.rigidbody.velocity.z > 1);

		Host.Tap(lever.guiTexture);
		// A second tap is expected to clear the static gear flag and restore the drive texture.
		Assert.False(changetexture.swipegear);
		Assert.Same(lever.driveTexture, lever.guiTexture.texture);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void AiCarWaitsAtTheSignalUntilItTurnsGreen()
	{
		TrafficSignle signal = Make("signal", typeof(TrafficSignle)).GetComponent<TrafficSignle>();
		signal.redLight = Make("red");
		signal.greenLight = Make("green");
		// The signal starts green, with the red light switched off.
		signal.redLight.SetActive(false);
		SignalCaller caller = Make("signalcaller", typeof(SignalCaller)).GetComponent<SignalCaller>();
		caller.trafficSignalObj = signal.gameObject;
		WayPointsScript_R car = Make("car", typeof(BoxCollider), typeof(WayPointsScript_R)).GetComponent<WayPointsScript_R>();
		car.gameObject.tag = "AICar";
		car.waypoints = new[] { Make("wp").transform };
		car.waypoints[0].position = new Vector3(0, 0, 100);
		car.speed = 10;
		Host.Frame();
		// Calling OnTriggerS directly starts the car toward its single waypoint at z 100.
		car.OnTriggerS();
		Host.Run(1);

		Host.TriggerEnter(caller.gameObject, car.collider);
		Collider busFront = Make("busfront", typeof(BoxCollider)).collider;
		busFront.gameObject.tag = "Front_Trigger";
		// The caller is expected to receive the AI car first and then the collider tagged
		// Front_Trigger, and after that the car is expected to stop.
		Host.TriggerEnter(caller.gameObject, busFront);
		float z = car.transform.position.z;
		Assert.True(z > 5);
		Host.Run(2.9f);
		// The car is expected to hold still while the light stays red for 2.9 seconds. It should
		// move more than 2 units only after the light turns green, about 3.4 seconds in.
		Assert.Equal(z, car.transform.position.z);
		Assert.True(signal.redLight.activeSelf && !signal.greenLight.activeSelf);
		Host.Run(.5f);
		Assert.True(!signal.redLight.activeSelf && signal.greenLight.activeSelf);
		Assert.True(car.transform.position.z > z + 2);
		Assert.Empty(Host.exceptions);
	}
}

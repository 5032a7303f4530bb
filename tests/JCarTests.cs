/*
 * Drives a JControlledCar built by LevelFixture.BuildLevel with simulated keys, taps and tilt, and
 * checks its gears, steering, driven axles, flip-back, dashboard needles and lights. Each test
 * starts with Started, which builds the level, adds the gear lever and runs past the 2 s start-up
 * so that input is read. Press, Turned and the Host calls then step the simulation frame by frame
 * and compare the bus's state with what each test expects. Two of the tests end by checking
 * Host.exceptions is empty, so an error thrown inside any Update fails them.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The bus's vehicle model (JCar) as JControlledCar drives it in a level, and what reads it.
/// </summary>
public class JCarTests : LevelFixture
{
	/// <summary>A level whose controls have come up (2 s in), with the gear lever.</summary>
	JControlledCar Started(out GUITexture lever)
	{
		JControlledCar bus = BuildLevel();
		lever = Gui("lever", 0.6f, 0.1f);
		// The lever gets its changetexture component before the run, so it is in place when the
		// tests tap the lever.
		lever.gameObject.AddComponent<changetexture>();
		// 2.1 s rather than 2 leaves a margin past the controls' start-up, so the first input a
		// test sends is read.
		Host.Run(2.1f);
		return bus;
	}

	/// <summary>
	/// Holds a key for one frame and releases it for one frame, so each call is one down-and-up the
	/// car can see; setting true then false with no frame between would never show the key down.
	/// </summary>
	static void Press(string key)
	{
		Host.SetKey(key, true);
		Host.Frame();
		Host.SetKey(key, false);
		Host.Frame();
	}

	/// <summary>
	/// Compares only where each rotation points its forward axis, within degrees; a roll about that
	/// axis goes unchecked, e.g. Euler(0, 0, 90) passes against identity because forward stays (0,
	/// 0, 1).
	/// </summary>
	static void Turned(Component needle, Quaternion want, float degrees)
	{
		Assert.InRange(Vector3.Angle(needle.transform.localRotation * Vector3.forward, want * Vector3.forward), 0, degrees);
	}

	[Fact]
	public void PedalsDriveTheBusThroughTheAutomaticGearbox()
	{
		GUITexture lever;
		JControlledCar bus = Started(out lever);
		// With up held the bus stays in gear 0 and must be past z -10 and faster than 40 after 3
		// s; -z is ahead because the front wheels sit at z -2.
		Host.SetKey("up", true);
		Host.Run(3);
		Assert.Equal(0, bus.CurrentGear);
		Assert.True(bus.transform.position.z < -10 && bus.CurrentSpeed > 40, "drive moves the bus");

		Host.Tap(lever);
		int gear = bus.CurrentGear;
		// gear is refreshed in the increment after each assertion, so every frame is checked
		// against the gear of the frame before: it may climb by one at most and must end at 4
		// within 300 frames.
		for (int i = 0; i < 300; i++, gear = bus.CurrentGear)
		{
			Host.Frame();
			Assert.InRange(bus.CurrentGear, gear, gear + 1);
		}
		Assert.Equal(4, gear);
		Assert.True(bus.rigidbody.velocity.z > 15, "reverse moves it the other way");

		// Switching from up to down: speed must fall every frame and the gear drop by one at most,
		// ending in gear 1 at a standstill.
		Host.SetKey("up", false);
		Host.SetKey("down", true);
		Host.Frame();
		for (int i = 0; i < 150; i++, gear = bus.CurrentGear)
		{
			float speed = bus.CurrentSpeed;
			Host.Frame();
			// speed == 0 lets the check pass once the bus has stopped and speed can fall no
			// further.
			Assert.True(bus.CurrentSpeed < speed || speed == 0, "braking slows it");
			Assert.InRange(bus.CurrentGear, gear - 1, gear);
		}
		Assert.Equal(1, gear);
		Assert.Equal(0, bus.CurrentSpeed);
		Assert.Empty(Host.exceptions);
	}

	[Theory]
	[InlineData("steering2d", 50f, 0f, -4.5f)]
	[InlineData("Tilt", 0f, 0.5f, 22.5f)]
	[InlineData("", 50f, 0f, -9f)]
	public void SteeringModesTurnTheFrontWheels(string mode, float wheel, float tilt, float angle)
	{
		// steering2d and the default empty mode read steerworking.wheelAngle, Tilt reads the
		// device tilt on x; wheel 50 gives -4.5 in steering2d and -9 in the default mode.
		settings7seas.controltype = mode;
		GUITexture lever;
		JControlledCar bus = Started(out lever);
		steerworking.wheelAngle = wheel;
		Host.acceleration = new Vector3(tilt, 0, 0);
		Host.SetKey("up", true);
		Host.Run(2);
		Assert.Equal(angle, bus.wheels[0].col.steerAngle, 3);
		Assert.Equal(angle, bus.wheels[1].col.steerAngle, 3);
		Assert.Equal(0, bus.wheels[2].col.steerAngle);
		// It drives toward -z, where its driver's right is -x: a right (positive) steer turns it there.
		Assert.True(bus.transform.position.z < -1);
		// A negative steer angle must leave the bus at positive x and the Tilt row's 22.5 at
		// negative x.
		Assert.Equal(System.Math.Sign(angle), -System.Math.Sign(bus.transform.position.x));
	}

	[Fact]
	public void KeysShiftSwitchModeAndDriveAndFlipTheBusBack()
	{
		GUITexture lever;
		JControlledCar bus = Started(out lever);
		// JFlipBack is added before any key is pressed so it is present when r is held later.
		bus.gameObject.AddComponent<JFlipBack>();
		Press("g");
		Assert.False(bus.automatic);
		// Six page-up presses after g (manual) stop at gear 4, so shifting up does not pass 4.
		for (int i = 0; i < 6; i++)
			Press("page up");
		Assert.Equal(4, bus.CurrentGear);
		Press("page down");
		Assert.Equal(3, bus.CurrentGear);

		// t steps the driven axle Front, All, Back; wheel 0 is a front wheel and wheel 2 a back
		// one, read while up is held.
		Press("t");
		Assert.Equal(JWheelType.Front, bus.wheelDrive);
		Host.SetKey("up", true);
		Host.Frame();
		Assert.True(bus.wheels[0].col.motorTorque != 0 && bus.wheels[2].col.motorTorque == 0, "front wheels driven");
		Press("t");
		Assert.Equal(JWheelType.All, bus.wheelDrive);
		Assert.True(bus.wheels[0].col.motorTorque != 0 && bus.wheels[2].col.motorTorque != 0, "all wheels driven");
		Host.SetKey("up", false);
		Press("t");
		Assert.Equal(JWheelType.Back, bus.wheelDrive);

		// The bus is laid on its side (roll 90) at yaw 30 and moving at 5; one frame with r held
		// and Horizontal at 1 must stop it, stand it up at yaw 35 and raise it by exactly 1.
		bus.transform.rotation = Quaternion.Euler(0, 30, 90);
		bus.rigidbody.velocity = new Vector3(0, 0, 5);
		float y = bus.transform.position.y;
		Host.axes["Horizontal"] = 1;
		Host.SetKey("r", true);
		Host.Frame();
		Assert.Equal(Vector3.zero, bus.rigidbody.velocity);
		Turned(bus, Quaternion.Euler(0, 35, 0), 0.1f);
		Assert.Equal(y + 1, bus.transform.position.y, 3);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void DashboardNeedlesFollowTheCar()
	{
		GUITexture lever;
		JControlledCar bus = Started(out lever);
		JDisplaySpeed speed = Make("speed", typeof(JDisplaySpeed)).GetComponent<JDisplaySpeed>();
		speed.car = bus;
		speed.dials = new[] { Make("dial0").transform, Make("dial1").transform };
		JDisplayRPM rpm = Make("rpm", typeof(JDisplayRPM)).GetComponent<JDisplayRPM>();
		rpm.car = bus;
		JDisplayGear gear = Make("gear", typeof(JDisplayGear)).GetComponent<JDisplayGear>();
		gear.car = bus;
		JDisplayGearMode mode = Make("mode", typeof(JDisplayGearMode)).GetComponent<JDisplayGearMode>();
		mode.car = bus;
		JDisplayDrive drive = Make("drive", typeof(JDisplayDrive)).GetComponent<JDisplayDrive>();
		drive.car = bus;

		Host.Tap(lever);
		Host.SetKey("up", true);
		Host.Run(6);
		Assert.Equal(4, bus.CurrentGear);
		// The speed needle turns 1.2 degrees about y per unit of CurrentSpeed.
		Turned(speed, Quaternion.Euler(0, bus.CurrentSpeed * 1.2f, 0), 0.1f);
		// the odometer counts the metres driven; the first dial turns 36 degrees a hundred
		Assert.Equal(bus.transform.position.z, bus.TotalDistance, 0);
		Assert.True(bus.TotalDistance > 100);
		// The cast truncates, so 123.7 m gives -0.36 * 123 = -44.28 degrees about x; the second
		// dial is still at identity.
		Turned(speed.dials[0], Quaternion.Euler(-0.36f * (int)bus.TotalDistance, 0, 0), 0.1f);
		Turned(speed.dials[1], Quaternion.identity, 0.1f);
		// The rpm needle is allowed 3 degrees, the others 0.1.
		Turned(rpm, Quaternion.Euler(0, 0.6f * 0.0372f * bus.MotorRPM, 0), 3);
		Turned(gear, Quaternion.Euler(-144, 0, 0), 0.1f);
		Turned(mode, Quaternion.identity, 0.1f);
		Turned(drive, Quaternion.Euler(102, 0, 0), 0.1f);

		Host.SetKey("up", false);
		// After up is released, g and t are pressed and 3 s pass, the speed and rpm needles are
		// back at identity and the mode and drive needles show their new angles.
		Press("g");
		Press("t");
		Host.Run(3);
		Turned(speed, Quaternion.identity, 0.1f);
		Turned(rpm, Quaternion.identity, 0.1f);
		Turned(mode, Quaternion.Euler(35, 0, 0), 0.1f);
		Turned(drive, Quaternion.identity, 0.1f);
	}

	[Fact]
	public void SpotLightButtonTogglesTheLightAndItsIcon()
	{
		GUITexture lever;
		JControlledCar bus = Started(out lever);
		GUITexture icon = GameObject.Find("sportlight").guiTexture;
		// Each tap flips spotLightObj; the icon shows lightOffTexture while the light is on and
		// lightOnTexture while it is off.
		Host.Tap(icon);
		Assert.True(bus.spotLightObj.activeSelf);
		Assert.Same(bus.lightOffTexture, icon.texture);
		Host.Tap(icon);
		Assert.False(bus.spotLightObj.activeSelf);
		Assert.Same(bus.lightOnTexture, icon.texture);
	}

	[Fact]
	public void BackLightShowsTheBrakeTextureWhileBraking()
	{
		GUITexture lever;
		Started(out lever);
		// Only texture names are compared: one while down is held, another once it is released.
		Renderer lamp = Make("backlight", typeof(MeshRenderer), typeof(backlight)).renderer;
		Host.SetKey("down", true);
		Host.Frame();
		Assert.Equal("f11", lamp.material.mainTexture.name);
		Host.SetKey("down", false);
		Host.Frame();
		Assert.Equal("451", lamp.material.mainTexture.name);
	}
}

/*
 * These tests build a level with the newsmoothfollow camera and check its start. The controls
 * appear two seconds after load, or at once on a skip tap, and the bus stops being kinematic then.
 * The camera button switches between the driver's seat and a chase view and hides while the door
 * is open. The level clock counts from the level's own load.
 */
using UnityEngine;
using Xunit;

public class CameraStartTests : LevelFixture
{
	JControlledCar bus;
	newsmoothfollow cam;

	/// <summary>A level with its camera; the driver's seat is up front, facing the way the bus drives (-z).</summary>
	void Level()
	{
		// The seat is at local (0, 2, -1) and turned 180° about y, so it faces -z. relCameraPos is
		// the chase offset from the bus. The bus starts kinematic so that the tests can see the
		// start release it.
		bus = BuildLevel();
		Transform seat = GameObject.Find("Driverposition").transform;
		seat.localPosition = new Vector3(0, 2, -1);
		seat.localRotation = Quaternion.Euler(0, 180, 0);
		cam = MainCamera().AddComponent<newsmoothfollow>();
		cam.player = bus.transform;
		cam.relCameraPos = new Vector3(5, 32, 45);
		bus.rigidbody.isKinematic = true;
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ControlsAppearTwoSecondsAfterLoadOrAtOnceOnSkip(bool tap)
	{
		Level();
		GUITexture skip = GameObject.Find("skip").guiTexture;
		Host.Run(.5f);
		if (tap)
			Host.Tap(skip);
		else
		{
			// At 0.5 + 1.4 = 1.9 seconds nothing is shown yet. The next 0.1 seconds reaches the
			// two-second mark, where the controls, the physics and the hidden skip button all
			// change together.
			Host.Run(1.4f);
			Assert.False(newsmoothfollow.showbtns || multitouch.controls.activeSelf);
			Assert.True(bus.rigidbody.isKinematic && skip.gameObject.activeSelf);
			Host.Run(.1f);
		}
		Assert.True(newsmoothfollow.showbtns && multitouch.controls.activeSelf);
		Assert.False(bus.rigidbody.isKinematic || skip.gameObject.activeSelf);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void CameraButtonSwitchesBetweenTheDriversSeatAndTheChaseView()
	{
		Level();
		Host.Run(2.1f);
		Transform seat = GameObject.Find("Driverposition").transform, c = cam.transform;
		GUITexture btn = GameObject.Find("cameraBtn(Clone)").guiTexture;
		// This fixes where the spawned button lands on the test screen, which is 1280×800 as the
		// crack test in GameManagerTests shows.
		Assert.Equal(new Rect(1152, 600, 80, 80), btn.GetScreenRect());
		Assert.Equal(seat.position, c.position);
		Assert.True(Quaternion.Angle(seat.rotation, c.rotation) < .1f);

		Host.Tap(btn);
		// Four seconds is enough for the chase camera to settle within 1 unit of the bus position
		// plus relCameraPos and to look at the bus within 1 degree.
		Host.Run(4);
		Assert.Equal(2, JControlledCar.camview);
		Assert.True(Vector3.Distance(bus.transform.position + cam.relCameraPos, c.position) < 1);
		Assert.True(Vector3.Angle(c.forward, bus.transform.position - c.position) < 1);

		// A second tap gives camview 3 and puts the camera straight back on the seat, with no
		// settling time.
		Host.Tap(btn);
		Assert.Equal(3, JControlledCar.camview);
		Assert.Equal(seat.position, c.position);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void CameraButtonHidesWhileTheDoorIsOpen()
	{
		Level();
		GameManager gm = GameObject.Find("GameManager").AddComponent<GameManager>();
		gm.doorBtn = Gui("doorBtn", .8f, .1f);
		gm.settingPage = Gui("settingPage", 0, 0);
		gm.dashBoard = Make("dashBoard");
		Make("stop", typeof(BusStopManager)).GetComponent<BusStopManager>().passanagers = new GameObject[0];
		bus.DoorAnimator = bus.DoorAnimator2 = Make("door", typeof(Animator)).GetComponent<Animator>();
		bus.busdoorcam = bus.busdoorcam2 = Make("doorcam", typeof(Camera)).camera;
		Host.Run(2.1f);
		GameObject btn = GameObject.Find("cameraBtn(Clone)");

		gm.SendMessage("EnableDoorOpenButton");
		Host.Tap(gm.doorBtn);
		// Opening the door hides the camera button and disables the main camera. After the second
		// tap closes the door, both are back within 2 seconds.
		Assert.False(btn.activeSelf || cam.camera.enabled);
		gm.SendMessage("EnableDoorOpenButton");
		Host.Tap(gm.doorBtn);
		Host.Run(2);
		Assert.True(btn.activeSelf && cam.camera.enabled);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void ClockCountsTheLevelsTime()
	{
		// Five seconds pass before the level is built, so the expected values show that the clock
		// counts from the level, not from game start. After 10.5 seconds it reports 10 whole
		// seconds, and roundedRestSeconds is -10.
		Host.Run(5);
		Level();
		Host.Run(10.5f);
		Assert.Equal(-10, newsmoothfollow.roundedRestSeconds);
		Assert.Equal(10, JControlledCar.timeseconds);
	}
}

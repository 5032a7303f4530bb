/*
 * Checks the level's world scripts that run apart from the player's driving: waypoint cars started
 * by TriggerAI, NavMesh AI cars, obstacle buses and flights, a pedestrian, the lift base, marker
 * textures, messages, stop loaders, the camera anchor, small animations, wheel alignment and the
 * standby sound. Small helpers build the pieces, such as waypoints, movers with points straight
 * ahead along z at speed 10, the player's truck with driving switched off, and message textures.
 * Each test then runs Host for set times and checks positions, visibility, angles and texture
 * names at those moments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level's world: traffic, obstacles, markers, messages and small animations.</summary>
public class LevelWorldTests : EngineTest
{
	/// <summary>
	/// A bare object named wp at the given point, used as a waypoint.
	/// </summary>
	static Transform P(float x, float y, float z)
	{
		Transform t = Make("wp").transform;
		t.position = new Vector3(x, y, z);
		return t;
	}

	/// <summary>
	/// Makes an object with component T and places it at x, with y and z 0.
	/// </summary>
	static T Put<T>(string name, float x) where T : Component
	{
		T c = Make(name, typeof(T)).GetComponent<T>();
		c.transform.position = new Vector3(x, 0, 0);
		return c;
	}

	/// <summary>An AI car at x, driving at 10 to z 10 and z 20.</summary>
	static WayPointsScript_R Car(float x, bool loop)
	{
		WayPointsScript_R c = Put<WayPointsScript_R>("car", x);
		c.waypoints = new[] { P(x, 0, 10), P(x, 0, 20) };
		c.loop = loop;
		c.speed = 10;
		return c;
	}

	/// <summary>The player's bus with what its Awake looks up, its driving switched off.</summary>
	static GameObject Bus()
	{
		Host.Scene("LEVEL2");
		foreach (string n in new[] { "skip", "cameraborder", "pause", "pausescreen", "sportlight", "damagebar" })
			Make(n, typeof(GUITexture));
		Make("Health", typeof(GUIText));
		Make("Rearcamera", typeof(Camera));
		Make("Takeoffpass");
		GameObject bus = Make("truck", typeof(Rigidbody), typeof(JControlledCar));
		bus.GetComponent<JControlledCar>().enabled = false;
		return bus;
	}

	[Fact]
	public void TriggerAIStartsItsCarsWhichStopOrLoopAtTheEnd()
	{
		WayPointsScript_R stops = Car(0, false), loops = Car(5, true);
		TriggerAI ai = Make("aitrigger", typeof(TriggerAI)).GetComponent<TriggerAI>();
		// The list holds a null between the two cars, and the trigger must start both without
		// throwing.
		ai.AI_List = new[] { stops.gameObject, null, loops.gameObject };
		BoxCollider front = Put<BoxCollider>("front", 50);
		Host.Run(1);
		// An untagged collider leaves both cars disabled and in place; once tagged Front_Trigger,
		// the same enter starts them.
		Host.TriggerEnter(ai.gameObject, front);
		Host.Frame();
		Assert.False(stops.enabled || loops.enabled);
		Assert.Equal(Vector3.zero, stops.transform.position);

		front.gameObject.tag = "Front_Trigger";
		Host.TriggerEnter(ai.gameObject, front);
		Host.Run(1.5f);
		// 1.5 s at 10 a second takes the car from z 0 through its first point at 10 to z 15.
		Assert.Equal(new Vector3(0, 0, 15), stops.transform.position);
		Host.Run(1.5f);
		// By 3 s the non-looping car has stopped near its last point (18.5 to 20) and disabled
		// itself; the looping one stays enabled between z 10 and 17.
		Assert.False(stops.enabled);
		Assert.InRange(stops.transform.position.z, 18.5f, 20);
		Assert.True(loops.enabled);
		Assert.InRange(loops.transform.position.z, 10, 17);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void CarWaitsAfterStopThisAndWhileTheTruckIsAhead()
	{
		WayPointsScript_R car = Car(0, false);
		car.waypoints[1].position = new Vector3(0, 0, 500);
		Host.Frame();
		// OnTriggerS starts the car and StopThis holds it: still at the origin at 4.8 s, moving by
		// 5.2 s.
		car.OnTriggerS();
		car.SendMessage("StopThis");
		Host.Run(4.8f);
		Assert.Equal(Vector3.zero, car.transform.position);
		Host.Run(0.4f);
		Assert.True(car.transform.position.z > 0);

		// The ray meets a child collider of the bus; the hit names the bus's rigidbody.
		GameObject truck = Make("truck", typeof(Rigidbody));
		Make("door", typeof(BoxCollider)).transform.parent = truck.transform;
		// The truck stands 20 units ahead on the car's path; after it is disabled the car must
		// keep still for 7.5 s more, then move within the next second.
		truck.transform.position = car.transform.position + new Vector3(0, 0, 20);
		Host.Frame();
		float z = car.transform.position.z;
		Host.Run(3);
		truck.SetActive(false);
		Host.Run(7.5f);
		Assert.Equal(z, car.transform.position.z);
		Host.Run(1);
		Assert.True(car.transform.position.z > z);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void AiCarDrivesRoundItsPointsAndStartsAgain()
	{
		AiCars car = Make("taxi", typeof(NavMeshAgent), typeof(AiCars)).GetComponent<AiCars>();
		car.points = new[] { P(10, 0, 0), P(10, 0, 10), P(0, 0, 10) };
		car.GetComponent<NavMeshAgent>().speed = 10;
		List<Transform> route = new List<Transform>();
		for (int i = 0; i < 300; i++)
		{
			Host.Frame();
			// curretnTransform is recorded only when it changes, so each target appears once per
			// visit; points 0, 1, 2, 0, 1 in turn show the car starting its round again.
			if (route.Count == 0 || route[route.Count - 1] != car.curretnTransform) route.Add(car.curretnTransform);
		}
		Assert.Equal(new[] { 0, 1, 2, 0, 1 }.Select(i => car.points[i]), route.Take(5));
		Assert.Empty(Host.exceptions);
	}

	static wpobstacle Obstacle(string name, float x)
	{
		wpobstacle o = Put<wpobstacle>(name, x);
		// Four points 10 apart straight ahead along z.
		o.waypoints = new[] { P(x, 0, 10), P(x, 0, 20), P(x, 0, 30), P(x, 0, 40) };
		o.speed = 10;
		return o;
	}

	[Fact]
	public void ObstacleBusesWaitForTheirTriggerAndFlightsHideAtTheThirdPoint()
	{
		BoxCollider trig = Put<BoxCollider>("bus1trig", 0);
		GameObject bus = Bus();
		wpobstacle bus1 = Obstacle("obstaclebus1", 0), bus2 = Obstacle("obstaclebus2", 10), flight = Obstacle("Airflight", 20);
		Host.Run(1);
		// Before the trigger, obstaclebus1 waits at z 0 while Airflight is already moving.
		Assert.Equal(0, bus1.transform.position.z);
		Assert.True(flight.transform.position.z > 0);

		// The truck entering bus1trig deactivates it and starts obstaclebus1 only; obstaclebus2
		// keeps waiting.
		Host.TriggerEnter(bus, trig);
		Assert.False(trig.gameObject.activeSelf);
		Host.Run(1);
		Assert.True(bus1.transform.position.z > 0);
		Assert.Equal(0, bus2.transform.position.z);
		Assert.True(flight.gameObject.activeSelf);
		Host.Run(2);
		// At 10 a second the flight reaches its third point, z 30, and is hidden there.
		Assert.False(flight.gameObject.activeSelf);
		Assert.InRange(flight.transform.position.z, 29, 30);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void PedestrianWalksAndHidesWhenHeadingForItsThirdPoint()
	{
		wpchar man = Put<wpchar>("walker", 0);
		man.waypoints = new[] { P(0, 0, 4), P(4, 0, 4), P(4, 0, 8) };
		Host.Run(1);
		// Two units in the first second; by 2.5 s it has turned toward x 4, and by 3.5 s it is
		// hidden with speed 0 within 1 of the second point.
		Assert.Equal(new Vector3(0, 0, 2), man.transform.position);
		Host.Run(1.5f);
		Assert.True(man.gameObject.activeSelf && man.transform.position.x > 0);
		Host.Run(1);
		Assert.False(man.gameObject.activeSelf);
		Assert.Equal(0, man.speed);
		Assert.InRange(Vector3.Distance(man.transform.position, man.waypoints[1].position), 0, 1);
	}

	[Fact]
	public void FrontRaisesTheBaseOnce()
	{
		GameObject lift = Make("base");
		basemove trigger = Put<basemove>("lifttrigger", 0);
		BoxCollider rear = Put<BoxCollider>("rear", 5), front = Put<BoxCollider>("front", 5);
		Host.Frame();
		// A rear collider's enter leaves the base at y 0; a front one raises it to 10 within 3.2
		// s, and a second front enter leaves it at 10, not 20.
		Host.TriggerEnter(trigger.gameObject, rear);
		Host.Run(3.2f);
		Assert.Equal(0, lift.transform.position.y);
		for (int i = 0; i < 2; i++)
		{
			Host.TriggerEnter(trigger.gameObject, front);
			Host.Run(3.2f);
			Assert.Equal(10, lift.transform.position.y, 3);
		}
	}

	[Fact]
	public void MarkersTakeTheCompletedTextureAndTheFanSpinsFaster()
	{
		JControlledCar.currentlevel = 3;
		Material box = Make("dest", typeof(MeshRenderer), typeof(destcolor)).renderer.material;
		Material arrow = Make("arrow", typeof(MeshRenderer), typeof(descarrowcolor)).renderer.material;
		Transform blades = Make("fan", typeof(fan)).transform;
		Host.Frame(0.1f);
		Assert.Equal("Self-Illumin/Diffuse", box.shader.name);
		Assert.Equal("pbox arrowtex", box.mainTexture.name + " " + arrow.mainTexture.name);
		Assert.Equal(50, blades.eulerAngles.y, 2);

		// lvlcomplete alone changes only the box's texture; levelcomplete then changes the arrow's
		// too, and the fan's y angle reads 250 instead of 50.
		JControlledCar.lvlcomplete = true;
		Host.Frame(0.1f);
		Assert.Equal("pbox1 arrowtex", box.mainTexture.name + " " + arrow.mainTexture.name);
		JControlledCar.levelcomplete = true;
		Host.Frame(0.1f);
		Assert.Equal("pbox1 pbox1", box.mainTexture.name + " " + arrow.mainTexture.name);
		Assert.Equal(250, blades.eulerAngles.y, 2);
	}

	/// <summary>A message on its own GUITexture, which the field named field shows.</summary>
	static GUITexture Msg(Type script, string field)
	{
		GUITexture g = Gui(script.Name, 0.5f, 0.5f);
		g.transform.localScale = Vector3.one;
		Component c = g.gameObject.AddComponent(script);
		// Reflection sets the named public field to the message's own texture; a null field name
		// skips this.
		if (field != null) script.GetField(field).SetValue(c, g);
		return g;
	}

	/// <summary>
	/// Expected sizes are halved against the 640 by 400 screen the messages test sets, so crack's
	/// 1280 by 800 means it fills that screen.
	/// </summary>
	static void Size(GUITexture g, float w, float h)
	{
		Assert.Equal(w / 2, g.pixelInset.width, 2);
		Assert.Equal(h / 2, g.pixelInset.height, 2);
	}

	[Fact]
	public void MessagesSizeThemselvesAnimateAndGo()
	{
		Host.SetScreen(640, 400);
		Type[] types = { typeof(GoMessage), typeof(EnjoyTheRideMessage), typeof(FillTheFuel), typeof(CongMessage) };
		float[] w = { 580, 631, 772, 992 }, h = { 169, 218, 236, 132 };
		GUITexture[] m = types.Select(t => Msg(t, "goTexture")).ToArray();
		GUITexture stop = Msg(typeof(BusStopMessage), "misstheStop"), crack = Msg(typeof(CrackHandler), null);
		CrashMessHandler crash = Msg(typeof(CrashMessHandler), "crash").GetComponent<CrashMessHandler>();
		crash.noGui = Gui("noGui", 0.5f, 0.6f);
		crash.crashTextures = new Texture[] { null, new Texture2D(1, 1) };
		Host.Frame();
		for (int i = 0; i < 4; i++) Size(m[i], w[i], h[i]);
		Size(stop, 430.5f, 69.5f);
		Size(crash.crash, 352, 69.5f);
		Size(crash.noGui, 142.5f, 71.5f);
		Size(crack, 1280, 800);
		// The second crash texture must end up on noGui.
		Assert.Same(crash.crashTextures[1], crash.noGui.texture);

		// Timeline: at 1.06 s the go messages are at scale (0, 0, 1) and crash is shrinking; by
		// 2.4 s crack is transparent and crash and noGui are at y 1.5; crack goes by 2.6 s, crash
		// by 3.3 s, the go messages by 3.9 s and the stop message by 6.7 s.
		Host.Run(1.06f);
		Assert.All(m, g => Assert.Equal(Vector3.forward, g.transform.localScale));
		Assert.Equal(0.08f, crash.transform.localScale.x, 3);
		Assert.Equal(0.32f, crash.noGui.transform.position.y, 3);
		Host.Run(1.34f);
		Assert.True(crack && crack.color.a == 0);
		Assert.Equal(1.5f, crash.noGui.transform.position.y, 3);
		Assert.Equal(1.5f, crash.transform.position.y, 3);
		Host.Run(0.2f);
		// A destroyed Unity object converts to false, so Assert.False checks it has been
		// destroyed.
		Assert.False(crack);
		Host.Run(0.7f);
		Assert.False(crash);
		Assert.All(m.Take(3), g => Assert.Equal(0, g.color.a));
		Assert.Equal(1.5f, m[3].transform.position.y, 3);
		Host.Run(0.6f);
		Assert.All(m, g => Assert.False(g));
		Assert.True(stop);
		Host.Run(2.8f);
		Assert.False(stop);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void StopLoaderShowsOneStopOrTheSnowStop()
	{
		BusStopRandomLoader[] loaders = new BusStopRandomLoader[2];
		for (int i = 0; i < 2; i++)
		{
			loaders[i] = Put<BusStopRandomLoader>("loader", 0);
			loaders[i].busStop = new[] { Make("a"), Make("b"), Make("c") };
			loaders[i].snowStop = Make("snow");
			// All stops start inactive; the plain loader turns on exactly one of its three, the
			// snow-type loader only its snow stop.
			foreach (GameObject s in loaders[i].busStop.Concat(new[] { loaders[i].snowStop })) s.SetActive(false);
		}
		loaders[1].isSnowType = true;
		Host.Frame();
		Assert.Equal(1, loaders[0].busStop.Count(s => s.activeSelf));
		Assert.False(loaders[0].snowStop.activeSelf);
		Assert.Equal(0, loaders[1].busStop.Count(s => s.activeSelf));
		Assert.True(loaders[1].snowStop.activeSelf);
	}

	[Fact]
	public void CamFixToFindsTheDriverPosition()
	{
		CamFixTo cam = Put<CamFixTo>("cam", 0);
		GameObject driver = Make("Driverposition"), seat = Make("seat");
		Put<TruckFollowObj>("truck", 0).driverPos = seat;
		// On its first frame the camera takes the truck's driverPos; ChangeToDriverPos then
		// switches it to the object named Driverposition.
		Host.Frame();
		Assert.Same(seat.transform, cam.pos);
		cam.SendMessage("ChangeToDriverPos");
		Assert.Same(driver.transform, cam.pos);
	}

	[Fact]
	public void SmallAnimationsTurnStepAndTilt()
	{
		Transform turn = Make("rotate", typeof(Rotate)).transform, arrow = Make("arrow", typeof(arrowrotate)).transform;
		carRevolveAnim car = Put<carRevolveAnim>("showcar", 0);
		car.y = 3;
		Pop pop = Make("pop", typeof(MeshRenderer), typeof(Pop)).GetComponent<Pop>();
		pop.StartAnimation = true;
		pop.AnimationSpeed = 0.5f;
		Transform tilt = Make("tilt", typeof(accelerometet)).transform;
		Host.acceleration = new Vector3(0.5f, 0, 0.25f);
		// Over these ten frames Rotate turns 6 degrees, arrowrotate 50 and carRevolveAnim with y 3
		// turns 30; tilt (0.5, 0, 0.25) places accelerometet's object at (5, 0, -2.5).
		Host.Frames(10);
		Assert.Equal(6, turn.eulerAngles.y, 2);
		Assert.Equal(50, arrow.eulerAngles.y, 2);
		Assert.Equal(30, car.transform.eulerAngles.y, 2);
		Assert.Equal(new Vector3(5, 0, -2.5f), tilt.position);
		Assert.Equal(0, pop.renderer.material.mainTextureOffset.x);
		Host.Run(0.9f);
		Assert.Equal(0.125f, pop.renderer.material.mainTextureOffset.x);
		Host.Run(0.5f);
		Assert.Equal(0.25f, pop.renderer.material.mainTextureOffset.x);
	}

	[Fact]
	public void WheelSitsOnTheGroundUnderItsColliderAndTurnsWithRpm()
	{
		Rigidbody body = Put<Rigidbody>("body", 0);
		WheelCollider col = Put<WheelCollider>("wheelcol", 0);
		col.transform.parent = body.transform;
		col.transform.position = new Vector3(0, 1, 0);
		col.suspensionDistance = 0.2f;
		wheelalign wheel = Put<wheelalign>("wheel", 0);
		wheel.corresponding = col;
		BoxCollider ground = Put<BoxCollider>("ground", 0);
		ground.transform.position = new Vector3(0, -0.1f, 0);
		ground.transform.localScale = new Vector3(100, 1, 100);
		body.velocity = new Vector3(0, 0, Mathf.PI * 5 / 3);
		Host.Frames(5);
		// The ground's top is at y 0.4 and a WheelCollider's default radius is 0.5, so the wheel
		// centre sits at 0.9; with no ground the suspension extends fully, 1 - 0.2 = 0.8. A speed
		// of 5π/3 over a circumference of π is 5/3 turns a second, 100 rpm.
		Assert.Equal(0.9f, wheel.transform.position.y, 3);
		Assert.Equal(col.transform.position.z, wheel.transform.position.z, 3);
		Assert.Equal(60, wheel.transform.eulerAngles.x, 1);
		ground.gameObject.SetActive(false);
		Host.Frame();
		Assert.Equal(0.8f, wheel.transform.position.y, 3);

		GameObject stone = Make("stone");
		// A stone the wheel collides with becomes its child.
		Host.CollisionEnter(wheel.gameObject, stone);
		Assert.Same(wheel.transform, stone.transform.parent);
	}

	[Fact]
	public void StandbySoundsAfterNineSecondsAndTextFitsTheScreen()
	{
		Host.SetScreen(960, 600);
		GameObject idle = Make("standby", typeof(AudioSource), typeof(standby));
		idle.audio.clip = new AudioClip { name = "idle" };
		GUIText text = Make("label", typeof(GUIText), typeof(GuiTextSizer)).guiText;
		Host.Run(8.9f);
		// At 960 by 600 the sizer sets font size 40; the idle clip has not played at 8.9 s and has
		// played once by 9.1 s.
		Assert.Equal(40, text.fontSize);
		Assert.Empty(Host.sounds);
		Host.Run(0.2f);
		Assert.Equal(new[] { "idle" }, Host.sounds);
	}
}

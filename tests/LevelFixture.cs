using UnityEngine;

/// <summary>
/// Base of the level tests: what a level scene holds for JControlledCar. The objects its Awake and
/// Update find by name, the driving controls (multitouch, hidden until the level starts 2 s in) and,
/// last since its Awake looks the others up, the bus "truck": a Rigidbody of 2000 kg on four wheels
/// of radius 0.5, front wheels at z -2, the end it drives toward, and back wheels at z 2.
/// </summary>
public abstract class LevelFixture : EngineTest
{
	protected multitouch controls;

	protected JControlledCar BuildLevel(string level = "LEVEL2")
	{
		Host.Scene(level);
		Make("Health", typeof(GUIText));
		foreach (string n in new[] { "skip", "cameraborder", "pause", "pausescreen", "damagebar", "helpPop", "instructions" })
			Gui(n, 0.5f, 0.5f);
		Gui("sportlight", 0.9f, 0.9f).pixelInset = new Rect(0, 0, 64, 64);
		Make("Rearcamera", typeof(Camera));
		foreach (string n in new[] { "BackFire", "Destination8", "bus1trig", "bus2trig", "bus3trig", "bus4trig", "Takeoffpass", "characters2", "buslights", "GameManager" })
			Make(n);
		controls = Make("controls", typeof(multitouch)).GetComponent<multitouch>();
		controls.GDrivee = Gui("drive", 0.9f, 0.1f);
		controls.Gbrake = Gui("brake", 0.8f, 0.1f);
		controls.Ggear = Gui("gear", 0.7f, 0.1f);

		GameObject truck = Make("truck", typeof(Rigidbody));
		truck.rigidbody.mass = 2000;
		Make("Driverposition").transform.parent = truck.transform;
		JControlledCar bus = truck.AddComponent<JControlledCar>();
		bus.spotLightObj = Make("spotlight");
		bus.spotLightObj.transform.parent = truck.transform;
		bus.spotLightObj.SetActive(false);
		bus.lightOnTexture = new Texture2D(1, 1) { name = "lighton" };
		bus.lightOffTexture = new Texture2D(1, 1) { name = "lightoff" };
		foreach (Vector3 p in new[] { new Vector3(-1, 0, -2), new Vector3(1, 0, -2), new Vector3(-1, 0, 2), new Vector3(1, 0, 2) })
		{
			GameObject w = Make("wheel", typeof(WheelCollider));
			w.transform.parent = truck.transform;
			w.transform.localPosition = p;
			bus.wheels.Add(new WheelData { col = w.GetComponent<WheelCollider>(), axle = p.z < 0 ? JWheelType.Front : JWheelType.Back });
		}
		return bus;
	}
}

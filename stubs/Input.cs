// Stand-in for UnityEngine.Input: the host sets pointer, touches, keys, axes and acceleration before
// a frame (Host), and ...Down / ...Up are derived from frame to frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// KeyCode has only UpArrow and DownArrow here, while Unity's KeyCode names every key.
	/// </summary>
	public enum KeyCode { UpArrow, DownArrow }

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
		static bool mouseNow, mouseBefore;
		static Touch[] touchArray = new Touch[0];
		public static bool multiTouchEnabled = true;

		internal static void Advance()
		{
			before.Clear(); before.UnionWith(held);
			held.Clear(); held.UnionWith(Host.keys);
			mouseBefore = mouseNow;
			mouseNow = Host.mouseButton;
			touchArray = Host.touches.ToArray();
		}
		internal static void Reset() { held.Clear(); before.Clear(); mouseNow = mouseBefore = false; touchArray = new Touch[0]; multiTouchEnabled = true; }

		public static Vector3 mousePosition { get { return Host.mousePosition; } }
		public static bool GetMouseButton(int button) { return button == 0 && mouseNow; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseNow && !mouseBefore; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !mouseNow && mouseBefore; }

		public static Touch[] touches { get { return (Touch[])touchArray.Clone(); } }
		public static int touchCount { get { return touchArray.Length; } }
		public static Touch GetTouch(int index) { return touchArray[index]; }

		/// <summary>A key held by its name, as the host sets it ("up" for KeyCode.UpArrow).</summary>
		public static bool GetKey(KeyCode key) { return held.Contains(key == KeyCode.UpArrow ? "up" : "down"); }
		public static bool GetKeyDown(string name) { return held.Contains(name) && !before.Contains(name); }

		/// <summary>
		/// An axis the host never set reads as 0 here; Unity throws an ArgumentException for an
		/// axis that is not set up.
		/// </summary>
		public static float GetAxis(string axisName) { float v; return Host.axes.TryGetValue(axisName, out v) ? v : 0; }
		public static Vector3 acceleration { get { return Host.acceleration; } }
	}
}

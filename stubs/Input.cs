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
		public int tapCount;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow,
		PageUp, PageDown, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Mouse0, Mouse1, Mouse2
	}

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

		internal static string KeyName(KeyCode k)
		{
			switch (k)
			{
				case KeyCode.UpArrow: return "up";
				case KeyCode.DownArrow: return "down";
				case KeyCode.LeftArrow: return "left";
				case KeyCode.RightArrow: return "right";
				case KeyCode.PageUp: return "page up";
				case KeyCode.PageDown: return "page down";
				default: return k.ToString().ToLowerInvariant();
			}
		}
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(KeyName(key)); }
		public static bool GetKeyDown(string name) { return held.Contains(name) && !before.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key)); }

		public static float GetAxis(string axisName) { float v; return Host.axes.TryGetValue(axisName, out v) ? v : 0; }
		public static Vector3 acceleration { get { return Host.acceleration; } }
	}
}

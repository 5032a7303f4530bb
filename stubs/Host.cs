// The host side of the UnityEngine stand-in: what the player and the engine do. The example and
// the tests build a scene's objects, set input, run frames and send the collision and trigger
// messages that the engine would; Reset clears the whole engine between tests.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		public static Vector3 mousePosition;
		public static bool mouseButton;
		public static readonly List<Touch> touches = new List<Touch>();
		internal static readonly HashSet<string> keys = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration;
		/// <summary>Each AndroidJavaObject call, as "method(arg1,arg2)".</summary>
		public static readonly List<string> androidCalls = new List<string>();
		/// <summary>Names of the clips that played.</summary>
		public static readonly List<string> sounds = new List<string>();
		/// <summary>Scenes loaded, in order.</summary>
		public static readonly List<string> loads = new List<string>();
		/// <summary>Exceptions that scripts threw (Unity logs them and goes on).</summary>
		public static readonly List<Exception> exceptions = new List<Exception>();
		/// <summary>Builds a scene's objects when it loads, before the survivors get OnLevelWasLoaded.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static int vibrations;
		internal static string resourcesPath;

		/// <summary>The player log: what Debug.Log and print wrote, and SendMessage with no receiver.</summary>
		internal static void Print(string line) { Console.WriteLine(line); }

		/// <summary>A new engine: no objects, time 0, no input, empty PlayerPrefs, a 1280x800 screen.</summary>
		public static void Reset()
		{
			Engine.Reset();
			Time.Reset();
			Input.Reset();
			Resources.Reset();
			PlayerPrefs.DeleteAll();
			mousePosition = Vector3.zero; mouseButton = false; touches.Clear(); keys.Clear(); axes.Clear();
			acceleration = Vector3.zero;
			androidCalls.Clear(); sounds.Clear(); loads.Clear(); exceptions.Clear(); scenes.Clear(); vibrations = 0;
			Screen.width = 1280; Screen.height = 800;
			Application.loadedLevelName = ""; Application.loadedLevel = -1;
			AudioListener.volume = 1;
			Random.rng = new System.Random(1);
		}
		/// <summary>Starts the scene name as if Unity had just loaded it (nothing else happens).</summary>
		public static void Scene(string name) { Application.loadedLevelName = name; Application.loadedLevel = Application.LevelIndex(name); }
		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		public static void Frame() { Frame(0.02f); }
		public static void Frame(float dt) { Engine.Frame(dt); }
		public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(0.02f); }
		public static void Run(float seconds) { for (float t = 0; t < seconds - 1e-4f; t += 0.02f) Frame(0.02f); }

		public static void SetKey(string name, bool down) { if (down) keys.Add(name); else keys.Remove(name); }
		/// <summary>Presses the mouse at a screen point for a frame, then releases it for a frame.</summary>
		public static void Tap(Vector2 position)
		{
			mousePosition = position; mouseButton = true; Frame();
			mouseButton = false; Frame();
		}
		/// <summary>Taps the middle of a GUITexture as it shows on screen.</summary>
		public static void Tap(GUITexture texture) { Tap(texture.GetScreenRect().center); }
		public static Touch TouchAt(int fingerId, Vector2 position, TouchPhase phase)
		{
			return new Touch { fingerId = fingerId, position = position, phase = phase };
		}

		public static void CollisionEnter(GameObject receiver, GameObject other) { CollisionEnter(receiver, other, null); }
		public static void CollisionEnter(GameObject receiver, GameObject other, Collider thisCollider)
		{
			Engine.Send(receiver, "OnCollisionEnter", Contact(receiver, other, thisCollider));
		}
		public static void CollisionExit(GameObject receiver, GameObject other)
		{
			Engine.Send(receiver, "OnCollisionExit", Contact(receiver, other, null));
		}
		static Collision Contact(GameObject receiver, GameObject other, Collider thisCollider)
		{
			ContactPoint p = new ContactPoint { thisCollider = thisCollider ?? receiver.collider };
			return new Collision { gameObject = other, contacts = new[] { p } };
		}
		public static void TriggerEnter(GameObject receiver, Collider other) { Engine.Send(receiver, "OnTriggerEnter", other); }
		public static void TriggerStay(GameObject receiver, Collider other) { Engine.Send(receiver, "OnTriggerStay", other); }
		public static void TriggerExit(GameObject receiver, Collider other) { Engine.Send(receiver, "OnTriggerExit", other); }
	}
}

// Stand-in for UnityEngine's audio and animation types: AudioSource, AudioClip and AudioListener
// record what plays (Host.sounds) and make no sound; Animator keeps its parameters.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		internal void Play() { Host.sounds.Add(clip ? clip.name : "(none)"); }
		/// <summary>Starts playing after delay seconds of scaled time.</summary>
		public void PlayDelayed(float delay) { startAt = Time.time + delay; }
		float startAt = -1;
		void Update() { if (startAt >= 0 && Time.time + 1e-5f >= startAt) { startAt = -1; Play(); } }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { Host.sounds.Add(c ? c.name : "(none)"); }
	}
	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		T Get<T>(string n) { object v; return parameters.TryGetValue(n, out v) ? (T)v : default(T); }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return Get<bool>(name); }
	}
}

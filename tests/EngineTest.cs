using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a new engine, and the game's static fields back to their values at start,
/// as when the game is launched anew. Builds screens as a scene would hold them.
/// </summary>
public abstract class EngineTest
{
	static Dictionary<FieldInfo, object> statics;

	protected EngineTest()
	{
		Host.Reset();
		if (statics == null)
		{
			statics = new Dictionary<FieldInfo, object>();
			foreach (Type t in typeof(JControlledCar).Assembly.GetTypes())
				if (!t.IsGenericTypeDefinition)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsLiteral && !f.IsInitOnly) statics[f] = f.GetValue(null);
		}
		foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
	}

	protected static GameObject Make(string name, params Type[] components) { return new GameObject(name, components); }

	/// <summary>A GUITexture object at a viewport point.</summary>
	protected static GUITexture Gui(string name, float x, float y)
	{
		GameObject go = Make(name, typeof(GUITexture));
		go.transform.position = new Vector3(x, y, 0);
		go.transform.localScale = new Vector3(0, 0, 1);
		return go.guiTexture;
	}

	protected static GameObject MainCamera()
	{
		GameObject cam = Make("Main Camera", typeof(Camera));
		cam.tag = "MainCamera";
		return cam;
	}

	/// <summary>
	/// A screen: a camera tagged MainCamera, the objects named in extra, and the script with each of its
	/// public GUITexture and GUIText fields on an object of the field's name, laid out on a grid so that
	/// no two overlap. The script starts on the first frame.
	/// </summary>
	protected static T BuildScreen<T>(params string[] extra) where T : MonoBehaviour
	{
		MainCamera();
		foreach (string n in extra) Make(n);
		GameObject go = Make(typeof(T).Name);
		T script = go.AddComponent<T>();
		int i = 0;
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.FieldType != typeof(GUITexture) && f.FieldType != typeof(GUIText)) continue;
			GameObject e = Make(f.Name, f.FieldType);
			e.transform.position = new Vector3(0.05f + 0.11f * (i % 9), 0.05f + 0.16f * (i / 9), 0);
			e.transform.localScale = new Vector3(0, 0, 1);
			f.SetValue(script, e.GetComponent(f.FieldType));
			i++;
		}
		return script;
	}
}

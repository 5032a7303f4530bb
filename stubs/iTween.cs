// Stand-in for the iTween tween library (no registry serves it): Hash, MoveTo, FadeTo and ScaleTo.
// After "delay" seconds a tween moves the named position axes ("x", "y", "z"), the alpha of a
// GUITexture's or GUIText's colour ("alpha") or the local scale ("x", "y", "z") to the target over
// "time" seconds, then stops there. Numbers may be int, float or double. Easing is linear whatever
// "easetype" names. A tween that starts stops the older one of its kind on the same object.
using System;
using System.Collections;

public class iTween : UnityEngine.MonoBehaviour
{
	public enum EaseType { easeInCirc, easeInOutCubic, easeOutBounce, easeOutCirc, easeOutCubic }

	enum Kind { Move, Fade, Scale }
	Kind kind;
	Hashtable args;
	float delay, duration, elapsed;
	bool running;
	float[] from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}
	public static void MoveTo(UnityEngine.GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
	public static void FadeTo(UnityEngine.GameObject target, Hashtable args) { Launch(target, args, Kind.Fade); }
	public static void ScaleTo(UnityEngine.GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key], System.Globalization.CultureInfo.InvariantCulture) : fallback;
	}
	static void Launch(UnityEngine.GameObject target, Hashtable args, Kind kind)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.delay = Number(args, "delay", 0);
		t.duration = Number(args, "time", 1);
		if (t.delay <= 0) t.Begin();
	}

	string[] Keys() { return kind == Kind.Fade ? new[] { "alpha" } : new[] { "x", "y", "z" }; }
	float[] Current()
	{
		if (kind == Kind.Move) { UnityEngine.Vector3 p = transform.position; return new[] { p.x, p.y, p.z }; }
		if (kind == Kind.Scale) { UnityEngine.Vector3 s = transform.localScale; return new[] { s.x, s.y, s.z }; }
		return new[] { guiTexture ? guiTexture.color.a : gameObject.guiText ? gameObject.guiText.color.a : renderer ? renderer.material.color.a : 1 };
	}
	void Apply(float[] v)
	{
		if (kind == Kind.Move) transform.position = new UnityEngine.Vector3(v[0], v[1], v[2]);
		else if (kind == Kind.Scale) transform.localScale = new UnityEngine.Vector3(v[0], v[1], v[2]);
		else if (guiTexture) { UnityEngine.Color c = guiTexture.color; c.a = v[0]; guiTexture.color = c; }
		else if (gameObject.guiText) { UnityEngine.Color c = gameObject.guiText.color; c.a = v[0]; gameObject.guiText.color = c; }
		else if (renderer) { UnityEngine.Color c = renderer.material.color; c.a = v[0]; renderer.material.color = c; }
	}
	void Begin()
	{
		foreach (iTween other in gameObject.GetComponents<iTween>())
			if (other != this && other.running && other.kind == kind) Destroy(other);
		running = true;
		from = Current();
		to = (float[])from.Clone();
		string[] keys = Keys();
		for (int i = 0; i < keys.Length; i++) to[i] = Number(args, keys[i], from[i]);
		if (duration <= 0) Finish();
	}
	void Finish()
	{
		Apply(to);
		running = false;
		Destroy(this);
	}
	void Update()
	{
		if (!running)
		{
			delay -= UnityEngine.Time.deltaTime;
			if (delay <= 0) Begin();
			return;
		}
		elapsed += UnityEngine.Time.deltaTime;
		if (elapsed >= duration) { Finish(); return; }
		float k = elapsed / duration;
		float[] v = new float[from.Length];
		for (int i = 0; i < v.Length; i++) v[i] = from[i] + (to[i] - from[i]) * k;
		Apply(v);
	}
}

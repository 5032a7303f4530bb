// Stand-in for the Unity player loop (the host program): the scene's objects, Awake / Start,
// FixedUpdate and the physics step, Update, due Invokes and coroutines, LateUpdate, OnGUI, then
// destroys and scene loads, one call a frame. Messages are found by name whatever their visibility.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static string pendingLevel;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		class Invocation { public MonoBehaviour owner; public string method; public float due; }

		internal static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear();
			pendingLevel = null;
		}

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static List<GameObject> SceneObjects() { return objects.FindAll(g => !g.destroyed); }

		// ---- messages ----
		internal static MethodInfo Find(Type type, string name, int args)
		{
			string key = type.FullName + ":" + name + ":" + args;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && (mi.GetParameters().Length == args || (args == 1 && mi.GetParameters().Length == 0))) { m = mi; if (mi.GetParameters().Length == args) break; }
			methods[key] = m;
			return m;
		}
		/// <summary>Calls a message on one behaviour; a method returning IEnumerator runs as a coroutine.</summary>
		internal static bool Call(Component c, string name, object arg)
		{
			MethodInfo m = Find(c.GetType(), name, arg == null ? 0 : 1);
			if (m == null && arg == null) m = Find(c.GetType(), name, 1);
			if (m == null) return false;
			object r = Run(c, m, arg);
			if (r is IEnumerator && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, (IEnumerator)r);
			return true;
		}
		static object Run(Component c, MethodInfo m, object arg)
		{
			object[] a = m.GetParameters().Length == 0 ? null : new[] { arg };
			// An exception thrown by a message is added to Host.exceptions as well as logged, and
			// the frame goes on with the next call, much as Unity logs it and carries on.
			try { return m.Invoke(c, a); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}
		internal static void Report(Exception e)
		{
			Host.exceptions.Add(e);
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
		internal static bool Send(GameObject go, string name, object arg)
		{
			bool any = false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed && Call(c, name, arg)) any = true;
			return any;
		}

		// ---- lifecycle ----
		internal static void Awaken(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || b.awoken) return;
			b.awoken = true;
			Call(b, "Awake", null);
			if (b.enabled && !b.destroyed) Call(b, "OnEnable", null);
		}
		/// <summary>An object became active in the hierarchy: its behaviours and its children's wake.</summary>
		internal static void Activated(GameObject go)
		{
			if (go.isTemplate || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) Awaken(c);
			foreach (Transform ch in go.transform.children.ToArray()) Activated(ch.gameObject);
		}
		static List<Behaviour> Live()
		{
			List<Behaviour> l = new List<Behaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is Behaviour && ((Behaviour)c).enabled && !c.destroyed) l.Add((Behaviour)c);
			return l;
		}
		static void Each(string message)
		{
			foreach (Behaviour b in Live())
				if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Call(b, message, null);
		}

		internal static void Frame(float dt)
		{
			Time.Advance(dt);
			Input.Advance();
			foreach (Behaviour b in Live())
				if (!b.started && b is MonoBehaviour && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start", null); }
			// FixedUpdate and the physics step run exactly once per frame with that frame's
			// deltaTime, whereas Unity runs them at its fixed timestep, zero or several times a
			// frame.
			Each("FixedUpdate");
			Physics.Step(Time.deltaTime);
			Each("Update");
			RunInvokes();
			RunCoroutines();
			Each("LateUpdate");
			Each("OnGUI");
			RunDestroys();
			if (pendingLevel != null) LoadLevel();
		}

		// ---- invokes and coroutines ----
		internal static void AddInvoke(MonoBehaviour owner, string method, float time)
		{
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + time });
		}
		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (!invokes.Contains(i)) continue;
				if (!i.owner) { invokes.Remove(i); continue; }
				if (Time.time + 1e-5f < i.due) continue;
				invokes.Remove(i);
				Call(i.owner, i.method, null);
			}
		}
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}
		static void Step(Coroutine co)
		{
			bool more;
			try { more = co.routine != null && co.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { co.done = true; coroutines.Remove(co); return; }
			object y = co.routine.Current;
			co.frame = Time.frameCount;
			// Only WaitForSeconds and a yielded Coroutine delay a step; any other yielded value
			// resumes on the next frame after Update, as null does.
			co.waitUntil = y is WaitForSeconds ? Time.time + ((WaitForSeconds)y).seconds : float.NegativeInfinity;
			co.waitFor = y as Coroutine;
		}
		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
				if (co.frame == Time.frameCount || Time.time + 1e-5f < co.waitUntil) continue;
				if (co.waitFor != null && !co.waitFor.done) continue;
				Step(co);
			}
		}

		// ---- destruction, cloning, scene loads ----
		internal static void ScheduleDestroy(Object obj, float t)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}
		static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
				if (Time.time + 1e-5f >= d.Value) { destroys.Remove(d); DestroyNow(d.Key); }
		}
		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				// A removed behaviour gets OnDestroy here even if it never woke, whereas Unity
				// calls OnDestroy only on objects that were once active.
				if (c is Behaviour) Call(c, "OnDestroy", null);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform ch in go.transform.children.ToArray()) DestroyNow(ch.gameObject);
			foreach (Component c in go.components.ToArray()) if (c is Behaviour && ((Behaviour)c).awoken) Call(c, "OnDestroy", null);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			if (!ReferenceEquals(go.transform.parentValue, null)) go.transform.parentValue.children.Remove(go.transform);
			objects.Remove(go);
		}

		static void LoadLevel()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && ReferenceEquals(go.transform.parentValue, null) && !go.keepOnLoad) DestroyNow(go);
			Application.loadedLevelName = level;
			Application.loadedLevel = Application.LevelIndex(level);
			Host.loads.Add(level);
			Action build;
			if (Host.scenes.TryGetValue(level, out build)) build();
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed) Send(go, "OnLevelWasLoaded", Application.loadedLevel);
		}

		internal static Object Clone(Object original)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(src, null, map);
			copy.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> p in map) Remap(p.Value as Component, map);
			if (copy.activeInHierarchy) Activated(copy);
			return original is GameObject ? copy : map[original];
		}
		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name, false);
			map[src] = go;
			go.tag = src.tag; go.activeSelfValue = src.activeSelfValue;
			Transform t = go.transform;
			t.localPosition = src.transform.localPosition; t.localRotation = src.transform.localRotation; t.localScale = src.transform.localScale;
			map[src.transform] = t;
			if (parent != null) { t.parentValue = parent; parent.children.Add(t); }
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component k = (Component)Activator.CreateInstance(c.GetType());
				// Every instance field is copied, private and non-serialized ones included, where
				// Unity's Instantiate copies only serialized fields.
				foreach (FieldInfo f in Fields(c.GetType())) f.SetValue(k, f.GetValue(c));
				k.go = go; k.destroyed = false;
				Behaviour kb = k as Behaviour;
				if (kb != null) { kb.awoken = false; kb.started = false; }
				go.components.Add(k);
				map[c] = k;
			}
			foreach (Transform ch in src.transform.children) CloneTree(ch.gameObject, t, map);
			return go;
		}
		static void Remap(Component k, Dictionary<Object, Object> map)
		{
			if (k == null) return;
			foreach (FieldInfo f in Fields(k.GetType()))
			{
				Object v = f.GetValue(k) as Object;
				Object r;
				if (!ReferenceEquals(v, null) && map.TryGetValue(v, out r)) f.SetValue(k, r);
			}
		}
		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.Name != "go" && f.Name != "destroyed") yield return f;
		}
	}
}

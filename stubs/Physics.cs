// Stand-in for UnityEngine's physics. Rigidbody integrates velocity, forces and drag once a frame;
// gravity is not applied, since the engine detects no contacts and the ground can't hold a body up.
// A WheelCollider's motor torque pushes its body along the wheel, its brake torque slows it, its
// steer angle turns the body (a bicycle model over the signed distance from the unsteered axle to
// the steered one) and its rpm follows the body's speed; a body on wheels keeps no sideways speed.
// Physics.Raycast hits box colliders (unit boxes).
// The host sends OnCollisionEnter / OnTrigger... messages itself (Host), as the engine would.
// NavMeshAgent walks straight to its destination.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		internal Vector3 origin, direction;
		internal Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		internal Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}
	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		/// <summary>The hit collider's rigidbody's transform when it has one, else the collider's own.</summary>
		public Transform transform
		{
			get { Rigidbody r = collider ? collider.attachedRigidbody : null; return r ? r.transform : collider ? collider.transform : null; }
		}
	}
	public struct ContactPoint
	{
		public Collider thisCollider;
	}
	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts = new ContactPoint[0];
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Collider : Component
	{
		internal Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; !ReferenceEquals(t, null); t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r) return r; } return null; }
		}
		/// <summary>Distance along the ray to this collider, or -1.</summary>
		internal virtual float Intersect(Ray ray) { return -1; }
	}
	public class BoxCollider : Collider
	{
		internal override float Intersect(Ray ray)
		{
			Vector3 o = transform.InverseTransformPoint(ray.origin), d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float lo = -0.5f, hi = 0.5f;
				if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo || o[i] > hi) return -1; continue; }
				float t1 = (lo - o[i]) / d[i], t2 = (hi - o[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				tmin = Math.Max(tmin, t1);
				tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return -1;
			}
			// a ray that starts inside a collider doesn't hit it, as in Unity
			return tmin < 0 ? -1 : tmin;
		}
	}

	public class WheelCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;
		public float motorTorque, brakeTorque, steerAngle;
		public float rpm { get; internal set; }
		internal Vector3 Forward() { return transform.rotation * Quaternion.Euler(0, steerAngle, 0) * Vector3.forward; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1, drag;
		public bool isKinematic;
		Vector3 force;
		public void AddForce(Vector3 f) { force += f; }

		internal void Step(float dt)
		{
			List<WheelCollider> wheels = new List<WheelCollider>();
			foreach (WheelCollider w in Physics.All<WheelCollider>()) if (w.attachedRigidbody == this) wheels.Add(w);
			if (isKinematic || dt <= 0) { force = Vector3.zero; foreach (WheelCollider w in wheels) w.rpm = 0; return; }
			Vector3 push = force;
			float brake = 0;
			foreach (WheelCollider w in wheels)
			{
				push += w.Forward() * (w.motorTorque / Math.Max(w.radius, 0.01f));
				brake += Math.Abs(w.brakeTorque) / Math.Max(w.radius, 0.01f);
			}
			velocity += push / mass * dt;
			if (brake > 0)
			{
				float speed = velocity.magnitude, slow = brake / mass * dt;
				velocity = speed <= slow ? Vector3.zero : velocity * ((speed - slow) / speed);
			}
			velocity *= Mathf.Clamp01(1 - drag * dt);
			Vector3 fwd = transform.forward;
			float along = Vector3.Dot(velocity, fwd);
			if (wheels.Count > 0)
			{
				// turn by the steered wheels over the signed arm from the unsteered axle to theirs (steered
				// wheels behind it turn the body the other way), and keep no sideways speed
				float steer = 0, zSteered = 0, zFixed = 0; int steered = 0;
				foreach (WheelCollider w in wheels)
				{
					float z = transform.InverseTransformPoint(w.transform.position).z;
					if (w.steerAngle != 0) { steer += w.steerAngle; zSteered += z; steered++; }
					else zFixed += z;
				}
				if (steered > 0)
				{
					float arm = zSteered / steered - (wheels.Count > steered ? zFixed / (wheels.Count - steered) : 0);
					if (Math.Abs(arm) < 0.1f) arm = 2;
					float yaw = along * (float)Math.Tan(steer / steered * Mathf.Deg2Rad) / arm * dt * Mathf.Rad2Deg;
					transform.rotation = Quaternion.AngleAxis(yaw, Vector3.up) * transform.rotation;
					fwd = transform.forward;
				}
				velocity = fwd * along + Vector3.up * velocity.y;
			}
			transform.position += velocity * dt;
			foreach (WheelCollider w in wheels) w.rpm = Vector3.Dot(velocity, w.Forward()) / (2 * Mathf.PI * w.radius) * 60;
			force = Vector3.zero;
		}
	}

	public static class Physics
	{
		internal static List<T> All<T>() where T : Component
		{
			List<T> l = new List<T>();
			foreach (GameObject go in Engine.SceneObjects())
				if (go.activeInHierarchy) foreach (T c in go.GetComponents<T>()) l.Add(c);
			return l;
		}
		internal static void Step(float dt)
		{
			foreach (Rigidbody r in All<Rigidbody>()) r.Step(dt);
			foreach (NavMeshAgent a in All<NavMeshAgent>()) if (a.enabled) a.Step(dt);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance); }
		/// <summary>The nearest collider of an active object within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Ray ray = new Ray(origin, direction);
			float best = float.PositiveInfinity;
			foreach (Collider c in All<Collider>())
			{
				float t = c.Intersect(ray);
				if (t >= 0 && t <= maxDistance && t < best)
				{
					best = t;
					hitInfo = new RaycastHit { collider = c, point = ray.GetPoint(t) };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public bool updateRotation = true, updatePosition = true;
		Vector3? target;
		public bool SetDestination(Vector3 target) { this.target = target; return true; }
		public float remainingDistance { get { return Vector3.Distance(transform.position, target ?? transform.position); } }
		internal void Step(float dt)
		{
			if (!target.HasValue) return;
			Vector3 p = transform.position, d = target.Value - p;
			if (updateRotation && new Vector3(d.x, 0, d.z).sqrMagnitude > 1e-6f) transform.rotation = Quaternion.LookRotation(new Vector3(d.x, 0, d.z));
			if (updatePosition) transform.position = Vector3.MoveTowards(p, target.Value, speed * dt);
		}
	}
}

// Stand-in for UnityEngine.Transform: parent and children, local and world position, rotation and
// scale, Translate, Rotate, LookAt, TransformDirection / TransformPoint and FindChild.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentValue; }
			set
			{
				// the world position, rotation and scale stay
				Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
				if (!ReferenceEquals(parentValue, null)) parentValue.children.Remove(this);
				parentValue = value;
				if (!ReferenceEquals(value, null)) value.children.Add(this);
				position = pos; rotation = rot;
				Vector3 ps = ReferenceEquals(value, null) ? Vector3.one : value.lossyScale;
				localScale = new Vector3(scale.x / NonZero(ps.x), scale.y / NonZero(ps.y), scale.z / NonZero(ps.z));
				if (!ReferenceEquals(value, null) && gameObject.activeInHierarchy) Engine.Activated(gameObject);
			}
		}
		static float NonZero(float f) { return f == 0 ? 1 : f; }
		internal Transform root { get { return ReferenceEquals(parentValue, null) ? this : parentValue.root; } }
		public int childCount { get { return children.Count; } }
		public Transform FindChild(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.children) if (c.name == part && !c.destroyed) { found = c; break; }
				if (ReferenceEquals(found, null)) return null;
				t = found;
			}
			return t;
		}

		public Vector3 position
		{
			get { return ReferenceEquals(parentValue, null) ? localPosition : parentValue.TransformPoint(localPosition); }
			set { localPosition = ReferenceEquals(parentValue, null) ? value : parentValue.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return ReferenceEquals(parentValue, null) ? localRotation : parentValue.rotation * localRotation; }
			set { localRotation = ReferenceEquals(parentValue, null) ? value : Quaternion.Inverse(parentValue.rotation) * value; }
		}
		internal Vector3 lossyScale { get { return ReferenceEquals(parentValue, null) ? localScale : Vector3.Scale(parentValue.lossyScale, localScale); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		internal Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		internal Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(l.x / NonZero(s.x), l.y / NonZero(s.y), l.z / NonZero(s.z));
		}

		/// <summary>Moves along the local axes.</summary>
		public void Translate(Vector3 translation) { position += TransformDirection(translation); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		/// <summary>Turns around the local axes.</summary>
		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d);
		}
	}
}

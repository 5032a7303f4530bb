// Stand-in for UnityEngine's GUI and rendering types: GUITexture / GUIText (GetScreenRect as Unity
// computes it from the viewport position, localScale and pixelInset), GUI (Button is true on a press
// inside its rect; drawing draws nothing), Camera (Camera.main, perspective ScreenPointToRay),
// Renderer, Material, Shader, Texture2D and Font. Nothing is rendered.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	/// <summary>A blank image; nothing reads its size.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}
	public class Font : Object { }
	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		internal Color color = Color.white;
	}
	public class Renderer : Component
	{
		Material _material;
		public Material material { get { return _material ?? (_material = new Material()); } }
	}

	public class MeshRenderer : Renderer { }

	public class GUIElement : Behaviour
	{
		public Rect GetScreenRect() { return ScreenRect(); }
		internal virtual Rect ScreenRect() { return new Rect(); }
	}
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		/// <summary>Position is a viewport point, localScale a share of the screen centred on it, and pixelInset is added in pixels.</summary>
		internal override Rect ScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w * 0.5f + pixelInset.x, p.y * h - s.y * h * 0.5f + pixelInset.y,
				s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}
	}
	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		internal Color color = Color.white;
	}

	public class GUIStyleState
	{
		public Color textColor = new Color(0, 0, 0, 1);
		public Texture2D background;
	}
	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding;
	}

	/// <summary>Immediate-mode GUI: draws nothing; a Button reports a press that starts inside it this frame.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix;
		static bool Pressed(Rect r)
		{
			if (!Input.GetMouseButtonDown(0)) return false;
			Vector3 m = Input.mousePosition;
			return r.Contains(new Vector2(m.x, Screen.height - m.y));
		}
		public static bool Button(Rect position, string text, GUIStyle style) { return Pressed(position); }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void DrawTexture(Rect position, Texture image) { }
	}
	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public class Camera : Behaviour
	{
		internal float fieldOfView = 60;
		internal float aspect { get { return (float)Screen.width / Screen.height; } }
		/// <summary>The enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.SceneObjects())
					if (go.tag == "MainCamera" && go.activeInHierarchy)
						foreach (Camera c in go.GetComponents<Camera>()) if (c.enabled) return c;
				return null;
			}
		}
		public Ray ScreenPointToRay(Vector3 position)
		{
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float nx = 2 * position.x / Screen.width - 1, ny = 2 * position.y / Screen.height - 1;
			Vector3 d = transform.forward + transform.right * (nx * t * aspect) + transform.up * (ny * t);
			return new Ray(transform.position, d);
		}
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector3((l.x / (l.z * t * aspect) + 1) * 0.5f * Screen.width, (l.y / (l.z * t) + 1) * 0.5f * Screen.height, l.z);
		}
	}
}

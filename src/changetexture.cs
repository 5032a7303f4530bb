using UnityEngine;
/// <summary>
/// Gear lever: a press on its GUITexture toggles swipegear (reverse) and shows the matching texture.
/// park and isright are only read.
/// </summary>
public class changetexture : MonoBehaviour
{
	public static bool swipegear, park, isright;
	public Texture2D driveTexture;
	public Texture2D reverseTexture;
	private void Start()
	{
		swipegear = false;
		guiTexture.texture = driveTexture;
		guiTexture.pixelInset = new Rect(0, 0, Screen.width * (96 / 1280f), Screen.height * (192 / 800f));
	}
	private void Update()
	{
		if (Input.GetMouseButtonDown(0) && guiTexture.GetScreenRect().Contains(Input.mousePosition))
		{
			swipegear = !swipegear;
			guiTexture.texture = swipegear ? reverseTexture : driveTexture;
		}
	}
}

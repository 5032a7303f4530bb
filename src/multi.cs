/*
 * Implements a touch steering wheel plus three touch pedals. In OnGUI, a touch that begins on the
 * GUITexture starts a drag, the static angle follows the finger around the pivot, and the wheel
 * texture is drawn rotated. In Update, each touch is raycast into the scene, and hits on the
 * Drive, brake and Gear colliders set the static flags isacc, isbrak and isrev.
 */
using UnityEngine;

public class multi : MonoBehaviour
{

    public Texture2D texture;
    public static bool isacc;
    public static bool isbrak;
    public static bool isrev;
    /// <summary>
    /// Static fields are shared by all instances and can be read through the class name. angle is
    /// in degrees.
    /// </summary>
    public static float angle,tiltvalue=0;
    public Vector2 size = new Vector2(128, 128);

    private Vector2 pos = new Vector2(0, 0);
    private Rect rect;
    private Vector2 pivot;
    public Vector2 guiMouse=new Vector2();
    private bool rotating=false;
    private float initialMouseAngle;
    private bool istouch = false;
    void Start()
    {
        UpdateSettings();
    }

    void UpdateSettings()
    {
        pos = new Vector2(transform.localPosition.x, transform.localPosition.y);
        // The rect is centred on localPosition: pos (200,300) with size 128 gives rect
        // (136,236,128,128) and pivot (200,300).
        rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
        pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
    }

    void OnGUI()
    {
        if (Application.isEditor)
        {
            UpdateSettings();
        }
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{

				Vector2 touchPos = touch.position;
				// GUI coordinates run top-down, so y is flipped for the pivot maths. The hit test
				// below uses the unflipped position, because GetScreenRect is bottom-up.
				touchPos.y = Screen.height - touchPos.y;
				if (guiTexture.GetScreenRect().Contains(touch.position))
				{

					Vector2 d = touchPos - pivot;
					// Stores the gap between the finger angle and the wheel angle so the wheel
					// does not jump. For example, a finger at 90 degrees with angle 30 stores 60
					// degrees, and a later finger at 120 degrees gives angle 60.
					initialMouseAngle = Mathf.Atan2(d.y, d.x) - angle * Mathf.Deg2Rad;
					rotating = true;
				}
			}
			else if (touch.phase == TouchPhase.Moved && rotating == true)
			{
				guiMouse = new Vector2(touch.position.x, Screen.height - touch.position.y);
				Vector2 d = guiMouse - pivot;
				angle = (Mathf.Atan2(d.y, d.x) - initialMouseAngle) * Mathf.Rad2Deg;            
			}
			else if (touch.phase == TouchPhase.Ended)
			{

				// Release sets the wheel back to 0.1 degrees and stops it following the finger.
				angle = 0.1f;
				rotating = false;
			}
			// Drawing happens inside the touch loop, so the wheel is drawn once per touch and not
			// at all when there are no touches.
			Matrix4x4 matrixBackup = GUI.matrix;
			GUIUtility.RotateAroundPivot(angle, pivot);
			GUI.DrawTexture(rect, texture);
			GUI.matrix = matrixBackup;
		}
    }

	void Update()
	{
        // No touches clears all three flags; while touching, a touch that ends on a pedal clears its flag.
        if (Input.touches.Length <= 0)
        {
            isacc = false;
            isbrak = false;
            isrev = false;
        }
        else
        {
			
			for (int i=0;i<Input.touchCount;i++)
			{
				// A new hit is made for each touch, so a missed raycast leaves collider null,
				// which the checks below rely on.
				RaycastHit hit = new RaycastHit();
				if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(i).position), out hit)) 
				{
					// Acceleration needs a hit on the Drive collider.
					if(hit.collider.name == "Drive")
					{
						if (Input.GetTouch(i).phase == TouchPhase.Began)
						{
							isacc = true;
						}
						else if (Input.GetTouch(i).phase == TouchPhase.Ended)
						{
							isacc = false;
						}

					}
					
				} 
				if(hit.collider != null && hit.collider.name == "brake"){
					if(Input.GetTouch(i).phase == TouchPhase.Began)
					{
						isbrak = true;
					}
					else if(Input.GetTouch(i).phase == TouchPhase.Ended)
					{
						isbrak = false;
					}
				}
				// Unlike brake, Gear sets reverse on any touch phase but the end.
				if(hit.collider != null && hit.collider.name == "Gear")
				{
						isrev = Input.GetTouch(i).phase != TouchPhase.Ended;
				}
			}


		}
	}
}

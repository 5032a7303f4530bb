/*
 * Update clears the momentary flags, then passes every touch and a held mouse button to
 * MovementControl, which hit-tests each position against the GUI textures. The gear button is
 * edge-detected: BTouchCount counts this frame's presses on it, and Released lets the next press
 * toggle gearG once. Arrow keys are read last and can only set flags, never clear them.
 */
using UnityEngine;

/// <summary>
/// Polls on-screen buttons and arrow keys each frame into static flags accelG, deAccelG and gearG.
/// Its object, controls, holds the driving controls; it stays hidden until JControlledCar shows it.
/// </summary>
public class multitouch : MonoBehaviour
{

    /// <summary>
    /// accelG and deAccelG are rebuilt every frame. gearG persists until toggled.
    /// </summary>
    public static bool accelG = false, deAccelG = false, gearG = false;
    /// <summary>
    /// Set in Awake just before the object is deactivated.
    /// </summary>
    public static GameObject controls;
    public GUITexture Gbrake, GDrivee, Ggear;
    public bool DriveBackwards, Drive;
    int BTouchCount;
    bool Released;
    public GUITexture texture;
    public static float angle;
    public Vector2 size = new Vector2(128, 128);

    private Vector2 pos = new Vector2(0, 0);
    private Rect rect;
    private Vector2 pivot;
    private bool rotating = false;
    private float initialMouseAngle;
    private bool steertouch = false;

    void MovementControl(Vector2 position)
    {
        // GetScreenRect uses bottom-up screen pixels, the same as touch and mouse positions.
        if (GDrivee.GetScreenRect().Contains(position))
        {
            accelG = true;
        }

        if (Gbrake.GetScreenRect().Contains(position))
        {
            deAccelG = true;
        }

        if (Ggear.GetScreenRect().Contains(position))
        {
            // Toggles once a press: Released is set only after a frame with no touch on the button.
            if (Released)
            {
                if (gearG == false)
                {
                    gearG = true;
                }
                else if (gearG == true)
                {
                    gearG = false;
                }
                Released = false;
            }
            BTouchCount++;
        }
        // steertouch is never cleared here, so it stays true after the first touch on the wheel
        // area.
        if (rect.Contains(position))
        {
            steertouch = true;
        }

    }

    void Awake()
    {
        controls = gameObject;
        // An inactive object gets no Update or OnGUI calls, so the flags are not polled until it
        // is shown.
        controls.SetActive(false);
    }

    void Start()
    {
        gearG = false;
        UpdateSettings();
		// Buttons are sized at width/12: 1200 px wide gives a 100 px square.
		GDrivee.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 12);
		Gbrake.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 12);
		Ggear.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 12);


    }

    void UpdateSettings()
    {
        // At 1200 by 800, the wheel is centred at (150,400), giving rect (86,336,128,128).
        pos = new Vector2(Screen.width / 8, Screen.height / 2);
        rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
        pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
    }

    void OnGUI()
    {
        if (steertouch == true)
        {

            Matrix4x4 matrixBackup = GUI.matrix;
            GUIUtility.RotateAroundPivot(angle, pivot);
            GUI.matrix = matrixBackup;
        }
		if (Application.isEditor)
        {
            UpdateSettings();
        }
    }

    void Update()
    {
        // Cleared first, so a flag holds only while some input sets it this frame.
        deAccelG = false;
        accelG = false;
        BTouchCount = 0;

        Input.multiTouchEnabled = true;
        for (int i = 0; i < Input.touchCount; i++)
        {
            MovementControl(Input.touches[i].position);
        }
        if (Input.GetMouseButton(0))
        {
            MovementControl(Input.mousePosition);
        }
        // Frame one of a press toggles gearG and clears Released. Held frames keep the count above
        // 0, so nothing more happens. The first frame with no press sets Released again.
        Released = BTouchCount == 0;

        if (Input.GetKey(KeyCode.UpArrow))
        {
            accelG = true;
            print("SpaceGotPressed");
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {
            deAccelG = true;
            print("SpaceGotPressed");
        }
    }
}

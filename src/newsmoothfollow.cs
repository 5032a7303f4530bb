/*
 * Moves the camera in FixedUpdate: an offset eases toward a per-view vector, the position eases
 * toward a goal computed in the previous step, and the camera turns to face the player. In the
 * driver view it copies the pose that JControlledCar publishes. The timer and button flags are
 * static, so other classes can read or reset them without a reference. OnGUI turns Time.time minus
 * startTime into a mm:ss label.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Chase camera that eases toward a point offset from the player, or sits in the driver's seat, as
/// JControlledCar.camview chooses. It also draws an on-screen clock in OnGUI, holds showbtns (false
/// while a level starts) and shows or hides the camera button.
/// </summary>
public class newsmoothfollow : MonoBehaviour {
	public static bool isnotReset = true;
	public static bool showbtns;
	private GameObject cameraBtn;
	public Transform player;
	public Vector3 relCameraPos;
	private float relCameraPosMag;
	Vector3 newPos;
	/// <summary>
	/// Per-step easing factor for both position and rotation; wait lowers it to 1.2 for the first
	/// seconds so the camera swings in slowly.
	/// </summary>
	public float smooth1 = 6f;

	private Vector3 camview1;
	private Vector3 driverposition;
	private Quaternion driverot;

	/// <summary>
	/// Shared by all instances; ResetTimer rewrites it, which restarts the clock that OnGUI shows.
	/// </summary>
	public static float startTime; 
	public static float restSeconds;
	public static int roundedRestSeconds;
	private int displaySeconds,displayMinutes;
	private int countDownSeconds;
	private string text;
	public Font myFont;

	void Start () {
		showbtns = false;
		cameraBtn = Instantiate (Resources.Load ("cameraBtn")) as GameObject;
		// Scales an 80x80 button laid out for 1280x800 to the real screen; for example, 1920x1080
		// gives 120 by 108 pixels.
		cameraBtn.guiTexture.pixelInset = new Rect (0, 0, Screen.width * (80 / 1280f), Screen.height * (80 / 800f));
		StartCoroutine (wait (5f));
		ResetTimer ();
	}
	/// <summary>
	/// Holds smooth1 at 1.2 for sec seconds and then restores 6; at a 0.02 s fixed step that closes
	/// 2.4% instead of 12% of the remaining gap per step.
	/// </summary>
	IEnumerator wait(float sec){
		smooth1 = 1.2f;
		yield return new WaitForSeconds (sec);
		smooth1 = 6f;
		}
	public static void SkipIt(){
		showbtns = true;
	}
	void ActiveControls(){
		cameraBtn.SetActive (true);
	}
	void DeActiveControls(){
		cameraBtn.SetActive (false);
	}
	void FixedUpdate () {
		driverposition = JControlledCar.drivepos;
		driverot = JControlledCar.driverrotation;
		if (JControlledCar.camview == 1) {
			camview1 = new Vector3 (5f,16f, 45f);
			// The offset eases at 0.5 per second, about 1% per 0.02 s step, so switching views
			// blends the height change gradually instead of jumping.
			relCameraPos = Vector3.Lerp (relCameraPos, camview1, 0.5f * Time.deltaTime);
			// Eases toward the newPos set at the end of the previous FixedUpdate, so the goal
			// trails the player by one step; Time.deltaTime here is the fixed step.
			transform.position = Vector3.Lerp (transform.position, newPos, smooth1 * Time.deltaTime);
			SmoothLookAt ();
		} else if (JControlledCar.camview == 2) {
			camview1 = new Vector3 (5f,32f, 45f);
			relCameraPos = Vector3.Lerp (relCameraPos, camview1, 0.5f * Time.deltaTime);
			transform.position = Vector3.Lerp (transform.position, newPos, smooth1 * Time.deltaTime);
			SmoothLookAt ();
		}else {
			// Any camview other than 1 or 2 puts the camera exactly at the driver pose, with no
			// easing.
			camview1 = driverposition;
			transform.position = driverposition;
			transform.rotation = driverot;
		}
		Vector3 baseTempPosition = player.position + relCameraPos;
		Vector3 target = player.position + Vector3.up * relCameraPosMag;
		
		
		// Builds five candidates from the offset point toward the target; ViewingPosCheck accepts
		// the first one it is given, so the loop stops at index 0 and newPos becomes
		// player.position + relCameraPos.
		Vector3[] checkPoints = new Vector3[5];
		checkPoints[0] = baseTempPosition;
		checkPoints[1] = Vector3.Lerp (baseTempPosition, target, 0.25f);
		checkPoints[2] = Vector3.Lerp (baseTempPosition, target, 0.5f);
		checkPoints[3] = Vector3.Lerp (baseTempPosition, target, 0.75f);
		checkPoints[4] = target;

		for (int i=0; i<checkPoints.Length; i++) {
						if (ViewingPosCheck (checkPoints [i]))
								break;
				}	
		}

	
	/// <summary>
	/// Records checkPos as the next position goal and reports it usable.
	/// </summary>
	bool ViewingPosCheck (Vector3 checkPos)
	{
		newPos = checkPos;
		return true;
	}
	void SmoothLookAt ()
	{
		Vector3 relPlayerPosition = player.position - transform.position;
		Quaternion lookAtRotation = Quaternion.LookRotation (relPlayerPosition, Vector3.up);
		// Turns only part of the way each step, at the same smooth1 rate as the position.
		transform.rotation = Quaternion.Lerp (transform.rotation, lookAtRotation, smooth1 * Time.deltaTime);
	}

	void OnGUI(){

		GUIStyle fontStyle = new GUIStyle();
		fontStyle.font = myFont;
		fontStyle.normal.textColor = Color.white;
		fontStyle.fontSize = 20;
		
		
		
		
		// Elapsed seconds since ResetTimer; restSeconds is the remaining countdown and turns
		// negative once countDownSeconds has passed.
		float guiTime = Time.time - startTime;
		restSeconds = countDownSeconds - guiTime;
		
		
		if (restSeconds == 60)
		{
			print("One Minute Left");
		}
		
		if (restSeconds == 0f)
		{
		}
		

		
		
		// Rounds up, then takes Abs of both parts: 89.5 becomes 90 and shows 01:30; -75.3 becomes
		// -75, giving -15 and -1, shown as 01:15.
		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
		
		
		displaySeconds = System.Math.Abs(roundedRestSeconds % 60);
		displayMinutes = System.Math.Abs(roundedRestSeconds / 60);
		
		
		text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
		// Places the label left of screen centre, a twentieth of the height from the top, in a 100
		// by 50 box.
		GUI.Label(new Rect(Screen.width/2- 100, Screen.height/20,100,50), text, fontStyle);
	}
	
	public static void ResetTimer()
	{
		startTime = Time.time;
	}
	
	
}

/*
 * Draws a touch steering wheel and turns finger motion into an angle. Update grabs a touch that
 * begins inside the wheel, follows it by fingerId and adds up its change of angle around the
 * centre; after release the angle springs back toward zero. OnGUI draws the rotated texture and
 * copies the angle to steering3d, but only while its controls are active.
 */
using UnityEngine;

public class steerworking : MonoBehaviour {
	private float maximumAngle = 600;
	public float wheelSize = 150;
	public Texture2D wheelTexture;
	public Vector2 deltaPivot = Vector2.zero;
	public static float wheelAngle;
	private float wheelFreeSpeed = 300;
	private bool wheelBeingHeld = false;
	private int touchId = -1;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private float wheelTempAngle;
	private GameObject GameM;
	private Vector2 touchPosition;
	// Use this for initialization
	void Start () {
		wheelBeingHeld = false;
		// The rect is in GUI space (origin top-left); wheelCenter flips y into touch space (origin
		// bottom-left). At 1280x800 the rect is at 80,400 and about 284 wide, so the centre is
		// near (222, 258).
		wheelPosition = new Rect(Screen.width/16, Screen.height/2, Screen.width/4.5f,Screen.width/4.5f);
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0;
		GameM = GameObject.Find ("GameManager");
	}	
	public float GetAngle()
	{
		return wheelAngle;
	}    
	// Update is called once per frame
	void Update () {
		Input.multiTouchEnabled = true;
		if (wheelBeingHeld) {
			foreach (Touch fin in Input.touches) {
				if(fin.fingerId == touchId) {
					touchPosition = fin.position;
					if(fin.phase == TouchPhase.Ended || fin.phase == TouchPhase.Canceled) {
						wheelBeingHeld = false;
					}
				}
			}
			// Vector2.Angle is unsigned, 0 to 180 from up, so the side of the centre sets the sign
			// below; within 20 px of the centre the change is not applied.
			float newAngle = Vector2.Angle(Vector2.up, touchPosition - wheelCenter);
			if(Vector2.Distance(touchPosition,wheelCenter)>20)
	        {	
			if(touchPosition.x > wheelCenter.x) {
				// Right of centre, a rise from 30 to 45 degrees subtracts 15 from wheelAngle.
				wheelAngle = wheelAngle - (newAngle - wheelTempAngle);
			} else {
				wheelAngle = wheelAngle + (newAngle - wheelTempAngle);
			}
				}
			// The clamp allows up to 600 degrees each way, more than one full turn.
			if(wheelAngle > maximumAngle) {
				wheelAngle = maximumAngle;
			} else if (wheelAngle < -maximumAngle) {
				wheelAngle = -maximumAngle;
			}
			// Stored every frame, even inside the dead zone, so the next delta is measured from
			// this frame.
			wheelTempAngle = newAngle;
		} else {
			foreach (Touch fin in Input.touches) {
				if(fin.phase == TouchPhase.Began) {
					// Touch y is flipped to GUI space before the rect test; if several touches
					// begin inside, the last one in the list is kept.
					if(wheelPosition.Contains(new Vector2(fin.position.x, Screen.height - fin.position.y))) {
						wheelBeingHeld = true;
						wheelTempAngle = Vector2.Angle(Vector2.up, fin.position - wheelCenter);
						touchId = fin.fingerId;
					}
				}
			}
			if(!Mathf.Approximately(0,wheelAngle)) {
				// Springs back at 300 degrees per second, about 6 per frame at 50 fps; a remainder
				// smaller than one step snaps to 0 so it never overshoots.
				float wheelAngleDelta = wheelFreeSpeed * Time.deltaTime;
				if(Mathf.Abs(wheelAngleDelta) > Mathf.Abs(wheelAngle)) {
					wheelAngle = 0;
				} else if(wheelAngle > 0) {
					wheelAngle -= wheelAngleDelta;
				} else {
					wheelAngle += wheelAngleDelta;
				}
			}
		}
	}	
	void OnGUI() {
			if(multitouch.controls.activeInHierarchy && settings7seas.controltype == "steering2d" && !GameM.GetComponent<GameManager>().isPagesThere){
				Matrix4x4 temp = GUI.matrix;
				// Rotates the GUI matrix around the rect centre plus deltaPivot; restoring the
				// saved matrix afterward leaves later GUI unrotated.
				GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
				steering3d.steeringangle = wheelAngle;
				GUI.DrawTexture(wheelPosition, wheelTexture);
		GUI.matrix = temp;
				}
			
	}
	
	
}

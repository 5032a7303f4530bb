/*
 * Drives a player-controlled bus on top of JCar. Awake finds HUD textures, cameras and trigger
 * objects by name and reads the level number from the scene name. Each Update turns touch, tilt or
 * button input, read from static fields of other scripts, into steering and acceleration for
 * HandleMotor, and rescans the destinationpoint objects. When the front and back checks both
 * report the same stop, the GameManager is told to enable the door button. OpenDoor and
 * CloseDoorByTime then swap between the main camera and a door camera chosen by the stop's
 * stopType, and at the final stop the wait coroutine ends the level, while collisions cut score or
 * damage and several triggers load the levelfail scene.
 */
using System.Collections;
using UnityEngine;

[RequireComponent (typeof (JControlObjectSwitch))]
public class JControlledCar:JCar
{
    private bool isaccelarate=false;
    private bool isbrake =false;
    private float steeringangle=0;
    private bool isreverse;
    public static bool levelcomplete;
    private string Gearvalue;
    /// <summary>
    /// A value of 2 hides the rear camera; CheckCamBtn cycles it between 2 and 3, and any value
    /// other than 2 lets reversing show the rear camera view.
    /// </summary>
    public static int camview;
    public static bool levelfail=false;
    private bool ispark;
    private GameObject driver;
    public static  Vector3 drivepos;
    public static Quaternion driverrotation;
    public steerworking steerwork;
    public static float timeseconds;
    public static int currentlevel;
    private string levelname;
    private GUITexture pausebg;
    public static bool gamepause;
    public GUIStyle pauseStyle;
    private GUITexture pausesymbol;
    private GUITexture camsymbol;
    public Texture2D startBtn;
    private Texture2D crotate;
    private Texture2D acrotate;
    public static GameObject HelpPop;
    public static GameObject instructions;
    private GameObject light1;
    private GameObject backfire;
    private GameObject dest1;
    private GameObject dest2;
    private GameObject dest3;
    private GameObject doorop;
    private GameObject doorcl;
    private GameObject takeoffpass;
    private GUITexture damage;
    private Camera rearcamera;
    private GameObject char2;
    private GUITexture camborder;
    private GUITexture skip;
    public static bool isskip=false;
    private GUIText health;
    private GameObject GameM;
    public GameObject spotLightObj;
    public Texture lightOnTexture;
    public Texture lightOffTexture;
    /// <summary>
    /// Holds "Yes" or "No" but starts null, so the first CheckSpotLight call takes the else branch
    /// and turns the light on.
    /// </summary>
    string islightOn;
    private GUITexture spotLightTexture;
    /// <summary>
    /// Set when the final stop is reached; OpenDoor then starts wait(6), and CloseTheDoor no longer
    /// closes the door.
    /// </summary>
    public bool myLevelComplete=false;
    private GameObject dest;
    public static bool lvlcomplete;
    private bool obsOnTruck;
    private bool showStart = false;
    public static bool disableLoadDrag = false;
    private bool fronthit=false, backhit=false;
    private GameObject frontwheel;
    private GameObject backwheel;
    private GameObject bus1obj,bus2obj,bus3obj,bus4obj;
    /// <summary>
    /// Toggles between 0 and 1: waitforpassengers1 sets it after dooropen and CloseDoorByTime
    /// resets it after doorclose, so each open is paired with one close.
    /// </summary>
    private int ctrl;
   public Camera busdoorcam;
    public Camera busdoorcam2;
    /// <summary>
    /// 1 to 3 for the numbered stops and 4 for the final stop; passed to DoBusStopStuff.
    /// </summary>
    private int currentDistinationNo;
    public Animator DoorAnimator;
    public Animator DoorAnimator2;
    private int cntrl2;
    private int cntrl3;
    public static bool passcamera,dest3move,dest2move,dest1move;
    /// <summary>
    /// Rewritten every frame by checkdestinations from whether each destinationpoint object can be
    /// found; Update clears one only for the rest of the frame in which its stop is matched.
    /// </summary>
    public static bool destinaion1, destinaion2, destinaion3;
    private bool started=false;
    public static bool ispaused;
    /// <summary>
    /// Starts at 90 and each obstacle hit removes 30, so it passes exactly through 60, 30 and 0 and
    /// the equality checks in Update fire: three hits fail the level.
    /// </summary>
    private int damagecount=90;
    public bool automatic = true;
    /// <summary>
    /// Used only while automatic is true, compared against MotorRPM in Update.
    /// </summary>
    public float shiftDownRPM = 15000;
    public float shiftUpRPM = 27000;
    Vector3 pausePos = new Vector3(0.21f, 0.3f, 1);
    /// <summary>
    /// Pairs dooropen with doorclose inside wait, like ctrl does for the first stop.
    /// </summary>
    private int ctrlf=0;
    /// <summary>
    /// Saved by PauseStuff and restored by ResumeStuff, so resuming brings back whatever button
    /// visibility was in effect before the pause.
    /// </summary>
    private bool showbtnsBeforePause;
    private GUIStyle startBtnStyle;
    Texture2D startBtnTex;
    void Awake()
    {
        // Static fields keep their values across scene loads, so the shared flags are reset here
        // for each new level.
        ispaused = false;

        health = GameObject.Find("Health").guiText;
        health.fontSize = Screen.width/35;

        isskip = false;
        skip = GameObject.Find("skip").guiTexture;
        // The skip texture covers the whole screen, so while it is active any click handled by
        // MovementControl counts as a skip.
        skip.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        camborder = GameObject.Find("cameraborder").guiTexture;
        camborder.texture = Resources.Load("frame") as Texture2D;
        camborder.gameObject.SetActive(false);
        rearcamera = GameObject.Find("Rearcamera").camera;
        rearcamera.gameObject.SetActive(false);
        isreverse = false;

        backfire = GameObject.Find("BackFire");
        camview = 2;
        pausesymbol = GameObject.Find("pause").guiTexture;
        pausesymbol.texture = Resources.Load("pause1") as Texture2D;
        // Two seconds after load this skips anyway, even if the player never taps.
        Invoke ("TransformToControlObj", 2.0f);
        pausebg = GameObject.Find("pausescreen").guiTexture;
        // Sized from the screen width and kept hidden until PauseStuff shows it.
        pausebg.pixelInset = new Rect(Screen.width / 20, -Screen.width / 7, Screen.width / 1.75f, Screen.width / 4);
        pausebg.gameObject.SetActive(false);
    
        ispark = false;
        disableLoadDrag = false;
        spotLightTexture = GameObject.Find("sportlight").GetComponent<GUITexture>();

        // check whcih level to play and initialize
        levelname = Application.loadedLevelName;
        // Substring(5) drops the five-character LEVEL prefix, so LEVEL3 gives 3, and int.Parse
        // throws if the rest is not a number.
        currentlevel = int.Parse(levelname.Substring(5));
       
        // HelpPop and instructions are looked up only on level 1, and MovementControl touches
        // HelpPop only on that level.
        if (currentlevel == 1)
        {
            HelpPop = GameObject.Find("helpPop");
            HelpPop.guiTexture.pixelInset = new Rect(0, 0, Screen.width / 1.6f, Screen.width / 4);
            // Slides the help panel to y 0.35 over half a second after a 0.1 second delay.
            iTween.MoveTo(HelpPop.gameObject, iTween.Hash("y", 0.35f, "time", .5, "delay", .1, "easetype", "easeOutQuint"));
            instructions = GameObject.Find("instructions");
            instructions.guiTexture.pixelInset = new Rect(0, 0, Screen.width / 1.6f, Screen.width / 4);
        }
        startBtnTex = Resources.Load("startBtn") as Texture2D;
        light1 = GameObject.Find("buslights");

        levelcomplete = false;
        lvlcomplete = false;
        dest = GameObject.Find("Destination8");
        bus1obj = GameObject.Find("bus1trig");
        bus2obj = GameObject.Find("bus2trig");
        bus3obj = GameObject.Find("bus3trig");
        bus4obj = GameObject.Find("bus4trig");
        dest1move = false;
        dest2move = false;
        dest3move = false;
        takeoffpass = GameObject.Find("Takeoffpass");
        takeoffpass.gameObject.SetActive(false);
        damage = GameObject.Find("damagebar").guiTexture;
        // First stage of the damage bar; Update swaps in d2 at 60 and d3 at 30.
        damage.texture = Resources.Load("d1") as Texture2D;
        damage.pixelInset = new Rect(0,0,Screen.width/5,Screen.width/30);
        char2 = GameObject.Find("characters2");
        passcamera = false;
        GameM = GameObject.Find("GameManager");

        // Overrides the 2 set earlier, so play starts with camview 3 and the rear camera allowed
        // when reversing.
        camview = 3;

    }
    //Turn on/off a spot light
    void CheckSpotLight()
    {
        if (islightOn == "Yes")
        {
            // The HUD texture shows the opposite state: once the light is off the lightOnTexture
            // is displayed as the next action.
            OffTheLight();
            islightOn = "No";
            spotLightTexture.texture = lightOnTexture;
        }
        else
        {
            OnTheLight();
            islightOn = "Yes";
            spotLightTexture.texture = lightOffTexture;

        }


    }
    //disanble light
    void OffTheLight()
    {
        spotLightObj.SetActive(false);
    }
    //enable  light
    void OnTheLight()
    {
        spotLightObj.SetActive(true);
    }
    void Update()
    {
         // Runs first so the destination flags match the scene before the stop checks below.
         checkdestinations();

            // The click must land inside the spot light texture's screen rectangle in the same
            // frame the button goes down.
            if (spotLightTexture.GetScreenRect().Contains(Input.mousePosition))
            if (Input.GetMouseButtonDown(0))
            {
                
                //Check which button is pressed ad invoke appropriate function
                CheckSpotLight();
            }

        if (Input.GetKeyDown("page up"))
        {
            ShiftUp();
        }
        if (Input.GetKeyDown("page down"))
        {
            ShiftDown();
        }
        if (Input.GetKeyDown("g"))
        {
            automatic = !automatic;
        }

        // Cycles Front to All to Back and back to Front.
        if (Input.GetKeyDown("t"))
        {
            // switch between front, rear and all wheel drive
            switch (wheelDrive)
            {
                case JWheelType.Front:
                    wheelDrive = JWheelType.All;
                    break;
                case JWheelType.Back:
                    wheelDrive = JWheelType.Front;
                    break;
                case JWheelType.All:
                    wheelDrive = JWheelType.Back;
                    break;
            }

            // reset torque
            foreach (WheelData d in wheels)
            {
                WheelCollider wc = d.col;
                wc.motorTorque = 0;
                wc.brakeTorque = 0;
            }
        }

        // Looked up every frame; its position and rotation are published through the static
        // drivepos and driverrotation.
        driver = GameObject.Find("Driverposition");
        drivepos = driver.transform.position;
        driverrotation = driver.transform.rotation;
        levelname = Application.loadedLevelName;
        // Night levels 3, 7 and 10 load the night rotate textures, reloaded on every frame.
        if (currentlevel == 3 || currentlevel == 7 || currentlevel == 10)
        {
            crotate = Resources.Load("rotatenight") as Texture2D;
            acrotate = Resources.Load("rotate1night") as Texture2D;
        }
        // Pedal, wheel, gear and park state all come from static fields of other scripts rather
        // than from Input here.
        isaccelarate = multitouch.accelG;
        isbrake = multitouch.deAccelG;
        steeringangle = steerworking.wheelAngle;
        isreverse = changetexture.swipegear;
        ispark = changetexture.park;
        // Published as the negative of roundedRestSeconds.
        timeseconds = -newsmoothfollow.roundedRestSeconds;
        // Both start at zero each frame, so with no pedal pressed acceleration stays 0.
        float steering = 0f, acceleration = 0f;

        // With camview 2 the rear view is hidden whatever the pedals do.
        if (camview == 2)
        {
            rearcamera.gameObject.SetActive(false);
            camborder.gameObject.SetActive(false);
        }
        // calculate our control inputs
        if (isaccelarate)
        {
            // Reverse gives positive acceleration and forward gives negative; the rear view
            // appears only when camview is not 2 and the pause panel is not up.
            if (isreverse)
            {
                if (camview != 2)
                {
                    if (!pausebg.gameObject.activeInHierarchy)
                    {
                        camborder.gameObject.SetActive(true);
                        rearcamera.gameObject.SetActive(true);
                        camborder.pixelInset = new Rect(-Screen.width / 18, 0, Screen.width / 2.5f, Screen.width / 3.5f);
                    }
                }
                acceleration = 3; // value for reverse perspective 
            }
            else
            {
                rearcamera.gameObject.SetActive(false);
                camborder.gameObject.SetActive(false);

                // isright picks the forward value: -5.2 when set, otherwise -6.2.
                if (changetexture.isright)
                    acceleration = -5.2f; // value for normal perspective
                else
                    acceleration = -6.2f; // value for normal perspective
            }
            // Light drag while accelerating; braking raises it to 2, and it stays there until a
            // later accelerating frame or CloseDoorByTime sets 0.5 again.
            rigidbody.drag = 0.5f;
        }
        else if (isbrake)
        {
            // acceleration is still 0 on this path, so braking always sets drag to 2 and leaves
            // acceleration at 0.
            if (acceleration >= 0)
            {
                acceleration = 0;
                rigidbody.drag = 2f;
            }

        }
        if (settings7seas.controltype == "Tilt")
        {
            // Tilt 0.5 gives steering 0.5 and a steering wheel angle of -80.
            steering = Input.acceleration.x;
            steering3d.steeringangle = -steering * 160.0f;
        }
        if (settings7seas.controltype == "steering2d")
        {
            steering = Input.GetAxis("Horizontal");
            // The GetAxis value is replaced: a wheel angle of 50 clamps to 0.5 and gives steering
            // -0.1.
            float wheelAngle = Mathf.Clamp(steeringangle, -100, 100) / 100;
            steering = -wheelAngle * 0.2f;
        }
        if (settings7seas.controltype == string.Empty)
        {
            steering3d.steeringangle = steeringangle;
            // Same clamp with a larger factor: a wheel angle of 50 gives steering -0.2, and the
            // raw angle is copied to steering3d.
            float wheelAngle = Mathf.Clamp(steeringangle, -100, 100) / 100;
            steering = -wheelAngle * 0.4f;
        }
        if (settings7seas.controltype == "arrows")
        {
            
            // Right press minus left press, each scaled by 0.25; right alone at pressValue 1 gives
            // 0.25 and a wheel angle of -40, and both together cancel.
            steering = GameM.GetComponent<GameManager>().rightTurnBtn.GetComponent<MultiTouchButton>().pressValue * 0.25f - GameM.GetComponent<GameManager>().leftTurnBtn.GetComponent<MultiTouchButton>().pressValue * 0.25f;
            steering3d.steeringangle = -steering * 160.0f;
        }

        // Automatikgetriebe
        if (automatic && CurrentGear == 1 && acceleration < 0)
        {
            ShiftDown();
        }
        else if (automatic && CurrentGear == 0 && acceleration > 0)
        {
            ShiftUp();
        }
        else if (automatic && MotorRPM > shiftUpRPM && acceleration > 0)
        {
            ShiftUp();
        }
        else if (automatic && MotorRPM < shiftDownRPM && CurrentGear > 1)
        {
            ShiftDown();
        }
        // Erster Gang als Rueckwaertsgang
        if (automatic && CurrentGear == 0)
        {
            // In gear 0 the sign is flipped before HandleMotor, so a forward press of -6.2 arrives
            // as 6.2.
            acceleration = -acceleration;
        }

        // simulate motor with input and update
        HandleMotor(steering, acceleration);
        if (Input.GetMouseButtonDown(0))
        {
            MovementControl(Input.mousePosition);
        }

        // The four clauses together amount to destinaion1 being true; the stop counts as reached
        // only when front and back checks both report the stop-1 marks.
        if (destinaion1 == true && destinaion2 == false && destinaion3 == false ||
            destinaion1 == true && destinaion2 == true && destinaion3 == false ||
            destinaion1 == true && destinaion2 == false && destinaion3 == true ||
            destinaion1 == true && destinaion2 == true && destinaion3 == true)
        {
            if (frontcheck.isfront == "checkfront1" && backcheck.isback == "checkback1" ||
               backcheck.isback == "checkback1" && frontcheck.isfront == "checkfront1")
            {
                currentDistinationNo = 1;
                // GameObject.Find skips inactive objects, so stop 1 stays pending until
                // CloseDoorByTime deactivates destinationpoint1; until then this block runs again
                // on every frame the bus sits on the marks.
                destinaion1 = false;
                GameM = GameObject.Find("GameManager");
                GameM.SendMessage("EnableDoorOpenButton");
            }
        }

        // With destinaion1 cleared above, this reduces to destinaion2 being true.
        if (destinaion1 == false && destinaion2 == true && destinaion3 == false ||
           destinaion1 == false && destinaion2 == true && destinaion3 == true ||
           destinaion1 == true && destinaion2 == true && destinaion3 == false ||
           destinaion1 == true && destinaion2 == true && destinaion3 == true)
        {
            if (frontcheck.isfront == "checkfront2" && backcheck.isback == "checkback2" ||
                backcheck.isback == "checkback2" && frontcheck.isfront == "checkfront2")
            {
                currentDistinationNo = 2;
                destinaion2 = false;
                // Deactivating the marker here means the next scan clears destinaion2, so stop 2
                // is reported once.
                if (GameObject.Find("destinationpoint2"))
                    GameObject.Find("destinationpoint2").SetActive(false);
                GameM = GameObject.Find("GameManager");
                GameM.SendMessage("EnableDoorOpenButton");
            }
        }

        // Reduces to destinaion3 being true; the else branch below is reached only when it is
        // false.
        if (destinaion1 == false && destinaion2 == false && destinaion3 == true ||
           destinaion1 == false && destinaion2 == true && destinaion3 == true ||
           destinaion1 == true && destinaion2 == false && destinaion3 == true ||
           destinaion1 == true && destinaion2 == true && destinaion3 == true)
        {
            if (frontcheck.isfront == "checkfront3" && backcheck.isback == "checkback3" ||
              backcheck.isback == "checkback3" && frontcheck.isfront == "checkfront3")
            {
                currentDistinationNo = 3;
                if (GameObject.Find("destinationpoint3"))
                    GameObject.Find("destinationpoint3").SetActive(false);
                destinaion3 = false;
                
                GameM = GameObject.Find("GameManager");
                GameM.SendMessage("EnableDoorOpenButton");
            }
        }
        else if (destinaion1 == false && destinaion2 == false && destinaion3 == false)
        {
            if (frontcheck.isfront == "checkfrontfinal" && backcheck.isback == "checkbackfinal" ||
             backcheck.isback == "checkbackfinal" && frontcheck.isfront == "checkfrontfinal")
            {
                currentDistinationNo = 4;
                // OpenDoor reads this to start the level-ending wait instead of the normal door
                // cycle.
                myLevelComplete = true;
                GameM.SendMessage("EnableDoorOpenButton");
                print("levelcomplete");
            }
        }

        // LevelFail loads the levelfail scene.
        if (damagecount == 0)
        {
            LevelFail();
        }
        if (damagecount == 60)
        {
            damage.texture = Resources.Load("d2") as Texture2D;
        }
        if (damagecount == 30)
        {
            damage.texture = Resources.Load("d3") as Texture2D;
        }
        CheckCamBtn();
    }

    void CheckCamBtn()
    {
        // The camera button works only while driving controls are shown, the level is not
        // complete, the pause panel is hidden and a cameraBtn(Clone) object exists.
        if (newsmoothfollow.showbtns)
            if (!levelcomplete)
                if (!pausebg.gameObject.activeInHierarchy)
                    if (GameObject.Find("cameraBtn(Clone)"))
                        if (GameObject.Find("cameraBtn(Clone)").GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition))
                            if (Input.GetMouseButtonDown(0))
                            {
                                if (camview < 3)
                                {
                                    // From 2 a click gives 3 and the next returns to 2; a value
                                    // below 2 would rise by one per click.
                                    camview++;
                                }
                                else
                                    camview = 2;

                            }

    }
    void DoBusStopStuff(int stopNo)
    {

        // stopNo is not used; the message goes to whichever object GameManager.currentBusStop
        // holds.
        GameManager.currentBusStop.SendMessage("ActivePassanger");

    }

    void OnCollisionEnter(Collision col)
    {

        //Coil with static light 2
        if (col.gameObject.name == "light2")
        {
            // Gives the light a 0.1 mass rigidbody and pushes it along the bus's forward direction
            // with a force of 20.
            col.gameObject.AddComponent<Rigidbody>();
            col.gameObject.GetComponent<Rigidbody>().mass = 0.1f;
            col.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 20);
        }

        //Crash with other vehicles
        if (col.gameObject.tag == "AICar")
        {
            AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Accident"), GameObject.FindWithTag("MainCamera").transform.position);
            col.gameObject.SendMessage("StopThis");
            //Score reduced
            GameManager.maxlevelScore = GameManager.maxlevelScore - 50;
            GameM.SendMessage("CheckScore");
            GameM.SendMessage("CreatCrack");
        }

        //crash with wall or pillar
        #region CollideWall

        if (col.gameObject.tag == "Walls" || col.gameObject.name == "Box066" || col.gameObject.name == "divider")
        {
            // Only wall-tagged objects can be named road or Cube_floor here; the return also skips
            // the obstacle and character checks for this collision.
            if (col.gameObject.name == "road" || col.gameObject.name == "Cube_floor")
                return;
            //Reduce score

            Debug.Log(col.gameObject.name);
            GameManager.maxlevelScore = GameManager.maxlevelScore - 50;
            GameM.SendMessage("CheckScore");
            GameM.SendMessage("CreatCrack");

        }
        #endregion
        //CollideWall end

        //Crash  with pillar
        #region obstacle
        if (col.gameObject.name == "obstacle")
        {
            col.gameObject.SendMessage("StopThis");
            // The smoke is moved onto the bus collider that made contact, not onto the obstacle.
            backfire.transform.position = col.contacts[0].thisCollider.transform.position;
            backfire.gameObject.SetActive(true);
            damagecount = damagecount - 30;
            Handheld.Vibrate();
        }
        #endregion
        // Touching any of the four character tags fails the level at once.
        if (col.gameObject.tag == "character1" || col.gameObject.tag == "wpcharacter" || col.gameObject.tag == "character2" || col.gameObject.tag == "character3")
        {
            LevelFail();
        }

    }
    //Smoke effect from front of the car stops
    void OnCollisionExit(Collision colex)
    {
        if (colex.gameObject.name == "obstacle")
        {
            // Moves the smoke back to the origin and hides it when contact with the obstacle ends.
            backfire.transform.position = new Vector3(0, 0, 0);
            backfire.gameObject.SetActive(false);
        }
    }
    //Load the level fail screen
    public static void LevelFail()
    {

        // Static so other scripts can call it; the flag assignments after LoadLevel still run
        // because the call returns normally.
        levelfail = true;
        Application.LoadLevel("levelfail");
        waypoints.islanded = false;
        disableLoadDrag = false;
    }
    void OnTriggerEnter(Collider cold)
    {
        //Front wheel changer trigger
        if (cold.gameObject.name == "front")
        {
            fronthit = true;
        }
        //Rear wheel changer trigger
        if (cold.gameObject.name == "back")
        {
            backhit = true;
        }
        
        //Collier with the transparent cube on the sides of the road, will invoke fail screen
        if (cold.gameObject.tag == "LevelFailCollider")
        {
            // Loads the fail scene directly, without setting levelfail as LevelFail does.
            Application.LoadLevel("levelfail");
        }
        if (cold.gameObject.name == "bus1trig")
        {
            // Each bus trigger sets its matching wpobstacle flag and deactivates itself, so it can
            // fire only once.
            wpobstacle.bus1trigger = true;
            bus1obj.gameObject.SetActive(false);
        }

        if (cold.gameObject.name == "bus2trig")
        {
            wpobstacle.bus2trigger = true;
            bus2obj.gameObject.SetActive(false);
        }
        if (cold.gameObject.name == "bus3trig")
        {
            wpobstacle.bus3trigger = true;
            bus3obj.gameObject.SetActive(false);
        }
        if (cold.gameObject.name == "bus4trig")
        {
            wpobstacle.bus4trigger = true;
            bus4obj.gameObject.SetActive(false);
        }
    }
    void dooropen()
    {}
    void doorclose()
    {}
    //Function to enable the  passenger  leave the bus from the back door
    void OpenDoor()
    {

        // Driving controls and dashboard are hidden while passengers move.
        newsmoothfollow.showbtns = false; //initially false to disable the acceleratorr and breakbtn for first time
        multitouch.controls.gameObject.SetActive(false);
        GameM.SendMessage("DisableDashBoard");
        if (Camera.main)
            Camera.main.SendMessage("DeActiveControls");
        DoBusStopStuff(currentDistinationNo);
        int camType = GameManager.currentBusStop.GetComponent<BusStopManager>().stopType;
       // stopType 1 uses the second door animator and camera; any other value uses the first pair.
       if(camType==1)
        {
            DoorAnimator2.SetBool("Dooropen", true); //Activate the animation for opening the door of the bus
            busdoorcam2.enabled = true;
        }
        else
        {
            DoorAnimator.SetBool("Dooropen", true); //Activate the animation for opening the door of the bus
            busdoorcam.enabled = true;
        }

        // Disabled after the door camera is enabled, so the door view takes over the screen.
        if (Camera.main)
        {
            Camera.main.enabled = false;
        }
        newsmoothfollow.showbtns = false;

        newsmoothfollow.showbtns = false;   //initially false to disable the acceleratorr and breakbtn for first time
        newsmoothfollow.showbtns = false;

        // At the final stop the level-ending coroutine runs instead of waiting for CloseTheDoor.
        if (myLevelComplete)
        {

            StartCoroutine(wait(6));
        }
    }
    //Cor routine to move the character from the bus stop to the bus stop
    IEnumerator EnableCharacterWalk()
    {
        // After two seconds it sets dest1move and turns off multi-touch input.
        yield return new WaitForSeconds(2);
        dest1move = true;
        Input.multiTouchEnabled = false;

    }
    //function to start the corutine of closing the doors
    void CloseTheDoor()
    {
        // The final stop never closes the door, so driving controls stay hidden there.
        if (!myLevelComplete)
            StartCoroutine(CloseDoorByTime());
    }

    //Corutine for closing the bus doors as per the time
    IEnumerator CloseDoorByTime()
    {

        // Reads stopType again so the same animator that OpenDoor opened is closed.
        int typeOfCam = GameManager.currentBusStop.GetComponent<BusStopManager>().stopType;
        
      if(typeOfCam==1)
      {
          DoorAnimator2.SetBool("Dooropen", false);
      }
      else
      {
          DoorAnimator.SetBool("Dooropen", false);
      }
        // The door camera stays in view for these two seconds before control returns.
        yield return new WaitForSeconds(2);

        //Speedometer
        GameM.SendMessage("EnableDashBoard");

        newsmoothfollow.showbtns = true; //initially false to disable the acceleratorr and breakbtn for first time
        multitouch.controls.gameObject.SetActive(true);

        // Camera.main is null while OpenDoor keeps the main camera disabled, so it is found by tag.
        GameObject mainCam = GameObject.FindWithTag("MainCamera");
        if (mainCam)
            mainCam.SendMessage("ActiveControls");

        #region DoorclosingAnimation
        // Both door cameras are switched off whichever was used, then the main camera is enabled
        // again.
        busdoorcam.enabled = false;
        busdoorcam2.enabled = false;
        if (mainCam)
        {
            mainCam.camera.enabled = true;
        }
        if (ctrl == 1)
        {
            doorclose();
            ctrl = 0;
        }
        #endregion
        passcamera = false;
        // Only stop 1's marker is removed here; stops 2 and 3 are deactivated by Update when
        // matched.
        if (GameObject.Find("destinationpoint1"))
        {
            dest1 = GameObject.Find("destinationpoint1"); dest1.gameObject.SetActive(false);
        }
        multitouch.controls.gameObject.SetActive(true);
        // Restores the normal drag after a waitforpassengers coroutine set it to 1000.
        rigidbody.drag = 0.5f;
        newsmoothfollow.showbtns = true; //initially false to disable the acceleratorr and breakbtn for first time
        newsmoothfollow.showbtns = true;    //initially false to disable the acceleratorr and breakbtn for first time
        newsmoothfollow.showbtns = true;

        moveto.dest1crowd = false;
    }
    IEnumerator waitforpassengers1(float sec)
    {

        newsmoothfollow.showbtns = false; //initially false to disable the acceleratorr and breakbtn for first time
        multitouch.controls.gameObject.SetActive(false);

        // A drag of 1000 holds the bus in place while passengers walk.
        rigidbody.drag = 1000f;
        if (ctrl == 0)
        {
            dooropen();
            ctrl = 1;
        }
        passcamera = true;
        yield return new WaitForSeconds(3);
        // Passenger movement starts three seconds after the door opens.
        dest1move = true;

        yield return new WaitForSeconds(sec);

    }
    IEnumerator waitforpassengers2(float sec)
    {
        // Unlike the first stop, passenger movement starts at once.
        dest2move = true;
        newsmoothfollow.showbtns = false; //initially false to disable the acceleratorr and breakbtn for first time
        rigidbody.drag = 1000f;
        if (cntrl2 == 0)
        {
            dooropen();
            cntrl2 = 1;

        }
        passcamera = true;
        yield return new WaitForSeconds(sec);

    }
    IEnumerator waitforpassengers3(float sec)
    {
        dest3move = true;
        newsmoothfollow.showbtns = false; //initially false to disable the acceleratorr and breakbtn for first time
        multitouch.controls.gameObject.SetActive(false);
        rigidbody.drag = 1000f;
        passcamera = true;
        if (cntrl3 == 0)
        {
            dooropen();
            cntrl3 = 1;
        }
        // After the wait the door is closed, drag and controls are restored and the stop-3 marker
        // is hidden; cntrl3 is not reset, so a later call does not call dooropen again.
        yield return new WaitForSeconds(sec);

        if (cntrl3 == 1)
        {
            doorclose();

        }
        passcamera = false;
        // dest3 is the object last cached by checkdestinations; if destinationpoint3 was never
        // found it is null and this line throws.
        dest3.gameObject.SetActive(false);
        multitouch.controls.gameObject.SetActive(true);
        rigidbody.drag = 0.5f;
        newsmoothfollow.showbtns = true; //initially false to disable the acceleratorr and breakbtn for first time
        moveto.dest1crowd = false;

    }

    //check destination points in the level and accordingly will enable door open buttons
    void checkdestinations()
    {
        // GameObject.Find returns only active objects, so deactivating a marker clears its flag on
        // the next scan while the dest fields keep the last object found.
        if (GameObject.Find("destinationpoint1") != null)
        {
            dest1 = GameObject.Find("destinationpoint1");
            destinaion1 = true;
        }
        else
        {
            destinaion1 = false;
        }
        if (GameObject.Find("destinationpoint2") != null)
        {
            dest2 = GameObject.Find("destinationpoint2");
            destinaion2 = true;
        }
        else
        {
            destinaion2 = false;
        }
        if (GameObject.Find("destinationpoint3") != null)
        {
            dest3 = GameObject.Find("destinationpoint3");
            destinaion3 = true;
        }
        else
        {
            destinaion3 = false;
        }
    }
    void TransformToControlObj()
    {
        // Same skip as a tap on the skip texture, run by the Invoke in Awake.
        newsmoothfollow.SkipIt();
        skip.gameObject.SetActive(false);
    }
    void PauseStuff()
    {
        rearcamera.gameObject.SetActive(false);
        camborder.gameObject.SetActive(false);
        pausebg.gameObject.SetActive(true);
        showbtnsBeforePause = newsmoothfollow.showbtns;
        // With timeScale 0 the WaitForSeconds coroutines and physics stop, but Update still runs
        // so a click can resume.
        Time.timeScale = 0;
        if (AudioListener.volume != 0)
            AudioListener.volume = 0;
        newsmoothfollow.showbtns = false;
    }
    void ResumeStuff()
    {
        pausebg.gameObject.SetActive(false);
        Time.timeScale = 1;
        // Volume is set back to 1 whatever it was before the pause.
        AudioListener.volume = 1;
        newsmoothfollow.showbtns = showbtnsBeforePause;
    }
    //Hnadle the functions on mouse press
    void MovementControl(Vector2 position)
    {
        // The full-screen skip texture only reacts while it is still active.
        if (skip.GetScreenRect().Contains(position) && skip.gameObject.activeInHierarchy)
        {
          
            newsmoothfollow.SkipIt();
            skip.gameObject.SetActive(false);
        }
        // The else keeps a single click from pausing and resuming at once: with the panel up only
        // a click inside it resumes, otherwise only a click on the pause symbol pauses.
        if (pausebg.gameObject.activeInHierarchy)
        {
            if (pausebg.GetScreenRect().Contains(position))
                ResumeStuff();
        }
        else if (pausesymbol.GetScreenRect().Contains(position))
            PauseStuff();

        if (currentlevel == 1)
            if (HelpPop.guiTexture.GetScreenRect().Contains(position))
            {
                HelpPop.gameObject.SetActive(false);
            }
    }



     /// <summary>
     /// Holds the bus with drag 1000 for sec seconds, then reports completion for levels up to 10;
     /// later levels go on to the game win screen.
     /// </summary>
     IEnumerator wait(float sec)
    {

        // Shows takeoffpass, then holds the bus with high drag until the wait ends.
        takeoffpass.gameObject.SetActive(true);
        if (ctrlf == 0)
        {
            dooropen();

            ctrlf = 1;
        }
        rigidbody.drag = 1000;
        yield return new WaitForSeconds(sec);
        if (ctrlf == 1)
        {
            doorclose();
            ctrlf = 0;
        }
        if (currentlevel <= 10)
        {
            GameM.SendMessage("LevelCompleted");
        }
        else
            StartCoroutine(wait1(0));
    }
    /// <summary>
    /// Loads the gamewin scene after waiting sec seconds; wait calls it with 0.
    /// </summary>
    IEnumerator wait1(float sec)
    {

        yield return new WaitForSeconds(sec);
        Application.LoadLevel("gamewin");

    }
    // Display the controls GUI Buttons by disabling the basic GUI layout
    void OnGUI()
    {
        GUIStyle startBtnStyle = new GUIStyle();

        startBtnStyle.padding = new RectOffset(0,0,0,0);



        // OnGUI can run several times a frame; while buttons are shown it keeps the controls
        // visible, the rigidbody non-kinematic and disableLoadDrag set.
        if (newsmoothfollow.showbtns)
        {
            multitouch.controls.SetActive(true);

            rigidbody.isKinematic = false;
            disableLoadDrag = true;
            showStart = false;
            started = true;
        }
        // Runs after the block above, so a completed level hides the controls even while showbtns
        // is true.
        if (levelcomplete||lvlcomplete)
        {
            multitouch.controls.SetActive(false);
        }
    }

}

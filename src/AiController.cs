/*
 * Moves a passenger along a four-slot waypoint route and drives its Animator from a state enum.
 * Each frame, Update first copies charState into the Animator bools and then runs ControlAIChar,
 * so the animation always shows the state from the previous frame. BusStopManager calls
 * EnterTheBus and OutTheBus by name through SendMessage. Boarding routes are filled lazily by
 * CheckThePoints and end with the character seated and parented to "truck". OutTheBus builds the
 * reverse route to the stop's exit point and clears canSit, so arrival ends idle and unparented
 * instead.
 */
using UnityEngine;

public class AiController : MonoBehaviour {

    /// <summary>
    /// Animation state pushed to the Animator by CheckAndApplyCondition; only ControlAIChar assigns
    /// it.
    /// </summary>
    public enum StateType
    {
        idle,
        walk,
        none,
        sit
    };
    /// <summary>
    /// Behaviour mode set by EnterTheBus, OutTheBus and SwitchToAnotherPoint; ControlAIChar maps
    /// idle, walk and sit to a StateType.
    /// </summary>
    public enum Worktype
    {
        idle,
        walk,
        none,
        sit,
        reverseWalk

    };
  
    public Worktype workType;
     StateType charState;
  
    Animator animator;

    /// <summary>
    /// Suffix N of the "destN" object: the last waypoint when boarding and the first when leaving.
    /// </summary>
    public  int lastPointNo;
    /// <summary>
    /// Suffix N of the current stop's child "exitPointN", which is the last waypoint when leaving.
    /// </summary>
    public int lastExitPoint;

    public GameObject nextStopObj;
   [HideInInspector]
    public GameObject[] pointToWalk;
   public GameObject currentStop ;
    int currentPoint = 0 ;

    /// <summary>
    /// Forward speed in units per second; at the default 0 the character turns toward its target
    /// but does not advance.
    /// </summary>
    public float speedF = 0f ; 
    /// <summary>
    /// True while boarding, so the end of the route seats the character; OutTheBus clears it so the
    /// end of the route leaves it idle.
    /// </summary>
    bool canSit= true ;
    GameObject driverCam ;
    public float speed = 0.5f;

    /// <summary>
    /// Set to 1 for 0.25 s after each advance, so a character still within 0.2 units of a reached
    /// point cannot skip the next one.
    /// </summary>
    int switchCount = 0; 
	// Use this for initialization
    
    void Start()
    {
        // The character waits idle until EnterTheBus switches it to walking.
        animator = GetComponent<Animator>();
        workType = Worktype.idle;

       
    }
    /// <summary>
    /// Only starts walking; the route itself is filled by ControlAIChar when slot 1 is empty.
    /// </summary>
    void   EnterTheBus(  )
    {
        workType = Worktype.walk;
        
  
    }

    void OutTheBus()
    {
         
        // Without a "dest1" object the old route is kept and walking restarts on it.
        if (GameObject.Find("dest1"))
        {
            nextStopObj = GameManager.currentBusStop ; 
            // The leaving route runs destN, then the stop's pair of dest points, then the exit
            // point, which is the reverse of the boarding order.
            pointToWalk[3] = nextStopObj.transform.FindChild("exitPoint" + lastExitPoint).gameObject;



            // A stopType of 1 selects the "destA" objects; any other value selects the "dest"
            // objects.
            if (GameManager.currentBusStop.GetComponent<BusStopManager>().stopType == 1)
            {
                pointToWalk[2] = GameObject.Find("destA1");
                pointToWalk[1] = GameObject.Find("destA2");
            }
            else
            {
                pointToWalk[2] = GameObject.Find("dest1");
                pointToWalk[1] = GameObject.Find("dest2");
            }

            pointToWalk[0] = GameObject.Find("dest" + lastPointNo);

            currentPoint = 0;
            canSit = false;


            // Detaching from the truck stops the character being carried along while it walks out.
            transform.parent = null;

        }
         
       workType = Worktype.walk;
    }
	// Update is called once per frame
	void Update () 
    {
        CheckAndApplyCondition();
        ControlAIChar();
	
	}


    void CheckThePoints()
    {


        if (GameObject.Find("dest1"))
        {

            if (currentStop.GetComponent<BusStopManager>().stopType == 1)
            {
                pointToWalk[0] = GameObject.Find("destA1");
                pointToWalk[1] = GameObject.Find("destA1");
                pointToWalk[2] = GameObject.Find("destA2");
            }
            else
            {
                pointToWalk[0] = GameObject.Find("dest1");
                pointToWalk[1] = GameObject.Find("dest1");             
                pointToWalk[2] = GameObject.Find("dest2");
            }

            pointToWalk[3] = GameObject.Find("dest" + lastPointNo);

            currentPoint = 0;

        }
    }

   
    void ControlAIChar()
    {
        // An empty slot 1 marks an unbuilt route; once filled, it is not rebuilt.
        if (pointToWalk[1] == null)
        {
           CheckThePoints();

        }

        if (workType == Worktype.walk)
        {

            Vector3 distance = transform.position - pointToWalk[currentPoint].transform.position;

            // A point counts as reached within 0.2 units; SwitchToAnotherPoint then advances or
            // ends the route.
            if (distance.magnitude < 0.2f)
            {
                SwitchToAnotherPoint();
            }
            else
            {

                if (distance.magnitude < 0.2f && currentPoint == pointToWalk.Length)
                {

                   

                    charState = StateType.idle;
                    return ;
                }


                charState = AiController.StateType.walk;

                // The character moves along its current facing before LookAt turns it, so the
                // first step after a switch still heads toward the old point.
                transform.Translate(Vector3.forward * Time.deltaTime * speedF);

                transform.LookAt(pointToWalk[currentPoint].transform );


               


            }
        }

        if (workType == Worktype.idle)
            charState = StateType.idle;

        if (workType == Worktype.sit)
        {
            charState = StateType.sit;
            LookToDriverPos();
        }
    }

    /// <summary>
    /// Turns at most speed×deltaTime radians per call; for example, 0.5 at 60 fps gives about
    /// 0.0083 rad per frame.
    /// </summary>
    void RotateTowards(Transform target)
    {
        Vector3 vectorToTarget = target.position - transform.position;
        float speed = this.speed * Time.deltaTime;

        Vector3 targetDirection = Vector3.RotateTowards(transform.forward, vectorToTarget, speed, 0.0f);
        Debug.DrawRay(transform.position, targetDirection, Color.red);
        transform.rotation = Quaternion.LookRotation(targetDirection);
    }

    /// <summary>
    /// Looks up "DriverCam" every frame; if it disappears, the last reference found is kept.
    /// </summary>
    void LookToDriverPos()
    {
        if (GameObject.Find("DriverCam"))
        {
            driverCam = GameObject.Find("DriverCam");
        }
        if (driverCam)
        {
           transform.LookAt(driverCam.transform);
    

        }
    }
    void SwitchToAnotherPoint( )

    {
        // With four slots, currentPoint steps 0→1→2→3, and reaching slot 3 takes the end-of-route
        // branch.
        if (switchCount == 0 && currentPoint < pointToWalk.Length-1)
        {

            currentPoint++;
            switchCount++; 
            Invoke("ResetSwitchValue", 0.25f);

        }
        
        else
            if (currentPoint >= pointToWalk.Length -1)
            {
                if (canSit)
                {
                    workType = Worktype.sit;
                    // Parenting to "truck" keeps the seated character moving with the vehicle.
                    transform.parent = GameObject.Find("truck").transform;

                }



                if (!canSit)

                {

                    transform.parent = null;
                    workType = Worktype.idle;

                }
               
            }

       

    }

    void ResetSwitchValue()
    {
        switchCount = 0; 
    }

    void CheckAndApplyCondition()
    {
        //Applying Animations

        #region Apply_Animation 

       if (charState == StateType.idle)
        {
            animator.SetBool("Idle", true);
            animator.SetBool("Walk", false);
            animator.SetBool("Sit", false);

        }
       if (charState == StateType.walk)
       {
           animator.SetBool("Idle", false);
           animator.SetBool("Walk", true);
           animator.SetBool("Sit", false);
       }
       if (charState == StateType.sit)
       {
           animator.SetBool("Sit", true);
           animator.SetBool("Idle", false);
           animator.SetBool("Walk", false);
       }

        #endregion


    }
}

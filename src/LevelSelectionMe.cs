/*
 * Drives the level-selection screen. Level buttons sit in eight page groups that slide
 * horizontally, and the next and back buttons step a page index between 1 and 8. Pressing an
 * unlocked level button saves its number as "Level", sets Loading.levelName to "LEVEL" plus that
 * number and loads the Loading scene. Lock overlays are shown or hidden from the "isLevelLock"+i
 * strings that the level-complete screen writes. Start scales every texture against a 1280×800
 * reference, hides ad "B", asks for ad "F" 0.45 seconds later, and places one shared BgSound
 * object at the camera. Index 0 of levels, locks and groups is never read.
 */
using UnityEngine;

public class LevelSelectionMe : MonoBehaviour 
{
 public GUITexture bg;
 public GUITexture topStrip;
 public GUITexture bottomStrip;
 public GUITexture homeGui;
 public GUITexture moreGameGui;
 public GUITexture frame;
 public GUITexture next;
 public GUITexture back;
 
 /// <summary>
 /// levels[i] and locks[i] pair up by index, and every loop runs i from 1 to levels.Length - 1, so
 /// locks needs at least as many elements as levels.
 /// </summary>
 public GUITexture[] levels;
 public GUITexture[] locks;
 /// <summary>
 /// The current page, from 1 to 8; Start sets it to 1, and the next and back buttons keep it inside
 /// that range.
 /// </summary>
 int levelIndex;
 /// <summary>
 /// CheckIndex moves groups[1] through groups[8], so this array needs at least nine entries.
 /// </summary>
 public GameObject[] groups;
 
 /// <summary>
 /// The texture currently drawn as pressed; it is cleared on mouse-up.
 /// </summary>
 public GUITexture clickTexture;
 Color clickColor = new Color(0.5f,0.5f,0.5f,0.2f);
 Color defaultColor = new Color(0.5f,0.5f,0.5f,0.5f);

    /// <summary>
    /// Reference layout size in which GuiTextureSizer's width and height arguments are given.
    /// </summary>
    float buildTexPageWidth=1280f;
    float buildTexPageHeight=800f;

 void Start() 
 {
  // Each level button and its lock overlay get the same scaling; element 0 of each is skipped.
  for (int i=1; i<levels.Length; i++) {
   GuiTextureSizer(levels[i] , 392f, 372f);
   GuiTextureSizer(locks[i] , 428f, 156f);
  }
  // Ad type "B" is hidden as soon as the screen starts.
  Call7seasGoogleAd("B","Hide");
  
  GuiTextureSizer(next , 80f, 73f);
  GuiTextureSizer(back , 80f, 73f);
  GuiTextureSizer(frame , 940f, 532f);
  GuiTextureSizer(bg , 1280f, 800f);
  GuiTextureSizer(topStrip , 1280f, 80f);
  GuiTextureSizer(bottomStrip , 1280f, 164f);
  GuiTextureSizer(homeGui , 316f, 120f);
  GuiTextureSizer(moreGameGui , 316f, 120f);
  
  // levelIndex must be set before CheckIndex, which chooses the layout from it; CheckIndex then
  // tweens group 1 to x = 0 and groups 2–8 to x = 1.
  levelIndex = 1;
  CheckIndex();
  CheckLock();
  LoadBgSound();
  // Invoke finds the method by name, so renaming InvokeAdByTime needs this string changed too; the
  // 0.45-second delay matches the two result screens.
  Invoke("InvokeAdByTime",0.45f);
 }
 
 /// <summary>
 /// Called by name from Start's Invoke; it requests ad type "F" with "Show".
 /// </summary>
 void InvokeAdByTime(){
  Call7seasGoogleAd("F" ,"Show");
 }
 
 void LoadBgSound() {
  // Instantiate names its copy "BgSound(Clone)", so this lookup finds a copy already in the scene
  // and loads the prefab from Resources only when there is none.
  if(GameObject.Find("BgSound(Clone)") == null){
   GameObject instance = Instantiate(UnityEngine.Resources.Load("BgSound")) as GameObject;
   // Camera.main is the enabled camera tagged MainCamera.
   instance.transform.position = Camera.main.transform.position;
  }
  else{
   // An existing copy is moved to the current main camera's position rather than replaced.
   GameObject instance = GameObject.Find("BgSound(Clone)");
   instance.transform.position = Camera.main.transform.position;
  }
 }
 
 void CheckLock(){
  // Level 1 is never locked.
  locks[1].gameObject.SetActive(false);
  for (int i=2; i<levels.Length; i++) {
   // Only the exact string "false" unlocks a level; a key never written does not read as "false",
   // so such levels stay locked. For example, selecting level 3 here saves Level 3, finishing it
   // makes LevelCompleteme write isLevelLock4 = "false", and that hides locks[4].
   if(PlayerPrefs.GetString("isLevelLock"+i) == "false"){
    locks[i].gameObject.SetActive(false);
   } else {
    locks[i].gameObject.SetActive(true);
   }
  }
 }
 
 private void Call7seasGoogleAd(string type, string callTo){
  if (GameObject.Find("JalvaTecAdCaller"))
  {
   GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type,callTo);
  }
 }
  
 void Update () 
 {
  ButtonClick();
 }
 
 void CheckIndex(){
  // Page k sends groups 1 to k-1 to world x = -1, group k to x = 0 and groups k+1 to 8 to x = 1,
  // each over 0.5 seconds with easeOutCubic. Only x is given, so y and z are kept. A levelIndex
  // outside 1 to 8 matches no case, and nothing moves.
  switch(levelIndex){
   // First page: no group waits on the left.
   case 1:
    iTween.MoveTo(groups[1].gameObject, iTween.Hash(
        "x", 0,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[2].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[3].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[4].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[5].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[6].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[7].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[8].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
   break;
   // Page 2: group 1 is parked at -1 and group 2 comes to the centre.
   case 2:
    iTween.MoveTo(groups[1].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[2].gameObject, iTween.Hash(
        "x", 0,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[3].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[4].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[5].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[6].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[7].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[8].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
   break;
   case 3:
    iTween.MoveTo(groups[1].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[2].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[3].gameObject, iTween.Hash(
        "x", 0,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[4].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[5].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[6].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[7].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[8].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
   break;
   // Page 4: groups 1–3 go to -1, group 4 to 0, and groups 5–8 to 1.
   case 4:
    iTween.MoveTo(groups[1].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[2].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[3].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[4].gameObject, iTween.Hash(
        "x", 0,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[5].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[6].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[7].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[8].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
   break;
   case 5:
    iTween.MoveTo(groups[1].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[2].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[3].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[4].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[5].gameObject, iTween.Hash(
        "x", 0,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[6].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[7].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[8].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
   break;
   case 6:
    iTween.MoveTo(groups[1].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[2].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[3].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[4].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[5].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[6].gameObject, iTween.Hash(
        "x", 0,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[7].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[8].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
   break;
   // Page 7: only group 8 is still waiting at x = 1.
   case 7:
    iTween.MoveTo(groups[1].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[2].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[3].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[4].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[5].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[6].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[7].gameObject, iTween.Hash(
        "x", 0,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[8].gameObject, iTween.Hash(
        "x", 1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
   break;
   // Last page, reachable only through next since levelIndex stops at 8: every other group is at
   // -1.
   case 8:
    iTween.MoveTo(groups[1].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[2].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[3].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[4].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[5].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[6].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[7].gameObject, iTween.Hash(
        "x", -1,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
    iTween.MoveTo(groups[8].gameObject, iTween.Hash(
        "x", 0,
        "time", .5,
        "delay", 0,
        "easetype", iTween.EaseType.easeOutCubic));  
   break;
  }  
 }
 
 void ButtonClick()
 {
  // Any mouse-up ends the highlight, even if the pointer has left the button.
  if (Input.GetMouseButtonUp(0)) {
   if (clickTexture) {
    clickTexture.color = defaultColor;
    clickTexture = null;
   }
  }
  
  // Each button is tested by its on-screen rectangle against the mouse position and acts only on
  // the frame the left button goes down.
  if (moreGameGui.GetScreenRect().Contains(Input.mousePosition))
        {
   if (Input.GetMouseButtonDown(0)) {
    clickTexture = moreGameGui ;
    clickTexture.color = clickColor;
    Call7seasMoreGames();
   }
        }

        if (homeGui.GetScreenRect().Contains(Input.mousePosition))
        {
   if (Input.GetMouseButtonDown(0)) {
    clickTexture = homeGui ;
    clickTexture.color = clickColor;
    // PlayClipAtPoint plays sfx2 from the camera's position just before the scene change.
    AudioSource.PlayClipAtPoint(UnityEngine.Resources.Load("sfx2") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    Application.LoadLevel("Main Menu");
   } 
        }

     if (next.GetScreenRect().Contains(Input.mousePosition))
        {
   if (Input.GetMouseButtonDown(0)) {
    clickTexture = next ;
    clickTexture.color = clickColor;
    // At the last page, the press still highlights the button but plays no sound and changes
    // nothing.
    if(levelIndex < 8)
    {
     AudioSource.PlayClipAtPoint(UnityEngine.Resources.Load("sfx2") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
     levelIndex++;
     // Each step re-runs CheckIndex, so pages slide one at a time; e.g. levelIndex going from 2 to
     // 3 moves group 2 to -1 and group 3 to 0.
     CheckIndex();
    }
   }
        }

     if (back.GetScreenRect().Contains(Input.mousePosition))
        {
   if (Input.GetMouseButtonDown(0)) {
    clickTexture = back ;
    clickTexture.color = clickColor;
    // At page 1, only the highlight happens.
    if(levelIndex > 1){
     AudioSource.PlayClipAtPoint(UnityEngine.Resources.Load("sfx2") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
     levelIndex--;
     CheckIndex();
    }
   }
        }
        
        // Every level button is tested each frame, not only those in the centred group.
        for (int i=1; i<levels.Length; i++) 
        {
         if (levels[i].GetScreenRect().Contains(Input.mousePosition))
        {
            // A level whose lock overlay is active in the hierarchy ignores the press completely,
            // with no highlight or sound.
            if (Input.GetMouseButtonDown(0) && !locks[i].gameObject.activeInHierarchy) 
         {
    clickTexture = levels[i] ;
    clickTexture.color = clickColor;
      AudioSource.PlayClipAtPoint(UnityEngine.Resources.Load("sfx2") as  AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                print("LEVEL " + i + " SELECTED");                    
                // Saving the chosen number lets the level-complete screen advance it and unlock
                // the next level; e.g. i = 5 saves 5 and sets Loading.levelName to "LEVEL5".
                PlayerPrefs.SetInt("Level", i);
            Loading.levelName = "LEVEL"+i;
            Application.LoadLevel("Loading");
        
           }
        }
   }
 }
 
 /// <summary>
 /// Without a JalvaTecAdCaller in the scene, the click only highlights the button.
 /// </summary>
 private void Call7seasMoreGames(){
  if (GameObject.Find("JalvaTecAdCaller"))
  {
   // Looks up the object by name twice, once for the check and once for the call.
   GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasMoreGames();
  }
 }
 
 void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight ) {
  // A level button (392×372) on a 2560×1600 window gets a 784×744 inset; on a 1280×800 window,
  // sizes are unchanged.
  guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height 
                * (textureHeight/ buildTexPageHeight));
 }
}

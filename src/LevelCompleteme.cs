/*
 * Runs when a level is won. It sizes the result screen to the window, records the level's score
 * and advances the saved level number. It then unlocks that level and shows the tallies. Scores,
 * the level number, unlock flags and a rate-prompt counter all live in PlayerPrefs, so Start's
 * order matters: the totals must be written before ShowScore reads them, and "Level" must be
 * incremented before UnlockLevel builds its key. After that, ButtonClick runs every frame and
 * reacts to the home, replay, share and more-games buttons, reaching outside services through the
 * JalvaTecAdCaller object when it exists.
 */
using UnityEngine;
using System.Collections;

public class LevelCompleteme : MonoBehaviour 
{
 public GUITexture bg;
 public GUITexture title;
 public GUITexture recordGui;
 public GUITexture moregame;
 public GUITexture shared;
 public GUITexture replaygui;
 public GUITexture homeGui;
 public GUITexture bottomui;
 
 public GUIText text1;
 public GUIText text2;
 public GUIText recordtext;
 
 public GUITexture clickTexture;
 /// <summary>
 /// Pressed buttons drop alpha from 0.5 to 0.2, and the mouse-up branch in ButtonClick restores
 /// defaultColor.
 /// </summary>
 Color clickColor = new Color(0.5f,0.5f,0.5f,0.2f);
 Color defaultColor = new Color(0.5f,0.5f,0.5f,0.5f);

    /// <summary>
    /// Reference layout size in pixels; GuiTextureSizer scales each texture by the window's ratio
    /// to it.
    /// </summary>
    float buildTexPageWidth=1280f;
    float buildTexPageHeight=800f;

 void Start() 
 {
  // These use integer division, so a 1280-pixel-wide window gives font size 40 here and 53 for
  // recordtext.
  text1.fontSize = Screen.width/32;
     text2.fontSize = Screen.width/32;
     recordtext.fontSize = Screen.width/24;
  GuiTextureSizer(recordGui , 592f, 352f);
  GuiTextureSizer(bg , 1280f, 800f);
  GuiTextureSizer(title , 1280f, 80f);
  GuiTextureSizer(bottomui , 1280f, 164f);
  GuiTextureSizer(shared , 252.8f, 96f);
  GuiTextureSizer(homeGui , 252.8f, 96f);
  GuiTextureSizer(moregame , 252.8f, 96f);
  GuiTextureSizer(replaygui , 252.8f, 96f);
  
  PlayerPrefs.SetInt("XPPOINTS", GameManager.maxlevelScore);
  
  // Adds this level's score to the saved total each time this screen starts, e.g. XPPOINTS 120 and
  // TOTALPOINTS 300 become a total of 420.
  PlayerPrefs.SetInt("TOTALPOINTS" , PlayerPrefs.GetInt("XPPOINTS") + PlayerPrefs.GetInt("TOTALPOINTS"));
  ShowScore();
  
  // Must run before UnlockLevel: with Level 3 saved, this makes it 4, and UnlockLevel then writes
  // isLevelLock4.
  PlayerPrefs.SetInt("Level" , PlayerPrefs.GetInt("Level")+1);
  
  UnlockLevel();
  ShowRatePage();
  
  StartCoroutine(LoadAdBYTime());
  Call7seasGPSPushScore("Score",PlayerPrefs.GetInt("TOTALPOINTS"));
  Call7seasGPSPushScore("Unlock",0);
 }
 
 IEnumerator LoadAdBYTime(){
  yield return new WaitForSeconds(0.45f);
  Call7seasGoogleAd("F" ,"Show");
 }
 
 void ShowRatePage(){
  // Counts completions; on the fifth (counter going from 4 to 5) the rate page is requested and
  // the counter restarts at 0.
  int rateCounter = PlayerPrefs.GetInt("RateDisplay");
  rateCounter++;
  PlayerPrefs.SetInt("RateDisplay",rateCounter);
  if(rateCounter >= 5)
  {
   Call7seasRatePage();
   PlayerPrefs.SetInt("RateDisplay",0);
  }
 }
 
 void UnlockLevel(){
  PlayerPrefs.SetString("isLevelLock"+PlayerPrefs.GetInt("Level"),"false");
 }
  
 void ShowScore(){
  text1.text = "MISTAKES "+"\n"+"XP POINTS "+"\n"+"TOTAL POINTS ";
  text2.text = ": " + PlayerPrefs.GetInt("MISTAKES")+ "\n" + ": " + PlayerPrefs.GetInt("XPPOINTS") + "\n" + ": " + PlayerPrefs.GetInt("TOTALPOINTS");  
 }  
 
 void Update () 
 {
  ButtonClick();
 }
 
 void ButtonClick()
 {
  // Releasing the button restores the highlighted texture wherever the pointer is.
  if (Input.GetMouseButtonUp(0)) {
   if (clickTexture) {
    clickTexture.color = defaultColor;
    clickTexture = null;
   }
  }
        if (homeGui.GetScreenRect().Contains(Input.mousePosition))
        {
   if (Input.GetMouseButtonDown(0)) {
    clickTexture = homeGui ;
    clickTexture.color = clickColor;
    Application.LoadLevel("Main Menu");
   }
        }

  /****** REPLY LEVEL *************/
     if (replaygui.GetScreenRect().Contains(Input.mousePosition))
     {
   if (Input.GetMouseButtonDown(0)) {
    clickTexture = replaygui ;
    clickTexture.color = clickColor;
        // Built from Level as Start left it, after the increment.
        Loading.levelName = "LEVEL"+PlayerPrefs.GetInt("Level");
    Application.LoadLevel("Loading");
   }
     }
     
     if (shared.GetScreenRect().Contains(Input.mousePosition))
        {
   if (Input.GetMouseButtonDown(0)) {
    Call7seasFBLogin("Share");
   }
        }
     
     if (moregame.GetScreenRect().Contains(Input.mousePosition))
        {
   if (Input.GetMouseButtonDown(0)) {
    Call7seasMoreGames();
   }
  }
 }
 
 void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight ) {
  // On a 1920×1080 window, 252.8×96 becomes 379.2×129.6, and the inset's origin stays at 0,0.
  guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height 
                * (textureHeight/ buildTexPageHeight));
 }
 
 private void Call7seasMoreGames(){
  // If no JalvaTecAdCaller object is in the scene, the call is skipped.
  if (GameObject.Find("JalvaTecAdCaller"))
  {
   GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasMoreGames();
  }
 }
 
 private void Call7seasGoogleAd(string type, string callTo){
  if (GameObject.Find("JalvaTecAdCaller"))
  {
   GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type,callTo);
  }
 }
 
 private void Call7seasGPSService(string type){
  if (GameObject.Find("JalvaTecAdCaller"))
  {
   GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGPSService(type);
  }
 }
 
 private void Call7seasGPSPushScore(string type , int val){
  if (GameObject.Find("JalvaTecAdCaller"))
  {
   GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGPSPushScore(type, val);
  }
 }
 
 private void Call7seasFBLogin(string type){
  if (GameObject.Find("JalvaTecAdCaller"))
  {
   GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasFBLogin(type);
  }
 }
 
 private void Call7seasRatePage(){
  if (GameObject.Find("JalvaTecAdCaller"))
  {
   GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasRatePage();
  }
 }
 
 
 
}

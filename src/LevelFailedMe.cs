/*
 * Shows the level-failed screen. Start scales the message font and every texture to the window
 * against a 1280×800 reference, sets a fixed message and, through a coroutine, requests ad type
 * "F" with "Show" 0.45 seconds later. Unlike the win screen, it writes no PlayerPrefs. ButtonClick
 * runs each frame: it highlights a pressed home or replay button before loading that button's
 * scene, and forwards share and more-games presses to the JalvaTecAdCaller object when one exists.
 */
using UnityEngine;
using System.Collections;

public class LevelFailedMe : MonoBehaviour 
{
 public GUITexture bg;
 public GUITexture title;
 public GUITexture recordGui;
 public GUITexture moregame;
 public GUITexture shared;
 public GUITexture replaygui;
 public GUITexture homeGui;
 public GUITexture bottomui;
 public GUITexture titleGui;
 
 public GUIText messageText;
  
 public GUITexture clickTexture;
 Color clickColor = new Color(0.5f,0.5f,0.5f,0.2f);
 /// <summary>
 /// Alpha 0.2 marks the pressed button, and 0.5 is restored on mouse-up.
 /// </summary>
 Color defaultColor = new Color(0.5f,0.5f,0.5f,0.5f);

    float buildTexPageWidth=1280f;
    float buildTexPageHeight=800f;

 void Start() 
 {
  // Screen.width/20 uses integer division, so a 1280-pixel window gives size 64.
  messageText.fontSize = Screen.width/20;
  GuiTextureSizer(titleGui , 404f, 60f);
  GuiTextureSizer(recordGui , 676f, 382f);
  GuiTextureSizer(bg , 1280f, 800f);
  GuiTextureSizer(title , 1280f, 80f);
  GuiTextureSizer(bottomui , 1280f, 164f);
  GuiTextureSizer(shared , 88f, 80.3f);
  GuiTextureSizer(homeGui , 88f, 80.3f);
  GuiTextureSizer(moregame , 88f, 80.3f);
  GuiTextureSizer(replaygui , 88f, 80.3f);
  
  ShowScore();
  
  StartCoroutine(LoadAdBYTime());
 }
 
 IEnumerator LoadAdBYTime(){
  yield return new WaitForSeconds(0.45f);
  Call7seasGoogleAd("F" ,"Show");
 }
  
 void ShowScore(){
  messageText.text = "You Did Too Many Mistakes";
 }  
 
 void Update () 
 {
  ButtonClick();
 }
 
 void ButtonClick()
 {
  // Mouse-up clears any highlight set by the press branches below.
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
    // Loading.levelName is not set here, so the Loading scene uses whatever value it already
    // holds.
    Application.LoadLevel("Loading");
   }
     }
     
     // Share and more-games presses do not set clickTexture, so those buttons are never
     // highlighted.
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
  // Width and height scale by the window-to-reference ratio: 88×80.3 on a 2560×1600 window becomes
  // 176×160.6.
  guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height 
                * (textureHeight/ buildTexPageHeight));
 }
 
 private void Call7seasMoreGames(){
  // Nothing happens when no JalvaTecAdCaller object exists.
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
 
 private void Call7seasFBLogin(string type){
  if (GameObject.Find("JalvaTecAdCaller"))
  {
   GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasFBLogin(type);
  }
 }
  
}

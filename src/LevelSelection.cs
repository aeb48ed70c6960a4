/*
 * Draws a level picker with Unity's immediate-mode GUI for the mission in Main_Menu.missionNumber,
 * laid out in a fixed 1024x768 space that is scaled to the real screen. Each frame, OnGUI reads
 * the PlayerPrefs keys "Level_<mission>_<n>" to choose between an unlock button and a lock button
 * for levels 2 to 8. Pressing an unlocked button stores the level under "SelectLevel", may play a
 * click, starts the device spinner through Loader and loads the "Game" scene. Pressing a locked
 * button starts a WaitN coroutine that raises a flag for half a second, and OnGUI draws a hint
 * while it is raised. The back button goes through LevelBackGroundView to the mission's map scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelSelection : MonoBehaviour{
 
 /// <summary>
 /// Every Rect in this class is in this 1024x768 design space. OnGUI divides the screen size by
 /// these values to get the GUI scale.
 /// </summary>
 float originalWidth = 1024f;  // define here the original resolution
 float originalHeight = 768f; // you can modify these values
 Vector3 scale;
 
 Sound sound;
 
 public Texture bgTexture;
 public Texture selectTexture;
 public GUIStyle backButton;
public GUIStyle unlockLevel1;
 public GUIStyle unlockLevel2;
 public GUIStyle unlockLevel3;
 public GUIStyle unlockLevel4;
public GUIStyle unlockLevel5;
public GUIStyle unlockLevel6;
public GUIStyle unlockLevel7;
public GUIStyle unlockLevel8;
 public GUIStyle lockLevel;
 
 public AudioClip buttonSound;
 
 public GUIStyle textstyle;
 
 /// <summary>
 /// Each flag is set by its WaitN coroutine and read by OnGUI to show a hint. Level 1 has no flag
 /// because it never gets a lock button.
 /// </summary>
 public bool isLableShown2 = false;
public bool isLableShown3 = false;
 public bool isLableShown4 = false;
public bool isLableShown5 = false;
public bool isLableShown6 = false;
public bool isLableShown7 = false;
public bool isLableShown8 = false;
 
 /// <summary>
 /// These Inspector-set rectangles are in design coordinates, not pixels, because of the matrix
 /// that OnGUI applies.
 /// </summary>
 public Rect unlockLevelRect1;
 public Rect unlockLevelRect2;
 public Rect unlockLevelRect3;
 public Rect unlockLevelRect4;
 public Rect unlockLevelRect5;
 public Rect unlockLevelRect6;
 public Rect unlockLevelRect7;
 public Rect unlockLevelRect8;

 public Rect lockLevelRect2;
 public Rect lockLevelRect3;
 public Rect lockLevelRect4;
 public Rect lockLevelRect5;
 public Rect lockLevelRect6;
 public Rect lockLevelRect7;
 public Rect lockLevelRect8;
 
 
 /// <summary>
 /// Clears any earlier choice, so "SelectLevel" reads 0 until a level button here stores 1 to 8.
 /// </summary>
 public virtual void Start (){
 PlayerPrefs.SetInt("SelectLevel",0);
 }
 
 public virtual void OnGUI (){
// compute a scale value based on current width
 scale.x = Screen.width/originalWidth; // calculate hor scale
 scale.y = Screen.height/originalHeight; // calculate vert scale
 scale.z = 1;
 // save the original gui Matrix
 var svMat = GUI.matrix; // save current matrix
// substitute matrix - only scale is altered from standard
GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
  
 
 // Drawn at the design size, the background covers the whole screen once the scale matrix is
 // applied.
 GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight),bgTexture);
 // Level 1 is drawn with no unlock check, so it can always be chosen.
 if(GUI.Button(unlockLevelRect1, "", unlockLevel1)){
 PlayerPrefs.SetInt("SelectLevel",1);
  // "FX" equal to 0 means sound is on. A missing key also reads as 0, so the click plays by
  // default.
  if(PlayerPrefs.GetInt("FX") == 0){
  audio.PlayOneShot(buttonSound);
 }
 // The spinner is started before LoadLevel so it is visible while the "Game" scene loads.
 Loader();
 Application.LoadLevel("Game");
 } 
 // The key joins the mission and level numbers, for example mission 2, level 3 gives "Level_2_3".
 // Only a stored 1 shows the unlock button.
 if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_2") == 1){
 if(GUI.Button (unlockLevelRect2, "", unlockLevel2)){
 PlayerPrefs.SetInt("SelectLevel",2);
  if(PlayerPrefs.GetInt("FX") == 0){
  audio.PlayOneShot(buttonSound);
 }
 Loader();
 Application.LoadLevel("Game");
 }
 }
 if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_3") == 1){
 if(GUI.Button (unlockLevelRect3, "", unlockLevel3)){
 PlayerPrefs.SetInt("SelectLevel",3);
  if(PlayerPrefs.GetInt("FX") == 0){
  audio.PlayOneShot(buttonSound);
 }
 Loader();
 Application.LoadLevel("Game");
 }
 }
 if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_4") == 1){
 if(GUI.Button (unlockLevelRect4, "", unlockLevel4)){
 PlayerPrefs.SetInt("SelectLevel",4);
  if(PlayerPrefs.GetInt("FX") == 0){ 
 audio.PlayOneShot(buttonSound);
 }
 Loader();
 Application.LoadLevel("Game");
 }
 }
 if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_5") == 1){
 if(GUI.Button (unlockLevelRect5, "", unlockLevel5)){
 PlayerPrefs.SetInt("SelectLevel",5);
  if(PlayerPrefs.GetInt("FX") == 0){
  audio.PlayOneShot(buttonSound);
 }
 Loader();
 Application.LoadLevel("Game");
 }
 }
 if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_6") == 1){
 if(GUI.Button (unlockLevelRect6, "", unlockLevel6)){
 PlayerPrefs.SetInt("SelectLevel",6);
  if(PlayerPrefs.GetInt("FX") == 0){
  audio.PlayOneShot(buttonSound);
 }
 Loader();
 Application.LoadLevel("Game");
 }
 }
 if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_7") == 1){
 if(GUI.Button (unlockLevelRect7, "", unlockLevel7)){
 PlayerPrefs.SetInt("SelectLevel",7);
  if(PlayerPrefs.GetInt("FX") == 0){
  audio.PlayOneShot(buttonSound);
 }
 Loader();
 Application.LoadLevel("Game");
 }
 }
 if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_8") == 1){
 if(GUI.Button (unlockLevelRect8, "", unlockLevel8)){
 PlayerPrefs.SetInt("SelectLevel",8);
  if(PlayerPrefs.GetInt("FX") == 0){
  audio.PlayOneShot(buttonSound);
 }
 Loader();
 Application.LoadLevel("Game");
 }
 }
 // Lock buttons need the value to be exactly 0, which also covers a missing key. Any other value
 // shows neither button for that level.
 if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_2") == 0) {
 if(GUI.Button (lockLevelRect2, "", lockLevel)){
 StartCoroutine(Wait2());
 }
}
if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_3") == 0) {
 if(GUI.Button (lockLevelRect3, "", lockLevel)){
 StartCoroutine(Wait3());
 }
}
if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_4") == 0) {
 if(GUI.Button (lockLevelRect4, "", lockLevel)){
 StartCoroutine(Wait4());
 }
 }
if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_5") == 0) {
 if(GUI.Button (lockLevelRect5, "", lockLevel)){
 StartCoroutine(Wait5());
 }
 }
if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_6") == 0) {
 if(GUI.Button (lockLevelRect6, "", lockLevel)){
 StartCoroutine(Wait6());
 }
 }
if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_7") == 0) {
 if(GUI.Button (lockLevelRect7, "", lockLevel)){
 StartCoroutine(Wait7());
 }
 }
if(PlayerPrefs.GetInt("Level_" + Main_Menu.missionNumber + "_8") == 0) {
 if(GUI.Button (lockLevelRect8, "", lockLevel)){
 StartCoroutine(Wait8());
 }
 } 
 
 // Each hint is drawn at a fixed design position for its level, and only during that level's
 // half-second window.
 if(isLableShown2){
 GUI.Label (new Rect (210,380,90,98),"Clear Previous Levels!",textstyle);
 }
 if(isLableShown3){
 GUI.Label (new Rect (275,570,90,98),"Clear Previous Levels!",textstyle);
 }
 if(isLableShown4){
 GUI.Label (new Rect (340,160,90,98),"Clear Previous Levels!",textstyle);
 }
 if(isLableShown5){
 GUI.Label (new Rect (510,470,90,98),"Clear Previous Levels!",textstyle);
 }
 if(isLableShown6){
 GUI.Label (new Rect (590,160,90,98),"Clear Previous Levels!",textstyle);
 }
 if(isLableShown7){
 GUI.Label (new Rect (600,555,90,98),"Clear Previous Levels!",textstyle);
 }
  if(isLableShown8){
   GUI.Label (new Rect (600,170,90,98),"Clear Previous Levels!",textstyle);
 }
 
  
  // The back button sits in the lower left of the design space.
  if(GUI.Button(new Rect(10,620,124,95),"", backButton)){
  if(PlayerPrefs.GetInt("FX") == 0){
  audio.PlayOneShot(buttonSound);
 }
  	LevelBackGroundView();
  }
  
 // restore the original Matrix
 GUI.matrix = svMat; // restore previous matrix
 }
 
 
 /// <summary>
 /// Missions 1 to 8 load scenes M1 to M8. Any other number matches no case, so neither the spinner
 /// nor a scene load happens.
 /// </summary>
 public virtual void LevelBackGroundView(){
 
 int misNumber = Main_Menu.missionNumber;
 
 switch(misNumber){
 
 case 1:
 	Loader();
 	Application.LoadLevel("M1");
 break;
 
 case 2:
 	Loader();
 	Application.LoadLevel("M2");
 break;
 
 case 3:
 	Loader();
 	Application.LoadLevel("M3");
 break;
 
 case 4:
 	Loader();
 	Application.LoadLevel("M4");
 break;
 
case 5:
 	Loader();
 	Application.LoadLevel("M5");
 break;
 
 case 6:
 	Loader();
 	Application.LoadLevel("M6");
 break;
 
 case 7:
 	Loader();
 	Application.LoadLevel("M7");
 break;
 
 case 8:
 	Loader();
 	Application.LoadLevel("M8");
 break;
 }
 }
 
 /// <summary>
 /// Sets the large Android spinner style and starts the indicator, so it shows while the next scene
 /// loads.
 /// </summary>
 public virtual void Loader(){
 Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
 Handheld.StartActivityIndicator();
 }
 /// <summary>
 /// Raises the flag, waits 0.5 seconds of scaled game time, then lowers it. Quick repeated taps
 /// start overlapping coroutines, and an earlier one can lower the flag before a later one's wait
 /// ends.
 /// </summary>
 public virtual IEnumerator Wait2 (){
 isLableShown2 = true;
 yield return new WaitForSeconds (0.5f);
 
 isLableShown2 = false;
 }
 public virtual IEnumerator Wait3 (){
 isLableShown3 = true;
 yield return new WaitForSeconds (0.5f);
 
 isLableShown3 = false;
 }
 public virtual IEnumerator Wait4 (){
 isLableShown4 = true;
 yield return new WaitForSeconds (0.5f);
 
 isLableShown4 = false;
 }
 public virtual IEnumerator Wait5 (){
 isLableShown5 = true;
 yield return new WaitForSeconds (0.5f);
 
 isLableShown5 = false;
 }
 public virtual IEnumerator Wait6 (){
 isLableShown6 = true;
 yield return new WaitForSeconds (0.5f);
 
 isLableShown6 = false;
 }
 public virtual IEnumerator Wait7 (){
 isLableShown7 = true;
 yield return new WaitForSeconds (0.5f);
 
 isLableShown7 = false;
 }
 public virtual IEnumerator Wait8 (){
 isLableShown8 = true;
 yield return new WaitForSeconds (0.5f);
 
 isLableShown8 = false;
 }
}

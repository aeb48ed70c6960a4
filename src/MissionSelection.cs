/*
 * Runs the mission selection screen. Previous and next buttons move a browsing position
 * (Main_Menu.missionAlter, 1 to 8), and each step reloads the scene for the mission at that
 * position. A play button loads that mission's gameplay scene if it is unlocked. The position and
 * the mission number it maps to live in Main_Menu statics, so they survive those scene loads.
 * AlertMission maps position to mission, LockedAndUnlockedMissions gates play on a saved level
 * result, and Wait shows a two-second locked notice.
 */
using UnityEngine;
using System.Collections;

public class MissionSelection : MonoBehaviour {
  private float originalWidth = 1024f;
  private float originalHeight = 768f;
  private Vector3 scale;
  private Sound sound;
  public Texture selectTexture;
  public GUIStyle textstyle, lockedTexture;
  public Texture bgLockedLabel;
  public GUIStyle lockedLabel, backButton, next, previous, playLevel;
  private int missionLabel;
  public bool isLableShown;
  public AudioClip buttonSound;
  void Awake() {
    Destroy(GameObject.FindGameObjectWithTag("Sound"));
  }
  void Start() {
    // Copied once per scene load, so the description changes only when AlertMission loads a new
    // scene, not when missionAlter changes within the current one.
    missionLabel = Main_Menu.missionAlter;
  }
  void Update() {
  }
  void OnGUI() {
    scale.x = Screen.width / originalWidth; // calculate hor scale
    scale.y = Screen.height / originalHeight; // calculate vert scale 
    scale.z = 1;
    var svMat = GUI.matrix; // save current matrix
    // substitute matrix - only scale is altered from standard
    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

    // Centered title: x = (1024 - 506) / 2 = 259 in design units.
    GUI.DrawTexture(new Rect((originalWidth - 506) / 2, 75, 526, 75), selectTexture);
    // back button
    if (GUI.Button(new Rect(10, 620, 124, 95), "", backButton)) {
      if (PlayerPrefs.GetInt("FX") == 0)
        audio.PlayOneShot(buttonSound);
      Application.LoadLevel("mainmenu");
    }
    //previous button
    if (Main_Menu.missionAlter > 1)
      if (GUI.Button(new Rect(50, 310, 84, 104), "", previous) && Main_Menu.missionAlter > 0) {
        if (PlayerPrefs.GetInt("FX") == 0)
          audio.PlayOneShot(buttonSound);
        Loader();
        Main_Menu.missionAlter -= 1;
        AlertMission();
      }
    //next button
    if (Main_Menu.missionAlter < Main_Menu.TOTALMISSIONS)
      if (GUI.Button(new Rect(originalWidth - 150, 310, 84, 104), "", next) && Main_Menu.missionAlter > 0 && Main_Menu.missionAlter < Main_Menu.TOTALMISSIONS){
        if (PlayerPrefs.GetInt("FX") == 0)
          audio.PlayOneShot(buttonSound);
        Loader();
        Main_Menu.missionAlter += 1;
        AlertMission();
      }
    // Saved on every GUI pass, so Mission always holds the browsing position rather than the
    // mission number.
    PlayerPrefs.SetInt("Mission", Main_Menu.missionAlter);
    // select level texture
    if (missionLabel == 1)
      GUI.Label(new Rect(70, originalHeight/2 + 105, 800, 100), "Dangerous jungle, Enemy has occupied your \nforest valley base and guarding it closely.", textstyle);
    else if (missionLabel == 2)
      GUI.Label(new Rect(70, originalHeight / 2 + 105, 800, 100), "It's water now, Enemy attacking in boats.\nCan you defend it alone?", textstyle);
    else if (missionLabel == 3)
      GUI.Label(new Rect(70, originalHeight / 2 + 105, 800, 100), "Mountainous area base of enemy, beware enemy has\n dangerous guns and you are lone shooter.", textstyle);
    else if (missionLabel == 4)
      GUI.Label(new Rect(70, originalHeight / 2 + 105, 800, 100), "Water war continues. Enemy boats are spotted in lake,\nhitting them is more difficult.", textstyle);
    else if (missionLabel == 5)
      GUI.Label(new Rect(70, originalHeight / 2 + 105, 800, 100), "Jungle enemy camp, danger is more, storm is coming,\nrain already started.", textstyle);
    else if (missionLabel == 6)
      GUI.Label(new Rect(70, originalHeight / 2 + 105, 800, 100), "Clouds are every where, Enemy has encircled you in \nlake shoot them all to get out of this hell.", textstyle);
    else if (missionLabel == 7)
      GUI.Label(new Rect(70, originalHeight / 2 + 105, 800, 100), "Enemy has occupied you in desert fortress,\nshoot the guards to free it.", textstyle);
    else if (missionLabel == 8)
      GUI.Label(new Rect(70, originalHeight / 2 + 105, 800, 100), "Enemy has encircled you in lake in heavy storm,\nshoot them all to get out of this hell.", textstyle);
    LockedAndUnlockedMissions();

    if (isLableShown) { // alert lable
      // Centered in the 1024x768 design space at (237, 309).
      GUI.DrawTexture(new Rect((originalWidth - 550) / 2, (originalHeight - 150) / 2, 550, 150), bgLockedLabel);
      GUI.Label(new Rect((originalWidth - 550) / 2, (originalHeight - 150) / 2, 550, 150), "Clear Previous Mission!", lockedLabel);
    }
    GUI.matrix = svMat;
  }
  /// <summary>
  /// Mission 1 is always playable. Mission n needs a nonzero Level_k_5 (TOTAL_LEVELS is 5), where k
  /// is the mission just before n in the browsing order 1, 5, 2, 6, 3, 7, 4, 8. For example,
  /// mission 6 at position 4 checks Level_2_5, because mission 2 sits at position 3. A key never
  /// saved reads as 0 and stays locked. A missionNumber outside 1 to 8 draws no play button.
  /// </summary>
  public virtual void LockedAndUnlockedMissions() {
    var missionNumber = Main_Menu.missionNumber;
    if (missionNumber == 1) {
      if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", playLevel)) {
        if (PlayerPrefs.GetInt("FX") == 0)
          audio.PlayOneShot(buttonSound);
        LevelLoadOfSelectedMission();
      }
    } else if (missionNumber == 2) {
      if (PlayerPrefs.GetInt("Level_5_" + Main_Menu.TOTAL_LEVELS) == 0) {
        // A press on the locked button only starts the notice coroutine. Overlapping presses each
        // run their own coroutine, and the first to finish hides the notice.
        if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", lockedTexture))
          StartCoroutine(Wait());
      } else if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", playLevel)) {
        if (PlayerPrefs.GetInt("FX") == 0)
          audio.PlayOneShot(buttonSound);
        LevelLoadOfSelectedMission();
      }
    } else if (missionNumber == 3) {
      if (PlayerPrefs.GetInt("Level_6_" + Main_Menu.TOTAL_LEVELS) == 0) {
        if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", lockedTexture))
          StartCoroutine(Wait());
      } else if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", playLevel)) {
        if (PlayerPrefs.GetInt("FX") == 0)
          audio.PlayOneShot(buttonSound);
        LevelLoadOfSelectedMission();
      }
    } else if (missionNumber == 4) {
      if (PlayerPrefs.GetInt("Level_7_" + Main_Menu.TOTAL_LEVELS) == 0) {
        if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", lockedTexture))
          StartCoroutine(Wait());
      } else if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", playLevel)) {
        if (PlayerPrefs.GetInt("FX") == 0)
          audio.PlayOneShot(buttonSound);
        LevelLoadOfSelectedMission();
      }
    } else if (missionNumber == 5) {
      if (PlayerPrefs.GetInt("Level_1_" + Main_Menu.TOTAL_LEVELS) == 0) {
        if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", lockedTexture))
          StartCoroutine(Wait());
      } else if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", playLevel)) {
        if (PlayerPrefs.GetInt("FX") == 0)
          audio.PlayOneShot(buttonSound);
        LevelLoadOfSelectedMission();
      }
    } else if (missionNumber == 6) {
      if (PlayerPrefs.GetInt("Level_2_" + Main_Menu.TOTAL_LEVELS) == 0) {
        if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", lockedTexture))
          StartCoroutine(Wait());
      } else if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", playLevel)) {
        if (PlayerPrefs.GetInt("FX") == 0)
          audio.PlayOneShot(buttonSound);
        LevelLoadOfSelectedMission();
      }
    } else if (missionNumber == 7) {
      if (PlayerPrefs.GetInt("Level_3_" + Main_Menu.TOTAL_LEVELS) == 0) {
        if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", lockedTexture))
          StartCoroutine(Wait());
      } else if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", playLevel)) {
        if (PlayerPrefs.GetInt("FX") == 0)
          audio.PlayOneShot(buttonSound);
        LevelLoadOfSelectedMission();
      }
    } else if (missionNumber == 8) {
      if (PlayerPrefs.GetInt("Level_4_" + Main_Menu.TOTAL_LEVELS) == 0) {
        if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", lockedTexture))
          StartCoroutine(Wait());
      }
      else if (GUI.Button(new Rect(originalWidth - 210, 590, 135, 140), "", playLevel)) {
        if (PlayerPrefs.GetInt("FX") == 0)
          audio.PlayOneShot(buttonSound);
        LevelLoadOfSelectedMission();
      }
    }
  }
  public virtual void LevelLoadOfSelectedMission() {
    // Stored so the gameplay scene can read it; SkyBoxChange picks sky and fog from this value.
    // Scenes are named L plus the mission number, so mission 6 loads L6.
    PlayerPrefs.SetInt("SelectMission", Main_Menu.missionNumber);
    Loader();
    Application.LoadLevel("L" + Main_Menu.missionNumber);
  }
  public virtual void Loader() {
    // Starts the large handheld activity indicator ahead of a scene load.
    Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
    Handheld.StartActivityIndicator();
  }
  /// <summary>
  /// Maps the browsing position to a mission number and loads that mission's selection scene.
  /// Positions 1 to 8 give missions 1, 5, 2, 6, 3, 7, 4, 8, so position 2 loads M5. Any other
  /// position leaves missionNumber unchanged and loads nothing.
  /// </summary>
  public virtual void AlertMission() {
    if (Main_Menu.missionAlter == 1) {
      Main_Menu.missionNumber = 1;
      Application.LoadLevel("M" + Main_Menu.missionNumber);
    }
    else if (Main_Menu.missionAlter == 2) {
      Main_Menu.missionNumber = 5;
      Application.LoadLevel("M" + Main_Menu.missionNumber);
    }
    else if (Main_Menu.missionAlter == 3) {
      Main_Menu.missionNumber = 2;
      Application.LoadLevel("M" + Main_Menu.missionNumber);
    }
    else if (Main_Menu.missionAlter == 4) {
      Main_Menu.missionNumber = 6;
      Application.LoadLevel("M" + Main_Menu.missionNumber);
    }
    else if (Main_Menu.missionAlter == 5) {
      Main_Menu.missionNumber = 3;
      Application.LoadLevel("M" + Main_Menu.missionNumber);
    }
    else if (Main_Menu.missionAlter == 6) {
      Main_Menu.missionNumber = 7;
      Application.LoadLevel("M" + Main_Menu.missionNumber);
    }
    else if (Main_Menu.missionAlter == 7) {
      Main_Menu.missionNumber = 4;
      Application.LoadLevel("M" + Main_Menu.missionNumber);
    }
    else if (Main_Menu.missionAlter == 8) {
      Main_Menu.missionNumber = 8;
      Application.LoadLevel("M" + Main_Menu.missionNumber);
    }
  }
  /// <summary>
  /// Holds the locked notice for two seconds of scaled time. OnGUI reads isLableShown on each pass
  /// to decide whether to draw it.
  /// </summary>
  public virtual IEnumerator Wait() {
    isLableShown = true;
    yield return new WaitForSeconds(2);
    isLableShown = false;
  }
} // class

/*
 * Draws the title screen with immediate-mode GUI in a fixed 1024x768 design space scaled to the
 * real screen, and sends button presses to scene loads, store pages, an exit dialog and a settings
 * panel. Start resets the shared static mission counters and the PlayerPrefs selections that the
 * mission screen reads later, and caches the Sound object that button presses message. The isExit
 * and isSetting flags keep the two panels open across OnGUI passes.
 */
using UnityEngine;

public class Main_Menu : MonoBehaviour {
  private float originalWidth = 1024f;
  private float originalHeight = 768f;
  private Vector3 scale;

  public Texture2D bg;
  public GUIStyle playStyle, musicOnStyle, musicOffStyle, soundOnStyle, soundOffStyle, rateStyle, moreStyle, exitStyle;
  public GUIStyle closeExitBg, btnGameExit, btnOption, btnExitOptionBg;
  public Texture2D optionBg, exitBg, logo;
  private Sound sound;
  public bool isExit, isSetting;
  [HideInInspector]
  public static int missionNumber, TOTALMISSIONS, TOTAL_LEVELS;
  [HideInInspector]
  public static int missionAlter = 1;
  public Rect bgRect, logoRect,
              playButtonRect, btnstyleExitRect, ExitBgTextureRect, closeExitBgRect,
              btnGameExitRect, btnOptionRect, optionBgRect, musicOnStyleRect,
              musicOffStyleRect, soundOnStyleRect, soundOffStyleRect, btnExitOptionBgRect,
              rateStyleRect, moreStyleRect;
  public int setPref;
  private int playAnim, soundAnim, musicAnim, rateAnim, moreAnim;
  public AudioClip heliCoper;

  void Awake() {
    // A stored Music value of 0, which is also what an unsaved key reads as, plays the clip once
    // at load.
    if (PlayerPrefs.GetInt("Music") == 0)
      audio.PlayOneShot(heliCoper);
  }
  void Start() {
    // Resets browsing to the first position, and SelectMission 1 is the value SkyBoxChange later
    // reads to pick the sky.
    missionAlter = 1;
    missionNumber = 1;
    PlayerPrefs.SetInt("SelectMission", missionNumber);
    TOTALMISSIONS = 8;
    TOTAL_LEVELS = 5;
    // Cached once, and each press messages it, so a Sound component must exist in the scene.
    sound = (Sound)FindObjectOfType(typeof(Sound));
    PlayerPrefs.SetInt("SelectLevel", 0);
  }
  void Update() {
    ButtonsAnimation();
    if (Input.GetKeyDown(KeyCode.Escape) )
      Application.Quit();
  }
  void OnGUI() {
    // Example: on a 2048x1536 screen the scale is (2,2), so a rect at (100,50) in design units is
    // drawn at (200,100) pixels.
    scale.x = Screen.width / originalWidth; // calculate hor scale
    scale.y = Screen.height / originalHeight; // calculate vert scale 
    scale.z = 1;
    var svMat = GUI.matrix; // save current matrix
    // substitute matrix - only scale is altered from standard
    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

    GUI.DrawTexture(bgRect, bg);
    GUI.DrawTexture(logoRect, logo);

    // Loads M1, the selection scene for mission 1.
    if (GUI.Button(playButtonRect, "", playStyle)) {
      sound.SendMessage("Play_FxSound");
      Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
      Handheld.StartActivityIndicator();
      Application.LoadLevel("M1");
    }

    if (GUI.Button(moreStyleRect, "", moreStyle)) {
      sound.SendMessage("Play_FxSound");
      Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
    }

    if (GUI.Button(rateStyleRect, "", rateStyle)) {
      sound.SendMessage("Play_FxSound");
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }

    // GUI.Button is evaluated first, so the button is always drawn, but a press while the dialog
    // is open does nothing, so the interstitial is requested once per opening.
    if (GUI.Button(btnstyleExitRect, "", exitStyle) && !isExit) {
      isExit = true;
      GameObject.FindGameObjectWithTag("ads").SendMessage("show_admob_interstitial");
    }
    if (isExit) {
      GUI.DrawTexture(ExitBgTextureRect, exitBg);
      if (GUI.Button(btnGameExitRect, "", btnGameExit))
        Application.Quit();
      if (GUI.Button(closeExitBgRect, "", closeExitBg))
        isExit = false;
    }

    if (GUI.Button(btnOptionRect, "", btnOption) && !isSetting)
      isSetting = true;

    //---- setting window--------
    if (isSetting) {
      GUI.DrawTexture(optionBgRect, optionBg);

      // Music Off//
      if (PlayerPrefs.GetInt("Music") == 1 && GUI.Button(musicOffStyleRect, "", musicOffStyle)) {
        PlayerPrefs.SetInt("Music", 0);
        sound.SendMessage("Set_BackGround");
        sound.SendMessage("Play_FxSound"); // sound
      }
      // Music On //
      if (PlayerPrefs.GetInt("Music") == 0 && GUI.Button(musicOnStyleRect, "", musicOnStyle)) {
        audio.Stop();
        PlayerPrefs.SetInt("Music", 1);
        sound.SendMessage("Stop_Background");
        sound.SendMessage("Play_FxSound"); // sound
      }

      // Sound Off
      if (PlayerPrefs.GetInt("FX") == 1 && GUI.Button(soundOffStyleRect, "", soundOffStyle)) {
        PlayerPrefs.SetInt("FX", 0);
        sound.SendMessage("Play_FxSound"); // sound
      }
      // Sound On
      if (PlayerPrefs.GetInt("FX") == 0 && GUI.Button(soundOnStyleRect, "", soundOnStyle))
        PlayerPrefs.SetInt("FX", 1);

      if (GUI.Button(btnExitOptionBgRect, "", btnExitOptionBg))
        isSetting = false;

    }// setting window ---
    GUI.matrix = svMat;
  }

  /// <summary>
  /// Writes setPref to the keys Level_1_2 through Level_8_8, 56 keys in all, and leaves the
  /// Level_x_1 keys untouched.
  /// </summary>
  public virtual void SetPreferences(int setPref) {
    for (var x = 1; x <= 8; x++) {
      PlayerPrefs.SetInt("Level_" + x + "_2", setPref);
      PlayerPrefs.SetInt("Level_" + x + "_3", setPref);
      PlayerPrefs.SetInt("Level_" + x + "_4", setPref);
      PlayerPrefs.SetInt("Level_" + x + "_5", setPref);
      PlayerPrefs.SetInt("Level_" + x + "_6", setPref);
      PlayerPrefs.SetInt("Level_" + x + "_7", setPref);
      PlayerPrefs.SetInt("Level_" + x + "_8", setPref);
    }
  }

  /// <summary>
  /// Staggered counters. Play rises at 800 units per second, and each later counter starts only
  /// once the one before it holds exactly 350, then rises at 1400. A step can overshoot (340 + 13 =
  /// 353), and the else branch clamps it to 350 on the next frame. The int cast drops fractions, so
  /// at 60 fps play gains 13 per frame, not 13.3.
  /// </summary>
  public virtual void ButtonsAnimation() {
    if (playAnim < 350)
      playAnim = (int)(playAnim + (800 * Time.deltaTime));
    else
      playAnim = 350;

    if (playAnim == 350)
      if (musicAnim < 350)
        musicAnim = (int)(musicAnim + (1400 * Time.deltaTime));
      else
        musicAnim = 350;

    if (musicAnim == 350)
      if (soundAnim < 350)
        soundAnim = (int)(soundAnim + (1400 * Time.deltaTime));
      else
        soundAnim = 350;

    if (soundAnim == 350)
      if (moreAnim < 350)
        moreAnim = (int)(moreAnim + (1400 * Time.deltaTime));
      else
        moreAnim = 350;
    if (moreAnim == 350)
      if (rateAnim < 350)
        rateAnim = (int)(rateAnim + (1400 * Time.deltaTime));
      else
        rateAnim = 350;
  }
} // class

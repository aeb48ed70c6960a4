/*
 * Pauses the game with a full-screen overlay whose three buttons each restore time, then load
 * scene 0, reload scene 1 or hide the overlay. Everything is laid out in a 1280x800 space that
 * AutoResize scales to the real screen.
 */
using UnityEngine;
[System.Serializable]
public class pausemenu : MonoBehaviour{
	public Texture Background,btnResume,btnRestart,btnMenu,Back;
	public GUISkin guiSkin;
	public int Swidth = 1280,Sheight = 800;
	public int SoundsPlayStatus;
	public AudioClip clip;
	public GUIStyle[] custom;
	public GUIStyle resumestyle;
	public void Awake(){
		Background = Resources.Load("Popup2")as Texture;
		Back  = Resources.Load("Popup")as Texture;
		btnMenu = Resources.Load("Menu")as Texture;
		btnResume = Resources.Load("Resume") as Texture;
		btnRestart = Resources.Load("Restart") as Texture;
		// A stored FX value of 0 enables click sounds.
		SoundsPlayStatus = PlayerPrefs.GetInt("FX");
	}
	public void Start(){
		// Start runs once per object, so re-enabling it later does not re-pause.
		Time.timeScale = 0;
	}
	public void playClickAudio(){
		if(SoundsPlayStatus==0){
			AudioSource.PlayClipAtPoint(clip,new Vector3(5,1,2));
		}
	}

	public void OnGUI(){
		AutoResize(Swidth,Sheight);
		GUI.depth = 80;
		GUI.DrawTexture(new Rect(0,0,1280,800),Background);
		GUI.BeginGroup(new Rect(0,0,Swidth,Sheight));

		if(GUI.Button(new Rect(Swidth/2 + 125, Sheight/2-Back.height/20,250,100),"",guiSkin.GetStyle("Menu"))){
			// Time must be restored before loading, or the next scene starts frozen.
			Time.timeScale = 1;
			Application.LoadLevel(0);
		}


		if(GUI.Button(new Rect(Swidth/2 - 125, Sheight/2-Back.height/20,250,100),"",guiSkin.GetStyle("restart"))){
			Time.timeScale = 1;
			Application.LoadLevel(1);
		}

		if(GUI.Button(new Rect(Swidth/2 - 375 , Sheight/2-Back.height/20,250,100),"",guiSkin.GetStyle("Resume"))){
			Time.timeScale = 1;
			this.gameObject.SetActive(false);

		}
		
		GUI.EndGroup();
	}
	public static void AutoResize (int screenWidth, int screenHeight){
		// Example: on 1920x1200 the ratio is 1.5 each way, so a 250-wide button draws 375 wide.
		Vector2 resizeRatio = new Vector2(Screen.width / (float)screenWidth, Screen.height/ (float)screenHeight);
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero ,Quaternion.identity,new Vector3(resizeRatio.x,resizeRatio.y,1 ));
	}
	
	public void Update (){
		
	}
}

/*
 * Keeps one audio object alive across scene loads, playing looping background music and a one-shot
 * button sound through two AudioSources it adds to itself; a PlayerPrefs flag of 0 means that
 * sound is on.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound : MonoBehaviour
{
	[NonSerialized]
	private static Sound instance;

	private float originalWidth = 1024f;

	private float originalHeight = 768f;

	private Vector3 scale;

	public AudioClip backGround_Music;

	public AudioClip button_Sound;

	private AudioSource backGround;

	private AudioSource button;

	public static Sound GetInstance()
	{
		return instance;
	}

	public virtual void Awake()
	{
		// A later copy destroys its own object, so the first instance stays the one GetInstance
		// returns.
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
		}
		else
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}

	public virtual void Start()
	{
		Set_BackGround();
		Set_Audio();
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Sets and Plays background music.
	/// </summary>
	public virtual void Set_BackGround()
	{
		// Music 0 creates the source, and BackSound 0 also starts playback, so music can be loaded
		// but silent.
		if (PlayerPrefs.GetInt("Music") == 0)
		{
			backGround = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
			backGround.loop = true;
			backGround.clip = backGround_Music;
			backGround.volume = 1f;
			if (PlayerPrefs.GetInt("BackSound") == 0)
			{
				backGround.Play();
			}
		}
	}

	public virtual void OnGUI()
	{
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		// The scaled matrix is put back at once, so no GUI drawn here uses it.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.matrix = matrix;
	}

	/// <summary>
	/// Plays the background music.
	/// </summary>
	public virtual void Play_BackGround()
	{
		backGround.Play();
	}

	/// <summary>
	/// Stop the background music.
	/// </summary>
	public virtual void Stop_Background()
	{
		backGround.Stop();
	}

	/// <summary>
	/// Sets the (Audio) Sound Effects for Buttons.
	/// </summary>
	public virtual void Set_Audio()
	{
		button = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		button.loop = false;
		button.clip = button_Sound;
		button.volume = 1f;
	}

	/// <summary>
	/// Plays the button sound effect.
	/// </summary>
	public virtual void Play_FxSound()
	{
		// FX 0 enables the click; it plays through the source that Set_Audio creates in Start.
		if (PlayerPrefs.GetInt("FX") == 0)
		{
			button.Play();
		}
	}

	public virtual void Main()
	{
	}
}

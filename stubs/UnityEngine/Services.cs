// Stand-in for the game engine's services (UnityEngine): time, stored preferences, input, screen,
// application, device, render settings, resources, debug output, animation and sound. What a person
// would see or hear is logged as one line; nothing is played or shown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public struct Touch
	{
	}

	/// <summary>Keys and buttons fed by the host for one frame; no touches.</summary>
	public static class Input
	{
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static HashSet<string> buttons = new HashSet<string>();
		public static bool multiTouchEnabled;
		public static Touch[] touches => new Touch[0];

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static bool GetButtonDown(string buttonName) => buttons.Contains(buttonName);
		public static void Press(KeyCode key) => keys.Add(key);
		public static void Press(string buttonName) => buttons.Add(buttonName);

		internal static void Clear()
		{
			keys.Clear();
			buttons.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads at the end of the frame, through the host's loader.</summary>
		public static void LoadLevel(string name) => Engine.levelToLoad = name;
		public static void LoadLevel(int index) => LoadLevel(Engine.Levels[index]);
		public static void Quit() => Engine.Log("[app] quit");
		public static void OpenURL(string url) => Engine.Log("[app] open " + url);
	}

	public enum AndroidActivityIndicatorStyle
	{
		DontShow = -1,
		Large = 0
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) => style = value;
		public static void StartActivityIndicator() => Engine.Log("[indicator] start " + style);
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static bool fog;
	}

	public static class Resources
	{
		/// <summary>The texture Resources/name.png beside the program, its size read from the file; null when there is none.</summary>
		public static Object Load(string path)
		{
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
				return null;
			var png = File.ReadAllBytes(file);
			int Read(int at) => png[at] << 24 | png[at + 1] << 16 | png[at + 2] << 8 | png[at + 3];
			return new Texture2D { name = path, width = Read(16), height = Read(20) };
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(message?.ToString());
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AnimationState
	{
		public float speed = 1;
		public bool enabled;
	}

	/// <summary>Playing a state stops the others.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();

		public void Play(string name)
		{
			foreach (var s in states.Values)
				s.enabled = false;
			this[name].enabled = true;
		}

		public bool IsPlaying(string name) => states.TryGetValue(name, out var s) && s.enabled;
		/// <summary>The state playing, for a host; null when none is.</summary>
		public string playing => states.FirstOrDefault(p => p.Value.enabled).Key;
		internal override void Cloned() => states = new Dictionary<string, AnimationState>();
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		static string Named(AudioClip c) => c?.name ?? "no clip";

		public void Play()
		{
			isPlaying = true;
			Engine.Log("[sound] play " + Named(clip) + (loop ? " looping" : "") + " on " + gameObject.name);
		}

		public void Stop()
		{
			isPlaying = false;
			Engine.Log("[sound] stop " + Named(clip) + " on " + gameObject.name);
		}

		public void PlayOneShot(AudioClip clip) => Engine.Log("[sound] play " + Named(clip) + " on " + gameObject.name);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Log("[sound] play " + Named(clip) + " at " + position);
	}
}

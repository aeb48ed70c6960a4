// The example host: does the engine's part for the game's scripts. It loads the main menu, runs a
// frame, then reads one command a line from standard input and prints what happens.
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Object = UnityEngine.Object;

// Echo prints every Engine.Log line as soon as it is logged, so the lines a command causes appear
// right after the command is read.
Engine.Echo = true;
Host.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
	try
	{
		Host.Run(line);
	}
	catch (Exception e)
	{
		// A bad argument, number, key name or object name prints its message after "? " and the
		// loop goes on; an exception thrown inside a script method during a frame is logged by the
		// engine instead and never reaches here.
		Console.WriteLine("? " + e.Message);
	}
}

public static class Host
{
	/// <summary>Builds the level list, loads the main menu and runs a frame.</summary>
	public static void Start()
	{
		Engine.Levels = Scenes.Levels;
		// Loader must be set before Load, because loading a level calls it to build the scene; the
		// Frame that follows gives the new scripts their first Start and Update.
		Engine.Loader = Scenes.Build;
		Engine.Load("mainmenu");
		Engine.Frame();
	}

	/// <summary>Runs one typed command.</summary>
	public static void Run(string line)
	{
		// A blank or all-space line splits into no words and is skipped without output.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length > 0)
			Run(words[0], words.Skip(1).ToArray());
	}

	/// <summary>
	/// Only live objects are searched, so prefabs and inactive or destroyed objects are not found;
	/// with duplicate names the first in the scene list wins.
	/// </summary>
	static GameObject Named(string name) =>
		Engine.Scene.FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no active object named " + name);

	static void Run(string command, string[] args)
	{
		switch (command)
		{
			case "frames":
				for (int i = int.Parse(args[0]); i > 0; i--)
					Engine.Frame();
				break;
			case "click":
				// The tap is held only until the next OnGUI pass, so a frame must follow; a tap
				// that hits no Button is dropped when that frame ends.
				Engine.Tap(float.Parse(args[0]), float.Parse(args[1]));
				Engine.Frame();
				break;
			case "key":
				Input.Press(Enum.Parse<KeyCode>(args[0]));
				Engine.Frame();
				break;
			case "fire":
				// The bullet starts at the Player-tagged object and faces the target, so its
				// first-frame raycast runs along that line; Fire1 is the button FPSInputController
				// watches to raise the attack flag.
				var target = Named(args[0]).transform.position;
				var gun = GameObject.FindGameObjectWithTag("Player").transform.position;
				var bullet = new GameObject("Bullet");
				bullet.transform.position = gun;
				bullet.transform.rotation = Quaternion.LookRotation(target - gun);
				bullet.AddComponent<AS_Bullet>();
				Input.Press("Fire1");
				Engine.Frame();
				break;
			case "pause":
				Object.Instantiate(Scenes.PauseMenu, Vector3.zero, Quaternion.identity);
				Engine.Frame();
				break;
			case "send":
				Named(args[0]).SendMessage(args[1], args.Length > 2 ? int.Parse(args[2]) : null);
				break;
			case "buy":
				InterstitialAd.Current.Purchase(args[0]);
				break;
			case "show":
				foreach (var (kind, rect, what) in Engine.Drawn)
					Console.WriteLine($"{kind} {rect} {what?.Replace("\n", "\\n")}");
				break;
			case "objects":
				foreach (var g in Engine.Scene)
					Console.WriteLine($"{g.name} [{g.tag}] {g.transform.position} facing {g.transform.forward} " +
						(g.animation?.playing is string clip ? "playing " + clip + " " : "") + string.Join(" ", g.GetComponents<MonoBehaviour>().Where(b => b.enabled).Select(b => b.GetType().Name)));
				break;
			case "pref":
				Console.WriteLine(PlayerPrefs.GetInt(args[0]));
				break;
			case "status":
				Console.WriteLine($"level {Application.loadedLevelName}, time scale {Time.timeScale}, health {FPSInputController.health}, " +
					$"score {FPSInputController.score}, attack {FPSInputController.enemiesStartAttack}, " +
					$"sky {(RenderSettings.skybox ? RenderSettings.skybox.name : "none")}, fog {RenderSettings.fog}, multi-touch {Input.multiTouchEnabled}");
				break;
			default:
				Console.WriteLine("? commands: frames N, click X Y, key NAME, fire NAME, pause, send NAME METHOD [N], buy SKU, show, objects, pref KEY, status");
				break;
		}
	}
}

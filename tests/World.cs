// Each test starts from a clean engine and fresh game statics, with the example's scenes and host.
using System;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World
{
	static readonly Func<string, bool> unpaid = Billing.Pays;
	// The game's static fields as they were before any test ran.
	static readonly (FieldInfo, object)[] pristine = typeof(Main_Menu).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

	protected World()
	{
		Engine.Reset();
		Billing.Pays = unpaid;
		UnityEngine.Random.seed = 7;
		foreach (var (field, value) in pristine)
			field.SetValue(null, value);
		Engine.Levels = Scenes.Levels;
		Engine.Loader = Scenes.Build;
	}

	protected static void Frames(int count)
	{
		while (count-- > 0)
			Engine.Frame();
	}

	protected static void Load(string level)
	{
		Engine.Load(level);
		Frames(1);
	}

	/// <summary>Taps the middle of the first button drawn with that style, then runs the tap's frame and one more.</summary>
	protected static void Tap(string style)
	{
		var button = Engine.Drawn.First(d => d.kind == "Button" && d.what == style).rect;
		Engine.Tap(button.x + button.width / 2, button.y + button.height / 2);
		Frames(2);
	}

	protected static bool Drawn(string what) => Engine.Drawn.Any(d => d.what == what);
	protected static int Logged(string text) => Engine.Lines.Count(l => l.Contains(text));
	protected static GameObject Named(string name) => Engine.Scene.FirstOrDefault(g => g.name == name);
	protected static Vector3 At(string name) => Named(name).transform.position;
	protected static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

	/// <summary>The level with no mission selected, so that Level_Handler spawns nobody, and no stairs soldier.</summary>
	protected static void EmptyLevel()
	{
		Load("Game");
		Object.Destroy(Named("Marine_Troop_gunStrairs"));
		Frames(1);
	}

	/// <summary>A soldier from the level's prefab, placed as Level_Handler places them.</summary>
	protected static GameObject Spawn(string prefab, float x, float z)
	{
		EmptyLevel();
		Object.Instantiate(Scenes.Soldier(prefab), new Vector3(x, 0, z), Quaternion.identity);
		Frames(1);
		return Named(prefab + "(Clone)");
	}

	/// <summary>The player's first shot, at the wall.</summary>
	protected static void Alert() => Host.Run("fire Wall");
	protected static float Health => FPSInputController.health;
}

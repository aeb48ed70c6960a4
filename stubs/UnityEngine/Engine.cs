// Stand-in for the game engine's player loop (UnityEngine): runs frames, script messages,
// coroutines, contacts, the OnGUI pass, destroys and level loads, and keeps the log of what a
// person would see or hear. A host drives it; it is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(Object target, float at)> destroys = new List<(Object, float)>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		static int frame;
		internal static string levelToLoad;
		internal static Vector2? tap;

		/// <summary>Every line logged since the last reset.</summary>
		public static List<string> Lines = new List<string>();
		/// <summary>Writes each logged line to the console too.</summary>
		public static bool Echo;
		/// <summary>The host's level list, for Application.LoadLevel(int).</summary>
		public static string[] Levels = new string[0];
		/// <summary>The host's loader: builds the named scene.</summary>
		public static Action<string> Loader;
		/// <summary>What the last OnGUI pass drew: kind, screen rectangle, text or style or texture name.</summary>
		public static List<(string kind, Rect rect, string what)> Drawn = new List<(string, Rect, string)>();

		/// <summary>The scene's active objects.</summary>
		public static IEnumerable<GameObject> Scene => objects.Where(Live).ToList();

		public static void Log(string line)
		{
			Lines.Add(line);
			if (Echo)
				Console.WriteLine(line);
		}

		public static void Reset()
		{
			foreach (var g in objects.ToList())
				DestroyNow(g);
			destroys.Clear();
			routines.Clear();
			touching.Clear();
			Lines.Clear();
			Drawn.Clear();
			levelToLoad = null;
			tap = null;
			Application.loadedLevelName = null;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
			Input.Clear();
			Input.multiTouchEnabled = RenderSettings.fog = false;
			RenderSettings.skybox = null;
		}

		/// <summary>Keeps an object out of the scene: it never runs and is never found, but can be instantiated.</summary>
		public static void Prefab(GameObject g) => g.prefab = true;

		/// <summary>Loads a level at once, as at start-up.</summary>
		public static void Load(string level)
		{
			Application.LoadLevel(level);
			LoadRequested();
		}

		/// <summary>A tap at a screen point, delivered in the next OnGUI pass.</summary>
		public static void Tap(float x, float y) => tap = new Vector2(x, y);

		public static void Frame(float seconds = 0.02f)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var scripts = Scripts();
			foreach (var b in scripts)
				if (Runs(b) && !b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (var b in scripts)
				if (Runs(b))
					Call(b, "Update");
			foreach (var agent in Scene.SelectMany(g => g.GetComponents<NavMeshAgent>()))
				agent.Move(Time.deltaTime);
			Contacts();
			foreach (var r in routines.ToList())
				if (!Alive(r.owner))
					routines.Remove(r);
				else if (r.frame < frame && Time.time >= r.until)
					Step(r);
			Drawn.Clear();
			foreach (var b in Scripts())
				if (Runs(b))
				{
					GUI.matrix = Matrix4x4.identity;
					Call(b, "OnGUI");
				}
			tap = null;
			Input.Clear();
			DestroyDue();
			LoadRequested();
		}

		static bool Live(GameObject g) => !g.destroyed && !g.InPrefab && g.ActiveInHierarchy;
		static bool Alive(MonoBehaviour b) => !b.destroyed && Live(b.gameObject);
		static bool Runs(MonoBehaviour b) => b.enabled && Alive(b);
		static List<MonoBehaviour> Scripts() => Scene.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();

		internal static void Wake(GameObject g)
		{
			if (!Live(g))
				return;
			foreach (var b in g.GetComponents<MonoBehaviour>().Where(b => !b.awoken))
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			foreach (var child in g.transform.children.ToList())
				Wake(child.gameObject);
		}

		static void Call(MonoBehaviour b, string method) => Invoke(b, Find(b, method), null);

		static MethodInfo Find(MonoBehaviour b, string method)
		{
			for (var type = b.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				var found = type.GetMethod(method, Members | BindingFlags.DeclaredOnly);
				if (found != null)
					return found;
			}
			return null;
		}

		// A script's exception is logged and the frame goes on, as in the engine.
		static void Invoke(MonoBehaviour b, MethodInfo method, object[] args)
		{
			if (method == null || b.destroyed)
				return;
			try
			{
				method.Invoke(b, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Log("[error] " + b.GetType().Name + "." + method.Name + ": " + e.InnerException);
			}
		}

		internal static void Message(GameObject g, string method, object value, bool required)
		{
			var found = g.GetComponents<MonoBehaviour>().Select(b => (b, m: Find(b, method))).Where(p => p.m != null).ToList();
			if (found.Count == 0 && required)
				Log("[error] SendMessage " + method + " has no receiver on " + g.name);
			foreach (var (b, m) in found)
				Invoke(b, m, new[] { value });
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float until;
			public int frame;
		}

		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			if (!r.steps.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			r.frame = frame;
			r.until = Time.time + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		// Where an object with a Rigidbody starts to overlap another collider, both are told.
		static void Contacts()
		{
			var colliders = Scene.SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToList();
			foreach (var body in colliders.Where(c => c.rigidbody).ToList())
				foreach (var other in colliders.Where(c => c.gameObject != body.gameObject))
				{
					var pair = (body.gameObject, other.gameObject);
					if (!body.Overlaps(other))
						touching.Remove(pair);
					else if (touching.Add(pair))
					{
						Message(body.gameObject, "OnCollisionEnter", new Collision { collider = other }, false);
						Message(other.gameObject, "OnCollisionEnter", new Collision { collider = body }, false);
					}
				}
		}

		static void DestroyDue()
		{
			var due = destroys.Where(d => d.at <= Time.time).ToList();
			destroys.RemoveAll(due.Contains);
			foreach (var d in due)
				DestroyNow(d.target);
		}

		static void DestroyNow(Object target)
		{
			if (target.destroyed)
				return;
			target.destroyed = true;
			if (target is GameObject g)
			{
				foreach (var child in g.transform.children.ToList())
					DestroyNow(child.gameObject);
				foreach (var c in g.components)
					c.destroyed = true;
				g.transform.parent = null;
				objects.Remove(g);
			}
			else if (target is Component c)
				c.gameObject.components.Remove(c);
		}

		static void LoadRequested()
		{
			var level = levelToLoad;
			if (level == null)
				return;
			levelToLoad = null;
			foreach (var g in objects.Where(g => g.transform.parent is null && !g.keep && !g.prefab).ToList())
				DestroyNow(g);
			Application.loadedLevelName = level;
			Log("[level] " + level);
			Loader(level);
			DestroyDue();
		}
	}
}

// The example's scenes, built in code as the engine would load them: scene data only. Inspector
// values are set before the objects wake; styles, clips, textures and materials are named after
// their fields.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Build is the engine's Loader: each level load calls it with the level's name, and the static
/// fields below carry state from one build to the next.
/// </summary>
public static class Scenes
{
	public static readonly string[] Levels = { "mainmenu", "Game" };
	/// <summary>The pause menu's prefab, for the level's pause button.</summary>
	public static GameObject PauseMenu;
	/// <summary>
	/// Root objects made during one build wait here, inactive, until the whole level exists.
	/// </summary>
	static List<GameObject> roots = new List<GameObject>();
	/// <summary>
	/// Soldier prefabs by name, so every mission list that names a soldier gets the same Transform.
	/// </summary>
	static Dictionary<string, Transform> soldiers = new Dictionary<string, Transform>();
	static GameObject blood;

	public static void Build(string level)
	{
		// Any other name starting with M gets the mission selection screen, and every other name
		// gets the level map.
		if (level == "mainmenu")
			MainMenu();
		else if (level == "Game")
			Game();
		else if (level.StartsWith("M"))
			Make("MissionSelection").With<AudioSource>().With<MissionSelection>();
		else
			LevelMap();
		// Activating the roots last means no script wakes before every object and inspector value
		// of the level is set; children follow their root, and clearing keeps the next build from
		// reactivating these.
		foreach (var g in roots)
			g.SetActive(true);
		roots.Clear();
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		// Children stay active and take their root's state; only parentless objects are parked
		// inactive in roots.
		if (parent != null)
			g.transform.parent = parent.transform;
		else
		{
			g.SetActive(false);
			roots.Add(g);
		}
		return g;
	}

	static GameObject Prefab(GameObject g)
	{
		// Make has already queued the object in roots, so it is activated too, but as a prefab the
		// engine still never runs or finds it.
		Engine.Prefab(g);
		return g;
	}

	/// <summary>
	/// Public fields still null after AddComponent get a placeholder, a GUIStyle or an asset named
	/// after the field; value fields such as Rect are never null and are left alone. The set action
	/// runs afterwards and overrides a placeholder, and a field of another type, such as
	/// pausemenu's GUISkin, stays null unless set fills it.
	/// </summary>
	static GameObject With<T>(this GameObject g, Action<T> set = null) where T : Component
	{
		var c = g.AddComponent<T>();
		foreach (var f in typeof(T).GetFields().Where(f => f.GetValue(c) == null))
			if (f.FieldType == typeof(GUIStyle))
				f.SetValue(c, new GUIStyle { name = f.Name });
			else if (new[] { typeof(AudioClip), typeof(Texture), typeof(Texture2D), typeof(Material), typeof(GUITexture) }.Contains(f.FieldType))
			{
				var asset = (Object)Activator.CreateInstance(f.FieldType == typeof(Texture) ? typeof(Texture2D) : f.FieldType);
				asset.name = f.Name;
				f.SetValue(c, asset);
			}
		set?.Invoke(c);
		return g;
	}

	static GameObject WithClip(this GameObject g, string clip) => g.With<AudioSource>(s => s.clip = new AudioClip { name = clip });

	static void MainMenu()
	{
		Make("Sound", tag: "Sound").With<Sound>();
		Make("Main_Menu").With<AudioSource>().With<Main_Menu>(m =>
		{
			m.bgRect = new Rect(0, 0, 1024, 768);
			m.logoRect = new Rect(312, 100, 400, 150);
			m.playButtonRect = new Rect(412, 300, 200, 80);
			m.ExitBgTextureRect = new Rect(262, 20, 500, 250);
			m.btnGameExitRect = new Rect(300, 180, 150, 60);
			m.closeExitBgRect = new Rect(570, 180, 150, 60);
			m.optionBgRect = new Rect(262, 400, 500, 230);
			m.musicOnStyleRect = m.musicOffStyleRect = new Rect(300, 420, 150, 60);
			m.soundOnStyleRect = m.soundOffStyleRect = new Rect(570, 420, 150, 60);
			m.btnExitOptionBgRect = new Rect(435, 520, 150, 60);
			m.moreStyleRect = new Rect(50, 650, 150, 80);
			m.rateStyleRect = new Rect(220, 650, 150, 80);
			m.btnOptionRect = new Rect(680, 650, 150, 80);
			m.btnstyleExitRect = new Rect(850, 650, 150, 80);
		});
		// GoogleMobileAdsImplementation's Start loads the interstitial that the host's buy command
		// later reaches through InterstitialAd.Current.
		Make("ads", tag: "ads").With<GoogleMobileAdsImplementation>().With<Calling_Banner>();
		Make("MainCamera", 0, 2, 0, tag: "Player").With<cameraMovement>().With<Collider>();
		// The ground spans 100 × 1 × 100 around z = 30, under the marine that falls from y = 40;
		// the contact is reported only because the marine has a Rigidbody.
		Make("Ground", 0, 0, 30, tag: "Ground").With<Collider>(c => c.size = new Vector3(100, 1, 100));
		var landing = Make("MenuMarine_Landing", 0, 1, 30);
		var marine = Make("MenuMarine", 0, 40, 30).With<Rigidbody>().With<Collider>().With<Animation>()
			.With<MenuMarine_Parashute>(s => s.target1 = landing);
		foreach (var part in new[] { "Body", "Gun", "Parachute" })
			Make(part, 0, 40, 30, marine);
	}

	static void LevelMap()
	{
		Make("LevelSelection").With<AudioSource>().With<LevelSelection>(s =>
		{
			for (int i = 1; i <= 8; i++)
			{
				// Four per row, 220 apart, with rows 200 apart: i = 6 gives column 1, row 1, so
				// (320, 400).
				var place = new Rect(100 + (i - 1) % 4 * 220, 200 + (i - 1) / 4 * 200, 150, 120);
				typeof(LevelSelection).GetField("unlockLevelRect" + i).SetValue(s, place);
				// GetField gives null where LevelSelection has no such lock field, and ?. then
				// skips it; a missing unlockLevelRect field would throw instead.
				typeof(LevelSelection).GetField("lockLevelRect" + i)?.SetValue(s, place);
			}
		});
	}

	static void Game()
	{
		var player = Make("Player", 0, 1, 0, tag: "Player").With<FPSInputController>().With<Collider>(c => c.size = new Vector3(1, 4, 1));
		Make("PlayerPosition", 0, 0, 5, tag: "playerposition");
		// Blood must exist before any Soldier is made, since each soldier's script copies it.
		blood = Prefab(Make("Blood"));
		// Clearing the cache makes each build of Game create fresh soldier prefabs that point at
		// this build's blood.
		soldiers.Clear();
		Make("Level_Handler").With<Level_Handler>(h =>
		{
			int[] counts = { 12, 24, 22, 15, 10, 10, 12, 13 }, marines = { 11, 11, 13, 11, 10, 10, 10, 10 };
			int[] paras = { 6, 4, 4, 4 }, runs = { 6, 6, 6, 2 };
			for (int m = 1; m <= 8; m++)
			{
				if (m <= 4)
				{
					typeof(Level_Handler).GetField($"Mission_0{m}_ParaShute_Pos").SetValue(h, Points($"M{m}_Para", paras[m - 1], i => new Vector3(-40 + 2 * i, 45, 20 + 2 * i)));
					typeof(Level_Handler).GetField($"Mission_0{m}_Run_Pos").SetValue(h, Points($"M{m}_Run", runs[m - 1], i => new Vector3(40, 0, -10 + 4 * i)));
				}
				typeof(Level_Handler).GetField($"Mission_0{m}_Positions").SetValue(h, Points($"M{m}_Position", counts[m - 1], i =>
				{
					// The points lie evenly on a circle of radius 30 about the origin, turned 11°
					// more per mission: for mission 1 with 12 points, i = 3 gives 3 × 30 + 11 =
					// 101°.
					var angle = (i * 360f / counts[m - 1] + m * 11) * MathF.PI / 180;
					return new Vector3(30 * MathF.Cos(angle), 0, 30 * MathF.Sin(angle));
				}));
				typeof(Level_Handler).GetField($"Prefab_Marine_M{m}").SetValue(h, Marines(m, marines[m - 1]));
			}
		});
		var stairs = Make("Marine_Troop_gunStrairs", 19, 0, -40).With<Animation>().With<AudioSource>().With<Collider>().With<Hit_Body>();
		// Step i sits at x = 22 + 2i, y = 0.5i; step 0 goes to target, and steps 1 to 11 go to
		// target1 to target11.
		var steps = Points("Stairs", 12, i => new Vector3(22 + 2 * i, 0.5f * i, -40)).Select(p => p.transform).ToArray();
		stairs.With<Marine_Troop_gunStrairs>(s =>
		{
			s.playerTarget = player.transform;
			s.target = steps[0];
			for (int i = 1; i < 12; i++)
				typeof(Marine_Troop_gunStrairs).GetField("target" + i).SetValue(s, steps[i]);
		});
		Make("SkyBoxChange").With<SkyBoxChange>();
		Make("MissionSounds").WithClip("ambience").With<MissionSounds>();
		Make("MobileButtons").With<mobilebuttons>(b => b.forMobile = true);
		// A 6 × 6 square: 0 is (0, 0, 100), 1 is (6, 0, 100), 2 is (6, 0, 106), 3 is (0, 0, 106).
		// The boat starts at z = 94 and heads for 1 first, and target4 closes the loop at 0.
		var loop = Points("Patrol", 4, i => new Vector3(i == 1 || i == 2 ? 6 : 0, 0, i < 2 ? 100 : 106)).Select(p => p.transform).ToArray();
		Make("BoatPatrol", 0, 0, 94).With<MoveBoats>(b =>
		{
			b.moveSpeed = 3;
			b.target1 = loop[1];
			b.target2 = loop[2];
			b.target3 = loop[3];
			b.target4 = loop[0];
		});
		Make("FloatingBoat", 60, 0, 100).With<FloatingBoat>(b =>
		{
			b.target1 = Make("Float_1", 60, 0, 101).transform;
			b.target2 = Make("Float_2", 60, 0, 102).transform;
		});
		Make("ApproachingBoat", 0, 0, -80).With<MoveSingleBoat>();
		Make("Helicopter", -60, 20, 60).With<HeliCopterMovement>(c =>
		{
			c.moveSpeed = 5;
			c.target1 = Make("Heli_1", -60, 20, 70).transform;
			c.target2 = Make("Heli_2", -60, 20, 80).transform;
		});
		var water = Prefab(Make("Water")).WithClip("splash").With<AutoDestroy>(d => d.time = 1.5f);
		Make("WaterSpawner", 0, 0, -60).WithClip("waves").With<AutoInstantiate>(s =>
		{
			s.time = 2;
			s.Water = water;
		});
		Make("Wall", 0, 0, 60).With<Collider>(c => c.size = new Vector3(10, 10, 1)).With<Hit_Normal>();
		// The skin's styles are named so GetStyle finds Menu, restart and Resume; any other name
		// gives null.
		PauseMenu = Prefab(Make("pausemenu")).With<pausemenu>(p => p.guiSkin = new GUISkin
		{
			name = "guiSkin",
			customStyles = new[] { "Menu", "restart", "Resume" }.Select(n => new GUIStyle { name = n }).ToArray()
		});
	}

	static GameObject[] Points(string name, int count, Func<int, Vector3> at) =>
		Enumerable.Range(0, count).Select(i =>
		{
			var p = at(i);
			return Make(name + "_" + i, p.x, p.y, p.z);
		}).ToArray();

	// The soldiers that Level_Handler spawns at each index of a mission's list, named as Hit_Body knows them.
	static Transform[] Marines(int mission, int count)
	{
		// For mission 3 with 13 soldiers, indices 1 and 4 are Marine_ParaM3_1 and _2, and 2, 5 and
		// 7 are Marine_Troo_RunM3_1 to _3. The rest take standing[x % 5], so 0 is
		// Marine_gunWalk_M3_1 and both 3 and 8 are Marine_Troop_Climb. Missions 5 to 8 have only
		// standing soldiers.
		var paras = mission <= 2 ? new[] { 0, 4 } : mission <= 4 ? new[] { 1, 4 } : new int[0];
		var runners = mission <= 2 ? new[] { 2, 5, 6 } : mission == 3 ? new[] { 2, 5, 7 } : mission == 4 ? new[] { 2 } : new int[0];
		var walker = mission <= 2 ? "Marine_gunWalk_M2" : mission == 3 ? "Marine_gunWalk_M3_1" : "Marine_gunWalk_M4_1";
		var standing = new[] { walker, "Marine_Troop_gun", "Marine_Troop_rifle", "Marine_Troop_Climb", "Marine_Troop_gun_look" };
		return Enumerable.Range(0, count).Select(x => Soldier(
			paras.Contains(x) ? $"Marine_ParaM{mission}_{Array.IndexOf(paras, x) + 1}"
			: runners.Contains(x) ? $"Marine_Troo_RunM{mission}_{Array.IndexOf(runners, x) + 1}"
			: standing[x % 5])).ToArray();
	}

	public static Transform Soldier(string name)
	{
		if (soldiers.TryGetValue(name, out var made))
			return made;
		// k counts the soldiers made before this one and spreads each soldier's own targets apart:
		// run targets sit at z = 3k, and a parachute landing at x = −40 + 3k.
		int k = soldiers.Count;
		var g = Prefab(Make(name)).With<Animation>().With<AudioSource>().With<Collider>().With<Hit_Body>();
		// The kind is chosen by the first matching substring, in the order Run, Para, Climb,
		// gunWalk, rifle; any other name, such as Marine_Troop_gun_look, gets Marine_Troop_gun.
		if (name.Contains("Run"))
			g.With<NavMeshAgent>().With<EnemyRunAndStop>(s =>
			{
				s.blood = blood;
				s.target = new[] { Make(name + "_TargetA", 50, 0, 3 * k).transform, Make(name + "_TargetB", 56, 0, 3 * k).transform };
			});
		else if (name.Contains("Para"))
		{
			g.With<Rigidbody>().With<Marine_Parashute>(s =>
			{
				s.blood = blood;
				s.target1 = Make(name + "_Landing", -40 + 3 * k, 0.5f, -30);
			});
			foreach (var part in new[] { "Body", "Gun", "Parachute" })
				Make(part, 0, 0, 0, g);
		}
		else if (name.Contains("Climb"))
			g.With<Marine_Troop_Climb>(s =>
			{
				s.blood = blood;
				s.startTarget1 = Make("Climb_Start_1", -5, 0, -290).transform;
				s.startTarget2 = Make("Climb_Start_2", 0, 0, -290).transform;
				s.startTarget3 = Make("Climb_Start_3", 5, 0, -290).transform;
				s.nearUptarget = Make("Climb_Ladder", 0, 0, -280).transform;
				s.Uptarget = Make("Climb_Up", 0, 0, -276).transform;
			});
		else if (name.Contains("gunWalk"))
			g.With<Marine_Troop_gunWalk>(s =>
			{
				s.blood = blood;
				s.target1 = Make(name + "_Walk_1", -10, 0, -10).transform;
				s.target2 = Make(name + "_Walk_2", -10, 0, -20).transform;
			});
		else if (name.Contains("rifle"))
		{
			g.With<Status>().With<Marine_Troop_rifle>(s => s.blood = blood);
			// The head is a child with its own collider, and its RootObject points back to the
			// soldier, which carries the Status.
			Make("Head", 0, 1.5f, 0, g).With<Collider>().With<Hit_Head>(h => h.RootObject = g);
		}
		else
			g.With<Marine_Troop_gun>(s => s.blood = blood);
		return soldiers[name] = g.transform;
	}
}

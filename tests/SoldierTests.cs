/*
 * Integration tests that spawn each kind of enemy soldier into the emptied level, or load a scene
 * that already holds one, then advance the engine by fixed frame counts and check positions,
 * animations, player health and blood. They rely on World's constructor resetting the engine, the
 * game's statics and the random seed, so the exact frame counts and damage totals repeat from run
 * to run. Alert fires the player's shot that provokes attack, and Covered then walls off the
 * target to show that later shots stop landing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoldierTests : World
{
	/// <summary>
	/// Counts the instantiated blood objects currently in the scene; several tests expect one per
	/// health point lost.
	/// </summary>
	static int Blood => Engine.Scene.Count(g => g.name == "Blood(Clone)");

	/// <summary>Walls in the object the soldiers aim at, runs the frames and checks that no shot took health or spilled blood.</summary>
	static void Covered(int frames, string aim = "Player")
	{
		// Snapshot taken before the wall exists, so only shots fired after cover goes up can
		// change either value.
		var (health, blood) = (Health, Blood);
		var wall = new GameObject("Cover").AddComponent<Collider>();
		wall.transform.position = At(aim);
		// A box three wide and deep and ten tall, centred on the aim point.
		wall.size = new Vector3(3, 10, 3);
		Frames(frames);
		Assert.Equal(health, Health);
		Assert.Equal(blood, Blood);
	}

	[Fact]
	public void Runner()
	{
		var runner = Spawn("Marine_Troo_RunM1_1", 40, -10);
		Frames(50);
		// Before Alert the runner stays at its spawn point.
		Assert.Equal(new Vector3(40, 0, -10), runner.transform.position);
		Alert();
		Frames(400);
		var targets = new[] { At("Marine_Troo_RunM1_1_TargetA"), At("Marine_Troo_RunM1_1_TargetB") };
		Assert.Contains(targets, t => Distance(t, runner.transform.position) < 0.01f);
		Assert.True(runner.animation.IsPlaying("MG_OneHand_shooting_staying"));
		Assert.True(Health <= 98);
		Assert.Equal(100 - Health, Blood);
		Covered(400);
	}

	[Fact]
	public void Paratrooper()
	{
		var para = Spawn("Marine_ParaM1_1", -40, 20);
		// Lifted 45 units so it has to descend; after 400 frames it is still over 35 from the
		// landing spot and has not hurt the player.
		para.transform.position = new Vector3(-40, 45, 20);
		var landing = At("Marine_ParaM1_1_Landing");
		Frames(400);
		Assert.True(Distance(landing, para.transform.position) > 35);
		Assert.Equal(100, Health);
		Frames(300);
		Assert.True(para.animation.IsPlaying("Fire_standing"));
		Frames(700);
		Assert.Equal(landing, para.transform.position);
		// Once landed, the Rigidbody is gone and only the Body and Gun children remain.
		Assert.Null(para.GetComponent<Rigidbody>());
		Assert.Equal(new[] { "Body", "Gun" }, Enumerable.Range(0, para.transform.childCount).Select(i => para.transform.GetChild(i).gameObject.name));
		Assert.True(Health < 100);
		Assert.Equal(100 - Health, Blood);
		Covered(300);
	}

	[Fact]
	public void MenuParatrooper()
	{
		Load("mainmenu");
		var marine = Named("MenuMarine");
		Frames(200);
		Assert.True(Health < 100);
		// The menu marine deals damage without spilling any blood.
		Assert.Equal(0, Blood);
		Frames(500);
		Assert.Null(marine.GetComponent<Rigidbody>());
		Assert.Equal(2, marine.transform.childCount);
		Covered(300, "MainCamera");
	}

	[Fact]
	public void Climber()
	{
		var climber = Spawn("Marine_Troop_Climb", 10, 10);
		Assert.Contains(new[] { "Climb_Start_1", "Climb_Start_2", "Climb_Start_3" }, s => Distance(At(s), climber.transform.position) < 0.2f);
		Frames(1200);
		Assert.Equal(100, Health);
		Frames(400);
		Assert.True(climber.transform.position.y > 13.6f);
		Assert.True(climber.transform.position.z >= -265.7f);
		Assert.True(Health < 100);
		Assert.Equal(100 - Health, Blood);
		Covered(300);
	}

	[Fact]
	public void StandingGunner()
	{
		var gunner = Spawn("Marine_Troop_gun", 10, 10);
		// Player raised to y 5; the gunner at (10, 10) keeps a level facing toward the origin.
		Named("Player").transform.position = new Vector3(0, 5, 0);
		Frames(100);
		Assert.Equal(0, gunner.transform.forward.y, 3);
		Assert.True(Distance(gunner.transform.forward, new Vector3(-1, 0, -1).normalized) < 0.01f);
		Assert.Equal(100, Health);
		Alert();
		Frames(129);
		Assert.Equal(100, Health);
		// Lowered to y 1, the player is hit once within 60 frames.
		Named("Player").transform.position = new Vector3(0, 1, 0);
		Frames(60);
		Assert.Equal(99, Health);
		Assert.Equal(1, Blood);
	}

	[Fact]
	public void StairsSoldier()
	{
		Load("Game");
		var soldier = Named("Marine_Troop_gunStrairs");
		Frames(600);
		Assert.True(Distance(At("Stairs_11"), soldier.transform.position) < 1);
		Assert.True(soldier.animation.IsPlaying("MG_OneHand_shooting_staying"));
		var health = Health;
		Frames(90);
		Assert.Equal(health - 2, Health);
		Assert.Equal(0, Blood);
		Covered(300);
	}

	[Fact]
	public void Patroller()
	{
		FPSInputController.enemiesStartAttack = true;
		var walker = Spawn("Marine_gunWalk_M2", -10, -15);
		// Spawning reloads the level, which clears the flag set just above.
		Assert.False(FPSInputController.enemiesStartAttack);
		// Each call runs 400 frames and keeps the nearest approach, so the two waypoints are
		// checked in sequence.
		float Closest(string waypoint) => Enumerable.Range(0, 400).Min(_ =>
		{
			Engine.Frame();
			return Distance(At(waypoint), walker.transform.position);
		});
		Assert.True(Closest("Marine_gunWalk_M2_Walk_1") < 1);
		Assert.True(Closest("Marine_gunWalk_M2_Walk_2") < 1);
		Assert.Equal(100, Health);
		Alert();
		var stop = walker.transform.position;
		Frames(99);
		// Once alerted, the walker stops where it stood.
		Assert.True(Distance(stop, walker.transform.position) < 0.1f);
		// Three shots; the first leaves while it still faces its waypoint and misses.
		Assert.Equal(98, Health);
		Assert.Equal(2, Blood);
	}

	[Fact]
	public void Rifleman()
	{
		Spawn("Marine_Troop_rifle", 10, 10);
		Frames(100);
		Assert.Equal(100, Health);
		Alert();
		Frames(49);
		// Eight health lost in 49 frames, with only two blood objects.
		Assert.Equal(92, Health);
		Assert.Equal(2, Blood);
		Covered(100);
	}
}

/*
 * Runs the moving scenery frame by frame in an empty level or the menu and checks where things end
 * up. A patrol boat loops through its points, a floating boat drifts and logs its distance, and an
 * approaching boat stops short of the player. A helicopter reaches its point and is removed, the
 * menu camera keeps turning, and water is spawned and removed on a timer with sounds that follow
 * the Music setting.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests : World
{
	[Fact]
	public void BoatPatrol()
	{
		EmptyLevel();
		var boat = Named("BoatPatrol");
		var visits = new List<string>();
		for (int i = 0; i < 1200; i++)
		{
			Engine.Frame();
			// A point counts as visited when the boat is within one unit of it, and a repeat of
			// the last point is skipped, so the list records the order the boat passes them.
			var near = Enumerable.Range(0, 4).Select(n => "Patrol_" + n).FirstOrDefault(p => Distance(At(p), boat.transform.position) < 1);
			if (near != null && visits.LastOrDefault() != near)
				visits.Add(near);
		}
		// The boat heads first for Patrol_1 and wraps from Patrol_3 back to Patrol_0.
		Assert.Equal(new[] { "Patrol_1", "Patrol_2", "Patrol_3", "Patrol_0", "Patrol_1" }, visits.Take(5));
	}

	[Fact]
	public void FloatingBoat()
	{
		EmptyLevel();
		var boat = Named("FloatingBoat");
		Frames(60);
		Assert.True(Logged("disTance Down Ward :") > 0);
		Frames(60);
		Assert.InRange(boat.transform.position.z, 101, 102);
		Assert.Equal(Quaternion.identity, boat.transform.rotation);
	}

	[Fact]
	public void ApproachingBoat()
	{
		EmptyLevel();
		var boat = Named("ApproachingBoat");
		Frames(300);
		var stop = boat.transform.position;
		// The boat stops just inside 60 units of the player and does not move again, yet it keeps
		// logging its distance once per frame, which adds 50 lines in 50 frames.
		Assert.InRange(Distance(At("PlayerPosition"), stop), 59.8f, 60);
		var printed = Logged("Distance :");
		Frames(50);
		Assert.Equal(stop, boat.transform.position);
		Assert.Equal(printed + 50, Logged("Distance :"));
	}

	[Fact]
	public void Helicopter()
	{
		EmptyLevel();
		Frames(100);
		Assert.True(Distance(At("Heli_1"), At("Helicopter")) < 1.1f);
		Frames(100);
		Assert.Null(Named("Helicopter"));
	}

	[Fact]
	public void MenuCameraKeepsTurning()
	{
		Load("mainmenu");
		var camera = Named("MainCamera").transform;
		var before = camera.forward;
		Frames(10);
		Assert.True(Distance(before, camera.forward) > 0.1f);
	}

	[Fact]
	public void TimedSpawningAndRemoval()
	{
		EmptyLevel();
		// The water appears between frame 95 and frame 105 and is gone within another 80 frames.
		Frames(95);
		Assert.Null(Named("Water(Clone)"));
		Frames(10);
		Assert.NotNull(Named("Water(Clone)"));
		Assert.Equal(1, Logged("play waves on WaterSpawner"));
		Frames(80);
		Assert.Null(Named("Water(Clone)"));
		Assert.Equal(1, Logged("play splash at (0.0, 0.0, -60.0)"));
	}

	[Fact]
	public void TimedSpawningAndRemovalAreSilentWithMusicOff()
	{
		// With music off, even after 177 frames the water is gone and no splash was logged.
		PlayerPrefs.SetInt("Music", 1);
		EmptyLevel();
		Frames(177);
		Assert.Null(Named("Water(Clone)"));
		Assert.Equal(0, Logged("splash"));
	}
}

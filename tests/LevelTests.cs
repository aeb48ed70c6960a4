/*
 * Loads the Game level for a mission and level chosen through PlayerPrefs and checks what it sets
 * up. This covers how many soldiers spawn, that no two of them share a spawn point, which position
 * lists missions five and six draw from, the sky and fog, mission sounds, the pause menu, touch
 * input, and how the first shot alerts the enemies.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class LevelTests : World
{
	/// <summary>
	/// Spawned soldiers are told apart from other scene objects by the (Clone) suffix together with
	/// a Hit_Body component.
	/// </summary>
	static GameObject[] Soldiers() => Engine.Scene.Where(g => g.name.EndsWith("(Clone)") && g.GetComponent<Hit_Body>()).ToArray();

	static GameObject[] Play(int mission, int level)
	{
		// The selection is stored first and the level is loaded after, so each call starts a fresh
		// Game level for that mission and level.
		PlayerPrefs.SetInt("SelectMission", mission);
		PlayerPrefs.SetInt("SelectLevel", level);
		Load("Game");
		return Soldiers();
	}

	[Fact]
	public void EnemySetUp()
	{
		var soldiers = Play(1, 1);
		Assert.Equal(new[] { "Marine_ParaM1_1(Clone)", "Marine_Troop_gun(Clone)", "Marine_Troo_RunM1_1(Clone)", "Marine_Troop_Climb(Clone)" },
			soldiers.Select(s => s.name));
		Assert.Equal(4, soldiers.Select(s => s.transform.position).Distinct().Count());
	}

	[Theory]
	[InlineData(1, 8, 11)]
	[InlineData(3, 1, 4)]
	[InlineData(3, 2, 7)]
	[InlineData(5, 1, 3)]
	[InlineData(7, 7, 8)]
	[InlineData(7, 8, 10)]
	[InlineData(8, 8, 10)]
	public void EnemyCountsPerMissionAndLevel(int mission, int level, int count)
	{
		var soldiers = Play(mission, level);
		Assert.Equal(count, soldiers.Length);
		// Counting distinct positions proves that each soldier got its own spawn point; for
		// example, mission 1 level 8 needs 11 soldiers at 11 different places.
		Assert.Equal(count, soldiers.Select(s => s.transform.position).Distinct().Count());
	}

	[Theory]
	[InlineData(5)]
	[InlineData(6)]
	public void MissionsFiveAndSixSpawnFromTheirOwnLists(int mission)
	{
		var soldiers = Play(mission, 8);
		Assert.Equal(10, soldiers.Length);
		// Every soldier must stand exactly on an object named after its mission, such as
		// M5_Position_ for mission 5.
		Assert.All(soldiers, s => Assert.Contains(Engine.Scene, g => g.name.StartsWith($"M{mission}_Position_") && g.transform.position.Equals(s.transform.position)));
	}

	[Fact]
	public void SkyAndFog()
	{
		Play(6, 1);
		Assert.Equal("defaultSkybox", RenderSettings.skybox.name);
		Assert.True(RenderSettings.fog);
		// Loading mission 8 after mission 6 shows that both the skybox and the fog flag are set
		// again on each load.
		Play(8, 1);
		Assert.Equal("withoutFog_Skybox", RenderSettings.skybox.name);
		Assert.False(RenderSettings.fog);
	}

	[Fact]
	public void MissionSounds()
	{
		Play(2, 1);
		Assert.Equal(1, Logged("play ambience on MissionSounds"));
		Assert.Equal(1, Logged("play helicopter0"));
	}

	[Fact]
	public void MissionSoundsAreSilentWithMusicOffAndHaveNoHelicopterAfterMissionFour()
	{
		// A Music value of 1 means sound is off, so nothing at all is logged for MissionSounds.
		PlayerPrefs.SetInt("Music", 1);
		Play(2, 1);
		Assert.Equal(0, Logged("on MissionSounds"));
		PlayerPrefs.SetInt("Music", 0);
		// With music back on, mission 5 plays its ambience but no helicopter sound.
		Play(5, 1);
		Assert.Equal(1, Logged("play ambience on MissionSounds"));
		Assert.Equal(0, Logged("play helicopter0"));
	}

	[Fact]
	public void PauseMenu()
	{
		Play(1, 1);
		Host.Run("pause");
		Assert.Equal(0, Time.timeScale);
		Tap("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Named("pausemenu(Clone)"));
		Host.Run("pause");
		Tap("restart");
		Assert.Equal(1, Time.timeScale);
		// Restart reloads Game, so the level line is logged a second time; the first time came
		// from the load in Play.
		Assert.Equal(2, Logged("[level] Game"));
		Host.Run("pause");
		Tap("Menu");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseMenuClickFollowsTheSoundEffectsSetting()
	{
		Play(1, 1);
		// An FX value of 1 turns effects off, so the click plays only after FX is set back to 0.
		PlayerPrefs.SetInt("FX", 1);
		Host.Run("pause");
		Host.Run("send pausemenu(Clone) playClickAudio");
		Assert.Equal(0, Logged("play clip at"));
		Tap("Resume");
		PlayerPrefs.SetInt("FX", 0);
		Host.Run("pause");
		Host.Run("send pausemenu(Clone) playClickAudio");
		Assert.Equal(1, Logged("play clip at"));
	}

	[Fact]
	public void MobileInput()
	{
		Play(1, 1);
		Assert.True(Input.multiTouchEnabled);
	}

	[Fact]
	public void FirstShotAlertsTheEnemies()
	{
		Play(1, 1);
		// The alert flag is static, yet it reads false after a fresh load and turns true on the
		// first shot.
		Assert.False(FPSInputController.enemiesStartAttack);
		Host.Run("fire Marine_Troop_gun(Clone)");
		Assert.True(FPSInputController.enemiesStartAttack);
	}
}

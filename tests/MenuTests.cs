/*
 * Drives the main menu, the mission map and the level map through taps, keys and host commands. It
 * checks the links the menu opens, quitting, the options toggles stored in PlayerPrefs, the exit
 * dialog with its interstitial ad, the unlock command, and that the menu's Sound object survives
 * reloads only once. It also checks how the maps step between missions and levels, show a lock
 * message for a while, and load the chosen level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : World
{
	[Fact]
	public void MainMenuButtons()
	{
		Load("mainmenu");
		Assert.Equal(1, Logged("play heliCoper on Main_Menu"));
		Tap("rateStyle");
		Assert.Equal(1, Logged("[app] open https://play.google.com/store/apps/details"));
		Tap("moreStyle");
		Assert.Equal(1, Logged("[app] open https://play.google.com/store/apps/developer"));
		Host.Run("key Escape");
		Assert.Equal(1, Logged("[app] quit"));
		Tap("playStyle");
		// Three button sounds, one each for the rate, more and play taps; the Escape key adds
		// none.
		Assert.Equal(3, Logged("play button_Sound on Sound"));
		Assert.Equal(1, Logged("[indicator] start Large"));
		Assert.Equal("M1", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsWindow()
	{
		Load("mainmenu");
		Tap("btnOption");
		Assert.True(Drawn("optionBg"));
		// Turning music "on" stores 1 and stops the music, so a Music value of 1 means silent.
		Tap("musicOnStyle");
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, Logged("[sound] stop backGround_Music on Sound"));
		Tap("musicOffStyle");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		// Two plays in all: one from loading the menu and one from switching music back on.
		Assert.Equal(2, Logged("[sound] play backGround_Music looping on Sound"));
		Tap("soundOnStyle");
		Assert.Equal(1, PlayerPrefs.GetInt("FX"));
		Tap("soundOffStyle");
		Assert.Equal(0, PlayerPrefs.GetInt("FX"));
		Tap("btnExitOptionBg");
		Assert.False(Drawn("optionBg"));
	}

	[Fact]
	public void ExitDialog()
	{
		Load("mainmenu");
		Tap("exitStyle");
		Assert.Equal(1, Logged("[ads] interstitial shown"));
		Assert.True(Drawn("exitBg"));
		Tap("closeExitBg");
		Assert.False(Drawn("exitBg"));
		Tap("exitStyle");
		Tap("btnGameExit");
		Assert.Equal(1, Logged("[app] quit"));
	}

	[Fact]
	public void SetPreferencesUnlocksEveryLevel()
	{
		Load("mainmenu");
		// The value 1 unlocks levels 2 to 8 of all eight missions, which means the 56 keys named
		// Level_mission_level that the loops check.
		Host.Run("send Main_Menu SetPreferences 1");
		for (int mission = 1; mission <= 8; mission++)
			for (int level = 2; level <= 8; level++)
				Assert.Equal(1, PlayerPrefs.GetInt($"Level_{mission}_{level}"));
	}

	[Fact]
	public void MenuSoundSurvivesLoadsOnce()
	{
		Load("mainmenu");
		var sound = Named("Sound");
		Load("mainmenu");
		// After a second load there is still exactly one object tagged Sound, and it is the first
		// one, so the music started only once.
		Assert.Same(sound, Engine.Scene.Single(g => g.tag == "Sound"));
		Assert.Equal(1, Logged("play backGround_Music looping"));
		// With FX at 0 the call plays the button sound, and with FX at 1 it stays silent, which
		// leaves a count of 1.
		Sound.GetInstance().Play_FxSound();
		PlayerPrefs.SetInt("FX", 1);
		Sound.GetInstance().Play_FxSound();
		Assert.Equal(1, Logged("play button_Sound"));
	}

	[Fact]
	public void MainMenuIsSilentWithMusicOff()
	{
		PlayerPrefs.SetInt("Music", 1);
		Load("mainmenu");
		Assert.Equal(0, Logged("[sound]"));
	}

	[Fact]
	public void MissionMap()
	{
		Load("mainmenu");
		Tap("playStyle");
		// Moving on to the mission map removes the menu's Sound object.
		Assert.Null(Named("Sound"));
		Assert.True(Drawn("Dangerous jungle, Enemy has occupied your \nforest valley base and guarding it closely."));
		Tap("next");
		Assert.Equal("M5", Application.loadedLevelName);
		Tap("lockedTexture");
		Assert.True(Drawn("Clear Previous Mission!"));
		// The lock message is gone within 100 frames.
		Frames(100);
		Assert.False(Drawn("Clear Previous Mission!"));
		// This key unlocks the mission now on show, mission 5, and one frame passes before
		// playLevel is tapped.
		PlayerPrefs.SetInt("Level_1_5", 1);
		Frames(1);
		Tap("playLevel");
		Assert.Equal(5, PlayerPrefs.GetInt("SelectMission"));
		Assert.Equal("L5", Application.loadedLevelName);
	}

	[Fact]
	public void MissionMapStepsThroughTheMissionsInItsOrderAndBack()
	{
		Load("mainmenu");
		Tap("playStyle");
		var shown = Enumerable.Range(0, 7).Select(_ =>
		{
			Tap("next");
			return Application.loadedLevelName;
		}).ToList();
		// The map steps through the missions in this order after M1, not by number, and hides next
		// on the last one.
		Assert.Equal(new[] { "M5", "M2", "M6", "M3", "M7", "M4", "M8" }, shown);
		Assert.False(Drawn("next"));
		Tap("previous");
		Assert.Equal("M4", Application.loadedLevelName);
		Tap("backButton");
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelMap()
	{
		Load("mainmenu");
		Tap("playStyle");
		Tap("playLevel");
		// Only level 1 starts unlocked, so seven of the eight level icons draw as locked.
		Assert.Equal(7, Engine.Drawn.Count(d => d.what == "lockLevel"));
		Tap("lockLevel");
		Assert.True(Drawn("Clear Previous Levels!"));
		// This message is gone within 25 frames, well before the mission map's 100.
		Frames(25);
		Assert.False(Drawn("Clear Previous Levels!"));
		PlayerPrefs.SetInt("Level_1_2", 1);
		Frames(1);
		Tap("unlockLevel2");
		Assert.Equal(2, PlayerPrefs.GetInt("SelectLevel"));
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void LevelMapBackGoesToItsMission()
	{
		Load("mainmenu");
		Tap("playStyle");
		Tap("playLevel");
		Tap("backButton");
		Assert.Equal("M1", Application.loadedLevelName);
	}
}

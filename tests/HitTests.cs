/*
 * Fires at objects by name through the host's fire command and checks each kind of hit. A body hit
 * disables the soldier's script, plays its death animation, adds to the score and later removes
 * it. A head hit removes the soldier at once. Any other hit only plays a hit sound at the point
 * struck.
 */
using UnityEngine;
using Xunit;

public class HitTests : World
{
	[Fact]
	public void BodyHit()
	{
		var gunner = Spawn("Marine_Troop_gun", 10, 10);
		Host.Run("fire Marine_Troop_gun(Clone)");
		Assert.False(gunner.GetComponent<Marine_Troop_gun>().enabled);
		Assert.True(gunner.animation.IsPlaying("MG_Die_on_belt"));
		// A second shot at the already dead soldier still plays a hit sound, which makes two in
		// all, but no second death sound.
		Host.Run("fire Marine_Troop_gun(Clone)");
		Assert.Equal(1, Logged("play enemyDeathSound on Marine_Troop_gun(Clone)"));
		Assert.Equal(2, Logged("play HitSound at"));
		// The body is still there after 140 frames and gone by 160, so it is removed somewhere in
		// between.
		Frames(140);
		Assert.NotNull(Named("Marine_Troop_gun(Clone)"));
		Frames(20);
		Assert.Null(Named("Marine_Troop_gun(Clone)"));
		Assert.Equal(1, FPSInputController.score);
	}

	[Fact]
	public void BodyHitIgnoresUnknownNamesAndIsSilentWithMusicOff()
	{
		// In these tests a Music value of 1 means sound is off, which is why the death sound is
		// never logged later in this test.
		PlayerPrefs.SetInt("Music", 1);
		Load("Game");
		Host.Run("fire Marine_Troop_gunStrairs");
		Frames(200);
		Assert.True(Named("Marine_Troop_gunStrairs").GetComponent<Marine_Troop_gunStrairs>().enabled);
		Assert.Equal(0, FPSInputController.score);
		Assert.Equal(1, Logged("play HitSound at"));
		Spawn("Marine_Troop_rifle", 10, 10);
		Host.Run("fire Marine_Troop_rifle(Clone)");
		Assert.False(Named("Marine_Troop_rifle(Clone)").GetComponent<Marine_Troop_rifle>().enabled);
		Assert.Equal(0, Logged("enemyDeathSound"));
	}

	[Fact]
	public void HeadHit()
	{
		Spawn("Marine_Troop_rifle", 10, 10);
		Host.Run("fire Head");
		Assert.Null(Named("Marine_Troop_rifle(Clone)"));
		Assert.Null(Named("Head"));
	}

	[Fact]
	public void OtherHit()
	{
		EmptyLevel();
		Host.Run("fire Wall");
		Assert.Equal(1, Logged("play HitSound at (0.0, 0.0, 59.5)"));
	}
}

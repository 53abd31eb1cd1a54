using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

[Collection("engine")]
public class BisonTests
{
	// The Bison's earth rupture, whose shots the player gives their scripts.
	[Theory]
	[InlineData(351)] // earthRupture1
	[InlineData(352)] // earthRupture2
	public void SkillRunsFromTheCommandBarAndEndsInStandby(params int[] skills)
	{
		BatTests.CommandBarSkillsRunAndEndInStandby<Bison>(false, skills);
	}

	[Fact]
	public void FarStunHurtsTheTarget()
	{
		BatTests.Arena();
		CharacterControl me = BatTests.Fighter<Bison>(1, true, Vector3.zero, 8);
		CharacterControl foe = BatTests.Fighter<Bison>(2, false, new Vector3(0, 0, 8), 9);
		me.GetComponent<Bison>().doSkill(new Arr("bsn_farStun2", foe.transform.position, foe.gameObject));
		Engine.Run(40);
		// farStun level 2 at 8 units: 0.5 * 2 * 8.
		Assert.Equal(1000 - foe.defAdjust(me.dmgAdjust(me.talAdjust(8))), foe.hp);
	}

	[Fact]
	public void FarStunWithoutTargetAndInstantRushOnACloseTargetDoNothing()
	{
		BatTests.CopyClient other = BatTests.Arena();
		CharacterControl me = BatTests.Fighter<Bison>(1, true, Vector3.zero, 8);
		CharacterControl foe = BatTests.Fighter<Bison>(2, false, new Vector3(0, 0, 10), 9);
		Bison bison = me.GetComponent<Bison>();
		bison.doSkill(new Arr("bsn_farStun1", foe.transform.position, null));
		bison.doSkill(new Arr("bsn_instantRush1", foe.transform.position, foe.gameObject));
		other.Receive();
		Assert.Empty(other.Actions);
		Assert.Equal("standby", me.actionState);
	}

	// An emote as the command bar sends it (doEmotion): the Bison sits and stays in the emote.
	[Fact]
	public void SitEmotePlaysAndHoldsTheEmotionState()
	{
		BatTests.Arena();
		CharacterControl me = BatTests.Fighter<Bison>(1, true, Vector3.zero, 8);
		me.SendMessage("doEmotion", new Arr("emo_sit", Vector3.zero, null));
		Engine.Run(40);
		Assert.Equal("emotion", me.actionState);
		Assert.Equal("emo_sit", me.myCommand);
		Assert.True(me.animation.IsPlaying("sit"));
	}

	// An item used as the command bar sends it runs through the Bison's ItemControl: a bomb blasts after its fuse.
	[Fact]
	public void BombItemBlastsTheFoeAfterItsFuse()
	{
		BatTests.Arena();
		Game.mGameType = 5;
		CharacterControl me = BatTests.Fighter<Bison>(1, true, Vector3.zero, 8);
		CharacterControl foe = BatTests.Fighter<Bison>(2, false, new Vector3(0, 0, 6), 9);
		me.SendMessage("useItem", "f_bmb1");
		Engine.Run(140);
		Assert.Equal(1000, foe.hp);
		Engine.Run(20);
		// Bomb 1: 120 to each foe within 12.
		Assert.Equal(880, foe.hp);
	}

	// A Bison wearing the S. Ice Mixer pet (p_sim), whose pet object no one spawns: when the pet's 45 s come round,
	// nothing throws, so the hero's update of that frame runs on.
	[Fact]
	public void IceMixerPetWithoutItsObjectThrowsNothing()
	{
		BatTests.Arena();
		Game.mGameType = 5;
		CharacterControl me = BatTests.Fighter<Bison>(1, true, Vector3.zero, 8);
		me.pet = "p_sim1";
		Engine.Run(2300);
		Assert.Null(me.mPet);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
	}
}

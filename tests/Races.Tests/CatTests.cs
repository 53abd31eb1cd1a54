using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

[Collection("engine")]
public class CatTests
{
	// The Cat's support fire (once off the cooldown a game starts it with), whose cannons and shells the player gives, and the
	// finishing blow on a knocked-down foe (no fungus of 921 is ever knocked down: it dies at its first hit), its cooldown
	// heartRipper's, as its body sets it.
	[Theory]
	[InlineData(false, 444)] // supportFire5
	[InlineData(true, 423)] // finishingBlow5
	public void SkillRunsFromTheCommandBarAndEndsInStandby(bool knockDown, int skill)
	{
		BatTests.CommandBarSkillsRunAndEndInStandby<Cat>(knockDown, skill);
	}

	[Fact]
	public void ReverseThrustHurtsTheTarget()
	{
		BatTests.Arena();
		CharacterControl me = BatTests.Fighter<Cat>(1, true, Vector3.zero, 8);
		CharacterControl foe = BatTests.Fighter<Cat>(2, false, new Vector3(0, 0, 2), 9);
		// Aimed at the foe, the thrust turns away from it and sweeps the box behind twice.
		me.GetComponent<Cat>().doSkill(new Arr("cat_reverseThrust1", foe.transform.position, foe.gameObject));
		Engine.Run(50);
		Assert.Equal(1000 - 2 * foe.defAdjust(me.dmgAdjust(me.talAdjust(10))), foe.hp);
	}

	[Fact]
	public void HeartRipperOnAStandingFoeAndBleedOutOfRangeDoNothing()
	{
		BatTests.CopyClient other = BatTests.Arena();
		CharacterControl me = BatTests.Fighter<Cat>(1, true, Vector3.zero, 8);
		CharacterControl near = BatTests.Fighter<Cat>(2, false, new Vector3(0, 0, 2), 9);
		CharacterControl far = BatTests.Fighter<Cat>(3, false, new Vector3(0, 0, 25), 9);
		Cat cat = me.GetComponent<Cat>();
		cat.doSkill(new Arr("cat_heartRipper1", near.transform.position, near.gameObject));
		cat.doSkill(new Arr("cat_bleed1", far.transform.position, far.gameObject));
		other.Receive();
		Assert.Empty(other.Actions);
		Assert.Equal("standby", me.actionState);
	}

	// Swift pace on a foe that faces the Cat: the Cat lands behind the foe, turned to it.
	[Fact]
	public void SwiftPaceLandsBehindTheFoeFacingIt()
	{
		BatTests.Arena();
		CharacterControl me = BatTests.Fighter<Cat>(1, true, Vector3.zero, 8);
		CharacterControl foe = BatTests.Fighter<Cat>(2, false, new Vector3(0, 0, 3), 9);
		foe.transform.rotation = Quaternion.LookRotation(Vector3.back);
		me.GetComponent<Cat>().doSkill(new Arr("cat_swiftPace5", foe.transform.position, foe.gameObject));
		Engine.Run(40);
		Assert.True(me.transform.position.z > foe.transform.position.z, "the Cat is at " + me.transform.position);
		Assert.True(Vector3.Dot(me.transform.forward, foe.transform.position - me.transform.position) > 0f, "the Cat faces " + me.transform.forward);
	}
}

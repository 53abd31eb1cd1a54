using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

[Collection("engine")]
public class BisonTests
{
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
}

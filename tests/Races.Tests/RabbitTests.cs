using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

[Collection("engine")]
public class RabbitTests
{
	Rabbit rabbit;
	CharacterControl me, foe;
	WolfFamilyCopy other;

	void Start()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		Scene.Connect();
		Game.mGameState = eGameState.Normal;
		WolfFamilyCopy.Ground();
		other = new WolfFamilyCopy();
		rabbit = WolfFamilyCopy.Hero<Rabbit>(1, true, Vector3.zero, 8);
		foe = WolfFamilyCopy.Hero<Wolf>(2, false, new Vector3(0, 0, 4), 9).GetComponent<CharacterControl>();
		me = rabbit.GetComponent<CharacterControl>();
		me.atk = 100; foe.def = 20;
		Engine.Run(1);
	}

	[Fact]
	public void AttackAndMaimShotAreSentAndHurtTheTarget()
	{
		Start();
		rabbit.doNormalAttack(new Arr(foe.transform.position, foe.gameObject));
		Engine.Run(100);
		int hp = foe.hp;
		rabbit.doSkill(new Arr("rab_maimShot1", foe.transform.position, foe.gameObject));
		Engine.Run(50);
		Assert.Equal(new[] { 1, 201, -1, -201 }, other.Codes()); // the shot, its hit and the maim shot's
		// Half the attack plus the talent-scaled 5 of level 1, and the target is maimed.
		Assert.Equal(hp - foe.defAdjust(me.dmgAdjust((int)(0.5f * me.atk + me.talAdjust(5)))), foe.hp);
		Assert.True(foe.hasStatus("maim"));
	}

	[Fact]
	public void AttackWaitsOutItsCooldown()
	{
		Start();
		rabbit.doNormalAttack(new Arr(foe.transform.position, foe.gameObject));
		Engine.Run(60);
		Assert.Equal("standby", me.actionState);
		rabbit.doNormalAttack(new Arr(foe.transform.position, foe.gameObject));
		Assert.Equal(new[] { 1 }, other.Codes());
		Engine.Run(30);
		rabbit.doNormalAttack(new Arr(foe.transform.position, foe.gameObject));
		Assert.Equal(new[] { 1, 1 }, other.Codes());
	}

	// A learned gorgon shot (rank 2, slot 272) cuts the wind-up from 0.5 s to 0.3 s: it has hit by 0.4 s.
	[Fact]
	public void LearnedGorgonShotFiresSooner()
	{
		Start();
		me.mSkillList.Add(272);
		rabbit.doSkill(new Arr("rab_gorgonShot2", foe.transform.position, foe.gameObject));
		Engine.Run(20);
		Assert.True(foe.hp < 1000);
	}

	[Fact]
	public void MaimShotNeedsATarget()
	{
		Start();
		rabbit.doSkill(new Arr("rab_maimShot1", foe.transform.position, null));
		Assert.Empty(other.Codes());
		Assert.Equal("standby", me.actionState);
	}
}

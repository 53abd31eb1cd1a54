using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

[Collection("engine")]
public class SheepTests
{
	Sheep sheep;
	CharacterControl me, foe;
	WolfFamilyCopy other;

	void Start()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		Scene.Connect();
		Game.mGameState = eGameState.Normal;
		Game.mGameType = 5;
		WolfFamilyCopy.Ground();
		other = new WolfFamilyCopy();
		sheep = WolfFamilyCopy.Hero<Sheep>(1, true, Vector3.zero, 8);
		foe = WolfFamilyCopy.Hero<Wolf>(2, false, new Vector3(0, 0, 4), 9).GetComponent<CharacterControl>();
		me = sheep.GetComponent<CharacterControl>();
		me.tal = 10; foe.def = 20;
		Engine.Run(1);
	}

	[Fact]
	public void AttackAndHolyLightAreSentAndHurtTheTarget()
	{
		Start();
		sheep.doNormalAttack(new Arr(foe.transform.position, foe.gameObject));
		Engine.Run(60);
		int hp = foe.hp;
		// Mana for two ticks of 8: the first marks the target, the second hits it, then the channel ends.
		me.mp = 16;
		sheep.doSkill(new Arr("shp_holyLight1", foe.transform.position, foe.gameObject));
		Engine.Run(500);
		Assert.Equal(new[] { 1, -1, -2, 271, 273 }, other.Codes()); // the swing, its shot, the shot's hit, the light
		Assert.Equal(hp - foe.defAdjust(me.dmgAdjust(me.talAdjust(24))), foe.hp);
	}

	[Fact]
	public void ReviveOnALivingTargetIsRefusedAndRefunded()
	{
		Start();
		foe.gameObject.layer = 8;
		me.mp = 0;
		sheep.doSkill(new Arr("shp_revive1", foe.transform.position, foe.gameObject));
		Assert.Equal(SkillData.getSkillMP("shp_revive1"), me.mp);
		Assert.Empty(other.Codes());
	}
}

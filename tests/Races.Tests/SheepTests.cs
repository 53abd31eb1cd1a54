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

// The Sheep's pacify (a fungus's hate for its target cleared while its list is walked) and eden sanctuary (on the seal
// that three seals make): a Sheep made in the lobby runs them from its command bar in the forest and comes back to
// standby after each.
[Collection("engine")]
public class SheepCommandBarTests : System.IDisposable
{
	public void Dispose() { ForestBar.Leave(); }

	[Fact]
	public void PacifyAndEdenSanctuaryRunFromTheCommandBarAndEndInStandby()
	{
		CharacterControl me = ForestBar.Enter("Sheep", 1, new[] { 233, 342, 443 }, 150);
		ForestBar.AssertRunsAndComesBack(me, 1, "shp_pacify2");
		// Three seals of defense, 12 units or more apart (a few steps aside between them), make the seal eden stands on.
		for (int i = 0; i < 3; i++)
		{
			ForestBar.AssertRunsAndComesBack(me, 2, "shp_sealOfDefense2");
			Engine.RunScript(new[] { "hold D" });
			ForestBar.Run(150);
			Engine.RunScript(new[] { "release D" });
		}
		ForestBar.AssertRunsAndComesBack(me, 3, "shp_edenSanctuary5");
	}

	// The sanctuary stands amid the three seals for 12 s: the Sheep, a half step back towards it after the third seal,
	// carries the sanctuary status (its damage halved) while it lasts, and no longer after.
	[Fact]
	public void EdenSanctuaryGivesTheSheepBesideItTheSanctuaryWhileItLasts()
	{
		CharacterControl me = ForestBar.Enter("Sheep", 1, new[] { 233, 342, 443 }, 150);
		for (int i = 0; i < 3; i++)
		{
			if (i > 0) Engine.RunScript(new[] { "hold D", "frames 150", "release D" });
			ForestBar.AssertRunsAndComesBack(me, 2, "shp_sealOfDefense2");
		}
		Engine.RunScript(new[] { "hold A", "frames 75", "release A" });
		Assert.False(me.hasStatus("sanctuary"));
		ForestBar.AssertRunsAndComesBack(me, 3, "shp_edenSanctuary5");
		ForestBar.Run(120);
		Assert.NotNull(Object.FindObjectOfType<Sheep_edenSanctuary>());
		Assert.True(me.hasStatus("sanctuary"));
		ForestBar.Run(900);
		Assert.Null(Object.FindObjectOfType<Sheep_edenSanctuary>());
		Assert.False(me.hasStatus("sanctuary"));
	}

	// A rank 1 that takes its family's mode (quick heal) and a rank of a family whose highest rank now sets one (heal)
	// run from the command bar on the Sheep itself (X picks it) and give it back hp.
	[Fact]
	public void QuickHealAndHealRunOnTheSheepAndHealIt()
	{
		CharacterControl me = ForestBar.Enter("Sheep", 1, new[] { 221, 201 }, 150);
		for (int key = 1; key <= 2; key++)
		{
			me.hp = me.mhp / 2;
			ForestBar.AssertRunsAndComesBack(me, key, key == 1 ? "shp_quickHeal1" : "shp_heal1");
			Assert.True(me.hp > me.mhp / 2, "hp " + me.hp);
		}
	}

	// Three seals stand; when the first (the oldest) has run out, a fourth fills its place, and the fifth then takes the
	// oldest one left (the second) away, not the fourth.
	[Fact]
	public void ANewSealTakesTheOldestAwayAfterOneHasRunOut()
	{
		CharacterControl me = ForestBar.Enter("Sheep", 1, new[] { 233, 342, 443 }, 150);
		var seals = new System.Collections.Generic.List<GameObject>();
		for (int i = 0; i < 5; i++)
		{
			if (i == 1) ForestBar.Run(1500); // the second seal half a minute after the first
			if (i == 3) for (int f = 0; f < 20000 && seals[0]; f++) ForestBar.Run(1);
			if (i > 0) Engine.RunScript(new[] { "hold D", "frames 150", "release D" });
			ForestBar.AssertRunsAndComesBack(me, 2, "shp_sealOfDefense2");
			seals.Add(System.Array.Find(Object.FindObjectsOfType<EffectControl>(), e => e.name == "blueSeal" && !seals.Contains(e.gameObject)).gameObject);
		}
		Assert.False(seals[1], "the second seal stays");
		Assert.True(seals[3], "the fourth seal is gone");
	}
}

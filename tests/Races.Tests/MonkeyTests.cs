using UnityEngine;
using Xunit;

[Collection("engine")]
public class MonkeyTests : ForestSkills
{
	// The skills whose shots, summons and armours carry their scripts (the player's Effects and summons) and the
	// Buiten's under the cooldown name its cast sets, each run from the command bar (a summon's skill after the summon,
	// on key 1), SP through the record's talent, the long casts standing the fungi through its defence.
	[Theory]
	[InlineData(202)] [InlineData(354)] [InlineData(211, 123)] [InlineData(214, 224)] [InlineData(214, 432)]
	[InlineData(314, 334)] [InlineData(314, 413)] [InlineData(314, 433)]
	public void SkillRunsFromTheCommandBarAndEndsInStandby(params int[] slots)
	{
		Forest("Monkey", 8, 200, slots, 300);
	}

	// A Monkey made in the lobby, the fungi standing still: its phoenix is gone after unsummon; its gadina, its bond
	// released, stays on the field no longer its summon.
	[Fact]
	public void UnsummonedPhoenixIsGoneAndReleasedGadinaStaysNoLongerASummon()
	{
		try
		{
			CharacterControl me = ForestBar.Enter("Monkey", 8, new[] { 211, 123, 311, 124 }, 200);
			ForestBar.AssertRunsAndComesBack(me, 1, "mnk_phoenix1");
			Assert.NotNull(Object.FindObjectOfType<Phoenix>());
			ForestBar.AssertRunsAndComesBack(me, 2, "mnk_unsummon");
			ForestBar.Run(1);
			Assert.Null(Object.FindObjectOfType<Phoenix>());
			ForestBar.AssertRunsAndComesBack(me, 3, "mnk_gadina1");
			CharacterControl gadina = Object.FindObjectOfType<Gadina>().GetComponent<CharacterControl>();
			Assert.True(gadina.isSummon);
			ForestBar.AssertRunsAndComesBack(me, 4, "mnk_summonRelease");
			ForestBar.Run(1);
			Assert.True(gadina);
			Assert.False(gadina.isSummon);
			Assert.Null(gadina.mSummoner);
		}
		finally { ForestBar.Leave(); }
	}

	// A Monkey made in the lobby in its fire avatar (from its phoenix) in its blazing form (held 0.3 s) is paralysed while the armour fades out (0.8 to 1 s into the form): the armour is shown again.
	[Fact]
	public void BlazingFormCutShortWhileTheArmourFadesShowsTheArmourAgain()
	{
		try
		{
			CharacterControl me = ForestBar.Enter("Monkey", 8, new[] { 214, 432, 442 }, 200);
			ForestBar.AssertRunsAndComesBack(me, 1, "mnk_phoenix4");
			ForestBar.AssertRunsAndComesBack(me, 2, "mnk_fireAvatar5");
			SkinnedMeshRenderer armour = me.GetComponent<Monkey>().mPhoenixArmor.transform.Find("phoenixArmor_tri/root").GetComponent<SkinnedMeshRenderer>();
			Engine.RunScript(new[] { "point 512 300", "hold Mouse0", "key Mouse0", "frames 20" });
			Assert.Equal("blazingForm", me.myCommand);
			ForestBar.Run(38);
			me.RPC_AddStatus("paralysis", 1, 2, 0, 2);
			ForestBar.Run(30);
			Assert.True(armour.enabled);
			Assert.Equal(0.7f, armour.materials[0].color.a);
		}
		finally { ForestBar.Leave(); }
	}

	// A mission's field with the game running, another client watching: the Monkey of actor 1.
	static Monkey Field(out ListenerCopyClient other)
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		Scene.Connect();
		other = new ListenerCopyClient();
		Game.mGameState = eGameState.Normal; Game.mGameType = 5;
		return ListenerCopyClient.Hero<Monkey>(1, true, Vector3.zero, 8);
	}

	[Fact]
	public void AttackAndGroundLockAreSentAndTheHitLosesTheComputedDamage()
	{
		Monkey me = Field(out ListenerCopyClient other);
		CharacterControl hit = ListenerCopyClient.Hero<Monkey>(3, false, new Vector3(0, 0, 2), 9).GetComponent<CharacterControl>();
		Engine.Run(1);
		me.doNormalAttack(new UnityScript.Lang.Array(hit.transform.position, hit.gameObject));
		Engine.Run(1);
		Assert.Equal(new[] { 1 }, other.Codes());
		Engine.Run(100);
		Assert.Equal(new[] { -1 }, other.Codes()); // the swing's shot
		Engine.Run(100);
		int hp = hit.hp;
		me.doSkill(new UnityScript.Lang.Array("mnk_groundLock1", hit.transform.position, hit.gameObject));
		Engine.Run(1);
		Assert.Equal(new[] { 301 }, other.Codes());
		Engine.Run(300);
		// After the 2.5 s cast the lock is cast (305) and hits (-301) for talAdjust(8 * 1 + 12).
		Assert.Equal(new[] { 305, -301 }, other.Codes());
		Assert.Equal(hp - Damage.getDamage(me.GetComponent<CharacterControl>().talAdjust(20), hit.def), hit.hp);
	}

	// A Monkey's blazing arrow (its phoenix 4 turned into the arrow) that calls the phoenix back, the other players told so
	// (-214; luck makes it 65 in 100, tried until it comes): the Monkey has its phoenix back too.
	[Fact]
	public void BlazingArrowThatCallsThePhoenixBackGivesItToTheMonkeyToo()
	{
		Monkey me = Field(out ListenerCopyClient other);
		me.GetComponent<CharacterControl>().lck = 512;
		Engine.Run(1);
		bool called = false;
		for (int i = 0; i < 5 && !called; i++)
		{
			me.doSkill(new UnityScript.Lang.Array("mnk_phoenix4", Vector3.forward, null));
			Engine.Run(200);
			me.doSkill(new UnityScript.Lang.Array("mnk_blazingArrow1", Vector3.forward, null));
			Engine.Run(300);
			called = other.Codes().Contains(-214);
		}
		Assert.True(called);
		Assert.NotNull(Object.FindObjectOfType<Phoenix>());
	}

	[Fact]
	public void GroundLockWithoutATargetIsNotCast()
	{
		Scene.Reset();
		Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Monkey me = ListenerCopyClient.Hero<Monkey>(1, true, Vector3.zero, 8);
		Engine.Run(1);
		me.doSkill(new UnityScript.Lang.Array("mnk_groundLock1", Vector3.forward, null));
		Engine.Run(1);
		Assert.Empty(other.Codes());
		Assert.Equal("standby", me.GetComponent<CharacterControl>().actionState);
	}
}

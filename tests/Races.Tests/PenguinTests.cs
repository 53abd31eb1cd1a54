using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

// A race made in the lobby the player builds (ForestBar.Enter), with skills of its tree learned and on its
// command bar as the server's record carries them, at level 30 there (the MP of the rank-5 skills, the hp to stand the
// fungi), in mission 921 from the camp's board, where the fungi fight back. Each skill's key in turn runs it on the
// nearest fungus (Tab), or on the character itself (X) where it needs an ally, once the character stands and the skill
// is off its cooldown; it has run when the character took its command or its cooldown started, and is seen through
// when the character is back in standby after it (one cut short by a knock-down is run again).
public abstract class ForestSkills : IDisposable
{
	public void Dispose() { ForestBar.Leave(); }

	protected static void Forest(string race, int arrows, params int[] slots) { Forest(race, arrows, 0, slots); }

	// tal: the record's talent where the skills cost more SP than a character of level 30 holds (tal / 5 + 10); def:
	// its defence where a long cast would be knocked down by the fungi otherwise (its knock-down gauge def / 3 + 10).
	protected static void Forest(string race, int arrows, int tal, int[] slots, int def = 0)
	{
		ForestBar.Enter(race, arrows, slots, tal, level: 30, defence: def);
		for (int key = 1; key <= slots.Length; key++) Run(Game.mPlayer.GetComponent<CharacterControl>(), key % 10);
	}

	static void Run(CharacterControl me, int key)
	{
		string name = SkillData.getSkillFromTree(me.Type, CharacterData.current.command[(key + 9) % 10]);
		SkillClass skill = SkillData.getSkill(name);
		bool ran = false, back = false;
		for (int round = 0; round < 3 && !back; round++)
		{
			for (int f = 0; f < 3600 && !(me.actionState == "standby" && me.isTimeOut(skill.cType) == 0f); f++) Engine.Run(1);
			if (me.isTimeOut(skill.cType) != 0f) break;
			Engine.RunScript(new[] { "point 200 600", "frames 1", "key Mouse1", skill.target == eSkillTarget.ally ? "key X" : "key Tab", "frames 2", "key " + key });
			if (skill.cType == "bunker") Engine.RunScript(new[] { "frames 60", "hold W", "frames 5", "release W" }); // a step leaves the bunker
			bool now = false, down = false;
			for (int f = 0; f < 1800 && !back && !down; f++)
			{
				Engine.Run(1);
				down = me.actionState == "ko";
				back = now && me.actionState == "standby";
				now |= me.myCommand == skill.cType || me.isTimeOut(skill.cType) != 0f;
			}
			ran |= now;
		}
		Assert.True(ran, name + " did not run");
		Assert.True(back, name + " left the character in " + me.actionState + "/" + me.myCommand);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
	}
}

[Collection("engine")]
public class PenguinTests : ForestSkills
{
	// The skills whose casts or bodies other pieces hold (Penguin.ManaCasts to .16, Penguin.FallingStars, Penguin.FallingComets) and whose effects
	// carry their scripts (the player's Effects), each run from the command bar (the snowball on the fungus that the
	// snowman, on key 1, turned into a snowman; the nova flare on the mana vortex cast on key 1; the frozen blast after the
	// meteora, each with its own prefab); not the cosmic rift
	// and cosmic friday, which a new mission holds back for three and five minutes, longer than a character stands the
	// fungi.
	[Theory]
	[InlineData(211)] [InlineData(221)] [InlineData(222)] [InlineData(231)] [InlineData(232)] [InlineData(241)]
	[InlineData(243)] [InlineData(271, 302)] [InlineData(301)] [InlineData(311)] [InlineData(321)] [InlineData(331)]
	[InlineData(341)] [InlineData(371)] [InlineData(421)] [InlineData(422)] [InlineData(332, 433)] [InlineData(251, 254)]
	public void SkillRunsFromTheCommandBarAndEndsInStandby(params int[] slots)
	{
		Forest("Penguin", 7, slots);
	}

	// A Penguin made in the lobby, the fungi standing still: its nova flare bursts the mana vortex cast before it, which
	// hurts the fungi near it and is gone.
	[Fact]
	public void NovaFlareBurstsTheManaVortexAndHurtsTheFungiNearIt()
	{
		try
		{
			CharacterControl me = ForestBar.Enter("Penguin", 7, new[] { 251, 254 }, 200);
			ForestBar.AssertRunsAndComesBack(me, 1, "pgn_manaVortex1");
			ManaVortex vortex = UnityEngine.Object.FindObjectOfType<ManaVortex>();
			Assert.NotNull(vortex);
			System.Collections.Generic.List<CharacterControl> near = new System.Collections.Generic.List<CharacterControl>();
			foreach (Fungon fungus in UnityEngine.Object.FindObjectsOfType<Fungon>())
				if (fungus.GetComponent<CharacterControl>().hp > 0 && (fungus.transform.position - vortex.transform.position).magnitude < 5f)
					near.Add(fungus.GetComponent<CharacterControl>());
			Assert.NotEmpty(near);
			ForestBar.AssertRunsAndComesBack(me, 2, "pgn_novaFlare1");
			Assert.Null(UnityEngine.Object.FindObjectOfType<ManaVortex>());
			Assert.All(near, fungus => Assert.True(fungus.hp <= 0));
		}
		finally { ForestBar.Leave(); }
	}

	// A Penguin made in the lobby at level 30, a small Ice Mixer (p_sim2) in its record, equipped from the Items menu in the
	// forest: no file makes the pet's object (EquipPet has no receiver), and its ice field, due every 45 s, waits for it
	// with no exception.
	[Fact]
	public void IceMixerPetWithoutItsObjectThrowsNothing()
	{
		try
		{
			CharacterControl me = ForestBar.Enter("Penguin", 7, new[] { 211 }, 0, "p_sim2%1", level: 30);
			Engine.RunScript(new[] { "click 722 735", "frames 2", "click 288 548", "frames 2" });
			Assert.Equal("p_sim2", me.pet);
			ForestBar.Run(3000);
			Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
		}
		finally { ForestBar.Leave(); }
	}

	[Fact]
	public void AttackAndAbsoluteZeroAreSentAndTheHitLosesTheComputedDamage()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Game.mGameState = eGameState.Normal; Game.mGameType = 5;
		Penguin me = ListenerCopyClient.Hero<Penguin>(1, true, Vector3.zero, 8);
		CharacterControl hit = ListenerCopyClient.Hero<Penguin>(3, false, new Vector3(0, 0, 2), 9).GetComponent<CharacterControl>();
		Engine.Run(1);
		me.doNormalAttack(new UnityScript.Lang.Array(hit.transform.position, hit.gameObject));
		Engine.Run(1);
		Assert.Equal(new[] { 1 }, other.Codes());
		Engine.Run(100);
		int hp = hit.hp;
		me.doSkill(new UnityScript.Lang.Array("pgn_absoluteZero1", hit.transform.position, hit.gameObject));
		Engine.Run(1);
		// The swing's shot (-1) went out after the swing and hit (-2), then the cast (361).
		Assert.Equal(new[] { -1, -2, 361 }, other.Codes());
		Engine.Run(450);
		// After the 6 s cast absolute zero is cast (365) and hits for talAdjust(40 * 1 + 55).
		Assert.Equal(new[] { 365 }, other.Codes());
		Assert.Equal(hp - Damage.getDamage(me.GetComponent<CharacterControl>().talAdjust(95), hit.def), hit.hp);
	}

	[Fact]
	public void AbsoluteZeroWithoutATargetIsNotCast()
	{
		Scene.Reset();
		Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Penguin me = ListenerCopyClient.Hero<Penguin>(1, true, Vector3.zero, 8);
		Engine.Run(1);
		me.doSkill(new UnityScript.Lang.Array("pgn_absoluteZero1", Vector3.forward, null));
		Engine.Run(1);
		Assert.Empty(other.Codes());
		Assert.Equal("standby", me.GetComponent<CharacterControl>().actionState);
	}
}

using System.Linq;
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

	// A gorgon shot (rank 2, slot 272; gorgonShot_2) fires after its 1.3 s wind-up: the target is hit and petrified,
	// and the Rabbit is back in standby 0.4 s later.
	[Fact]
	public void GorgonShotHitsAndPetrifiesAfterItsWindUp()
	{
		Start();
		me.mSkillList.Add(272);
		rabbit.doSkill(new Arr("rab_gorgonShot2", foe.transform.position, foe.gameObject));
		Engine.Run(60);
		Assert.Equal(1000, foe.hp);
		Engine.Run(15);
		Assert.True(foe.hp < 1000);
		Assert.True(foe.hasStatus("petrify"));
		Engine.Run(25);
		Assert.Equal("standby", me.actionState);
	}

	[Fact]
	public void MaimShotNeedsATarget()
	{
		Start();
		rabbit.doSkill(new Arr("rab_maimShot1", foe.transform.position, null));
		Assert.Empty(other.Codes());
		Assert.Equal("standby", me.actionState);
	}

	// A sim pet (p_sim: every 45 s it freezes those near it) on a Rabbit in a mission, its code from the character's
	// equipment and no pet model made for it (the player builds none): its timer comes round and nothing throws.
	[Fact]
	public void SimPetWithoutItsModelThrowsNothing()
	{
		Start();
		Game.mGameType = 5;
		me.pet = "p_sim1";
		Engine.Run(2400);
		Assert.Null(me.mPet);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
	}
}

// The Rabbit's skills whose bodies other pieces hold (bounce0, PlaystatScanAnimation, RPC_shake, ..., contract): a Rabbit
// made in the lobby runs them from its command bar in the forest and comes back to standby after each.
[Collection("engine")]
public class RabbitCommandBarTests : System.IDisposable
{
	public void Dispose() { ForestBar.Leave(); }

	[Theory]
	[InlineData(new[] { 271, 301, 403, 351, 123, 121 })] // gorgon shot, gil shot, diamond shot, shooting array, stat scan, bounce
	[InlineData(new[] { 221, 224, 241, 243, 264, 322 })] // shake, miracle blend, sticky gum, acidic field, rapid trance, backpack
	[InlineData(new[] { 331, 333, 371 })]                // four shot, circle shot, millionaire (each kills fungi around)
	[InlineData(new[] { 443, 434, 442, 433 })]           // extravagance, contract, healing field, ten shot
	public void SkillsRunFromTheCommandBarAndEndInStandby(int[] slots)
	{
		CharacterControl me = ForestBar.Enter("Rabbit", 9, slots);
		for (int k = 0; k < slots.Length; k++) ForestBar.AssertRunsAndComesBack(me, k + 1, SkillData.getSkillFromTree("Rabbit", slots[k]));
	}

	// The medical shots (MedicalShotGenerator, Rabbit.MedicalShotRapidTrance.cs) on an ally: the second of the panthers the contract (key 1) places, the
	// nearer after a step right, picked by X twice (the Rabbit, then the nearest ally); the first keeps actor number 0,
	// which doSkill takes for no target.
	[Theory]
	[InlineData(251)] [InlineData(252)] [InlineData(253)] [InlineData(254)] // immune, boost, heat, life shot
	public void MedicalShotRunsOnTheContractsPantherAndEndsInStandby(int slot)
	{
		CharacterControl me = ForestBar.Enter("Rabbit", 9, new[] { 434, slot });
		ForestBar.AssertRunsAndComesBack(me, 1, "rab_contract5");
		Engine.RunScript(new[] { "hold D", "frames 5", "release D", "frames 30" });
		ForestBar.AssertRunsAndComesBack(me, 2, SkillData.getSkillFromTree("Rabbit", slot), "key X", "frames 2");
	}
}

// A race made in the lobby the player builds (the creation screen's right arrow, arrows times) with skills learned and on
// its command bar (keys 1, 2, ...) as the server's record carries them, in the forest (921) entered from the camp's
// board. The record also gives it magic 40 (120 MP: a new character has about 21, a rank-5 skill costs 25) and 5000 Gil
// (the gil shots, the millionaire and the contract spend them), which the lobby reads back (ops 24 and 22); a talent
// where given (150: 40 SP kept, for a skill that spends them), a defence, a level and an inventory where given.
public static class ForestBar
{
	public static CharacterControl Enter(string race, int arrows, int[] skills, int talent = 0, string inventory = null, int level = 0, int defence = 0)
	{
		Scene.Reset();
		Game.IsReturnToLobby = false;
		for (int slot = 1; slot <= 3; slot++) CharacterData.resetData(slot);
		Engine.LevelLoading += Program.CreateLevelScene;
		PlayerPrefs.SetInt("lastMission", 921);
		Program.CreateLobbyScene();
		Engine.Run(100);
		Camera.main.SendMessage("selectChar", 1);
		Engine.RunScript(new[] { "frames 60", "click 512 500", "frames 120" });
		for (int i = 0; i < arrows; i++) Engine.RunScript(new[] { "click 930 375", "frames 200" });
		Engine.RunScript(new[] { "click 670 430", "frames 300", "click 500 190" });
		for (int i = 0; i < 14; i++) Engine.RunScript(new[] { "key Backspace", "frames 1" });
		Engine.RunScript(new[] { "type Momo", "frames 1", "click 780 505", "frames 150" });
		Assert.Equal(race, CharacterData.cDat1.Type);
		string[] stats = CharacterData.cDat1.bStat.Split('%');
		stats[4] = "40";
		if (talent > 0) stats[6] = talent.ToString();
		if (defence > 0) stats[1] = defence.ToString();
		System.Collections.Hashtable record = new System.Collections.Hashtable { { (byte)71, CharacterData.cDat1.CID }, { (byte)118, skills }, { (byte)119, skills }, { (byte)115, string.Join("%", stats) }, { (byte)48, 5000 }, { (byte)117, inventory } };
		if (level > 0) record[(byte)76] = level;
		PhotonClient.Connection.OpCustom(11, record, true);
		PhotonClient.Connection.OpCustom(24, new System.Collections.Hashtable(), true);
		PhotonClient.Connection.OpCustom(22, new System.Collections.Hashtable(), true);
		Engine.RunScript(new[] { "frames 2", "click 512 500", "frames 760" }); // the camp; its board lists 12 s after the character was made
		Camera.main.GetComponent<MissionGui>().enabled = true; // the board's NPC clicked
		Engine.RunScript(new[] { "frames 100", "click 630 503", "frames 30", "click 630 503", "frames 300" });
		Assert.Equal("M921_AncientForest1", Application.loadedLevelName);
		Engine.RunScript(new[] { "hold W", "frames 10", "release W", "frames 5" });
		return Game.mPlayer.GetComponent<CharacterControl>();
	}

	public static void Leave()
	{
		Engine.LevelLoading -= Program.CreateLevelScene;
		PlayerPrefs.DeleteKey("lastMission");
		for (int slot = 1; slot <= 3; slot++) CharacterData.resetData(slot);
		CharacterData.useCharacter(1);
	}

	// Frames with the fungi standing still (their AI off, those spawned later too): no knock-down cuts a skill short.
	public static void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			foreach (Fungon_AI ai in Object.FindObjectsOfType<Fungon_AI>()) ai.enabled = false;
			Engine.Run(1);
		}
	}

	// Once the character stands and the skill is off its cooldown, its key with the target it needs picked (a right click
	// off the fungi clears the target; Tab picks the nearest fungus, X the player itself; pick: the keys that follow): the skill runs (the character
	// takes its command or its cooldown starts) and the character is back in standby within 20 s, no exception logged.
	public static void AssertRunsAndComesBack(CharacterControl me, int key, string skill, params string[] pick)
	{
		SkillClass s = SkillData.getSkill(skill);
		for (int f = 0; f < 20000 && !(me.actionState == "standby" && me.isTimeOut(s.cType) == 0f); f++) Run(1);
		bool self = s.target == eSkillTarget.ally || s.target == eSkillTarget.self;
		Engine.RunScript(new[] { "point 200 600", "frames 1", "key Mouse1", self ? "key X" : "key Tab", "frames 2" }.Concat(pick).Concat(new[] { "key " + key }).ToArray());
		bool ran = false, back = false;
		for (int f = 0; f < 1000 && !back; f++)
		{
			Run(1);
			back = ran && me.actionState == "standby";
			ran |= me.myCommand == s.cType || me.isTimeOut(s.cType) != 0f;
		}
		Assert.True(ran, skill + " did not run");
		Assert.True(back, skill + " left the character in " + me.actionState + "/" + me.myCommand);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
	}
}

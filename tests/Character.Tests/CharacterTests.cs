using System.IO;
using UnityEngine;
using Xunit;

public class CharacterTests
{
	// The local player's scene: camera with GameGui, connected, a floor, game running.
	static Bison Player()
	{
		// The gear's resist codes: the test Bison's weapon and armour together resist poison always.
		Directory.CreateDirectory("launcher_Data/ModelMap");
		// Blind appears in neither line, so the debuff test expects it to be taken while poison is
		// resisted.
		File.WriteAllText("launcher_Data/ModelMap/resist.txt", "# test gear\nw_bsn10 = poison : 60\na_bsn10 = curse,poison : 40\n");
		// Clears the previous test's objects and statics; everything the test needs is built after
		// this call.
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui)).transform.position = new Vector3(0, 3, -10);
		Scene.Connect();
		GameObject floor = new GameObject("Floor");
		floor.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
		floor.transform.position = new Vector3(0, -0.5f, 0);
		// Makes a Bison record for slot 0, which the next line selects as the current character.
		TestControl.fakeNewCharacterData("Bison", 10, 10, "none");
		CharacterData.useCharacter(0);
		Game.mGameState = eGameState.Normal;
		Game.mGameType = 99;
		// Actor 1 on layer 8; the pet test treats another character on layer 8 as a team mate and
		// one on layer 9 as not.
		Bison bison = Scene.Character<Bison>(1, true, new Vector3(0, 1.1f, 0), 8);
		Game.mPlayer = bison.gameObject;
		bison.gameObject.AddComponent<Animation>();
		bison.gameObject.AddComponent<AudioSource>();
		CharacterControl cc = bison.GetComponent<CharacterControl>();
		// Both flags are set so held keys steer this character and it counts as the local player.
		cc.isPlayer = cc.isControlled = true;
		cc.Type = "Bison";
		// Lets the start-up frames run so later asserts read a settled character.
		Engine.Run(2);
		return bison;
	}

	[Fact]
	public void MovesForwardWhileTheKeyIsHeld()
	{
		Bison bison = Player();
		CharacterControl cc = bison.GetComponent<CharacterControl>();
		float z = bison.transform.position.z;
		InputStandIn.Hold(KeyCode.W);
		Engine.Run(50);
		Assert.Equal("run", cc.actionState);
		Assert.True(bison.transform.position.z > z + 1);
	}

	[Fact]
	public void TakesDamageIsKnockedOutDiesAndIsRevived()
	{
		CharacterControl cc = Player().GetComponent<CharacterControl>();
		int hp = cc.hp;
		// The knock-out amount is the full mko, which drives ko to zero and gives the "ko" state
		// while hp drops by only 10.
		cc.RPC_AddDamage(1, 10, cc.mko, 0, Vector3.zero, 2);
		Engine.Run(2);
		Assert.Equal(hp - 10, cc.hp);
		Assert.Equal("ko", cc.actionState);
		// After 210 frames the knock-out has worn off: the state is back to standby and ko is full
		// again.
		Engine.Run(210);
		Assert.Equal("standby", cc.actionState);
		Assert.Equal(cc.mko, cc.ko);
		// A revive on a living character leaves hp where it was.
		cc.ReviveEvent(1, 50, 0, 0, 0, 0, 2);
		Assert.Equal(hp - 10, cc.hp);
		// Damage equal to the starting hp, taken on top of the earlier 10, kills the character.
		cc.RPC_AddDamage(1, hp, 0, 0, Vector3.zero, 2);
		Engine.Run(2);
		Assert.Equal("dead", cc.actionState);
		cc.ReviveEvent(1, 50, 0, 0, 0, 0, 2);
		Engine.Run(60);
		Assert.Equal(50, cc.hp);
		Assert.Equal(cc.mko, cc.ko);
		Assert.Equal("standby", cc.actionState);
	}

	[Fact]
	public void DebuffIsResistedByTheGearsCodeOrTaken()
	{
		CharacterControl cc = Player().GetComponent<CharacterControl>();
		cc.RPC_AddStatus("poison", 1, 10, 0, 2);
		cc.RPC_AddStatus("blind", 1, 10, 0, 2);
		Engine.Run(2);
		Assert.False(cc.hasStatus("poison"));
		// The resisted status leaves an "immuneDisplay" object in the scene, found here by name.
		Assert.NotNull(GameObject.Find("immuneDisplay"));
		Assert.True(cc.hasStatus("blind"));
	}

	// A character of another client on a layer, with a model drawn in Diffuse, and an equipped pet drawn too.
	static GameObject PetOf(int actorNr, int layer, Vector3 position)
	{
		GameObject owner = Scene.Character<Chameleon>(actorNr, false, position, layer).gameObject;
		owner.AddComponent<Animation>();
		owner.GetComponent<CharacterControl>().Type = "Chameleon";
		owner.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Diffuse"));
		// Puts the pet with model code p_bug01 on the owner; the PetScale file written by the
		// caller sets its scale from that code.
		GameObject pet = TTOModelLoader.EquipMonsterPet("GameAssets/Pets/p_bug", owner, 1f, "p_bug01");
		pet.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Diffuse"));
		return pet;
	}

	[Fact]
	public void PetFollowsItsOwnerAndFadesWithItForTeamMatesOnly()
	{
		Player();
		Directory.CreateDirectory("launcher_Data/PetScale");
		// A scale of "2" for p_bug01, read back as localScale.x below.
		File.WriteAllText("launcher_Data/PetScale/p_bug01.txt", "2");
		GameObject matePet = PetOf(2, 8, new Vector3(5, 1.1f, 0));
		GameObject otherPet = PetOf(3, 9, new Vector3(-5, 1.1f, 0));
		Assert.Equal(2f, matePet.transform.localScale.x);
		// ActorNrList maps actor numbers to the characters' GameObjects.
		GameObject mate = (GameObject)PhotonClient.ActorNrList[2];
		mate.transform.position = new Vector3(5, 1.1f, 10);
		Engine.Run(100);
		// After the owner moves 10 forward, the pet keeps between 1 and 2 units from it.
		Assert.InRange(Vector3.Distance(matePet.transform.position, mate.transform.position), 1f, 2f);
		mate.GetComponent<CharacterControl>().RPC_AddStatus("blend", 1, 10, 0, 2);
		((GameObject)PhotonClient.ActorNrList[3]).GetComponent<CharacterControl>().RPC_AddStatus("blend", 1, 10, 0, 3);
		Engine.Run(2);
		// The mate on the player's layer leaves its pet at alpha 0.6; the pet of the layer 9 owner
		// is fully hidden.
		Assert.Equal(0.6f, matePet.GetComponent<MeshRenderer>().material.color.a, 3);
		Assert.Equal(0f, otherPet.GetComponent<MeshRenderer>().material.color.a, 3);
		mate.GetComponent<CharacterControl>().RPC_RemoveStatus("blend");
		// Removing blend puts the pet back on its Diffuse shader.
		Assert.Equal("Diffuse", matePet.GetComponent<MeshRenderer>().material.shader.name);
	}

	[Fact]
	public void AreaSkillHitsTheCharactersInItsRadiusOnly()
	{
		Bison bison = Player();
		// Both targets share layer 9, apart from the player's layer 8; "inside" lies nearer the
		// aim point's line than "outside".
		CharacterControl inside = Scene.Character<Bison>(2, false, new Vector3(1, 0.6f, 5.5f), 9).GetComponent<CharacterControl>();
		CharacterControl outside = Scene.Character<Bison>(3, false, new Vector3(0, 0.6f, 7f), 9).GetComponent<CharacterControl>();
		inside.gameObject.AddComponent<Animation>();
		outside.gameObject.AddComponent<Animation>();
		// Only outside's hp is read: both are new Bisons, so inside starts from the same value.
		int hp = outside.hp;
		// As the command bar sends it: the skill, the aim point, the target.
		bison.SendMessage("doSkill", new UnityScript.Lang.Array(new object[] { "bsn_calamityHammer5", new Vector3(0, 0, 10), null }));
		Engine.Run(150);
		Assert.True(inside.hp < hp);
		Assert.Equal(hp, outside.hp);
		// The one hit turns its team mates near it against the caster.
		Assert.Same(bison.gameObject, outside.myAttackTarget);
	}

	[Fact]
	public void HeldCharacterDoesNotMoveAndImmunityBlocksDebuffsUpToItsLevel()
	{
		Bison bison = Player();
		CharacterControl cc = bison.GetComponent<CharacterControl>();
		// Immunity at level 2: a debuff of level 2 is blocked, one of level 3 is taken.
		cc.RPC_AddStatus("immunity", 2, 10, 0, 1);
		cc.RPC_AddStatus("paralysis", 2, 10, 0, 2);
		Engine.Run(2);
		Assert.False(cc.hasStatus("paralysis"));
		cc.RPC_AddStatus("paralysis", 3, 10, 0, 2);
		Engine.Run(2);
		Assert.Equal(3, cc.getStatusLv("paralysis"));
		InputStandIn.Hold(KeyCode.W);
		Engine.Run(50);
		// The Bison starts at z = 0, so a held W that moved it would show here.
		Assert.Equal(0f, bison.transform.position.z, 3);
	}

	[Fact]
	public void HitOnAnotherClientsPlayerWaitsForItsHpFromTheNetwork()
	{
		Player();
		CharacterControl remote = Scene.Character<Bison>(2, false, new Vector3(5, 1.1f, 0), 8).GetComponent<CharacterControl>();
		remote.gameObject.AddComponent<Animation>();
		// isPlayer without isControlled: another client's player, whose hp is set only by the
		// network.
		remote.isPlayer = true;
		int hp = remote.hp;
		remote.RPC_AddDamage(1, 10, 0, 0, Vector3.zero, 1);
		Engine.Run(2);
		Assert.Equal(hp, remote.hp);
	}

	// A curse of level 5 takes 18 of the Bison's 15 magic: its mana is zeroed while it lasts and whole again, with its
	// maximum of 3 per magic point, when it ends.
	[Fact]
	public void CurseThatTakesAllMagicGivesTheManaBackWhenItEnds()
	{
		CharacterControl cc = Player().GetComponent<CharacterControl>();
		int mmp = cc.mmp;
		cc.RPC_AddStatus("curse", 5, 2, 0, 2);
		Engine.Run(2);
		Assert.Equal(0, cc.mmp);
		// The curse lasts 2, and 150 frames carry the clock past its end.
		Engine.Run(150);
		Assert.False(cc.hasStatus("curse"));
		Assert.Equal(mmp, cc.mmp);
		Assert.Equal(mmp, cc.mp);
	}

	// Reggu's flame adds the level 50 stat row of the character's own type while it lasts, and takes that row back.
	[Fact]
	public void FlameOfRegguTakesBackTheStatsItGave()
	{
		CharacterControl cc = Player().GetComponent<CharacterControl>();
		int atk = cc.atk;
		cc.RPC_AddStatus("flameOfReggu", 1, 2, 0, 2);
		Engine.Run(2);
		// The flame adds the first value of the Bison's level 50 row to atk.
		Assert.Equal(atk + CharacterData.getTypeLevelStat("Bison", 50)[0], cc.atk);
		Engine.Run(150);
		Assert.False(cc.hasStatus("flameOfReggu"));
		Assert.Equal(atk, cc.atk);
	}
}

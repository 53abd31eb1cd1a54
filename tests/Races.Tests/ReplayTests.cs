using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

// A second player sees the first: two clients in one game room on the server stand-in. The first
// plays its character (Game.createPlayer); the second client's copy of it is made by
// Game.createPeer from the server's event 61, and the first one's attack and skill reach that copy
// as the server relays them, through PhotonListener.EventAction.
[Collection("engine")]
public class ReplayTests : System.IDisposable
{
	// The character slots outlive the scene: the other tests' characters load from empty ones.
	public void Dispose()
	{
		for (int slot = 0; slot <= 3; slot++) CharacterData.resetData(slot);
		CharacterData.useCharacter(1);
	}

	[Theory]
	[InlineData("Bat", "bat_curse1", "nAttack1", "curse", 400)]
	[InlineData("Bison", "bsn_farStun2", "nAttack1", "farStun", 40)]
	[InlineData("Cat", "cat_reverseThrust1", "nAttack1", "reverseThrust", 50)]
	[InlineData("Chameleon", "", "nAttack1", "cAttack2", 100)]
	[InlineData("Mole", "mol_stunGrenade1", "", "stunGrenade", 40)]
	[InlineData("Monkey", "mnk_groundLock1", "nAttack1", "groundLock", 300)]
	[InlineData("Panda", "pnd_qiStrike1", "nAttack1", "qiStrike2", 110)]
	[InlineData("Penguin", "pgn_absoluteZero1", "nAttack1", "absoluteZero", 450)]
	[InlineData("Rabbit", "rab_maimShot1", "nAttack", "maimShot", 50)]
	[InlineData("Sheep", "shp_holyLight1", "nAttack1", "holyLight", 100)]
	[InlineData("Whale", "whl_sweep1", "nAttack1", "sweep", 100)]
	[InlineData("Wolf", "wlf_crusader1", "nAttack1", "crusader", 150)]
	public void AttackAndSkillReplayOnTheSecondClientsCopyMadeFromTheNewPeerEvent(string race, string skill, string attackCommand, string skillCommand, int frames)
	{
		Scene.Reset();
		Program.Prefab("Heroes", race, typeof(Game).Assembly.GetType(race)); // the race's prefab as the player builds it
		Scene.MainCamera(typeof(GameGui));
		PhotonListener listener = Scene.Connect();
		Hashtable room = new Hashtable { { (byte)4, 7 }, { (byte)5, 921 } };
		SecondClient other = new SecondClient();
		other.Join(room);
		other.Run(1);
		Game.mGameState = eGameState.Normal;
		// The first player's character, made in the lobby: the server keeps it as its first (CID 1).
		TestControl.fakeNewCharacterData(race, 10, 10, "none");
		CharacterData.useCharacter(0);
		CharacterData.current.CID = 1;
		CharacterData.current.skill = new[] { 111 }; // the Chameleon's Hiding Charge
		PhotonClient.Connection.OpCustom(25, new Hashtable { { (byte)70, 1 }, { (byte)72, "Momo" }, { (byte)73, NetworkUtility.EncodeRace(race) }, { (byte)74, 100 }, { (byte)115, CharacterData.current.bStat } }, true);
		PhotonClient.Connection.OpCustom(51, room, true);
		Engine.Run(2);
		// The target, known to both clients (one scene holds what both see).
		CharacterControl foe = Scene.Character<Bat>(2, false, new Vector3(0, 0, 2), 9).GetComponent<CharacterControl>();
		foe.hp = foe.mhp = 1000;
		other.Actors[2] = foe.gameObject;

		Component me = Game.createPlayer(new Hashtable()).GetComponent(race);
		other.Run(1);
		CharacterControl copy = ((GameObject)other.Actors[1]).GetComponent<CharacterControl>();
		Assert.Equal("Momo", copy.Name);
		Arr aim = new Arr(foe.transform.position, foe.gameObject);
		me.SendMessage("doNormalAttack", aim);
		other.Run(1);
		// The Mole's copy takes no command for its attack: it fires its own shell beside the owner's.
		if (attackCommand == "") Assert.Equal(2, Object.FindObjectsOfType<ProjectileControl>().Length);
		other.Run(99);
		// The Chameleon has no doSkill: its skill is the Hiding Charge.
		if (skill == "") { me.SendMessage("doBeginCharge", aim); other.Run(125); me.SendMessage("doReleaseCharge", aim); }
		else me.SendMessage("doSkill", new Arr(skill, foe.transform.position, foe.gameObject));
		other.Run(frames);
		Assert.Equal(new[] { attackCommand, skillCommand }.Where(c => c != ""), other.Commands.Where(c => c == attackCommand || c == skillCommand).Distinct());
	}
}

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

// A second player's client in the same process: it keeps what the server relays to it, and hands
// each event to the PhotonListener as that client's own listener would be handed it.
class ListenerCopyClient : IPhotonPeerListener
{
	readonly LitePeer peer;
	readonly List<KeyValuePair<byte, Hashtable>> events = new List<KeyValuePair<byte, Hashtable>>();
	public ListenerCopyClient() { peer = new LitePeer(this, true); peer.Connect("ignored", "TTO"); peer.Service(); }
	public void DebugReturn(DebugLevel level, string message) { }
	public void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID) { }
	public void PeerStatusCallback(StatusCode statusCode) { }
	public void EventAction(byte eventCode, Hashtable photonEvent) { events.Add(new KeyValuePair<byte, Hashtable>(eventCode, photonEvent)); }

	/// <summary>A hero of a race from its prefab as the player builds it, with 500 hp and no luck, held where it stands.</summary>
	public static T Hero<T>(int actorNr, bool isMine, Vector3 position, int layer) where T : Component
	{
		T race = WolfFamilyCopy.Hero<T>(actorNr, isMine, position, layer);
		CharacterControl cc = race.GetComponent<CharacterControl>();
		cc.hp = cc.mhp = 500;
		cc.lck = 0;
		cc.recieveGravity = false; // no ground in the scene
		return race;
	}

	/// <summary>The action codes (key 120) of the events 74 received since the last call.</summary>
	public List<int> Codes() => Replay(null);

	/// <summary>The action codes (key 120) of the events 74 received since the last call, each event replayed through listener.</summary>
	public List<int> Replay(PhotonListener listener)
	{
		peer.Service();
		List<int> codes = new List<int>();
		foreach (KeyValuePair<byte, Hashtable> e in events)
		{
			if (e.Key == 74) codes.Add(System.Convert.ToInt32(((Hashtable)e.Value[(byte)42])[(byte)120]));
			listener?.EventAction(e.Key, e.Value);
		}
		events.Clear();
		return codes;
	}
}

[Collection("engine")]
public class MoleTests : ForestSkills
{
	// The skills whose bodies other pieces hold (Mole.MortarMinesAssemble to .16) and whose effects carry their scripts (the player's
	// Effects), each run from the command bar, SP through the record's talent (the time nuke detonated after it is set).
	[Theory]
	[InlineData(201)] [InlineData(211)] [InlineData(213)] [InlineData(231)] [InlineData(241)] [InlineData(252)]
	[InlineData(271, 273)] [InlineData(331)] [InlineData(333)] [InlineData(341)] [InlineData(351)] [InlineData(412)]
	[InlineData(432)]
	public void SkillRunsFromTheCommandBarAndEndsInStandby(params int[] slots)
	{
		Forest("Mole", 4, 200, slots);
	}

	// A Mole made in the lobby, the fungi standing still: the time nuke it sets down, detonated, hurts the fungi near it
	// and is gone; its mega hammer shakes the main camera (AddCamereShake on its PlayerCameraControl).
	[Fact]
	public void DetonatedTimeNukeHurtsTheFungiNearItAndMegaHammerShakesTheCamera()
	{
		try
		{
			CharacterControl me = ForestBar.Enter("Mole", 4, new[] { 271, 273, 333 }, 200);
			ForestBar.AssertRunsAndComesBack(me, 1, "mol_timeNuke1");
			Mole_timeNuke nuke = Object.FindObjectOfType<Mole_timeNuke>();
			Assert.NotNull(nuke);
			List<CharacterControl> near = new List<CharacterControl>();
			foreach (Fungon fungus in Object.FindObjectsOfType<Fungon>())
				if (fungus.GetComponent<CharacterControl>().hp > 0 && (fungus.transform.position - nuke.transform.position).magnitude < 3f)
					near.Add(fungus.GetComponent<CharacterControl>());
			Assert.NotEmpty(near);
			ForestBar.AssertRunsAndComesBack(me, 2, "mol_detonate1");
			Assert.Null(Object.FindObjectOfType<Mole_timeNuke>());
			Assert.All(near, fungus => Assert.True(fungus.hp <= 0));
			PlayerCameraControl view = Camera.main.GetComponent<PlayerCameraControl>();
			float shake = 0f;
			SkillClass hammer = SkillData.getSkill("mol_megaHammer1");
			for (int f = 0; f < 20000 && !(me.actionState == "standby" && me.isTimeOut(hammer.cType) == 0f); f++) ForestBar.Run(1);
			Engine.RunScript(new[] { "point 200 600", "frames 1", "key Mouse1", "key Tab", "frames 2", "key 3" });
			for (int f = 0; f < 120; f++) { ForestBar.Run(1); shake = Mathf.Max(shake, view.ShakeMagnitude); }
			Assert.True(shake > 0f, "the camera did not shake");
		}
		finally { ForestBar.Leave(); }
	}

	// A Mole made in the lobby, a Kaiser Battery in its record: its King Kaiser (key 1) uses the battery and turns it into
	// the Kaiser (the type KingKaiser that CharacterControl's transform end compares), the player's character while the
	// transform's status lasts; at its end the Kaiser is gone and the Mole stands again where the Kaiser stood.
	[Fact]
	public void KingKaiserTurnsTheMoleIntoTheKaiserUntilTheTransformEnds()
	{
		try
		{
			CharacterControl me = ForestBar.Enter("Mole", 4, new[] { 371 }, 400, "m_kbt1%1");
			Engine.RunScript(new[] { "point 200 600", "frames 1", "key Mouse1", "key X", "frames 2", "key 1" });
			ForestBar.Run(5);
			KingKaiser kaiser = Object.FindObjectOfType<KingKaiser>();
			Assert.NotNull(kaiser);
			Assert.Equal("KingKaiser", kaiser.GetComponent<CharacterControl>().Type);
			Assert.Same(kaiser.gameObject, Game.mPlayer);
			Assert.Equal(0, CharacterData.current.getItemTotalNum("m_kbt1"));
			Assert.True(me.hasStatus("hide"));
			Vector3 stood = kaiser.transform.position;
			for (int f = 0; f < 40000 && kaiser; f++) { ForestBar.Run(1); if (kaiser) stood = kaiser.transform.position; }
			ForestBar.Run(2);
			Assert.Null(Object.FindObjectOfType<KingKaiser>());
			Assert.Equal("standby", me.actionState);
			Assert.False(me.hasStatus("hide"));
			Assert.Equal(stood, me.transform.position);
			Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
		}
		finally { ForestBar.Leave(); }
	}

	[Fact]
	public void AttackAndTntAreSentAndTheHitLosesTheComputedDamage()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Game.mGameState = eGameState.Normal; Game.mGameType = 5;
		Mole mole = ListenerCopyClient.Hero<Mole>(1, true, Vector3.zero, 8);
		Mole hit = ListenerCopyClient.Hero<Mole>(3, false, new Vector3(0, 0, 8), 9);
		hit.mChar.recieveForce = false; // stays where the charges fall when the shell hits
		Engine.Run(1);
		mole.doNormalAttack(new UnityScript.Lang.Array(hit.transform.position, hit.gameObject));
		Engine.Run(1);
		Assert.Equal(new[] { 1 }, other.Codes());
		Engine.Run(100);
		Assert.Equal(new[] { -2 }, other.Codes()); // the shell's hit
		int hp = hit.mChar.hp;
		mole.doSkill(new UnityScript.Lang.Array("mol_tnt1", hit.transform.position, hit.gameObject));
		Engine.Run(40);
		// The throw's four charges have no action code (0); the copy's RPC_tnt (221) places charges only on the owner's client.
		Assert.Equal(new[] { 0, 0, 0, 0, 221 }, other.Codes());
		int damage = Damage.getDamage(mole.mChar.talAdjust(30), hit.mChar.def);
		Assert.Equal(hp - damage, hit.mChar.hp);
	}

	[Fact]
	public void MortarShotWithoutATargetIsNotCast()
	{
		Scene.Reset();
		Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Mole mole = ListenerCopyClient.Hero<Mole>(1, true, Vector3.zero, 8);
		Engine.Run(1);
		mole.doSkill(new UnityScript.Lang.Array("mol_mortarShot1", Vector3.forward, null));
		Engine.Run(1);
		Assert.Empty(other.Codes());
		Assert.Equal("standby", mole.mChar.actionState);
	}

	// A level 2 fire barrage: the second client's copy fires it from the fire event relayed to it (256) with its two
	// side blasts, as the owner fires it.
	[Fact]
	public void SecondClientsCopyFiresTheLevelTwoBarrageWithItsSideBlasts()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		PhotonListener listener = Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Game.mGameState = eGameState.Normal; Game.mGameType = 5;
		WolfFamilyCopy.Ground(); // the barrage falls where the ground is under its mark
		Mole mole = ListenerCopyClient.Hero<Mole>(1, true, Vector3.zero, 8);
		Mole foe = ListenerCopyClient.Hero<Mole>(3, false, new Vector3(0, 0, 10), 9);
		Engine.Run(1);
		mole.doSkill(new UnityScript.Lang.Array("mol_fireBarrage2", foe.transform.position, foe.gameObject));
		Engine.Run(150);
		int blasts = Object.FindObjectsOfType<GameObject>().Count(o => o.name == "fireBarrage_r(Clone)");
		Assert.Equal(3, blasts);
		ListenerCopyClient.Hero<Mole>(1, false, new Vector3(5, 0, 0), 8);
		Assert.Equal(new[] { 252, 256 }, other.Replay(listener));
		Engine.Run(1);
		Assert.Equal(2 * blasts, Object.FindObjectsOfType<GameObject>().Count(o => o.name == "fireBarrage_r(Clone)"));
	}

	// The second client's copy of a flame turret turns only as its owner turns it (245): the arrow keys of the player
	// who sees it neither turn it nor send a turn in the owner's name.
	[Fact]
	public void SecondClientsKeysNeitherTurnTheCopysFlameTurretNorSendItsTurn()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		PhotonListener listener = Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Game.mGameState = eGameState.Normal; Game.mGameType = 5;
		Mole mole = ListenerCopyClient.Hero<Mole>(1, true, Vector3.zero, 8);
		Engine.Run(1);
		mole.doSkill(new UnityScript.Lang.Array("mol_flameTurret1", new Vector3(0, 0, 10), null));
		for (int f = 0; f < 2000 && mole.mChar.actionState != "standby"; f++) Engine.Run(1);
		Mole copy = ListenerCopyClient.Hero<Mole>(1, false, new Vector3(5, 0, 0), 8);
		Assert.Equal(new[] { 241 }, other.Replay(listener));
		Engine.Run(70);
		Assert.Equal("flameTurret", copy.mChar.myCommand);
		Vector3 heading = copy.transform.forward;
		Engine.RunScript(new[] { "hold D", "frames 40", "release D" });
		Assert.Equal("flameTurret", copy.mChar.myCommand);
		Assert.True(Vector3.Angle(heading, copy.transform.forward) < 1f, "the copy turned with the keys");
		Assert.DoesNotContain(245, other.Codes());
	}
}

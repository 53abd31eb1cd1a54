using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

// What a character takes from the network and what it sends: effect damage from an attacker in a cosmic rift,
// the update message's deltas, the dismount that rebuilds the player.
public class NetworkStateTests : System.IDisposable
{
	// The rebuilt player reads slot 0's record; the other tests' characters read slot 1's.
	public void Dispose() { CharacterData.useCharacter(1); }

	// The local player's scene: the camera with GameGui and PlayerCameraControl, connected, a floor, the game running.
	static void Field()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui), typeof(PlayerCameraControl)).transform.position = new Vector3(0, 3, -10);
		Scene.Connect();
		BoxCollider floor = new GameObject("Floor").AddComponent<BoxCollider>();
		floor.size = new Vector3(400, 1, 400);
		floor.transform.position = new Vector3(0, -0.5f, 0);
		Game.mGameState = eGameState.Normal;
		Game.mGameType = 99;
	}

	// The local player (a Bison, actor 1) on the field, alive from its first frame.
	static CharacterControl Player()
	{
		Field();
		Bison bison = Scene.Character<Bison>(1, true, new Vector3(0, 0, 0), 8);
		bison.gameObject.AddComponent<Animation>();
		CharacterControl cc = bison.GetComponent<CharacterControl>();
		cc.isPlayer = cc.isControlled = true;
		cc.Type = "Bison";
		Game.mPlayer = bison.gameObject;
		cc.hp = cc.mhp = 500;
		cc.ko = cc.mko = 100;
		Engine.Run(2);
		cc.hp = cc.mhp = 500;
		cc.ko = cc.mko = 100;
		Engine.Run(1);
		return cc;
	}

	[Fact]
	public void EffectDamageFromAnAttackerInACosmicRiftHurtsTheTargetNeitherHereNorOnTheOtherClients()
	{
		CharacterControl cc = Player();
		CharacterControl attacker = Scene.Character<Bison>(2, false, new Vector3(0, 0, 3), 9).GetComponent<CharacterControl>();
		attacker.gameObject.AddComponent<Animation>();
		attacker.mStatusList.Add(new statusClass { sType = "cosmicRift", sLv = 1, sTime = Time.time + 30, sID = 2 });
		WorldClient other = new WorldClient();
		cc.RPC_AddEffectDamage(1, 80, 20, 0, Vector3.forward, 2);
		Engine.Run(3);
		other.Peer.Service();
		Assert.Equal(500, cc.hp);
		Assert.Equal(100, cc.ko);
		Hashtable sent = other.Events.Where(e => e.Key == 92).Select(e => (Hashtable)e.Value[(byte)42]).Single();
		Assert.Equal(0, System.Convert.ToInt32(sent[(byte)151]));
		Assert.Equal(0, System.Convert.ToInt32(sent[(byte)152]));

		// Without the status the same damage is taken here and sent as taken.
		attacker.mStatusList.Clear();
		cc.RPC_AddEffectDamage(1, 80, 0, 0, Vector3.zero, 2);
		Engine.Run(3);
		other.Peer.Service();
		Assert.Equal(420, cc.hp);
		Assert.Equal(80, System.Convert.ToInt32(other.Events.Where(e => e.Key == 92).Select(e => (Hashtable)e.Value[(byte)42]).Last()[(byte)151]));
	}

	[Fact]
	public void UpdateMessageKeepsItsHpMpAndKoDeltasAndRescalesThemWhenTheMaximumChanges()
	{
		CharacterControl cc = Player();
		cc.vit = 20; cc.mhp = cc.hp = 200; // no bonus hp or mp: a Bison of the scene, no gear
		cc.mag = 10; cc.mmp = cc.mp = 30;
		cc.def = 30; cc.mko = cc.ko = 20;
		cc.tal = 0;

		// Damage, a spell's cost and a hit's knock-back: the maxima stay, the deltas are kept.
		cc.onUpdate(new Hashtable { { (byte)101, (short)-30 }, { (byte)102, (short)-12 }, { (byte)104, (short)-5 } });
		Assert.Equal(new[] { 170, 200, 18, 30, 15, 20 }, new[] { cc.hp, cc.mhp, cc.mp, cc.mmp, cc.ko, cc.mko });

		// Vitality doubled with a hit in the same message: 100 of 200 after the hit, so 200 of 400.
		cc.onUpdate(new Hashtable { { (byte)108, (short)20 }, { (byte)101, (short)-70 } });
		Assert.Equal(new[] { 200, 400 }, new[] { cc.hp, cc.mhp });
	}

	// The Wolf of slot 0 made by Game.createPlayer from its prefab as the player builds it, its mounts beside it.
	static CharacterControl Wolf()
	{
		Field();
		Program.Prefab("Heroes", "Wolf", typeof(Wolf));
		CharacterData.useCharacter(0);
		CharacterData.current.Type = "Wolf";
		CharacterData.current.hp = CharacterData.current.mp = CharacterData.current.sp = CharacterData.current.ko = 100;
		CharacterControl wolf = Game.createPlayer(new Hashtable { { 122, (short)100 }, { 123, (short)0 }, { 124, (short)100 } }).GetComponent<CharacterControl>();
		wolf.hp = wolf.mhp = wolf.ko = wolf.mko = wolf.mp = wolf.mmp = wolf.sp = wolf.msp = 100;
		Engine.Run(2);
		return wolf;
	}

	[Fact]
	public void DismountWithTheMountGoneRebuildsThePlayerWhereTheEventPutsIt()
	{
		CharacterControl wolf = Wolf();
		// DismountEvent packs the place ×50 and the facing ×200 into shorts; no mount is registered as actor 99.
		wolf.DismountEvent(new Vector3(12.34f, 0, 5.5f), Vector3.right, 99);
		Engine.Run(2);
		Assert.DoesNotContain(Engine.Log, l => l.Contains("Exception"));
		Assert.NotSame(wolf.gameObject, Game.mPlayer);
		Assert.Equal("Wolf", Game.mPlayer.GetComponent<CharacterControl>().Type);
		Assert.InRange(Vector3.Distance(new Vector3(12.34f, 0, 5.5f), Math.vFlat(Game.mPlayer.transform.position)), 0f, 0.05f);
		Assert.True(Vector3.Angle(Vector3.right, Game.mPlayer.transform.forward) < 1f);
		Assert.Same(Game.mPlayer, Camera.main.GetComponent<PlayerCameraControl>().target);
	}

	[Fact]
	public void DroppingTheMountStatusRebuildsThePlayerWhereTheMountStood()
	{
		CharacterControl wolf = Wolf();
		wolf.MountEvent("all3", new Vector3(12.34f, 0, 5.5f), Vector3.forward);
		Engine.Run(2);
		GameObject mount = Game.mPlayer;
		Assert.NotNull(mount.GetComponent<PvpMount>());
		Vector3 stood = mount.transform.position;
		mount.GetComponent<CharacterControl>().removeStatus("mount");
		Engine.Run(2);
		Assert.False(mount);
		Assert.DoesNotContain(Engine.Log, l => l.Contains("Exception"));
		Assert.Equal("Wolf", Game.mPlayer.GetComponent<CharacterControl>().Type);
		Assert.InRange(Vector3.Distance(Math.vFlat(stood), Math.vFlat(Game.mPlayer.transform.position)), 0f, 0.05f);
	}
}

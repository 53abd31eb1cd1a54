using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

public class ChampionMountTests : System.IDisposable
{
	WorldClient other;
	PhotonListener listener;
	CharacterControl target;

	// The rider's record is slot 0's; the other tests' characters read slot 1's.
	public void Dispose() { CharacterData.useCharacter(1); }

	// A player of the race, made by Game.createPlayer from its prefab as the player builds it, rides its
	// ChampionMount (item all5), which the player builds beside it; a foe stands 3 ahead on the same ground.
	CharacterControl Ride(string race)
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui), typeof(PlayerCameraControl));
		listener = Scene.Connect();
		other = new WorldClient();
		Game.mGameType = 5;
		Game.mGameState = eGameState.Normal;
		BoxCollider ground = new GameObject("Ground").AddComponent<BoxCollider>();
		ground.size = new Vector3(400, 1, 400);
		ground.transform.position = new Vector3(0, -0.5f, 0);
		Program.Prefab("Heroes", race, System.Type.GetType(race + ", Assembly-CSharp"));
		CharacterData.useCharacter(0);
		CharacterData.current.Type = race;
		CharacterData.current.hp = CharacterData.current.mp = CharacterData.current.sp = CharacterData.current.ko = 100;
		CharacterControl rider = Game.createPlayer(new Hashtable()).GetComponent<CharacterControl>();
		rider.hp = rider.mhp = rider.ko = rider.mko = rider.mp = rider.mmp = rider.sp = rider.msp = 100;
		rider.MountEvent("all5", Vector3.zero, Vector3.forward);
		Engine.Run(2);
		CharacterControl mount = ((GameObject)PhotonClient.ActorNrList[1]).GetComponent<CharacterControl>();
		target = Scene.Character<Wolf>(2, false, new Vector3(0, 0, 3), 9).GetComponent<CharacterControl>();
		target.gameObject.AddComponent<Animation>();
		target.hp = target.mhp = 500;
		return mount;
	}

	// The action codes the second client received.
	int[] Codes() { other.Peer.Service(); return other.Events.Where(e => e.Key == 74).Select(e => System.Convert.ToInt32(((Hashtable)e.Value[(byte)42])[(byte)120])).ToArray(); }

	[Theory]
	[InlineData("Wolf", 1)]
	[InlineData("Bison", 2)]
	[InlineData("Monkey", 9)]
	public void NormalAttackHurtsTheFoeInFrontAndEndsInStandby(string race, int code)
	{
		CharacterControl mount = Ride(race);
		mount.SendMessage("doNormalAttack", new Arr(target.transform.position, target.gameObject));
		Engine.Run(90);
		Assert.True(target.hp < 500);
		Assert.Equal("standby", mount.actionState);
		Assert.Equal(code, Codes()[0]);
	}

	// Put to sleep in the charge's 0.2 s burst, which lets the wolf mount through what stands ahead: woken, it no
	// longer passes through the foe.
	[Fact]
	public void AWolfMountStoppedInItsChargeNoLongerPassesThroughTheFoe()
	{
		CharacterControl mount = Ride("Wolf");
		mount.moveSpeed = mount.runSpeed = 10;
		mount.SendMessage("doNormalAttack", new Arr(target.transform.position, target.gameObject));
		Engine.Run(22);
		mount.StartCoroutine(mount.addStatus("sleep", 1, 1, 0, 1));
		Engine.Run(20);
		mount.removeStatus("sleep");
		InputStandIn.Hold(KeyCode.W);
		Engine.Run(100);
		InputStandIn.Release(KeyCode.W);
		Assert.True(mount.transform.position.z < target.transform.position.z);
	}

	[Fact]
	public void TheCopyOfAChargeFromTheHeldButtonEndsInStandbyToo()
	{
		CharacterControl mount = Ride("Wolf");
		// The left button held 2 s in the field and let go: the charge goes out to the second client.
		Engine.RunScript(new[] { "point 512 300", "key Mouse0", "hold Mouse0", "frames 100", "release Mouse0", "frames 2" });
		Assert.Equal(new[] { 41, 42 }, Codes().Distinct().ToArray()); // the charge begun, and let go
		// The second client's copy of the mount, under its actor number: the charge reaches it through the listener.
		CharacterControl copy = ((GameObject)Object.Instantiate(Game.LoadMount("ChampionMount_wolf"), new Vector3(20, 0, 0), Quaternion.identity)).GetComponent<CharacterControl>();
		copy.isMine = false;
		PhotonClient.ActorNrList[mount.ActorNr] = copy.gameObject;
		foreach (System.Collections.Generic.KeyValuePair<byte, Hashtable> e in other.Events.Where(e => e.Key == 74)) listener.EventAction(e.Key, e.Value);
		Engine.Run(100);
		Assert.Equal(new object[] { "standby", "none", 0f }, new object[] { copy.actionState, copy.myCommand, copy.moveSpeed });
	}

	[Fact]
	public void BatMountShootsThenCursesOnTheRunAndTheCopyReplaysTheShot()
	{
		CharacterControl mount = Ride("Bat");
		mount.SendMessage("doNormalAttack", new Arr(target.transform.position, target.gameObject));
		Engine.Run(110);
		int shotHp = target.hp;
		Assert.True(shotHp < 500);
		Assert.Equal("standby", mount.actionState);
		mount.moveSpeed = mount.runSpeed = 10;
		mount.SendMessage("doNormalAttack", new Arr(target.transform.position, target.gameObject));
		Engine.Run(60);
		Assert.True(target.hp < shotHp);
		Assert.Equal(1, target.getStatusLv("curse"));
		Assert.Equal(new[] { 12, 121, -12, 32 }, Codes().Distinct().ToArray());
		CharacterControl copy = ((GameObject)Object.Instantiate(Game.LoadMount("ChampionMount_bat"), new Vector3(0, 0, -5), Quaternion.identity)).GetComponent<CharacterControl>();
		copy.isMine = false;
		// The second client's copy of the mount, under its actor number: the shot reaches it through the listener.
		PhotonClient.ActorNrList[mount.ActorNr] = copy.gameObject;
		System.Collections.Generic.KeyValuePair<byte, Hashtable> shot1 = other.Events.First(e => e.Key == 74);
		listener.EventAction(shot1.Key, shot1.Value);
		Engine.Run(5);
		Assert.Equal("nAttack", copy.myCommand);
	}

	// The second client's copy gets the bat mount's shot (action 121) and its hit (-12) through the listener and shows them.
	[Fact]
	public void TheCopyOfABatMountShowsItsShotAndHit()
	{
		CharacterControl mount = Ride("Bat");
		mount.SendMessage("doNormalAttack", new Arr(target.transform.position, target.gameObject));
		Engine.Run(110);
		Assert.Equal(new[] { 12, 121, -12 }, Codes().Distinct().ToArray());
		CharacterControl copy = ((GameObject)Object.Instantiate(Game.LoadMount("ChampionMount_bat"), new Vector3(0, 0, -5), Quaternion.identity)).GetComponent<CharacterControl>();
		copy.isMine = false;
		PhotonClient.ActorNrList[mount.ActorNr] = copy.gameObject;
		int shots = Object.FindObjectsOfType<GameObject>().Count(o => o.name == "bat_nAttack_fire(Clone)");
		int hits = Object.FindObjectsOfType<GameObject>().Count(o => o.name == "bat_nAttack_hit(Clone)");
		foreach (System.Collections.Generic.KeyValuePair<byte, Hashtable> e in other.Events.Where(e => e.Key == 74)) listener.EventAction(e.Key, e.Value);
		Engine.Run(1);
		// Three shots fly from one fire; each hit the owner showed is shown again.
		Assert.Equal(new[] { shots + 3, hits + Codes().Count(c => c == -12) }, new[] { Object.FindObjectsOfType<GameObject>().Count(o => o.name == "bat_nAttack_fire(Clone)"), Object.FindObjectsOfType<GameObject>().Count(o => o.name == "bat_nAttack_hit(Clone)") });
	}
}

using System.Collections;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

[Collection("engine")]
public class BatTests
{
	// A second client in the same process: it keeps the action events the server relays to it.
	public class CopyClient : IPhotonPeerListener
	{
		public readonly LitePeer Peer;
		public readonly ArrayList Actions = new ArrayList();
		public CopyClient() { Peer = new LitePeer(this, true); Peer.Connect("ignored", "TTO"); Peer.Service(); }
		public void DebugReturn(DebugLevel level, string message) { }
		public void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID) { }
		public void PeerStatusCallback(StatusCode statusCode) { }
		public void EventAction(byte eventCode, Hashtable photonEvent) { if (eventCode == 74) Actions.Add(photonEvent[(byte)42]); }

		// What the owner sent reaches this client after a frame.
		public void Receive() { Engine.Run(1); Peer.Service(); }
	}

	// The scene of a fight: connected, a floor, a second client, the game running.
	public static CopyClient Arena()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		Scene.Connect();
		GameObject floor = new GameObject("Floor");
		floor.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
		floor.transform.position = new Vector3(0, -0.5f, 0);
		Game.mGameState = eGameState.Normal;
		Game.mGameType = 0;
		return new CopyClient();
	}

	// A hero of a race from its prefab as the player builds it, its spawn the network position a remote copy is held at.
	public static CharacterControl Fighter<T>(int actorNr, bool isMine, Vector3 position, int layer) where T : Component
	{
		CharacterControl cc = WolfFamilyCopy.Hero<T>(actorNr, isMine, position, layer).GetComponent<CharacterControl>();
		cc.nPosition = cc.oPosition = position;
		return cc;
	}

	[Fact]
	public void ShadowGazeHurtsTheTarget()
	{
		Arena();
		CharacterControl me = Fighter<Bat>(1, true, Vector3.zero, 8);
		CharacterControl foe = Fighter<Bat>(2, false, new Vector3(0, 0, 2), 9);
		me.GetComponent<Bat>().doSkill(new Arr("bat_shadowGaze1", foe.transform.position, foe.gameObject));
		Engine.Run(1);
		// shadowGaze level 1: 12 + 12.
		Assert.Equal(1000 - foe.defAdjust(me.dmgAdjust(me.talAdjust(24))), foe.hp);
	}

	[Fact]
	public void SwapOutOfRangeIsRefusedWithAMessageAndSendsNothing()
	{
		CopyClient other = Arena();
		CharacterControl me = Fighter<Bat>(1, true, Vector3.zero, 8);
		CharacterControl foe = Fighter<Bat>(2, false, new Vector3(0, 0, 40), 9);
		me.GetComponent<Bat>().doSkill(new Arr("bat_swap1", foe.transform.position, foe.gameObject));
		other.Receive();
		Assert.Empty(other.Actions);
		Assert.Equal("standby", me.actionState);
	}

	[Fact]
	public void NormalAttackWaitsForItsCooldownAfterTheSwing()
	{
		CopyClient other = Arena();
		CharacterControl me = Fighter<Bat>(1, true, Vector3.zero, 8);
		Bat bat = me.GetComponent<Bat>();
		Arr aim = new Arr(new Vector3(0, 0, 5), null);
		bat.doNormalAttack(aim);
		Engine.Run(40);
		Assert.Equal("standby", me.actionState);
		bat.doNormalAttack(aim);
		Engine.Run(40);
		bat.doNormalAttack(aim);
		other.Receive();
		Assert.Equal(2, other.Actions.Count);
	}
}

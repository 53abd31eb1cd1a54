using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

// A second client in the same process: it keeps the events the server relays to it.
class WorldClient : IPhotonPeerListener
{
	public readonly LitePeer Peer;
	public readonly List<KeyValuePair<byte, Hashtable>> Events = new List<KeyValuePair<byte, Hashtable>>();
	public WorldClient() { Peer = new LitePeer(this, true); Peer.Connect("ignored", "TTO"); Peer.Service(); }
	public void DebugReturn(DebugLevel level, string message) { }
	public void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID) { }
	public void PeerStatusCallback(StatusCode statusCode) { }
	public void EventAction(byte eventCode, Hashtable photonEvent) { Events.Add(new KeyValuePair<byte, Hashtable>(eventCode, photonEvent)); }
}

public class MountTests
{
	// A PvpMount prefab as the mount bundle holds it: the body and one wolf attack trigger in front.
	static GameObject MountPrefab(string name)
	{
		GameObject prefab = (GameObject)Resources.Load("World/" + name, typeof(GameObject));
		prefab.AddComponent<CharacterController>();
		prefab.AddComponent<Animation>();
		prefab.AddComponent<AudioSource>();
		prefab.AddComponent<CharacterControl>().runSpeed = 10;
		PvpMount mount = prefab.AddComponent<PvpMount>();
		mount.mMountType = eMountType.Wolf;
		GameObject trigger = new GameObject("nAttack");
		trigger.transform.parent = prefab.transform;
		trigger.transform.localPosition = new Vector3(0, 0, -1);
		trigger.AddComponent<PvpMount_wolf_nAttack>();
		mount.nAttackTriggerList = new GameObject[] { trigger };
		return prefab;
	}

	[Fact]
	public void RiderMountsAttacksThroughTheCopyAndDismounts()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui), typeof(PlayerCameraControl));
		Scene.Connect();
		WorldClient other = new WorldClient();
		Game.mGameType = 5;
		Game.mGameState = eGameState.Normal;
		Game.MountBundle = AssetBundle.Create(MountPrefab("PvpMount1_bat"));
		Wolf rider = Scene.Character<Wolf>(1, true, Vector3.zero, 8);
		rider.gameObject.AddComponent<Animation>();
		CharacterControl riderChar = rider.GetComponent<CharacterControl>();
		riderChar.Type = "Wolf";
		riderChar.hp = riderChar.mhp = riderChar.ko = riderChar.mko = riderChar.mp = riderChar.mmp = riderChar.sp = riderChar.msp = 100;
		Game.mPlayer = rider.gameObject;
		Bat target = Scene.Character<Bat>(2, false, new Vector3(0, 0, 2), 9);
		target.gameObject.AddComponent<Animation>();
		CharacterControl targetChar = target.GetComponent<CharacterControl>();
		targetChar.hp = targetChar.mhp = 500;
		Engine.Run(2);

		// Mounting: the wolf's PvpMount1 is absent from the bundle, the bat's variant stands in.
		riderChar.MountEvent("all3", Vector3.zero, Vector3.forward);
		Engine.Run(2);
		GameObject mount = (GameObject)PhotonClient.ActorNrList[1];
		Assert.Contains(Engine.Log, l => l.Contains("substituting present variant 'PvpMount1_bat'"));
		Assert.Same(mount, Game.mPlayer);
		Assert.Same(riderChar, mount.GetComponent<PvpMount>().mOwnerChar);

		// The normal attack hits the target in front and goes out as action event 74.
		mount.SendMessage("doNormalAttack", new UnityScript.Lang.Array(new object[] { target.transform.position, target.gameObject }));
		Engine.Run(20);
		other.Peer.Service();
		Assert.True(targetChar.hp < 500);
		List<Hashtable> actions = other.Events.Where(e => e.Key == 74).Select(e => (Hashtable)e.Value[(byte)42]).ToList();
		Assert.Contains(actions, a => System.Convert.ToInt32(a[(byte)120]) == 1);

		// The second client's copy replays the attack and its hit.
		GameObject copy = (GameObject)Object.Instantiate(Game.LoadMount("PvpMount1_bat"), new Vector3(5, 0, 0), Quaternion.Euler(0, 90, 0));
		CharacterControl copyChar = copy.GetComponent<CharacterControl>();
		copyChar.isMine = false;
		Engine.Run(1);
		foreach (Hashtable action in actions) copy.SendMessage("onActionEvent", action);
		Engine.Run(20);
		Assert.True(Vector3.Angle(Vector3.forward, copy.transform.forward) < 1f);
		Assert.Equal(2, Object.FindObjectsOfType(typeof(GameObject)).Count(o => o.name == "wolf_nAttack_hit(Clone)"));

		// Dropping the mount status dismounts: the mount goes and the player's own character is
		// rebuilt under the camera.
		CharacterControl mountChar = mount.GetComponent<CharacterControl>();
		CharacterData.current.Type = "Wolf";
		CharacterData.current.hp = CharacterData.current.mp = 100;
		GameObject hero = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Wolf", typeof(GameObject));
		if (!hero.GetComponent<CharacterControl>()) { hero.AddComponent<CharacterController>(); hero.AddComponent<CharacterControl>(); }
		mountChar.removeStatus("mount");
		Engine.Run(2);
		Assert.False(mount);
		Assert.True(Game.mPlayer.GetComponent<CharacterControl>().isMine);
		Assert.Same(Game.mPlayer, Camera.main.GetComponent<PlayerCameraControl>().target);
	}

	[Fact]
	public void FallbackPrefersTheExactVariantAndGivesUpWithoutARaceSuffix()
	{
		Scene.Reset();
		GameObject bat = new GameObject("ChampionMount_bat");
		GameObject cat = new GameObject("ChampionMount_cat");
		AssetBundle bundle = AssetBundle.Create(bat, cat);
		Assert.Same(bat, TTOMountFallback.Resolve(bundle, "ChampionMount_bat"));
		// The races are tried in their fixed order: wolf, cat, bat, ...
		Assert.Same(cat, TTOMountFallback.Resolve(bundle, "ChampionMount_sheep"));
		Assert.Null(TTOMountFallback.Resolve(bundle, "MoleTank"));
		Assert.Null(TTOMountFallback.Resolve(null, "ChampionMount_wolf"));
	}
}

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

public class MountTests : System.IDisposable
{
	// The rider's record is slot 0's; the other tests' characters read slot 1's.
	public void Dispose() { CharacterData.useCharacter(1); }

	[Fact]
	public void RiderMountsAttacksThroughTheCopyAndDismounts()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui), typeof(PlayerCameraControl));
		Scene.Connect();
		WorldClient other = new WorldClient();
		Game.mGameType = 5;
		Game.mGameState = eGameState.Normal;
		BoxCollider ground = new GameObject("Ground").AddComponent<BoxCollider>();
		ground.size = new Vector3(400, 1, 400);
		ground.transform.position = new Vector3(0, -0.5f, 0);
		// The Wolf made by Game.createPlayer from its prefab as the player builds it, its mounts beside it.
		Program.Prefab("Heroes", "Wolf", typeof(Wolf));
		CharacterData.useCharacter(0);
		CharacterData.current.Type = "Wolf";
		CharacterData.current.hp = CharacterData.current.mp = CharacterData.current.sp = CharacterData.current.ko = 100;
		CharacterControl riderChar = Game.createPlayer(new Hashtable()).GetComponent<CharacterControl>();
		riderChar.hp = riderChar.mhp = riderChar.ko = riderChar.mko = riderChar.mp = riderChar.mmp = riderChar.sp = riderChar.msp = 100;
		Bat target = Scene.Character<Bat>(2, false, new Vector3(0, 0, 2), 9);
		target.gameObject.AddComponent<Animation>();
		CharacterControl targetChar = target.GetComponent<CharacterControl>();
		targetChar.hp = targetChar.mhp = 500;
		Engine.Run(2);

		// Mounting its PvpMount1 (item all3).
		riderChar.MountEvent("all3", Vector3.zero, Vector3.forward);
		Engine.Run(2);
		GameObject mount = (GameObject)PhotonClient.ActorNrList[1];
		Assert.Same(mount, Game.mPlayer);
		Assert.Same(riderChar, mount.GetComponent<PvpMount>().mOwnerChar);

		// The normal attack hits the target in front through its trigger and goes out as action event 74.
		mount.SendMessage("doNormalAttack", new UnityScript.Lang.Array(new object[] { target.transform.position, target.gameObject }));
		Engine.Run(20);
		other.Peer.Service();
		Assert.True(targetChar.hp < 500);
		List<Hashtable> actions = other.Events.Where(e => e.Key == 74).Select(e => (Hashtable)e.Value[(byte)42]).ToList();
		Assert.Contains(actions, a => System.Convert.ToInt32(a[(byte)120]) == 1);

		// The second client's copy replays the attack and its hit.
		GameObject copy = (GameObject)Object.Instantiate(Game.LoadMount("PvpMount1_wolf"), new Vector3(5, 0, 0), Quaternion.Euler(0, 90, 0));
		CharacterControl copyChar = copy.GetComponent<CharacterControl>();
		copyChar.isMine = false;
		Engine.Run(1);
		foreach (Hashtable action in actions) copy.SendMessage("onActionEvent", action);
		Engine.Run(20);
		Assert.True(Vector3.Angle(Vector3.forward, copy.transform.forward) < 1f);
		Assert.Equal(2, Object.FindObjectsOfType(typeof(GameObject)).Count(o => o.name == "wolf_nAttack_hit(Clone)"));

		// Dropping the mount status dismounts: the mount goes and the player's own character is
		// rebuilt under the camera.
		mount.GetComponent<CharacterControl>().removeStatus("mount");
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

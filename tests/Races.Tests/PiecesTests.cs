using System.Collections;
using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

// Race pieces that only a first-commit body elsewhere gives their effect: the player's character is
// built by Game.createPlayer, its copy on a second client replays what it sends through PhotonListener.
[Collection("engine")]
public class PiecesTests : System.IDisposable
{
	// Other tests' characters tagged Player load their stats from the current character: it is put back.
	readonly CharacterDataClass current = CharacterData.current;
	public void Dispose() { CharacterData.current = current; }

	PhotonListener listener;

	// The scene of a fight and the player's character as Game.createPlayer builds it from the chosen
	// character's data, from its prefab as the player builds it.
	T Player<T>(params System.Type[] camera) where T : Component
	{
		Scene.Reset();
		Scene.MainCamera(camera);
		listener = Scene.Connect();
		Game.mGameState = eGameState.Normal;
		new GameObject("Floor").AddComponent<BoxCollider>().size = new Vector3(200, 0, 200);
		string race = typeof(T).Name;
		TestControl.fakeNewCharacterData(race, 10, 10, "none");
		CharacterData.useCharacter(0);
		Program.Prefab("Heroes", race, typeof(T));
		T me = Game.createPlayer(new Hashtable()).GetComponent<T>();
		Engine.Run(1);
		return me;
	}

	[Fact]
	public void CatKilledAndRevivedGetsUpOnBothClients()
	{
		CharacterControl me = Player<Cat>(typeof(GameGui)).GetComponent<CharacterControl>();
		ListenerCopyClient other = new ListenerCopyClient();
		CharacterControl copy = ListenerCopyClient.Hero<Cat>(1, false, Vector3.zero, 8).GetComponent<CharacterControl>();
		copy.isPlayer = true;
		me.transform.position = new Vector3(3, 0, 3);
		me.RPC_AddDamage(1, me.hp, 0, 0, Vector3.zero, 2);
		Engine.Run(3);
		other.Replay(listener); // the death, where it was sent from
		Engine.Run(1);
		Assert.Equal(new[] { "dead", "dead" }, new[] { me.actionState, copy.actionState });
		Assert.True(Vector3.Distance(me.transform.position, copy.transform.position) < 0.1f);
		// An ally's elixir: the revive status.
		me.RPC_AddStatus("revive", 1, 6, 100, 2);
		Engine.Run(1);
		other.Replay(listener);
		Engine.Run(60);
		Assert.Equal(new[] { "standby", "standby" }, new[] { me.actionState, copy.actionState });
		Assert.Equal(100, me.hp);
	}

	[Fact]
	public void MonkeyIsKnockedOutOnBothClientsGetsUpAndDies()
	{
		CharacterControl me = Player<Monkey>(typeof(GameGui)).GetComponent<CharacterControl>();
		ListenerCopyClient other = new ListenerCopyClient();
		CharacterControl copy = ListenerCopyClient.Hero<Monkey>(1, false, Vector3.zero, 8).GetComponent<CharacterControl>();
		int hp = me.hp;
		me.RPC_AddDamage(1, 10, me.mko, 0, Vector3.zero, 2);
		Engine.Run(3);
		other.Replay(listener);
		Engine.Run(1);
		Assert.Equal(new[] { "ko", "ko" }, new[] { me.actionState, copy.actionState });
		Engine.Run(210);
		Assert.Equal(new[] { "standby", "standby" }, new[] { me.actionState, copy.actionState });
		Assert.Equal(me.mko, me.ko);
		me.RPC_AddDamage(1, hp, 0, 0, Vector3.zero, 2);
		Engine.Run(2);
		Assert.Equal("dead", me.actionState);
		Assert.Equal(0, me.hp);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception")); // the colour blinks
		// An ally's elixir: it gets up.
		me.RPC_AddStatus("revive", 1, 6, 100, 2);
		Engine.Run(60);
		Assert.Equal("standby", me.actionState);
		Assert.Equal(100, me.hp);
	}

	[Fact]
	public void WolfAttackAndItsComboHurtTheFoeInFrontAndAreReplayedOnTheCopy()
	{
		Wolf wolf = Player<Wolf>(typeof(GameGui));
		ListenerCopyClient other = new ListenerCopyClient();
		Game.mGameType = 5;
		CharacterControl foe = WolfFamilyCopy.Hero<Wolf>(2, false, new Vector3(0, 0, 2), 9).GetComponent<CharacterControl>();
		CharacterControl me = wolf.GetComponent<CharacterControl>();
		me.lck = 0; // no luck bonus to the damage
		me.addSkill(101); // the second and third swing learned
		me.addSkill(102);
		// Each swing pressed inside the window the one before opens (0.3-0.8 s, 1.0-1.44 s from the first).
		foreach (int frames in new[] { 25, 30, 60 })
		{
			wolf.doNormalAttack(new Arr(foe.transform.position, foe.gameObject));
			Engine.Run(frames);
		}
		// Three times half the attack at feral instinct level 0, no crit from the starting gear.
		Assert.Equal(1000 - 3 * foe.defAdjust(me.dmgAdjust((int)(0.5f * me.atk))), foe.hp);
		CharacterControl copy = WolfFamilyCopy.Hero<Wolf>(1, false, new Vector3(5, 0, 5), 8).GetComponent<CharacterControl>();
		Assert.Equal(new[] { 1, 2, -1, 3, -1, -1 }, other.Replay(listener)); // the first two hits land after the next press
		Assert.Equal("nAttack3", copy.myCommand);
	}

	[Fact]
	public void WolfComboGoesOnToItsFifthSwing()
	{
		Wolf wolf = Player<Wolf>(typeof(GameGui));
		Game.mGameType = 5;
		CharacterControl foe = WolfFamilyCopy.Hero<Wolf>(2, false, new Vector3(0, 0, 2), 9).GetComponent<CharacterControl>();
		CharacterControl me = wolf.GetComponent<CharacterControl>();
		foreach (int skill in new[] { 101, 102, 103, 401 })
			me.addSkill(skill);
		// Each swing pressed inside its window, all measured from the first: 0.3-0.8 s, 1.0-1.44 s, 1.6-1.97 s, after 2.0 s.
		foreach (int frames in new[] { 25, 30, 30, 20, 5 })
		{
			wolf.doNormalAttack(new Arr(foe.transform.position, foe.gameObject));
			Engine.Run(frames);
		}
		Assert.Equal("nAttack5", me.myCommand);
	}

	[Fact]
	public void MoleBarrelBotIsBuiltUnderItsOwnNumber()
	{
		Mole mole = Player<Mole>(typeof(GameGui));
		mole.doSkill(new Arr("mol_barrelBot1", new Vector3(0, 0, 5), null));
		Engine.Run(300);
		CharacterControl bot = System.Linq.Enumerable.Single(Object.FindObjectsOfType<CharacterControl>(), c => c.isSummon);
		Assert.Same(bot.gameObject, PhotonClient.ActorNrList[bot.ActorNr]);
		Assert.Null(PhotonClient.ActorNrList[0]);
	}

	[Fact]
	public void MoleStunMineIsSentWithItsLevel()
	{
		Mole mole = Player<Mole>(typeof(GameGui));
		ListenerCopyClient other = new ListenerCopyClient();
		mole.doSkill(new Arr("mol_stunMine1", mole.transform.position, null));
		Engine.Run(30);
		Assert.Equal(new[] { 231, 235 }, other.Codes()); // the cast, then after its 0.3 s the mine of level 1
	}

	[Fact]
	public void RabbitStallOpensItsWindowInThePlayersLanguageAndClosesOnBothClients()
	{
		Rabbit rabbit = Player<Rabbit>(typeof(GameGui), typeof(MallGui));
		MallGui mall = Camera.main.GetComponent<MallGui>();
		mall.enabled = false;
		PlayerPrefs.SetInt("language", 0);
		ListenerCopyClient other = new ListenerCopyClient();
		CharacterControl me = rabbit.GetComponent<CharacterControl>();
		rabbit.doSkill(new Arr("rab_mall1", rabbit.transform.position, null));
		Engine.Run(2);
		Assert.True(mall.enabled);
		Assert.Equal(eGameState.Hold, Game.mGameState);
		Assert.Contains(GuiRecorder.LastFrame, d => d.Text == MallGui_thai.getMessage(100));
		CharacterControl copy = WolfFamilyCopy.Hero<Rabbit>(1, false, new Vector3(5, 0, 5), 8).GetComponent<CharacterControl>();
		Assert.Equal(new[] { 341 }, other.Replay(listener));
		Assert.Equal("mallSetup", copy.myCommand);
		InputStandIn.Click(100, 65); // the window's close button
		Engine.Run(2);
		Assert.Equal(new[] { 349 }, other.Replay(listener));
		Assert.Equal(new[] { "standby", "standby" }, new[] { me.actionState, copy.actionState });
		Assert.Equal(eGameState.Normal, Game.mGameState);
	}

	// The mount bundle's prefabs (no scene of the player's loads a bundle): a blank asset with the components its prefab carries.
	static GameObject Mount(string path, params System.Type[] components)
	{
		GameObject prefab = (GameObject)Resources.Load(path, typeof(GameObject));
		foreach (System.Type t in components) if (!prefab.GetComponent(t)) prefab.AddComponent(t);
		return prefab;
	}

	[Fact]
	public void WormBugMountRunsAndItsSpitLeavesGooThatSticksTheFoe()
	{
		Wolf rider = Player<Wolf>(typeof(GameGui), typeof(PlayerCameraControl));
		ListenerCopyClient other = new ListenerCopyClient();
		Game.mGameType = 5;
		// The mount bundle's prefabs: the mount, its spit and the goo the spit leaves.
		GameObject spit = Mount("Mounts/cAttack", typeof(Rigidbody), typeof(SphereCollider), typeof(ProjectileControl), typeof(WormBugMount_cAttack));
		spit.GetComponent<SphereCollider>().isTrigger = true;
		spit.GetComponent<ProjectileControl>().velocity = new Vector3(0, 0, 20);
		spit.GetComponent<ProjectileControl>().life = 2;
		GameObject prefab = Mount("Mounts/WormBugMount_wolf", typeof(CharacterController), typeof(CharacterControl), typeof(WormBugMount), typeof(Animation), typeof(AudioSource));
		prefab.GetComponent<CharacterControl>().runSpeed = 3;
		prefab.GetComponent<WormBugMount>().cAttack = spit;
		GameObject goo = Mount("Mounts/emeralGoo", typeof(WormBugMount_emeralGoo));
		new GameObject("WormBug_emeraldGoo", typeof(MeshFilter)).transform.parent = goo.transform;
		prefab.GetComponent<WormBugMount>().emeralGoo = goo;
		Game.MountBundle = AssetBundle.Create(prefab);
		rider.SendMessage("useMount", "o_bug2");
		Engine.Run(350); // the mount's 6 s cast
		Assert.Equal(new[] { 81 }, other.Codes()); // the rider's cast: the copy below stands for the mount it makes
		GameObject mount = Game.mPlayer;
		CharacterControl mountChar = mount.GetComponent<CharacterControl>();
		// W runs it: its speed rises toward its run speed and it moves on the ground.
		Vector3 from = mount.transform.position;
		InputStandIn.Hold(KeyCode.W);
		Engine.Run(50);
		Assert.Equal("run", mountChar.actionState);
		Assert.True(mountChar.moveSpeed > 0.5f);
		Assert.True((mount.transform.position - from).magnitude > 0.5f);
		InputStandIn.Release(KeyCode.W);
		Engine.Run(100);
		CharacterControl foe = WolfFamilyCopy.Hero<Wolf>(2, false, mount.transform.position + new Vector3(4, 0, 4), 9).GetComponent<CharacterControl>();
		mount.SendMessage("doNormalAttack", new Arr(foe.transform.position, foe.gameObject));
		Engine.Run(60);
		Assert.True(foe.hasStatus("sticky"));
		WormBugMount copy = ((GameObject)Object.Instantiate(prefab, new Vector3(50, 0, 0), Quaternion.identity)).GetComponent<WormBugMount>();
		copy.mChar.isMine = false;
		PhotonClient.ActorNrList[mountChar.ActorNr] = copy.gameObject;
		Assert.Equal(new[] { 42, -41 }, other.Replay(listener)); // the spit, its hit
		Assert.Equal("cAttack", copy.mChar.myCommand);
	}
}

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

	// The player's character of a race as Game.createPlayer makes it from its prefab as the player builds it (level 10, the
	// given skills learned and on its command bar, keys 1, 2, ...), in a game where skills are used, its camera as the
	// player's levels give it; a Wolf before it, of its own client (it stands, and statuses tick on it), knocked down first
	// where the skill wants that. Each key with the Wolf targeted (Tab), once the skill is off the cooldown a game may start
	// it with: the skill runs (its command taken or its cooldown started, both named by its cType, which the command bar
	// reads) and the character is back in standby after it; 5 s later (the statuses it left ticking) no exception is in the log.
	public static void CommandBarSkillsRunAndEndInStandby<T>(bool knockDown, params int[] skills) where T : Component
	{
		Scene.Reset();
		CharacterData.resetData(1);
		CharacterData.useCharacter(1);
		CharacterData.current.Type = typeof(T).Name;
		CharacterData.current.lv = 10;
		CharacterData.current.hp = CharacterData.current.mp = CharacterData.current.sp = CharacterData.current.ko = -1;
		CharacterData.current.skill = CharacterData.current.command = skills;
		try
		{
			GameObject camera = Scene.MainCamera(typeof(LoadingGui), typeof(PlayerCameraControl), typeof(GameGui), typeof(CameraEffect));
			camera.transform.position = new Vector3(0, 4, -8);
			camera.transform.LookAt(new Vector3(0, 0, 4));
			Scene.Connect();
			Game.mGameState = eGameState.Normal;
			Game.mGameType = 5;
			new GameObject("Ground").AddComponent<BoxCollider>().size = new Vector3(100, 0, 100);
			Program.Prefab("Heroes", typeof(T).Name, typeof(T));
			CharacterControl me = Game.createPlayer(new Hashtable()).GetComponent<CharacterControl>();
			CharacterControl foe = Fighter<Wolf>(2, true, new Vector3(0, 0, 3), 9);
			Engine.Run(3);
			for (int k = 1; k <= skills.Length; k++)
			{
				string cType = SkillData.getSkillCD(SkillData.getSkillFromTree(typeof(T).Name, skills[k - 1]));
				for (int f = 0; f < 15000 && !(me.actionState == "standby" && me.isTimeOut(cType) == 0f); f++) Engine.Run(1);
				if (knockDown)
				{
					foe.RPC_AddDamage(1, 10, foe.mko, 0, Vector3.zero, 1); // a blow spends its ko
					Engine.Run(2);
					Assert.Equal("ko", foe.actionState);
				}
				Engine.RunScript(new[] { "key Tab", "frames 1", "key " + k });
				bool ran = false, back = false;
				for (int f = 0; f < 1500 && !back; f++)
				{
					Engine.Run(1);
					back = ran && me.actionState == "standby";
					ran |= me.myCommand == cType || me.isTimeOut(cType) != 0f;
				}
				Assert.True(ran, typeof(T).Name + "'s " + cType + " did not run");
				Assert.True(back, typeof(T).Name + " stayed in " + me.actionState + "/" + me.myCommand + " after its " + cType);
			}
			Engine.Run(250);
			Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
		}
		finally
		{
			CharacterData.resetData(1);
		}
	}

	// The Bat's skills whose effects the player gives (the illusion that a later cast drives, the nightmare's and mind
	// control's rings, the echoes, the guardian) or whose periodic damage runs while the target's statuses are read (phantomBane).
	[Theory]
	[InlineData(311, 243)] // shadowIllusion1, then nightmare1 with the illusion channelling
	[InlineData(353)] // mindControl1
	[InlineData(241)] // echoes1
	[InlineData(271)] // guardianOfTheNight1
	[InlineData(201)] // phantomBane1
	public void SkillRunsFromTheCommandBarAndEndsInStandby(params int[] skills)
	{
		CommandBarSkillsRunAndEndInStandby<Bat>(false, skills);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Error: SendMessage channel")); // an illusion channels with the Bat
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

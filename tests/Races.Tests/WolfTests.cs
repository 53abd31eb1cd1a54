using System.Collections;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

// A second client in the same process: it keeps the action events (74) the server relays to it.
public class WolfFamilyCopy : IPhotonPeerListener
{
	public readonly LitePeer Peer;
	public readonly ArrayList Actions = new ArrayList();
	public WolfFamilyCopy() { Peer = new LitePeer(this, true); Peer.Connect("ignored", "TTO"); Peer.Service(); }
	public void DebugReturn(DebugLevel level, string message) { }
	public void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID) { }
	public void PeerStatusCallback(StatusCode statusCode) { }
	public void EventAction(byte eventCode, Hashtable photonEvent) { if (eventCode == 74) Actions.Add(photonEvent[(byte)42]); }

	static int Code(Hashtable a) => System.Convert.ToInt32(a[(byte)120]);

	/// <summary>The action codes received so far, after one frame of sending.</summary>
	public int[] Codes() { Engine.Run(1); Peer.Service(); return Actions.Cast<Hashtable>().Select(Code).ToArray(); }

	/// <summary>The level's floor: a box a hero at y = 0 stands on (its controller, 2 high, stands on its feet: the hero's place).</summary>
	public static void Ground()
	{
		BoxCollider floor = new GameObject("Ground").AddComponent<BoxCollider>();
		floor.size = new Vector3(400, 1, 400);
		floor.transform.position = new Vector3(0, -0.5f, 0);
	}

	/// <summary>A hero of a race from its prefab as the player builds it (its race as Type, its effects, animation and
	/// sound), registered under its actor number, with 1000 hp and room for 100 mp.</summary>
	public static T Hero<T>(int actorNr, bool isMine, Vector3 position, int layer) where T : Component
	{
		GameObject hero = (GameObject)Object.Instantiate(Program.Prefab("Heroes", typeof(T).Name, typeof(T)), position, Quaternion.identity);
		hero.layer = layer;
		CharacterControl c = hero.GetComponent<CharacterControl>();
		c.ActorNr = actorNr;
		c.isMine = isMine;
		c.mOriginalLayer = layer;
		PhotonClient.ActorNrList[actorNr] = hero;
		c.hp = c.mhp = 1000;
		c.mmp = 100;
		return hero.GetComponent<T>();
	}
}

[Collection("engine")]
public class WolfTests
{
	Wolf wolf;
	CharacterControl me, foe;
	WolfFamilyCopy other;

	void Start(Vector3 foeAt)
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		Scene.Connect();
		Game.mGameState = eGameState.Normal;
		WolfFamilyCopy.Ground();
		other = new WolfFamilyCopy();
		wolf = WolfFamilyCopy.Hero<Wolf>(1, true, Vector3.zero, 8);
		foe = WolfFamilyCopy.Hero<Wolf>(2, false, foeAt, 9).GetComponent<CharacterControl>();
		me = wolf.GetComponent<CharacterControl>();
		me.atk = 100; me.tal = 10; foe.def = 20;
		Engine.Run(1);
	}

	[Fact]
	public void AttackAndCrusaderAreSentAndHurtTheTarget()
	{
		Start(new Vector3(0, 0, 2));
		wolf.doNormalAttack(new Arr(foe.transform.position, foe.gameObject));
		Engine.Run(50);
		wolf.doSkill(new Arr("wlf_crusader1", foe.transform.position, foe.gameObject));
		Engine.Run(150);
		Assert.Equal(new[] { 1, 211, -211 }, other.Codes());
		Assert.Equal(1000 - foe.defAdjust(me.dmgAdjust((int)(0.4f * me.atk + me.talAdjust(20)))), foe.hp);
	}

	[Fact]
	public void SecondWindOnlyBelowAQuarterHp()
	{
		Start(new Vector3(0, 0, 2));
		me.hp = 250;
		wolf.doSkill(new Arr("wlf_secondWind1", foe.transform.position, null));
		Assert.Empty(other.Codes());
		me.hp = 249;
		wolf.doSkill(new Arr("wlf_secondWind1", foe.transform.position, null));
		Assert.Equal(new[] { 254 }, other.Codes());
	}

	// A charge under lunar eclipse (rank 2) fires the feral strike for 4 SP, 2 with the SP discount (404).
	[Fact]
	public void FeralStrikeUnderLunarEclipseCostsHalfWithTheDiscount()
	{
		Start(new Vector3(0, 0, 20));
		me.mSkillList.Add(373); me.mSkillList.Add(404);
		wolf.doSkill(new Arr("wlf_lunarEclipse2", foe.transform.position, null));
		Engine.Run(100);
		me.sp = 10;
		wolf.doBeginCharge(new Arr(foe.transform.position, null));
		Assert.Equal(8, me.sp);
	}

	[Fact]
	public void ArtBreakerNeedsATargetWithinThirtyUnits()
	{
		Start(new Vector3(0, 0, 31));
		wolf.doSkill(new Arr("wlf_artBreaker5", foe.transform.position, null));
		wolf.doSkill(new Arr("wlf_artBreaker5", foe.transform.position, foe.gameObject));
		Assert.Empty(other.Codes());
		foe.transform.position = new Vector3(0, 0, 29);
		wolf.doSkill(new Arr("wlf_artBreaker5", foe.transform.position, foe.gameObject));
		Assert.Equal(new[] { 423 }, other.Codes());
	}
}

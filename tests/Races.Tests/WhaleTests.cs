using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

[Collection("engine")]
public class WhaleTests
{
	Whale whale;
	CharacterControl me, foe;
	WolfFamilyCopy other;

	void Start()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		Scene.Connect();
		Game.mGameState = eGameState.Normal;
		WolfFamilyCopy.Ground();
		other = new WolfFamilyCopy();
		whale = WolfFamilyCopy.Hero<Whale>(1, true, Vector3.zero, 8);
		foe = WolfFamilyCopy.Hero<Wolf>(2, false, new Vector3(0, 0, 2), 9).GetComponent<CharacterControl>();
		me = whale.GetComponent<CharacterControl>();
		me.atk = 100; me.tal = 10; foe.def = 20;
		foe.recieveForce = false; // stays in reach of both strikes
		Engine.Run(1);
	}

	[Fact]
	public void AttackAndSweepAreSentAndHurtTheTarget()
	{
		Start();
		whale.doNormalAttack(new Arr(foe.transform.position, foe.gameObject));
		Engine.Run(100);
		int hp = foe.hp;
		whale.doSkill(new Arr("whl_sweep1", foe.transform.position, foe.gameObject));
		Engine.Run(100);
		Assert.Equal(new[] { 1, -1, 201, -1, -1 }, other.Codes());
		// Two strikes of the sweep, each half the attack plus the talent-scaled 10.
		Assert.Equal(hp - 2 * foe.defAdjust(me.dmgAdjust((int)(0.5f * me.atk + me.talAdjust(10)))), foe.hp);
	}

	[Fact]
	public void SwallowNeedsATarget()
	{
		Start();
		whale.doSkill(new Arr("whl_swallow1", foe.transform.position, null));
		Assert.Empty(other.Codes());
		whale.doSkill(new Arr("whl_swallow1", foe.transform.position, foe.gameObject));
		Assert.Equal(new[] { 231 }, other.Codes());
	}

	[Fact]
	public void ShieldRushNeedsTheShield()
	{
		Start();
		me.RPC_AddStatus("noShield", 1, 10, 0, 1);
		Engine.Run(1);
		whale.doSkill(new Arr("whl_shieldRush1", foe.transform.position, foe.gameObject));
		Assert.Empty(other.Codes());
		me.RPC_RemoveStatus("noShield");
		whale.doSkill(new Arr("whl_shieldRush1", foe.transform.position, foe.gameObject));
		Assert.Equal(new[] { 221 }, other.Codes());
	}

	// A bubble shield whose target leaves (the server's destroy event, 64, from the other client) in the 0.3 s between
	// the cast and the shield: no shield, and the Whale is back in standby, no exception logged.
	[Fact]
	public void BubbleShieldOnATargetThatLeavesEndsInStandby()
	{
		Start();
		whale.doSkill(new Arr("whl_bubbleShield1", foe.transform.position, foe.gameObject));
		for (int f = 0; f < 1000 && me.myCommand != "bubbleShield"; f++) Engine.Run(1);
		Assert.Equal("bubbleShield", me.myCommand);
		other.Peer.OpCustom(64, new System.Collections.Hashtable { { (byte)9, 2 } }, true);
		other.Peer.Service();
		Engine.Run(100);
		Assert.False(PhotonClient.ActorNrList.Contains(2));
		Assert.Equal("standby", me.actionState);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
	}
}

// The Whale's casts (RPC_cast: its cast ring), its javelin, heavy weight's weight and grand tide's wave, which the player
// gives the effects their code looks up on them: a Whale made in the lobby runs them from its command bar in the forest and
// comes back to standby after each.
[Collection("engine")]
public class WhaleCommandBarTests : System.IDisposable
{
	public void Dispose() { ForestBar.Leave(); }

	[Theory]
	[InlineData(new[] { 203, 301, 311, 321, 331 })] // javelin, bubble shield, heavy weight, hydro blast, rejuvenate
	[InlineData(new[] { 362, 371, 433, 444 })]      // salvation, megalodon, revitalize, grand tide (after its starting cooldown)
	public void SkillsRunFromTheCommandBarAndEndInStandby(int[] slots)
	{
		CharacterControl me = ForestBar.Enter("Whale", 5, slots);
		for (int k = 0; k < slots.Length; k++) ForestBar.AssertRunsAndComesBack(me, k + 1, SkillData.getSkillFromTree("Whale", slots[k]));
	}
}

using UnityEngine;
using Xunit;

[Collection("engine")]
public class PenguinTests
{
	[Fact]
	public void AttackAndAbsoluteZeroAreSentAndTheHitLosesTheComputedDamage()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Game.mGameState = eGameState.Normal; Game.mGameType = 5;
		Penguin me = ListenerCopyClient.Hero<Penguin>(1, true, Vector3.zero, 8);
		CharacterControl hit = ListenerCopyClient.Hero<Penguin>(3, false, new Vector3(0, 0, 2), 9).GetComponent<CharacterControl>();
		Engine.Run(1);
		me.doNormalAttack(new UnityScript.Lang.Array(hit.transform.position, hit.gameObject));
		Engine.Run(1);
		Assert.Equal(new[] { 1 }, other.Codes());
		Engine.Run(100);
		int hp = hit.hp;
		me.doSkill(new UnityScript.Lang.Array("pgn_absoluteZero1", hit.transform.position, hit.gameObject));
		Engine.Run(1);
		// The swing's shot (-1) went out after the swing and hit (-2), then the cast (361).
		Assert.Equal(new[] { -1, -2, 361 }, other.Codes());
		Engine.Run(450);
		// After the 6 s cast absolute zero is cast (365) and hits for talAdjust(40 * 1 + 55).
		Assert.Equal(new[] { 365 }, other.Codes());
		Assert.Equal(hp - Damage.getDamage(me.GetComponent<CharacterControl>().talAdjust(95), hit.def), hit.hp);
	}

	[Fact]
	public void AbsoluteZeroWithoutATargetIsNotCast()
	{
		Scene.Reset();
		Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Penguin me = ListenerCopyClient.Hero<Penguin>(1, true, Vector3.zero, 8);
		Engine.Run(1);
		me.doSkill(new UnityScript.Lang.Array("pgn_absoluteZero1", Vector3.forward, null));
		Engine.Run(1);
		Assert.Empty(other.Codes());
		Assert.Equal("standby", me.GetComponent<CharacterControl>().actionState);
	}
}

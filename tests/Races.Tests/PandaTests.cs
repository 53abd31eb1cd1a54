using UnityEngine;
using Xunit;

[Collection("engine")]
public class PandaTests
{
	[Fact]
	public void AttackAndQiStrikeAreReplayedByTheCopyAndTheHitLosesTheComputedDamage()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		PhotonListener listener = Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Game.mGameState = eGameState.Normal; Game.mGameType = 5;
		Panda me = ListenerCopyClient.Hero<Panda>(1, true, Vector3.zero, 8);
		CharacterControl copy = ListenerCopyClient.Hero<Panda>(1, false, Vector3.zero, 8).GetComponent<CharacterControl>();
		CharacterControl hit = ListenerCopyClient.Hero<Panda>(3, false, new Vector3(0, 0, 2), 9).GetComponent<CharacterControl>();
		Engine.Run(1);
		me.doNormalAttack(new UnityScript.Lang.Array(hit.transform.position, hit.gameObject));
		Engine.Run(1);
		Assert.Equal(new[] { 1 }, other.Replay(listener));
		Assert.Equal("nAttack1", copy.myCommand);
		Engine.Run(100);
		int hp = hit.hp;
		me.doSkill(new UnityScript.Lang.Array("pnd_qiStrike1", hit.transform.position, hit.gameObject));
		Engine.Run(110);
		// The charge is released after 2 s into the second strike (215), which hits for 1 * (atk + focused art damage).
		Assert.Equal(new[] { -1, 211, 215 }, other.Replay(listener));
		Assert.Equal("qiStrike2", copy.myCommand);
		Engine.Run(60);
		int atk = me.GetComponent<CharacterControl>().atk;
		Assert.Equal(hp - Damage.getDamage((int)(atk + me.getFocusedArtDmg()), hit.def), hit.hp);
	}

	[Fact]
	public void TigerTossWithoutATargetIsNotCast()
	{
		Scene.Reset();
		PhotonListener listener = Scene.Connect();
		ListenerCopyClient other = new ListenerCopyClient();
		Panda me = ListenerCopyClient.Hero<Panda>(1, true, Vector3.zero, 8);
		Engine.Run(1);
		me.doSkill(new UnityScript.Lang.Array("pnd_tigerToss1", Vector3.forward, null));
		Engine.Run(1);
		Assert.Empty(other.Replay(listener));
		Assert.Equal("standby", me.GetComponent<CharacterControl>().actionState);
	}
}

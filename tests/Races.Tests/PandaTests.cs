/*
 * Two Panda checks: a tiger toss with no target sends nothing to the watching client and leaves
 * the Panda in standby, and a sit emote sent through doEmotion keeps the Panda in the emotion
 * state, playing its sit animation.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class PandaTests
{
	[Fact]
	public void TigerTossWithoutATargetIsNotCast()
	{
		Scene.Reset();
		Scene.Connect();
		// The second client collects what the server relays, so an empty Codes() shows that no
		// action went out.
		ListenerCopyClient other = new ListenerCopyClient();
		Panda me = ListenerCopyClient.Hero<Panda>(1, true, Vector3.zero, 8);
		Engine.Run(1);
		me.doSkill(new UnityScript.Lang.Array("pnd_tigerToss1", Vector3.forward, null));
		Engine.Run(1);
		Assert.Empty(other.Codes());
		Assert.Equal("standby", me.GetComponent<CharacterControl>().actionState);
	}

	// An emote as the command bar sends it (doEmotion): the Panda sits and stays in the emote.
	[Fact]
	public void SitEmotePlaysAndHoldsTheEmotionState()
	{
		// No second client is made here, since only the Panda's own state is checked.
		Scene.Reset();
		Scene.Connect();
		Panda me = ListenerCopyClient.Hero<Panda>(1, true, Vector3.zero, 8);
		Engine.Run(1);
		me.SendMessage("doEmotion", new UnityScript.Lang.Array("emo_sit", Vector3.zero, null));
		Engine.Run(40);
		CharacterControl cc = me.GetComponent<CharacterControl>();
		Assert.Equal("emotion", cc.actionState);
		Assert.Equal("emo_sit", cc.myCommand);
		Assert.True(me.animation.IsPlaying("sit"));
	}
}

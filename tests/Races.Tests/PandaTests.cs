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
		ListenerCopyClient other = new ListenerCopyClient();
		Panda me = ListenerCopyClient.Hero<Panda>(1, true, Vector3.zero, 8);
		Engine.Run(1);
		// The third element, the target, is null. The skill must neither be sent to the other
		// client nor leave standby.
		me.doSkill(new UnityScript.Lang.Array("pnd_tigerToss1", Vector3.forward, null));
		Engine.Run(1);
		Assert.Empty(other.Codes());
		Assert.Equal("standby", me.GetComponent<CharacterControl>().actionState);
	}
}

using System.Collections;
using UnityEngine;
using Xunit;

// The engine's CharacterController under the game's own movement: the player's character as Game.createPlayer
// makes it, and the mount its mount event calls.
public class ControllerTests
{
	static void Box(float y, float z, Vector3 size)
	{
		BoxCollider box = new GameObject("Box").AddComponent<BoxCollider>();
		box.size = size;
		box.transform.position = new Vector3(0, y, z);
	}

	[Fact]
	public void TheCharacterFallsOntoTheFloorWalksAndRidesOnItAndStopsAtTheWalls()
	{
		Scene.Reset();
		CharacterData.resetData(1);
		CharacterData.useCharacter(1);
		CharacterData.current.Type = "Mole";
		CharacterData.current.lv = 10;
		CharacterData.current.hp = CharacterData.current.mp = CharacterData.current.sp = CharacterData.current.ko = -1;
		CharacterData.current.runspeed = -1;
		Scene.MainCamera(typeof(GameGui), typeof(PlayerCameraControl));
		Scene.Connect();
		Game.mGameState = eGameState.Normal;
		Game.mGameType = 5;
		Box(-0.5f, 0, new Vector3(100, 1, 100)); // the floor, its top at 0
		Box(2, 8, new Vector3(20, 4, 1)); // walls ahead and behind, their faces at z = 7.5 and -7.5
		Box(2, -8, new Vector3(20, 4, 1));
		new GameObject("StartPoint1").transform.position = new Vector3(0, 3, 0);
		Program.Prefab("Heroes", "Mole", typeof(Mole)); // the Mole and its mounts as the player builds them
		GameObject player = Game.createPlayer(new Hashtable());
		Engine.Run(100);
		Assert.Equal(0f, player.transform.position.y, 1); // its controller, 2 high, stands on its place (its feet)

		InputStandIn.Hold(KeyCode.W);
		Engine.Run(200);
		InputStandIn.Release(KeyCode.W);
		Assert.Equal(new Vector3(0, 0, 7), player.transform.position, new Near());

		player.GetComponent<CharacterControl>().MountEvent("all3", player.transform.position, Vector3.back);
		Engine.Run(2);
		GameObject mount = Game.mPlayer;
		Assert.NotSame(player, mount);
		InputStandIn.Hold(KeyCode.W);
		Engine.Run(300);
		Assert.Equal(new Vector3(0, 0, -7), mount.transform.position, new Near());
	}

	class Near : System.Collections.Generic.IEqualityComparer<Vector3>
	{
		public bool Equals(Vector3 a, Vector3 b) { return (a - b).magnitude < 0.1f; }
		public int GetHashCode(Vector3 v) { return 0; }
	}
}

using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class MonsterTests
{
	static CharacterControl Player(int actorNr, bool isMine, Vector3 position, int hp)
	{
		Bat bat = Scene.Character<Bat>(actorNr, isMine, position, 8);
		bat.gameObject.AddComponent<Animation>();
		CharacterControl player = bat.GetComponent<CharacterControl>();
		// Current and maximum values are set equal so that any loss shows as hp below the starting
		// value.
		player.hp = player.mhp = hp;
		player.ko = player.mko = 100;
		return player;
	}

	static CharacterControl Monster<T>(int actorNr, Vector3 position) where T : Component
	{
		T monster = Scene.Character<T>(actorNr, true, position, 10);
		monster.tag = "Enemy";
		monster.gameObject.AddComponent<Animation>();
		CharacterControl mChar = monster.GetComponent<CharacterControl>();
		mChar.isPlayer = false;
		mChar.hp = mChar.mhp = mChar.ko = mChar.mko = 100;
		mChar.atk = 40;
		mChar.runSpeed = 5;
		return mChar;
	}

	static void Start()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		Scene.Connect();
		Game.mGameType = 5;
		Game.mGameState = eGameState.Normal;
		// The ground the characters stand on (layer 0), its top at y = 0.
		GameObject ground = new GameObject("Ground");
		ground.transform.position = new Vector3(0, -5, 0);
		// The box is 10 high and centred at y = -5, so its top sits at 0. At 400 by 400 it also
		// reaches the far player at z = 60.
		ground.AddComponent<BoxCollider>().size = new Vector3(400, 10, 400);
	}

	[Fact]
	public void AiChasesTheLivingPlayerInRangeAndStrikesIt()
	{
		Start();
		CharacterControl vizie = Monster<Vizie2>(10, new Vector3(0, 1, 0));
		vizie.gameObject.AddComponent<Vizie2AI>();
		// The dead player is the nearest at 2 units but has 0 hp, so the AI must pass it over. The
		// player at z = 60 must stay out of range.
		CharacterControl dead = Player(1, false, new Vector3(-2, 1, 0), 0);
		CharacterControl living = Player(2, false, new Vector3(0, 1, 8), 500);
		CharacterControl far = Player(3, false, new Vector3(0, 1, 60), 500);
		Engine.Run(500);
		Assert.Same(living.gameObject, vizie.myAttackTarget);
		Assert.True(living.hp < 500);
		Assert.Equal(500, far.hp);
		Assert.Equal(0, dead.hp);
	}

	[Fact]
	public void FireballHitsTheFirstCharacterInItsPathAndIsDestroyed()
	{
		Start();
		CharacterControl walrus = Monster<Walrus>(10, new Vector3(0, 1, 0));
		CharacterControl first = Player(1, false, new Vector3(0, 1, 4), 500);
		// The second player stands directly behind the first on the same line, so only their order
		// along the path separates who is hit.
		CharacterControl second = Player(2, false, new Vector3(0, 1, 8), 500);
		GameObject prefab = (GameObject)Resources.Load("World/Walrus_fireBall", typeof(GameObject));
		// These are added to the loaded prefab itself, so the instance made below carries them.
		prefab.AddComponent<SphereCollider>().isTrigger = true;
		prefab.AddComponent<Rigidbody>().useGravity = false;
		prefab.AddComponent<ProjectileControl>().life = 2;
		prefab.AddComponent<Walrus_fireBall>();
		Engine.Run(1);

		// Fired as a creature fires: from the walrus, along its facing, credited to it.
		GameObject ball = (GameObject)Object.Instantiate(prefab, new Vector3(0, 1, 1), Quaternion.identity);
		ball.GetComponent<ProjectileControl>().Init(walrus.ActorNr);
		Engine.Run(25);
		Assert.True(first.hp < 500);
		Assert.Equal(500, second.hp);
		// A destroyed Unity object compares as false, so this checks that the ball was removed on
		// hitting the target.
		Assert.False(ball);
	}

	[Fact]
	public void CactunTrapHurtsThePlayerWhoStepsInAndVanishes()
	{
		Start();
		CharacterControl player = Player(1, true, new Vector3(0, 1, 0), 500);
		GameObject trap = new GameObject("CactunTrap");
		trap.transform.position = new Vector3(0, 1, 5);
		trap.AddComponent<BoxCollider>().isTrigger = true;
		trap.AddComponent<CactunTrap>();
		Engine.Run(5);
		// The trap must still exist before anyone steps in.
		Assert.True(trap);
		// A move of 5 along z takes the player from z = 0 onto the trap at z = 5.
		player.GetComponent<CharacterController>().Move(new Vector3(0, 0, 5));
		Engine.Run(5);
		Assert.False(trap);
		Assert.True(player.hp < 500);
	}

	[Fact]
	public void CactunTrapSparesAnInsightfulPlayerButStillVanishes()
	{
		Start();
		CharacterControl player = Player(1, true, new Vector3(0, 1, 0), 500);
		player.StartCoroutine(player.addStatus("insight", 1, 60, 0, 1));
		GameObject trap = new GameObject("CactunTrap");
		// The trap is placed on the player, so the two overlap from the first frame.
		trap.transform.position = new Vector3(0, 1, 0);
		trap.AddComponent<BoxCollider>().isTrigger = true;
		trap.AddComponent<CactunTrap>();
		Engine.Run(5);
		Assert.False(trap);
		Assert.Equal(500, player.hp);
	}

	[Fact]
	public void MonsterActionIsReplayedByTheOtherClientsCopy()
	{
		Start();
		CharacterControl vizie = Monster<Vizie2>(10, new Vector3(0, 1, 0));
		WorldClient other = new WorldClient();
		vizie.GetComponent<Vizie2>().ActionEvent("RPC_nAttack", new Vector3(0, 1, 0), Vector3.right, 0);
		Engine.Run(1);
		other.Peer.Service();
		// Event 74 carries the action table under key 42, the same layout the copy is given below.
		Hashtable action = (Hashtable)other.Events.Single(e => e.Key == 74).Value[(byte)42];

		CharacterControl copy = Monster<Vizie2>(11, new Vector3(3, 1, 0));
		// Marked as not owned, as the other client's copy would be, so it only replays the
		// received action.
		copy.isMine = false;
		copy.GetComponent<Vizie2>().onActionEvent(action);
		Assert.Equal("attack", copy.actionState);
		Assert.Equal("nAttack", copy.myCommand);
		// A facing within 1 degree of the direction passed to ActionEvent shows that the direction
		// came through.
		Assert.True(Vector3.Angle(Vector3.right, copy.transform.forward) < 1f);
	}
}

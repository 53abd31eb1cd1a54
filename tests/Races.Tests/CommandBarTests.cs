using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class CommandBarTests : IDisposable
{
	public void Dispose() { CharacterData.resetData(1); } // after the test, passed or not: a blank character for the tests whose heroes load it

	static GameObject Cast(params Type[] components) { return new GameObject("cast", components); }

	// Each race, the tree slot of a skill that hurts, how far its foe stands, and what its prefab carries besides
	// the race script (the art is not shipped: the cast effects, the bow and arrow, the model's mesh).
	static readonly object[][] races =
	{
		new object[] { typeof(Wolf), 211, 2f, null }, new object[] { typeof(Bat), 211, 2f, null },
		new object[] { typeof(Bison), 251, 8f, null }, new object[] { typeof(Cat), 312, 2f, null },
		new object[] { typeof(Chameleon), 201, 6f, (Action<GameObject>)(p =>
		{
			p.GetComponent<CharacterControl>().mWep2 = new GameObject("bow");
			GameObject arrow = WolfFamilyCopy.Prefab("GameAssets/Characters/Heroes/Chameleon/Effects/nAttack", typeof(Rigidbody), typeof(ProjectileControl), typeof(Chameleon_nAttack));
			arrow.AddComponent<SphereCollider>().isTrigger = true;
		}) },
		// The slayers run RPC_slayer, the rank naming the prey; a rank-5 skill's body takes no rank (rusty decay marks its foe).
		new object[] { typeof(Chameleon), 341, 6f, (Action<GameObject>)(p =>
		{
			p.GetComponent<CharacterControl>().mWep2 = new GameObject("bow");
			WolfFamilyCopy.Prefab("GameAssets/Characters/Heroes/Chameleon/Effects/bugSlayer_eye", typeof(EffectControl));
		}) },
		new object[] { typeof(Chameleon), 432, 6f, (Action<GameObject>)(p => p.GetComponent<CharacterControl>().mWep2 = new GameObject("bow")),
			(Func<CharacterControl, bool>)(foe => foe.hasStatus("rustyDecay")) },
		new object[] { typeof(Mole), 221, 8f, null },
		new object[] { typeof(Monkey), 301, 2f, (Action<GameObject>)(p =>
		{
			p.GetComponent<Monkey>().castRing = Cast(typeof(EffectControl));
			p.GetComponent<Monkey>().castEffect_fire = Cast();
		}) },
		new object[] { typeof(Panda), 211, 0.9f, null }, // inside the qi strike's 1 m: its dash stops 0.01 off the foe it meets
		new object[] { typeof(Penguin), 361, 2f, (Action<GameObject>)(p =>
		{
			p.GetComponent<Penguin>().castRing = Cast(typeof(EffectControl), typeof(Animation));
			p.GetComponent<Penguin>().castEffect = Cast();
		}) },
		new object[] { typeof(Rabbit), 201, 4f, null },
		new object[] { typeof(Sheep), 272, 4f, (Action<GameObject>)(p =>
		{
			p.GetComponent<Sheep>().castRing = Cast(typeof(EffectControl), typeof(Animation));
			WolfFamilyCopy.Prefab("GameAssets/Characters/Heroes/Sheep/Effects/holylight_ring", typeof(Animation));
		}) },
		new object[] { typeof(Whale), 201, 1f, (Action<GameObject>)(p => new GameObject("Whale_tri").transform.parent = p.transform) },
	};

	// A character of each race made as the game makes the player's, the skill on its command bar: a right click
	// chooses the target, key 1 casts the skill on it, the race script sends it and the hit hurts the target.
	[Fact]
	public void KeyOneCastsTheCommandBarSkillOfEveryRaceOnTheTarget()
	{
		foreach (object[] race in races)
		{
			Type type = (Type)race[0];
			int slot = (int)race[1];
			Scene.Reset();
			CharacterData.resetData(1);
			CharacterData.useCharacter(1);
			CharacterData.current.Type = type.Name;
			CharacterData.current.fakeData();
			CharacterData.current.bStat = "5%5%5%5%30%5%5%5"; // mp and sp for the Sheep's holy light
			CharacterData.current.sp = 100;
			CharacterData.current.skill = CharacterData.current.command = new[] { slot };
			GameGui gui = Scene.MainCamera(typeof(GameGui), typeof(CameraEffect)).GetComponent<GameGui>();
			Scene.Connect();
			Game.mGameState = eGameState.Normal;
			Game.mGameType = 5;
			// The level's floor, its top 0.5 up (the heroes placed at 0 rise onto it in the first frame): the game throws what stands
			// below 0 back up to 100 (CharacterControl.MovementUpdate), and Game.createPlayer lifts the Whale's capsule 0.1 over its feet.
			new GameObject("Ground").AddComponent<BoxCollider>().size = new Vector3(400, 1, 400);
			WolfFamilyCopy other = new WolfFamilyCopy();
			GameObject prefab = WolfFamilyCopy.Prefab("GameAssets/Characters/Heroes/" + type.Name + "/" + type.Name, typeof(CharacterController), typeof(CharacterControl), type, typeof(Animation), typeof(AudioSource));
			if (race[3] != null) ((Action<GameObject>)race[3])(prefab);
			GameObject player = Game.createPlayer(new Hashtable());
			CharacterControl foe = WolfFamilyCopy.Hero<Wolf>(2, false, player.transform.position + new Vector3(0, 0, (float)race[2]), 9).GetComponent<CharacterControl>();
			Engine.Run(2);
			// The player's right click on the foe, seen from its side, chooses the target.
			gui.transform.position = foe.transform.position + new Vector3(6, 2, 0);
			gui.transform.LookAt(foe.transform.position);
			Vector3 at = Camera.main.WorldToScreenPoint(foe.transform.position);
			Engine.RunScript(new[] { "point " + at.x + " " + (Screen.height - at.y), "key mouse1", "frames 1" });
			InputStandIn.Key(KeyCode.Alpha1);
			Engine.Run(600);
			Assert.True(other.Codes().Contains(slot), type.Name + " sent " + string.Join(",", other.Codes()));
			Assert.True(race.Length > 4 ? ((Func<CharacterControl, bool>)race[4])(foe) : foe.hp < 1000, type.Name + " did not hurt its target");
		}
	}
}

using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

// The ordinary game window (GameGui on the main camera) driving the player's character as the game makes it.
public class GameWindowTests
{
	// An input script line ("click", "point") at a world point's place on the screen, and one frame.
	static void At(string line, Vector3 world)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(world);
		Engine.RunScript(new[] { line + " " + p.x + " " + (Screen.height - p.y), "frames 1" });
	}

	// The art is not shipped: the placeholder prefab at path gets the components its real prefab carries.
	static GameObject Prefab(string path, params System.Type[] components)
	{
		GameObject prefab = (GameObject)Resources.Load(path, typeof(GameObject));
		foreach (System.Type t in components) prefab.AddComponent(t);
		return prefab;
	}

	[Fact]
	public void ClicksAttackChooseTheTargetOfACommandAndPlaceAnAreaSkill()
	{
		Scene.Reset();
		CharacterData.resetData(1);
		CharacterData.useCharacter(1);
		CharacterData.current.Type = "Mole";
		CharacterData.current.lv = 10;
		CharacterData.current.hp = CharacterData.current.mp = CharacterData.current.sp = CharacterData.current.ko = -1;
		CharacterData.current.skill = CharacterData.current.command = new[] { 221 };
		GameObject camera = Scene.MainCamera(typeof(GameGui));
		camera.transform.position = new Vector3(0, 4, -8);
		camera.transform.LookAt(new Vector3(0, 0, 4));
		Scene.Connect();
		Game.mGameState = eGameState.Normal;
		Game.mGameType = 5;
		BoxCollider floor = new GameObject("Ground").AddComponent<BoxCollider>();
		floor.size = new Vector3(100, 1, 100);
		floor.transform.position = new Vector3(0, -0.5f, 0);
		Mole race = Prefab("GameAssets/Characters/Heroes/Mole/Mole", typeof(CharacterController), typeof(CharacterControl), typeof(Animation), typeof(AudioSource), typeof(Mole)).GetComponent<Mole>();
		race.nAttack_fire = new GameObject("shell", typeof(ProjectileControl));
		GameObject player = Game.createPlayer(new Hashtable());
		CharacterControl foe = Scene.Character<Wolf>(2, false, new Vector3(-4.8f, 0, 6.4f), 9).GetComponent<CharacterControl>();
		foe.gameObject.AddComponent<Animation>();
		foe.hp = foe.mhp = 500;
		Engine.Run(3);
		GameGui gui = camera.GetComponent<GameGui>();

		// A left click attacks: the shell flies towards the clicked spot.
		At("click", new Vector3(3, 0, 6));
		ProjectileControl shell = Object.FindObjectsOfType<ProjectileControl>().Single(p => p.name == "shell(Clone)");
		Assert.True(Vector3.Angle(Math.vFlat(shell.transform.forward), new Vector3(3, 0, 6)) < 1f);
		Engine.Run(100);
		// A right click on the enemy targets it, and the TNT of the command bar (key 1) is thrown at it.
		At("point", foe.transform.position);
		Engine.RunScript(new[] { "key mouse1", "frames 1" });
		Assert.Same(foe.gameObject, gui.targetObject);
		Engine.RunScript(new[] { "key 1", "frames 60" });
		Assert.True(foe.hp < 500);
		// A stored area skill is placed by the next left click and lands there: the level 2 TNT, 16 units out.
		// (No Mole or Sheep skill is in area mode: the window is given one as GameGui.cs stores it.)
		gui.string_0 = "mol_tnt2";
		gui.string_1 = "Skill";
		At("click", new Vector3(9.6f, 0, 12.8f));
		Engine.Run(60);
		Assert.Contains(Object.FindObjectsOfType<Transform>(), t => t.name == "tnt_hit(Clone)" && (t.position - new Vector3(9.6f, 0, 12.8f)).magnitude < 0.1f);
		Assert.Equal("none", gui.string_0);
	}
}

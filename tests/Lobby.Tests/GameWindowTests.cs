using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

// The ordinary game window (GameGui on the main camera) driving the player's character as the game makes it.
public class GameWindowTests
{
	// An input script line ("click", "point") at a world point's place on the screen, and two frames: a click's
	// button goes down in the first and is up in the second.
	static void At(string line, Vector3 world)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(world);
		Engine.RunScript(new[] { line + " " + p.x + " " + (Screen.height - p.y), "frames 2" });
	}

	// The forest (921) as the player builds it, entered from the lobby through the camp's board, with a character the
	// server keeps (its race code, skills and command bar): the player's character, three fungi (hp 1) 3 ahead.
	static CharacterControl Forest(string race, string skills, string commands)
	{
		Scene.Reset();
		Game.IsReturnToLobby = false;
		for (int s = 1; s <= 3; s++) CharacterData.resetData(s);
		PlayerPrefs.SetInt("lastMission", 921);
		Engine.LevelLoading += Program.CreateLevelScene;
		try
		{
			Program.CreateLobbyScene();
			PhotonClient.Connection.OpCustom(25, new Hashtable { { (byte)70, 1 }, { (byte)72, "Momo" }, { (byte)73, race }, { (byte)74, 1 }, { (byte)115, "5%3%8%4%6%3%7%5" }, { (byte)118, skills }, { (byte)119, commands } }, true);
			Engine.Run(100);
			Camera.main.SendMessage("selectChar", 1);
			Engine.RunScript(new[] { "frames 60", "click 512 500", "frames 760" });
			Camera.main.GetComponent<MissionGui>().enabled = true;
			Engine.RunScript(new[] { "frames 100", "click 630 503", "frames 30", "click 630 503", "frames 300" });
		}
		finally
		{
			Engine.LevelLoading -= Program.CreateLevelScene;
			PlayerPrefs.DeleteKey("lastMission");
		}
		Assert.Equal("M921_AncientForest1", Application.loadedLevelName);
		return Game.mPlayer.GetComponent<CharacterControl>();
	}

	// The left button pressed in the field, held for the given frames, let go; then 2 s.
	static void HoldLeft(int frames)
	{
		Engine.RunScript(new[] { "point 512 300", "key Mouse0", "hold Mouse0", "frames " + frames, "release Mouse0", "frames 100" });
	}

	[Fact]
	public void InTheForestAHeldButtonRunsTheChampionMountsChargeWhichEndsInStandbySoKey4Dismounts()
	{
		CharacterControl wolf = Forest("wlf", "0", "0,0,0,-1");
		// The Wolf rides its ChampionMount, as the player gives the forest its prefab.
		wolf.MountEvent("all5", wolf.transform.position, wolf.transform.forward);
		Engine.Run(2);
		CharacterControl mount = Game.mPlayer.GetComponent<CharacterControl>();
		Assert.NotNull(mount.GetComponent<ChampionMount>());
		CharacterControl[] fungi = Object.FindObjectsOfType<CharacterControl>().Where(c => c.Type == "Fungon").ToArray();
		HoldLeft(150);
		Assert.All(fungi, f => Assert.True(f.hp <= 0));
		Assert.Equal(new object[] { "standby", "none", 0f }, new object[] { mount.actionState, mount.myCommand, mount.moveSpeed });
		Engine.RunScript(new[] { "key 4", "frames 2" });
		Assert.False(mount);
		Assert.Equal("Wolf", Game.mPlayer.GetComponent<CharacterControl>().Type);
	}

	[Fact]
	public void InTheForestAHeldButtonRunsTheChameleonsChargeAttack()
	{
		CharacterControl chameleon = Forest("chm", "111", "0");
		CharacterControl[] fungi = Object.FindObjectsOfType<CharacterControl>().Where(c => c.Type == "Fungon").ToArray();
		HoldLeft(150);
		Assert.Contains(Engine.Log, l => l.Contains("Using Charge Attack Lv.1"));
		Assert.All(fungi, f => Assert.True(f.hp <= 0));
		Assert.Equal("standby", chameleon.actionState);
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
		Program.Prefab("Heroes", "Mole", typeof(Mole)); // the Mole as the player builds it: its shell nAttack_fire
		GameObject player = Game.createPlayer(new Hashtable());
		CharacterControl foe = Scene.Character<Wolf>(2, false, new Vector3(-4.8f, 0, 6.4f), 9).GetComponent<CharacterControl>();
		foe.gameObject.AddComponent<Animation>();
		foe.hp = foe.mhp = 500;
		Engine.Run(3);
		GameGui gui = camera.GetComponent<GameGui>();

		// A left click attacks: the shell flies towards the clicked spot.
		At("click", new Vector3(3, 0, 6));
		ProjectileControl shell = Object.FindObjectsOfType<ProjectileControl>().Single(p => p.name == "nAttack_fire(Clone)");
		Assert.True(Vector3.Angle(Math.vFlat(shell.transform.forward), new Vector3(3, 0, 6)) < 1f);
		Engine.Run(100);
		// A right click on the enemy targets it, and the TNT of the command bar (key 1) is thrown at it.
		At("point", foe.transform.position);
		Engine.RunScript(new[] { "key mouse1", "frames 1" });
		Assert.Same(foe.gameObject, gui.targetObject);
		// Tab takes the next enemy farther away, past the farthest the nearest again: here the only one.
		Engine.RunScript(new[] { "key Tab", "frames 1" });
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

using System;
using System.Collections;
using UnityEngine;
using Xunit;

// Each race as a new user plays it, through the scenes and prefabs the player builds: made in the lobby (the creation
// screen's right arrow picks the race), two skills of its tree learned and on its command bar as the server's record
// carries them (no file holds the skill window), into mission 921 from the camp's board. Keys 1 and 2 run the skills
// on the nearest fungus (Tab), the character back in standby after each; then left clicks kill fungi until the server
// ends the mission.
[Collection("engine")]
public class CommandBarTests : IDisposable
{
	public void Dispose()
	{
		Engine.LevelLoading -= Program.CreateLevelScene;
		PlayerPrefs.DeleteKey("lastMission");
		for (int slot = 1; slot <= 3; slot++) CharacterData.resetData(slot);
		CharacterData.useCharacter(1);
	}

	static void Click(float x, float y, int frames) { InputStandIn.Click(x, y); Engine.Run(frames); }

	[Theory]
	[InlineData("Wolf", 0, 211, 201)]
	[InlineData("Sheep", 1, 342, 434)]
	[InlineData("Panda", 2, 211, 201)]
	[InlineData("Chameleon", 3, 341, 201)]
	[InlineData("Mole", 4, 221, 233)]
	[InlineData("Whale", 5, 201, 211)]
	[InlineData("Bat", 6, 231, 211)]
	[InlineData("Penguin", 7, 361, 201)]
	[InlineData("Monkey", 8, 301, 201)]
	[InlineData("Rabbit", 9, 201, 211)]
	[InlineData("Cat", 10, 312, 301)]
	[InlineData("Bison", 11, 251, 211)]
	public void RaceMadeInTheLobbyRunsTwoCommandBarSkillsAndWinsTheForestByLeftClicks(string race, int arrows, int skill1, int skill2)
	{
		Scene.Reset();
		Game.IsReturnToLobby = false;
		for (int slot = 1; slot <= 3; slot++) CharacterData.resetData(slot);
		Engine.LevelLoading += Program.CreateLevelScene;
		PlayerPrefs.SetInt("lastMission", 921); // the mission the camp's board offers
		Program.CreateLobbyScene();
		Engine.Run(100);
		Camera.main.SendMessage("selectChar", 1);
		Engine.Run(60);
		Click(512, 500, 120);
		for (int i = 0; i < arrows; i++) Click(930, 375, 200);
		Click(670, 430, 300);
		Click(500, 190, 0); // the name field: its text cleared, the name typed, then OK
		for (int i = 0; i < 14; i++) Engine.RunScript(new[] { "key Backspace", "frames 1" });
		InputStandIn.Type("Momo");
		Engine.Run(1);
		Click(780, 505, 150);
		Assert.Equal(race, CharacterData.cDat1.Type);
		int[] skills = { skill1, skill2 };
		PhotonClient.Connection.OpCustom(11, new Hashtable { { (byte)71, CharacterData.cDat1.CID }, { (byte)118, skills }, { (byte)119, skills } }, true);
		PhotonClient.Connection.OpCustom(24, new Hashtable(), true); // the lobby reads its slots anew
		Engine.Run(2);
		Click(512, 500, 760); // the character: the camp loads; its board lists 12 s after it was made
		Camera.main.GetComponent<MissionGui>().enabled = true; // the board's NPC clicked
		Engine.Run(100);
		Click(630, 503, 30);  // create
		Click(630, 503, 300); // start: the starting talk, then the game's room and its level
		Assert.Equal("M921_AncientForest1", Application.loadedLevelName);
		CharacterControl me = Game.mPlayer.GetComponent<CharacterControl>();
		Engine.RunScript(new[] { "hold W", "frames 10", "release W", "frames 5" });
		for (int key = 1; key <= 2; key++)
		{
			// The skill has run when the character took its command or its cooldown started (both named by its cType,
			// which the command bar checks); the key is pressed once a cooldown the race starts with (the Sheep's book
			// bash) is over.
			string cType = SkillData.getSkill(SkillData.getSkillFromTree(race, skills[key - 1])).cType;
			while (me.isTimeOut(cType) != 0f) Engine.Run(60);
			Engine.RunScript(new[] { "point 200 600", "frames 1", "key Mouse1", "key Tab", "frames 2", "key " + key });
			bool ran = false;
			for (int f = 0; f < 400; f++) { Engine.Run(1); ran |= me.myCommand == cType || me.isTimeOut(cType) != 0f; }
			Assert.True(ran, race + "'s " + cType + " did not run");
			Assert.Equal("standby", me.actionState);
		}
		// Each round a short step ahead (W) keeps the fungi in reach, a right click on the ground (the pointer off the
		// field's fungi) clears the target, Tab picks the nearest and a left click in the field attacks it.
		for (int i = 0; i < 60 && Game.mGameState != eGameState.Complete; i++)
			Engine.RunScript(new[] { "hold W", "frames 2", "release W", "point 200 600", "frames 1", "key Mouse1", "key Tab", "frames 2", "click 512 300", "frames 75" });
		Assert.Equal(eGameState.Complete, Game.mGameState);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
	}
}

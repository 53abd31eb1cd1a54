using System;
using System.Collections;
using UnityEngine;
using Xunit;

// Each race as a new user plays it, through the scenes and prefabs the player builds: made in the lobby (the creation
// screen's right arrow picks the race), two skills of its tree learned and on its command bar as the server's record
// carries them (no file holds the skill window), into mission 921 from the camp's board, where the fungi fight back.
// Keys 1 and 2 run the skills on the nearest fungus (Tab), the character back in standby after each; left clicks
// between them and after kill fungi until the server ends the mission.
[Collection("engine")]
public class CommandBarTests : IDisposable
{
	public void Dispose() { ForestBar.Leave(); }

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
		// Rounds as a player fights: while a skill is not yet seen through, its key once the character stands in standby
		// (a fungus's hits knock it down now and then, its ko spent) and the skill is off its cooldown (the Sheep's book
		// bash starts with one); else a short step ahead (W) keeps the fungi in reach, a right click on the ground (the
		// pointer off the field's fungi) clears the target, Tab picks the nearest and a left click in the field attacks
		// it, until the server ends the mission. A skill has run when the character took its command or its cooldown
		// started (both named by its cType, which the command bar checks), and is seen through when the character is
		// back in standby after it, never left in its attack. One cut short by a knock-down is run again once off its
		// cooldown, else (the Penguin's absolute zero: an 8 s channel, then 170 s to wait) the knock-down ended it.
		string[] cTypes = { SkillData.getSkill(SkillData.getSkillFromTree(race, skill1)).cType,
			SkillData.getSkill(SkillData.getSkillFromTree(race, skill2)).cType };
		bool[] ran = new bool[2], back = new bool[2], cut = new bool[2];
		for (int i = 0; i < 80 && Game.mGameState != eGameState.Complete; i++)
		{
			int key = 0;
			for (int k = 2; k >= 1; k--)
				if (!back[k - 1] && me.actionState == "standby" && me.isTimeOut(cTypes[k - 1]) == 0f) key = k;
			if (key == 0)
			{
				Engine.RunScript(new[] { "hold W", "frames 2", "release W", "point 200 600", "frames 1", "key Mouse1", "key Tab", "frames 2", "click 512 300", "frames 75" });
				continue;
			}
			string cType = cTypes[key - 1];
			Engine.RunScript(new[] { "point 200 600", "frames 1", "key Mouse1", "key Tab", "frames 2", "key " + key });
			bool now = false, down = false;
			for (int f = 0; f < 600 && !back[key - 1] && !down; f++)
			{
				Engine.Run(1);
				down = me.actionState == "ko";
				back[key - 1] = now && me.actionState == "standby";
				now |= me.myCommand == cType || me.isTimeOut(cType) != 0f;
			}
			ran[key - 1] |= now;
			cut[key - 1] |= now && down;
			Assert.True(!now || back[key - 1] || down, race + " stayed in " + me.actionState + "/" + me.myCommand + " after its " + cType);
		}
		for (int k = 0; k < 2; k++)
		{
			Assert.True(ran[k], race + "'s " + cTypes[k] + " did not run");
			Assert.True(back[k] || cut[k], race + "'s " + cTypes[k] + " was not seen through");
		}
		Assert.Equal(eGameState.Complete, Game.mGameState);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
	}
}

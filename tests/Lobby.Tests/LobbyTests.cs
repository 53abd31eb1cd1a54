using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The lobby as the player builds it (Program.CreateLobbyScene), driven by clicks on its GUI.
// Screen 1024x768: the lobby's virtual 1024-high space is scaled by 0.75.
public class LobbyTests
{
	LobbyGui lobby;

	void StartLobby(params Hashtable[] serverSlots)
	{
		Scene.Reset();
		Game.IsReturnToLobby = false;
		for (int s = 1; s <= 3; s++) CharacterData.resetData(s);
		lobby = Program.CreateLobbyScene().GetComponent<LobbyGui>();
		// Characters an earlier session made: kept by the server before the lobby asks for its slots.
		foreach (Hashtable slot in serverSlots) PhotonClient.Connection.OpCustom(25, slot, true);
		Engine.Run(100);
	}

	static Hashtable Momo(int slot) { return new Hashtable { { (byte)70, slot }, { (byte)72, "Momo" }, { (byte)73, "wlf" }, { (byte)74, 1 }, { (byte)115, "5%3%8%4%6%3%7%5" } }; }

	static bool Drew(string text) { return GuiRecorder.LastFrame.Any(d => d.Text == text); }

	static void Click(float x, float y, int frames) { InputStandIn.Click(x, y); Engine.Run(frames); }

	// Opens the creation screen on empty slot 1 and takes the first race (Wolf) to its name field.
	void OpenCreate()
	{
		Camera.main.SendMessage("selectChar", 1);
		Engine.Run(60);
		Click(512, 500, 120);
		Click(670, 430, 300);
	}

	void NameAndOk(string name)
	{
		typeof(LobbyGui).GetField("newCharName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lobby, "");
		InputStandIn.Type(name);
		Engine.Run(1);
		Click(780, 505, 2);
	}

	[Fact]
	public void SlotsLoadFromTheServer()
	{
		StartLobby(Momo(2));
		Assert.Equal("Momo", CharacterData.cDat2.Name);
		Assert.Equal("Wolf", CharacterData.cDat2.Type);
		Assert.Equal("none", CharacterData.cDat1.Type);
		Assert.Equal("Wolf(Clone)", lobby.getLobbyChar(2).name);
		Assert.Equal("emptySpirit1(Clone)", lobby.getLobbyChar(1).name);
	}

	[Fact]
	public void NameIsCheckedThenTheCharacterIsCreated()
	{
		StartLobby();
		OpenCreate();
		Click(780, 505, 2);
		Assert.True(Drew("Please name your character"));
		NameAndOk("");
		Assert.True(Drew("Please name your character"));
		NameAndOk("Admin");
		Assert.True(Drew("Name contain protected name"));
		NameAndOk("asshole");
		Assert.True(Drew("Name contain bad word"));
		// A name the server already holds comes back from it: the name field again.
		PhotonClient.Connection.OpCustom(25, new Hashtable { { (byte)70, 3 }, { (byte)72, "Lulu" }, { (byte)73, "cat" } }, true);
		NameAndOk("Lulu");
		Engine.Run(2);
		Assert.True(Drew("Name already taken"));
		NameAndOk("Momo");
		Engine.Run(150);
		Assert.Equal("Momo", CharacterData.cDat1.Name);
		Assert.Equal("Wolf(Clone)", lobby.getLobbyChar(1).name);
		// Back in the lobby menu, slot 1 shows the new character in its stat bar.
		Assert.True(Drew("Momo"));
		// The server keeps it: a new lobby loads it into slot 1.
		PhotonClient.Connection.OpCustom(24, new Hashtable(), true);
		CharacterData.resetData(1);
		Engine.Run(2);
		Assert.Equal("Momo", CharacterData.cDat1.Name);
	}

	[Fact]
	public void DeletingEmptiesTheSlotOnTheServerToo()
	{
		StartLobby(Momo(1));
		Camera.main.SendMessage("selectChar", 1);
		Engine.Run(60);
		Assert.Equal("Momo", CharacterData.cDat1.Name);
		Click(370, 720, 2); // delete (virtual 442,950)
		Click(500, 305, 2); // yes
		Assert.Equal("none", CharacterData.cDat1.Type);
		Assert.Equal("emptySpirit1(Clone)", lobby.getLobbyChar(1).name);
		// The server no longer holds it: asking for the slots again brings nothing back.
		PhotonClient.Connection.OpCustom(24, new Hashtable(), true);
		Engine.Run(2);
		Assert.Equal("none", CharacterData.cDat1.Type);
	}

	[Fact]
	public void TutorialJoinsItsGameAndLoadsItsLevel()
	{
		StartLobby(Momo(1));
		lobby.StartTutorial();
		Engine.Run(2);
		Assert.Equal("M100_GameTutorial1", Application.loadedLevelName);
		Assert.Equal(-PlayerData.UID, Game.mNextGameId);
	}

	[Fact]
	public void SelectingACharacterEntersTheTown()
	{
		StartLobby(Momo(1));
		Camera.main.SendMessage("selectChar", 1);
		Engine.Run(60);
		Click(512, 500, 160); // the character: select, then the join after 2 s
		Assert.Equal(30, Game.mNextGameCode);
		Assert.Contains(Application.loadedLevelName, new[] { "G30_NoGuild", "G30_NoGuild_n" });
	}

	[Fact]
	public void TheCampsBoardStartsAMissionAndThePlayerBuildsItsLevel()
	{
		Engine.LevelLoading += Program.CreateLevelScene;
		try
		{
			PlayerPrefs.SetInt("lastMission", 921); // the mission the camp's board offers
			StartLobby(Momo(1)); // made through the server: its record has no hp or mp of its own
			Camera.main.SendMessage("selectChar", 1);
			Engine.Run(60);
			Click(512, 500, 760); // the character: the camp loads; its board lists 12 s after it was made
			Camera.main.GetComponent<MissionGui>().enabled = true; // the board's NPC clicked
			Engine.Run(100);
			Click(630, 503, 30);  // create
			Click(630, 503, 300); // start: the starting talk, then the game's room and its level
			Assert.Equal("M921_AncientForest1", Application.loadedLevelName);
			Assert.Equal(eGameState.Normal, Game.mGameState);
			Assert.Equal("Wolf", Game.mPlayer.GetComponent<CharacterControl>().Type);
			Assert.Equal(3, Object.FindObjectsOfType<CharacterControl>().Count(c => c.Type == "Fungon"));
		}
		finally
		{
			Engine.LevelLoading -= Program.CreateLevelScene;
			PlayerPrefs.DeleteKey("lastMission");
		}
	}
}

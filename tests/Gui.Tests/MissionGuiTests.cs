// Jobs of the mission window (MissionGui) in a town: the town mission list and the room list of
// the other players, driven by clicks, with the server stand-in answering requests 130-136.
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionGuiTests
{
	// The town's mission window opened again 13 s into the game (it lists only after 12 s).
	static Trader Open()
	{
		Scene.Reset();
		Screen.SetResolution(1024, 1024, false);
		PlayerData.UID = 1;
		PlayerData.User = "Momo";
		PlayerData.GID = 0;
		CharacterData.current.Init(1);
		CharacterData.current.Type = "Wolf";
		CharacterData.current.lv = 5;
		MissionGui gui = Scene.MainCamera(typeof(MissionGui)).GetComponent<MissionGui>();
		gui.enabled = false;
		gui.mType = eMissionGuiType.town;
		Scene.Connect();
		Trader trader = new Trader(1, 0, "0");
		Engine.Run(650);
		gui.enabled = true;
		Engine.Run(160);
		return trader;
	}

	static void Click(float x, float y, int frames = 5)
	{
		InputStandIn.Click(x, y);
		Engine.Run(frames);
	}

	static string Rooms(Trader trader)
	{
		return (string)trader.Send(130, new Hashtable { { (byte)47, 0 }, { (byte)21, (short)7 }, { (byte)45, "" } })[(byte)135];
	}

	static bool Shows(string text)
	{
		return GuiRecorder.LastFrame.Any(d => d.Text == text);
	}

	// The trader's open room of the dance audition (961); its id is the trader's UID, 2.
	static Trader OpenWithRoom()
	{
		Trader trader = Open();
		trader.Send(131, new Hashtable { { (byte)131, (short)961 }, { (byte)45, "Lulu" }, { (byte)73, "pa" }, { (byte)76, (short)3 }, { (byte)47, 0 }, { (byte)22, (short)0 } });
		Click(270, 77, 150);  // area tab: the rooms of the others
		return trader;
	}

	[Fact]
	public void TownMissionListCreatesARoomForThePickedMission()
	{
		Trader trader = Open();
		Assert.True(Shows("Act 1/1  Sky Bug"));
		Click(290, 605);      // Dance Audition
		Click(840, 670);      // create
		Assert.Equal("1%961%1%Momo", Rooms(trader));
	}

	[Fact]
	public void RoomListShowsTheOthersRoomsAndJoinsOne()
	{
		Trader trader = OpenWithRoom();
		Assert.True(Shows("[1/" + MissionData.getData(961).player + "] by: Lulu"));
		Click(290, 185);      // the room
		Click(840, 670);      // join
		Assert.Equal("2%961%2%Lulu", Rooms(trader));
	}

	[Fact]
	public void SearchWithoutACodeShowsItsErrorAndSendsNothing()
	{
		OpenWithRoom();
		InputStandIn.Click(200, 636);
		InputStandIn.Type("abc");
		Engine.Run(1);
		Click(300, 638, 2);   // search
		Assert.Equal("Search code error!", ((ChatEntry)Chat.ChatDisplay[Chat.ChatDisplay.length - 1]).text);
		Assert.Contains(GuiRecorder.LastFrame, d => d.Text.EndsWith("by: Lulu"));
	}

	[Fact]
	public void SearchByCodeListsTheRoomsOfThatMission()
	{
		OpenWithRoom();
		InputStandIn.Click(200, 636);
		InputStandIn.Type("961");
		Engine.Run(1);
		Click(300, 638, 60);  // search
		Assert.Contains(GuiRecorder.LastFrame, d => d.Text.EndsWith("by: Lulu"));
	}
}

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

// Two clients on the server stand-in. The first is the player's game as the player builds it
// (Program's lobby and levels, input through the input stand-in), with the Wolf Momo that the
// lobby made (the server keeps only what the lobby sent); the second has a peer of its own.
[Collection("engine")]
public class TwoClientTests : System.IDisposable
{
	public TwoClientTests() { Engine.LevelLoading += Program.CreateLevelScene; }

	public void Dispose()
	{
		Engine.LevelLoading -= Program.CreateLevelScene;
		PlayerPrefs.DeleteKey("lastMission");
	}

	static void Click(float x, float y, int frames) { InputStandIn.Click(x, y); Engine.Run(frames); }

	// The lobby with Momo, made in an earlier session, on slot 1; selected, it joins the camp.
	static void EnterCamp()
	{
		Scene.Reset();
		Game.IsReturnToLobby = false;
		for (int slot = 1; slot <= 3; slot++) CharacterData.resetData(slot);
		Program.CreateLobbyScene();
		PhotonClient.Connection.OpCustom(25, new Hashtable { { (byte)70, 1 }, { (byte)72, "Momo" }, { (byte)73, "wlf" }, { (byte)74, 100 }, { (byte)115, "5%3%8%4%6%3%7%5" } }, true);
		Engine.Run(100);
		Camera.main.SendMessage("selectChar", 1);
		Engine.Run(60);
		Click(512, 500, 160);
	}

	// The camp's board (its NPC clicked once it lists, 12 s in) creates and starts 921, the last
	// mission played; frames until the forest has its actors and makes the player.
	static void StartForest()
	{
		PlayerPrefs.SetInt("lastMission", 921);
		EnterCamp();
		Engine.Run(600);
		Camera.main.GetComponent<MissionGui>().enabled = true;
		Engine.Run(100);
		Click(630, 503, 30);
		Click(630, 503, 1);
		while (Game.mGameState != eGameState.Ready && Time.frameCount < 5000) Engine.Run(1);
	}

	// Right click (no target), Tab (the nearest fungus), a left click in the field: a swing.
	static void Swing(System.Action<int> run)
	{
		InputStandIn.Key(KeyCode.Mouse1);
		InputStandIn.Key(KeyCode.Tab);
		run(2);
		InputStandIn.Click(512, 300);
		run(75);
	}

	[Fact]
	public void InTheForestTheSecondClientsCopyOfThePlayerIsMadeFromTheRelayedCreateAndReplaysItsSwing()
	{
		SecondClient other = null;
		System.Action<string> forest = level => { if (level == "M921_AncientForest1") other = new SecondClient(); };
		Engine.LevelLoading += forest;
		try { StartForest(); }
		finally { Engine.LevelLoading -= forest; }
		// It joins the game's room as the player is made; the forest then starts (its title, 2 s).
		other.Join(new Hashtable { { (byte)4, Game.mGameId }, { (byte)5, (short)921 } });
		other.Run(100);
		CharacterControl me = Game.mPlayer.GetComponent<CharacterControl>();
		CharacterControl copy = ((GameObject)other.Actors[me.ActorNr]).GetComponent<CharacterControl>();
		Assert.Equal("Momo", copy.Name);
		Assert.False(copy.isMine);
		Assert.Equal(new[] { me.atk, me.def, me.agi, me.lck }, new[] { copy.atk, copy.def, copy.agi, copy.lck });
		Swing(other.Run);
		Assert.Contains("nAttack1", other.Commands);
	}

	[Fact]
	public void InTheForestASecondPlayerOfAnotherRaceIsCopiedWithTheStatsItReports()
	{
		StartForest();
		SecondClient other = new SecondClient();
		other.Join(new Hashtable { { (byte)4, Game.mGameId }, { (byte)5, (short)921 } });
		Engine.Run(100); // the forest starts (its title, 2 s)
		// A Mole's body as Game.createPlayer reports it (op 61), with the name and race that its record (a guest's) lacks.
		Hashtable body = new Hashtable { { (byte)72, "Digger" }, { (byte)73, "mol" }, { (byte)74, 0 }, { (byte)76, 1 }, { (byte)118, new int[0] }, { (byte)128, (short)200 } };
		foreach (int k in new[] { 122, 123, 124, 126, 127 }) body[(byte)k] = (short)0;
		for (int k = 101; k <= 112; k++) body[(byte)k] = k - 90;
		other.Send(61, body);
		Engine.Run(2);
		CharacterControl copy = PhotonClient.ActorNrList.Values.OfType<GameObject>().Select(g => g.GetComponent<CharacterControl>()).Single(c => c != null && c.Type == "Mole");
		Assert.Equal(Enumerable.Range(15, 8), new[] { copy.atk, copy.def, copy.agi, copy.vit, copy.mag, copy.cha, copy.tal, copy.lck });
	}

	[Fact]
	public void TheRewardsPotionsStayThroughABuyoutAndTheServerKeepsItsGil()
	{
		StartForest();
		PlayerData.Gil = 100; // what the player brought in, reported with the forest's create
		Engine.Run(100);
		InputStandIn.Hold(KeyCode.W);
		Engine.Run(10);
		InputStandIn.Release(KeyCode.W);
		Engine.Run(5);
		for (int i = 0; i < 40 && !Engine.Log.Contains("Log: On Mission Complete:1"); i++) Swing(Engine.Run);
		Engine.Run(900);
		Click(223, 403, 10); // the HP Potion on the reward board
		Click(428, 586, 200); // back to the camp
		Assert.Equal(2, CharacterData.current.getItemTotalNum("f_hpp1"));
		// Another player (the server's second character) sells three vegetables at 10, bought out at 30.
		OtherClient seller = new OtherClient();
		seller.Peer.OpCustom(25, new Hashtable { { (byte)70, 1 }, { (byte)72, "Lulu" }, { (byte)73, "pa" }, { (byte)74, 100 }, { (byte)115, "4%4%4%4%4%4%4%4" } }, true);
		seller.Peer.OpCustom(11, new Hashtable { { (byte)71, 2 }, { (byte)49, 60 }, { (byte)117, "d_veg2%n3%s0" } }, true);
		seller.Peer.OpCustom(235, new Hashtable { { (byte)21, (short)0 }, { (byte)22, 10 }, { (byte)23, 30 } }, true);
		seller.Peer.Service();
		Camera.main.GetComponent<AuctionGui>().enabled = true; // its NPC clicked
		Engine.Run(320);
		Click(451, 671, 1); // the first row (the window's virtual 1024 high, on a 768 high screen)
		Click(638, 538, 150); // buyout
		Assert.Equal(3, CharacterData.current.getItemTotalNum("d_veg2")); // the server's inventory
		Assert.Equal(2, CharacterData.current.getItemTotalNum("f_hpp1"));
		Assert.Equal(100 + 50 - 30, PlayerData.Gil); // the server's Gil after the buyout
	}

	[Fact]
	public void AnotherPlayersAreaLineInTheCampReachesTheChatRightAfterTheLobby()
	{
		Chat.Init();
		EnterCamp();
		// The other player is back in the camp from a mission (as the forest sends its town).
		OtherClient other = new OtherClient();
		other.Peer.OpCustom(42, new Hashtable { { (byte)47, "NoGuild" }, { (byte)21, (short)0 } }, true);
		other.Peer.OpCustom(202, new Hashtable { { (byte)82, "Lulu" }, { (byte)42, "Hi, Momo" } }, true);
		other.Peer.Service();
		Engine.Run(1);
		Assert.Equal(1, Chat.ChatDisplay.length);
		ChatEntry line = (ChatEntry)Chat.ChatDisplay[0];
		Assert.Equal(new object[] { "Lulu", "Hi, Momo", eChatMode.area }, new object[] { line.name, line.text, line.mode });
	}
}

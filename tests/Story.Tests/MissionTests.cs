using System.Collections;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

// A second player in the mission's room, talking to the server through its own peer.
class RoomMate : IPhotonPeerListener
{
	public readonly LitePeer Peer;
	public readonly ArrayList Events = new ArrayList();
	public RoomMate(int game, int code) { Peer = new LitePeer(this, true); Peer.Connect("ignored", "TTO"); Peer.Service(); Send(51, new Hashtable { { (byte)4, game }, { (byte)5, code } }); }
	public void Send(byte op, Hashtable data) { Peer.OpCustom(op, data, true); Peer.Service(); }
	public void DebugReturn(DebugLevel level, string message) { }
	public void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID) { }
	public void PeerStatusCallback(StatusCode statusCode) { }
	public void EventAction(byte eventCode, Hashtable photonEvent) { Events.Add(photonEvent[(byte)42]); }
}

[Collection("engine")]
public class MissionTests
{
	static void Click(GuiDraw d) { InputStandIn.Click(d.Rect.x + d.Rect.width / 2, d.Rect.y + d.Rect.height / 2); }

	// A mission's level as the player builds it (Program.CreateLevelScene), loaded under its name, for a
	// character of the race that has joined the mission's game room (game id game).
	static void Level(string level, int code, int game, string race)
	{
		Scene.Reset();
		Scene.Connect();
		TestControl.fakeNewCharacterData(race, 10, 10, "none");
		CharacterData.useCharacter(0);
		PlayerData.UID = 1; // the server's first account
		PhotonClient.Connection.OpCustom(51, new Hashtable { { (byte)4, game }, { (byte)5, code } }, true);
		Engine.Run(2);
		Game.mNextGameCode = code;
		Engine.LevelLoading += Program.CreateLevelScene;
		try
		{
			Application.LoadLevel(level);
			Engine.Run(1);
		}
		finally
		{
			Engine.LevelLoading -= Program.CreateLevelScene;
		}
	}

	// Fights as the player would (mission.txt): a right click clears the target, Tab picks the nearest
	// enemy, a left click in the field swings at it, until done; no fault on the way.
	static void Fight(System.Func<bool> done)
	{
		int logged = Engine.Log.Count;
		for (int i = 0; i < 60 && !done(); i++)
		{
			InputStandIn.Key(KeyCode.Mouse1);
			InputStandIn.Key(KeyCode.Tab);
			Engine.Run(2);
			InputStandIn.Click(512, 300);
			Engine.Run(75);
		}
		Assert.DoesNotContain(Engine.Log.Skip(logged), l => l.StartsWith("Exception"));
		Assert.True(done());
	}

	static int Living(string type)
	{
		return Object.FindObjectsOfType<CharacterControl>().Count(c => c.Type == type && c.hp > 0);
	}

	[Fact]
	public void AncientForestIsWonByThePlayersAttacksAndLeftForTheTown()
	{
		Level("M921_AncientForest2", 921, 5, "Wolf");
		Engine.Run(300);
		Assert.Equal(eGameState.Normal, Game.mGameState);
		// The forest sends a fungus for each one killed; the 20 kills reported end the mission on the server.
		Fight(() => Game.mGameState == eGameState.Complete);
		// The result, the score, then the reward board: after the 10 s the server gives, the
		// reward is picked and claimed from the server, which grants it.
		Engine.Run(900);
		Click(GuiRecorder.LastFrame.Single(d => d.Text == "f_hpp1"));
		Engine.Run(2);
		Assert.Equal(2, CharacterData.current.getItemTotalNum("f_hpp1"));
		// The board's button back to the mission camp: the town outside, as the player has no guild.
		Click(GuiRecorder.LastFrame.Last(d => d.Control == "Button"));
		Engine.Run(60);
		Assert.Equal(30, Game.mNextGameCode);
		Assert.Contains(Engine.LoadedLevels.Cast<string>().Last(), new[] { "G30_NoGuild", "G30_NoGuild_n" }); // the camp by day or by night
	}

	[Fact]
	public void DeliverancePassDoovFightsAndAnotherComesForTheOneKilled()
	{
		Level("M974_DeliverancePass", 974, 5, "Wolf");
		Engine.Run(1000); // the opening talk
		Assert.Equal(eGameState.Normal, Game.mGameState);
		CharacterControl player = Game.mPlayer.GetComponent<CharacterControl>();
		int hp = player.hp;
		Engine.Run(150); // the Doov runs at the player and strikes
		Assert.True(player.hp < hp);
		Fight(() => Living("Doov") == 0);
		Engine.Run(350); // 6 s after the kill
		Assert.Equal(1, Living("Doov"));
	}

	[Fact]
	public void DeliverancePassShowsTheStartBannerWhenPlayBegins()
	{
		Level("M974_DeliverancePass", 974, 5, "Wolf");
		bool shown = false;
		for (int i = 0; i < 1200 && !shown; i++) // the opening talk, then its first 2 s of play
		{
			Engine.Run(1);
			shown = Game.mGameState == eGameState.Normal && GuiRecorder.LastFrame.Any(d => d.Control == "Texture" && d.Text == "start");
		}
		Assert.True(shown);
	}

	[Fact]
	public void TheWindGodCatchingTheLastRunnerEndsWindsAmusement()
	{
		Level("M993_WindsAmusement", 993, 7, "Wolf");
		RoomMate runner = new RoomMate(7, 993);
		Engine.Run(200); // 4 s: past the first check of the player's stats against the record (3 s)
		// The first player is turned into the GM's Wind God.
		Assert.NotNull(Game.mPlayer.GetComponent<WindGod_gm>());
		Assert.Equal(eGameState.Normal, Game.mGameState);
		Assert.False(Application.QuitRequested); // its stats are the record's: no "Hack suspected!"
		// The runner is knocked out: the server ends the game, the Wind God's ending plays and is reported.
		runner.Send(92, new Hashtable { { (byte)60, (byte)75 }, { (byte)9, 2 }, { (byte)42, new Hashtable() } });
		Engine.Run(900);
		Assert.Contains("Log: On Mission Complete:1", Engine.Log.Cast<string>());
		Assert.Equal(eGameState.Complete, Game.mGameState);
	}

	[Fact]
	public void APerfectDanceOfAHardSongPassesAndTheServerEndsTheAudition()
	{
		Level("M961_DanceAudition", 961, 6, "Bat");
		RoomMate mate = new RoomMate(6, 961);
		M961_DanceAudition dance = Camera.main.GetComponent<M961_DanceAudition>();
		System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
		System.Func<string, object> field = name => typeof(M961_DanceAudition).GetField(name, flags).GetValue(dance);
		// The host picks War Storm (56600 to pass in its 2:30) and starts it once its button unlocks
		// (6 s). Every note is hit with its key.
		Engine.Run(350);
		Click(GuiRecorder.LastFrame.Single(d => d.Text == "21 / War Storm"));
		Engine.Run(1);
		Click(GuiRecorder.LastFrame.First(d => d.Control == "Button"));
		int hit = 0;
		bool cut = false;
		for (int frame = 0; frame < 20000 && field("mDanceGuiState").ToString() != "finish"; frame++)
		{
			cut |= GuiRecorder.LastFrame.Any(d => d.Text == "loading");
			UnityScript.Lang.Array notes = (UnityScript.Lang.Array)field("mSourceSongNote");
			float now = (Time.time - (float)field("mAnimateTime")) * 1000f;
			if (field("mDanceGuiState").ToString() == "play" && hit < notes.length && now >= System.Convert.ToSingle(notes[hit]) - 20f)
				InputStandIn.Key(new[] { KeyCode.LeftArrow, KeyCode.UpArrow, KeyCode.RightArrow }[hit++ % 3]);
			Engine.Run(1);
		}
		Assert.True(cut); // the song starts behind a black screen that fades away (LoadingGui's blackOut and blackIn)
		Engine.Run(50);
		mate.Peer.Service();
		SongEntry song = SongData.getSongData(21);
		int n = SongData.getNote(21).length, points = (int)System.Math.Ceiling(song.score / n);
		int total = Enumerable.Range(0, n).Sum(i => points + System.Math.Min(i, 30)) + 10 * n + 300;
		Assert.Contains(Engine.Log.Cast<string>(), l => l.StartsWith("Log: Final Dance Audition Result:" + total + "/" + (int)song.score + "@"));
		Hashtable result = mate.Events.Cast<Hashtable>().Last(e => System.Convert.ToInt32(e[(byte)141]) == 9619);
		Assert.Equal(song.difficulty, System.Convert.ToInt32(result[(byte)145]) / 10);
		Assert.NotEqual(0, System.Convert.ToInt32(result[(byte)145]) % 10); // a rank: passed
		// The final result ends the audition on the server: both dancers hear it won.
		Assert.Equal(1, System.Convert.ToInt32(mate.Events.Cast<Hashtable>().Last(e => e[(byte)31] != null)[(byte)31]));
		Assert.Equal(eGameState.Complete, Game.mGameState);
		Assert.True((bool)field("isWin"));
	}

	// Loot rolled from a mission's item list (name%most%chance) is kept by item name, a second roll of one item added to its entry.
	[Fact]
	public void MissionLootOfAnItemRolledAgainIsAddedToItsEntry()
	{
		Game.Zr_mGameLoot = string.Empty;
		Game.getMissionItems("f_hpp1%1%100", false);
		Game.getMissionItems("f_hpp1%1%100,f_mpp1%1%100", false);
		Assert.Equal("f_hpp1%n2,f_mpp1%n1%s-1", Game.Zr_mGameLoot);
	}
}

[Collection("engine")]
public class GallonBotGuiTests
{
	static void Start()
	{
		Scene.Reset();
		Scene.Connect();
		TestControl.fakeNewCharacterData("Bat", 10, 10, "none");
		CharacterData.useCharacter(0);
		Game.mGameMana = 7;
		Game.mGameType = 5;
		Engine.LevelLoading += Program.CreateLevelScene;
		try
		{
			Game.mNextGameCode = 801;
			Game.loadNextLevel();
			Engine.Run(1);
		}
		finally
		{
			Engine.LevelLoading -= Program.CreateLevelScene;
		}
		// The player as the level's controller (in no file) would make it, from the server's answer.
		Game.createPlayer(new Hashtable { { (byte)75, (short)1 }, { (byte)122, 0 }, { (byte)123, 55 }, { (byte)124, 0 }, { (byte)126, 0 }, { (byte)127, 0 }, { (byte)128, 200 } });
		Engine.Run(60);
	}

	[Fact]
	public void GallonBotGuiShowsItsBarsAndTheMessagesSentToIt()
	{
		Start();
		Camera.main.SendMessage("newGameMessage", "Gallon charged");
		Camera.main.SendMessage("newNoticeBar", "Reach the gate");
		Engine.Run(1);
		string[] texts = GuiRecorder.LastFrame.Select(d => d.Text).ToArray();
		Assert.Contains("Gallon charged", texts);
		Assert.Contains("Reach the gate", texts);
		Assert.Contains("golden7", texts); // the mana on the score bar
		Assert.Contains("150/150", texts); // the player's hp on the character bar
	}

	[Fact]
	public void ATargetThatIsNoCharacterLeavesTheBarsDrawnAfterItInPlace()
	{
		Start();
		GameObject crate = new GameObject("Crate");
		crate.tag = "Enemy";
		crate.AddComponent<BoxCollider>();
		crate.transform.position = Game.mPlayer.transform.position + 3f * Game.mPlayer.transform.forward + Vector3.up;
		Vector3 onScreen = Camera.main.WorldToScreenPoint(crate.transform.position);
		InputStandIn.Point(onScreen.x, Screen.height - onScreen.y);
		Engine.Run(1);
		// The window slides away (its close) while the crate is right-clicked.
		Camera.main.SendMessage("close");
		InputStandIn.Key(KeyCode.Mouse1);
		Camera.main.SendMessage("newGameMessage", "Gallon charged");
		Engine.Run(2);
		Assert.Equal(260f * Screen.height / 1024f, GuiRecorder.LastFrame.Single(d => d.Text == "Gallon charged").Rect.y, 1);
	}
}

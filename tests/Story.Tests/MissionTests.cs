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
	// A character prefab as its asset holds it: the race script with its controller (the asset is
	// loaded once for all tests).
	static GameObject Prefab<T>(string path, string type, int hp = 100) where T : Component
	{
		GameObject prefab = (GameObject)Resources.Load(path, typeof(GameObject));
		if (!prefab.GetComponent<T>())
			foreach (System.Type t in new[] { typeof(CharacterController), typeof(Animation), typeof(AudioSource), typeof(CharacterControl), typeof(T) })
				prefab.AddComponent(t);
		CharacterControl c = prefab.GetComponent<CharacterControl>();
		c.Type = type;
		c.hp = c.mhp = hp;
		c.mp = c.mmp = 100;
		return prefab;
	}

	static void Click(GuiDraw d) { InputStandIn.Click(d.Rect.x + d.Rect.width / 2, d.Rect.y + d.Rect.height / 2); }

	// A mission's level as the player builds it (Program.CreateLevelScene), for a character of the race
	// that has joined the mission's game room (game id game), loaded under its name.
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

	// A mission's scene from its controller's setup: the controller on the main camera with the
	// game's windows, a start point, the ground and count monsters of a type (hp 4, the fungon's
	// script) placed before the start point. The player's Cat is made by the controller; a hit of
	// its left click (GameGui) deals at least 4, so none is knocked out of its reach alive.
	static void Mission<T>(int code, string monster, string monsterPath, int count) where T : Component
	{
		Scene.Reset();
		Scene.Connect();
		Prefab<Fungon>(monsterPath, monster, 4).tag = "Enemy";
		Prefab<Cat>("GameAssets/Characters/Heroes/Cat/Cat", "Cat");
		TestControl.fakeNewCharacterData("Cat", 10, 10, "none");
		CharacterData.useCharacter(0);
		PlayerData.UID = 1; // the server's first account
		// The lobby has joined the mission's game room before its scene loads.
		PhotonClient.Connection.OpCustom(51, new Hashtable { { (byte)4, 5 }, { (byte)5, code } }, true);
		Engine.Run(2);
		Game.mNextGameCode = code;
		Scene.MainCamera(typeof(PlayerCameraControl), typeof(GameGui), typeof(StoryGui), typeof(CompleteGui), typeof(LoadingGui), typeof(T)).GetComponent<CompleteGui>().enabled = false;
		new GameObject("StartPoint1").transform.position = new Vector3(0, 1.1f, 0);
		new GameObject("Floor").AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
		for (int i = 0; i < count; i++)
			Scene.Character<Fungon>(0, false, new Vector3(0.1f * i - 1, 1, 2), 12).GetComponent<CharacterControl>().Type = monster;
	}

	// The attack button (a click in the screen's middle, where no window has a control) until the
	// monsters before the player are dead; no fault on the way.
	static void KillAll(string monster)
	{
		int logged = Engine.Log.Count;
		for (int i = 0; i < 5 && Object.FindObjectsOfType<CharacterControl>().Any(c => c.Type == monster && c.hp > 0); i++)
		{
			InputStandIn.Click(512, 300);
			Engine.Run(25);
		}
		Assert.DoesNotContain(Engine.Log.Skip(logged), l => l.StartsWith("Exception"));
		Assert.DoesNotContain(Object.FindObjectsOfType<CharacterControl>(), c => c.Type == monster && c.hp > 0);
	}

	[Fact]
	public void AncientForestIsWonByThePlayersAttacksAndLeftForTheTown()
	{
		Mission<M921_AncientForest2>(921, "Fungon", "GameAssets/Characters/Plants/Fungon/Fungon", 20);
		Engine.Run(60);
		Assert.Equal(eGameState.Normal, Game.mGameState);
		// The 20 kills reported end the mission on the server.
		KillAll("Fungon");
		Engine.Run(50);
		Assert.Equal(eGameState.Complete, Game.mGameState);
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
		Assert.Contains("G30_NoGuild", Engine.LoadedLevels.Cast<string>());
	}

	[Fact]
	public void DeliverancePassSendsAnotherDoovForTheOneKilled()
	{
		Mission<M974_DeliverancePass>(974, "Doov", "GameAssets/Characters/Elementals/Doov/Doov", 1);
		for (int i = 1; i <= 5; i++) new GameObject("SpawnPoint" + i).transform.position = new Vector3(0, 1, 10);
		Engine.Run(1000); // the opening talk
		Assert.Equal(eGameState.Normal, Game.mGameState);
		KillAll("Doov");
		Engine.Run(350);
		Assert.Single(Object.FindObjectsOfType<CharacterControl>(), c => c.Type == "Doov" && c.hp > 0);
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
		for (int frame = 0; frame < 20000 && field("mDanceGuiState").ToString() != "finish"; frame++)
		{
			UnityScript.Lang.Array notes = (UnityScript.Lang.Array)field("mSourceSongNote");
			float now = (Time.time - (float)field("mAnimateTime")) * 1000f;
			if (field("mDanceGuiState").ToString() == "play" && hit < notes.length && now >= System.Convert.ToSingle(notes[hit]) - 20f)
				InputStandIn.Key(new[] { KeyCode.LeftArrow, KeyCode.UpArrow, KeyCode.RightArrow }[hit++ % 3]);
			Engine.Run(1);
		}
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
}

[Collection("engine")]
public class GallonBotGuiTests
{
	[Fact]
	public void GallonBotGuiShowsItsBarsAndTheMessagesSentToIt()
	{
		Scene.Reset();
		Scene.Connect();
		TestControl.fakeNewCharacterData("Bat", 10, 10, "none");
		CharacterData.useCharacter(0);
		Game.mGameMana = 7;
		// In a mission the window opens with the scene, before the mission's player is made.
		GameObject camera = Scene.MainCamera(typeof(PlayerCameraControl), typeof(M801_LifeAsAGallonBot_gui));
		Game.mGameType = 5;
		Game.mPlayer = Scene.Character<Bat>(1, true, Vector3.zero, 8).gameObject;
		Engine.Run(60);
		camera.SendMessage("newGameMessage", "Gallon charged");
		camera.SendMessage("newNoticeBar", "Reach the gate");
		Engine.Run(1);
		string[] texts = GuiRecorder.LastFrame.Select(d => d.Text).ToArray();
		Assert.Contains("Gallon charged", texts);
		Assert.Contains("Reach the gate", texts);
		Assert.Contains("golden7", texts); // the mana on the score bar
		Assert.Contains("150/150", texts); // the player's hp on the character bar
	}
}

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

// What the mission tells the player (the camera's newGameMessage).
public class GameMessages : MonoBehaviour
{
	public readonly ArrayList Got = new ArrayList();
	void newGameMessage(string text) { Got.Add(text); }
}

[Collection("engine")]
public class MissionTests
{
	// A character prefab as its asset holds it: the race script with its controller.
	static void Prefab<T>(string path, string type) where T : Component
	{
		GameObject prefab = (GameObject)Resources.Load(path, typeof(GameObject));
		prefab.AddComponent<CharacterController>();
		CharacterControl c = prefab.AddComponent<CharacterControl>();
		c.Type = type;
		c.hp = c.mhp = c.mp = c.mmp = 100;
		prefab.AddComponent<T>();
	}

	[Fact]
	public void AncientForestRunsFromSetupToItsRewardAndBackToTown()
	{
		Scene.Reset();
		PhotonListener listener = Scene.Connect();
		Prefab<Fungon>("GameAssets/Characters/Plants/Fungon/Fungon", "Fungon");
		Prefab<Bat>("GameAssets/Characters/Heroes/Bat/Bat", "Bat");
		TestControl.fakeNewCharacterData("Bat", 10, 10, "none");
		CharacterData.useCharacter(0);
		PlayerData.UID = 1; // the server's first account
		// The lobby has joined the mission's game room before its scene loads.
		PhotonClient.Connection.OpCustom(51, new Hashtable { { (byte)4, 5 }, { (byte)5, 921 } }, true);
		Engine.Run(2);
		Game.mNextGameCode = 921;
		// The mission's scene: its controller on the main camera with the game's GUIs, a start
		// point, the ground and a monster placed in the scene.
		GameObject camera = Scene.MainCamera(typeof(PlayerCameraControl), typeof(GameGui), typeof(StoryGui), typeof(CompleteGui), typeof(GameMessages), typeof(M921_AncientForest1));
		camera.GetComponent<CompleteGui>().enabled = false;
		new GameObject("StartPoint1").transform.position = new Vector3(3, 1.1f, 4);
		new GameObject("Floor").AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
		Scene.Character<Fungon>(0, false, new Vector3(10, 0, 10), 12).GetComponent<CharacterControl>().Type = "Fungon";
		Engine.Run(60);
		Assert.Equal(eGameState.Normal, Game.mGameState);
		GameObject fungon = PhotonClient.ActorNrList.Values.Cast<GameObject>().Single(o => o.GetComponent<CharacterControl>().Type == "Fungon");
		Assert.Equal(5, fungon.layer - 7);
		Assert.NotNull(Game.mPlayer);

		// A room mate activates a mana pillar: the event reaches this client through the server.
		new RoomMate(5, 921).Send(141, new Hashtable { { (byte)141, 9212 }, { (byte)145, 1 }, { (byte)43, 2 } });
		Engine.Run(2);
		Assert.Contains("ManaPillar activated :1/2", camera.GetComponent<GameMessages>().Got.Cast<string>());

		camera.GetComponent<M921_AncientForest1>().onActorDead(fungon);
		listener.EventAction(142, new Hashtable { { (byte)42, new Hashtable { { (byte)31, 1 }, { 31, 1 }, { 32, 7 }, { 77, 100 }, { 88, 10f }, { (byte)48, 50 }, { (byte)53, 5 }, { 55, "f_hpp1%2" } } } });
		Engine.Run(250);
		Assert.Equal(eGameState.Complete, Game.mGameState);
		// The reward picked on the result screen is claimed from the server, which grants it.
		camera.GetComponent<CompleteGui>().selectItem(0);
		Engine.Run(2);
		Assert.Equal(2, CharacterData.current.getItemTotalNum("f_hpp1"));

		Game.timetype = 1; // the day camp, whatever the hour
		camera.SendMessage("ReturnToTown");
		Engine.Run(60);
		Assert.Equal(30, Game.mNextGameCode);
		Assert.Contains("G30_NoGuild", Engine.LoadedLevels.Cast<string>());
	}

	[Fact]
	public void DanceAuditionScoresAPerfectSongAsItsCodeComputes()
	{
		Scene.Reset();
		Scene.Connect();
		Prefab<DancerControl>("GameAssets/Characters/Dancers/BatDancer", "Bat");
		TestControl.fakeNewCharacterData("Bat", 10, 10, "none");
		CharacterData.useCharacter(0);
		PlayerData.UID = 1;
		PhotonClient.Connection.OpCustom(51, new Hashtable { { (byte)4, 6 }, { (byte)5, 961 } }, true);
		Engine.Run(2);
		RoomMate mate = new RoomMate(6, 961);
		Game.mNextGameCode = 961;
		GameObject camera = Scene.MainCamera(typeof(PlayerCameraControl), typeof(M961_DanceAudition));
		new GameObject("StartPoint1");
		M961_DanceAudition dance = camera.GetComponent<M961_DanceAudition>();
		System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
		System.Func<string, object> field = name => typeof(M961_DanceAudition).GetField(name, flags).GetValue(dance);
		// Nobody picks a song: after 24 s the host starts the last one. Every note is hit with its key.
		int hit = 0;
		for (int frame = 0; frame < 20000 && field("mDanceGuiState").ToString() != "finish"; frame++)
		{
			UnityScript.Lang.Array notes = (UnityScript.Lang.Array)field("mSourceSongNote");
			float now = (Time.time - (float)field("mAnimateTime")) * 1000f;
			if (field("mDanceGuiState").ToString() == "play" && hit < notes.length && now >= System.Convert.ToSingle(notes[hit]) - 20f)
				InputStandIn.Key(new[] { KeyCode.LeftArrow, KeyCode.UpArrow, KeyCode.RightArrow }[hit++ % 3]);
			Engine.Run(1);
		}
		Engine.Run(2);
		mate.Peer.Service();
		SongEntry song = SongData.getSongData(22);
		int n = SongData.getNote(22).length;
		int total = Enumerable.Range(0, n).Sum(i => 20 + System.Math.Min(i, 30)) + 10 * n + 300;
		Assert.Contains(Engine.Log.Cast<string>(), l => l.StartsWith("Log: Final Dance Audition Result:" + total + "/" + (int)song.score + "@"));
		Hashtable result = mate.Events.Cast<Hashtable>().Last(e => System.Convert.ToInt32(e[(byte)141]) == 9619);
		Assert.Equal(song.difficulty, System.Convert.ToInt32(result[(byte)145]) / 10);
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
		Game.mPlayer = Scene.Character<Bat>(1, true, Vector3.zero, 8).gameObject;
		Game.mGameMana = 7;
		GameObject camera = Scene.MainCamera(typeof(PlayerCameraControl), typeof(M801_LifeAsAGallonBot_gui));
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

/*
 * Runs one networked mission scene over a Photon peer: it asks the server to set the game up,
 * creates actors and the local player through server round trips, plays an opening cutscene, then
 * runs the mission until it loads the next stage or joins a town room. The setup path is Start,
 * then InitGame (op 52), then onInitGame (Setup), then onGameSetup spawning or clearing placed
 * actors, with onCreateActor counting down to Ready. After that, onGameReadyEvent requests the
 * player (op 61), and onCreatePlayer starts the StartEvent cutscene, which ends in Normal. Most
 * shared state lives in static Game fields, and many handlers stop working once Game.mGameState's
 * integer value exceeds 6. Leaving sends op 54, and onLeaveGame then joins a room chosen from
 * Game.mNextGameCode.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class M925_WrathOfTitan2 : MonoBehaviour
{
	/// <summary>
	/// Captured in Start only when connected; while it stays null FixedUpdate does nothing.
	/// </summary>
	private ExitGames.Client.Photon.LitePeer litePeer_0;

	/// <summary>
	/// Disabled in Start and re-enabled only at the end of the cutscene or on revive, so the view
	/// stays on the event cameras until then.
	/// </summary>
	private PlayerCameraControl playerCameraControl_0;

	/// <summary>
	/// Time after which the next mana point is granted in Normal; it starts at 0, so the first
	/// Normal tick grants one at once.
	/// </summary>
	private float float_0;

	/// <summary>
	/// Mission progress: 0 at start, 1 once EarthGod is gone, 2 after the player left the forest
	/// and 9251 was sent, 3 once -9251 arrived and the next scene loads. Every assignment is
	/// guarded by a less-than check, so it never goes back and each step runs once.
	/// </summary>
	private int int_0;

	/// <summary>
	/// The EarthGod actor kept by onCreateActor; destroyed when it exits the forest or when event
	/// 9252 arrives.
	/// </summary>
	private GameObject gameObject_0;

	/// <summary>
	/// Create-actor requests sent by SetupActors that onCreateActor has not answered yet.
	/// </summary>
	private int int_1;

	public M925_WrathOfTitan2()
	{
	}

	public virtual void Awake()
	{
		// Awake runs before Start, so shared state and chat are reset before the connection check.
		Game.mGameState = eGameState.Init;
		Game.mGameType = 5;
		// Existing chat is cleared rather than initialized a second time.
		if (Chat.Initialized)
		{
			((CollectionBase)Chat.ChatDisplay).Clear();
		}
		else
		{
			Chat.Init();
		}
	}

	public virtual void Start()
	{
		// Without a connection no setup request is sent and litePeer_0 stays null, so the scene
		// idles with game type 99.
		if (PhotonClient.IsInitialized())
		{
			Game.nextGame();
			Game.mGameCode = 925;
			Game.mGameType = 5;
			Game.mStateTime = Time.time;
			playerCameraControl_0 = (PlayerCameraControl)GetComponent(typeof(PlayerCameraControl));
			// Kept off until StartEvent finishes, so it does not take over the view during the
			// cutscene.
			playerCameraControl_0.enabled = false;
			litePeer_0 = PhotonClient.Connection;
			PhotonClient.ActorNrList.Clear();
			InitGame();
		}
		else
		{
			Debug.Log("Not Connected");
			Game.mGameType = 99;
		}
	}

	public virtual void FixedUpdate()
	{
		if (litePeer_0 != null)
		{
			// Only Init, Start and Normal do per-tick work; every other listed state returns.
			eGameState gameState = Game.mGameState;
			if (gameState != eGameState.Init)
			{
				if (gameState == eGameState.Setup)
				{
					return;
				}
				if (gameState == eGameState.Ready)
				{
					return;
				}
				if (gameState == eGameState.Start)
				{
					if (Game.music != 0 && !audio.isPlaying)
					{
						audio.Play();
					}
					// Music fades in over two seconds: the Lerp factor is 0.5 times elapsed time.
					// With Game.music 5 and 1 s elapsed, Lerp(0, 0.5, 0.5) gives 0.25; from 2 s on
					// it stays at 0.5.
					if (Time.time - Game.mStateTime >= 2f)
					{
						audio.volume = 0.1f * (float)Game.music;
					}
					else
					{
						audio.volume = Mathf.Lerp(0f, 0.1f * (float)Game.music, 0.5f * (Time.time - Game.mStateTime));
					}
				}
				else if (gameState == eGameState.Normal)
				{
					if (Game.music != 0 && !audio.isPlaying)
					{
						audio.Play();
					}
					audio.volume = 0.1f * (float)Game.music;
					// One mana every 12 seconds of Normal; Hold and other states grant none.
					if (!(Time.time <= float_0))
					{
						Game.mGameMana++;
						float_0 = Time.time + 12f;
					}
				}
				else if (gameState == eGameState.Hold)
				{
					return;
				}
				else if (gameState == eGameState.AllHold)
				{
					return;
				}
			}
			else
			{
				// Master volume scales linearly, e.g. Game.volume 10 gives 1.0.
				AudioListener.volume = 0.1f * (float)Game.volume;
			}
		}
	}

	public virtual IEnumerator onGameEvent(Hashtable data)
	{
		// The routine runs as its own coroutine so its waits do not hold the caller; the returned
		// enumerator is empty and ends at once.
		IEnumerator res = GameEventRoutine(data);
		StartCoroutine(res);
		return new ArrayList().GetEnumerator();
	}

	private IEnumerator GameEventRoutine(Hashtable data)
	{
		// The same "above 6" bound used by the other handlers; events after that are dropped.
		if ((int)Game.mGameState > 6)
		{
			yield break;
		}
		int returnCode = RuntimeServices.UnboxInt32(data[(byte)141]);
		int result = RuntimeServices.UnboxInt32(data[(byte)145]);
		switch (returnCode)
		{
		case 9251:
			break;
		case -9251:
			// Setting int_0 to 3 first means a repeated event cannot load the scene twice; AllHold
			// stops FixedUpdate work while the player is saved and the fade runs for one second.
			if (result == 2 && int_0 < 3)
			{
				int_0 = 3;
				Game.mGameState = eGameState.AllHold;
				GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
				gameGui.close();
				Game.savePlayer();
				SendMessage("fadeOut");
				yield return new WaitForSeconds(1f);
				Application.LoadLevel("M925_WrathOfTitan3");
			}
			break;
		case 9252:
			// Handles EarthGod leaving as reported by another client; the guard skips it if this
			// client already saw the exit itself.
			if (result == 2 && int_0 < 1)
			{
				int_0 = 1;
				if ((bool)gameObject_0)
				{
					Destroy(gameObject_0);
				}
				SendMessage("newGameMessage", "Mission Objective: EarthGod has left");
			}
			break;
		case 9253:
			break;
		default:
			// Codes 9251 and 9253 are accepted but need no local action.
			Debug.LogError(string.Concat("Warning unknown returnCode:", returnCode));
			break;
		}
	}

	public virtual IEnumerator StartEvent()
	{
		// Cutscene of about 19.6 seconds in total. After every wait the state is checked again; if
		// anything moved the game out of Start, the routine stops without enabling the camera or
		// GameGui.
		Game.mGameState = eGameState.Start;
		Game.mStateTime = Time.time;
		playerCameraControl_0.alignToObject("EventCamera1");
		SendMessage("fadeIn");
		yield return new WaitForSeconds(3f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		// The slerp runs on the camera's own coroutine; the 4 s wait below matches its duration.
		playerCameraControl_0.StartCoroutine(playerCameraControl_0.slerpToObject("EventCamera2", 4f));
		yield return new WaitForSeconds(4f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
		// Without a StoryGui the routine ends here and the state stays at Start.
		if (!storyGui)
		{
			yield break;
		}
		storyGui.startStoryMessage("EarthGod", "Barberock", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		storyGui.newStoryMessage("EarthGod", "Barberock", Language.getMessage("M925_WrathOfTitan", 201), eTalkType.friend);
		yield return new WaitForSeconds(2f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		storyGui.newStoryMessage("EarthGod", "Barberock", Language.getMessage("M925_WrathOfTitan", 202), eTalkType.friend);
		yield return new WaitForSeconds(3f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		storyGui.newStoryMessage("EarthGod", "Barberock", Language.getMessage("M925_WrathOfTitan", 203), eTalkType.friend);
		yield return new WaitForSeconds(3f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		storyGui.newStoryMessage("EarthGod", "Barberock", Language.getMessage("M925_WrathOfTitan", 204), eTalkType.friend);
		yield return new WaitForSeconds(3f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		storyGui.close();
		SendMessage("fadeOut");
		yield return new WaitForSeconds(0.6f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		// The slot number picks the camera, e.g. slot 3 aligns to "StartCamera3".
		playerCameraControl_0.alignToObject(string.Concat("StartCamera", Game.getPlayerSlot(PlayerData.UID)));
		playerCameraControl_0.enabled = true;
		SendMessage("fadeIn");
		yield return new WaitForSeconds(0.5f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		// mStateTime is reset so later timing is measured from the start of Normal.
		Game.mGameState = eGameState.Normal;
		Game.mStateTime = Time.time;
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		gameGui.enabled = true;
	}

	public virtual void onForestExit(GameObject nEnterObject)
	{
		if (nEnterObject == Game.mPlayer)
		{
			// A player exit counts only after EarthGod has gone: at 0 it shows a wait message, at
			// 1 it moves to 2 and sends 9251, and at 2 or 3 it does nothing.
			if (int_0 == 0)
			{
				SendMessage("newGameMessage", "Must wait for EarthGod to arrive");
			}
			else if (int_0 < 2)
			{
				int_0 = 2;
				Game.sendMissionEvent(9251, 2);
			}
		}
		// When EarthGod itself leaves, it is removed here and 9252 reports it, and the other
		// clients handle that in GameEventRoutine.
		if (nEnterObject == gameObject_0 && int_0 < 1)
		{
			int_0 = 1;
			if ((bool)gameObject_0)
			{
				Destroy(gameObject_0);
			}
			Game.sendMissionEvent(9252, 2);
			SendMessage("newGameMessage", "Mission Objective: EarthGod has left");
		}
	}

	public virtual void InitGame()
	{
		Debug.Log("Initializing Mission");
		// Normal time speed is restored before the empty op 52 request is sent.
		Time.timeScale = 1f;
		Hashtable hashtable = new Hashtable();
		litePeer_0.OpCustom(52, hashtable, true);
	}

	public virtual void onInitGame(Hashtable data)
	{
		Debug.Log("Loading data...");
		// Moves to Setup only from a state below 1, so a late or repeated reply cannot pull an
		// advanced game back.
		if ((int)Game.mGameState < 1)
		{
			Game.mGameState = eGameState.Setup;
		}
	}

	public virtual void onGameSetup(Hashtable data)
	{
		int uid = RuntimeServices.UnboxInt32(data[(byte)43]);
		// Only the client whose UID matches the key-43 value sends create requests for the placed
		// actors; every other client just deletes its placed copies.
		if (uid == PlayerData.UID)
		{
			SetupActors();
		}
		else
		{
			ClearActors();
		}
	}

	private void SetupActors()
	{
		Debug.Log("Creating Actors");
		CharacterControl[] array = (CharacterControl[])UnityEngine.Object.FindObjectsOfType(typeof(CharacterControl));
		// With no placed actors there is nothing to wait for, so Ready is set at once.
		if (array.Length <= 0)
		{
			Game.setGameState(eGameState.Ready);
			return;
		}
		int num = 0;
		for (int length = array.Length; num < length; num++)
		{
			CharacterControl characterControl = array[num];
			// Child characters are skipped before the Destroy below, so they are neither created
			// nor removed here.
			if (characterControl.isChild)
			{
				continue;
			}
			string type = characterControl.Type;
			switch (type)
			{
			case "EarthGod":
			case "CamBot":
			case "CutBot":
			case "CarryBot":
			case "FireBot":
			case "MissileBot":
				// Team comes from layer minus 7, e.g. layer 8 gives team 1.
				createActor(characterControl.Type, characterControl.gameObject.layer - 7, characterControl.transform.position, characterControl.transform.forward);
				int_1++;
				break;
			}
			// Every placed CharacterControl is destroyed whether or not its type is listed, but
			// int_1 counts only the listed types that sent a create request. onCreateActor counts
			// int_1 down and moves to Ready when it reaches zero.
			UnityEngine.Object.Destroy(characterControl.gameObject);
		}
		// Covers placed actors that exist but none of which has a listed type.
		if (int_1 == 0)
		{
			Game.setGameState(eGameState.Ready);
		}
	}

	private void ClearActors()
	{
		// Unlike SetupActors, this also removes child characters.
		CharacterControl[] array = (CharacterControl[])UnityEngine.Object.FindObjectsOfType(typeof(CharacterControl));
		int num2 = 0;
		for (int length = array.Length; num2 < length; num2++)
		{
			CharacterControl characterControl = array[num2];
			Destroy(characterControl.gameObject);
		}
	}

	public virtual void onGameReadyEvent(Hashtable data)
	{
		Debug.Log("Game Ready");
		Game.mGameState = eGameState.Ready;
		int playerSlot = Game.getPlayerSlot(PlayerData.UID);
		GameObject gameObject = null;
		GameObject gameObject2 = null;
		// Slots 1 to 12 use their own StartPoint and StartCamera; any other slot falls back to
		// StartPoint1 and leaves the camera where it is.
		if (playerSlot >= 1 && playerSlot <= 12)
		{
			gameObject = GameObject.Find(string.Concat("StartPoint", playerSlot));
			gameObject2 = GameObject.Find(string.Concat("StartCamera", playerSlot));
		}
		else
		{
			gameObject = GameObject.Find("StartPoint1");
		}
		if ((bool)gameObject)
		{
			Vector3 spawnPos = Math.getSpawnPos(gameObject.transform.position);
			// A zero vector from getSpawnPos is treated as "no spawn position found", and the raw
			// start point is used instead.
			if (spawnPos != Vector3.zero)
			{
				CreatePlayer(CharacterData.current.CID, 1, spawnPos, gameObject.transform.forward);
			}
			else
			{
				CreatePlayer(CharacterData.current.CID, 1, gameObject.transform.position, gameObject.transform.forward);
			}
		}
		if ((bool)gameObject2)
		{
			// This object holds the camera control, so it is moved to the start camera's pose.
			transform.position = gameObject2.transform.position;
			transform.rotation = gameObject2.transform.rotation;
		}
	}

	public virtual void StartGame()
	{
		Debug.Log("Start Game");
		StartCoroutine(StartEvent());
	}

	public virtual void onStartGame()
	{
	}

	public virtual void spawnActor(string nType, int nTeam, int nSpawnID)
	{
		// e.g. nSpawnID 4 looks up "SpawnPoint4"; if it is missing, an error is logged and nothing
		// is created.
		GameObject gameObject = GameObject.Find(string.Concat("SpawnPoint", nSpawnID));
		if ((bool)gameObject)
		{
			createActor(nType, nTeam, gameObject.transform.position, gameObject.transform.forward);
		}
		else
		{
			Debug.LogError(string.Concat("Mission SpawnPoint", nSpawnID));
		}
	}

	private void createActor(string nType, int nTeam, Vector3 nPos, Vector3 nDir)
	{
		if ((int)Game.mGameState <= 6)
		{
			Hashtable hashtable = new Hashtable();
			hashtable.Add((byte)43, PlayerData.UID);
			hashtable.Add((byte)73, nType);
			hashtable.Add((byte)75, PhotonClient.cInt16(nTeam));
			// Positions travel as Int16 fixed point at 50 per unit, e.g. x 12.34 becomes 617, so
			// only about ±655 units fit. Direction components are scaled by 200, e.g. 0.707
			// becomes 141.
			hashtable.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(nPos.x * 50f)));
			hashtable.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(nPos.y * 50f)));
			hashtable.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(nPos.z * 50f)));
			hashtable.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(nDir.x * 200f)));
			hashtable.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(nDir.y * 200f)));
			hashtable.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(nDir.z * 200f)));
			litePeer_0.OpCustom(63, hashtable, true);
		}
	}

	public virtual void onCreateActor(Hashtable data)
	{
		if ((int)Game.mGameState <= 6)
		{
			GameObject gameObject = Game.createActor(data);
			// A handle to EarthGod is kept so a forest exit or event 9252 can destroy it.
			if ((bool)gameObject && RuntimeServices.EqualityOperator(data[(byte)73], "EarthGod"))
			{
				gameObject_0 = gameObject;
			}
			if (Game.mGameState == eGameState.Setup)
			{
				// Each reply during Setup counts down, and the last one sets Ready; the
				// greater-than-zero guard keeps replies for uncounted actors from driving the
				// counter below zero.
				if (int_1 > 0)
				{
					int_1--;
					if (int_1 == 0)
					{
						Game.setGameState(eGameState.Ready);
					}
				}
			}
			else if ((int)Game.mGameState >= 4)
			{
				// Outside Setup, actors created at a state value of 4 or more get special effect
				// 1.
				gameObject.SendMessage("createSpecialEffect", 1);
			}
		}
	}

	public virtual void onActorKo(GameObject nActor)
	{
		if ((int)Game.mGameState <= 6)
		{
		}
	}

	public virtual void onActorDead(GameObject nActor)
	{
		if ((int)Game.mGameState <= 6)
		{
			CharacterControl characterControl = (CharacterControl)nActor.GetComponent(typeof(CharacterControl));
			// Transformed and summoned copies are ignored; only a real EarthGod death sends 9253.
			if ((bool)characterControl && !characterControl.isTransform && !characterControl.isSummon)
			{
				string type = characterControl.Type;
				if (type == "EarthGod")
				{
					Game.sendMissionEvent(9253, 2);
				}
			}
		}
	}

	public virtual void CreatePlayer(int CID, int team, Vector3 pos, Vector3 dir)
	{
		// Uses the same fixed-point encoding as createActor, but sends the CID under key 71
		// without the UID, as op 61.
		Hashtable hashtable = new Hashtable();
		hashtable.Add((byte)71, CID);
		hashtable.Add((byte)75, PhotonClient.cInt16(team));
		hashtable.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(pos.x * 50f)));
		hashtable.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(pos.y * 50f)));
		hashtable.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(pos.z * 50f)));
		hashtable.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(dir.x * 200f)));
		hashtable.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(dir.y * 200f)));
		hashtable.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(dir.z * 200f)));
		litePeer_0.OpCustom(61, hashtable, true);
	}

	public virtual void onCreatePlayer(Hashtable data)
	{
		GameObject gameObject = Game.createPlayer(data);
		if ((bool)gameObject)
		{
			PlayerCameraControl playerCameraControl = (PlayerCameraControl)GetComponent(typeof(PlayerCameraControl));
			// The camera follows the new player object.
			playerCameraControl.target = gameObject;
			if (Game.useAdvanceMode)
			{
				Game.loadPlayer();
			}
			// onChangePlayer also sends this message, so the opening cutscene is started only
			// while the game is still in Ready.
			if (Game.mGameState == eGameState.Ready)
			{
				StartGame();
			}
		}
	}

	public virtual void onCreatePeer(Hashtable data)
	{
		Game.createPeer(data);
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		// The team bar is rebuilt after each created peer.
		gameGui.ResetTeamBar();
	}

	public virtual IEnumerator onDeadPlayer()
	{
		Debug.Log("On Dead Player");
		// The state check comes after the 2 s delay, so a completion or a leave during the wait
		// suppresses the dead menu.
		yield return new WaitForSeconds(2f);
		if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
		{
			Game.mGameState = eGameState.Hold;
			StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
			if ((bool)storyGui)
			{
				storyGui.close();
			}
			ChangeGui changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
			if ((bool)changeGui)
			{
				changeGui.close();
			}
			GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
			if ((bool)gameGui)
			{
				if (!gameGui.enabled)
				{
					gameGui.enabled = true;
				}
				gameGui.openDeadMenu();
			}
		}
	}

	public virtual void onRevivePlayer()
	{
		Debug.Log("On Revive Player");
		// The camera is retargeted whatever the state; only the state change and GUI depend on
		// Normal or Hold.
		playerCameraControl_0.target = Game.mPlayer;
		playerCameraControl_0.enabled = true;
		if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
		{
			Game.mGameState = eGameState.Normal;
			GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
			if ((bool)gameGui)
			{
				gameGui.enabled = true;
				gameGui.closeDeadMenu();
			}
		}
	}

	public virtual void onPlayerRelease(GameObject mPlayer)
	{
		Debug.Log("On Release Spirit");
		int[] missionWithdraw = PlayerData.MissionWithdraw;
		int missionNumber = MissionData.getMissionNumber(Game.mGameCode);
		// Mission numbers are 1-based, so mission 1 increments index 0 of the withdraw counts
		// before returning to town.
		ref int reference = ref missionWithdraw[missionNumber - 1];
		reference++;
		StartCoroutine(ReturnToTown());
	}

	public virtual void onDestroyPlayer(Hashtable data)
	{
		// Only the destruction of this client's own player ends the game here.
		if (RuntimeServices.EqualityOperator(data[(byte)81], PlayerData.UID))
		{
			Game.mGameState = eGameState.Ended;
		}
	}

	public virtual void ChangePlayer(int nCID)
	{
		// Reuses the current player's team, position and facing, so the new character appears in
		// place; it is sent as op 65.
		int layer = Game.mPlayer.layer - 7;
		Vector3 position = Game.mPlayer.transform.position;
		Vector3 forward = Game.mPlayer.transform.forward;
		Hashtable hashtable = new Hashtable();
		hashtable.Add((byte)43, PlayerData.UID);
		hashtable.Add((byte)71, nCID);
		hashtable.Add((byte)75, PhotonClient.cInt16(layer));
		hashtable.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(position.x * 50f)));
		hashtable.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(position.y * 50f)));
		hashtable.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(position.z * 50f)));
		hashtable.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(forward.x * 200f)));
		hashtable.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(forward.y * 200f)));
		hashtable.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(forward.z * 200f)));
		PhotonClient.Connection.OpCustom(65, hashtable, true);
	}

	public virtual IEnumerator onChangePlayer(Hashtable data)
	{
		// The old player is destroyed before onCreatePlayer replaces the camera target.
		Destroy(Game.mPlayer);
		SendMessage("onCreatePlayer", data);
		ChangeGui changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
		if (changeGui.enabled)
		{
			changeGui.close();
		}
		yield return new WaitForSeconds(1f);
		// After one second, a game in Hold goes back to Normal with the game GUI enabled.
		if (Game.mGameState == eGameState.Hold)
		{
			Game.mGameState = eGameState.Normal;
			GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
			gameGui.enabled = true;
		}
	}

	public virtual IEnumerator onGameComplete(Hashtable data)
	{
		Debug.Log("On Mission Complete:" + data[(byte)31]);
		// Once above 6, for example after an earlier completion, further completion events are
		// ignored.
		if ((int)Game.mGameState > 6)
		{
			yield break;
		}
		// Complete is set before the one-second wait, so other handlers see it at once.
		Game.mGameState = eGameState.Complete;
		int result = RuntimeServices.UnboxInt32(data[(byte)31]);
		yield return new WaitForSeconds(1f);
		CompleteGui completeGui = (CompleteGui)GetComponent(typeof(CompleteGui));
		completeGui.Init();
		completeGui.readData(data);
		// A result of 1 shows Success; any other value shows Failed.
		if (result == 1)
		{
			completeGui.displayResult(eCompleteType.Success);
		}
		else
		{
			completeGui.displayResult(eCompleteType.Failed);
		}
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
		ChangeGui changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
		if ((bool)gameGui)
		{
			gameGui.close();
		}
		if ((bool)storyGui)
		{
			storyGui.close();
		}
		if ((bool)changeGui)
		{
			changeGui.disable();
		}
	}

	public virtual IEnumerator ReturnToTown()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		int saveGuild = PlayerData.SaveGuild;
		// Saved guilds 1 to 5 map to codes 32 to 36. Otherwise the code is 30 when GID is 0 and 31
		// when it is not, and JoinTown turns the code into a room name, e.g. 33 becomes
		// "CrystalBeach".
		if (saveGuild == 1)
		{
			Game.mNextGameCode = 32;
		}
		else if (saveGuild == 2)
		{
			Game.mNextGameCode = 33;
		}
		else if (saveGuild == 3)
		{
			Game.mNextGameCode = 34;
		}
		else if (saveGuild == 4)
		{
			Game.mNextGameCode = 35;
		}
		else if (saveGuild == 5)
		{
			Game.mNextGameCode = 36;
		}
		else if (PlayerData.GID == 0)
		{
			Game.mNextGameCode = 30;
		}
		else
		{
			Game.mNextGameCode = 31;
		}
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		if ((bool)gameGui)
		{
			gameGui.close();
		}
		SendMessage("fadeOut");
		yield return new WaitForSeconds(1f);
		LeaveGame();
	}

	public virtual IEnumerator ReturnToGuild()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		// Always targets code 31, which JoinTown turns into "G" plus the guild name.
		Game.mNextGameCode = 31;
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		if ((bool)gameGui)
		{
			gameGui.close();
		}
		SendMessage("fadeOut");
		yield return new WaitForSeconds(1f);
		LeaveGame();
	}

	public virtual IEnumerator ReturnToCamp()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		int saveGuild = PlayerData.SaveGuild;
		if (saveGuild == 1)
		{
			Game.mNextGameCode = 32;
		}
		else if (saveGuild == 2)
		{
			Game.mNextGameCode = 33;
		}
		else if (saveGuild == 3)
		{
			Game.mNextGameCode = 34;
		}
		else if (saveGuild == 4)
		{
			Game.mNextGameCode = 35;
		}
		else if (saveGuild == 5)
		{
			Game.mNextGameCode = 36;
		}
		else
		{
			// Same mapping as ReturnToTown, but with no guild check: anything else falls back to
			// 30.
			Game.mNextGameCode = 30;
		}
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		if ((bool)gameGui)
		{
			gameGui.close();
		}
		SendMessage("fadeOut");
		yield return new WaitForSeconds(1f);
		LeaveGame();
	}

	public virtual void LeaveGame()
	{
		Debug.Log("leaving guild");
		Hashtable hashtable = new Hashtable();
		hashtable.Add((byte)43, PlayerData.UID);
		// Op 54 carries only the UID; onLeaveGame then calls JoinTown.
		PhotonClient.Connection.OpCustom(54, hashtable, true);
	}

	public virtual void onLeaveGame()
	{
		Debug.Log("onLeaveGame");
		JoinTown();
	}

	public virtual void JoinTown()
	{
		Debug.Log("Joining Town");
		Hashtable hashtable = new Hashtable();
		// A code outside the listed values adds no room name, and only the channel is sent.
		if (Game.mNextGameCode == 30)
		{
			hashtable.Add((byte)47, "NoGuild");
		}
		else if (Game.mNextGameCode == 31)
		{
			hashtable.Add((byte)47, string.Concat("G", GuildData.Name));
		}
		else if (Game.mNextGameCode == 32)
		{
			hashtable.Add((byte)47, "SnowCamp");
		}
		else if (Game.mNextGameCode == 33)
		{
			hashtable.Add((byte)47, "CrystalBeach");
		}
		else if (Game.mNextGameCode == 34)
		{
			hashtable.Add((byte)47, "ExcavationCamp");
		}
		else if (Game.mNextGameCode == 35)
		{
			hashtable.Add((byte)47, "UndergroundCamp");
		}
		else if (Game.mNextGameCode == 36)
		{
			hashtable.Add((byte)47, "ForestCamp");
		}
		else if (Game.mNextGameCode == 51)
		{
			hashtable.Add((byte)47, "MainStreet");
		}
		else if (Game.mNextGameCode == 52)
		{
			hashtable.Add((byte)47, "CentralSquare");
		}
		else if (Game.mNextGameCode == 53)
		{
			hashtable.Add((byte)47, "CityLibrary");
		}
		else if (Game.mNextGameCode == 54)
		{
			hashtable.Add((byte)47, "LightPark");
		}
		else if (Game.mNextGameCode == 55)
		{
			hashtable.Add((byte)47, "LightPalace");
		}
		else if (Game.mNextGameCode == 56)
		{
			hashtable.Add((byte)47, "PlainColosseum");
		}
		else if (Game.mNextGameCode == 57)
		{
			hashtable.Add((byte)47, "LightTheater");
		}
		// The stored channel is clamped to 0 to 99, e.g. 150 becomes 99 and a missing key becomes
		// 0.
		hashtable.Add((byte)21, PhotonClient.cInt16(Mathf.Clamp(PlayerPrefs.GetInt("channel", 0), 0, 99)));
		litePeer_0.OpCustom(42, hashtable, true);
	}

	/// <summary>
	/// onLoadTown only forwards to onJoinTown.
	/// </summary>
	public virtual void onLoadTown() { onJoinTown(); }
	public virtual void onJoinTown()
	{
		// The stage counter is reset to 0 before the next level loads.
		Game.mGameStage = 0;
		Game.loadNextLevel();
	}

	public virtual void Main()
	{
	}
}

/*
 * Runs one networked mission scene. Start resets the shared Game fields and, only when the queued
 * game code is 921, calls InitGame to send the first request. Incoming callbacks then move
 * Game.mGameState from Init through Setup, Ready and Start to Normal: onGameSetup replaces scene
 * actors, onCreateActor counts them back, onGameReadyEvent places the player, and onCreatePlayer
 * starts StartGame. During play, mission events through onGameEvent track two pillars, count kills
 * to drive respawns, and load the next scene on exit. The ReturnTo* coroutines pick
 * Game.mNextGameCode, fade out and call LeaveGame; onLeaveGame then calls JoinTown, and onJoinTown
 * loads the next level.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using ExitGames.Client.Photon;
using UnityEngine;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class M921_AncientForest1 : MonoBehaviour
{
	
	/// <summary>
	/// Set only in Start's new-game branch. Until then FixedUpdate does nothing, and every method
	/// that sends through it needs it set.
	/// </summary>
	private LitePeer peer;
	private PlayerCameraControl cameraControl;
	/// <summary>
	/// Starts at 0, so the first Normal tick grants a mana point at once.
	/// </summary>
	private float nextManaTime;
	/// <summary>
	/// Loaded in InitGame; OnGUI draws the banner only when this is non-null.
	/// </summary>
	private Texture startTexture;
	/// <summary>
	/// 0 means no exit yet, 1 means the local exit request was sent, and 2 means the exit event was
	/// handled. Nothing resets it, so each step happens at most once.
	/// </summary>
	private int exitState;
	private int activatedPillarCount;
	/// <summary>
	/// Counts 9213 events from every sender, whatever their value; respawning stops once it reaches
	/// 20.
	/// </summary>
	private int fungusDefeated;
	private int bugDefeated;
	/// <summary>
	/// One slot per pillar at index nID - 1, where 0 is inactive and 1 is activated. It stays null
	/// until InitGame, which makes all pillar handling a no-op.
	/// </summary>
	private int[] pillarStates;
	public GameObject manaPillarEffect;
	/// <summary>
	/// Counts createActor requests sent by SetupActors whose onCreateActor has not yet arrived.
	/// </summary>
	private int pendingActors;

	public void Awake()
	{
		// Put in Init so FixedUpdate's Init branch sets the listener volume until setup advances.
		Game.mGameState = eGameState.Init;
		Game.mGameType = 5;
		
		// Chat persists across scenes: it is cleared when it already exists, otherwise created.
		if (Chat.Initialized)
		{
			Chat.ChatDisplay.Clear();
		}
		else
		{
			Chat.Init();
		}
	}
	
	public void Start()
	{
		if (PhotonClient.IsInitialized())
		{
			// Create New Game
			if (Game.mNextGameCode == 921)
			{
				Game.nextGame();
				Game.mGameCode = 921;
				Game.mGameType = 5;
				Game.mGameTime = Time.time;
				Game.mGameScore = 0;
				Game.mGameMana = 0;
				// These lookups use mGameCode, so they must come after it is set to 921.
				Game.canUseItem = MissionData.getAllowItem(Game.mGameCode);
				Game.canUseMount = MissionData.getAllowMount(Game.mGameCode);
				Game.canChangeChar = MissionData.getAllowChange(Game.mGameCode);
				Game.canRespawn = MissionData.getAllowRespawn(Game.mGameCode);
				Game.canUseCoin = MissionData.getAllowCoin(Game.mGameCode);
				
				cameraControl = (PlayerCameraControl)GetComponent(typeof(PlayerCameraControl));
				peer = PhotonClient.Connection;
				// Cleared before InitGame sends its request.
				PhotonClient.ActorNrList.Clear();
				
				InitGame();
			}
		}
		else
		{
			Debug.Log("Not Connected");
			Game.mGameType = 99;
		}
	}
	
	public void FixedUpdate()
	{
		if (peer != null)
		{
		switch (Game.mGameState)
		{
			case eGameState.Init:
				AudioListener.volume = 0.1f * Game.volume;
				break;
			case eGameState.Setup:
				break;
			case eGameState.Ready:
				break;
			case eGameState.Start:
				break;
			case eGameState.Normal:
				// Music fades in over the first 2 seconds of Normal. For example, with music 5 at
				// 1 second, Lerp(0, 0.5, 0.5) gives 0.25, and from 2 seconds on it holds at 0.5.
				if (Game.music != 0 && !audio.isPlaying)
					audio.Play();
				if(Time.time-Game.mGameTime<2){
					audio.volume = Mathf.Lerp(0 , 0.1f * Game.music , (1f/2) * (Time.time-Game.mGameTime));
				}else{				
					audio.volume = 0.1f * Game.music;
				}
				
				// One mana point every 12 seconds of FixedUpdate time in Normal, so roughly 5
				// points per minute.
				if (Time.time > nextManaTime)
				{
					Game.mGameMana++;
					nextManaTime = Time.time + 12f;
				}
				break;
			case eGameState.Hold:
				break;
			case eGameState.AllHold:
				break;
			case eGameState.Ended:
				break;
			}
		}
	}
	
	public void OnGUI()
	{
		if (startTexture && Game.mGameState == eGameState.Normal)
		{
			// The banner shows only for the first 2 seconds after mGameTime, which StartGame
			// resets on entering Normal.
			if (Time.time-Game.mGameTime<2)
			{
				// Scales the GUI so that 1024 units span the screen height. num is the width in
				// those units; on 1920x1080 the integer arithmetic gives 1820.
				GUI.matrix =  Matrix4x4.TRS(new Vector3(0 , 0 , 0), Quaternion.identity, new Vector3(Screen.height / 1024f, Screen.height / 1024f, 1));
				float num = 1024 * Screen.width / Screen.height;
				GUI.depth = 1;
				// Scale eases from 1 to 1.2 over the first second, since SmoothStep clamps its
				// input. Alpha rises from 0 to 1 in the first second and falls back in the second.
				float num2 = Mathf.SmoothStep(1,1.2f, Time.time-Game.mGameTime);
				float num3 = Mathf.SmoothStep(0.0f, 1.0f, Mathf.PingPong(Time.time-Game.mGameTime, 1.0f));
				Color color = GUI.color;
				color.a = num3;
				GUI.color = color;
				// The banner is centred horizontally. At scale 1.2 it is 840 by 188.4 at y =
				// 356.4.
				GUI.DrawTexture(new Rect(0.5f*num - (350f * num2), 450f-(78f*num2), 700*num2 ,157*num2), startTexture);
				// Alpha is restored to 1 so later GUI drawing in the frame is opaque.
				float num4 = 1.0f;
				Color color2 = GUI.color;
				color2.a = num4;
				GUI.color = color2;
			}
		}
	}

	/// <summary>
	/// Runs the handler as a coroutine so its waits do not block the caller, and returns an empty
	/// enumerator.
	/// </summary>
	public virtual IEnumerator onGameEvent(Hashtable data)
	{
		IEnumerator f = GameEventRoutine(data);
		StartCoroutine(f);
		return new ArrayList().GetEnumerator();
	}

	private IEnumerator GameEventRoutine(Hashtable data)
	{
		// Events are handled only while the state compares at or below Normal.
		if (Game.mGameState <= eGameState.Normal)
		{
			// Keys 141, 145 and 43 carry the event code, its value and the sender's UID.
			int eventCode = RuntimeServices.UnboxInt32(data[(byte)141]);
			int eventValue = RuntimeServices.UnboxInt32(data[(byte)145]);
			int senderUid = RuntimeServices.UnboxInt32(data[(byte)43]);
			if (eventCode == -9211)
			{
				// Acted on once: exitState 2 blocks repeats, and the 1 second wait lets the fade
				// finish before the scene loads.
				if (eventValue == 1 && exitState < 2)
				{
					exitState = 2;
					Game.mGameState = eGameState.AllHold;
					GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
					gameGui.close();
					Game.savePlayer();
					SendMessage("fadeOut");
					yield return new WaitForSeconds(1f);
					Application.LoadLevel("M921_AncientForest2");
				}
			}
			else if (eventCode == 9212 && pillarStates != null && eventValue >= 1 && eventValue <= pillarStates.Length)
			{
				// Every receiving client applies this, so each one marks the pillar and counts
				// toward 2 itself.
				if (pillarStates[eventValue - 1] > 0)
				{
					SendMessage("newGameMessage", "This ManaPillar has already been activated!");
				}
				else
				{
					pillarStates[eventValue - 1] = 1;
					activatedPillarCount++;
					ActivateManaPillar(eventValue);
					SendMessage("newGameMessage", "ManaPillar activated :" + activatedPillarCount + "/2");
				}
			}
			else if (eventCode == 9213)
			{
				fungusDefeated++;
				// Every client counts the kill, but only the client whose UID sent it spawns a
				// replacement, giving at most one per kill. Kills 1 to 19 respawn and the 20th
				// does not.
				if (fungusDefeated < 20 && senderUid == PlayerData.UID)
				{
					// Range with int arguments excludes the maximum, so 0 or 1 picks the monster
					// type and 1 to 6 picks the spawn point.
					int spawnType = UnityEngine.Random.Range(0, 2);
					if (spawnType == 0)
					{
						createRandomSpawn("Fungon", 5, UnityEngine.Random.Range(1, 7));
					}
					else if (spawnType == 1)
					{
						createRandomSpawn("Fungko", 5, UnityEngine.Random.Range(1, 7));
					}
				}
			}
			else if (eventCode == 9214)
			{
				bugDefeated++;
				if (bugDefeated < 20 && senderUid == PlayerData.UID)
				{
					// Bugs use team 6 and spawn points 7 to 9.
					createRandomSpawn("ForestBug", 6, UnityEngine.Random.Range(7, 10));
				}
			}
		}
	}
	
	public virtual void createRandomSpawn(string nType, int nTeam, int nNum)
	{
		M921_AncientForest1 mAncientForest = this;
		// If the spawn point is missing, nothing is spawned.
		GameObject gameObject = GameObject.Find("SpawnPoint" + nNum);
		if (gameObject)
		{
			Vector3 randomSpawnPos = Math.getRandomSpawnPos(gameObject.transform.position, 2);
			// A zero vector from getRandomSpawnPos is taken as failure, and the point's own
			// position is used instead.
			if (randomSpawnPos != Vector3.zero)
			{
				mAncientForest.createActor(nType, nTeam, randomSpawnPos, gameObject.transform.forward);
			}
			else
			{
				mAncientForest.createActor(nType, nTeam, gameObject.transform.position, gameObject.transform.forward);
			}
		}
	}

	public virtual IEnumerator onGameComplete(Hashtable data)
	{
		Debug.Log("On Mission Complete:" + data[(byte)31]);
		if (Game.mGameState <= eGameState.Normal)
		{
			// The state is changed before the 1 second wait. A result of 1 shows success and any
			// other value shows failure.
			Game.mGameState = eGameState.Complete;
			int result = RuntimeServices.UnboxInt32(data[(byte)31]);
			yield return new WaitForSeconds(1f);
			CompleteGui completeGui = (CompleteGui)GetComponent(typeof(CompleteGui));
			completeGui.Init();
			completeGui.readData(data);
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
			if ((bool)(UnityEngine.Object)gameGui)
			{
				gameGui.close();
			}
			if ((bool)(UnityEngine.Object)storyGui)
			{
				storyGui.close();
			}
			if ((bool)(UnityEngine.Object)changeGui)
			{
				changeGui.disable();
			}
		}
	}

	public virtual void onForestExit()
	{
		// Sends the exit request at most once; the level change waits for the returning exit
		// event.
		if (exitState < 1)
		{
			exitState = 1;
			Game.sendMissionEvent(9211, 1);
		}
	}
	
	public virtual void UseManaPillar(int nID)
	{
		M921_AncientForest1 mAncientForest = this;
		Debug.Log("UseManaPillar");
		// Requires a local player and an initialised pillar array.
		if (Game.mPlayer && pillarStates != null && pillarStates.Length >= nID)
		{
			CharacterControl component = Game.mPlayer.GetComponent<CharacterControl>();
			// Pillars respond only while the player's action state is standby, run or emotion.
			if (component && component.actionState == "standby" || component.actionState == "run" || component.actionState == "emotion")
			{
				if (pillarStates[nID - 1] > 0)
				{
					mAncientForest.SendMessage("newGameMessage", "This ManaPillar has already been activated!");
				}
				else
				{
					GameObject gameObject = GameObject.Find("ManaPillar" + nID);
					if (gameObject)
					{
						// Only turns the player and passes activateIcon on; the pillar is marked
						// when event 9212 comes back.
						Game.mPlayer.SendMessage("turnToPos", gameObject.transform.position);
						Game.mPlayer.SendMessage("activateIcon", nID);
					}
					else
					{
						Debug.LogError("Cannot find ManaPillar GameObject");
					}
				}
			}
		}
	}
	
	public virtual void ActivateIcon(int nID)
	{
		M921_AncientForest1 m921_AncientForest_ = this;
		// Rechecks the state, since another client's activation may have arrived in the meantime.
		if (pillarStates != null && pillarStates.Length >= nID)
		{
			if (pillarStates[nID - 1] > 0)
			{
				m921_AncientForest_.SendMessage("newGameMessage", "This ManaPillar has already been activated!");
			}
			else
			{
				Game.sendMissionEvent(9212, nID);
			}
		}
	}
	
	public virtual void ActivateManaPillar(int nID)
	{
		GameObject gameObject = GameObject.Find("ManaPillar" + nID);
		if (gameObject && manaPillarEffect)
		{
			// The effect is spawned at the pillar's position and rotation, not as a child of it.
			Instantiate(manaPillarEffect, gameObject.transform.position, gameObject.transform.rotation);
		}
	}
	
	public virtual void InitGame()
	{
		Debug.Log("Initializing Mission");
		// Time scale is restored to normal speed before the mission starts.
		Time.timeScale = 1;
		// Two pillars, matching the "/2" in the activation message.
		pillarStates = new int[2];
		startTexture = (Texture)Resources.Load("GameGui/Title/start", typeof(Texture));
		Hashtable hashtable = new Hashtable();
		peer.OpCustom(52, hashtable, true);
	}
	
	public virtual void onInitGame(Hashtable data)
	{
		Debug.Log("Loading data...");
		// Only moves the state forward to Setup; a later state is left unchanged.
		if (Game.mGameState < eGameState.Setup)
		{
			Game.mGameState = eGameState.Setup;
		}
	}
	
	public virtual void onGameSetup(Hashtable data)
	{
		M921_AncientForest1 mAncientForest = this;
		// Only the client named by key 43 rebuilds the actors; every other client destroys its
		// local characters.
		if (RuntimeServices.UnboxInt32(data[(byte)43]) == PlayerData.UID)
		{
			mAncientForest.SetupActors();
		}
		else
		{
			mAncientForest.ClearActors();
		}
	}
	
	private void SetupActors()
	{
		M921_AncientForest1 m921_AncientForest_ = this;
		Debug.Log("Creating Actors");
		// Replaces scene-placed characters with networked ones. Each non-child Fungon, Fungko or
		// ForestBug is requested again with team = layer - 7, so layer 12 gives team 5. Every
		// non-child character is destroyed.
		CharacterControl[] array = (CharacterControl[])FindObjectsOfType(typeof(CharacterControl));
		if (array.Length > 0)
		{
			for (int i = 0; i < array.Length; i++)
			{
				if (!array[i].isChild)
				{
					string text = array[i].Type;
					if (text == "Fungon" || text == "Fungko" || text == "ForestBug")
					{
						m921_AncientForest_.createActor(array[i].Type, array[i].gameObject.layer - 7, array[i].transform.position, array[i].transform.forward);
						pendingActors++;
					}
					Destroy(array[i].gameObject);
				}
			}
			// If nothing was requested, the state goes to Ready at once; otherwise onCreateActor
			// does so when the count reaches 0.
			if (pendingActors == 0)
			{
				Game.setGameState(eGameState.Ready);
			}
		}
		else
		{
			Game.setGameState(eGameState.Ready);
		}
	}
	
	private void ClearActors()
	{
		CharacterControl[] array = (CharacterControl[])FindObjectsOfType(typeof(CharacterControl));
		for (int i = 0; i < array.Length; i++)
		{
			Destroy(array[i].gameObject);
		}
	}
	
	public virtual void onGameReadyEvent(Hashtable data)
	{
		Debug.Log("Game Ready");
		Game.mGameState = eGameState.Ready;
		int playerSlot = Game.getPlayerSlot(PlayerData.UID);
		GameObject gameObject = null;
		GameObject gameObject2 = null;
		// Slots 1 to 6 choose a matching start point and camera. Any other slot uses StartPoint1
		// and leaves the camera where it is.
		if (playerSlot >= 1 && playerSlot <= 6)
		{
			gameObject = GameObject.Find("StartPoint" + playerSlot);
			gameObject2 = GameObject.Find("StartCamera" + playerSlot);
		}
		else
		{
			gameObject = GameObject.Find("StartPoint1");
		}
		if (gameObject)
		{
			Vector3 spawnPos = Math.getSpawnPos(gameObject.transform.position);
			// A zero vector is treated as failure, and the start point's own position is used
			// instead.
			if (spawnPos != Vector3.zero)
			{
				CreatePlayer(CharacterData.current.CID, 1, spawnPos, gameObject.transform.forward);
			}
			else
			{
				CreatePlayer(CharacterData.current.CID, 1, gameObject.transform.position, gameObject.transform.forward);
			}
		}
		if (gameObject2)
		{
			transform.position = gameObject2.transform.position;
			transform.rotation = gameObject2.transform.rotation;
		}
	}
	
	public virtual IEnumerator StartGame()
	{
		Debug.Log("Start Game");
		// The game stays in Start for 0.5 seconds during the fade-in. mGameTime is set again on
		// entering Normal so the banner and the music fade count from there.
		Game.mGameState = eGameState.Start;
		Game.mGameTime = Time.time;
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		gameGui.enabled = true;
		SendMessage("fadeIn");
		yield return new WaitForSeconds(0.5f);
		Game.mGameState = eGameState.Normal;
		Game.mGameTime = Time.time;
	}
	
	public virtual void onStartGame()
	{
	}
	
	private void createActor(string nType, int nTeam, Vector3 nPos, Vector3 nDir)
	{
		if (Game.mGameState <= eGameState.Normal)
		{
			Hashtable hashtable = new Hashtable();
			// Coordinates are sent as 16-bit integers: positions times 50 and directions times
			// 200. For example, x = 12.34 becomes 617 and 0.7071 becomes 141.
			hashtable.Add((byte)43, PlayerData.UID);
			hashtable.Add((byte)73, nType);
			hashtable.Add((byte)75, PhotonClient.cInt16(nTeam));
			hashtable.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(nPos.x * 50)));
			hashtable.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(nPos.y * 50)));
			hashtable.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(nPos.z * 50)));
			hashtable.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(nDir.x * 200)));
			hashtable.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(nDir.y * 200)));
			hashtable.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(nDir.z * 200)));
			peer.OpCustom(63, hashtable, true);
		}
	}

	public virtual void onCreateActor(Hashtable data)
	{
		M921_AncientForest1 m921_AncientForest_ = this;
		if (Game.mGameState <= eGameState.Normal)
		{
			GameObject gameObject = Game.createActor(data);
			// During Setup each arrival lowers pendingActors, and the last one moves the state to
			// Ready. Actors created from Start onward get special effect 1.
			if (Game.mGameState == eGameState.Setup)
			{
				if (m921_AncientForest_.pendingActors > 0)
				{
					m921_AncientForest_.pendingActors--;
					if (m921_AncientForest_.pendingActors == 0)
					{
						Game.setGameState(eGameState.Ready);
					}
				}
			}
			else if (Game.mGameState >= eGameState.Start)
			{
				gameObject.SendMessage("createSpecialEffect", 1);
			}
		}
	}

	public virtual void onActorKo(GameObject nActor)
	{
	}

	public virtual void onActorDead(GameObject nActor)
	{
		if (Game.mGameState <= eGameState.Normal)
		{
			CharacterControl component = nActor.GetComponent<CharacterControl>();
			// Transformed and summoned actors are not counted. Funga sends value 3, but the 9213
			// handler counts every value the same way.
			if (component && !component.isTransform && !component.isSummon)
			{
				string type = component.Type;
				if (type == "Fungon")
				{
					Game.sendMissionEvent(9213, 1);
				}
				else if (type == "Fungko")
				{
					Game.sendMissionEvent(9213, 2);
				}
				else if (type == "Funga")
				{
					Game.sendMissionEvent(9213, 3);
				}
				else if (type == "ForestBug")
				{
					Game.sendMissionEvent(9214, 1);
				}
			}
		}
	}

	public virtual void CreatePlayer(int CID, int team, Vector3 pos, Vector3 dir)
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add((byte)71, CID);
		hashtable.Add((byte)75, PhotonClient.cInt16(team));
		hashtable.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(pos.x * 50)));
		hashtable.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(pos.y * 50)));
		hashtable.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(pos.z * 50)));
		hashtable.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(dir.x * 200)));
		hashtable.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(dir.y * 200)));
		hashtable.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(dir.z * 200)));
		peer.OpCustom(61, hashtable, true);
	}

	public virtual void onCreatePlayer(Hashtable data)
	{
		M921_AncientForest1 mAncientForest = this;
		GameObject gameObject = Game.createPlayer(data);
		// Points the camera at the new player and runs StartGame, which puts the game back into
		// Start and then Normal.
		if ((bool)(UnityEngine.Object)gameObject)
		{
			PlayerCameraControl component = mAncientForest.GetComponent<PlayerCameraControl>();
			component.target = gameObject;
			mAncientForest.StartCoroutine_Auto(mAncientForest.StartGame());
		}
	}

	public virtual void onCreatePeer(Hashtable data)
	{
		M921_AncientForest1 m921_AncientForest_ = this;
		Game.createPeer(data);
		GameGui component = m921_AncientForest_.GetComponent<GameGui>();
		component.ResetTeamBar();
	}
	
	public virtual IEnumerator onDeadPlayer()
	{
		Debug.Log("On Dead Player");
		// Waits 2 seconds, then acts only if the state is still Normal or Hold.
		yield return new WaitForSeconds(2f);
		if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
		{
			Game.mGameState = eGameState.Hold;
			StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
			if ((bool)(UnityEngine.Object)storyGui)
			{
				storyGui.close();
			}
			ChangeGui changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
			if ((bool)(UnityEngine.Object)changeGui)
			{
				changeGui.close();
			}
			GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
			if ((bool)(UnityEngine.Object)gameGui)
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
		// The camera is re-targeted before the state check, so it happens in any state.
		cameraControl.target = Game.mPlayer;
		cameraControl.enabled = true;
		if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
		{
			Game.mGameState = eGameState.Normal;
			GameGui component = GetComponent<GameGui>();
			if ((bool)(UnityEngine.Object)component)
			{
				component.enabled = true;
				component.closeDeadMenu();
			}
		}
	}

	public virtual void onPlayerRelease(GameObject mPlayer)
	{
		Debug.Log("On Release Spirit");
		// The withdraw counter is indexed by mission number minus 1.
		PlayerData.MissionWithdraw[MissionData.getMissionNumber(Game.mGameCode) - 1]++;
		StartCoroutine_Auto(ReturnToTown());
	}

	public virtual void onDestroyPlayer(Hashtable data)
	{
		// Ends the game only when the destroyed player, under key 81, is the local one.
		if (RuntimeServices.EqualityOperator(data[(byte)81], PlayerData.UID))
		{
			Game.mGameState = eGameState.Ended;
		}
	}

	public virtual void ChangePlayer(int nCID)
	{
		// The replacement keeps the current team (layer - 7), position and facing, with the same
		// encoding as createActor.
		int num = Game.mPlayer.layer - 7;
		Vector3 position = Game.mPlayer.transform.position;
		Vector3 forward = Game.mPlayer.transform.forward;
		Hashtable hashtable = new Hashtable();
		hashtable.Add((byte)43, PlayerData.UID);
		hashtable.Add((byte)71, nCID);
		hashtable.Add((byte)75, PhotonClient.cInt16(num));
		hashtable.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(position.x * 50)));
		hashtable.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(position.y * 50)));
		hashtable.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(position.z * 50)));
		hashtable.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(forward.x * 200)));
		hashtable.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(forward.y * 200)));
		hashtable.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(forward.z * 200)));
		PhotonClient.Connection.OpCustom(65, hashtable, true);
	}

	public virtual IEnumerator onChangePlayer(Hashtable data)
	{
		Destroy(Game.mPlayer);
		// onCreatePlayer also restarts StartGame for the new character.
		SendMessage("onCreatePlayer", data);
		ChangeGui changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
		if (changeGui.enabled)
		{
			changeGui.close();
		}
		yield return new WaitForSeconds(1f);
		if (Game.mGameState == eGameState.Hold)
		{
			Game.mGameState = eGameState.Normal;
			GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
			gameGui.enabled = true;
		}
	}

	public virtual IEnumerator ReturnToTown()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		// Saved guild values 1 to 5 map to codes 32 to 36, which JoinTown turns into camp rooms.
		// Otherwise the code is 30 without a guild (GID 0) and 31 with one.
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
		else if (PlayerData.GID == 0)
		{
			Game.mNextGameCode = 30;
		}
		else
		{
			Game.mNextGameCode = 31;
		}
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		if ((bool)(UnityEngine.Object)gameGui)
		{
			gameGui.close();
		}
		SendMessage("fadeOut");
		yield return new WaitForSeconds(1f);
		// LeaveGame is sent only after the fade; onLeaveGame then calls JoinTown using the code
		// chosen above.
		LeaveGame();
	}

	public virtual IEnumerator ReturnToGuild()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		Game.mNextGameCode = 31;
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		if ((bool)(UnityEngine.Object)gameGui)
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
		// The same as ReturnToTown, except that the fallback is always 30 whatever the guild.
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
			Game.mNextGameCode = 30;
		}
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		if ((bool)(UnityEngine.Object)gameGui)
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
		// Key 47 is chosen from mNextGameCode, with code 31 using "G" plus the guild name. Any
		// code not listed adds no key 47.
		if (Game.mNextGameCode == 30)
		{
			hashtable.Add((byte)47, "NoGuild");
		}
		else if (Game.mNextGameCode == 31)
		{
			hashtable.Add((byte)47, "G" + GuildData.Name);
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
		// The stored channel is clamped to 0 to 99, so a saved 150 is sent as 99.
		hashtable.Add((byte)21, PhotonClient.cInt16(Mathf.Clamp(PlayerPrefs.GetInt("channel", 0), 0, 99)));
		peer.OpCustom(42, hashtable, true);
	}
	
	public virtual void onLoadTown() { onJoinTown(); }
	public virtual void onJoinTown()
	{
		// The stage is reset before loading the next level.
		Game.mGameStage = 0;
		Game.loadNextLevel();
	}
}

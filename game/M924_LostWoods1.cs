/*
 * Runs one mission scene over a Photon connection: it resets the shared Game state, asks the
 * server to set the mission up, re-creates placed enemies as server actors, spawns the player at a
 * start point and plays a camera and dialog opening. After that it handles normal play until the
 * forest exit loads the next scene or the player leaves. Control moves mostly through server
 * callbacks in the order init, setup, actor creation, ready, player creation, start. The static
 * Game.mGameState is shared by every routine here, and each scripted coroutine re-checks it after
 * every wait, so any other state change ends a sequence early. Leaving runs a chain: pick a
 * destination code, fade out, leave the game, join the town, load the level.
 */
using System;
using UnityEngine;
using System.Collections;
using ExitGames.Client.Photon;
using Boo.Lang.Runtime;
using Hashtable = System.Collections.Hashtable;

[System.Serializable]
public class M924_LostWoods1 : MonoBehaviour {

	/// <summary>
	/// Assigned only in Start's mission-924 branch; while it is null, FixedUpdate does nothing.
	/// </summary>
	private LitePeer litePeer;
	private PlayerCameraControl playerCameraControl=null;
	private Texture texture;
	private AudioClip audioClip;
	
	#region interface methods
	
	public virtual void Awake() {
		
		Game.mGameState = eGameState.Init;
		Game.mGameType = 5;
		
		// A chat that is already running keeps its connection and only loses the old scene's
		// messages.
		if (Chat.Initialized) Chat.ChatDisplay.Clear();
		else Chat.Init();
		
		texture = (Texture)Resources.Load("GameGui/Title/start",typeof(Texture));
		audioClip = (AudioClip)Resources.Load("Sound/GUI/missionStart",typeof(AudioClip));
	}
	public virtual void Start () {
		
		if(PhotonClient.IsInitialized()) {
			// Only a scene entered with next code 924 sets the game up; otherwise the state stays
			// Init and nothing is sent.
			if(Game.mNextGameCode == 924) {
				Game.nextGame();
				
				Game.mGameCode = 924;
				Game.mGameType = 5;
				
				Game.mGameTime = Time.time;
				Game.mGameScore = 0;
				Game.mGameMana = 0;
				
				Game.canUseItem		= MissionData.getAllowItem(Game.mGameCode);
				Game.canUseMount	= MissionData.getAllowMount(Game.mGameCode);
				Game.canChangeChar	= MissionData.getAllowChange(Game.mGameCode);
				Game.canRespawn		= MissionData.getAllowRespawn(Game.mGameCode);
				Game.canUseCoin		= MissionData.getAllowCoin(Game.mGameCode);
				
				playerCameraControl = (PlayerCameraControl)GetComponent(typeof(PlayerCameraControl));
				
				litePeer = PhotonClient.Connection;
				PhotonClient.ActorNrList.Clear();
				InitGame();
			}
		} else {
			Debug.Log("Not Connected");
			Game.mGameType = 99; // disable GUI
		}
	}
	
	/// <summary>
	/// Starts at 0, so the first Normal tick grants one mana at once, then one every 12 seconds.
	/// </summary>
	private float Runes_Timer = 0f;
	public virtual void FixedUpdate() {
		if (litePeer != null) {
			switch (Game.mGameState) {
			case eGameState.Init:
				AudioListener.volume = 0.1f * Game.volume;
				break;
			case eGameState.Setup:
				break;
			case eGameState.Ready:
				break;
			
			case eGameState.Start:
				if(Game.music != 0 && !this.audio.isPlaying) this.audio.Play();
				// Lerp clamps its factor to 0..1, so the volume rises over two seconds; one second
				// in, music 5 gives 0.25 of 0.5.
				if(Time.time-Game.mStateTime < 2.0f) this.audio.volume = Mathf.Lerp(0,0.1f*Game.music,0.5f*(Time.time-Game.mStateTime));
				else this.audio.volume = 0.1f*Game.music;
				break;
			
			case eGameState.Normal:
				this.audio.volume = 0.1f*Game.music;
				if(Time.time > Runes_Timer) {
					Game.mGameMana += 1;
					Runes_Timer = Time.time + 12.0f;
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
	
	public virtual void OnGUI() {
		// Draws the title for two seconds after entering Normal, timed from the mStateTime set at
		// the end of StartEvent.
		if(texture != null && Game.mGameState == eGameState.Normal && Time.time-Game.mStateTime < 2.0f) {
			// Scales the GUI so the screen is 1024 units tall whatever its real height.
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((float)Screen.height/(float)1024, (float)Screen.height/(float)1024, 1.0f));
			
			// Virtual screen width, computed in integer arithmetic before the cast; 1920x1080
			// gives 1966080/1080 = 1820, so the title is centred at 910.
			var offsetX = (float)(1024*Screen.width/Screen.height);
			GUI.depth = 1;
			
			// SmoothStep clamps time, so the title grows from 1.0 to 1.2 over the first second and
			// then stays at that size.
			var scale	= Mathf.SmoothStep(1.0f,1.2f,Time.time-Game.mStateTime);
			// PingPong fades alpha in over the first second and out over the second, so the title
			// is invisible again when drawing stops.
			var alpha	= Mathf.SmoothStep(0.0f,1.0f,Mathf.PingPong(Time.time-Game.mStateTime,1.0f));
			
			var color	= GUI.color;
			color.a		= alpha;
			GUI.color	= color;
			
			GUI.DrawTexture(new Rect(0.5f*offsetX - 350.0f*scale, 450.0f - 78.0f*scale, 700.0f*scale, 157.0f*scale), texture);
			
			// Puts alpha back to 1 so GUI drawn later in the frame is not left translucent.
			var oldcolor	= 1.0f;
			color			= GUI.color;
			color.a			= oldcolor;
			GUI.color		= color;
		}
	}
	
	/// <summary>
	/// Exit progress: 0 none, 1 exit request sent by onForestExit, 2 scene change started; each
	/// step runs only once.
	/// </summary>
	private int forestExitState;
	
	/// <summary>
	/// The real work runs as a coroutine on this component; callers get an empty enumerator at
	/// once.
	/// </summary>
	public virtual IEnumerator onGameEvent(Hashtable data) {
		var op = onGameEvent_Routine(data);
		StartCoroutine(op);
		return new ArrayList().GetEnumerator();
	}
	
	private IEnumerator onGameEvent_Routine(Hashtable data) {
		// Events that arrive after AllHold, in later states such as completion or the end of the
		// game, are dropped.
		if(Game.mGameState > eGameState.AllHold) yield break;
		
		var ReturnCode = RuntimeServices.UnboxInt32(data[(Byte) 141]);
		var ReturnValue = RuntimeServices.UnboxInt32(data[(Byte) 145]);
		var UID = RuntimeServices.UnboxInt32(data[(Byte) 43]);
		
		switch (ReturnCode) {
		case 9241:
			break;
		case -9241:
			// A forestExitState of 2 ignores repeated replies, so the save and scene load happen
			// once.
			if(ReturnValue == 1 && forestExitState < 2) {
				forestExitState = 2;
				// AllHold stops later events here and blocks actor creation while the scene fades
				// out.
				Game.mGameState = eGameState.AllHold;
				var gameGui = (GameGui)GetComponent(typeof(GameGui));
				gameGui.close();
				Game.savePlayer();
				SendMessage("fadeOut");
				yield return new WaitForSeconds(1.0f);
				
				Application.LoadLevel("M924_LostWoods2");
			}
			break;
		default:
			Debug.LogError(RuntimeServices.op_Addition("Warning unknown returnCode:",(object)ReturnCode));
			break;
		}
	}
	
	public virtual IEnumerator StartEvent() {
		Game.mGameState = eGameState.Start;
		Game.mStateTime = Time.time;
		
		playerCameraControl.alignToObject("EventCamera1");
		SendMessage("fadeIn");
		yield return new WaitForSeconds(1.0f);
		
		// After each wait, a state other than Start, caused for example by death or completion,
		// ends the opening. The remaining steps, including enabling GameGui and entering Normal,
		// are then skipped.
		if(Game.mGameState != eGameState.Start) yield break;
		playerCameraControl.StartCoroutine_Auto(playerCameraControl.slerpToObject("EventCamera2", 4.0f));
		yield return new WaitForSeconds(4.0f);
		
		if(Game.mGameState != eGameState.Start) yield break;
		var storyGui = (StoryGui)GetComponent(typeof(StoryGui));
		// Without a StoryGui the opening stops here and the game stays in Start.
		if (!storyGui) yield break;
		
		storyGui.startStoryMessage("RedPanda","RedPanda",eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		
		if(Game.mGameState != eGameState.Start) yield break;
		storyGui.newStoryMessage("RedPanda","RedPanda",Language.getMessage("M924_LostWoods",101),eTalkType.friend);
		yield return new WaitForSeconds(2.0f);
		
		if(Game.mGameState != eGameState.Start) yield break;
		storyGui.newStoryMessage("RedPanda","RedPanda",Language.getMessage("M924_LostWoods",102),eTalkType.friend);
		yield return new WaitForSeconds(3.0f);
		
		if(Game.mGameState != eGameState.Start) yield break;
		storyGui.newStoryMessage("RedPanda","RedPanda",Language.getMessage("M924_LostWoods",103),eTalkType.friend);
		yield return new WaitForSeconds(3.0f);
		
		if(Game.mGameState != eGameState.Start) yield break;
		storyGui.newStoryMessage("RedPanda","RedPanda",Language.getMessage("M924_LostWoods",104),eTalkType.friend);
		yield return new WaitForSeconds(2.5f);
		
		if(Game.mGameState != eGameState.Start) yield break;
		storyGui.close();
		playerCameraControl.enabled = true;
		yield return new WaitForSeconds(1.0f);
		
		if(Game.mGameState != eGameState.Start) yield break;
		var gameGui = (GameGui)GetComponent(typeof(GameGui));
		gameGui.enabled = true;
		// The full opening takes 17 seconds of waits. Resetting mStateTime here starts the title
		// display in OnGUI and the music volume handling for Normal.
		Game.mGameState = eGameState.Normal;
		Game.mStateTime = Time.time;
		if (audioClip != null) audio.PlayOneShot(audioClip);
	}
	#endregion
	

	
	#region additional interface methods
	
	public virtual void onForestExit() {
		// The trigger may fire repeatedly; only the first call sends the exit request.
		if(forestExitState < 1) {
			forestExitState = 1;
			Game.sendMissionEvent(9241, 1);
		}
	}
	
	public virtual IEnumerator TalkToRedPanda() {
		// Talking is only allowed during free play; Hold blocks other talks and mana gain until
		// the dialog ends.
		if(Game.mGameState != eGameState.Normal) yield break;
		
		var Player = Game.mPlayer;
		var RedPanda = GameObject.Find("RedPanda");
		if (RedPanda && Player) Player.SendMessage("turnToPos",RedPanda.transform.position);
		
		Game.mGameState = eGameState.Hold;
		var gameGui = (GameGui)GetComponent(typeof(GameGui));
		if (gameGui) gameGui.close();
		
		var storyGui = (StoryGui)GetComponent(typeof(StoryGui));
		storyGui.startStoryMessage(
			"RedPanda",
			"RedPanda",
			eTalkType.friend
		);
		yield return new WaitForSeconds(0.5f);
		
		storyGui.newStoryMessage(
			"RedPanda",
			"RedPanda",
			Language.getMessage("M924_LostWoods",201),
			eTalkType.friend
		);
		yield return new WaitForSeconds(3.0f);
		
		// If death or completion changed the state during the wait, the dialog is abandoned and
		// the player's controls are left to that state's handler.
		if(Game.mGameState != eGameState.Hold) yield break;
		storyGui.newStoryMessage(
			"RedPanda",
			"RedPanda",
			Language.getMessage("M924_LostWoods",202),
			eTalkType.friend
		);
		yield return new WaitForSeconds(3.0f);
		
		if(Game.mGameState != eGameState.Hold) yield break;
		storyGui.close();
		gameGui.enabled = true;
		Game.mGameState = eGameState.Normal;
	}
	
	public virtual IEnumerator TalkToDuck() {
		if(Game.mGameState != eGameState.Normal) yield break;
		
		var Player = Game.mPlayer;
		var Duck = GameObject.Find("Duck");
		if (Duck && Player) Player.SendMessage("turnToPos",Duck.transform.position);
		Game.mGameState = eGameState.Hold;
		var gameGui = (GameGui)GetComponent(typeof(GameGui));
		if (gameGui) gameGui.close();
		
		var storyGui = (StoryGui)GetComponent(typeof(StoryGui));
		storyGui.startStoryMessage(
			"Duck",
			"Pedo",
			eTalkType.friend
		);
		yield return new WaitForSeconds(0.5f);
		
		storyGui.newStoryMessage(
			"Duck",
			"Pedo",
			Language.getMessage("M924_LostWoods",211),
			eTalkType.friend
		);
		// The talk animation plays during the lines and goes back to root when the dialog closes
		// normally.
		if (Duck) Duck.animation.CrossFade("talk");
		yield return new WaitForSeconds(3.0f);
		
		if(Game.mGameState != eGameState.Hold) yield break;
		storyGui.newStoryMessage(
			"Duck",
			"Pedo",
			Language.getMessage("M924_LostWoods",212),
			eTalkType.friend
		);
		yield return new WaitForSeconds(3.0f);
		
		if(Game.mGameState != eGameState.Hold) yield break;
		storyGui.close();
		if (Duck) Duck.animation.CrossFade("root");
		gameGui.enabled = true;
		Game.mGameState = eGameState.Normal;
	}
	
	public virtual void InitGame() {
		Debug.Log("Initializing Mission");
		Time.timeScale = 1.0f;
		
		var data = new Hashtable();
		// Sends a request with an empty table; onInitGame then moves the state to Setup.
		litePeer.OpCustom(52,data,true);
	}
	public virtual void onInitGame(Hashtable data) {
		Debug.Log("Loading data...");
		// Only raises the state, so a late call never sends a game that has already moved on back
		// to Setup.
		if (Game.mGameState < eGameState.Setup) Game.mGameState = eGameState.Setup;
	}
	
	public virtual void onGameSetup(Hashtable data) {
		var UID = (RuntimeServices.UnboxInt32(data[(Byte) 43]));
		// Only the client whose UID the server names creates the actors; every other client
		// destroys its placed copies. This makes each actor exist once, through the server.
		if(UID == PlayerData.UID) SetupActors();
		else ClearActors();
	}
	
	private int pendingActors;
	private void SetupActors() {
		Debug.Log("Creating Actors");
		
		var actors = (CharacterControl[])FindObjectsOfType(typeof(CharacterControl));
		var size = actors.Length;
		
		// With no placed actors the game goes straight to Ready. Otherwise each actor sent for
		// creation adds one pending count, and Ready comes when the matching creations arrive.
		if(size > 0) {
			var i = 0;
			var ActorArray = actors;
			for (var ActorCount = (int)(ActorArray.Length); i < ActorCount; i++) {
				// Child actors are skipped completely: they are neither re-created nor destroyed
				// here.
				if(ActorArray[i].isChild) continue;
				
				switch(ActorArray[i].Type) {
				case "FlowerBug_f":
				case "ForestBug":
					pendingActors++;
					// The team is the layer minus 7, so an actor on layer 9 joins team 2.
					createActor(ActorArray[i].Type,(ActorArray[i].gameObject.layer-7),ActorArray[i].transform.position,ActorArray[i].transform.forward);
					break;
				}

				// Placed actors of other types are destroyed without a replacement.
				Destroy(ActorArray[i].gameObject);
				// Only actors sent for creation add to the count; if none were sent, the game
				// goes to Ready at once.
			}
			if(pendingActors == 0) Game.setGameState(eGameState.Ready);
		} else Game.setGameState(eGameState.Ready);
	}
	
	private void ClearActors() {
		var actors = (CharacterControl[])FindObjectsOfType(typeof(CharacterControl));
		
		var i = 0;
		var ActorArray = actors;
		// Destroys child actors too, unlike SetupActors.
		for (var ActorCount = (int)(ActorArray.Length); i < ActorCount; i++) Destroy(ActorArray[i].gameObject);
	}
	
	public virtual void onGameReadyEvent(Hashtable data) {
		Debug.Log("Game Ready");
		Game.mGameState = eGameState.Ready;
		
		var Slot = Game.getPlayerSlot(PlayerData.UID);
		
		GameObject startPoint;
		// Slots 1 to 12 use their own start point, so slot 3 finds "StartPoint3"; any other slot
		// falls back to StartPoint1.
		if(Slot >= 1 && Slot <= 12) {
			startPoint = GameObject.Find(RuntimeServices.op_Addition("StartPoint",(Slot as object)));
			GameObject.Find(RuntimeServices.op_Addition("StartCamera",(Slot as object)));
		} else startPoint = GameObject.Find("StartPoint1");
		
		if (startPoint) {
			var p = Math.getSpawnPos(startPoint.transform.position);
			// A zero result from getSpawnPos counts as "no spot found", and the start point's own
			// position is used instead.
			if(p != Vector3.zero) CreatePlayer(CharacterData.current.CID, 1, p, startPoint.transform.forward);
			else CreatePlayer(CharacterData.current.CID, 1, startPoint.transform.position, startPoint.transform.forward);
		}
	}
	
	public virtual void StartGame () {
		Debug.Log("Start Game");
		StartCoroutine_Auto(StartEvent());
	}
	public virtual void onStartGame() {
	}
	
	public virtual void spawnActor(string nType, int nTeam, int nSpawnID) {
		var spawnPoint = GameObject.Find(RuntimeServices.op_Addition("SpawnPoint",(nSpawnID as object)));
		// A missing point is logged and nothing is created.
		if (spawnPoint) createActor(nType,nTeam,spawnPoint.transform.position,spawnPoint.transform.forward);
		else Debug.LogError(RuntimeServices.op_Addition("Mission SpawnPoint",(nSpawnID as object)));
	}
	
	private void createActor(string nType, int nTeam, Vector3 nPos, Vector3 nDir) {
		// After AllHold no new actors are requested.
		if (Game.mGameState > eGameState.AllHold) return;
		var data = new Hashtable();
		data.Add((Byte) 43, PlayerData.UID);
		data.Add((Byte) 73, nType);
		data.Add((Byte) 75, PhotonClient.cInt16(nTeam));
		// Positions go out as whole 1/50 units, so x = 12.34 becomes 617. Directions are scaled by
		// 200, so 0.7071 becomes 141.
		data.Add((Byte) 122, PhotonClient.cInt16(Mathf.RoundToInt(nPos.x * 50)));
		data.Add((Byte) 123, PhotonClient.cInt16(Mathf.RoundToInt(nPos.y * 50)));
		data.Add((Byte) 124, PhotonClient.cInt16(Mathf.RoundToInt(nPos.z * 50)));
		data.Add((Byte) 126, PhotonClient.cInt16(Mathf.RoundToInt(nDir.x * 200)));
		data.Add((Byte) 127, PhotonClient.cInt16(Mathf.RoundToInt(nDir.y * 200)));
		data.Add((Byte) 128, PhotonClient.cInt16(Mathf.RoundToInt(nDir.z * 200)));
		
		litePeer.OpCustom(63,data,true);
	}
	
	public virtual void onCreateActor(Hashtable data) {
		if (Game.mGameState > eGameState.AllHold) return;
		
		var nObj = Game.createActor(data);
		// During Setup, each arrival counts down the actors sent by SetupActors. When the count
		// reaches zero, the game moves to Ready.
		if(Game.mGameState == eGameState.Setup) {
			if(pendingActors > 0) {
				pendingActors--;
				if(pendingActors == 0) Game.setGameState(eGameState.Ready);
			}
		} else if (Game.mGameState >= eGameState.Normal) nObj.SendMessage("createSpecialEffect",1);
	}
	
	public virtual void onActorKo(GameObject nActor) {
		if (Game.mGameState > eGameState.AllHold) return;
	}
	
	public virtual void onActorDead(GameObject nActor) {
		if (Game.mGameState > eGameState.AllHold) return;
		
		var c = (CharacterControl)nActor.GetComponent(typeof(CharacterControl));
		// Transformed and summoned actors never report a death.
		if(!c || c.isTransform || c.isSummon) return;
		
		var type = c.Type;
		// Only actors with an empty type report their death to the mission as event 0, 0.
		if (type == string.Empty) Game.sendMissionEvent(0, 0);
	}
	
	public virtual void CreatePlayer(int CID, int team, Vector3 pos, Vector3 dir) {
		var data = new Hashtable();
		data.Add((Byte) 71, CID);
		data.Add((Byte) 75, PhotonClient.cInt16(team));
		data.Add((Byte) 122, PhotonClient.cInt16(Mathf.RoundToInt(pos.x * 50)));
		data.Add((Byte) 123, PhotonClient.cInt16(Mathf.RoundToInt(pos.y * 50)));
		data.Add((Byte) 124, PhotonClient.cInt16(Mathf.RoundToInt(pos.z * 50)));
		data.Add((Byte) 126, PhotonClient.cInt16(Mathf.RoundToInt(dir.x * 200)));
		data.Add((Byte) 127, PhotonClient.cInt16(Mathf.RoundToInt(dir.y * 200)));
		data.Add((Byte) 128, PhotonClient.cInt16(Mathf.RoundToInt(dir.z * 200)));
		
		litePeer.OpCustom(61,data,true);
	}
	public virtual void onCreatePlayer(Hashtable data) {
		var Player = Game.createPlayer(data);
		if (Player) {
			var pcc = (PlayerCameraControl)GetComponent(typeof(PlayerCameraControl));
			// The camera follows each newly created player, including one that replaces an old
			// character.
			pcc.target = Player;
			
			// Only the first player, created while the game is Ready, starts the opening scene;
			// a player created by a character change does not.
			if (Game.mGameState == eGameState.Ready) StartGame();
		}
	}
	public virtual void onCreatePeer(Hashtable data) {
		Game.createPeer(data);
		
		var ggui = (GameGui)GetComponent(typeof(GameGui));
		// The team bar is rebuilt so it includes the new peer.
		ggui.ResetTeamBar();
	}
	
	public virtual IEnumerator onDeadPlayer() {
		Debug.Log("On Dead Player");
		yield return new WaitForSeconds(2.0f);
		
		// The two-second delay lets the death play out. Deaths after completion or during scripted
		// states open no menu.
		if(Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold) {
			Game.mGameState = eGameState.Hold;
			var storyGui = (StoryGui)GetComponent(typeof(StoryGui));
			if (storyGui) storyGui.close();
			var changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
			if (changeGui) changeGui.close();
			var gameGui = (GameGui)GetComponent(typeof(GameGui));
			if (gameGui) {
				if (!gameGui.enabled) gameGui.enabled = true;
				gameGui.openDeadMenu();
			}
		}
	}
	public virtual void onRevivePlayer() {
		Debug.Log("On Revive Player");
		
		playerCameraControl.target = Game.mPlayer;
		playerCameraControl.enabled=true;
		
		// Only free play or a held state goes back to Normal; completed or ended games keep their
		// state.
		if(Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold) {
			Game.mGameState=eGameState.Normal;
			
			var c = (GameGui)GetComponent(typeof(GameGui));
			if(c) {
				c.enabled=true;
				c.closeDeadMenu();
			}
		}
	}
	
	public virtual void onPlayerRelease(GameObject mPlayer) {
		Debug.Log("On Release Spirit");
		// Mission numbers start at 1, so mission 1 adds to the withdraw count in element 0.
		PlayerData.MissionWithdraw[MissionData.getMissionNumber(Game.mGameCode) - 1] += 1;
		StartCoroutine_Auto(ReturnToTown());
	}
	
	public virtual void onDestroyPlayer(Hashtable data) {
		// Only the destruction of the local player's own character ends the game.
		if (RuntimeServices.EqualityOperator(data[(Byte) 81], PlayerData.UID)) Game.mGameState = eGameState.Ended;
	}
	
	public virtual void ChangePlayer (int nCID) {
		// The slot is taken from the layer minus 7, the same rule used for actor teams.
		var Slot = Game.mPlayer.layer-7;
		var nPos = Game.mPlayer.transform.position;
		var nDir = Game.mPlayer.transform.forward;
		
		var data = new Hashtable();
		data.Add((Byte) 43, PlayerData.UID);
		data.Add((Byte) 71, nCID);
		data.Add((Byte) 75, PhotonClient.cInt16(Slot));
		data.Add((Byte) 122, PhotonClient.cInt16(Mathf.RoundToInt(nPos.x * 50)));
		data.Add((Byte) 123, PhotonClient.cInt16(Mathf.RoundToInt(nPos.y * 50)));
		data.Add((Byte) 124, PhotonClient.cInt16(Mathf.RoundToInt(nPos.z * 50)));
		data.Add((Byte) 126, PhotonClient.cInt16(Mathf.RoundToInt(nDir.x * 200)));
		data.Add((Byte) 127, PhotonClient.cInt16(Mathf.RoundToInt(nDir.y * 200)));
		data.Add((Byte) 128, PhotonClient.cInt16(Mathf.RoundToInt(nDir.z * 200)));
		
		PhotonClient.Connection.OpCustom(65,data,true);
	}
	public virtual IEnumerator onChangePlayer(Hashtable data) {
		Destroy(Game.mPlayer);
		// Creates the new character through onCreatePlayer, which also points the camera at it.
		SendMessage("onCreatePlayer",data);
		
		var changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
		if (changeGui.enabled) changeGui.close();
		yield return new WaitForSeconds(1.0f);
		
		// Returns to free play only if the change happened during Hold.
		if(Game.mGameState == eGameState.Hold) {
			Game.mGameState = eGameState.Normal;
			var gameGui = (GameGui)GetComponent(typeof(GameGui));
			gameGui.enabled = true;
		}
	}
	
	public virtual IEnumerator onGameComplete(Hashtable data) {
		Debug.Log(RuntimeServices.op_Addition("On Mission Complete:",data[(Byte) 31]));
		if(Game.mGameState > eGameState.AllHold) yield break;
		
		// Complete lies beyond AllHold, so events, actor creation and deaths are ignored from here
		// on.
		Game.mGameState = eGameState.Complete;
		var CompleteType = RuntimeServices.UnboxInt32(data[(Byte) 31]);
		yield return new WaitForSeconds(1.0f);
		
		var completeGui = (CompleteGui)GetComponent(typeof(CompleteGui));
		completeGui.Init();
		completeGui.readData(data);
		// Only type 1 counts as success; every other value shows failure.
		if (CompleteType == 1) completeGui.displayResult(eCompleteType.Success);
		else completeGui.displayResult(eCompleteType.Failed);
		var gameGui = (GameGui)GetComponent(typeof(GameGui));
		var storyGui = (StoryGui)GetComponent(typeof(StoryGui));
		var changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
		if (gameGui) gameGui.close();
		if (storyGui) storyGui.close();
		if (changeGui) changeGui.disable();
	}
	
	public virtual IEnumerator ReturnToTown() {
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		var Guild = PlayerData.SaveGuild;
		// Guilds 1 to 5 return to camps 32 to 36. Without one, players without a guild id go to 30
		// and guild members go to 31.
		if (Guild == 1) Game.mNextGameCode = 32;
		else if (Guild == 2) Game.mNextGameCode = 33;
		else if (Guild == 3) Game.mNextGameCode = 34;
		else if (Guild == 4) Game.mNextGameCode = 35;
		else if (Guild == 5) Game.mNextGameCode = 36;
		else if (PlayerData.GID == 0) Game.mNextGameCode = 30;
		else Game.mNextGameCode = 31;
		var gameGui = (GameGui)GetComponent(typeof(GameGui));
		if (gameGui) gameGui.close();
		SendMessage("fadeOut");
		yield return new WaitForSeconds(1.0f);
		
		// Leaving only starts once the one-second fade has finished.
		LeaveGame();
	}
	
	public virtual IEnumerator ReturnToGuild() {
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		Game.mNextGameCode = 31;
		var gameGui = (GameGui)GetComponent(typeof(GameGui));
		if (gameGui) gameGui.close();
		SendMessage("fadeOut");
		yield return new WaitForSeconds(1.0f);
		
		LeaveGame();
	}
	
	public virtual IEnumerator ReturnToCamp() {
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		var Guild = PlayerData.SaveGuild;
		if (Guild == 1) Game.mNextGameCode = 32;
		else if (Guild == 2) Game.mNextGameCode = 33;
		else if (Guild == 3) Game.mNextGameCode = 34;
		else if (Guild == 4) Game.mNextGameCode = 35;
		else if (Guild == 5) Game.mNextGameCode = 36;
		else Game.mNextGameCode = 30;
		var gameGui = (GameGui)GetComponent(typeof(GameGui));
		if (gameGui) gameGui.close();
		SendMessage("fadeOut");
		yield return new WaitForSeconds(1.0f);
		
		LeaveGame();
	}
	
	public virtual void LeaveGame () {
		Debug.Log("leaving guild");
		
		var data = new Hashtable();
		data.Add((Byte) 43, PlayerData.UID);
		// Only sends the request; onLeaveGame carries on to JoinTown.
		PhotonClient.Connection.OpCustom(54,data,true);
	}
	public virtual void onLeaveGame() {
		Debug.Log("onLeaveGame");
		JoinTown();
	}
	
	public virtual void JoinTown () {
		Debug.Log("Joining Town");
		
		var data = new Hashtable();
		// Each destination code maps to a room name; code 31 uses "G" followed by the guild name.
		// A code outside this list adds no name.
		if (Game.mNextGameCode == 30) data.Add((Byte) 47,"NoGuild");
		else if (Game.mNextGameCode == 31) data.Add((Byte) 47,RuntimeServices.op_Addition("G",GuildData.Name));
		else if (Game.mNextGameCode == 32) data.Add((Byte) 47,"SnowCamp");
		else if (Game.mNextGameCode == 33) data.Add((Byte) 47,"CrystalBeach");
		else if (Game.mNextGameCode == 34) data.Add((Byte) 47,"ExcavationCamp");
		else if (Game.mNextGameCode == 35) data.Add((Byte) 47,"UndergroundCamp");
		else if (Game.mNextGameCode == 36) data.Add((Byte) 47,"ForestCamp");
		else if (Game.mNextGameCode == 51) data.Add((Byte) 47,"MainStreet");
		else if (Game.mNextGameCode == 52) data.Add((Byte) 47,"CentralSquare");
		else if (Game.mNextGameCode == 53) data.Add((Byte) 47,"CityLibrary");
		else if (Game.mNextGameCode == 54) data.Add((Byte) 47,"LightPark");
		else if (Game.mNextGameCode == 55) data.Add((Byte) 47,"LightPalace");
		else if (Game.mNextGameCode == 56) data.Add((Byte) 47,"PlainColosseum");
		else if (Game.mNextGameCode == 57) data.Add((Byte) 47,"LightTheater");
		// The stored channel is clamped, so a stored 150 joins channel 99 and a missing key joins
		// channel 0.
		data.Add((Byte) 21, PhotonClient.cInt16(Mathf.Clamp(PlayerPrefs.GetInt("channel",0),0,99)));
		
		litePeer.OpCustom(42,data,true);
	}
	public virtual void onLoadTown() { onJoinTown(); }
	public virtual void onJoinTown() {
		Game.mGameStage = 0;
		// Stage 0 makes the loaded level start from its beginning.
		Game.loadNextLevel();
	}
	#endregion
	
	public virtual void Main () {}
}

/*
 * Runs one mission scene from connection to exit, sharing the static Game state, its mGameState
 * and the mStateTime timestamp with the rest of the program. Start sends an init request. The
 * setup replies then rebuild the scene's Doov actors through the server and count them until the
 * state becomes Ready. The ready reply spawns the local player, and that spawn starts the intro
 * cutscene, which switches play to Normal. Doov deaths respawn replacements until the kill count
 * reaches 666, which runs the closing dialogue and reports event 9742. The leave methods then
 * choose a town code, and JoinTown sends the matching room name.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class M974_DeliverancePass : MonoBehaviour
{
	/// <summary>
	/// Stays null unless Start ran the 974 setup; FixedUpdate does nothing while it is null, and
	/// every OpCustom call through it assumes it was set.
	/// </summary>
	ExitGames.Client.Photon.LitePeer mClient;
	PlayerCameraControl mCamera;	
	/// <summary>
	/// Number of scene actors still waiting for the server to recreate them; onCreateActor counts
	/// it down during Setup and moves the game to Ready when it reaches zero.
	/// </summary>
	int mStartNumber;
	/// <summary>
	/// Time at which the next mana point is granted; it starts at zero, so the first Normal tick
	/// grants one at once.
	/// </summary>
	float mUpdateTime;
	/// <summary>
	/// Set to 1 when the kill threshold starts EndEvent, so later Doov deaths neither respawn nor
	/// start it again.
	/// </summary>
	int mEventID;
	
	Texture mReadyTexture;
	AudioClip mReadyAudio;
	/// <summary>
	/// Count of Doov deaths this session, shown in the objective message and compared against the
	/// respawn and end thresholds.
	/// </summary>
	int mDoovEliminate;
	
	public virtual void Awake () {		
		Game.mGameState = eGameState.Init;
		Game.mGameType = 5;
		
		if ( Chat.Initialized ) Chat.ChatDisplay.Clear ();
		else Chat.Init();
		
		mReadyTexture = Resources.Load("GameGui/Title/start", typeof(Texture)) as Texture;
		mReadyAudio = Resources.Load("Sound/GUI/missionStart", typeof(AudioClip)) as AudioClip;		
	}
	
	public virtual void Start () {	
		if ( PhotonClient.IsInitialized() ) {
			
			// The mission setup only runs when this scene was chosen as the next game; otherwise
			// mClient stays null and the per-frame logic is inert.
			if ( Game.mNextGameCode == 974 ) {				
				Game.nextGame ();				
				Game.mGameCode = 974;
				Game.mGameType = 5;
				Game.mGameTime = Time.time;
				Game.mGameScore = 0;
				Game.mGameMana = 0;
				
				Game.canUseItem = MissionData.getAllowItem(Game.mGameCode);
				Game.canUseMount = MissionData.getAllowMount(Game.mGameCode);
				Game.canChangeChar = MissionData.getAllowChange(Game.mGameCode);
				Game.canRespawn = MissionData.getAllowRespawn(Game.mGameCode);
				Game.canUseCoin = MissionData.getAllowCoin(Game.mGameCode);
				
				mCamera = GetComponent(typeof(PlayerCameraControl)) as PlayerCameraControl;
				mClient = PhotonClient.Connection;
				// Cleared before InitGame so actor numbers from a previous session are not carried
				// over.
				PhotonClient.ActorNrList.Clear ();
				InitGame ();							
			}
			
		}	else {
			Debug.Log ("Not Connected");
			Game.mGameType = 99;
		}
	}
	
	public virtual void FixedUpdate () {
		if ( mClient != null ) {
			switch ( Game.mGameState ) {
			case eGameState.Init :
				AudioListener.volume = 0.1f * Game.volume;
				break;
			case eGameState.Setup :
				break;
			case eGameState.Ready :
				break;
			case eGameState.Start :
				if ( Game.music != 0 && !audio.isPlaying) audio.Play ();
				
				// The first branch and the Lerp agree at two seconds: Lerp(0, v, 0.5 * 2) is v, so
				// music fades in linearly over two seconds of the Start state, e.g. at 1s it plays
				// at half of 0.1 * music.
				if ( (Time.time - Game.mStateTime) >= 2 ) audio.volume = 0.1f * Game.music;
				else audio.volume = Mathf.Lerp ( 0, 0.1f * Game.music, 0.5f * (Time.time - Game.mStateTime));
				break;
			case eGameState.Normal :	
				audio.volume = 0.1f * Game.music;	
				// Grants one mana every 12 seconds of Normal play, e.g. 60 seconds gives five or
				// six points depending on when the first tick falls.
				if ( Time.time > mUpdateTime ) {					
					Game.mGameMana ++;					
					mUpdateTime = Time.time + 12;					
				}
				break;
			case eGameState.Hold :
				break;
			case eGameState.AllHold :
				break;
			case eGameState.Ended :
				break;
			}
		}	
	}	
	
	public virtual void OnGUI () {
		if ( mReadyTexture && Game.mGameState == eGameState.Normal ) {
			// The ready banner shows for the first two seconds of Normal play; mStateTime is set
			// when StartEvent switches the state to Normal.
			if ( (Time.time - Game.mStateTime) < 2 ) {
				// Scales GUI so one unit is Screen.height/1024 pixels, making layout use a virtual
				// canvas 1024 units tall.
				GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.height/1024.0f, Screen.height/1024.0f, 1.0f));
				// Virtual canvas width; the ints divide before conversion, so 1920x1080 gives
				// 1966080/1080 = 1820.
				float xMax = 1024 * Screen.width / Screen.height;
				GUI.depth = 1;
				
				// SmoothStep clamps its third argument, so the banner grows from 1.0 to 1.2 during
				// the first second and then holds.
				float scale = Mathf.SmoothStep (1.0f, 1.2f, (Time.time - Game.mStateTime));
				// PingPong over 1.0 rises to 1 at one second and falls back to 0 at two, so the
				// banner fades in then out.
				float alpha = Mathf.SmoothStep (0, 1, Mathf.PingPong( (Time.time - Game.mStateTime), 1.0f));
				Color color = GUI.color;
				color.a = alpha;
				GUI.color = color;
				
				// Centres a 700x157 banner horizontally, with its middle near y 450 on the virtual
				// canvas, growing about its centre as scale rises.
				GUI.DrawTexture( new Rect(xMax*0.5f-350.0f*scale, 450.0f-78.0f*scale, 700.0f*scale, 157.0f*scale), mReadyTexture );	
				
				// Restores full opacity so GUI drawn after this call is not left faded.
				float beta = 1.0f;
				Color bcolor = GUI.color;
				bcolor.a = beta;
				GUI.color = bcolor;
			}
		}
	}
	
	public virtual void onGameEvent (Hashtable data) {
		// Reads the three keys before switching, so a table missing any of them fails here even
		// though both event cases do nothing.
		if ( Game.mGameState <= eGameState.AllHold ) {
			int eventType = System.Convert.ToInt32(data [(byte)141]);
			int entryID = System.Convert.ToInt32(data [(byte)145]);
			int playerID = System.Convert.ToInt32(data [(byte)43]);
			
			switch ( eventType ) {
			case 9741:
				break;
			case 9742:
				break;
				
			}
		}
	}

	public virtual IEnumerator StartEvent () {
		Game.mGameState = eGameState.Start;
		Game.mStateTime = Time.time;
		
		mCamera.alignToObject("EventCamera1");
		SendMessage ("fadeIn");	
		// Each wait is followed by a check that the state is still Start, so if the state changes
		// mid-cutscene the rest of the sequence is abandoned and Normal is never set here.
		yield return new WaitForSeconds (1.5f);	
		
		if ( Game.mGameState == eGameState.Start ) {			
			StoryGui story = GetComponent(typeof(StoryGui)) as StoryGui;
			float timeOut = 0;
			
			if ( story ) {
				story.startStoryMessage( CharacterData.current.Type, CharacterData.current.Name, eTalkType.friend);
				mCamera.StartCoroutine_Auto (mCamera.slerpToObject ("EventCamera2", 3.0f));
			
				yield return new WaitForSeconds (0.5f);
				if ( Game.mGameState == eGameState.Start ) {
					story.newStoryMessage( CharacterData.current.Type, CharacterData.current.Name, Language.getMessage ("M974_DeliverancePass", 101), eTalkType.friend);					
					timeOut = Time.time + 3.5f;
					
					// The half-second wait before polling means a click in that window does not
					// skip the line; afterwards a left click or the 3.5s timeout advances it.
					yield return new WaitForSeconds (0.5f);
					while ( (timeOut > Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
					
					if ( Game.mGameState == eGameState.Start ) {
						story.newStoryMessage( "ClownDemion", "ClownDemion", Language.getMessage ("M974_DeliverancePass", 102), eTalkType.enemy);					
						timeOut = Time.time + 3;
					
						yield return new WaitForSeconds (0.5f);
						while ( (timeOut > Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
						
						if ( Game.mGameState == eGameState.Start ) {
							story.newStoryMessage( "ClownDemion", "ClownDemion", Language.getMessage ("M974_DeliverancePass", 103), eTalkType.enemy);					
							timeOut = Time.time + 3;
					
							yield return new WaitForSeconds (0.5f);
							while ( (timeOut > Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
						
							if ( Game.mGameState == eGameState.Start ) {
								story.newStoryMessage( "ClownDemion", "ClownDemion", Language.getMessage ("M974_DeliverancePass", 104), eTalkType.enemy);					
								timeOut = Time.time + 3;
					
								yield return new WaitForSeconds (0.5f);
								while ( (timeOut > Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
							
								if ( Game.mGameState == eGameState.Start ) {
									story.close ();
									
									mCamera.enabled = true;								
									yield return new WaitForSeconds(1.0f);
									
									if ( Game.mGameState == eGameState.Start ) {
										GameGui gui = GetComponent(typeof(GameGui)) as GameGui;									
										gui.enabled = true;
	
										// Restamping mStateTime here is what times the two-second
										// ready banner in OnGUI.
										Game.mGameState = eGameState.Normal;
										Game.mStateTime = Time.time;
										
										if ( mReadyAudio ) audio.PlayOneShot (mReadyAudio);
									}
								}								
							}
						}
					}
				}
			}			
		}
	}	
	
	public virtual IEnumerator EndEvent () {
		switch ( Game.mGameState ) {
		case eGameState.Normal :
			
			GameGui gui = GetComponent(typeof(GameGui)) as GameGui;
			StoryGui story = GetComponent(typeof(StoryGui)) as StoryGui;
		
			if ( gui && story ) {			
				// AllHold freezes play for the closing dialogue; each later step proceeds only
				// while the state is still AllHold.
				Game.mGameState = eGameState.AllHold;
				
				mCamera.enabled = false;
				
				gui.close ();
				story.startStoryMessage( "ClownDemion", "ClownDemion", eTalkType.enemy);
							
				yield return new WaitForSeconds(0.5f);
				if ( Game.mGameState == eGameState.AllHold ) {
					story.newStoryMessage( "ClownDemion", "ClownDemion", Language.getMessage ("M974_DeliverancePass", 201), eTalkType.enemy);
					
					float timeOut = Time.time + 3;
					
					yield return new WaitForSeconds(0.5f);
					while ( (timeOut > Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
					
					if ( Game.mGameState == eGameState.AllHold ) {
						story.newStoryMessage( "ClownDemion", "ClownDemion", Language.getMessage ("M974_DeliverancePass", 202), eTalkType.enemy);
										
						timeOut = Time.time + 3;
					
						yield return new WaitForSeconds(0.5f);
						while ( (timeOut > Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
					
						if ( Game.mGameState == eGameState.AllHold ) {					
							story.close ();
							gui.enabled = true;
							mCamera.enabled = true;
							
							yield return new WaitForSeconds(1.0f);
							if ( Game.mGameState == eGameState.AllHold ) {
								Game.mGameState = eGameState.Normal;
								// Reported after the state returns to Normal, with the same event
								// number that onGameEvent matches.
								Game.sendMissionEvent (9742, 1);
							}	
						}	
					}	
				}											
			}			
			break;
		}
	}
	
	public virtual void UseLifeAltar (int mVar) {
	}
	
	public virtual void onGameReadyEvent(Hashtable data) { 		
		Debug.Log ("Game Ready");
		Game.mGameState = eGameState.Ready;		
		
		int slot = Game.getPlayerSlot(PlayerData.UID);
		GameObject sPoint = null;
		GameObject sCamera = null;				
		
		// Slots 1 to 12 get their own start point and camera; any other slot uses StartPoint1 and
		// keeps the current camera pose.
		if ( slot >= 1 && slot <= 12 ) {
			sPoint = GameObject.Find ("StartPoint"+slot);
			sCamera = GameObject.Find ("StartCamera"+slot);
		} else {
			sPoint = GameObject.Find ("StartPoint1");
		}
		
		if ( sPoint ) {
			Vector3 mpos = Math.getSpawnPos (sPoint.transform.position);
			// A zero vector from getSpawnPos is treated as no result, falling back to the start
			// point's own position.
			if ( mpos != Vector3.zero ) CreatePlayer (CharacterData.current.CID, 1, mpos, sPoint.transform.forward);
			else CreatePlayer (CharacterData.current.CID, 1, sPoint.transform.position, sPoint.transform.forward);
		}
		
		if ( sCamera ) {
			transform.position = sCamera.transform.position;
			transform.rotation = sCamera.transform.rotation;
		}			
	}	
	
	public virtual void spawnActor(string nType, int nTeam, int nSpawnID) {
		// Logs an error and spawns nothing when the numbered spawn point is absent.
		GameObject mSpawn = GameObject.Find ("SpawnPoint"+nSpawnID);	
		if ( mSpawn ) createActor (nType, nTeam, mSpawn.transform.position, mSpawn.transform.forward);
		else Debug.LogError ("Mission SpawnPoint"+nSpawnID);
	}
	
	void createActor (string nType, int nTeam, Vector3 nPos, Vector3 nDir) {
		// Positions are sent as fixed point at 50 per unit and directions at 200 per unit, e.g. x
		// 12.34 becomes 617 and a forward x of 0.5 becomes 100; CreatePlayer and ChangePlayer use
		// the same scaling.
		if ( Game.mGameState <= eGameState.AllHold ) {			
			Hashtable data = new Hashtable ();
					data.Add ((byte)43, PlayerData.UID);
					data.Add ((byte)73, nType);
					data.Add ((byte)75, PhotonClient.cInt16 (nTeam));
					data.Add ((byte)122, PhotonClient.cInt16 (Mathf.RoundToInt(nPos.x*50.0f)));
					data.Add ((byte)123, PhotonClient.cInt16 (Mathf.RoundToInt(nPos.y*50.0f)));
					data.Add ((byte)124, PhotonClient.cInt16 (Mathf.RoundToInt(nPos.z*50.0f)));
					data.Add ((byte)126, PhotonClient.cInt16 (Mathf.RoundToInt(nDir.x*200.0f)));
					data.Add ((byte)127, PhotonClient.cInt16 (Mathf.RoundToInt(nDir.y*200.0f)));
					data.Add ((byte)128, PhotonClient.cInt16 (Mathf.RoundToInt(nDir.z*200.0f)));
			
			mClient.OpCustom ((byte)63, data, true);	
		}		
	}
	
	public virtual void onCreateActor (Hashtable data) {
		if ( Game.mGameState <= eGameState.AllHold ) {		
			GameObject inst = Game.createActor (data);	
		
			// During Setup each created actor counts down mStartNumber; a counter already at zero
			// is left alone so Ready is not set twice.
			if ( Game.mGameState == eGameState.Setup ) {
				if ( mStartNumber > 0 ) {
					mStartNumber --;
					if ( mStartNumber == 0 ) Game.setGameState (eGameState.Ready);
				}
			} else if ( Game.mGameState >= eGameState.Normal ) {
				// Actors created during live play, such as respawned Doov, get a spawn effect;
				// those rebuilt during Setup do not.
				inst.SendMessage ("createSpecialEffect", 1);	
			}
		}	
	}
	
	public virtual void onActorKo (GameObject nActor) {
		if ( Game.mGameState <= eGameState.AllHold ) {
		}
	}

	public virtual IEnumerator onActorDead (GameObject nActor) { 
		if ( Game.mGameState <= eGameState.AllHold ) {
			CharacterControl control = nActor.GetComponent(typeof(CharacterControl)) as CharacterControl;
			// Transformed and summoned actors are skipped, so only real Doov deaths count.
			if ( control && !control.isTransform && !control.isSummon ) {
				string objectType = control.Type;
				
				switch ( objectType ) {
				case "Doov" :
					mDoovEliminate ++;
					SendMessage ("newGameMessage", "Mission Objective: Doov Eliminate:" + mDoovEliminate + "/???");	
					
					if ( mEventID < 1 ) {
						if ( mDoovEliminate <= 660 ) {
							// The replacement spawns six seconds after the death, and only if the
							// mission is still live by then.
							yield return new WaitForSeconds (6);
							
							if ( Game.mGameState <= eGameState.AllHold ) {								
								// Random.Range with int bounds excludes the maximum, so the spawn
								// point is one of SpawnPoint1 to SpawnPoint5.
								spawnActor ("Doov", 8, UnityEngine.Random.Range(1,6));								
							}	
						} else if ( mDoovEliminate >= 666 ) {
							mEventID = 1;
							StartCoroutine (EndEvent ());	
						}	
					}
					break;
				}
			}	
		}
	}
	
	public virtual void CreatePlayer (int CID, int team, Vector3 pos, Vector3 dir) {
		Hashtable data = new Hashtable ();
		data.Add ((byte)71, CID);
		data.Add ((byte)75, PhotonClient.cInt16 (team));
		data.Add ((byte)122, PhotonClient.cInt16 (Mathf.RoundToInt(pos.x*50.0f)));
		data.Add ((byte)123, PhotonClient.cInt16 (Mathf.RoundToInt(pos.y*50.0f)));
		data.Add ((byte)124, PhotonClient.cInt16 (Mathf.RoundToInt(pos.z*50.0f)));
		data.Add ((byte)126, PhotonClient.cInt16 (Mathf.RoundToInt(dir.x*200.0f)));
		data.Add ((byte)127, PhotonClient.cInt16 (Mathf.RoundToInt(dir.y*200.0f)));
		data.Add ((byte)128, PhotonClient.cInt16 (Mathf.RoundToInt(dir.z*200.0f)));
		
		mClient.OpCustom ((byte)61, data, true);		
	}
	
	public virtual void onCreatePlayer (Hashtable data) {
		GameObject inst = Game.createPlayer (data);
		
		if ( inst ) {
			// The camera follows every created player, including one rebuilt by onChangePlayer.
			mCamera.target = inst;
			
			// Only the first player creation starts the game; later ones, such as a character
			// change, find the state already at Start or beyond.
			if ( Game.mGameState < eGameState.Start ) {
				StartGame ();
			}
		}		
	}
	
	public virtual void onCreatePeer (Hashtable data) {
		Game.createPeer (data);
		GameGui gui = GetComponent(typeof(GameGui)) as GameGui;
		gui.ResetTeamBar();
	}
	
	public virtual IEnumerator onDeadPlayer () {	
		Debug.Log("On Dead Player");
		
		yield return new WaitForSeconds (2.0f);
		if ( Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold ) {
			Game.mGameState = eGameState.Hold;
			
			StoryGui story = GetComponent(typeof(StoryGui)) as StoryGui;
			if ( story ) story.close ();
			
			ChangeGui change = GetComponent(typeof(ChangeGui)) as ChangeGui;
			if( change ) change.close ();
			
			GameGui gui = GetComponent(typeof(GameGui)) as GameGui;
			if ( gui ) {
				if ( !gui.enabled ) gui.enabled = true;
				gui.openDeadMenu ();
			}
		}
		
		yield break;
	}
	
	public virtual void onRevivePlayer () {
		Debug.Log ("On Revive Player");
		
		mCamera.target = Game.mPlayer;
		mCamera.enabled = true;
		
		if ( Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold ) {
			Game.mGameState = eGameState.Normal;
			GameGui gui = GetComponent(typeof(GameGui)) as GameGui;
			
			if ( gui ) {
				gui.enabled = true;
				gui.closeDeadMenu ();
			}
		}		
	}
	
	public virtual void onPlayerRelease(GameObject mPlayer) {
		Debug.Log ("On Release Spirit");
		
		// Mission numbers are 1-based, so one is subtracted to index the withdraw counter array.
		PlayerData.MissionWithdraw[MissionData.getMissionNumber (Game.mGameCode)-1] ++;
		StartCoroutine (ReturnToTown());	
	}
	
	public virtual void onDestroyPlayer (Hashtable data) {
		// Only the local player's removal ends the mission; other players' removals leave the
		// state unchanged.
		if ( System.Convert.ToInt32(data [(byte)81]) == PlayerData.UID ) Game.mGameState = eGameState.Ended;
	}
	
	public virtual void ChangePlayer (int nCID) {
		// Team is recovered from the physics layer minus 7, the same offset SetupActors uses when
		// recreating scene actors.
		int mTeam = Game.mPlayer.layer - 7;
		
		Vector3 mPos = Game.mPlayer.transform.position;
		Vector3 mDir = Game.mPlayer.transform.forward;
		
		Hashtable data = new Hashtable ();
		data.Add ((byte)43, PlayerData.UID);
		data.Add ((byte)71, nCID);
		data.Add ((byte)75, PhotonClient.cInt16 (mTeam));
		data.Add ((byte)122, PhotonClient.cInt16 (Mathf.RoundToInt(mPos.x*50.0f)));
		data.Add ((byte)123, PhotonClient.cInt16 (Mathf.RoundToInt(mPos.y*50.0f)));
		data.Add ((byte)124, PhotonClient.cInt16 (Mathf.RoundToInt(mPos.z*50.0f)));
		data.Add ((byte)126, PhotonClient.cInt16 (Mathf.RoundToInt(mDir.x*200.0f)));
		data.Add ((byte)127, PhotonClient.cInt16 (Mathf.RoundToInt(mDir.y*200.0f)));
		data.Add ((byte)128, PhotonClient.cInt16 (Mathf.RoundToInt(mDir.z*200.0f)));
		
		PhotonClient.Connection.OpCustom ((byte)65, data, true);
	}
	
	public virtual IEnumerator onChangePlayer (Hashtable data) {
		Destroy (Game.mPlayer);
		// SendMessage runs onCreatePlayer on this object, so the new character becomes the camera
		// target straight away.
		SendMessage ("onCreatePlayer", data);

		ChangeGui change = GetComponent(typeof(ChangeGui)) as ChangeGui;
		if ( change.enabled ) change.close ();
		
		yield return new WaitForSeconds (1.0f);
		// Returns to Normal only from Hold, i.e. a change made from the dead menu; a change during
		// other states leaves them alone.
		if ( Game.mGameState == eGameState.Hold ) {
			Game.mGameState = eGameState.Normal;
			GameGui gui = GetComponent(typeof(GameGui)) as GameGui;
			gui.enabled = true;
		}	
	}
	
	public virtual void InitGame () {
		Debug.Log ("Initializing Mission");
		
		Time.timeScale = 1;
		CharacterData.current.removeInventory ("k_dun6",1);
			
		Hashtable data = new Hashtable ();
		// The empty request starts the server setup; its replies drive onInitGame, onGameSetup and
		// the actor creation that follows.
		mClient.OpCustom ((byte)52, data, true);
	}
	
	public virtual void onInitGame (Hashtable data) {
		Debug.Log ("Loading data...");
		// Only moves the state forward, so a late reply cannot pull a game already past Setup back
		// to it.
		if ( Game.mGameState < eGameState.Setup ) Game.mGameState = eGameState.Setup;		
	}
	
	public virtual void onGameSetup (Hashtable data) {
		int playerID = System.Convert.ToInt32(data [(byte)43]);
		// Only the player matching this ID rebuilds the scene actors through the server; any other
		// client just deletes its local copies and receives them as server creations.
		if ( playerID == PlayerData.UID ) SetupActors ();
		else ClearActors ();
	}

	void SetupActors () {
		Debug.Log ("Creating Actors");
		
		CharacterControl[] mActors = (CharacterControl[])FindObjectsOfType (typeof(CharacterControl));
		
		// With no actors placed in the scene there is nothing to wait for, so the game goes
		// straight to Ready.
		if ( mActors.Length > 0 ) {
			foreach ( CharacterControl mActor in mActors ) {
				string mType = mActor.Type;
				
				switch ( mType ) {
				case "Doov" :
					createActor (mActor.Type, mActor.gameObject.layer-7, mActor.transform.position, mActor.transform.forward);
					break;
				}
				
				// Every actor found is destroyed and counted, the Doov ones having been sent to
				// the server first.
				Destroy (mActor.gameObject);
				mStartNumber ++;
			}	
		} else Game.setGameState (eGameState.Ready);
	}
	
	void ClearActors () {
		CharacterControl[] mActors = (CharacterControl[])FindObjectsOfType (typeof(CharacterControl));
		
		foreach ( CharacterControl mActor in mActors ) {
			Destroy (mActor.gameObject);
		}
	}
	
	public virtual void StartGame () {
		Debug.Log ("Start Game");
		Game.mGameState = eGameState.Start;
		Game.mGameTime = Time.time;
		Game.mStateTime = Time.time;
		StartCoroutine (StartEvent ());
	}

	public virtual void onStartGame () {
			
	}
	
	public virtual IEnumerator onGameComplete (Hashtable data) { 
		// Key 31 holds the result; 1 shows Success and any other value shows Failed.
		Debug.Log ("On Mission Complete:" + data[(byte)31]);
		
		if ( Game.mGameState <= eGameState.AllHold ) {
			// Setting Complete before the one-second wait stops other live-state handlers from
			// acting while the result screen is prepared.
			Game.mGameState = eGameState.Complete;
			int result = System.Convert.ToInt32(data [(byte)31]);
			
			yield return new WaitForSeconds(1.0f);
		
			CompleteGui complete = GetComponent(typeof(CompleteGui)) as CompleteGui;
			complete.Init();
			complete.readData (data);
			
			if ( result == 1 ) complete.displayResult (eCompleteType.Success);
			else complete.displayResult (eCompleteType.Failed);
			
			GameGui gui = GetComponent(typeof(GameGui)) as GameGui;
			StoryGui story = GetComponent(typeof(StoryGui)) as StoryGui;
			ChangeGui change = GetComponent(typeof(ChangeGui)) as ChangeGui;
				
			if ( gui ) gui.close ();
			if ( story ) story.close ();
			if ( change ) change.disable ();
		}
		
		yield break;
	}
	
	public virtual IEnumerator ReturnToTown () {
		Game.mGameState = eGameState.Ended;	
		Game.mStateTime = Time.time;		
			
		int mGID = PlayerData.SaveGuild;
		
		// Saved guild values 1 to 5 map to camp codes 32 to 36; otherwise players without a GID go
		// to 30 and the rest to 31, codes that JoinTown turns into room names.
		if ( mGID == 1 ) Game.mNextGameCode = 32;
		else if ( mGID == 2 ) Game.mNextGameCode = 33;
		else if ( mGID == 3 ) Game.mNextGameCode = 34;
		else if ( mGID == 4 ) Game.mNextGameCode = 35;
		else if ( mGID == 5 ) Game.mNextGameCode = 36;
		else if ( PlayerData.GID == 0 ) Game.mNextGameCode = 30;
		else Game.mNextGameCode = 31;
		
		GameGui gui = GetComponent(typeof(GameGui)) as GameGui;
		if ( gui ) gui.close ();
		
		// The fade gets one second before the leave request is sent.
		SendMessage ("fadeOut");
		yield return new WaitForSeconds(1.0f);
		LeaveGame ();	
	}
	
	public virtual IEnumerator ReturnToGuild () {
		Game.mGameState = eGameState.Ended;	
		Game.mStateTime = Time.time;		
			
		Game.mNextGameCode = 31;

		GameGui gui = GetComponent(typeof(GameGui)) as GameGui;
		if ( gui ) gui.close ();
		
		SendMessage ("fadeOut");
		yield return new WaitForSeconds(1.0f);
		LeaveGame ();
	}
	
	public virtual IEnumerator ReturnToCamp () {
		Game.mGameState = eGameState.Ended;	
		Game.mStateTime = Time.time;		
			
		Game.mNextGameCode = 35;

		GameGui gui = GetComponent(typeof(GameGui)) as GameGui;
		if ( gui ) gui.close ();
		
		SendMessage ("fadeOut");
		yield return new WaitForSeconds(1.0f);
		LeaveGame ();
	}
	
	public virtual void LeaveGame () {	
		Debug.Log ("leaving guild");
		
		Hashtable data = new Hashtable ();
		data.Add ((byte)43, PlayerData.UID);
		
		// The reply is expected to arrive at onLeaveGame, which continues to JoinTown using the
		// code chosen by the caller.
		PhotonClient.Connection.OpCustom ((byte)54, data, true);
	}
	
	public virtual void onLeaveGame () {
		Debug.Log ("onLeaveGame");
		JoinTown();
	}	

	public virtual void JoinTown () {
		Debug.Log ("Joining Town");
		
		Hashtable data = new Hashtable();
		// Each next-game code maps to one room name; a code not listed here sends no name under
		// key 47.
		if ( Game.mNextGameCode == 30 ) data.Add ((byte)47, "NoGuild");
		else if ( Game.mNextGameCode == 31 ) data.Add ((byte)47, "G"+GuildData.Name);
		else if ( Game.mNextGameCode == 32 ) data.Add ((byte)47, "SnowCamp");
		else if ( Game.mNextGameCode == 33 ) data.Add ((byte)47, "CrystalBeach");
		else if ( Game.mNextGameCode == 34 ) data.Add ((byte)47, "ExcavationCamp");
		else if ( Game.mNextGameCode == 35 ) data.Add ((byte)47, "UndergroundCamp");
		else if ( Game.mNextGameCode == 36 ) data.Add ((byte)47, "ForestCamp");
		else if ( Game.mNextGameCode == 51 ) data.Add ((byte)47, "MainStreet");
		else if ( Game.mNextGameCode == 52 ) data.Add ((byte)47, "CentralSquare");
		else if ( Game.mNextGameCode == 53 ) data.Add ((byte)47, "CityLibrary");
		else if ( Game.mNextGameCode == 54 ) data.Add ((byte)47, "LightPark");
		else if ( Game.mNextGameCode == 55 ) data.Add ((byte)47, "LightPalace");
		else if ( Game.mNextGameCode == 56 ) data.Add ((byte)47, "PlainColosseum");
		else if ( Game.mNextGameCode == 57 ) data.Add ((byte)47, "LightTheater");
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset channel requests channel 0;
		// stored values are clamped to 0 to 99.
		data.Add ((byte)21, PhotonClient.cInt16(Mathf.Clamp (PlayerPrefs.GetInt("channel"), 0, 99)));
		
		mClient.OpCustom ((byte)42, data, true);		
	}
	
	public virtual void onLoadTown() { onJoinTown(); }
	public virtual void onJoinTown () { 
		// Resets the stage before the next level loads so it starts from stage 0.
		Game.mGameStage = 0;
		Game.loadNextLevel (); 
	}
}

/*
 * Runs the client side of the EXCURSION_PARK mission: it asks the Photon server to set up the
 * mission, places the local player, plays the wind-god cutscenes and finally sends the player back
 * to a town map. Control moves through the shared Game.mGameState. The init reply sets Setup.
 * Ready follows once scene actors are registered or the ready event arrives. Start comes when the
 * player object is created, then Normal half a second later. AllHold covers cutscenes, Hold covers
 * death, and Complete or Ended close the mission. Outgoing requests are hashtables keyed by
 * ParameterCode and sent with OpCustom, and the on* methods take the incoming data. Coroutines
 * re-check the state after every wait, so any state change cuts a sequence short.
 */
using System;
using UnityEngine;
using System.Collections;
using ExitGames.Client.Photon;
using Hashtable = System.Collections.Hashtable;

[System.Serializable]
public class M993_WindsAmusement : MonoBehaviour
{
	/// <summary>
	/// Set only in Start, and only for the park mission with a live client. While it stays null,
	/// FixedUpdate does nothing.
	/// </summary>
	LitePeer lpPeer;
	PlayerCameraControl scriptCam;
	/// <summary>
	/// Time.time at which the next mana point is due. It starts at 0, so the first Normal frame
	/// grants a point at once.
	/// </summary>
	float mManaTime;
	Texture mStartText;
	public AudioClip mBattleMusic;
	AudioClip mStartSound;
	/// <summary>
	/// Wind-god progress: 1 once the entry request is sent or the intro cutscene runs, 2 when the
	/// end cutscene starts, 3 once END_WINGOD is sent. Each check only raises it, so each mission
	/// event is sent at most once.
	/// </summary>
	int iWindGodEvent;
	/// <summary>
	/// Number of ActorCreate requests from SetupActors still waiting for their onCreateActor. When
	/// it drops to zero during Setup, the state moves to Ready.
	/// </summary>
	int iActorSetup;
	/// <summary>
	/// Resets the shared state to Init before Start runs, and clears or starts the chat. The banner
	/// texture and start sound come from Resources; both are null-checked before use.
	/// </summary>
	public virtual void Awake ()
	{
		Game.mGameState = eGameState.Init;
		Game.mGameType = 5;
		
		if (Chat.Initialized)
			Chat.ChatDisplay.Clear ();
		else 
			Chat.Init ();
		
		mStartText = Resources.Load ("GameGui/Title/start", typeof(Texture)) as Texture;
		mStartSound = Resources.Load ("Sound/GUI/missionStart", typeof(AudioClip)) as AudioClip;
	}
	
	
	public virtual void Start ()
	{
		if (PhotonClient.IsInitialized ()) {
			// Only the park mission proceeds. With any other next code, nothing is set up and
			// lpPeer stays null.
			if (Game.mNextGameCode == MissionCode.EXCURSION_PARK) {
				Game.nextGame ();
				Game.mGameCode = MissionCode.EXCURSION_PARK;
				Game.mGameType = 5;
				Game.mGameTime = Time.time;
				Game.mGameScore = 0;
				Game.mGameMana = 0;
				
				// Item, mount, character-change, respawn and coin permissions are all looked up by
				// the mission code just stored.
				Game.canUseItem = MissionData.getAllowItem (Game.mGameCode);
				Game.canUseMount = MissionData.getAllowMount (Game.mGameCode);
				Game.canChangeChar = MissionData.getAllowChange (Game.mGameCode);
				Game.canRespawn = MissionData.getAllowRespawn (Game.mGameCode);
				Game.canUseCoin = MissionData.getAllowCoin (Game.mGameCode);
				
				scriptCam = this.GetComponent (typeof(PlayerCameraControl)) as PlayerCameraControl;
				lpPeer = PhotonClient.Connection;
				// The actor list is emptied before MissionInit is sent, so it only holds actors
				// from this session.
				PhotonClient.ActorNrList.Clear ();
				InitGame ();
			}
		} else {
			Debug.Log ("Not Connected");
			// Type 99 marks a scene opened without a connection.
			Game.mGameType = 99;
		}
	}
	
	/// <summary>
	/// Per physics step, the shared state picks the work: Init sets listener volume, Start fades
	/// the music in, Normal holds music volume and grants mana.
	/// </summary>
	public virtual void FixedUpdate ()
	{
		if (lpPeer != null) {
			switch (Game.mGameState) {
			case eGameState.Init:								
				AudioListener.volume = 0.1f * Game.volume;				
				break;			
			case eGameState.Setup:
				break;
			case eGameState.Ready:				
				break;			
			case eGameState.Start:
				if (Game.music != 0 && !audio.isPlaying) 
					audio.Play ();
				// Lerp factor is half the elapsed time, so volume reaches 0.1*music at 2 s.
				// Example: 1 s in with music 5 gives Lerp(0, 0.5, 0.5) = 0.25.
				if (Time.time - Game.mStateTime < 2f)
					audio.volume = Mathf.Lerp (0f, 0.1f * Game.music, 0.5f * (Time.time - Game.mStateTime));
				else 
					audio.volume = 0.1f * Game.music;				
				break;			
			case eGameState.Normal:				
				audio.volume = 0.1f * Game.music;				
				// One mana point every 12 s of Normal play. The deadline is only checked in
				// Normal, so after a longer pause one point arrives on the first Normal frame.
				if (Time.time > mManaTime) {
					Game.mGameMana++;
					mManaTime = Time.time + 12f;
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
	
	public virtual void OnGUI ()
	{
		// StartGame stamps mGameTime and StartEvent switches to Normal 0.5 s later, so the banner
		// shows for about the last 1.5 s of that 2 s window.
		if (mStartText && Game.mGameState == eGameState.Normal && Time.time - Game.mGameTime < 2f) {
			// Scales GUI coordinates so the screen is 1024 units high whatever its resolution.
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.height / (1024f), Screen.height / (1024f), 1));		
			// Screen width in those scaled units, done in integer arithmetic. 1920x1080 gives
			// 1966080 / 1080 = 1820.
			float fSW = 1024 * Screen.width / Screen.height;
			GUI.depth = 1;
			// SmoothStep clamps its input, so the banner grows from 1 to 1.2 over the first second
			// and then stays at 1.2.
			float fScale = Mathf.SmoothStep (1f, 1.2f, Time.time - Game.mGameTime);
			// PingPong over 1 s makes alpha rise 0→1 in the first second and fall back to 0 by the
			// second.
			float fA = Mathf.SmoothStep (0f, 1f, Mathf.PingPong (Time.time - Game.mGameTime, 1f));
			
			var fTmp = GUI.color;
			fTmp.a = fA;
			GUI.color = fTmp;
			
			// The 700x157 banner is centred horizontally and on y = 450, and it grows around that
			// centre as fScale rises.
			GUI.DrawTexture (new Rect (0.5f * fSW - 350f * fScale, 450f - 78f * fScale, 700f * fScale, 157f * fScale), mStartText);
			
			// Resets alpha to 1 so GUI drawn after this is not faded.
			float fOA = 1f;
			var uaTmp = GUI.color;
			uaTmp.a = fOA;
			GUI.color = uaTmp;
		}
	}
	
	/// <summary>
	/// Mission events are handled only while the state is AllHold or earlier in eGameState order.
	/// The three fields are unboxed as int, so a missing key or another boxed type throws here.
	/// </summary>
	public virtual void onGameEvent (Hashtable data)
	{
		if ((int)Game.mGameState <= (int)eGameState.AllHold) {
			var code = (int)data [ParameterCode.CustomEventCode];
			var number = (int)data[ParameterCode.Number];
			var uid = (int)data[ParameterCode.UID];
			switch (code) {

			// The cutscenes run as coroutines, so this handler returns at once.
			case MissionEventCode.TURN_WINDGOD:
				StartCoroutine (WindGodEvent ());
				break;

			case MissionEventCode.END_MISSION:
				StartCoroutine (EndEvent ());
				break;

			case MissionEventCode.INIT_FAIL:
				break;

			case MissionEventCode.WAVE_DELAY:
				break;

			default:
				Debug.LogError ("Warning unknown returnCode:" + code);
				break;
			}
		}
	}
	
	/// <summary>
	/// Shows the game GUI and fades in, then after 0.5 s enters Normal and records the state time
	/// used by later timing.
	/// </summary>
	public virtual IEnumerator StartEvent ()
	{
		var gui = (GameGui)this.GetComponent (typeof(GameGui));
		gui.enabled = true;
		this.SendMessage ("fadeIn");
		
		yield return new WaitForSeconds (0.5f);
		
		Game.mGameState = eGameState.Normal;
		Game.mStateTime = Time.time;
		if (mStartSound)
			audio.PlayOneShot (mStartSound);
	}
	
	/// <summary>
	/// Sends ENTER_WINGOD only while the progress flag is 0, so repeat calls send nothing.
	/// </summary>
	public virtual void EnterWindGodEvent ()
	{
		if (iWindGodEvent < 1) {
			iWindGodEvent = 1;
			Game.sendMissionEvent (MissionEventCode.ENTER_WINGOD, 1);
		}
	}
	
	/// <summary>
	/// Intro cutscene. Setting AllHold pauses play, and each later step runs only if the state is
	/// still AllHold. If anything else changes the state, for example onGameComplete, the remaining
	/// steps are skipped.
	/// </summary>
	public virtual IEnumerator WindGodEvent ()
	{
		Debug.Log ("WindGodEvent");
		if (iWindGodEvent < 1)
			iWindGodEvent = 1;
		Game.mGameState = eGameState.AllHold;
		var gui = GetComponent (typeof(GameGui)) as GameGui;
		if (gui)
			gui.close ();
		
		yield return new WaitForSeconds (0.5f);
		
		if (Game.mGameState == eGameState.AllHold) 
			this.SendMessage ("fadeOut"); 
		
		yield return new WaitForSeconds (1f);
		
		if (Game.mGameState == eGameState.AllHold) {
			// Parks the camera at the EventCamera1 object and stops it following the player during
			// the scene.
			this.scriptCam.alignToObject ("EventCamera1");
			scriptCam.enabled = false;
			var mPlayer = Game.mPlayer;
			// Puts the player back on SpawnPoint followed by their slot number, keeping position
			// and rotation.
			var mStartPoint = GameObject.Find ("SpawnPoint" + Game.getPlayerSlot (PlayerData.UID));
			if (mPlayer && mStartPoint) {
				mPlayer.transform.position = mStartPoint.transform.position;
				mPlayer.transform.rotation = mStartPoint.transform.rotation;
				mPlayer.SendMessage ("PositionEvent");
			}

			this.SendMessage ("fadeIn"); 

			yield return new WaitForSeconds (1f);
			
			if (Game.mGameState == eGameState.AllHold) {
				var story = (StoryGui)this.GetComponent (typeof(StoryGui));
				if (story) {
					// Four lines from message ids 101–104 follow at 3 s intervals. The last one
					// uses the enemy talk type.
					story.startStoryMessage ("WindGod", "Sun Sun", eTalkType.friend);
					yield return new WaitForSeconds (0.5f);
					
					if (Game.mGameState == eGameState.AllHold) 
						story.newStoryMessage ("WindGod", "Sun Sun", Language.getMessage ("M993_WindsAmusement", 101), eTalkType.friend);
					
					yield return new WaitForSeconds (3f);
					
					if (Game.mGameState == eGameState.AllHold) 
						story.newStoryMessage ("WindGod", "Sun Sun", Language.getMessage ("M993_WindsAmusement", 102), eTalkType.friend);
					
					yield return new WaitForSeconds (3f);
					
					if (Game.mGameState == eGameState.AllHold) 
						story.newStoryMessage ("WindGod", "Sun Sun", Language.getMessage ("M993_WindsAmusement", 103), eTalkType.friend);
					
					yield return new WaitForSeconds (3f);
					
					if (Game.mGameState == eGameState.AllHold) 
						story.newStoryMessage ("WindGod", "Sun Sun", Language.getMessage ("M993_WindsAmusement", 104), eTalkType.enemy);
					
					yield return new WaitForSeconds (3f);
					
					if (Game.mGameState == eGameState.AllHold) 
						story.close ();
					
					yield return new WaitForSeconds (1f);
					
					if (Game.mGameState == eGameState.AllHold) {

						// The battle clip replaces the audio source clip; FixedUpdate keeps its
						// volume at 0.1*music in Normal.
						if (mBattleMusic) {
							audio.clip = mBattleMusic;
							audio.volume= 0.1f * Game.music;
							audio.Play ();
						}
						
						// gui was fetched before the waits and is switched back on here, then
						// camera follow is restored.
						gui.enabled = true;
						
						scriptCam.enabled = true;
						yield return new WaitForSeconds (1);
						
						// One second later play resumes in Normal, unless the state has changed
						// meanwhile.
						if (Game.mGameState == eGameState.AllHold) {
							Game.mGameState = eGameState.Normal;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Closing cutscene, built like WindGodEvent with message ids 201–203. It does not return to
	/// Normal. After the last step it leaves the state in AllHold and sends END_WINGOD once.
	/// </summary>
	public virtual IEnumerator EndEvent ()
	{
		Debug.Log ("EndEvent");
		if (iWindGodEvent < 2)
			iWindGodEvent = 2;
		
		Game.mGameState = eGameState.AllHold;
		
		var gui = GetComponent (typeof(GameGui)) as GameGui;
		if (gui)
			gui.close ();
		
		yield return new WaitForSeconds (0.5f);
		
		if (Game.mGameState == eGameState.AllHold) 
			this.SendMessage ("fadeOut"); 
		
		yield return new WaitForSeconds (1f);
		
		if (Game.mGameState == eGameState.AllHold) {
			
			this.scriptCam.alignToObject ("EventCamera1");
			scriptCam.enabled = false;
			
			
			var mPlayer = Game.mPlayer;
			var mStartPoint = GameObject.Find ("SpawnPoint" + Game.getPlayerSlot (PlayerData.UID));
			if (mPlayer && mStartPoint) {
				mPlayer.transform.position = mStartPoint.transform.position;
				mPlayer.transform.rotation = mStartPoint.transform.rotation;
				mPlayer.SendMessage ("PositionEvent");
			}

			this.SendMessage ("fadeIn"); 

			yield return new WaitForSeconds (1f);

			if (Game.mGameState == eGameState.AllHold) {

				var story = (StoryGui)this.GetComponent (typeof(StoryGui));
				if (story) {
					story.startStoryMessage ("WindGod", "Sun Sun", eTalkType.friend);
					yield return new WaitForSeconds (0.5f);
										
					if (Game.mGameState == eGameState.AllHold) 
						story.newStoryMessage ("WindGod", "Sun Sun", Language.getMessage ("M993_WindsAmusement", 201), eTalkType.friend);
					
					yield return new WaitForSeconds (3f);
					
					if (Game.mGameState == eGameState.AllHold) 
						story.newStoryMessage ("WindGod", "Sun Sun", Language.getMessage ("M993_WindsAmusement", 202), eTalkType.friend);
					
					yield return new WaitForSeconds (3f);
					
					if (Game.mGameState == eGameState.AllHold) 
						story.newStoryMessage ("WindGod", "Sun Sun", Language.getMessage ("M993_WindsAmusement", 203), eTalkType.friend);
					
					yield return new WaitForSeconds (3f);
					
					if (Game.mGameState == eGameState.AllHold) 
						story.close ();
					
					yield return new WaitForSeconds (1.5f);
					
					if (Game.mGameState == eGameState.AllHold) {
						// Raising the flag to 3 first means a second run of this coroutine won't
						// send END_WINGOD again.
						if (iWindGodEvent < 3) { 
							iWindGodEvent = 3; 
							Game.sendMissionEvent (MissionEventCode.END_WINGOD, 1);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Places the local player for the slot the server assigned. Slot 1 joins team 2 and every
	/// other slot team 1.
	/// </summary>
	public virtual void onGameReadyEvent (Hashtable data)
	{
		Debug.Log ("Game Ready");
		Game.mGameState = eGameState.Ready;
		
		int iLocal = Game.getPlayerSlot (PlayerData.UID);
		
		GameObject mPoint = null;
		GameObject mCamera = null;
		
		// Slots above 6 get no player request and no camera placement here.
		if (iLocal <= 6) {
			mPoint = GameObject.Find ("StartPoint" + iLocal);
			mCamera = GameObject.Find ("StartCamera" + iLocal);
			if (mPoint) {
				Vector3 mPos = Math.getSpawnPos (mPoint.transform.position);
				// A zero vector from getSpawnPos is treated as no spot found, and the raw
				// StartPoint position is used instead.
				if (mPos != Vector3.zero) 
					CreatePlayer (CharacterData.current.CID, (iLocal == 1 ? 2 : 1), mPos, mPoint.transform.forward);
				else 
					CreatePlayer (CharacterData.current.CID, (iLocal == 1 ? 2 : 1), mPoint.transform.position, mPoint.transform.forward);
			}

			// Moves this object, which carries the camera script, to the slot's start camera pose.
			if (mCamera) {
				this.transform.position = mCamera.transform.position;
				this.transform.rotation = mCamera.transform.rotation;
			}
		}
	}
	
	/// <summary>
	/// Spawn points are found by name, SpawnPoint followed by the id. A missing one is only logged
	/// and no actor is requested.
	/// </summary>
	public virtual void spawnActor (string nType, int nTeam, int nSpawnID)
	{
		var mPoint = GameObject.Find ("SpawnPoint" + nSpawnID);
		
		if (mPoint) 
			this.createActor (nType, nTeam, mPoint.transform.position, mPoint.transform.forward);
		else 
			Debug.LogError ("Mission SpawnPoint" + nSpawnID);
	}
	
	/// <summary>
	/// Position is sent as rounded ×50 Int16 values (0.02-unit steps), direction as ×200 (0.005
	/// steps). Example: x = 12.34 becomes 617, and a direction component 0.707 becomes 141. Nothing
	/// is sent once the state is past AllHold.
	/// </summary>
	private void createActor (string nType, int nTeam, Vector3 nPos, Vector3 nDir)
	{
		if ((int)Game.mGameState <= (int)eGameState.AllHold) {
			var data = new Hashtable ();
			data.Add (ParameterCode.UID, PlayerData.UID);
			data.Add (ParameterCode.Type, nType);
			data.Add (ParameterCode.Team, PhotonClient.cInt16 (nTeam));
			data.Add (ParameterCode.Pos_X, PhotonClient.cInt16 (Mathf.RoundToInt (nPos.x * 50)));
			data.Add (ParameterCode.Pos_Y, PhotonClient.cInt16 (Mathf.RoundToInt (nPos.y * 50)));
			data.Add (ParameterCode.Pos_Z, PhotonClient.cInt16 (Mathf.RoundToInt (nPos.z * 50)));
			data.Add (ParameterCode.Dir_X, PhotonClient.cInt16 (Mathf.RoundToInt (nDir.x * 200)));
			data.Add (ParameterCode.Dir_Y, PhotonClient.cInt16 (Mathf.RoundToInt (nDir.y * 200)));
			data.Add (ParameterCode.Dir_Z, PhotonClient.cInt16 (Mathf.RoundToInt (nDir.z * 200)));
			lpPeer.OpCustom (OperationCode.ActorCreate, data, true);
		}
	}
	
	/// <summary>
	/// During Setup each reply counts iActorSetup down, and Ready is set on the last one. In Normal
	/// or later states, up to AllHold, the new actor plays spawn effect 1.
	/// </summary>
	public virtual void onCreateActor (Hashtable data)
	{
		if ((int)Game.mGameState <= (int)eGameState.AllHold) {
			var mObj = Game.createActor (data);
			if (Game.mGameState == eGameState.Setup) {
				if (iActorSetup > 0) {
					iActorSetup--;
					if (iActorSetup == 0) 
						Game.setGameState (eGameState.Ready);
				}

			} else if (Game.mGameState >= eGameState.Normal) 
				mObj.SendMessage ("createSpecialEffect", 1);
		}

	}
	
	public virtual void onActorKo (GameObject nActor)
	{
		if ((int)Game.mGameState <= (int)eGameState.AllHold) {	
		}
	}
	
	public virtual void onActorDead (GameObject nActor)
	{
		if ((int)Game.mGameState <= (int)eGameState.AllHold) {
			
		}
	}
	
	/// <summary>
	/// Asks the server to add the local character with the same ×50 and ×200 Int16 encoding as
	/// createActor. Unlike createActor and ChangePlayer it sends no UID and has no state check.
	/// </summary>
	public virtual void CreatePlayer (int CID, int team, Vector3 pos, Vector3 dir)
	{
		var sendData = new Hashtable ();
		sendData.Add (ParameterCode.CID, CID);
		sendData.Add (ParameterCode.Team, PhotonClient.cInt16 (team));
		sendData.Add (ParameterCode.Pos_X, PhotonClient.cInt16 (Mathf.RoundToInt (pos.x * 50)));
		sendData.Add (ParameterCode.Pos_Y, PhotonClient.cInt16 (Mathf.RoundToInt (pos.y * 50)));
		sendData.Add (ParameterCode.Pos_Z, PhotonClient.cInt16 (Mathf.RoundToInt (pos.z * 50)));
		sendData.Add (ParameterCode.Dir_X, PhotonClient.cInt16 (Mathf.RoundToInt (dir.x * 200)));
		sendData.Add (ParameterCode.Dir_Y, PhotonClient.cInt16 (Mathf.RoundToInt (dir.y * 200)));
		sendData.Add (ParameterCode.Dir_Z, PhotonClient.cInt16 (Mathf.RoundToInt (dir.z * 200)));
		lpPeer.OpCustom (OperationCode.ActorJoin, sendData, true);
	}
	
	/// <summary>
	/// The new player becomes the camera target. Only before Start does this also start the game,
	/// so a character change during play does not restart it. Slot 1 first gets the WindGod_gm
	/// transform.
	/// </summary>
	public virtual void onCreatePlayer (Hashtable data)
	{
		var mObj = Game.createPlayer (data);
		if (mObj) {
			scriptCam.target = mObj;
			
			if (Game.mGameState < eGameState.Start) {
				if (Game.getPlayerSlot (PlayerData.UID) == 1) {
					var scriptChar = (CharacterControl)Game.mPlayer.GetComponent (typeof(CharacterControl));
					if (scriptChar)
						scriptChar.TransformEvent ("WindGod_gm", Game.mPlayer.transform.position, Game.mPlayer.transform.forward, 9999);
				}
				StartGame ();
			}
		}
	}
	
	/// <summary>
	/// Registers a remote player and then rebuilds the team bar. GameGui is not null-checked here.
	/// </summary>
	public virtual void onCreatePeer (Hashtable data)
	{
		Game.createPeer (data);
		var gui = (GameGui)this.GetComponent (typeof(GameGui));		
		gui.ResetTeamBar ();
	}
	
	/// <summary>
	/// Two seconds after death, if play is Normal or already Hold, it enters Hold, closes the story
	/// and change panels and opens the dead menu.
	/// </summary>
	public virtual IEnumerator onDeadPlayer ()
	{
		Debug.Log ("On Dead Player");
		yield return new WaitForSeconds (2f);
		
		if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold) {
			Game.mGameState = eGameState.Hold;
			
			var story = (StoryGui)this.GetComponent (typeof(StoryGui));
			if (story)
				story.close ();
			
			var change = (ChangeGui)this.GetComponent (typeof(ChangeGui));
			if (change)
				change.close ();
			
			var gui = (GameGui)this.GetComponent (typeof(GameGui));
			if (gui) {
				if (!gui.enabled)
					gui.enabled = true;
				
				gui.openDeadMenu ();
			}
		}
	}
	
	/// <summary>
	/// Camera follow is restored whatever the state. Only Normal or Hold lead back to Normal with
	/// the dead menu closed.
	/// </summary>
	public virtual void onRevivePlayer ()
	{
		Debug.Log ("On Revive Player");
		scriptCam.target = Game.mPlayer;
		scriptCam.enabled = true;
		if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold) {
			Game.mGameState = eGameState.Normal;
			
			var gui = (GameGui)this.GetComponent (typeof(GameGui));
			if (gui) {
				gui.enabled = true;
				gui.closeDeadMenu ();
			}
		}
	}
	
	public virtual void onPlayerRelease (GameObject mPlayer)
	{
		Debug.Log ("On Release Spirit");
		// Mission numbers are 1-based, so this counter is stored at index number minus one.
		PlayerData.MissionWithdraw [MissionData.getMissionNumber (Game.mGameCode) - 1] = PlayerData.MissionWithdraw [MissionData.getMissionNumber (Game.mGameCode) - 1] + 1;				
		StartCoroutine (ReturnToTown ());
	}
	
	/// <summary>
	/// object.Equals compares boxed values, so the entry under key 81 must be an int equal to the
	/// local UID to end the game.
	/// </summary>
	public virtual void onDestroyPlayer (Hashtable data)
	{
		if (object.Equals (data [(byte)81], PlayerData.UID))
			Game.mGameState = eGameState.Ended;
	}
	
	/// <summary>
	/// Team is recovered as layer minus 7, the same mapping SetupActors uses; layer 8 gives team 1.
	/// The new character is requested at the current position and facing.
	/// </summary>
	public virtual void ChangePlayer (int nCID)
	{
		var team = Game.mPlayer.layer - 7;
		var mPos = Game.mPlayer.transform.position;
		var mDir = Game.mPlayer.transform.forward;
		
		var sendData = new Hashtable ();
		sendData.Add (ParameterCode.UID, PlayerData.UID);
		sendData.Add (ParameterCode.CID, nCID);
		sendData.Add (ParameterCode.Team, PhotonClient.cInt16 (team));
		sendData.Add (ParameterCode.Pos_X, PhotonClient.cInt16 (Mathf.RoundToInt (mPos.x * 50)));
		sendData.Add (ParameterCode.Pos_Y, PhotonClient.cInt16 (Mathf.RoundToInt (mPos.y * 50)));
		sendData.Add (ParameterCode.Pos_Z, PhotonClient.cInt16 (Mathf.RoundToInt (mPos.z * 50)));
		sendData.Add (ParameterCode.Dir_X, PhotonClient.cInt16 (Mathf.RoundToInt (mDir.x * 200)));
		sendData.Add (ParameterCode.Dir_Y, PhotonClient.cInt16 (Mathf.RoundToInt (mDir.y * 200)));
		sendData.Add (ParameterCode.Dir_Z, PhotonClient.cInt16 (Mathf.RoundToInt (mDir.z * 200)));
		PhotonClient.Connection.OpCustom (OperationCode.ActorChange, sendData, true);
	}
	
	/// <summary>
	/// Destroys the current player, then SendMessage runs onCreatePlayer synchronously with the
	/// reply. The change panel is closed if open, and after 1 s a Hold state goes back to Normal
	/// with the GUI shown.
	/// </summary>
	public virtual IEnumerator onChangePlayer (Hashtable data)
	{
		Destroy (Game.mPlayer);
		this.SendMessage ("onCreatePlayer", data);
		var change = (ChangeGui)this.GetComponent (typeof(ChangeGui));
		if (change.enabled)
			change.close ();
		

		yield return new WaitForSeconds (1f);

		if (Game.mGameState == eGameState.Hold) {	
			Game.mGameState = eGameState.Normal;
			var gui = (GameGui)this.GetComponent (typeof(GameGui));				
			gui.enabled = true;			
		}
	}
	
	/// <summary>
	/// Resets timeScale to 1 before asking the server to initialise the mission. The request
	/// carries an empty table.
	/// </summary>
	public virtual void InitGame ()
	{
		Debug.Log ("Initializing Mission");
		Time.timeScale = 1f;
		var data = new Hashtable ();
		lpPeer.OpCustom (OperationCode.MissionInit, data, true);
	}
	
	/// <summary>
	/// Only raises the state to Setup and never moves it back from a later state.
	/// </summary>
	public virtual void onInitGame (Hashtable data)
	{
		Debug.Log ("Loading data...");
		if (Game.mGameState < eGameState.Setup)
			Game.mGameState = eGameState.Setup;
	}
	
	/// <summary>
	/// The client whose UID matches turns the scene's placed actors into server actors. Every other
	/// client destroys its local copies.
	/// </summary>
	public virtual void onGameSetup (Hashtable data)
	{
		int UID = (int)data [ParameterCode.UID];
		if (UID == PlayerData.UID) 
			this.SetupActors ();
		 else 
			this.ClearActors ();
	}
	
	/// <summary>
	/// Each top-level CharacterControl is sent as an ActorCreate with its type, team (layer minus
	/// 7) and pose, then destroyed, and iActorSetup is raised. With no actors at all the state goes
	/// straight to Ready. If every actor is a child, nothing is sent and Ready is not set here.
	/// </summary>
	private void SetupActors ()
	{
		Debug.Log ("Creating Actors");
		var actors = (CharacterControl[])FindObjectsOfType (typeof(CharacterControl));
		if (actors.Length > 0) {
			var i = 0;
			var j = actors.Length;
			while (i < j) {
				if (!actors [i].isChild) {
					this.createActor (actors [i].Type, actors [i].gameObject.layer - 7, actors [i].transform.position, actors [i].transform.forward);
					Destroy (actors [i].gameObject);
					iActorSetup++;
				}
				i++;
			}
			
		} else 
			Game.setGameState (eGameState.Ready);
	}
	
	/// <summary>
	/// Destroys every CharacterControl object found, children included.
	/// </summary>
	private void ClearActors ()
	{
		var actors = (CharacterControl[])FindObjectsOfType (typeof(CharacterControl));
		var i = 0;
		var j = actors.Length;
		while (i < j) {
			Destroy (actors [i].gameObject);
			i++;
		}
	}
	
	/// <summary>
	/// Both timestamps are taken now: mGameTime drives the banner, mStateTime the music fade-in.
	/// </summary>
	public virtual void StartGame ()
	{
		Debug.Log ("Start Game");
		
		Game.mGameState = eGameState.Start;
		Game.mGameTime = Time.time;
		Game.mStateTime = Time.time;
		StartCoroutine (StartEvent ());
	}
	
	public virtual void onStartGame ()
	{
		
	}
	
	/// <summary>
	/// Complete makes any running cutscene stop at its next state check. After 1 s the result
	/// screen shows Success for result 1 and Failed for anything else, and the other panels are
	/// closed.
	/// </summary>
	public virtual IEnumerator onGameComplete (Hashtable data)
	{
		Debug.Log ("On Mission Complete:" + data [ParameterCode.Result]);
		if ((int)Game.mGameState <= (int)eGameState.AllHold) {	
			Game.mGameState = eGameState.Complete;
			int iGameResult = (int)data [ParameterCode.Result];
			yield return new WaitForSeconds (1f);
			var complete = (CompleteGui)this.GetComponent (typeof(CompleteGui));			
			complete.Init ();			
			complete.readData (data);
			if (iGameResult == 1)
				complete.displayResult (eCompleteType.Success);
			else
				complete.displayResult (eCompleteType.Failed);
			
			var gui = (GameGui)this.GetComponent (typeof(GameGui));	
			var story = (StoryGui)this.GetComponent (typeof(StoryGui));
			var change = (ChangeGui)this.GetComponent (typeof(ChangeGui));
			
			if (gui)
				gui.close ();
			if (story)
				story.close ();
			if (change)
				change.disable ();
			
		}
	}
	
	/// <summary>
	/// The next map follows the saved guild, checked in order Snow, Beach, Hill, Volcanic, Forest.
	/// Without one, a player with GID 0 goes to the outer camp and anyone else to the guild camp.
	/// After a 1 s fade it sends MissionLeave.
	/// </summary>
	public virtual IEnumerator ReturnToTown ()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		
		int iSaveGuild = PlayerData.SaveGuild;
		if (iSaveGuild == eSaveGuild.Snow)
			Game.mNextGameCode = MissionCode.SNOW_CAMP;
		else if (iSaveGuild == eSaveGuild.Beach)
			Game.mNextGameCode = MissionCode.CRYSTAL_BEACH;
		else if (iSaveGuild == eSaveGuild.Hill)
			Game.mNextGameCode = MissionCode.EXCAVATION_CAMP;
		else if (iSaveGuild == eSaveGuild.Volcanic)
			Game.mNextGameCode = MissionCode.UNDERGROUND_CAMP;
		else if (iSaveGuild == eSaveGuild.Forest)
			Game.mNextGameCode = MissionCode.FOREST_CAMP;
		else if (PlayerData.GID == 0)
			Game.mNextGameCode = MissionCode.OUTER_CAMP;
		else 
			Game.mNextGameCode = MissionCode.GUILD_CAMP;
		
		var gui = (GameGui)this.GetComponent (typeof(GameGui));	
		if (gui)
			gui.close ();
		
		this.SendMessage ("fadeOut");
		yield return new WaitForSeconds (1f);		
		LeaveGame ();
	}
	
	/// <summary>
	/// Always targets the guild camp, then fades and leaves after 1 s.
	/// </summary>
	public virtual IEnumerator ReturnToGuild ()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		Game.mNextGameCode = MissionCode.GUILD_CAMP;
		var gui = (GameGui)this.GetComponent (typeof(GameGui));	

		
		if (gui)
			gui.close ();
		this.SendMessage ("fadeOut");
		
		yield return new WaitForSeconds (1f);
		
		LeaveGame ();
	}
	
	/// <summary>
	/// Same mapping as ReturnToTown, except that with no saved guild it always picks the outer
	/// camp, whatever the GID.
	/// </summary>
	public virtual IEnumerator ReturnToCamp ()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		var iSaveGuild = PlayerData.SaveGuild;
		if (iSaveGuild == eSaveGuild.Snow)
			Game.mNextGameCode = MissionCode.SNOW_CAMP;
		else if (iSaveGuild == eSaveGuild.Beach)
			Game.mNextGameCode = MissionCode.CRYSTAL_BEACH;
		else if (iSaveGuild == eSaveGuild.Hill)
			Game.mNextGameCode = MissionCode.EXCAVATION_CAMP;
		else if (iSaveGuild == eSaveGuild.Volcanic)
			Game.mNextGameCode = MissionCode.UNDERGROUND_CAMP;
		else if (iSaveGuild == eSaveGuild.Forest)
			Game.mNextGameCode = MissionCode.FOREST_CAMP;
		else 
			Game.mNextGameCode = MissionCode.OUTER_CAMP;
		
		var gui = (GameGui)this.GetComponent (typeof(GameGui));	
		if (gui)
			gui.close ();
		this.SendMessage ("fadeOut");
		
		yield return new WaitForSeconds (1f);
		
		LeaveGame ();
	}
	
	/// <summary>
	/// Asks the server to remove this UID from the mission. onLeaveGame then continues with
	/// JoinTown.
	/// </summary>
	public virtual void LeaveGame ()
	{
		Debug.Log ("leaving guild");
		var sendData = new Hashtable ();
		sendData.Add (ParameterCode.UID, PlayerData.UID);
		PhotonClient.Connection.OpCustom (OperationCode.MissionLeave, sendData, true);
	}
	
	public virtual void onLeaveGame ()
	{
		Debug.Log ("onLeaveGame");
		JoinTown ();
	}
	
	/// <summary>
	/// Turns mNextGameCode into a map name. The guild camp uses "G" plus the guild name, and a code
	/// not listed sends no MapName at all.
	/// </summary>
	public virtual void JoinTown ()
	{
		
		Debug.Log ("Joining Town");
		var sendData = new Hashtable ();
		if (Game.mNextGameCode == MissionCode.OUTER_CAMP) 
			sendData.Add (ParameterCode.MapName, "NoGuild");			
		else if (Game.mNextGameCode == MissionCode.GUILD_CAMP)
			sendData.Add (ParameterCode.MapName, "G" + GuildData.Name);			
		else if (Game.mNextGameCode == MissionCode.SNOW_CAMP)
			sendData.Add (ParameterCode.MapName, "SnowCamp");
		else if (Game.mNextGameCode == MissionCode.CRYSTAL_BEACH)
			sendData.Add (ParameterCode.MapName, "CrystalBeach");
		else if (Game.mNextGameCode == MissionCode.EXCAVATION_CAMP)
			sendData.Add (ParameterCode.MapName, "ExcavationCamp");
		else if (Game.mNextGameCode == MissionCode.UNDERGROUND_CAMP)
			sendData.Add (ParameterCode.MapName, "UndergroundCamp");
		else if (Game.mNextGameCode == MissionCode.FOREST_CAMP)
			sendData.Add (ParameterCode.MapName, "ForestCamp");		
		else if (Game.mNextGameCode == MissionCode.NORTH_KINGDOM)
			sendData.Add (ParameterCode.MapName, "MainStreet");		
		else if (Game.mNextGameCode == MissionCode.PLAIN_SQUARE)
			sendData.Add (ParameterCode.MapName, "CentralSquare");		
		else if (Game.mNextGameCode == MissionCode.LIGHT_LIBRARY)
			sendData.Add (ParameterCode.MapName, "CityLibrary");		
		else if (Game.mNextGameCode == MissionCode.LIGHT_GARDEN)
			sendData.Add (ParameterCode.MapName, "LightPark");		
		else if (Game.mNextGameCode == MissionCode.LIGHT_BLDG)
			sendData.Add (ParameterCode.MapName, "LightPalace");		
		else if (Game.mNextGameCode == MissionCode.PLAIN_ARENA)
			sendData.Add (ParameterCode.MapName, "PlainColosseum");
		else if (Game.mNextGameCode == MissionCode.LIGHT_OPERA)
			sendData.Add (ParameterCode.MapName, "LightTheater");
		
		// The saved channel is clamped to 0–99; with no saved value it is 0.
		var iChannel = Mathf.Clamp (PlayerPrefs.GetInt ("channel", 0), 0, 99);
		sendData.Add (ParameterCode.Channel, PhotonClient.cInt16 (iChannel));		
		lpPeer.OpCustom (OperationCode.MissionJoin, sendData, true);
		
	}
	
	/// <summary>
	/// Alias, so either handler name leads to the same level load.
	/// </summary>
	public virtual void onLoadTown() { onJoinTown(); }
	public virtual void onJoinTown ()
	{
		// Stage is reset to 0 before the next level loads.
		Game.mGameStage = 0;
		Game.loadNextLevel ();
	}
	
	public virtual void Main ()
	{
	}
}

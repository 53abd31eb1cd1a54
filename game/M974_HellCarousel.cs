/*
 * Runs the client side of mission 974. Awake resets chat and loads the start banner. Start fills
 * the shared Game settings and sends the mission init request, then the server callbacks
 * onInitGame, onGameSetup, onCreateActor, onGameReadyEvent and onCreatePlayer move Game.mGameState
 * through Setup and Ready to Start. StartEvent plays a scripted camera and dialogue intro before
 * switching to Normal, where FixedUpdate adds mana and onActorDead respawns Doov actors. Event
 * -9741 triggers the one-time EndEvent dialogue, and completion, death, revive and leaving go
 * through the remaining handlers, which mostly read and write the static Game state. Requests go
 * out as Photon custom operations built from byte-keyed hashtables, with positions scaled by 50
 * and directions by 200 before PhotonClient.cInt16.
 */
using System.Collections;
using Boo.Lang.Runtime;
using ExitGames.Client.Photon;
using UnityEngine;

[System.Serializable]
public class M974_HellCarousel : MonoBehaviour
{
	/// <summary>
	/// Photon connection stored in Start. createActor, CreatePlayer, InitGame and JoinTown send
	/// through it, and FixedUpdate does nothing while it is null, so nothing runs there when Start
	/// skipped setup.
	/// </summary>
	private LitePeer peer;

	/// <summary>
	/// Camera script on this same GameObject, fetched in Start. The intro and end scenes move it
	/// between EventCamera objects and toggle it, and player creation points its target at the new
	/// player.
	/// </summary>
	private PlayerCameraControl cameraControl;

	/// <summary>
	/// Time.time after which FixedUpdate grants the next point of mana.
	/// </summary>
	private float nextManaTime;

	/// <summary>
	/// Loaded in Awake; OnGUI draws it only while it is non-null.
	/// </summary>
	private Texture startTexture;

	/// <summary>
	/// Played once when StartEvent reaches Normal, if loading it in Awake succeeded.
	/// </summary>
	private AudioClip startSound;

	/// <summary>
	/// Set to 1 on the first -9741 event, so repeated events start EndEvent only once for this
	/// component.
	/// </summary>
	private int endEventStarted;

	/// <summary>
	/// Count of Doov deaths that are neither transformed nor summoned; onActorDead stops queuing
	/// respawns once it passes 666.
	/// </summary>
	private int doovDeaths;

	/// <summary>
	/// Last actor created with type Matti, set in onCreateActor.
	/// </summary>
	public GameObject mMatti;

	/// <summary>
	/// Number of scene actors SetupActors destroyed. onCreateActor counts it down during Setup and
	/// moves the game to Ready when it reaches zero.
	/// </summary>
	private int pendingActors;

	/// <summary>
	/// Runs before Start, putting the shared state back to Init and either emptying the existing
	/// chat display or initialising chat.
	/// </summary>
	public virtual void Awake()
	{
		Game.mGameState = eGameState.Init;
		Game.mGameType = (5);
		if (Chat.Initialized)
		{
			((global::System.Collections.CollectionBase)Chat.ChatDisplay).Clear();
		}
		else
		{
			Chat.Init();
		}
		// Resources.Load returns null if the asset is missing; OnGUI and StartEvent both check for
		// that before use.
		startTexture = ((Texture)Resources.Load("GameGui/Title/start", typeof(Texture)));
		startSound = ((AudioClip)Resources.Load("Sound/GUI/missionStart", typeof(AudioClip)));
	}

	/// <summary>
	/// Sets up only when connected and the pending next game code is this mission's 974. Otherwise
	/// peer stays null, and FixedUpdate never acts.
	/// </summary>
	public virtual void Start()
	{
		if (PhotonClient.IsInitialized())
		{
			if (Game.mNextGameCode == (974))
			{
				// Game.nextGame runs before the fields below are written, so the values set here
				// are the ones that stand.
				Game.nextGame();
				Game.mGameCode = (974);
				Game.mGameType = (5);
				Game.mGameTime = (Time.time);
				Game.mGameScore = (0);
				Game.mGameMana = (0);
				// Item, mount, character change, respawn and coin permissions all come from
				// MissionData for code 974.
				Game.canUseItem = MissionData.getAllowItem(Game.mGameCode);
				Game.canUseMount = MissionData.getAllowMount(Game.mGameCode);
				Game.canChangeChar = MissionData.getAllowChange(Game.mGameCode);
				Game.canRespawn = MissionData.getAllowRespawn(Game.mGameCode);
				Game.canUseCoin = MissionData.getAllowCoin(Game.mGameCode);
				cameraControl = ((PlayerCameraControl)GetComponent(typeof(PlayerCameraControl)));
				peer = PhotonClient.Connection;
				// Cleared before InitGame, so the list only holds entries added after this mission
				// begins.
				PhotonClient.ActorNrList.Clear();
				InitGame();
			}
		}
		else
		{
			Debug.Log("Not Connected");
			Game.mGameType = (99);
		}
	}

	/// <summary>
	/// Handles each physics step by state. Any state not tested below does nothing, and nothing at
	/// all happens until Start has stored a peer.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (peer != null)
		{
			eGameState state = Game.mGameState;
			if (state == eGameState.Init)
			{
				// During Init the master volume is 0.1 × Game.volume; for example, a volume
				// setting of 5 gives 0.5.
				AudioListener.volume = 0.1f * Game.volume;
				return;
			}
			if (state == eGameState.Setup)
			{
				return;
			}
			if (state == eGameState.Ready)
			{
				return;
			}
			if (state == eGameState.Start)
			{
				// In Start the music plays only if Game.music is non-zero, and it fades in over
				// two seconds measured from mStateTime.
				if (Game.music != 0 && !audio.isPlaying)
				{
					audio.Play();
				}
				AudioSource source;
				if ((double)(Time.time - Game.mStateTime) < 2.0)
				{
					source = audio;
					// The Lerp factor is 0.5 × elapsed time, so it reaches 1 after 2 seconds. With
					// music 10, the volume is 0.5 at 1 second and 1.0 at 2 seconds, matching the
					// else branch.
					source.volume = (Mathf.Lerp(0f, 0.1f * (float)Game.music, 0.5f * (Time.time - Game.mStateTime)));
				}
				else
				{
					source = audio;
					source.volume = (0.1f * (float)Game.music);
				}
				return;
			}
			if (state == eGameState.Normal)
			{
				AudioSource normalSource = audio;
				normalSource.volume = (0.1f * (float)Game.music);
				// Grants one mana per 12 seconds of Normal play. Because nextManaTime starts at 0,
				// the first point arrives on the first Normal step, then 12 and 24 seconds later.
				if ((double)Time.time > (double)nextManaTime)
				{
					Game.mGameMana++;
					nextManaTime = (Time.time + 12f);
				}
				return;
			}
		}
	}

	public virtual void OnGUI()
	{
		// The start banner shows only during the first 2 seconds of Normal; mStateTime is set when
		// StartEvent switches the state to Normal.
		if ((Object)(object)startTexture && Game.mGameState == eGameState.Normal && (double)(Time.time - Game.mStateTime) < 2.0)
		{
			// Scales the GUI by screen height over 1024, so layout uses a virtual screen 1024
			// units tall. width is the matching virtual width in integer maths; for example,
			// 1920×1080 gives 1820.
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((float)Screen.height / 1024f, (float)Screen.height / 1024f, 1f));
			float width = (float)(1024 * Screen.width / Screen.height);
			GUI.depth = (1);
			// The banner grows from 1.0 to 1.2 times its 700×157 size over the first second and
			// then stays there. Alpha rises to 1 at one second, then PingPong brings it back to 0
			// at two seconds.
			float scale = Mathf.SmoothStep(1f, 1.2f, Time.time - Game.mStateTime);
			float alpha = Mathf.SmoothStep(0f, 1f, Mathf.PingPong(Time.time - Game.mStateTime, 1f));
			Color color = GUI.color;
			color.a = alpha;
			GUI.color = color;
			// Centred horizontally at half the virtual width and vertically at 450, because the
			// offsets are half the scaled width and height.
			GUI.DrawTexture(new Rect(0.5f * width - 350f * scale, 450f - 78f * scale, 700f * scale, 157f * scale), startTexture);
			// Sets alpha back to 1 so later GUI drawing this frame is not faded.
			float a = 1f;
			Color color2 = GUI.color;
			color2.a = a;
			GUI.color = color2;
		}
	}

	/// <summary>
	/// Server mission event handler, ignored once the numeric state passes 6. Event 9741 is
	/// accepted and dropped, and -9741 starts EndEvent at most once, guarded by endEventStarted.
	/// </summary>
	public virtual void onGameEvent(global::System.Collections.Hashtable data)
	{
		if ((int)Game.mGameState > 6)
		{
			return;
		}
		int eventCode = RuntimeServices.UnboxInt32(data[(byte)141]);
		RuntimeServices.UnboxInt32(data[(byte)145]);
		RuntimeServices.UnboxInt32(data[(byte)43]);
		if (eventCode == 9741)
		{
			return;
		}
		if (eventCode != -9741)
		{
			return;
		}
		if (endEventStarted < 1)
		{
			endEventStarted = (1);
			StartCoroutine_Auto(EndEvent());
		}
	}

	/// <summary>
	/// Intro cutscene. After each wait it rechecks that the state is still Start and stops silently
	/// if another handler has changed it.
	/// </summary>
	public virtual IEnumerator StartEvent()
	{
		Game.mGameState = eGameState.Start;
		Game.mStateTime = Time.time;
		cameraControl.alignToObject("EventCamera1");
		// blackOutTimer and blackInTimer go by SendMessage to scripts on this GameObject. The 1.5
		// second wait lets the black-out play before fading back in over 2 seconds.
		SendMessage("blackOutTimer", 0);
		yield return new WaitForSeconds(1.5f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		SendMessage("blackInTimer", 2f);
		yield return new WaitForSeconds(2f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
		float messageTime = 0f;
		// Without a StoryGui the intro stops here and the state stays Start, so Normal is not
		// reached from this coroutine.
		if (!storyGui)
		{
			yield break;
		}
		storyGui.startStoryMessage(CharacterData.current.Type, CharacterData.current.Name, eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		cameraControl.StartCoroutine_Auto(cameraControl.slerpToObject("EventCamera2", 2f));
		storyGui.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("M974_HellCarousel", 101), eTalkType.friend);
		// Each line stays up for at least 0.5 seconds, then until 3.5 seconds after it appeared or
		// a left click, whichever comes first. The first 0.5 seconds also keeps the click that
		// dismissed one line from dismissing the next.
		messageTime = Time.time + 3.5f;
		yield return new WaitForSeconds(0.5f);
		while (messageTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
		{
			yield return null;
		}
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		storyGui.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("M974_HellCarousel", 102), eTalkType.friend);
		messageTime = Time.time + 3.5f;
		yield return new WaitForSeconds(0.5f);
		while (messageTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
		{
			yield return null;
		}
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		cameraControl.StartCoroutine_Auto(cameraControl.slerpToObject("EventCamera3", 2f));
		// Matti speaks first under the name ??? and afterwards as Matti. These lines use a 3
		// second limit instead of 3.5.
		storyGui.newStoryMessage("Matti", "???", Language.getMessage("M974_HellCarousel", 103), eTalkType.enemy);
		messageTime = Time.time + 3f;
		yield return new WaitForSeconds(0.5f);
		while (messageTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
		{
			yield return null;
		}
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		storyGui.newStoryMessage("Matti", "Matti", Language.getMessage("M974_HellCarousel", 104), eTalkType.enemy);
		messageTime = Time.time + 3f;
		yield return new WaitForSeconds(0.5f);
		while (messageTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
		{
			yield return null;
		}
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		storyGui.newStoryMessage("Matti", "Matti", Language.getMessage("M974_HellCarousel", 105), eTalkType.enemy);
		messageTime = Time.time + 3f;
		yield return new WaitForSeconds(0.5f);
		while (messageTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
		{
			yield return null;
		}
		if (Game.mGameState != eGameState.Start)
		{
			yield break;
		}
		storyGui.close();
		// Hands camera control back one second before Normal begins.
		cameraControl.enabled = true;
		yield return new WaitForSeconds(1f);
		if (Game.mGameState == eGameState.Start)
		{
			GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
			gameGui.enabled = true;
			// Reaching Normal enables GameGui, lets FixedUpdate start adding mana, and resets
			// mStateTime, which starts OnGUI's two-second banner.
			Game.mGameState = eGameState.Normal;
			Game.mStateTime = Time.time;
			if (startSound)
			{
				audio.PlayOneShot(startSound);
			}
		}
	}

	/// <summary>
	/// Mid-mission Matti dialogue, which starts only from Normal. It holds play in AllHold,
	/// disables the camera script, closes GameGui and shows two lines, then returns to Normal. Like
	/// StartEvent, it gives up whenever the state leaves AllHold between steps.
	/// </summary>
	public virtual IEnumerator EndEvent()
	{
		if (Game.mGameState != eGameState.Normal)
		{
			yield break;
		}
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
		float messageTime = 0f;
		// If either GUI is missing it exits before touching the state, and endEventStarted stays
		// 1, so it is not tried again.
		if (!gameGui || !storyGui)
		{
			yield break;
		}
		Game.mGameState = eGameState.AllHold;
		cameraControl.enabled = false;
		gameGui.close();
		storyGui.startStoryMessage("Matti", "Matti", eTalkType.enemy);
		yield return new WaitForSeconds(0.5f);
		if (Game.mGameState != eGameState.AllHold)
		{
			yield break;
		}
		storyGui.newStoryMessage("Matti", "Matti", Language.getMessage("M974_HellCarousel", 201), eTalkType.enemy);
		messageTime = Time.time + 3f;
		yield return new WaitForSeconds(0.5f);
		while (messageTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
		{
			yield return null;
		}
		if (Game.mGameState != eGameState.AllHold)
		{
			yield break;
		}
		storyGui.newStoryMessage("Matti", "Matti", Language.getMessage("M974_HellCarousel", 202), eTalkType.enemy);
		messageTime = Time.time + 3f;
		yield return new WaitForSeconds(0.5f);
		while (messageTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
		{
			yield return null;
		}
		if (Game.mGameState != eGameState.AllHold)
		{
			yield break;
		}
		storyGui.close();
		gameGui.enabled = true;
		cameraControl.enabled = true;
		yield return new WaitForSeconds(1f);
		if (Game.mGameState != eGameState.AllHold)
		{
			yield break;
		}
		Game.mGameState = eGameState.Normal;
		// Mission event 9742 is sent only when the whole dialogue finished without the state
		// changing.
		Game.sendMissionEvent(9742, 1);
	}

	/// <summary>
	/// Opens the character change screen at the altar. It refuses with a game message if the player
	/// is transformed, is in an action state other than standby, run or emotion, or acted less than
	/// a second ago.
	/// </summary>
	public virtual void UseLifeAltar(int mVar)
	{
		GameObject player = Game.mPlayer;
		CharacterControl character = null;
		if ((Object)(object)player)
		{
			character = ((CharacterControl)player.GetComponent(typeof(CharacterControl)));
		}
		if ((Object)(object)character)
		{
			if (character.isTransform)
			{
				SendMessage("newGameMessage", "Cannot change while transformed");
			}
			else if (character.actionState != "standby" && character.actionState != "run" && character.actionState != "emotion")
			{
				SendMessage("newGameMessage", "Character not standby");
			}
			else if (Time.time < (float)(character.actionTime + 1f))
			{
				SendMessage("newGameMessage", "Character not action time out.");
			}
			else
			{
				GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
				ChangeGui changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
				// Acts only when ChangeGui is in Init or Disabled. In any other ChangeGui state
				// nothing happens and no message is shown.
				if ((Object)(object)changeGui && (changeGui.mState == eChangeState.Init || changeGui.mState == eChangeState.Disabled))
				{
					// Hold keeps play paused while the change screen is open; onChangePlayer later
					// moves Hold back to Normal.
					Game.mGameState = eGameState.Hold;
					gameGui.close();
					((Behaviour)changeGui).enabled = (true);
					GameObject altar = GameObject.Find("LifeAltar");
					if ((Object)(object)altar && (Object)(object)player)
					{
						Debug.Log("UseLifeAltar");
						// Turns the player to face the LifeAltar object when both exist.
						player.SendMessage("turnToPos", altar.transform.position);
					}
				}
			}
		}
	}

	/// <summary>
	/// Places the local player when the server reports ready. It uses the StartPoint and
	/// StartCamera objects numbered by the player's slot, and CreatePlayer requests the character
	/// on team 1.
	/// </summary>
	public virtual void onGameReadyEvent(global::System.Collections.Hashtable data)
	{
		Debug.Log("Game Ready");
		Game.mGameState = eGameState.Ready;
		int playerSlot = Game.getPlayerSlot(PlayerData.UID);
		GameObject startPoint = null;
		GameObject startCamera = null;
		// Slots 1 to 12 pick the numbered point and camera, so slot 3 gives StartPoint3 and
		// StartCamera3. Any other slot falls back to StartPoint1 with no camera move.
		if (playerSlot >= 1 && playerSlot <= 12)
		{
			startPoint = GameObject.Find(RuntimeServices.op_Addition("StartPoint", playerSlot));
			startCamera = GameObject.Find(RuntimeServices.op_Addition("StartCamera", playerSlot));
		}
		else
		{
			startPoint = GameObject.Find("StartPoint1");
		}
		if ((Object)(object)startPoint)
		{
			Vector3 spawnPos = Math.getSpawnPos(startPoint.transform.position);
			// A zero result from Math.getSpawnPos is treated as no usable position, and the start
			// point's own position is used instead.
			if (spawnPos != Vector3.zero)
			{
				CreatePlayer(CharacterData.current.CID, 1, spawnPos, startPoint.transform.forward);
			}
			else
			{
				CreatePlayer(CharacterData.current.CID, 1, startPoint.transform.position, startPoint.transform.forward);
			}
		}
		if ((Object)(object)startCamera)
		{
			transform.position = (startCamera.transform.position);
			transform.rotation = (startCamera.transform.rotation);
		}
	}

	/// <summary>
	/// Looks up SpawnPoint followed by the id, such as SpawnPoint4, and sends a create request from
	/// its position and facing. A missing point only logs an error.
	/// </summary>
	public virtual void spawnActor(string nType, int nTeam, int nSpawnID)
	{
		GameObject spawnPoint = GameObject.Find(RuntimeServices.op_Addition("SpawnPoint", nSpawnID));
		if ((Object)(object)spawnPoint)
		{
			createActor(nType, nTeam, spawnPoint.transform.position, spawnPoint.transform.forward);
		}
		else
		{
			Debug.LogError(RuntimeServices.op_Addition("Mission SpawnPoint", nSpawnID));
		}
	}

	/// <summary>
	/// Requests an actor owned by this player; nothing is sent once the numeric state passes 6.
	/// Positions are multiplied by 50 and rounded, so x 12.345 becomes 617. Direction components
	/// are multiplied by 200, so 0.5 becomes 100.
	/// </summary>
	private void createActor(string nType, int nTeam, Vector3 nPos, Vector3 nDir)
	{
		if ((int)Game.mGameState <= 6)
		{
			global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
			hashtable.Add((byte)43, (object)PlayerData.UID);
			hashtable.Add((byte)73, (object)nType);
			hashtable.Add((byte)75, (object)PhotonClient.cInt16(nTeam));
			hashtable.Add((byte)122, (object)PhotonClient.cInt16(Mathf.RoundToInt(nPos.x * 50f)));
			hashtable.Add((byte)123, (object)PhotonClient.cInt16(Mathf.RoundToInt(nPos.y * 50f)));
			hashtable.Add((byte)124, (object)PhotonClient.cInt16(Mathf.RoundToInt(nPos.z * 50f)));
			hashtable.Add((byte)126, (object)PhotonClient.cInt16(Mathf.RoundToInt(nDir.x * 200f)));
			hashtable.Add((byte)127, (object)PhotonClient.cInt16(Mathf.RoundToInt(nDir.y * 200f)));
			hashtable.Add((byte)128, (object)PhotonClient.cInt16(Mathf.RoundToInt(nDir.z * 200f)));
			((PhotonPeer)peer).OpCustom((byte)63, hashtable, true);
		}
	}

	/// <summary>
	/// Builds the actor from server data and remembers it if its type is Matti. In Setup each
	/// creation counts pendingActors down, and the last one sets Ready. At numeric state 4 or
	/// above, but not in Setup, the new actor gets special effect 1.
	/// </summary>
	public virtual void onCreateActor(global::System.Collections.Hashtable data)
	{
		if ((int)Game.mGameState <= 6)
		{
			GameObject actor = Game.createActor(data);
			if ((Object)(object)actor && RuntimeServices.EqualityOperator(data[(byte)73], "Matti"))
			{
				mMatti = actor;
			}
			if (Game.mGameState == eGameState.Setup)
			{
				if (pendingActors > 0)
				{
					pendingActors--;
					if (pendingActors == 0)
					{
						Game.setGameState(eGameState.Ready);
					}
				}
			}
			else if ((int)Game.mGameState >= 4)
			{
				actor.SendMessage("createSpecialEffect", 1);
			}
		}
	}

	public virtual void onActorKo(GameObject nActor)
	{
	}

	/// <summary>
	/// Ignores transformed and summoned characters. A Matti death sends mission event 9741. A Doov
	/// death is counted, and for the first 666 deaths a new Doov on team 8 is requested 6 seconds
	/// later at a random SpawnPoint1 to SpawnPoint7.
	/// </summary>
	public virtual IEnumerator onActorDead(GameObject nActor)
	{
		if ((int)Game.mGameState > 6)
		{
			yield break;
		}
		CharacterControl character = (CharacterControl)nActor.GetComponent(typeof(CharacterControl));
		if (!character || character.isTransform || character.isSummon)
		{
			yield break;
		}
		string type = character.Type;
		if (type == "Matti")
		{
			Game.sendMissionEvent(9741, 1);
			yield break;
		}
		if (type != "Doov")
		{
			yield break;
		}
		doovDeaths = doovDeaths + 1;
		if (doovDeaths > 666)
		{
			yield break;
		}
		yield return new WaitForSeconds(6f);
		// Rechecks the state after the wait, so no respawn is requested once the state has moved
		// past 6.
		if ((int)Game.mGameState > 6)
		{
			yield break;
		}
		spawnActor("Doov", 8, Random.Range(1, 8));
	}

	/// <summary>
	/// Uses the same scaled position and direction encoding as createActor, but keyed by character
	/// id and sent as operation 61, with no owner UID and no state check.
	/// </summary>
	public virtual void CreatePlayer(int CID, int team, Vector3 pos, Vector3 dir)
	{
		global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
		hashtable.Add((byte)71, (object)CID);
		hashtable.Add((byte)75, (object)PhotonClient.cInt16(team));
		hashtable.Add((byte)122, (object)PhotonClient.cInt16(Mathf.RoundToInt(pos.x * 50f)));
		hashtable.Add((byte)123, (object)PhotonClient.cInt16(Mathf.RoundToInt(pos.y * 50f)));
		hashtable.Add((byte)124, (object)PhotonClient.cInt16(Mathf.RoundToInt(pos.z * 50f)));
		hashtable.Add((byte)126, (object)PhotonClient.cInt16(Mathf.RoundToInt(dir.x * 200f)));
		hashtable.Add((byte)127, (object)PhotonClient.cInt16(Mathf.RoundToInt(dir.y * 200f)));
		hashtable.Add((byte)128, (object)PhotonClient.cInt16(Mathf.RoundToInt(dir.z * 200f)));
		((PhotonPeer)peer).OpCustom((byte)61, hashtable, true);
	}

	/// <summary>
	/// Points the camera at the new player. StartGame runs only while the numeric state is below 3,
	/// so later creations, such as the one onChangePlayer triggers, don't replay the intro.
	/// </summary>
	public virtual void onCreatePlayer(global::System.Collections.Hashtable data)
	{
		GameObject player = Game.createPlayer(data);
		if ((Object)(object)player)
		{
			cameraControl.target = (player);
			if ((int)Game.mGameState < 3)
			{
				StartGame();
			}
		}
	}

	/// <summary>
	/// Rebuilds the team bar each time a peer is added.
	/// </summary>
	public virtual void onCreatePeer(global::System.Collections.Hashtable data)
	{
		Game.createPeer(data);
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		gameGui.ResetTeamBar();
	}

	/// <summary>
	/// Two seconds after death, if play was Normal or Hold, moves to Hold, closes the story and
	/// change screens, and shows the dead menu, enabling GameGui first if it was off.
	/// </summary>
	public virtual IEnumerator onDeadPlayer()
	{
		Debug.Log("On Dead Player");
		yield return new WaitForSeconds(2f);
		if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
		{
			Game.mGameState = eGameState.Hold;
			StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
			if (storyGui)
			{
				storyGui.close();
			}
			ChangeGui changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
			if (changeGui)
			{
				changeGui.close();
			}
			GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
			if (gameGui)
			{
				if (!gameGui.enabled)
				{
					gameGui.enabled = true;
				}
				gameGui.openDeadMenu();
			}
		}
	}

	/// <summary>
	/// Always reattaches and enables the camera. Only Normal or Hold is returned to Normal with the
	/// dead menu closed; any other state, such as Start, is left alone.
	/// </summary>
	public virtual void onRevivePlayer()
	{
		Debug.Log("On Revive Player");
		cameraControl.target = (Game.mPlayer);
		((Behaviour)cameraControl).enabled = (true);
		if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
		{
			Game.mGameState = eGameState.Normal;
			GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
			if ((Object)(object)gameGui)
			{
				((Behaviour)gameGui).enabled = (true);
				gameGui.closeDeadMenu();
			}
		}
	}

	public virtual void onPlayerRelease(GameObject mPlayer)
	{
		Debug.Log("On Release Spirit");
		// Counts one withdrawal for this mission, indexed by mission number minus one, so mission
		// 5 increments element 4, then leaves through ReturnToTown.
		PlayerData.MissionWithdraw[MissionData.getMissionNumber(Game.mGameCode) - 1]++;
		StartCoroutine_Auto(ReturnToTown());
	}

	public virtual void onDestroyPlayer(global::System.Collections.Hashtable data)
	{
		// Only the local player's destruction, matched by UID under key 81, ends the game here.
		if (RuntimeServices.EqualityOperator(data[(byte)81], PlayerData.UID))
		{
			Game.mGameState = eGameState.Ended;
		}
	}

	/// <summary>
	/// Asks the server to swap the local character for nCID at the same place and facing. The team
	/// is the player's layer minus 7, so layer 8 gives team 1, the same mapping SetupActors uses.
	/// </summary>
	public virtual void ChangePlayer(int nCID)
	{
		int team = Game.mPlayer.layer - 7;
		Vector3 position = Game.mPlayer.transform.position;
		Vector3 forward = Game.mPlayer.transform.forward;
		global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
		hashtable.Add((byte)43, (object)PlayerData.UID);
		hashtable.Add((byte)71, (object)nCID);
		hashtable.Add((byte)75, (object)PhotonClient.cInt16(team));
		hashtable.Add((byte)122, (object)PhotonClient.cInt16(Mathf.RoundToInt(position.x * 50f)));
		hashtable.Add((byte)123, (object)PhotonClient.cInt16(Mathf.RoundToInt(position.y * 50f)));
		hashtable.Add((byte)124, (object)PhotonClient.cInt16(Mathf.RoundToInt(position.z * 50f)));
		hashtable.Add((byte)126, (object)PhotonClient.cInt16(Mathf.RoundToInt(forward.x * 200f)));
		hashtable.Add((byte)127, (object)PhotonClient.cInt16(Mathf.RoundToInt(forward.y * 200f)));
		hashtable.Add((byte)128, (object)PhotonClient.cInt16(Mathf.RoundToInt(forward.z * 200f)));
		((PhotonPeer)PhotonClient.Connection).OpCustom((byte)65, hashtable, true);
	}

	/// <summary>
	/// Destroys the old player, reuses onCreatePlayer to build and follow the new one, and closes
	/// the change screen. One second later it returns Hold to Normal with GameGui enabled.
	/// </summary>
	public virtual IEnumerator onChangePlayer(global::System.Collections.Hashtable data)
	{
		Object.Destroy(Game.mPlayer);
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

	/// <summary>
	/// Resets the time scale, removes one k_dun6 from the current character's inventory, and sends
	/// operation 52 with an empty table.
	/// </summary>
	public virtual void InitGame()
	{
		Debug.Log("Initializing Mission");
		Time.timeScale = 1f;
		CharacterData.current.removeInventory("k_dun6", 1);
		global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
		((PhotonPeer)peer).OpCustom((byte)52, hashtable, true);
	}

	public virtual void onInitGame(global::System.Collections.Hashtable data)
	{
		Debug.Log("Loading data...");
		// Advances only from a state below 1, so a repeated message does not rewind a game that is
		// already further along.
		if ((int)Game.mGameState < 1)
		{
			Game.mGameState = eGameState.Setup;
		}
	}

	/// <summary>
	/// If key 43 matches this player's UID, the scene actors are recreated through the server;
	/// otherwise the local copies are only deleted.
	/// </summary>
	public virtual void onGameSetup(global::System.Collections.Hashtable data)
	{
		int uid = RuntimeServices.UnboxInt32(data[(byte)43]);
		if (uid == PlayerData.UID)
		{
			SetupActors();
		}
		else
		{
			ClearActors();
		}
	}

	/// <summary>
	/// Destroys every scene CharacterControl and counts each one in pendingActors. Matti and Doov
	/// actors are requested again with their position, facing and layer-derived team. With no
	/// actors at all, the game goes straight to Ready.
	/// </summary>
	private void SetupActors()
	{
		Debug.Log("Creating Actors");
		CharacterControl[] actors = (CharacterControl[])Object.FindObjectsOfType(typeof(CharacterControl));
		if (actors.Length > 0)
		{
			foreach (CharacterControl actor in actors)
			{
				string type = actor.Type;
				if (type == "Matti")
				{
					createActor(actor.Type, actor.gameObject.layer - 7, actor.transform.position, actor.transform.forward);
				}
				else if (type == "Doov")
				{
					createActor(actor.Type, actor.gameObject.layer - 7, actor.transform.position, actor.transform.forward);
				}
				Object.Destroy(actor.gameObject);
				pendingActors++;
			}
		}
		else
		{
			Game.setGameState(eGameState.Ready);
		}
	}

	private void ClearActors()
	{
		CharacterControl[] actors = (CharacterControl[])Object.FindObjectsOfType(typeof(CharacterControl));
		foreach (CharacterControl actor in actors)
		{
			Object.Destroy(actor.gameObject);
		}
	}

	/// <summary>
	/// Sets Start and both time stamps before launching StartEvent, whose checks expect Start to be
	/// already set.
	/// </summary>
	public virtual void StartGame()
	{
		Debug.Log("Start Game");
		Game.mGameState = eGameState.Start;
		Game.mGameTime = (Time.time);
		Game.mStateTime = (Time.time);
		StartCoroutine_Auto(StartEvent());
	}

	public virtual void onStartGame()
	{
	}

	/// <summary>
	/// Ignored past numeric state 6. Otherwise it sets Complete, waits one second, then shows
	/// success when key 31 is 1 and failure for any other value, and closes the play GUIs.
	/// </summary>
	public virtual IEnumerator onGameComplete(global::System.Collections.Hashtable data)
	{
		Debug.Log(RuntimeServices.op_Addition("On Mission Complete:", data[(byte)31]));
		if ((int)Game.mGameState > 6)
		{
			yield break;
		}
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
		if (gameGui)
		{
			gameGui.close();
		}
		if (storyGui)
		{
			storyGui.close();
		}
		if (changeGui)
		{
			changeGui.disable();
		}
	}

	/// <summary>
	/// Picks the destination from SaveGuild: values 1 to 5 map to codes 32 to 36, otherwise 30 when
	/// GID is 0 and 31 when it is not. JoinTown, called from onLeaveGame, turns the code into a
	/// name; for example, SaveGuild 3 gives 34 and ExcavationCamp.
	/// </summary>
	public virtual IEnumerator ReturnToTown()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		int saveGuild = PlayerData.SaveGuild;
		if (saveGuild == 1)
		{
			Game.mNextGameCode = (32);
		}
		else if (saveGuild == 2)
		{
			Game.mNextGameCode = (33);
		}
		else if (saveGuild == 3)
		{
			Game.mNextGameCode = (34);
		}
		else if (saveGuild == 4)
		{
			Game.mNextGameCode = (35);
		}
		else if (saveGuild == 5)
		{
			Game.mNextGameCode = (36);
		}
		else if (PlayerData.GID == 0)
		{
			Game.mNextGameCode = (30);
		}
		else
		{
			Game.mNextGameCode = (31);
		}
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		SendMessage("fadeOut");
		// The one second wait lets fadeOut play before the leave request goes out.
		yield return new WaitForSeconds(1f);
		LeaveGame();
	}

	/// <summary>
	/// Same exit sequence as ReturnToTown, with code 31 fixed.
	/// </summary>
	public virtual IEnumerator ReturnToGuild()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		Game.mNextGameCode = (31);
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		SendMessage("fadeOut");
		yield return new WaitForSeconds(1f);
		LeaveGame();
	}

	/// <summary>
	/// Same exit sequence, with code 35 fixed, which JoinTown maps to UndergroundCamp.
	/// </summary>
	public virtual IEnumerator ReturnToCamp()
	{
		Game.mGameState = eGameState.Ended;
		Game.mStateTime = Time.time;
		Game.mNextGameCode = (35);
		GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		SendMessage("fadeOut");
		yield return new WaitForSeconds(1f);
		LeaveGame();
	}

	/// <summary>
	/// Sends the leave request with this player's UID over PhotonClient.Connection rather than the
	/// stored peer.
	/// </summary>
	public virtual void LeaveGame()
	{
		Debug.Log("leaving guild");
		global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
		hashtable.Add((byte)43, (object)PlayerData.UID);
		((PhotonPeer)PhotonClient.Connection).OpCustom((byte)54, hashtable, true);
	}

	public virtual void onLeaveGame()
	{
		Debug.Log("onLeaveGame");
		JoinTown();
	}

	/// <summary>
	/// Turns mNextGameCode into the town name under key 47, with 31 giving G followed by the guild
	/// name; codes with no entry send no name. The channel comes from the saved channel preference
	/// clamped to 0 to 99, so 150 becomes 99.
	/// </summary>
	public virtual void JoinTown()
	{
		Debug.Log("Joining Town");
		global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
		if (Game.mNextGameCode == (30))
		{
			hashtable.Add((byte)47, (object)"NoGuild");
		}
		else if (Game.mNextGameCode == 31)
		{
			hashtable.Add((byte)47, RuntimeServices.op_Addition("G", GuildData.Name));
		}
		else if (Game.mNextGameCode == 32)
		{
			hashtable.Add((byte)47, (object)"SnowCamp");
		}
		else if (Game.mNextGameCode == 33)
		{
			hashtable.Add((byte)47, (object)"CrystalBeach");
		}
		else if (Game.mNextGameCode == 34)
		{
			hashtable.Add((byte)47, (object)"ExcavationCamp");
		}
		else if (Game.mNextGameCode == 35)
		{
			hashtable.Add((byte)47, (object)"UndergroundCamp");
		}
		else if (Game.mNextGameCode == 36)
		{
			hashtable.Add((byte)47, (object)"ForestCamp");
		}
		else if (Game.mNextGameCode == 51)
		{
			hashtable.Add((byte)47, (object)"MainStreet");
		}
		else if (Game.mNextGameCode == 52)
		{
			hashtable.Add((byte)47, (object)"CentralSquare");
		}
		else if (Game.mNextGameCode == 53)
		{
			hashtable.Add((byte)47, (object)"CityLibrary");
		}
		else if (Game.mNextGameCode == 54)
		{
			hashtable.Add((byte)47, (object)"LightPark");
		}
		else if (Game.mNextGameCode == 55)
		{
			hashtable.Add((byte)47, (object)"LightPalace");
		}
		else if (Game.mNextGameCode == 56)
		{
			hashtable.Add((byte)47, (object)"PlainColosseum");
		}
		else if (Game.mNextGameCode == 57)
		{
			hashtable.Add((byte)47, (object)"LightTheater");
		}
		hashtable.Add((byte)21, PhotonClient.cInt16(Mathf.Clamp(PlayerPrefs.GetInt("channel", 0), 0, 99)));
		((PhotonPeer)peer).OpCustom((byte)42, hashtable, true);
	}

	/// <summary>
	/// Both town callbacks reset the stage to 0 and load the next level.
	/// </summary>
	public virtual void onLoadTown() { onJoinTown(); }
	public virtual void onJoinTown()
	{
		Game.mGameStage = (0);
		Game.loadNextLevel();
	}
}

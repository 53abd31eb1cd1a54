/*
 * Runs the client side of one forest mission stage over a Photon connection. Start asks the server
 * to set up the mission, and the server's replies move the state through Setup, Ready and Normal.
 * Along the way onGameSetup rebuilds the scene's enemies as networked actors and onCreatePlayer
 * spawns the local player. During play, kills and pillar activations go out as mission events and
 * come back through onGameEvent, where shared counters decide respawns, pillar effects and the
 * move to the next stage. Leaving, releasing or finishing stores a destination code in
 * Game.mNextGameCode, asks the server to leave, and then joins the matching town room.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class M921_AncientForest2 : MonoBehaviour
{
    /// <summary>
    /// Set in Start; it stays null when there is no connection, which keeps FixedUpdate idle.
    /// </summary>
    private ExitGames.Client.Photon.LitePeer litePeer_0;
    private PlayerCameraControl playerCameraControl_0;
    /// <summary>
    /// Time when the next mana point is granted; because it starts at zero, the first Normal tick
    /// grants one at once.
    /// </summary>
    private float float_0;
    /// <summary>
    /// Exit progress: 0 means nothing sent, 1 means onForestExit sent the exit event, 2 means the
    /// event came back and the next level is loading; it only moves forward.
    /// </summary>
    private int int_0;
    /// <summary>
    /// Number of pillars activated, shown as the numerator of the "/2" message.
    /// </summary>
    private int int_1;
    /// <summary>
    /// Counts every mushroom kill event, including other players' kills; respawning stops once it
    /// reaches 20.
    /// </summary>
    private int int_2;
    /// <summary>
    /// Counts ForestBug kill events the same way, with the same limit of 20.
    /// </summary>
    private int int_3;
    /// <summary>
    /// Activation flags for the two pillars, indexed by pillar ID minus one; allocated in InitGame
    /// and reset in StartGame.
    /// </summary>
    private int[] int_4;
    public GameObject manaPillarEffect;
    /// <summary>
    /// Scene actors destroyed by SetupActors whose replacements are still awaited; onCreateActor
    /// counts it down to reach Ready.
    /// </summary>
    private int int_5;

    public M921_AncientForest2()
    {
    }

    public virtual void Awake()
    {
        // Puts the mission in Init before any network traffic, so FixedUpdate only sets the
        // listener volume until the setup replies arrive.
        Game.mGameState = eGameState.Init;
        Game.mGameType = 5;
        // An existing chat keeps its setup and only has its display cleared; otherwise it is
        // created here.
        if (Chat.Initialized)
        {
            Chat.ChatDisplay.Clear();
        }
        else
        {
            Chat.Init();
        }
    }

    public virtual void Start()
    {
        // Without a connection InitGame is never sent and litePeer_0 stays null, so the scene sits
        // idle with game type 99.
        if (PhotonClient.IsInitialized())
        {
            Game.nextGame();
            Game.mGameCode = 921;
            Game.mGameType = 5;
            Game.mStateTime = Time.time;
            // Item and mount permissions are looked up by mission code, so these lines must come
            // after the mGameCode assignment.
            Game.canUseItem = MissionData.getAllowItem(Game.mGameCode);
            Game.canUseMount = MissionData.getAllowMount(Game.mGameCode);
            playerCameraControl_0 = GetComponent(typeof(PlayerCameraControl)) as PlayerCameraControl;
            litePeer_0 = PhotonClient.Connection;
            // Clears actor numbers left from the previous room before the setup request goes out.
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
            // Only Init and Normal do work here; every other state falls into the empty group.
            switch (Game.mGameState)
            {
                case eGameState.Init:
                    AudioListener.volume = 0.1f * Game.volume;
                    break;
                case eGameState.Setup:
                case eGameState.Ready:
                case eGameState.Start:
                case eGameState.Hold:
                case eGameState.AllHold:
                case eGameState.Ended:
                    break;
                case eGameState.Normal:
                    // Grants one mana every 12 seconds; for example, a grant at 30.0 schedules the
                    // next one at 42.0.
                    if (Time.time > float_0)
                    {
                        Game.mGameMana++;
                        this.float_0 = Time.time + 12f;
                    }
                    if ((Game.music != 0) && (!audio.isPlaying))
                    {
                        audio.Play();
                    }
                    // Fades the music in over the first 2 seconds after Game.mStateTime. With
                    // Game.music at 5 the target is 0.5; one second in, the lerp factor is 0.5,
                    // which gives 0.25.
                    if ((Time.time - Game.mStateTime) < 2f)
                    {
                        audio.volume = Mathf.Lerp(0f, 0.1f * Game.music, 0.5f * (Time.time - Game.mStateTime));
                    }
                    else
                    {
                        audio.volume = Mathf.Clamp01(0.1f * Game.music);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Starts the handler coroutine itself and gives the caller an empty enumerator. onGameComplete
    /// differs: it returns its generator for the caller to run.
    /// </summary>
    public virtual IEnumerator onGameEvent(Hashtable data)
    {
        var generator = this.onGameEvent_Coroutine_(data);
        StartCoroutine(generator);
        return new ArrayList().GetEnumerator();
    }

    private IEnumerator onGameEvent_Coroutine_(Hashtable data)
    {
        // Events are dropped once the state is ordered after AllHold in eGameState.
        // Convert.ToInt32 turns a missing key into 0.
        if (!(Game.mGameState > eGameState.AllHold))
        {
            int num = Convert.ToInt32(data[(byte)0x8d]);
            int num2 = Convert.ToInt32(data[(byte)0x91]);
            int num3 = Convert.ToInt32(data[(byte)0x2b]);
            switch (num)
            {
                // Exit confirmation: it acts only on value 2 and only once, because int_0 becomes
                // 2 before the wait. It holds all input, saves, fades out and loads the next
                // forest stage after one second.
                case -9211:
                    if ((num2 == 2) && (this.int_0 < 2))
                    {
                        this.int_0 = 2;
                        Game.mGameState = eGameState.AllHold;
                        GameGui gui1 = (GameGui)base.GetComponent(typeof(GameGui));
                        gui1.close();
                        Game.savePlayer();
                        base.SendMessage("fadeOut");
                        yield return new WaitForSeconds(1f);
                        Application.LoadLevel("M921_AncientForest3");
                    }
                    break;

                // Pillar activation from the server. num2 is the 1-based pillar ID, so IDs 1 and 2
                // map to slots 0 and 1; a repeat only shows a message and is not counted again.
                case 9212:
                    if (this.int_4[num2 - 1] > 0)
                    {
                        base.SendMessage("newGameMessage", "This ManaPillar has already been activated!");
                    }
                    else
                    {
                        this.int_4[num2 - 1] = 1;
                        this.int_1++;
                        this.ActivateManaPillar(num2);
                        base.SendMessage("newGameMessage", "ManaPillar activated :" + this.int_1 + "/2");
                    }
                    break;

                // Every mushroom kill event is counted, but only the client whose UID came with
                // the event spawns a replacement. Range(0,3) picks a type from 0 to 2, and
                // Range(1,7) picks spawn point 1 to 6, all on team 5.
                case 9213:
                    this.int_2++;
                    if ((this.int_2 < 20) && (num3 == PlayerData.UID))
                    {
                        int num4 = UnityEngine.Random.Range(0, 3);
                        if (num4 == 0)
                        {
                            this.createRandomSpawn("Fungon", 5, UnityEngine.Random.Range(1, 7));
                        }
                        else if (num4 == 1)
                        {
                            this.createRandomSpawn("Fungko", 5, UnityEngine.Random.Range(1, 7));
                        }
                        else if (num4 == 2)
                        {
                            this.createRandomSpawn("Funga", 5, UnityEngine.Random.Range(1, 7));
                        }
                    }
                    break;

                // Same rule for ForestBug kills, using team 6 and spawn points 7 to 9.
                case 9214:
                    this.int_3++;
                    if ((this.int_3 < 20) && (num3 == PlayerData.UID))
                    {
                        this.createRandomSpawn("ForestBug", 6, UnityEngine.Random.Range(7, 10));
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Places a networked actor near the named spawn point; if the point is missing, nothing
    /// spawns. A zero vector from getRandomSpawnPos counts as no position found, so the actor uses
    /// the spawn point itself.
    /// </summary>
    public virtual void createRandomSpawn(string nType, int nTeam, int nNum)
    {
        GameObject obj2 = GameObject.Find("SpawnPoint" + nNum);
        if (obj2)
        {
            Vector3 randomSpawnPos = Math.getRandomSpawnPos(obj2.transform.position, 2);
            if (randomSpawnPos != Vector3.zero)
            {
                createActor(nType, nTeam, randomSpawnPos, obj2.transform.forward);
            }
            else
            {
                createActor(nType, nTeam, obj2.transform.position, obj2.transform.forward);
            }
        }
    }

    /// <summary>
    /// Returns the generator without starting it, so the caller must run it as a coroutine.
    /// </summary>
    public virtual IEnumerator onGameComplete(Hashtable data)
    {
        var generator = this.onGameComplete_Coroutine_(data);
        return generator;
    }

    private IEnumerator onGameComplete_Coroutine_(Hashtable data)
    {
        Debug.Log("On Mission Complete:" + data[(byte)0x1f]);
        // Only the first completion is handled, because the state becomes Complete before the
        // one-second wait. A result of 1 means success and any other value means failure.
        if (Game.mGameState <= eGameState.AllHold)
        {
            Game.mGameState = eGameState.Complete;
            int num = Convert.ToInt32(data[(byte)0x1f]);
            yield return new WaitForSeconds(1f);
            CompleteGui gui1 = (CompleteGui)base.GetComponent(typeof(CompleteGui));
            gui1.Init();
            gui1.readData(data);
            if (num == 1)
            {
                gui1.displayResult(eCompleteType.Success);
            }
            else
            {
                gui1.displayResult(eCompleteType.Failed);
            }
            GameGui gui2 = (GameGui)base.GetComponent(typeof(GameGui));
            StoryGui gui3 = (StoryGui)base.GetComponent(typeof(StoryGui));
            if (gui2)
            {
                gui2.close();
            }
            if (gui3)
            {
                gui3.close();
            }
        }
    }

    /// <summary>
    /// First step of the exit handshake: it sends event 9211 with value 2 once, and the stage
    /// changes only when that event comes back through onGameEvent.
    /// </summary>
    public virtual void onForestExit()
    {
        if (this.int_0 < 1)
        {
            this.int_0 = 1;
            Game.sendMissionEvent(9211, 2);
        }
    }

    /// <summary>
    /// Local pillar request. It requires the player to be in standby, run or emotion and rejects a
    /// pillar that is already active. Otherwise it turns the player toward ManaPillar plus the ID
    /// and sends activateIcon to the player object.
    /// </summary>
    public virtual void UseManaPillar(int nID)
    {
        Debug.Log("UseManaPillar");
        // nID is 1-based, so Length >= nID lets IDs 1 and 2 through for the two-slot array.
        if (Game.mPlayer && (int_4 != null) && (int_4.Length >= nID))
        {
            CharacterControl control = Game.mPlayer.GetComponent(typeof(CharacterControl)) as CharacterControl;
            if ((control && (control.actionState == "standby")) || ((control.actionState == "run") || (control.actionState == "emotion")))
            {
                if (this.int_4[nID - 1] > 0)
                {
                    base.SendMessage("newGameMessage", "This ManaPillar has already been activated!");
                }
                else
                {
                    GameObject obj2 = GameObject.Find("ManaPillar" + nID);
                    if (obj2)
                    {
                        Game.mPlayer.SendMessage("turnToPos", obj2.transform.position);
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

    /// <summary>
    /// Checks the flag again before sending event 9212. The flag itself is set only when the event
    /// returns through onGameEvent, which also rejects duplicates.
    /// </summary>
    public virtual void ActivateIcon(int nID)
    {
        if ((int_4 != null) && (int_4.Length >= nID))
        {
            if (int_4[nID - 1] > 0)
            {
                base.SendMessage("newGameMessage", "This ManaPillar has already been activated!");
            }
            else
            {
                Game.sendMissionEvent(9212, nID);
            }
        }
    }

    /// <summary>
    /// Visual only: spawns the effect at the pillar's position and rotation, and does nothing if
    /// the pillar or the effect prefab is missing.
    /// </summary>
    public virtual void ActivateManaPillar(int nID)
    {
        GameObject obj2 = GameObject.Find("ManaPillar" + nID);
        if (obj2 && manaPillarEffect)
        {
            UnityEngine.Object.Instantiate(manaPillarEffect, obj2.transform.position, obj2.transform.rotation);
        }
    }

    /// <summary>
    /// Allocates the pillar flags before sending custom operation 0x34 with no parameters, so
    /// pillar checks work before StartGame runs.
    /// </summary>
    public virtual void InitGame()
    {
        Debug.Log("Initializing Mission");
        this.int_4 = new int[2];
        Hashtable parameters = new Hashtable();
        this.litePeer_0.OpCustom(0x34, parameters, true);
    }

    /// <summary>
    /// Moves Init forward to Setup but never moves a later state backward.
    /// </summary>
    public virtual void onInitGame(Hashtable data)
    {
        Debug.Log("Loading data...");
        if (Game.mGameState < eGameState.Setup)
        {
            Game.mGameState = eGameState.Setup;
        }
    }

    /// <summary>
    /// The client whose UID matches rebuilds the scene's enemies as networked actors; every other
    /// client just deletes its local copies.
    /// </summary>
    public virtual void onGameSetup(Hashtable data)
    {
        int num = Convert.ToInt32(data[(byte)0x2b]);
        if (num == PlayerData.UID)
        {
            this.SetupActors();
        }
        else
        {
            this.ClearActors();
        }
    }

    /// <summary>
    /// Every CharacterControl in the scene is destroyed and counted in int_5. The four forest types
    /// are first requested again from the server with team equal to layer minus 7, so layer 12
    /// gives team 5. If the scene has none, the game goes straight to Ready.
    /// </summary>
    private void SetupActors()
    {
        Debug.Log("Creating Actors");
        CharacterControl[] controlArray = UnityEngine.Object.FindObjectsOfType(typeof(CharacterControl)) as CharacterControl[];
        if (controlArray.Length > 0)
        {
            foreach (CharacterControl control in controlArray)
            {
                string type = control.Type;
                if ((type == "Fungon") || ((type == "Fungko") || ((type == "Funga") || (type == "ForestBug"))))
                {
                    this.createActor(control.Type, control.gameObject.layer - 7, control.transform.position, control.transform.forward);
                }
                Destroy(control.gameObject);
                int_5++;
            }
        }
        else
        {
            Game.setGameState(eGameState.Ready);
        }
    }

    /// <summary>
    /// Removes every scene CharacterControl so that only actors created through the server remain.
    /// </summary>
    private void ClearActors()
    {
        CharacterControl[] controlArray = UnityEngine.Object.FindObjectsOfType(typeof(CharacterControl)) as CharacterControl[];
        foreach (CharacterControl control in controlArray)
        {
            Destroy(control.gameObject);
        }
    }

    /// <summary>
    /// Packs the actor into custom operation 0x3f as 16-bit values: position times 50 and direction
    /// times 200, rounded. For example, x = 1.234 becomes 62 and a direction component of 0.707
    /// becomes 141. Scaled values have to fit in 16 bits, which limits positions to about ±655
    /// units.
    /// </summary>
    private void createActor(string nType, int nTeam, Vector3 nPos, Vector3 nDir)
    {
        Hashtable hashtable = new Hashtable();
        hashtable.Add((byte)0x2b, PlayerData.UID);
        hashtable.Add((byte)0x49, nType);
        hashtable.Add((byte)0x4b, PhotonClient.cInt16(nTeam));
        hashtable.Add((byte)0x7a, PhotonClient.cInt16(Mathf.RoundToInt(nPos.x * 50f)));
        hashtable.Add((byte)0x7b, PhotonClient.cInt16(Mathf.RoundToInt(nPos.y * 50f)));
        hashtable.Add((byte)0x7c, PhotonClient.cInt16(Mathf.RoundToInt(nPos.z * 50f)));
        hashtable.Add((byte)0x7e, PhotonClient.cInt16(Mathf.RoundToInt(nDir.x * 200f)));
        hashtable.Add((byte)0x7f, PhotonClient.cInt16(Mathf.RoundToInt(nDir.y * 200f)));
        hashtable.Add((byte)0x80, PhotonClient.cInt16(Mathf.RoundToInt(nDir.z * 200f)));
        this.litePeer_0.OpCustom(0x3f, hashtable, true);
    }

    /// <summary>
    /// Counts down replacements only during Setup; the actor that brings int_5 from 1 to 0 moves
    /// the game to Ready.
    /// </summary>
    public virtual void onCreateActor(Hashtable data)
    {
        Game.createActor(data);
        if ((Game.mGameState == eGameState.Setup) && (this.int_5 > 0))
        {
            this.int_5--;
            if (this.int_5 == 0)
            {
                Game.setGameState(eGameState.Ready);
            }
        }
    }

    public virtual void onActorKo(GameObject nActor)
    {
    }

    /// <summary>
    /// Reports deaths of the tracked forest types as mission events, with values 1 to 3 for the
    /// three mushrooms. Transformed and summoned actors are skipped, so they cause no respawn.
    /// </summary>
    public virtual void onActorDead(GameObject nActor)
    {
        CharacterControl control = nActor.GetComponent(typeof(CharacterControl)) as CharacterControl;
        if (control && (!control.isTransform && !control.isSummon))
        {
            string type = control.Type;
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

    /// <summary>
    /// Slots 2 to 5 use their own start point and camera; slot 1 or any other value falls back to
    /// the first ones. The player is requested on team 1, and this object moves to the start
    /// camera's position and rotation.
    /// </summary>
    public virtual void onGameReadyEvent(Hashtable data)
    {
        Debug.Log("Game Ready");
        Game.mGameState = eGameState.Ready;
        int playerSlot = Game.getPlayerSlot(PlayerData.UID);
        GameObject obj2 = null;
        GameObject obj3 = null;
        if ((playerSlot > 1) && (playerSlot <= 5))
        {
            obj2 = GameObject.Find("StartPoint" + playerSlot);
            obj3 = GameObject.Find("StartCamera" + playerSlot);
        }
        if (!obj2)
        {
            obj2 = GameObject.Find("StartPoint1");
        }
        if (obj2)
        {
            this.CreatePlayer(CharacterData.current.CID, 1, obj2.transform.position, obj2.transform.forward);
        }
        if (!obj3)
        {
            obj3 = GameObject.Find("startCamera1");
        }
        if (obj3)
        {
            base.transform.position = obj3.transform.position;
            base.transform.rotation = obj3.transform.rotation;
        }
    }

    /// <summary>
    /// Reached from onCreatePlayer once the local player exists. It clears the pillar flags again,
    /// restores the time scale, enables the game GUI and fades in.
    /// </summary>
    public virtual void StartGame()
    {
        Debug.Log("Start Game");
        Game.mGameState = eGameState.Normal;
        Time.timeScale = 1f;
        this.int_4 = new int[2];
        GameGui gui1 = (GameGui)base.GetComponent(typeof(GameGui));
        gui1.enabled = true;
        LoadingGui gui2 = (LoadingGui)base.GetComponent(typeof(LoadingGui));
        gui2.fadeIn();
    }

    public virtual void onStartGame()
    {
    }

    /// <summary>
    /// Uses the same scaling as createActor, but is keyed by character ID and sent as custom
    /// operation 0x3d.
    /// </summary>
    public virtual void CreatePlayer(int CID, int team, Vector3 pos, Vector3 dir)
    {
        Hashtable hashtable = new Hashtable();
        hashtable.Add((byte)0x47, CID);
        hashtable.Add((byte)0x4b, PhotonClient.cInt16(team));
        hashtable.Add((byte)0x7a, PhotonClient.cInt16(Mathf.RoundToInt(pos.x * 50f)));
        hashtable.Add((byte)0x7b, PhotonClient.cInt16(Mathf.RoundToInt(pos.y * 50f)));
        hashtable.Add((byte)0x7c, PhotonClient.cInt16(Mathf.RoundToInt(pos.z * 50f)));
        hashtable.Add((byte)0x7e, PhotonClient.cInt16(Mathf.RoundToInt(dir.x * 200f)));
        hashtable.Add((byte)0x7f, PhotonClient.cInt16(Mathf.RoundToInt(dir.y * 200f)));
        hashtable.Add((byte)0x80, PhotonClient.cInt16(Mathf.RoundToInt(dir.z * 200f)));
        this.litePeer_0.OpCustom(0x3d, hashtable, true);
    }

    /// <summary>
    /// A null result means no player was created, so StartGame is not called and the state stays
    /// Ready.
    /// </summary>
    public virtual void onCreatePlayer(Hashtable data)
    {
        GameObject gameObject = Game.createPlayer(data);
        if (gameObject)
        {
            PlayerCameraControl control = (PlayerCameraControl)this.GetComponent(typeof(PlayerCameraControl));
            control.target = gameObject;
            if (Game.useAdvanceMode)
            {
                Game.loadPlayer();
            }
            this.StartGame();
        }
    }

    /// <summary>
    /// Adds another player's peer and rebuilds the team bar to include it.
    /// </summary>
    public virtual void onCreatePeer(Hashtable data)
    {
        Game.createPeer(data);
        GameGui component = GetComponent(typeof(GameGui)) as GameGui;
        component.ResetTeamBar();
    }

    public virtual IEnumerator onDeadPlayer()
    {
        var generator = this.onDeadPlayer_Coroutine_();
        return generator;
    }

    /// <summary>
    /// Waits two seconds before opening the death menu, and opens it only if the state is still
    /// Normal or Hold, so a death during completion or exit shows no menu.
    /// </summary>
    private IEnumerator onDeadPlayer_Coroutine_()
    {
        Debug.Log("On Dead Player");
        yield return new WaitForSeconds(2f);
        if ((Game.mGameState == eGameState.Normal) || (Game.mGameState == eGameState.Hold))
        {
            Game.mGameState = eGameState.Hold;
            StoryGui gui1 = (StoryGui)base.GetComponent(typeof(StoryGui));
            if (gui1)
            {
                gui1.close();
            }
            ChangeGui gui2 = (ChangeGui)base.GetComponent(typeof(ChangeGui));
            if (gui2)
            {
                gui2.close();
            }
            GameGui gui3 = (GameGui)base.GetComponent(typeof(GameGui));
            if (gui3)
            {
                if (!gui3.enabled)
                {
                    gui3.enabled = true;
                }
                gui3.openDeadMenu();
            }
        }
    }

    /// <summary>
    /// Always retargets the camera to the current player; the state returns to Normal only from
    /// Normal or Hold.
    /// </summary>
    public virtual void onRevivePlayer()
    {
        Debug.Log("On Revive Player");
        playerCameraControl_0.target = Game.mPlayer;
        playerCameraControl_0.enabled = true;
        if ((Game.mGameState == eGameState.Normal) || (Game.mGameState == eGameState.Hold))
        {
            Game.mGameState = eGameState.Normal;
            GameGui component = GetComponent(typeof(GameGui)) as GameGui;
            if (component)
            {
                component.enabled = true;
                component.closeDeadMenu();
            }
        }
    }

    /// <summary>
    /// Counts a withdrawal for this mission, indexed by its 1-based mission number, then starts the
    /// return to town.
    /// </summary>
    public virtual void onPlayerRelease(GameObject mPlayer)
    {
        Debug.Log("On Release Spirit");
        PlayerData.MissionWithdraw[MissionData.getMissionNumber(Game.mGameCode) - 1] += 1;
        this.StartCoroutine_Auto(this.ReturnToTown());
    }

    /// <summary>
    /// Ends the game when the destroyed player is the local one; a missing key leaves the state
    /// unchanged.
    /// </summary>
    public virtual void onDestroyPlayer(Hashtable data)
    {
        if ((data[(byte)0x51] != null) && (Convert.ToInt32(data[(byte)0x51]) == PlayerData.UID))
        {
            Game.mGameState = eGameState.Ended;
        }
    }

    public virtual IEnumerator ReturnToTown()
    {
        var generator = this.ReturnToTown_Coroutine_();
        return generator;
    }

    /// <summary>
    /// Picks the destination: saved camps 1 to 5 map to codes 0x20 to 0x24; otherwise the code is
    /// 30 without a guild ID and 0x1f with one. After a one-second fade it asks to leave, and
    /// JoinTown reads the code later.
    /// </summary>
    private IEnumerator ReturnToTown_Coroutine_()
    {
        Game.mGameState = eGameState.Ended;
        Game.mStateTime = Time.time;
        int saveGuild = PlayerData.SaveGuild;
        if (saveGuild == 1)
        {
            Game.mNextGameCode = 0x20;
        }
        else if (saveGuild == 2)
        {
            Game.mNextGameCode = 0x21;
        }
        else if (saveGuild == 3)
        {
            Game.mNextGameCode = 0x22;
        }
        else if (saveGuild == 4)
        {
            Game.mNextGameCode = 0x23;
        }
        else if (saveGuild == 5)
        {
            Game.mNextGameCode = 0x24;
        }
        else if (PlayerData.GID == 0)
        {
            Game.mNextGameCode = 30;
        }
        else
        {
            Game.mNextGameCode = 0x1f;
        }
        GameGui component = GetComponent(typeof(GameGui)) as GameGui;
        if (component)
        {
            component.close();
        }
        this.SendMessage("fadeOut");
        yield return new WaitForSeconds(1f);
        this.LeaveGame();
    }

    /// <summary>
    /// Always targets code 0x1f, the same code ReturnToTown uses for players with a guild ID.
    /// </summary>
    public virtual IEnumerator ReturnToGuild()
    {
        var generator = this.ReturnToGuild_Coroutine_();
        return generator;
    }

    private IEnumerator ReturnToGuild_Coroutine_()
    {
        Game.mGameState = eGameState.Ended;
        Game.mStateTime = Time.time;
        Game.mNextGameCode = 0x1f;
        GameGui component = GetComponent(typeof(GameGui)) as GameGui;
        if (component)
        {
            component.close();
        }
        this.SendMessage("fadeOut");
        yield return new WaitForSeconds(1f);
        this.LeaveGame();
    }

    public virtual IEnumerator ReturnToCamp()
    {
        var generator = this.ReturnToCamp_Coroutine_();
        return generator;
    }

    /// <summary>
    /// Works like ReturnToTown, except that without a saved camp it always uses 30, whatever the
    /// guild ID.
    /// </summary>
    private IEnumerator ReturnToCamp_Coroutine_()
    {
        Game.mGameState = eGameState.Ended;
        Game.mStateTime = Time.time;
        int saveGuild = PlayerData.SaveGuild;
        if (saveGuild == 1)
        {
            Game.mNextGameCode = 0x20;
        }
        else if (saveGuild == 2)
        {
            Game.mNextGameCode = 0x21;
        }
        else if (saveGuild == 3)
        {
            Game.mNextGameCode = 0x22;
        }
        else if (saveGuild == 4)
        {
            Game.mNextGameCode = 0x23;
        }
        else if (saveGuild == 5)
        {
            Game.mNextGameCode = 0x24;
        }
        else
        {
            Game.mNextGameCode = 30;
        }
        GameGui component = GetComponent(typeof(GameGui)) as GameGui;
        if (component)
        {
            component.close();
        }
        this.SendMessage("fadeOut");
        yield return new WaitForSeconds(1f);
        this.LeaveGame();
    }

    /// <summary>
    /// Sends custom operation 0x36 with the UID through PhotonClient.Connection; onLeaveGame
    /// continues with JoinTown.
    /// </summary>
    public virtual void LeaveGame()
    {
        Debug.Log("leaving guild");
        Hashtable hashtable = new Hashtable();
        hashtable.Add((byte)0x2b, PlayerData.UID);
        PhotonClient.Connection.OpCustom(0x36, hashtable, true);
    }

    public virtual void onLeaveGame()
    {
        Debug.Log("onLeaveGame");
        this.JoinTown();
    }

    /// <summary>
    /// Maps Game.mNextGameCode to a room name; code 0x1f joins the room named "G" plus the guild
    /// name. An unlisted code adds no room name, only the channel.
    /// </summary>
    public virtual void JoinTown()
    {
        Debug.Log("Joining Town");
        Hashtable hashtable = new Hashtable();
        if (Game.mNextGameCode == 30)
        {
            hashtable.Add((byte)0x2f, "NoGuild");
        }
        else if (Game.mNextGameCode == 0x1f)
        {
            hashtable.Add((byte)0x2f, "G" + GuildData.Name);
        }
        else if (Game.mNextGameCode == 0x20)
        {
            hashtable.Add((byte)0x2f, "SnowCamp");
        }
        else if (Game.mNextGameCode == 0x21)
        {
            hashtable.Add((byte)0x2f, "CrystalBeach");
        }
        else if (Game.mNextGameCode == 0x22)
        {
            hashtable.Add((byte)0x2f, "ExcavationCamp");
        }
        else if (Game.mNextGameCode == 0x23)
        {
            hashtable.Add((byte)0x2f, "UndergroundCamp");
        }
        else if (Game.mNextGameCode == 0x24)
        {
            hashtable.Add((byte)0x2f, "ForestCamp");
        }
        else if (Game.mNextGameCode == 0x33)
        {
            hashtable.Add((byte)0x2f, "MainStreet");
        }
        else if (Game.mNextGameCode == 0x34)
        {
            hashtable.Add((byte)0x2f, "CentralSquare");
        }
        else if (Game.mNextGameCode == 0x35)
        {
            hashtable.Add((byte)0x2f, "CityLibrary");
        }
        else if (Game.mNextGameCode == 0x36)
        {
            hashtable.Add((byte)0x2f, "LightPark");
        }
        else if (Game.mNextGameCode == 0x37)
        {
            hashtable.Add((byte)0x2f, "LightPalace");
        }
        else if (Game.mNextGameCode == 0x38)
        {
            hashtable.Add((byte)0x2f, "PlainColosseum");
        }
        else if (Game.mNextGameCode == 0x39)
        {
            hashtable.Add((byte)0x2f, "LightTheater");
        }
        // The stored channel is clamped to 0..99, so a saved 150 is sent as 99.
        hashtable.Add((byte)0x15, PhotonClient.cInt16(Mathf.Clamp(PlayerPrefs.GetInt("channel", 0), 0, 0x63)));
        this.litePeer_0.OpCustom(0x2a, hashtable, true);
    }

    /// <summary>
    /// Both town callbacks end in the same level load.
    /// </summary>
    public virtual void onLoadTown() { onJoinTown(); }
    public virtual void onJoinTown()
    {
        // Resets the stage counter before loading the next level.
        Game.mGameStage = 0;
        Game.loadNextLevel();
    }

    public virtual void Main()
    {
    }
}

/*
 * Runs one stage of a networked mission scene over a Photon peer, sending custom operations and
 * reacting to handlers such as onInitGame, onGameSetup and onCreateActor that move the shared
 * Game.mGameState through Init, Setup, Ready, Start and Normal. In Setup, only the client whose
 * UID matches the setup message swaps each scene placeholder for a network-created copy, counting
 * pending creations until Ready is reached; other clients just destroy theirs. During play, enemy
 * deaths go out as mission events, and the handler for those events spawns replacements at
 * numbered spawn points and reports a capture count. Exit, completion and return flows close GUIs
 * and fade out, then either load the next stage scene or leave the game and join a room chosen
 * from Game.mNextGameCode.
 */
using System;
using ExitGames.Client.Photon;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class M702_EasternWorldDivide2 : MonoBehaviour
{
    /// <summary>
    /// Set only in Start, when the client is connected and the expected game code and stage match;
    /// while it stays null, FixedUpdate does nothing. InitGame, createActor, CreatePlayer and
    /// JoinTown all send through it.
    /// </summary>
    private LitePeer mPeer;

    private PlayerCameraControl mCameraControl;

    /// <summary>
    /// Starts at 0, so the first Normal tick grants mana at once; after that, one point is granted
    /// every 12 seconds.
    /// </summary>
    private float mNextManaTime;

    /// <summary>
    /// 0 means no exit yet, 1 means onExit has sent its request, and 2 means the stage transition
    /// has run; each step only moves upward, so repeats are ignored.
    /// </summary>
    private int mExitState;

    private int mStingBugCount;

    private int mLionBugCount;

    private int mBanditBugCount;

    private int mCamBotCount;

    /// <summary>
    /// Incremented once for each placeholder destroyed in SetupActors and decremented for each
    /// actor created during Setup; Ready is set when it returns to zero.
    /// </summary>
    private int mPendingActors;

    public M702_EasternWorldDivide2()
    {
    }

    public virtual void Awake()
    {
        // Resets the shared state before Start runs, so stale states from the previous scene
        // cannot pass the guards in the handlers below.
        Game.mGameState = eGameState.Init;
        Game.mGameType = 5;
        if (Chat.Initialized)
            Chat.ChatDisplay.Clear();
        else
            Chat.Init();
    }

    public virtual void Start()
    {
        if (PhotonClient.IsInitialized())
        {
            // Any other code or stage leaves mPeer null, which keeps FixedUpdate idle and sends no
            // init request.
            if (Game.mNextGameCode == 702 && Game.mGameStage == 2)
            {
                Game.nextGame();
                mCameraControl = (PlayerCameraControl)GetComponent(typeof(PlayerCameraControl));
                mPeer = PhotonClient.Connection;
                // Cleared before InitGame sends its request, so the list starts empty for this
                // scene.
                PhotonClient.ActorNrList.Clear();
                InitGame();
            }
        }
        else
        {
            Debug.Log("Not Connected");
            // With no connection, the game type is set to 99 and the scene is left uninitialised.
            Game.mGameType = 99;
        }
    }

    public virtual void FixedUpdate()
    {
        if (mPeer == null)
        {
            return;
        }
        switch (Game.mGameState)
        {
            case eGameState.Init:
                // Scales the listener to a tenth of Game.volume; for example, a volume of 5 gives
                // 0.5.
                AudioListener.volume = 0.1f * Game.volume;
                break;
            case eGameState.Setup:
                break;
            case eGameState.Ready:
                break;
            case eGameState.Start:
                break;
            case eGameState.Normal:
                // Time.time follows the time scale, which InitGame resets to 1, so this is 12
                // scaled seconds per mana point.
                if (Time.time > mNextManaTime)
                {
                    Game.mGameMana++;
                    mNextManaTime = Time.time + 12f;
                }
                if (Game.music != 0 && !audio.isPlaying)
                    audio.Play();
                // Fades the music in over the first 2 seconds after mStateTime, with a lerp factor
                // of half the elapsed time. With music 5, the target is 0.5, so after 1 second the
                // volume is 0.25; from 2 seconds on, the clamped full level is used.
                if (!(Time.time - Game.mStateTime >= 2f))
                    audio.volume = Mathf.Lerp(0f, 0.1f * Game.music, 0.5f * (Time.time - Game.mStateTime));
                else
                    audio.volume = Mathf.Clamp01(0.1f * Game.music);
                break;
            case eGameState.Hold:
                break;
            case eGameState.AllHold:
                break;
            case eGameState.Ended:
                break;
        }
    }

    public virtual IEnumerator onGameEvent(Hashtable data)
    {
        // The coroutine is started here; an empty enumerator is returned, so a caller that runs the
        // result does not step the same iterator.
        IEnumerator enumerator = ProcessGameEvent(data);
        StartCoroutine(enumerator);
        return new ArrayList().GetEnumerator();
    }

    private IEnumerator ProcessGameEvent(Hashtable data)
    {
        // States above Ended, such as Complete, drop every event, so nothing spawns or changes
        // once the mission result is shown.
        if (Game.mGameState > eGameState.Ended)
        {
            yield break;
        }
        // The event code, value and sender UID come from fixed byte keys 141, 145 and 43.
        int eventCode = RuntimeServices.UnboxInt32(data[(byte)141]);
        int eventValue = RuntimeServices.UnboxInt32(data[(byte)145]);
        int senderUID = RuntimeServices.UnboxInt32(data[(byte)43]);

        switch (eventCode)
        {
            // The 7021 event itself changes nothing here; the stage change waits for -7021.
            case 7021:
                break;
            case -7021:
                // Checking mExitState < 2 makes the transition run once, whether or not this
                // client sent the exit request itself (state 0 or 1).
                if (eventValue == 2 && mExitState < 2)
                {
                    mExitState = 2;
                    // AllHold is set before the GUI closes and the player is saved; the 1-second
                    // wait lets the fade-out play before the stage is set to 3 and the next scene
                    // loads.
                    Game.mGameState = eGameState.AllHold;
                    GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
                    gameGui.close();
                    Game.savePlayer();
                    SendMessage("fadeOut");
                    yield return new WaitForSeconds(1f);
                    Game.mGameStage = 3;
                    Application.LoadLevel("M702_EasternWorldDivide3");
                }
                break;
            case 7022:
                mStingBugCount++;
                // Every client counts the event, but only the client that sent it spawns, so each
                // kill yields one replacement until 12 kills. Random.Range(1, 7) on ints excludes
                // 7, which picks SpawnPoint1 to SpawnPoint6.
                if (mStingBugCount <= 12 && senderUID == PlayerData.UID)
                {
                    createRandomSpawn("StingBug2_y", UnityEngine.Random.Range(1, 7));
                }
                break;
            case 7023:
                mLionBugCount++;
                if (mLionBugCount <= 12 && senderUID == PlayerData.UID)
                {
                    createRandomSpawn("LionBug_y", UnityEngine.Random.Range(1, 7));
                }
                break;
            case 7024:
                mBanditBugCount++;
                if (mLionBugCount >= 3 && senderUID == PlayerData.UID)
                {
                    // Range(0, 4) gives 0 to 3: 1 picks BanditBug1, 2 picks BanditBug2, and both 0
                    // and 3 fall through to BanditBug3.
                    int banditType = UnityEngine.Random.Range(0, 4);
                    if (banditType == 1)
                    {
                        createRandomSpawn("BanditBug1", UnityEngine.Random.Range(1, 7));
                    }
                    else if (banditType == 2)
                    {
                        createRandomSpawn("BanditBug2", UnityEngine.Random.Range(1, 7));
                    }
                    else
                    {
                        createRandomSpawn("BanditBug3", UnityEngine.Random.Range(1, 7));
                    }
                }
                break;
            case 7025:
                break;
            case -7025:
                // The event value is taken as the capture total and shown out of 12, both in the
                // game message and in system chat.
                mCamBotCount = eventValue;
                SendMessage("newGameMessage", "Special Objective: CamBot captured: " + mCamBotCount + "/12");
                Chat.SubmitChat("none", "Special Objective: CamBot captured: " + mCamBotCount + "/12", eChatType.system, eChatMode.system);
                break;
        }
    }

    public virtual IEnumerator onGameComplete(Hashtable data)
    {
        // Key 31 holds the result: 1 shows Success and any other value shows Failed.
        Debug.Log("On Mission Complete:" + data[(byte)31]);
        if (Game.mGameState > eGameState.Ended)
        {
            yield break;
        }
        // Complete ranks above Ended, so a second completion call, later game events and
        // createActor are all ignored from here on.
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
            completeGui.displayResult(eCompleteType.Failed);
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
        ChangeGui changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
        // The component is checked before use, so a scene without this GUI still finishes the
        // completion flow.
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

    public virtual void createRandomSpawn(string nType, int nNum)
    {
        // The name is "SpawnPoint" with the number appended; if no such object exists, nothing
        // spawns.
        GameObject gameObject = GameObject.Find(RuntimeServices.op_Addition("SpawnPoint", nNum));
        if ((bool)gameObject)
        {
            Vector3 randomSpawnPos = Math.getRandomSpawnPos(gameObject.transform.position, 2);
            // A zero vector from getRandomSpawnPos counts as no position found, and the spawn
            // point itself is used instead. Every spawned enemy goes on team 6.
            if (randomSpawnPos != Vector3.zero)
            {
                createActor(nType, 6, randomSpawnPos, gameObject.transform.forward);
            }
            else
                createActor(nType, 6, gameObject.transform.position, gameObject.transform.forward);
        }
    }

    public virtual void onExit()
    {
        // Only the first call sends event 7021 with value 2; the scene change happens later, when
        // the -7021 event arrives.
        if (mExitState < 1)
        {
            mExitState = 1;
            Game.sendMissionEvent(7021, 2);
        }
    }

    public virtual void UseLifeAltar(int mVar)
    {
        GameObject gameObject = Game.mPlayer;
        CharacterControl characterControl = null;
        if ((bool)gameObject)
            characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
        if ((bool)characterControl)
        {
            // The checks run in order: not transformed, then in standby, run or emotion, then at
            // least 1 second after actionTime. The first check that fails is the only message
            // shown.
            if (characterControl.isTransform)
                SendMessage("newGameMessage", "Cannot change while transformed");
            else if (characterControl.actionState != "standby" && characterControl.actionState != "run" && characterControl.actionState != "emotion")
                SendMessage("newGameMessage", "Character not standby");
            else if (!(Time.time >= characterControl.actionTime + 1f))
                SendMessage("newGameMessage", "Character not action time out.");
            else
            {
                GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
                ChangeGui changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
                // The altar opens only when the change GUI is in Init or Disabled, which stops a
                // second use while it is open. Hold stops the mana timer and music handling in
                // FixedUpdate.
                if ((bool)changeGui && (changeGui.mState == eChangeState.Init || changeGui.mState == eChangeState.Disabled))
                {
                    Game.mGameState = eGameState.Hold;
                    gameGui.close();
                    changeGui.enabled = true;
                    GameObject gameObject2 = GameObject.Find("LifeAltar");
                    if ((bool)gameObject2 && (bool)gameObject)
                    {
                        Debug.Log("UseLifeAltar");
                        gameObject.SendMessage("turnToPos", gameObject2.transform.position);
                    }
                }
            }
        }
    }

    public virtual void InitGame()
    {
        Debug.Log("Initializing Mission");
        // Resets the time scale to 1, then sends operation 52 with an empty table; the reply is
        // expected through onInitGame.
        Time.timeScale = 1f;
        Hashtable hashtable;
        hashtable = new Hashtable();
        mPeer.OpCustom(52, hashtable, true);
    }

    public virtual void onInitGame(Hashtable data)
    {
        Debug.Log("Loading data...");
        // Only moves forward into Setup; if the state is already later, it is left as it is.
        if (Game.mGameState < eGameState.Setup)
            Game.mGameState = eGameState.Setup;
    }

    public virtual void onGameSetup(Hashtable data)
    {
        // Key 43 names the client that performs setup; only that client recreates actors, and
        // every other client just clears its local copies.
        int num = RuntimeServices.UnboxInt32(data[(byte)43]);
        if (num == PlayerData.UID)
            SetupActors();
        else
            ClearActors();
    }

    private void SetupActors()
    {
        Debug.Log("Creating Actors");
        // Non-child actors of the listed types are recreated through the network with their scene
        // pose. Every non-child actor, listed or not, is then destroyed and counted in
        // mPendingActors; child actors are left in place.
        CharacterControl[] array = (CharacterControl[])UnityEngine.Object.FindObjectsOfType(typeof(CharacterControl));
        if (array.Length > 0)
        {
            CharacterControl[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
                CharacterControl characterControl = array2[i];
                if (characterControl.isChild)
                    continue;
                string type = characterControl.Type;
                switch (type)
                {
                    case "Cactun":
                    case "BanditBug1":
                    case "BanditBug2":
                    case "BanditBug3":
                    case "LionBug_y":
                    case "StingBug2_y":
                    case "CamBot":
                        // Team is the layer minus 7; for example, layer 13 gives team 6.
                        createActor(characterControl.Type, characterControl.gameObject.layer - 7, characterControl.transform.position, characterControl.transform.forward);
                        break;
                }
                UnityEngine.Object.Destroy(characterControl.gameObject);
                mPendingActors++;
            }
        }
        else
            Game.setGameState(eGameState.Ready);
    }

    private void ClearActors()
    {
        // Unlike SetupActors, this destroys child actors too and sends nothing, because the setup
        // client will create the networked copies.
        CharacterControl[] array = (CharacterControl[])UnityEngine.Object.FindObjectsOfType(typeof(CharacterControl));
        CharacterControl[] array2 = array;
        for (int i = 0; i < array2.Length; i++)
        {
            CharacterControl characterControl = array2[i];
            UnityEngine.Object.Destroy(characterControl.gameObject);
        }
    }

    public virtual void onGameReadyEvent(Hashtable data)
    {
        Debug.Log("Game Ready");
        Game.mGameState = eGameState.Ready;
        int playerSlot = Game.getPlayerSlot(PlayerData.UID);
        GameObject gameObject;
        gameObject = null;
        GameObject gameObject2;
        gameObject2 = null;
        // Slots 1 to 6 use their own StartPoint and StartCamera objects; any other slot uses
        // StartPoint1 and leaves the camera where it is.
        if (playerSlot >= 1 && playerSlot <= 6)
        {
            gameObject = GameObject.Find(RuntimeServices.op_Addition("StartPoint", playerSlot));
            gameObject2 = GameObject.Find(RuntimeServices.op_Addition("StartCamera", playerSlot));
        }
        else
            gameObject = GameObject.Find("StartPoint1");
        if ((bool)gameObject)
        {
            // A zero result means no free spot was found, so the start point's own position is
            // used instead.
            Vector3 spawnPos = Math.getSpawnPos(gameObject.transform.position);
            if (spawnPos != Vector3.zero)
                CreatePlayer(CharacterData.current.CID, 1, spawnPos, gameObject.transform.forward);
            else
                CreatePlayer(CharacterData.current.CID, 1, gameObject.transform.position, gameObject.transform.forward);
        }
        if ((bool)gameObject2)
        {
            transform.position = gameObject2.transform.position;
            transform.rotation = gameObject2.transform.rotation;
        }
    }

    public virtual IEnumerator StartGame()
    {
        Debug.Log("Start Game");
        // Start lasts 1 second while the fade-in plays. mStateTime is then reset on entering
        // Normal, so the music fade in FixedUpdate counts from Normal rather than from Start.
        Game.mGameState = eGameState.Start;
        Game.mStateTime = Time.time;
        SendMessage("fadeIn");
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        gameGui.enabled = true;
        yield return new WaitForSeconds(1f);
        Game.mGameState = eGameState.Normal;
        Game.mStateTime = Time.time;
    }

    public virtual void onStartGame()
    {
    }

    private void createActor(string nType, int nTeam, Vector3 nPos, Vector3 nDir)
    {
        // Positions are sent as Int16 in fiftieths of a unit and directions in two-hundredths; for
        // example, x = 12.34 becomes 617 and a direction of 0.7071 becomes 141. Positions beyond
        // about ±655 units exceed the Int16 range.
        if (Game.mGameState <= eGameState.Ended)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)43, PlayerData.UID);
            hashtable.Add((byte)73, nType);
            hashtable.Add((byte)75, PhotonClient.cInt16(nTeam));
            hashtable.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(nPos.x * 50f)));
            hashtable.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(nPos.y * 50f)));
            hashtable.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(nPos.z * 50f)));
            hashtable.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(nDir.x * 200f)));
            hashtable.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(nDir.y * 200f)));
            hashtable.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(nDir.z * 200f)));
            mPeer.OpCustom(63, hashtable, true);
        }
    }

    /// <summary>
    /// Actors arrive in three ways: replies to setup are counted toward Ready, actors created in
    /// Start or later get a spawn effect, and actors created in Ready get neither.
    /// </summary>
    public virtual void onCreateActor(Hashtable data)
    {
        if (Game.mGameState <= eGameState.Ended)
        {
            GameObject gameObject = Game.createActor(data);
            if (Game.mGameState == eGameState.Setup)
            {
                if (mPendingActors > 0)
                {
                    mPendingActors--;
                    if (mPendingActors == 0)
                        Game.setGameState(eGameState.Ready);
                }
            }
            else if (Game.mGameState >= eGameState.Start)
                gameObject.SendMessage("createSpecialEffect", 1);
        }
    }

    /// <summary>
    /// Knock-outs get no mission handling; only deaths are reported.
    /// </summary>
    public virtual void onActorKo(GameObject nActor)
    {
        if (Game.mGameState <= eGameState.Ended)
        {
        }
    }

    public virtual void onActorDead(GameObject nActor)
    {
        if (Game.mGameState <= eGameState.Ended)
        {
            CharacterControl characterControl = (CharacterControl)nActor.GetComponent(typeof(CharacterControl));
            // Transformed and summoned actors send no events. The three bandit types send values 1
            // to 3, though the 7024 handler reads only the code, and CamBot sends 7025, whose
            // count comes back through -7025.
            if ((bool)characterControl && !characterControl.isTransform && !characterControl.isSummon)
            {
                string type = characterControl.Type;
                switch (type)
                {
                    case "StingBug2_y":
                        Game.sendMissionEvent(7022, 0);
                        break;
                    case "LionBug_y":
                        Game.sendMissionEvent(7023, 0);
                        break;
                    case "BanditBug1":
                        Game.sendMissionEvent(7024, 1);
                        break;
                    case "BanditBug2":
                        Game.sendMissionEvent(7024, 2);
                        break;
                    case "BanditBug3":
                        Game.sendMissionEvent(7024, 3);
                        break;
                    case "CamBot":
                        Game.sendMissionEvent(7025, 0);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Uses the same position and direction encoding as createActor, but sends a character id under
    /// key 71 instead of a type, includes no UID, and uses operation 61.
    /// </summary>
    public virtual void CreatePlayer(int CID, int team, Vector3 pos, Vector3 dir)
    {
        Hashtable hashtable;
        hashtable = new Hashtable();
        hashtable.Add((byte)71, CID);
        hashtable.Add((byte)75, PhotonClient.cInt16(team));
        hashtable.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(pos.x * 50f)));
        hashtable.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(pos.y * 50f)));
        hashtable.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(pos.z * 50f)));
        hashtable.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(dir.x * 200f)));
        hashtable.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(dir.y * 200f)));
        hashtable.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(dir.z * 200f)));
        mPeer.OpCustom(61, hashtable, true);
    }

    public virtual void onCreatePlayer(Hashtable data)
    {
        // onChangePlayer also routes here through SendMessage, so a character change retargets the
        // camera and reruns the StartGame fade-in and state steps.
        GameObject gameObject = Game.createPlayer(data);
        if ((bool)gameObject)
        {
            PlayerCameraControl playerCameraControl = (PlayerCameraControl)GetComponent(typeof(PlayerCameraControl));
            playerCameraControl.target = gameObject;
            if (Game.useAdvanceMode)
                Game.loadPlayer();
            StartCoroutine_Auto(StartGame());
        }
    }

    public virtual void onCreatePeer(Hashtable data)
    {
        Game.createPeer(data);
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        // The team bar is rebuilt each time a peer joins, so it includes the new peer.
        gameGui.ResetTeamBar();
    }

    public virtual IEnumerator onDeadPlayer()
    {
        Debug.Log("On Dead Player");
        // The 2-second delay happens first; the dead menu opens only if the state is still Normal
        // or Hold, so a completion or exit in the meantime suppresses it.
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
        // The camera is always retargeted to the new player, but the state is only put back to
        // Normal from Normal or Hold.
        mCameraControl.target = Game.mPlayer;
        mCameraControl.enabled = true;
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
        // The mission number is 1-based, so mission 1 increments index 0 of the withdraw counts
        // before returning to town.
        PlayerData.MissionWithdraw[MissionData.getMissionNumber(Game.mGameCode) - 1] = PlayerData.MissionWithdraw[MissionData.getMissionNumber(Game.mGameCode) - 1] + 1;
        StartCoroutine_Auto(ReturnToTown());
    }

    public virtual void onDestroyPlayer(Hashtable data)
    {
        // When the destroyed player is this client's own, the state becomes Ended, which stops
        // actor creation and death reporting.
        if (RuntimeServices.EqualityOperator(data[(byte)81], PlayerData.UID))
            Game.mGameState = eGameState.Ended;
    }

    public virtual void ChangePlayer(int nCID)
    {
        // The replacement keeps the current team (layer minus 7), position and facing; it is sent
        // as operation 65 and tagged with this client's UID.
        int layer = Game.mPlayer.layer - 7;
        Vector3 position = Game.mPlayer.transform.position;
        Vector3 forward = Game.mPlayer.transform.forward;
        Hashtable hashtable;
        hashtable = new Hashtable();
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
        // The old player is destroyed before onCreatePlayer builds the new one from the same data.
        UnityEngine.Object.Destroy(Game.mPlayer);
        SendMessage("onCreatePlayer", data);
        ChangeGui changeGui = (ChangeGui)GetComponent(typeof(ChangeGui));
        if (changeGui.enabled)
        {
            changeGui.close();
        }
        yield return new WaitForSeconds(1f);
        // After 1 second, a Hold left by the altar flow returns to Normal with the game GUI on;
        // any other state is left as it is.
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
        int saveGuild = PlayerData.SaveGuild;
        // Saved guild values 1 to 5 map to codes 32 to 36; otherwise, code 30 is used with no
        // guild id (GID 0) and 31 with one. JoinTown turns these codes into room names.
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

    public virtual IEnumerator ReturnToGuild()
    {
        Game.mGameState = eGameState.Ended;
        Game.mStateTime = Time.time;
        // Always returns to code 31, the guild room that JoinTown names from GuildData.Name.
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
            Game.mNextGameCode = 30;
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
        Hashtable hashtable;
        hashtable = new Hashtable();
        hashtable.Add((byte)43, PlayerData.UID);
        // Sends operation 54 with this client's UID; the follow-up comes through onLeaveGame,
        // which calls JoinTown.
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
        Hashtable hashtable;
        hashtable = new Hashtable();
        // Each known code adds its room name under key 47; any other code sends the request
        // without a room name.
        if (Game.mNextGameCode == 30)
            hashtable.Add((byte)47, "NoGuild");
        else if (Game.mNextGameCode == 31)
            hashtable.Add((byte)47, RuntimeServices.op_Addition("G", GuildData.Name));
        else if (Game.mNextGameCode == 32)
            hashtable.Add((byte)47, "SnowCamp");
        else if (Game.mNextGameCode == 33)
            hashtable.Add((byte)47, "CrystalBeach");
        else if (Game.mNextGameCode == 34)
            hashtable.Add((byte)47, "ExcavationCamp");
        else if (Game.mNextGameCode == 35)
            hashtable.Add((byte)47, "UndergroundCamp");
        else if (Game.mNextGameCode == 36)
            hashtable.Add((byte)47, "ForestCamp");
        else if (Game.mNextGameCode == 51)
            hashtable.Add((byte)47, "MainStreet");
        else if (Game.mNextGameCode == 52)
            hashtable.Add((byte)47, "CentralSquare");
        else if (Game.mNextGameCode == 53)
            hashtable.Add((byte)47, "CityLibrary");
        else if (Game.mNextGameCode == 54)
            hashtable.Add((byte)47, "LightPark");
        else if (Game.mNextGameCode == 55)
            hashtable.Add((byte)47, "LightPalace");
        else if (Game.mNextGameCode == 56)
            hashtable.Add((byte)47, "PlainColosseum");
        else if (Game.mNextGameCode == 57)
            hashtable.Add((byte)47, "LightTheater");
        // The saved channel is clamped to 0 to 99, so a stored 150 is sent as 99.
        hashtable.Add((byte)21, PhotonClient.cInt16(Mathf.Clamp(PlayerPrefs.GetInt("channel", 0), 0, 99)));
        mPeer.OpCustom(42, hashtable, true);
    }

    public virtual void onLoadTown() { onJoinTown(); }
    public virtual void onJoinTown()
    {
        // The stage is reset to 0 before the next level loads, since Start in the mission scenes
        // checks the stage.
        Game.mGameStage = 0;
        Game.loadNextLevel();
    }

    public virtual void Main()
    {
    }
}

/*
 * Runs a Unity IMGUI lobby window where the player picks a mission, creates or joins a room, waits
 * with the team and then enters the game. OnEnable loads assets on the first enable only, resets
 * the NPC and the selection for the screen type in mType, and may request a list. OnGUI scales a
 * canvas 1024 units tall and calls RenderMissionMenu, which reads and advances the eMissionState
 * field on each pass. Requests go out as Photon custom operations built from Hashtables. The on*
 * handlers parse replies and events into roomList, townList, arenaList and enlist and change
 * state, so the render code only shows what the handlers stored. Most state changes also reset
 * stateTime, and the timed steps measure from it.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class MissionGui : MonoBehaviour
{
    /// <summary>
    /// Current step of the lobby flow. It is init only until the first OnEnable has run the Init
    /// loaders; disable() moves it to disabled rather than back to init, so assets load once. OnGUI
    /// draws nothing while it is init, which relies on init being the lowest value of the enum.
    /// </summary>
    private eMissionState state = eMissionState.init;

    /// <summary>
    /// Which tab is open: the fixed list (mission) or a room list (area or guild). OnEnable puts it
    /// back to mission each time. In selectQuest the Create button is offered only in mission mode;
    /// every other mode offers Join for a picked room instead.
    /// </summary>
    private eMissionSelectMode selectMode = eMissionSelectMode.mission;

    /// <summary>
    /// Screen variant. It chooses the NPC art and voice ids, which list renderer draws, the default
    /// mission code and the list type requested on enable. It is public so the component can be set
    /// up per screen.
    /// </summary>
    public eMissionGuiType mType = eMissionGuiType.guild;

    /// <summary>
    /// Time.time of the last state change. RenderMissionMenu's elapsed value, the NPC slides, the
    /// match timer, the 2 s delay before joining the game and the 1 s delay before the error button
    /// are all measured from it.
    /// </summary>
    private float stateTime;

    /// <summary>
    /// Time.time of the last fixed-list request. OnEnable requests again only if it is over 12 s
    /// old and the mission tab only if it is over 30 s old. The rows stay hidden behind an Updating
    /// notice until it is at least 1 s old.
    /// </summary>
    private float missionListTime;

    /// <summary>
    /// Time.time of the last room-list request or search. The area and guild tabs take clicks only
    /// 3 s after it, the search field and refresh button appear after 2 s, and rows show after 1 s,
    /// so requests cannot be repeated faster than that.
    /// </summary>
    private float roomListTime;

    private PlayerCameraControl cameraControl;

    /// <summary>
    /// Width of the virtual canvas in GUI units, set in OnGUI as 1024 × width / height. Elements
    /// placed from the right edge, such as the match bar, follow the screen's aspect ratio through
    /// it.
    /// </summary>
    private float screenWidth;

    /// <summary>
    /// Pixels per GUI unit, Screen.height / 1024, stored next to screenWidth on every OnGUI pass.
    /// </summary>
    private float screenScale;

    /// <summary>
    /// Chapter tab on guild screens. ResetMissionMenu derives it from the lastMission preference
    /// and then forces it into the pair of chapters that Game.mGameCode allows.
    /// </summary>
    private int chapter;

    /// <summary>
    /// Mission the window describes, creates and shows records for. 0 means nothing is picked,
    /// which hides the Create button, the picture, the summary and the record figures.
    /// </summary>
    private int missionCode;

    /// <summary>
    /// roomID of the room row picked in a room list. 0 hides the Join button; ResetMissionDes and
    /// ResetMissionMenu set it back to 0.
    /// </summary>
    private int selectedRoom;

    /// <summary>
    /// Code and value pairs from a type-0 list reply, filled in order from index 0 by
    /// updateMissionSlot. InitMissionMenu allocates 97 entries each, and updateMissionSlot drops
    /// any pairs past that.
    /// </summary>
    private int[] slotCodes;

    private int[] slotValues;

    /// <summary>
    /// Rooms from the last area or guild list or search. It is null while a request is pending,
    /// which the renderers show as an Updating notice, and an empty array when the reply was "0".
    /// </summary>
    private MissionListClass[] roomList;

    /// <summary>
    /// Fixed town missions, each with an absolute expiry time in roomTimer; filled by readTownList
    /// and read by the town list and RenderTownRecordBar.
    /// </summary>
    private MissionListClass[] townList;

    /// <summary>
    /// Fixed arena entries with absolute expiry times, filled by readArenaList and read by the
    /// arena list and RenderArenaRecordBar.
    /// </summary>
    private MissionListClass[] arenaList;

    /// <summary>
    /// Team roster parsed by readMissionData, one entry per slot. Empty slots stay in the array
    /// with playerID 0 and a name of close, public or private, so loops must test playerID rather
    /// than null.
    /// </summary>
    private EnlistClass[] enlist;

    /// <summary>
    /// Message for the error state's notice bar. The create, join and cancel handlers set it just
    /// before switching to error.
    /// </summary>
    private string errorText;

    /// <summary>
    /// Room this client is in, 0 when none. Replies set it, leaving clears it, and update, match
    /// and start requests send it as the room key. RenderMatchBar and the cancel reply compare it
    /// with PlayerData.UID to return to the leader or the member state.
    /// </summary>
    private int roomID;

    /// <summary>
    /// System.DayOfWeek as an int, Sunday 0 through Saturday 6, read once in InitMissionMenu. The
    /// town screen lights day tabs 1 to 6 for Monday to Saturday and tab 7 for Sunday.
    /// </summary>
    private int dayOfWeek;

    /// <summary>
    /// Taken from int key 33 of an arena start reply and copied to Game.useAdvanceMode whenever a
    /// game starts.
    /// </summary>
    private bool advanceMode;

    /// <summary>
    /// Read from the privateRoom preference on every enable. CreateMission sends 1 under key 22
    /// when it is true and 0 otherwise.
    /// </summary>
    private bool privateRoom;

    /// <summary>
    /// Set from the randomLoot preference in CreateMission, or from a join reply or update event,
    /// and copied to Game.useRandomLoot when a mission starts. Arena starts send false instead.
    /// </summary>
    private bool randomLoot;

    private float idleTime;

    /// <summary>
    /// Text of the search field, limited to 9 characters by the TextField. Each SearchMission
    /// request sends it under key 45, plain list refreshes included. It is cleared after each
    /// search click and by ResetMissionMenu.
    /// </summary>
    private string searchText;

    private Texture noticeBarTexture;

    private Texture missionWindowTexture;

    private Texture searchBarTexture;

    /// <summary>
    /// Picture of missionCode. A row click or the dungeon mission tab sets it, ResetMissionDes
    /// clears it, and RenderMissionDes skips drawing while it is null.
    /// </summary>
    private Texture missionImage;

    private Texture listStarTexture;

    private Texture headerTownTexture;

    private Texture headerArenaTexture;

    private Texture headerDungeonTexture;

    private Texture titleSummaryTexture;

    private Texture titleObjectiveTexture;

    private Texture teamTitle0Texture;

    private Texture teamTitle1Texture;

    private Texture teamTitle2Texture;

    private Texture teamTitle3Texture;

    private Texture teamTitle4Texture;

    private Texture teamTitle5Texture;

    private Texture matchSearchTexture;

    private Texture matchFoundTexture;

    private Texture matchStartTexture;

    private GUIStyle matchCancelStyle;

    private GUIStyle tabMissionStyle;

    private GUIStyle tabAreaStyle;

    private GUIStyle tabGuildStyle;

    private GUIStyle chapter1Style;

    private GUIStyle chapter2Style;

    private GUIStyle chapter3Style;

    private GUIStyle chapter4Style;

    private GUIStyle chapter5Style;

    private GUIStyle chapter6Style;

    private GUIStyle chapter7Style;

    private GUIStyle chapter8Style;

    private GUIStyle chapter9Style;

    private GUIStyle chapter10Style;

    private GUIStyle chapter11Style;

    private GUIStyle chapter12Style;

    private GUIStyle chapterGMStyle;

    private GUIStyle day1Style;

    private GUIStyle day2Style;

    private GUIStyle day3Style;

    private GUIStyle day4Style;

    private GUIStyle day5Style;

    private GUIStyle day6Style;

    private GUIStyle day7Style;

    private GUIStyle listButtonStyle;

    /// <summary>
    /// Both selected styles reuse listButtonStyle's hover background, set up in InitMissionMenu, so
    /// a picked row keeps the hovered look.
    /// </summary>
    private GUIStyle listSelectedStyle;

    private GUIStyle listSelectedLabelStyle;

    private GUIStyle listLabelStyle;

    private GUIStyle listInfoStyle;

    private GUIStyle descriptionStyle;

    private GUIStyle storyStyle;

    private GUIStyle noticeStyle;

    private GUIStyle closeButtonStyle;

    private GUIStyle createButtonStyle;

    private GUIStyle joinButtonStyle;

    private GUIStyle startButtonStyle;

    private GUIStyle cancelButtonStyle;

    private GUIStyle refreshButtonStyle;

    private GUIStyle searchButtonStyle;

    private Texture checkTexture;

    private GUIStyle checkBoxStyle;

    private GUIStyle optionStyle;

    private GUIStyle playerNameStyle;

    private GUIStyle playerButtonStyle;

    private GUIStyle charButtonStyle;

    private GUIStyle readyButtonStyle;

    private Texture playerMenuTexture;

    private Texture charMenuTexture;

    private GUIStyle playerMenuItemStyle;

    private Texture leaderTexture;

    private Texture waitTexture;

    private Texture readyTexture;

    private Texture allowItemTexture;

    private Texture allowMountTexture;

    private Texture allowChangeTexture;

    private Texture allowReviveTexture;

    private Texture allowCoinTexture;

    /// <summary>
    /// Roster slot marked as selected; -1 means none.
    /// </summary>
    private int selectedSlot = -1;

    /// <summary>
    /// Slot shown under the cursor by RenderDragPlayer; -1 means no drag. RenderDragPlayer resets
    /// it to -1 once the right mouse button is up.
    /// </summary>
    private int dragSlot = -1;

    private int menuSlot;

    /// <summary>
    /// Index in enlist of this player's own slot. readMissionData sets it when a slot's playerID
    /// equals PlayerData.UID, and useCharSlot writes into that slot.
    /// </summary>
    private int mySlot;

    /// <summary>
    /// Character index last applied by useCharSlot.
    /// </summary>
    private int charSlot;

    /// <summary>
    /// Horizontal offset of the NPC as a fraction of its width: 1 is fully off the left edge, 0 is
    /// in place. ResetMissionMenu sets it to 1, and the open and close steps animate it.
    /// </summary>
    private float npcSlide;

    private float npcSlideTime;

    /// <summary>
    /// Set to 6 by onStartMission when a countdown or found match arrives; -1 before that.
    /// </summary>
    private int countDown = -1;

    private AudioClip clickSound;

    private AudioClip cancelSound;

    private AudioClip toggleSound;

    private AudioClip shuffleSound;

    private AudioClip clockSound;

    private int popupX;

    private int popupY;

    private int popupType;

    private bool popupOpen;

    private int iconSelected;

    /// <summary>
    /// Twelve button records, created in InitMissionMenu so that no entry is null.
    /// </summary>
    private IconButtonClass[] iconButtons;

    private Texture npcTexture;

    private Texture talkBarTexture;

    private GUIStyle npcNameStyle;

    private GUIStyle npcTalkStyle;

    /// <summary>
    /// Lines for the NPC talk bar. ResetNPC looks them up by id on each enable.
    /// </summary>
    private string greetingText;

    private string startingText;

    private string cancelText;

    /// <summary>
    /// Scrolling text for dungeon screens, set per game code by ResetNPC and drawn on the mission
    /// tab of RenderDungeonList.
    /// </summary>
    private string dungeonStory;

    private AudioClip greetingVoice;

    private AudioClip startingVoice;

    private AudioClip cancelVoice;

    /// <summary>
    /// Each voice line plays once per visit. ResetNPC clears these flags, and the play methods set
    /// them on the first repaint of their step.
    /// </summary>
    private bool greetingPlayed;

    private bool startingPlayed;

    private bool cancelPlayed;

    private GUIStyle matchBarStyle;

    /// <summary>
    /// Dungeon art, loaded on the first dungeon frame for the current game code and kept after
    /// that.
    /// </summary>
    private Texture dungeonTexture;

    /// <summary>
    /// Start time of the dungeon story scroll. The scroll position is computed from Time.time minus
    /// this value.
    /// </summary>
    private float storyStartTime;

    private GUIStyle recordStyle;

    private Texture missionTimeTexture;

    private Texture missionExpireTexture;

    /// <summary>
    /// Record panel for dungeon screens, chosen by game code in InitRecordBar with a generic panel
    /// as fallback.
    /// </summary>
    private Texture dungeonBarTexture;

    private Texture allLevelTexture;

    private string chatText = string.Empty;

    private GUIStyle chatFieldStyle;

    /// <summary>
    /// Starts at y 3000 so a chat scroll view opens at its bottom. The team and match handlers
    /// clear chatScrollDown when they change state.
    /// </summary>
    private Vector2 chatScroll = new Vector2(0f, 3000f);

    private bool chatScrollDown = true;

    private GUIStyle chatAreaButtonStyle;

    private GUIStyle chatMissionButtonStyle;

    /// <summary>
    /// Mission codes left out of the town list. The array is static, so it is shared by all
    /// instances; __IsBossHidden reads it, and null means nothing is hidden.
    /// </summary>
    public static int[] __bossHidden;

    public MissionGui()
    {
    }

    /// <summary>
    /// Runs each time the component is enabled. It loads assets on the first run only, restores the
    /// defaults for mType, starts the open slide and may request the fixed list. The request is
    /// made only if missionListTime is more than 12 s old. missionListTime starts at 0, so an
    /// enable within the first 12 s of play time makes no request.
    /// </summary>
    public virtual void OnEnable()
    {
        MissionGui missionGui = this;
        // Clears any control that still holds the mouse from another window, so the first click
        // here registers.
        GUIUtility.hotControl = 0;
        missionGui.selectMode = eMissionSelectMode.mission;
        // state is init only before the first enable, so the Init loaders run once; later enables
        // only reset.
        if (missionGui.state == eMissionState.init)
        {
            missionGui.InitNPC();
            missionGui.InitMissionMenu();
            missionGui.InitRecordBar();
            missionGui.InitMatchBar();
            missionGui.InitChatBar();
        }
        // The resets run on every enable, so each visit gets fresh NPC lines and starts from the
        // default mission for the screen.
        missionGui.ResetNPC();
        missionGui.ResetMissionMenu();
        missionGui.state = eMissionState.open;
        missionGui.stateTime = Time.time;
        // Only a stored 1 turns private rooms on; any other value, or no stored value, leaves
        // rooms public.
        if (PlayerPrefs.GetInt("privateRoom", 0) == 1)
        {
            missionGui.privateRoom = true;
        }
        else
        {
            missionGui.privateRoom = false;
        }
        if (missionGui.missionListTime < Time.time - 12f)
        {
            missionGui.missionListTime = Time.time;
            eMissionGuiType guiType = missionGui.mType;
            // List type per screen: 0 for guild slot data, 3 for the town list and 4 for the arena
            // list. Dungeon screens request nothing here and fetch rooms only from their tabs.
            if (guiType == eMissionGuiType.guild)
            {
                missionGui.ListMission(0);
            }
            else if (guiType == eMissionGuiType.town)
            {
                missionGui.ListMission(3);
            }
            else if (guiType == eMissionGuiType.arena)
            {
                missionGui.ListMission(4);
            }
        }
        // Counts as a fresh room request, so the room tabs stay locked for their first 3 s after
        // each enable.
        missionGui.roomListTime = Time.time;
        // The other GUI component on the same object is turned off while this window is open.
        ChangeGui changeGui = (ChangeGui)base.GetComponent(typeof(ChangeGui));
        if ((bool)changeGui)
        {
            changeGui.disable();
        }
    }

    /// <summary>
    /// Draws the window once state has left init. The matrix scales a canvas 1024 units tall to the
    /// screen height, so every Rect in this class is in those units. At 1920×1080 the scale is 1080
    /// / 1024, about 1.055, and screenWidth is 1024 × 1920 / 1080 = 1820 after integer division.
    /// </summary>
    public virtual void OnGUI()
    {
        MissionGui missionGui = this;
        if (missionGui.state > eMissionState.init)
        {
            // A lower GUI.depth draws in front, so this window covers GUI scripts that use a
            // higher depth.
            GUI.depth = 2;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((float)Screen.height / 1024f, (float)Screen.height / (float)1024, 1f));
            missionGui.screenWidth = (float)(1024 * Screen.width / Screen.height);
            missionGui.screenScale = (float)Screen.height / (float)1024;
            missionGui.RenderMissionMenu();
        }
    }

    /// <summary>
    /// Steps the lobby flow: the NPC slides in with the greeting, the list of this screen type is
    /// chosen from, a room is created or joined, the team waits for the start and the NPC slides
    /// out on close.
    /// </summary>
    public virtual void RenderMissionMenu()
    {
        // Seconds since the last state change; used by the slides and by the delays further down.
        float elapsed = Time.time - stateTime;
        switch (state)
        {
            case eMissionState.open:
            {
                // SmoothStep clamps its input, so with 2 × elapsed the slide lasts 0.5 s: 1 at 0
                // s, 0.5 at 0.25 s and 0 from 0.5 s on.
                npcSlide = Mathf.SmoothStep(1f, 0f, 2f * elapsed);
                RenderNPC();
                playGreetingAudio();
                // Returning here keeps the window hidden until the NPC is in place. The snap to 0
                // removes any remainder left by the last frame.
                if (elapsed > 0.5f)
                {
                    npcSlide = 0f;
                    state = eMissionState.selectQuest;
                    stateTime = Time.time;
                }
                return;
            }
            case eMissionState.close:
            {
                // Mirror of the open slide: the NPC moves back off the left edge over 0.5 s while
                // the cancel line plays.
                npcSlide = Mathf.SmoothStep(0f, 1f, 2f * elapsed);
                RenderNPC();
                playCancelAudio();
                // After the slide the game state returns to normal, the game HUD on the same
                // object is re-enabled and this component disables itself.
                if (elapsed > 0.5f)
                {
                    Game.mGameState = eGameState.Normal;
                    GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
                    if ((bool)gameGui)
                    {
                        gameGui.enabled = true;
                    }
                    disable();
                }
                return;
            }
        }

        // From here the NPC is drawn first and the window texture over it, in every state that is
        // neither open nor close.
        RenderNPC();
        GUI.DrawTexture(new Rect(100f, 30f, 900f, 700f), missionWindowTexture);
        // Lists take clicks only while choosing. In every other state they draw as labels, so the
        // pick cannot change while a request is running.
        bool isButton = state == eMissionState.selectQuest;
        eMissionGuiType guiType = mType;
        // Only town, arena and dungeon types draw a list here; dungeon screens also draw their own
        // record panel.
        if (guiType == eMissionGuiType.town)
        {
            RenderTownMissionList(isButton);
        }
        else if (guiType == eMissionGuiType.arena)
        {
            RenderPVPArenaList(isButton);
        }
        else if (guiType == eMissionGuiType.dungeon)
        {
            RenderDungeonList(isButton);
            RenderDungeonBar();
        }

        // The description and the record panel follow missionCode, whichever list set it.
        RenderMissionDes();
        RenderRecordBar();
        switch (state)
        {
            case eMissionState.selectQuest:
            {
                // A fixed mission on the mission tab is created; a room picked from a room list
                // is joined.
                if (selectMode == eMissionSelectMode.mission)
                {
                    // Create shows only once a mission is picked. CreateMission itself moves state
                    // to createTeam, so there is no connecting step on this path.
                    if (missionCode != 0 && GUI.Button(new Rect(780f, 650f, 120f, 40f), string.Empty, createButtonStyle))
                    {
                        stateTime = Time.time;
                        CreateMission(missionCode);
                        this.audio.PlayOneShot(clickSound);
                    }
                }
                else if (selectedRoom != 0 && GUI.Button(new Rect(780f, 650f, 120f, 40f), string.Empty, joinButtonStyle))
                {
                    // state is set before the request because onJoinMission moves to joinTeam or
                    // to error only from joinQuest.
                    state = eMissionState.joinQuest;
                    stateTime = Time.time;
                    JoinMission(missionCode, selectedRoom);
                    this.audio.PlayOneShot(clickSound);
                }

                // Close starts the slide-out; the close step disables the component 0.5 s later.
                if (GUI.Button(new Rect(960f, 40f, 30f, 30f), string.Empty, closeButtonStyle))
                {
                    state = eMissionState.close;
                    stateTime = Time.time;
                    this.audio.PlayOneShot(cancelSound);
                }
                break;
            }
            case eMissionState.createQuest:
            case eMissionState.joinQuest:
            {
                // Waiting for a reply; these states end only when a handler changes state.
                RenderNoticeBar("Connecting...");
                break;
            }
            case eMissionState.createTeam:
            case eMissionState.joinTeam:
            {
                // Team roster; the leader starts the mission, anyone can leave it.
                if (enlist != null)
                {
                    for (int i = 0; i < enlist.Length; i++)
                    {
                        if (enlist[i].playerID != 0)
                        {
                            // Rows are 45 units apart starting at y 420. Empty slots (playerID 0)
                            // draw nothing, so their place stays blank.
                            GUI.Label(new Rect(140f, (float)(420 + 45 * i), 197f, 41f), "  " + enlist[i].playerName + "  Lv" + enlist[i].lv, playerNameStyle);
                        }
                    }
                }

                // Only the creator's state shows Start. Arena rooms ask for a match search instead
                // of starting the mission directly.
                if (state == eMissionState.createTeam && GUI.Button(new Rect(780f, 650f, 120f, 40f), string.Empty, startButtonStyle))
                {
                    if (guiType == eMissionGuiType.arena)
                    {
                        MatchSearch();
                    }
                    else
                    {
                        StartMission();
                    }
                    this.audio.PlayOneShot(clickSound);
                }

                // roomID is cleared here because onLeaveMission clears it only in the error state.
                if (GUI.Button(new Rect(640f, 650f, 120f, 40f), string.Empty, cancelButtonStyle))
                {
                    LeaveMission();
                    roomID = 0;
                    state = eMissionState.selectQuest;
                    stateTime = Time.time;
                    this.audio.PlayOneShot(cancelSound);
                }

                // Repaint-only overlay for a slot being dragged, drawn over the roster.
                RenderDragPlayer();
                break;
            }
            case eMissionState.matchSearch:
            {
                // The match bar has a Cancel button only while searching; the found view shows the
                // found and start art without it.
                RenderMatchBar(false);
                break;
            }
            case eMissionState.matchFound:
            {
                RenderMatchBar(true);
                break;
            }
            case eMissionState.startQuest:
            {
                // The starting voice plays on the first repaint of this state, and the talk bar
                // shows startingText during the 2 s wait.
                playStartingAudio();
                GUI.DrawTexture(new Rect(0.5f * screenWidth - 336f, 724f, 836f, 196f), talkBarTexture);
                GUI.Label(new Rect(0.5f * screenWidth - 230f, 814f, 724f, 100f), startingText, npcTalkStyle);
                // After the starting talk the game's room is joined, as the lobby joins its tutorial's; onJoinGame loads its level.
                if (elapsed > 2f && roomID != 0)
                {
                    // Clearing roomID first makes this block run once, because later frames fail
                    // the roomID check.
                    roomID = 0;
                    Debug.Log(RuntimeServices.op_Addition("Joining Game : ", Game.mNextGameId));
                    Hashtable insert = new Hashtable();
                    insert.Add((byte)4, Game.mNextGameId);
                    insert.Add((byte)5, PhotonClient.cInt16(Game.mNextGameCode));
                    PhotonClient.Connection.OpCustom((byte)51, insert, true);
                }
                break;
            }
            case eMissionState.error:
            {
                RenderNoticeBar(errorText);
                // The 1 s delay keeps a click made just before the error appeared from dismissing
                // it.
                if (elapsed > 1f && GUI.Button(new Rect(780f, 650f, 120f, 40f), string.Empty, cancelButtonStyle))
                {
                    // LeaveMission sends the roomID held before the error; onLeaveMission then
                    // clears it, since state is still error at that moment.
                    LeaveMission();
                    state = eMissionState.selectQuest;
                    stateTime = Time.time;
                    this.audio.PlayOneShot(cancelSound);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Loads every texture, style and sound of the window from Resources and sets the starting
    /// selection values; OnEnable calls it on the first enable only. Paths are relative to a
    /// Resources folder, and Resources.Load returns null for a path with no asset, which leaves
    /// that field null.
    /// </summary>
    public virtual void InitMissionMenu()
    {
        cameraControl = (PlayerCameraControl)base.GetComponent(typeof(PlayerCameraControl));
        missionWindowTexture = (Texture)Resources.Load("GameGui/MissionWindow/missionWindow", typeof(Texture));
        noticeBarTexture = (Texture)Resources.Load("GameGui/Common/noticeBar", typeof(Texture));
        searchBarTexture = (Texture)Resources.Load("GameGui/MissionWindow/searchBar", typeof(Texture));
        listStarTexture = (Texture)Resources.Load("GameGui/MissionWindow/listStar", typeof(Texture));
        titleSummaryTexture = (Texture)Resources.Load("GameGui/MissionWindow/title_summary", typeof(Texture));
        titleObjectiveTexture = (Texture)Resources.Load("GameGui/MissionWindow/title_objective", typeof(Texture));
        headerTownTexture = (Texture)Resources.Load("GameGui/MissionWindow/header_town", typeof(Texture));
        headerArenaTexture = (Texture)Resources.Load("GameGui/MissionWindow/header_arena", typeof(Texture));
        headerDungeonTexture = (Texture)Resources.Load("GameGui/MissionWindow/header_dungeon", typeof(Texture));
        teamTitle0Texture = (Texture)Resources.Load("GameGui/MissionWindow/title_team0", typeof(Texture));
        teamTitle1Texture = (Texture)Resources.Load("GameGui/MissionWindow/title_team1", typeof(Texture));
        teamTitle2Texture = (Texture)Resources.Load("GameGui/MissionWindow/title_team2", typeof(Texture));
        teamTitle3Texture = (Texture)Resources.Load("GameGui/MissionWindow/title_team3", typeof(Texture));
        teamTitle4Texture = (Texture)Resources.Load("GameGui/MissionWindow/title_team4", typeof(Texture));
        teamTitle5Texture = (Texture)Resources.Load("GameGui/MissionWindow/title_team5", typeof(Texture));
        matchSearchTexture = (Texture)Resources.Load("GameGui/MissionWindow/matchSearch", typeof(Texture));
        matchFoundTexture = (Texture)Resources.Load("GameGui/MissionWindow/matchFound", typeof(Texture));
        matchStartTexture = (Texture)Resources.Load("GameGui/MissionWindow/matchStart", typeof(Texture));
        // These tab and cancel styles set only a hover background. The renderers also draw that
        // hover texture directly to mark the open tab, so it doubles as the selected look.
        matchCancelStyle = new GUIStyle();
        matchCancelStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/matchCancel", typeof(Texture));
        tabMissionStyle = new GUIStyle();
        tabMissionStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_mission", typeof(Texture));
        tabAreaStyle = new GUIStyle();
        tabAreaStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_area", typeof(Texture));
        tabGuildStyle = new GUIStyle();
        tabGuildStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_guild", typeof(Texture));
        // Chapter and day styles hold up to three looks: normal, hover (_h) and active (_i). The
        // town list uses hover to mark today, and the arena list draws the active look for Monday
        // to Friday.
        chapter1Style = new GUIStyle();
        chapter1Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt1", typeof(Texture));
        chapter1Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt1_h", typeof(Texture));
        chapter1Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt1_i", typeof(Texture));
        chapter2Style = new GUIStyle();
        chapter2Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt2", typeof(Texture));
        chapter2Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt2_h", typeof(Texture));
        chapter2Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt2_i", typeof(Texture));
        chapter3Style = new GUIStyle();
        chapter3Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt3", typeof(Texture));
        chapter3Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt3_h", typeof(Texture));
        chapter3Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt3_i", typeof(Texture));
        chapter4Style = new GUIStyle();
        chapter4Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt4", typeof(Texture));
        chapter4Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt4_h", typeof(Texture));
        chapter4Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt4_i", typeof(Texture));
        chapter5Style = new GUIStyle();
        chapter5Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt5", typeof(Texture));
        chapter5Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt5_h", typeof(Texture));
        chapter5Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt5_i", typeof(Texture));
        chapter6Style = new GUIStyle();
        chapter6Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt6", typeof(Texture));
        chapter6Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt6_h", typeof(Texture));
        chapter6Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt6_i", typeof(Texture));
        chapter7Style = new GUIStyle();
        chapter7Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt7", typeof(Texture));
        chapter7Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt7_h", typeof(Texture));
        chapter7Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt7_i", typeof(Texture));
        chapter8Style = new GUIStyle();
        chapter8Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt8", typeof(Texture));
        chapter8Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt8_h", typeof(Texture));
        chapter8Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt8_i", typeof(Texture));
        chapter9Style = new GUIStyle();
        chapter9Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt9", typeof(Texture));
        chapter9Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt9_h", typeof(Texture));
        chapter9Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt9_i", typeof(Texture));
        chapter10Style = new GUIStyle();
        chapter10Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt10", typeof(Texture));
        chapter10Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt10_h", typeof(Texture));
        chapter10Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt10_i", typeof(Texture));
        chapter11Style = new GUIStyle();
        chapter11Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt11", typeof(Texture));
        chapter11Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt11_h", typeof(Texture));
        chapter11Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt11_i", typeof(Texture));
        chapter12Style = new GUIStyle();
        chapter12Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt12", typeof(Texture));
        chapter12Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt12_h", typeof(Texture));
        chapter12Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chapt12_i", typeof(Texture));
        chapterGMStyle = new GUIStyle();
        chapterGMStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chaptGM", typeof(Texture));
        chapterGMStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_chaptGM_h", typeof(Texture));
        day1Style = new GUIStyle();
        day1Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day1", typeof(Texture));
        day1Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day1_h", typeof(Texture));
        day1Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day1_i", typeof(Texture));
        day2Style = new GUIStyle();
        day2Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day2", typeof(Texture));
        day2Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day2_h", typeof(Texture));
        day2Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day2_i", typeof(Texture));
        day3Style = new GUIStyle();
        day3Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day3", typeof(Texture));
        day3Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day3_h", typeof(Texture));
        day3Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day3_i", typeof(Texture));
        day4Style = new GUIStyle();
        day4Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day4", typeof(Texture));
        day4Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day4_h", typeof(Texture));
        day4Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day4_i", typeof(Texture));
        day5Style = new GUIStyle();
        day5Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day5", typeof(Texture));
        day5Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day5_h", typeof(Texture));
        day5Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day5_i", typeof(Texture));
        day6Style = new GUIStyle();
        day6Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day6", typeof(Texture));
        day6Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day6_h", typeof(Texture));
        day6Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day6_i", typeof(Texture));
        day7Style = new GUIStyle();
        day7Style.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day7", typeof(Texture));
        day7Style.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day7_h", typeof(Texture));
        day7Style.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/tab_day7_i", typeof(Texture));
        listButtonStyle = new GUIStyle();
        listButtonStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28");
        listButtonStyle.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
        listButtonStyle.hover.textColor = new Color(0.6f, 0.06f, 0.43f, 1f);
        listButtonStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_list", typeof(Texture));
        listButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_list_h", typeof(Texture));
        // Selected rows reuse the list button's hover background, so a picked row keeps the
        // hovered look once the mouse leaves.
        listSelectedStyle = new GUIStyle();
        listSelectedStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28");
        listSelectedStyle.normal.textColor = new Color(0.06f, 0.6f, 0.43f, 1f);
        listSelectedStyle.normal.background = listButtonStyle.hover.background;
        listSelectedLabelStyle = new GUIStyle();
        listSelectedLabelStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28");
        listSelectedLabelStyle.normal.textColor = new Color(0.06f, 0.6f, 0.43f, 1f);
        listSelectedLabelStyle.normal.background = listButtonStyle.hover.background;
        listLabelStyle = new GUIStyle();
        listLabelStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28");
        listLabelStyle.normal.textColor = new Color(0.46f, 0.4f, 0.28f, 1f);
        listLabelStyle.normal.background = listButtonStyle.normal.background;
        listInfoStyle = new GUIStyle();
        listInfoStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28");
        listInfoStyle.normal.textColor = new Color(0.28f, 0.4f, 0.5f, 1f);
        listInfoStyle.normal.background = listButtonStyle.normal.background;
        descriptionStyle = new GUIStyle();
        descriptionStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28", typeof(Font));
        descriptionStyle.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
        descriptionStyle.wordWrap = true;
        storyStyle = new GUIStyle();
        storyStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28", typeof(Font));
        storyStyle.normal.textColor = new Color(0.2f, 0.17f, 0.14f, 1f);
        storyStyle.wordWrap = true;
        noticeStyle = new GUIStyle();
        noticeStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        noticeStyle.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
        noticeStyle.alignment = TextAnchor.MiddleCenter;
        closeButtonStyle = new GUIStyle();
        closeButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_close_h", typeof(Texture));
        createButtonStyle = new GUIStyle();
        createButtonStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_create", typeof(Texture));
        createButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_create_h", typeof(Texture));
        joinButtonStyle = new GUIStyle();
        joinButtonStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_join", typeof(Texture));
        joinButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_join_h", typeof(Texture));
        startButtonStyle = new GUIStyle();
        startButtonStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_start", typeof(Texture));
        startButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_start_h", typeof(Texture));
        cancelButtonStyle = new GUIStyle();
        cancelButtonStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_cancel", typeof(Texture));
        cancelButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_cancel_h", typeof(Texture));
        searchButtonStyle = new GUIStyle();
        searchButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_search_h", typeof(Texture));
        refreshButtonStyle = new GUIStyle();
        refreshButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_refresh_h", typeof(Texture));
        checkTexture = (Texture)Resources.Load("GameGui/Common/check", typeof(Texture));
        checkBoxStyle = new GUIStyle();
        checkBoxStyle.normal.background = (Texture2D)Resources.Load("GameGui/Common/checkBox", typeof(Texture));
        checkBoxStyle.hover.background = (Texture2D)Resources.Load("GameGui/Common/checkBox_h", typeof(Texture));
        optionStyle = new GUIStyle();
        optionStyle.font = (Font)Resources.Load("GameGui/Fonts/Berlin18", typeof(Font));
        optionStyle.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
        optionStyle.alignment = TextAnchor.MiddleLeft;
        playerNameStyle = new GUIStyle();
        playerNameStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        playerButtonStyle = new GUIStyle();
        playerButtonStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        playerButtonStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_player", typeof(Texture));
        playerButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_player_h", typeof(Texture));
        charButtonStyle = new GUIStyle();
        charButtonStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        charButtonStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_char", typeof(Texture));
        readyButtonStyle = new GUIStyle();
        readyButtonStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_ready", typeof(Texture));
        readyButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_ready_h", typeof(Texture));
        readyButtonStyle.active.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_ready_a", typeof(Texture));
        leaderTexture = (Texture)Resources.Load("GameGui/MissionWindow/other_leader", typeof(Texture));
        readyTexture = (Texture)Resources.Load("GameGui/MissionWindow/other_ready", typeof(Texture));
        waitTexture = (Texture)Resources.Load("GameGui/MissionWindow/other_wait", typeof(Texture));
        allowItemTexture = (Texture)Resources.Load("GameGui/MissionWindow/allow_item", typeof(Texture));
        allowMountTexture = (Texture)Resources.Load("GameGui/MissionWindow/allow_mount", typeof(Texture));
        allowChangeTexture = (Texture)Resources.Load("GameGui/MissionWindow/allow_change", typeof(Texture));
        allowReviveTexture = (Texture)Resources.Load("GameGui/MissionWindow/allow_revive", typeof(Texture));
        allowCoinTexture = (Texture)Resources.Load("GameGui/MissionWindow/allow_coin", typeof(Texture));
        playerMenuTexture = (Texture)Resources.Load("GameGui/MissionWindow/button_playerMenu", typeof(Texture));
        charMenuTexture = (Texture)Resources.Load("GameGui/MissionWindow/button_charMenu", typeof(Texture));
        playerMenuItemStyle = new GUIStyle();
        playerMenuItemStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        playerMenuItemStyle.alignment = TextAnchor.MiddleLeft;
        playerMenuItemStyle.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
        playerMenuItemStyle.hover.textColor = new Color(0.06f, 0.6f, 0.43f, 1f);
        playerMenuItemStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/button_playerMenu_h", typeof(Texture));
        clickSound = (AudioClip)Resources.Load("Sound/GUI/click", typeof(AudioClip));
        cancelSound = (AudioClip)Resources.Load("Sound/GUI/cancel", typeof(AudioClip));
        toggleSound = (AudioClip)Resources.Load("Sound/GUI/toggle", typeof(AudioClip));
        shuffleSound = (AudioClip)Resources.Load("Sound/GUI/shuffle", typeof(AudioClip));
        clockSound = (AudioClip)Resources.Load("Sound/GUI/clock", typeof(AudioClip));
        // Starting values only; ResetMissionMenu replaces them for the screen type on every
        // enable.
        chapter = 1;
        missionCode = 1;
        selectedRoom = 0;
        // updateMissionSlot stores at most 97 pairs, which matches these sizes.
        slotCodes = new int[97];
        slotValues = new int[97];
        // Read once here, so a window left open past midnight keeps the old day, and later enables
        // do not refresh it.
        dayOfWeek = (int)DateTime.Now.DayOfWeek;
        // Filled with new instances so that no entry is null.
        iconButtons = new IconButtonClass[12];
        for (int i = 0; i < 12; i++)
        {
            iconButtons[i] = new IconButtonClass();
        }
    }

    /// <summary>
    /// Picks the starting mission for the screen type on each enable. Guild screens restore the
    /// lastMission preference, derive its chapter, then force the chapter into the pair that
    /// Game.mGameCode allows. Town and arena screens start with nothing picked, and dungeon screens
    /// take the single code for their game code. Each path also clears selectedRoom.
    /// </summary>
    private void ResetMissionMenu()
    {
        eMissionGuiType guiType = mType;
        if (guiType == eMissionGuiType.guild)
        {
            int lastMission = PlayerPrefs.GetInt("lastMission", 0);
            // A stored nonzero code below 940 is restored; anything else starts at mission 101 in
            // chapter 1.
            if (lastMission != 0 && lastMission < 940)
            {
                // Codes from 910 up are grouped in chapters of ten: taking whole quotients, 915
                // gives 9 + (91 − 90) = 10 and 925 gives 11. Lower codes use their hundreds digit,
                // so 305 gives chapter 3.
                if (lastMission >= 910)
                {
                    chapter = 9 + (Math.div((float)lastMission, 10f) - 90);
                }
                else
                {
                    chapter = Math.div((float)lastMission, 100f);
                }
                missionCode = lastMission;
                selectedRoom = 0;
            }
            else
            {
                chapter = 1;
                missionCode = 101;
                selectedRoom = 0;
            }
            // Each game code allows two chapters, and a chapter outside them resets to the first
            // mission of the lower one. For example, lastMission 512 under code 32 gives chapter
            // 5, which is outside 3–4, so the screen opens on chapter 3 and mission 301.
            switch (Game.mGameCode)
            {
                case 30:
                {
                    if (chapter > 2)
                    {
                        chapter = 1;
                        missionCode = 101;
                    }
                    break;
                }
                case 32:
                {
                    if (chapter < 3 || chapter > 4)
                    {
                        chapter = 3;
                        missionCode = 301;
                    }
                    break;
                }
                case 33:
                {
                    if (chapter < 5 || chapter > 6)
                    {
                        chapter = 5;
                        missionCode = 501;
                    }
                    break;
                }
                case 34:
                {
                    if (chapter < 7 || chapter > 8)
                    {
                        chapter = 7;
                        missionCode = 701;
                    }
                    break;
                }
                case 35:
                {
                    if (chapter < 9 || chapter > 10)
                    {
                        chapter = 9;
                        missionCode = 901;
                    }
                    break;
                }
                default:
                {
                    // Code 36 allows chapters 11–12 and falls back to mission 921, which the
                    // formula above places in chapter 11. Other game codes keep the restored
                    // chapter.
                    if (Game.mGameCode == 36 && (chapter < 11 || chapter > 12))
                    {
                        chapter = 11;
                        missionCode = 921;
                    }
                    break;
                }
            }
        }
        else
        {
            // Town and arena screens start with nothing picked, so Create stays hidden until a row
            // is chosen.
            if (guiType == eMissionGuiType.town)
            {
                chapter = 1;
                missionCode = 0;
                selectedRoom = 0;
            }
            else
            {
                if (guiType == eMissionGuiType.arena)
                {
                    chapter = 1;
                    missionCode = 0;
                    selectedRoom = 0;
                }
                else
                {
                    if (guiType == eMissionGuiType.dungeon)
                    {
                        chapter = 1;
                        // Each dungeon game code has one mission: 34 → 971, 32 → 972, 33 → 973 and
                        // 35 → 974. Any other code keeps the previous missionCode.
                        switch (Game.mGameCode)
                        {
                            case 32:
                            {
                                missionCode = 972;
                                break;
                            }
                            default:
                            {
                                if (Game.mGameCode == 34)
                                {
                                    missionCode = 971;
                                }
                                else if (Game.mGameCode == 33)
                                {
                                    missionCode = 973;
                                }
                                else if (Game.mGameCode == 35)
                                {
                                    missionCode = 974;
                                }
                                break;
                            }
                        }
                        selectedRoom = 0;
                    }
                }
            }
        }
        // A room from an earlier visit is dropped, the NPC starts fully off screen for the open
        // slide, and the search field starts empty.
        roomID = 0;
        npcSlide = 1f;
        npcSlideTime = 0f;
        searchText = string.Empty;
    }

    /// <summary>
    /// Loads the talk bar and the NPC name and talk styles; it runs once, together with the other
    /// Init methods.
    /// </summary>
    private void InitNPC()
    {
        talkBarTexture = (Texture)Resources.Load("GameGui/Story/talkBar/talkBar_friend", typeof(Texture));
        npcNameStyle = new GUIStyle();
        npcNameStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO48", typeof(Font));
        npcNameStyle.normal.textColor = new Color(0.25f, 0.22f, 0.2f, 1f);
        npcNameStyle.alignment = TextAnchor.UpperLeft;
        npcTalkStyle = new GUIStyle();
        npcTalkStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO38", typeof(Font));
        npcTalkStyle.alignment = TextAnchor.UpperLeft;
    }

    /// <summary>
    /// Chooses the NPC picture and three line ids (greeting, starting, cancel) for the screen type
    /// and game code, then loads the texts and, when voice is on, the matching clips. Random.Range
    /// with int bounds excludes the upper bound, so base + Range(0, 5) picks one of five ids, for
    /// example 101 to 105. An id left at 0 loads no clip.
    /// </summary>
    private void ResetNPC()
    {
        int greetingId = 0;
        int startingId = 0;
        int cancelId = 0;
        eMissionGuiType guiType = mType;
        if (guiType == eMissionGuiType.guild)
        {
            npcTexture = (Texture)Resources.Load("GameGui/Story/Characters/RedPandaSit", typeof(Texture));
            greetingId = 101 + UnityEngine.Random.Range(0, 5);
            startingId = 201 + UnityEngine.Random.Range(0, 5);
            cancelId = 301 + UnityEngine.Random.Range(0, 5);
            // Past a level threshold for each game code the guild greeting switches to the
            // alternate set 111–115. Under code 32, for example, an SLv of 29 or more qualifies.
            int gameCode = Game.mGameCode;
            if (gameCode == 30)
            {
                if (PlayerData.SLv > 14)
                {
                    greetingId = 111 + UnityEngine.Random.Range(0, 5);
                }
            }
            else if (gameCode == 32)
            {
                if (PlayerData.SLv > 28)
                {
                    greetingId = 111 + UnityEngine.Random.Range(0, 5);
                }
            }
            else if (gameCode == 33)
            {
                if (PlayerData.SLv > 42)
                {
                    greetingId = 111 + UnityEngine.Random.Range(0, 5);
                }
            }
            else if (gameCode == 34)
            {
                if (PlayerData.SLv > 56)
                {
                    greetingId = 111 + UnityEngine.Random.Range(0, 5);
                }
            }
            else if (gameCode == 35)
            {
                if (PlayerData.SLv > 70)
                {
                    greetingId = 111 + UnityEngine.Random.Range(0, 5);
                }
            }
        }
        else if (guiType == eMissionGuiType.town)
        {
            npcTexture = (Texture)Resources.Load("GameGui/Story/Characters/Skunk", typeof(Texture));
            greetingId = 401 + UnityEngine.Random.Range(0, 5);
            startingId = 501 + UnityEngine.Random.Range(0, 5);
            cancelId = 601 + UnityEngine.Random.Range(0, 5);
        }
        else if (guiType == eMissionGuiType.arena)
        {
            npcTexture = (Texture)Resources.Load("GameGui/Story/Characters/Leopard", typeof(Texture));
            greetingId = 701 + UnityEngine.Random.Range(0, 5);
            startingId = 801 + UnityEngine.Random.Range(0, 5);
            cancelId = 901 + UnityEngine.Random.Range(0, 5);
        }
        else if (guiType == eMissionGuiType.dungeon)
        {
            switch (Game.mGameCode)
            {
                case 34:
                {
                    npcTexture = (Texture)Resources.Load("GameGui/Story/Characters/Lizard", typeof(Texture));
                    dungeonStory = Language.getMessage("MissionGui", 1100);
                    greetingId = 1101 + UnityEngine.Random.Range(0, 5);
                    startingId = 1111 + UnityEngine.Random.Range(0, 5);
                    cancelId = 1121 + UnityEngine.Random.Range(0, 5);
                    break;
                }
                case 32:
                {
                    npcTexture = (Texture)Resources.Load("GameGui/Story/Characters/IcePenguin", typeof(Texture));
                    dungeonStory = Language.getMessage("MissionGui", 1200);
                    greetingId = 1201 + UnityEngine.Random.Range(0, 5);
                    startingId = 1211 + UnityEngine.Random.Range(0, 5);
                    cancelId = 1221 + UnityEngine.Random.Range(0, 5);
                    break;
                }
                case 33:
                {
                    npcTexture = (Texture)Resources.Load("GameGui/Story/Characters/Turtle1", typeof(Texture));
                    dungeonStory = Language.getMessage("MissionGui", 1300);
                    // Code 33 uses one fixed line of each kind instead of a random pick.
                    greetingId = 1301;
                    startingId = 1311;
                    cancelId = 1321;
                    break;
                }
                default:
                {
                    // For any other game code all three ids stay 0, and the previous NPC picture
                    // and story stay in place.
                    if (Game.mGameCode == 35)
                    {
                        npcTexture = (Texture)Resources.Load("GameGui/Story/Characters/GallonBot", typeof(Texture));
                        dungeonStory = Language.getMessage("MissionGui", 1600);
                        greetingId = 1601 + UnityEngine.Random.Range(0, 5);
                        startingId = 1611 + UnityEngine.Random.Range(0, 5);
                        cancelId = 1621 + UnityEngine.Random.Range(0, 5);
                    }
                    break;
                }
            }
        }
        greetingText = Language.getMessage("MissionGui", greetingId);
        startingText = Language.getMessage("MissionGui", startingId);
        cancelText = Language.getMessage("MissionGui", cancelId);
        // Clips load only while voice is on. Otherwise clips from an earlier visit stay loaded,
        // but the play methods check the same preference. The path is the prefix followed by the
        // id, as in Sound/Voice/mission103.
        if (PlayerPrefs.GetInt("nvoice", 1) != 0)
        {
            if (greetingId > 0)
            {
                greetingVoice = (AudioClip)Resources.Load(RuntimeServices.op_Addition("Sound/Voice/mission", greetingId), typeof(AudioClip));
            }
            if (startingId > 0)
            {
                startingVoice = (AudioClip)Resources.Load(RuntimeServices.op_Addition("Sound/Voice/mission", startingId), typeof(AudioClip));
            }
            if (cancelId > 0)
            {
                cancelVoice = (AudioClip)Resources.Load(RuntimeServices.op_Addition("Sound/Voice/mission", cancelId), typeof(AudioClip));
            }
        }
        // Each line may play again on this visit.
        greetingPlayed = false;
        startingPlayed = false;
        cancelPlayed = false;
    }

    /// <summary>
    /// Draws the NPC at the bottom left, shifted left by npcSlide times its width. Guild, town and
    /// arena pictures have fixed sizes, while dungeon art uses the texture's own size and sits on
    /// the bottom of the 1024-unit canvas. For example, a guild NPC at npcSlide 0.5 is drawn at x
    /// −256. Nothing is drawn while npcTexture is null.
    /// </summary>
    private void RenderNPC()
    {
        if ((bool)npcTexture)
        {
            eMissionGuiType guiType = mType;
            if (guiType == eMissionGuiType.guild)
            {
                GUI.DrawTexture(new Rect(0f - npcSlide * 512f, 512f, 512f, 512f), npcTexture);
            }
            else
            {
                if (guiType == eMissionGuiType.town)
                {
                    GUI.DrawTexture(new Rect(0f - npcSlide * 326f, 414f, 326f, 610f), npcTexture);
                }
                else
                {
                    if (guiType == eMissionGuiType.arena)
                    {
                        GUI.DrawTexture(new Rect(0f - npcSlide * 432f, 515f, 432f, 509f), npcTexture);
                    }
                    else
                    {
                        if (guiType == eMissionGuiType.dungeon)
                        {
                            GUI.DrawTexture(new Rect(0f - npcSlide * (float)npcTexture.width, (float)(1024 - npcTexture.height), (float)npcTexture.width, (float)npcTexture.height), npcTexture);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plays the greeting once per visit. OnGUI runs several times a frame for layout and input
    /// events, so only the Repaint pass acts. The flag is set even when voice is off, so turning
    /// voice on during the visit does not replay the line.
    /// </summary>
    private void playGreetingAudio()
    {
        if (Event.current.type != EventType.Repaint)
        {
            return;
        }
        if (!greetingPlayed)
        {
            greetingPlayed = true;
            if (PlayerPrefs.GetInt("nvoice", 1) != 0 && (bool)greetingVoice)
            {
                this.audio.PlayOneShot(greetingVoice);
            }
        }
    }

    /// <summary>
    /// Once-per-visit, repaint-only playback of the starting line, following the same rules as
    /// playGreetingAudio.
    /// </summary>
    private void playStartingAudio()
    {
        if (Event.current.type != EventType.Repaint)
        {
            return;
        }
        if (!startingPlayed)
        {
            startingPlayed = true;
            if (PlayerPrefs.GetInt("nvoice", 1) != 0 && (bool)startingVoice)
            {
                this.audio.PlayOneShot(startingVoice);
            }
        }
    }

    /// <summary>
    /// Once-per-visit, repaint-only playback of the cancel line during the close slide.
    /// </summary>
    private void playCancelAudio()
    {
        if (Event.current.type != EventType.Repaint)
        {
            return;
        }
        if (!cancelPlayed)
        {
            cancelPlayed = true;
            if (PlayerPrefs.GetInt("nvoice", 1) != 0 && (bool)cancelVoice)
            {
                this.audio.PlayOneShot(cancelVoice);
            }
        }
    }

    /// <summary>
    /// Draws the town screen: three tabs, the weekday tabs, and either the fixed town list or a
    /// room list with search. isButton turns rows and tabs into buttons; otherwise they draw as
    /// labels. A tab click sets selectMode and may start a request, and the list part below draws
    /// whatever the handlers have stored so far.
    /// </summary>
    public virtual void RenderTownMissionList(bool isButton)
    {
        MissionGui missionGui = this;
        if (selectMode == eMissionSelectMode.mission)
        {
            // The open tab is drawn as its hover texture with no button, so clicking it again does
            // nothing.
            GUI.DrawTexture(new Rect(155f, 62f, 76f, 31f), tabMissionStyle.hover.background);
        }
        else
        {
            // The mission tab requests the town list again only if the last request is more than
            // 30 s old.
            if (isButton && GUI.Button(new Rect(155f, 62f, 76f, 31f), string.Empty, tabMissionStyle))
            {
                selectMode = eMissionSelectMode.mission;
                if (missionListTime < Time.time - 30f)
                {
                    missionListTime = Time.time;
                    ListMission(3);
                }
                this.audio.PlayOneShot(shuffleSound);
            }
        }
        if (selectMode == eMissionSelectMode.area)
        {
            GUI.DrawTexture(new Rect(240f, 62f, 68f, 31f), tabAreaStyle.hover.background);
        }
        else
        {
            // Room tabs take clicks only 3 s after the last room request, so once a tab is clicked
            // the inner 1 s check always passes. Each click clears the pick and requests list type
            // 1 or 2, which ListMission routes to SearchMission.
            if (isButton && roomListTime < Time.time - 3f && GUI.Button(new Rect(240f, 62f, 68f, 31f), string.Empty, tabAreaStyle))
            {
                selectMode = eMissionSelectMode.area;
                if (roomListTime < Time.time - 1f)
                {
                    missionGui.ResetMissionDes();
                    roomListTime = Time.time;
                    ListMission(1);
                }
                this.audio.PlayOneShot(shuffleSound);
            }
        }
        if (selectMode == eMissionSelectMode.guild)
        {
            GUI.DrawTexture(new Rect(314f, 62f, 68f, 31f), tabGuildStyle.hover.background);
        }
        else
        {
            if (isButton && roomListTime < Time.time - 3f && GUI.Button(new Rect(314f, 62f, 68f, 31f), string.Empty, tabGuildStyle))
            {
                selectMode = eMissionSelectMode.guild;
                if (roomListTime < Time.time - 1f)
                {
                    missionGui.ResetMissionDes();
                    roomListTime = Time.time;
                    ListMission(2);
                }
                this.audio.PlayOneShot(shuffleSound);
            }
        }
        int count = 0;
        MissionClass missionClass = null;
        if ((bool)headerTownTexture)
        {
            GUI.DrawTexture(new Rect(210f, 0f, 232f, 47f), headerTownTexture);
        }
        // dayOfWeek 1 to 6 are Monday to Saturday and 0 is Sunday, so the seventh tab lights up on
        // 0.
        if (dayOfWeek == 1)
        {
            GUI.DrawTexture(new Rect(45f, 117f, 80f, 59f), day1Style.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(45f, 117f, 80f, 59f), day1Style.normal.background);
        }
        if (dayOfWeek == 2)
        {
            GUI.DrawTexture(new Rect(45f, 168f, 80f, 54f), day2Style.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(45f, 168f, 80f, 54f), day2Style.normal.background);
        }
        if (dayOfWeek == 3)
        {
            GUI.DrawTexture(new Rect(45f, 207f, 80f, 60f), day3Style.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(45f, 207f, 80f, 60f), day3Style.normal.background);
        }
        if (dayOfWeek == 4)
        {
            GUI.DrawTexture(new Rect(45f, 251f, 80f, 51f), day4Style.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(45f, 251f, 80f, 51f), day4Style.normal.background);
        }
        if (dayOfWeek == 5)
        {
            GUI.DrawTexture(new Rect(45f, 295f, 80f, 49f), day5Style.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(45f, 295f, 80f, 49f), day5Style.normal.background);
        }
        if (dayOfWeek == 6)
        {
            GUI.DrawTexture(new Rect(45f, 340f, 80f, 45f), day6Style.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(45f, 340f, 80f, 45f), day6Style.normal.background);
        }
        if (dayOfWeek == 0)
        {
            GUI.DrawTexture(new Rect(45f, 380f, 80f, 45f), day7Style.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(45f, 380f, 80f, 45f), day7Style.normal.background);
        }
        switch (selectMode)
        {
            case eMissionSelectMode.mission:
            {
                // Rows wait 1 s after a request; until then, or while the list is null, the
                // Updating notice shows.
                if (townList != null && missionListTime <= Time.time - 1f)
                {
                    // An empty list, which readTownList builds from "0", shows a notice instead of
                    // rows.
                    if (Extensions.get_length((System.Array)townList) == 0)
                    {
                        missionGui.RenderNoticeBar("No town mission available");
                    }
                    else
                    {
                        count = 0;
                        int index = 0;
                        MissionListClass[] list = townList;
                        int length = list.Length;
                        while (index < length)
                        {
                            MissionListClass entry = list[index];
                            missionClass = MissionData.getData(entry.roomCode);
                            // Only codes 941–979 with a real name, an slv of at most 999 and no
                            // hidden flag are shown. count numbers only the visible rows, so
                            // skipped entries leave no gaps.
                            if (missionClass.name != "none" && missionClass.slv <= 999 && entry.roomCode > 940 && entry.roomCode < 980 && !__IsBossHidden(entry.roomCode))
                            {
                                count++;
                                // The picked row draws as a label; the others are buttons when
                                // isButton is set. Row n sits at y 110 + 60n, so the first is at
                                // 170 with its info line at 200. The title ends with the last
                                // digit of the code, so 943 reads Act 1/3.
                                if (missionCode == entry.roomCode)
                                {
                                    GUI.Label(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Act 1/", entry.roomCode % 10), "  "), missionClass.name), listSelectedStyle);
                                    GUI.Label(new Rect(156f, (float)(140 + 60 * count), 270f, 30f), "[?/?] Rank:", listInfoStyle);
                                }
                                else
                                {
                                    if (isButton)
                                    {
                                        if (GUI.Button(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Act 1/", entry.roomCode % 10), "  "), missionClass.name), listButtonStyle))
                                        {
                                            missionCode = entry.roomCode;
                                            missionImage = (Texture)MissionData.getImg(missionCode);
                                            this.audio.PlayOneShot(shuffleSound);
                                        }
                                    }
                                    else
                                    {
                                        GUI.Label(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Act 1/", entry.roomCode % 10), "  "), missionClass.name), listLabelStyle);
                                    }
                                    GUI.Label(new Rect(156f, (float)(140 + 60 * count), 270f, 30f), "[?/?] Rank:", listInfoStyle);
                                }
                            }
                            index++;
                        }
                    }
                }
                else
                {
                    missionGui.RenderNoticeBar("Updating town mission list...");
                }
                break;
            }
            default:
            {
                // Only room tabs get past here; any other mode draws nothing more.
                if (selectMode != eMissionSelectMode.area && selectMode != eMissionSelectMode.guild)
                {
                    return;
                }
                if (roomList != null && roomListTime <= Time.time - 1f)
                {
                    if (Extensions.get_length((System.Array)roomList) == 0)
                    {
                        if (selectMode == eMissionSelectMode.area)
                        {
                            missionGui.RenderNoticeBar("No guild mission available");
                        }
                        else if (selectMode == eMissionSelectMode.guild)
                        {
                            missionGui.RenderNoticeBar("No friend mission available");
                        }
                    }
                    else
                    {
                        int shown = 0;
                        int index = 0;
                        MissionListClass[] list = roomList;
                        int length = list.Length;
                        while (index < length)
                        {
                            MissionListClass entry = list[index];
                            // At most eight rooms are drawn; later entries are still iterated but
                            // skipped.
                            if (shown < 8)
                            {
                                shown++;
                                missionClass = MissionData.getData(entry.roomCode);
                                string title = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Act 1/", count), "  "), missionClass.name);
                                // The info line reads [roomPlayer/player] by: owner, taking the
                                // second number from the mission data of the room's code.
                                string info = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("[", entry.roomPlayer), "/"), missionClass.player), "] by: "), entry.roomOwner);
                                if (isButton)
                                {
                                    if (selectedRoom == entry.roomID)
                                    {
                                        GUI.Label(new Rect(156f, (float)(110 + 60 * shown), 270f, 30f), title, listSelectedStyle);
                                        GUI.Label(new Rect(156f, (float)(140 + 60 * shown), 270f, 30f), info, listInfoStyle);
                                    }
                                    else
                                    {
                                        if (GUI.Button(new Rect(156f, (float)(110 + 60 * shown), 270f, 30f), title, listButtonStyle))
                                        {
                                            // Picking a room also picks its mission, so Join, the
                                            // description and the record follow it. The code is
                                            // saved under lastTownMission.
                                            selectedRoom = entry.roomID;
                                            missionCode = entry.roomCode;
                                            PlayerPrefs.SetInt("lastTownMission", missionCode);
                                            missionImage = (Texture)MissionData.getImg(missionCode);
                                            this.audio.PlayOneShot(shuffleSound);
                                        }
                                        GUI.Label(new Rect(156f, (float)(140 + 60 * shown), 270f, 30f), info, listInfoStyle);
                                    }
                                }
                                else
                                {
                                    if (selectedRoom == entry.roomID)
                                    {
                                        GUI.Label(new Rect(156f, (float)(110 + 60 * shown), 270f, 30f), title, listSelectedLabelStyle);
                                    }
                                    else
                                    {
                                        GUI.Label(new Rect(156f, (float)(110 + 60 * shown), 270f, 30f), title, listLabelStyle);
                                    }
                                    GUI.Label(new Rect(156f, (float)(140 + 60 * shown), 270f, 30f), info, listInfoStyle);
                                }
                            }
                            index++;
                        }
                    }
                }
                else
                {
                    missionGui.RenderNoticeBar("Updating mission list...");
                }
                GUI.DrawTexture(new Rect(117f, 606f, 343f, 69f), searchBarTexture);
                // The search field and refresh button appear 2 s after the last request.
                if (isButton && roomListTime < Time.time - 2f)
                {
                    GUI.SetNextControlName("SearchField");
                    // The control name lets GUI.FocusControl target the field. Input is capped at
                    // 9 characters.
                    searchText = GUI.TextField(new Rect(152f, 621f, 120f, 30f), searchText, 9, chatFieldStyle);
                    if (searchText != string.Empty && GUI.Button(new Rect(268f, 625f, 82f, 27f), string.Empty, searchButtonStyle))
                    {
                        // The text must parse to a positive code. SearchMission sends that code
                        // and the raw text before the field is cleared below.
                        int searchCode = Stringf.getInteger(searchText);
                        if (searchCode > 0)
                        {
                            missionGui.ResetMissionDes();
                            roomListTime = Time.time;
                            SearchMission(searchCode);
                            // This notice shows only on the click pass. Afterwards the Updating
                            // notice takes over if SearchMission cleared roomList.
                            missionGui.RenderNoticeBar("Searching...");
                            Chat.SubmitChat("none", "Searching for special match", eChatType.system, eChatMode.system);
                        }
                        else
                        {
                            missionGui.RenderNoticeBar("Search code error!");
                            Chat.SubmitChat("none", "Search code error!", eChatType.system, eChatMode.system);
                        }
                        searchText = string.Empty;
                        this.audio.PlayOneShot(toggleSound);
                    }
                    // Refresh repeats the request for the open tab: type 1 for area and type 2 for
                    // guild.
                    if (GUI.Button(new Rect(355f, 625f, 82f, 27f), string.Empty, refreshButtonStyle))
                    {
                        missionGui.ResetMissionDes();
                        roomListTime = Time.time;
                        if (selectMode == eMissionSelectMode.area)
                        {
                            ListMission(1);
                        }
                        else
                        {
                            ListMission(2);
                        }
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Arena counterpart of RenderTownMissionList. It uses list type 4 and codes 981–999 for the
    /// fixed list, and numbers room titles Arena 1 to Arena 8. A picked room's code is saved as
    /// lastArena.
    /// </summary>
    public virtual void RenderPVPArenaList(bool isButton)
    {
        MissionGui missionGui = this;
        if (selectMode == eMissionSelectMode.mission)
        {
            GUI.DrawTexture(new Rect(155f, 62f, 76f, 31f), tabMissionStyle.hover.background);
        }
        else if (isButton && GUI.Button(new Rect(155f, 62f, 76f, 31f), string.Empty, tabMissionStyle))
        {
            selectMode = eMissionSelectMode.mission;
            if (missionListTime < Time.time - 30f)
            {
                missionListTime = Time.time;
                ListMission(4);
            }
            this.audio.PlayOneShot(shuffleSound);
        }
        if (selectMode == eMissionSelectMode.area)
        {
            GUI.DrawTexture(new Rect(240f, 62f, 68f, 31f), tabAreaStyle.hover.background);
        }
        else
        {
            if (isButton && roomListTime < Time.time - 3f && GUI.Button(new Rect(240f, 62f, 68f, 31f), string.Empty, tabAreaStyle))
            {
                selectMode = eMissionSelectMode.area;
                if (roomListTime < Time.time - 1f)
                {
                    missionGui.ResetMissionDes();
                    roomListTime = Time.time;
                    ListMission(1);
                }
                this.audio.PlayOneShot(shuffleSound);
            }
        }
        if (selectMode == eMissionSelectMode.guild)
        {
            GUI.DrawTexture(new Rect(314f, 62f, 68f, 31f), tabGuildStyle.hover.background);
        }
        else
        {
            if (isButton && roomListTime < Time.time - 3f && GUI.Button(new Rect(314f, 62f, 68f, 31f), string.Empty, tabGuildStyle))
            {
                selectMode = eMissionSelectMode.guild;
                if (roomListTime < Time.time - 1f)
                {
                    missionGui.ResetMissionDes();
                    roomListTime = Time.time;
                    ListMission(2);
                }
                this.audio.PlayOneShot(shuffleSound);
            }
        }
        int count = 0;
        MissionClass missionClass = null;
        if ((bool)headerArenaTexture)
        {
            GUI.DrawTexture(new Rect(210f, 0f, 232f, 47f), headerArenaTexture);
        }
        // Monday to Friday always draw their active look; only Saturday (6) and Sunday (0) can
        // light up.
        GUI.DrawTexture(new Rect(45f, 117f, 80f, 59f), day1Style.active.background);
        GUI.DrawTexture(new Rect(45f, 168f, 80f, 54f), day2Style.active.background);
        GUI.DrawTexture(new Rect(45f, 207f, 80f, 60f), day3Style.active.background);
        GUI.DrawTexture(new Rect(45f, 251f, 80f, 51f), day4Style.active.background);
        GUI.DrawTexture(new Rect(45f, 295f, 80f, 49f), day5Style.active.background);
        if (dayOfWeek == 6)
        {
            GUI.DrawTexture(new Rect(45f, 340f, 80f, 45f), day6Style.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(45f, 340f, 80f, 45f), day6Style.normal.background);
        }
        if (dayOfWeek == 0)
        {
            GUI.DrawTexture(new Rect(45f, 380f, 80f, 56f), day7Style.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(45f, 380f, 80f, 45f), day7Style.normal.background);
        }
        switch (selectMode)
        {
            case eMissionSelectMode.mission:
            {
                if (arenaList != null && missionListTime <= Time.time - 1f)
                {
                    if (Extensions.get_length((System.Array)arenaList) == 0)
                    {
                        missionGui.RenderNoticeBar("No arena available");
                    }
                    else
                    {
                        count = 0;
                        int index = 0;
                        MissionListClass[] list = arenaList;
                        int length = list.Length;
                        while (index < length)
                        {
                            MissionListClass entry = list[index];
                            missionClass = MissionData.getData(entry.roomCode);
                            // Only codes 981–999 with a real name and an slv of at most 999
                            // appear; 983 reads Arena 3.
                            if (missionClass.name != "none" && missionClass.slv <= 999 && entry.roomCode > 980 && entry.roomCode < 1000)
                            {
                                count++;
                                if (missionCode == entry.roomCode)
                                {
                                    GUI.Label(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Arena ", entry.roomCode % 10), "  "), missionClass.name), listSelectedStyle);
                                    GUI.Label(new Rect(156f, (float)(140 + 60 * count), 270f, 30f), "[?/?] Rank:", listInfoStyle);
                                }
                                else
                                {
                                    if (isButton)
                                    {
                                        if (GUI.Button(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Arena ", entry.roomCode % 10), "  "), missionClass.name), listButtonStyle))
                                        {
                                            missionCode = entry.roomCode;
                                            missionImage = (Texture)MissionData.getImg(missionCode);
                                            this.audio.PlayOneShot(shuffleSound);
                                        }
                                    }
                                    else
                                    {
                                        GUI.Label(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Arena ", entry.roomCode % 10), "  "), missionClass.name), listLabelStyle);
                                    }
                                    GUI.Label(new Rect(156f, (float)(140 + 60 * count), 270f, 30f), "[?/?] Rank:", listInfoStyle);
                                }
                            }
                            index++;
                        }
                    }
                }
                else
                {
                    missionGui.RenderNoticeBar("Updating arena list...");
                }
                break;
            }
            default:
            {
                if (selectMode != eMissionSelectMode.area && selectMode != eMissionSelectMode.guild)
                {
                    return;
                }
                // Rooms wait 1 s after a request, like the fixed list. An empty reply shows a
                // notice worded for the open tab.
                if (roomList != null && roomListTime <= Time.time - 1f)
                {
                    if (Extensions.get_length((System.Array)roomList) == 0)
                    {
                        if (selectMode == eMissionSelectMode.area)
                        {
                            missionGui.RenderNoticeBar("No area mission available");
                        }
                        else if (selectMode == eMissionSelectMode.guild)
                        {
                            missionGui.RenderNoticeBar("No guild mission available");
                        }
                    }
                    else
                    {
                        count = 0;
                        int index = 0;
                        MissionListClass[] list = roomList;
                        int length = list.Length;
                        while (index < length)
                        {
                            MissionListClass entry = list[index];
                            if (count < 8)
                            {
                                count++;
                                missionClass = MissionData.getData(entry.roomCode);
                                string title = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Arena ", count), "  "), missionClass.name);
                                string info = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("[", entry.roomPlayer), "/"), missionClass.player), "] by: "), entry.roomOwner);
                                if (isButton)
                                {
                                    if (selectedRoom == entry.roomID)
                                    {
                                        GUI.Label(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), title, listSelectedStyle);
                                        GUI.Label(new Rect(156f, (float)(140 + 60 * count), 270f, 30f), info, listInfoStyle);
                                    }
                                    else
                                    {
                                        if (GUI.Button(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), title, listButtonStyle))
                                        {
                                            selectedRoom = entry.roomID;
                                            missionCode = entry.roomCode;
                                            PlayerPrefs.SetInt("lastArena", missionCode);
                                            missionImage = (Texture)MissionData.getImg(missionCode);
                                            this.audio.PlayOneShot(shuffleSound);
                                        }
                                        GUI.Label(new Rect(156f, (float)(140 + 60 * count), 270f, 30f), info, listInfoStyle);
                                    }
                                }
                                else
                                {
                                    if (selectedRoom == entry.roomID)
                                    {
                                        GUI.Label(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), title, listSelectedLabelStyle);
                                    }
                                    else
                                    {
                                        GUI.Label(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), title, listLabelStyle);
                                    }
                                    GUI.Label(new Rect(156f, (float)(140 + 60 * count), 270f, 30f), info, listInfoStyle);
                                }
                            }
                            index++;
                        }
                    }
                }
                else
                {
                    missionGui.RenderNoticeBar("Updating mission list...");
                }
                GUI.DrawTexture(new Rect(117f, 606f, 343f, 69f), searchBarTexture);
                if (isButton && roomListTime < Time.time - 2f)
                {
                    GUI.SetNextControlName("SearchField");
                    searchText = GUI.TextField(new Rect(152f, 621f, 120f, 30f), searchText, 9, chatFieldStyle);
                    if (searchText != string.Empty && GUI.Button(new Rect(268f, 625f, 82f, 27f), string.Empty, searchButtonStyle))
                    {
                        int searchCode = Stringf.getInteger(searchText);
                        if (searchCode > 0)
                        {
                            missionGui.ResetMissionDes();
                            roomListTime = Time.time;
                            SearchMission(searchCode);
                            missionGui.RenderNoticeBar("Searching...");
                            Chat.SubmitChat("none", "Searching for special match", eChatType.system, eChatMode.system);
                        }
                        else
                        {
                            missionGui.RenderNoticeBar("Search code error!");
                            Chat.SubmitChat("none", "Search code error!", eChatType.system, eChatMode.system);
                        }
                        searchText = string.Empty;
                        this.audio.PlayOneShot(toggleSound);
                    }
                    if (GUI.Button(new Rect(355f, 625f, 82f, 27f), string.Empty, refreshButtonStyle))
                    {
                        missionGui.ResetMissionDes();
                        roomListTime = Time.time;
                        if (selectMode == eMissionSelectMode.area)
                        {
                            ListMission(1);
                        }
                        else
                        {
                            ListMission(2);
                        }
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Sets the font and colour used by the match bar's labels.
    /// </summary>
    private void InitMatchBar()
    {
        matchBarStyle = new GUIStyle();
        matchBarStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28");
        matchBarStyle.normal.textColor = new Color(0.11f, 0.16f, 0.19f, 1f);
    }

    /// <summary>
    /// Draws the match panel near the right edge, at screenWidth − 640. While searching it shows a
    /// Cancel button and the time since the state began as whole minutes and floored seconds, with
    /// no zero padding, so 75 s reads 1:15 and 65 s reads 1:5. When a match is found it shows the
    /// found and start art instead.
    /// </summary>
    private void RenderMatchBar(bool isFound)
    {
        GUI.DrawTexture(new Rect(screenWidth - 640f, 400f, 368f, 199f), matchSearchTexture);
        GUI.Label(new Rect(screenWidth - 420f, 483f, 200f, 30f), "15:00", matchBarStyle);
        if (isFound)
        {
            GUI.DrawTexture(new Rect(screenWidth - 618f, 440f, 325f, 40f), matchFoundTexture);
            GUI.DrawTexture(new Rect(screenWidth - 460f, 518f, 141f, 39f), matchStartTexture);
        }
        else
        {
            GUI.Label(new Rect(screenWidth - 420f, 522f, 200f, 30f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(Math.div(Time.time - stateTime, 60f), ":"), Mathf.FloorToInt((Time.time - stateTime) % 60f)), matchBarStyle);
            if (GUI.Button(new Rect(screenWidth - 386f, 559f, 100f, 32f), string.Empty, matchCancelStyle))
            {
                // The room key is compared with the player's UID to return to the leader or the
                // member state; MatchCancel then sends −2 for roomID.
                if (roomID == PlayerData.UID)
                {
                    state = eMissionState.createTeam;
                }
                else
                {
                    state = eMissionState.joinTeam;
                }
                MatchCancel();
                if ((bool)cancelSound)
                {
                    this.audio.PlayOneShot(cancelSound);
                }
            }
        }
    }

    /// <summary>
    /// Draws the dungeon screen. The mission tab shows the dungeon art and a scrolling story. The
    /// room tabs list rooms with list types 5 and 6, which go through SearchMission, and offer
    /// refresh but no search field. Clicking the mission tab restores the fixed dungeon code for
    /// the game code.
    /// </summary>
    private void RenderDungeonList(bool isButton)
    {
        MissionGui missionGui = this;
        if ((bool)headerDungeonTexture)
        {
            GUI.DrawTexture(new Rect(210f, 0f, 232f, 47f), headerDungeonTexture);
        }
        if (state == eMissionState.selectQuest || state == eMissionState.createQuest || state == eMissionState.joinQuest || state == eMissionState.createTeam || state == eMissionState.joinTeam)
        {
            // The art loads on the first eligible frame and is drawn from the next frame on. With
            // a game code that has no art it stays null, and the load runs again on each frame.
            if (!(bool)dungeonTexture)
            {
                switch (Game.mGameCode)
                {
                    case 32:
                    {
                        dungeonTexture = (Texture)Resources.Load("GameGui/MissionWindow/dungeon_ice", typeof(Texture));
                        break;
                    }
                    default:
                    {
                        if (Game.mGameCode == 34)
                        {
                            dungeonTexture = (Texture)Resources.Load("GameGui/MissionWindow/dungeon_sand", typeof(Texture));
                        }
                        else if (Game.mGameCode == 33)
                        {
                            dungeonTexture = (Texture)Resources.Load("GameGui/MissionWindow/dungeon_water", typeof(Texture));
                        }
                        else if (Game.mGameCode == 35)
                        {
                            dungeonTexture = (Texture)Resources.Load("GameGui/MissionWindow/dungeon_demon", typeof(Texture));
                        }
                        break;
                    }
                }
            }
            else
            {
                if (selectMode == eMissionSelectMode.mission)
                {
                    GUI.DrawTexture(new Rect(143f, 119f, 314f, 543f), dungeonTexture);
                }
            }
        }
        // On the mission tab the story scrolls whenever dungeonStory is not empty.
        if (selectMode == eMissionSelectMode.mission)
        {
            GUI.DrawTexture(new Rect(155f, 62f, 76f, 31f), tabMissionStyle.hover.background);
            if (dungeonStory != string.Empty)
            {
                GUI.BeginGroup(new Rect(165f, 230f, 250f, 390f));
                // Multiplication binds before %, so the label's top is 400 − (12t mod 600), with t
                // in seconds since storyStartTime. It reads 400 at t = 0, nears −200 just before t
                // = 50 and then jumps back to 400. The group clips the label to a window 250 by
                // 390.
                GUI.Label(new Rect(0f, 400f - 12f * (Time.time - storyStartTime) % 600f, 250f, 600f), dungeonStory, storyStyle);
                GUI.EndGroup();
            }
        }
        else if (isButton && GUI.Button(new Rect(155f, 62f, 76f, 31f), string.Empty, tabMissionStyle))
        {
            selectMode = eMissionSelectMode.mission;
            // Same mapping from game code to dungeon mission as in ResetMissionMenu; the picture
            // is looked up again and any picked room is cleared.
            switch (Game.mGameCode)
            {
                case 32:
                {
                    missionCode = 972;
                    break;
                }
                default:
                {
                    if (Game.mGameCode == 34)
                    {
                        missionCode = 971;
                    }
                    else if (Game.mGameCode == 33)
                    {
                        missionCode = 973;
                    }
                    else if (Game.mGameCode == 35)
                    {
                        missionCode = 974;
                    }
                    break;
                }
            }
            missionImage = (Texture)MissionData.getImg(missionCode);
            selectedRoom = 0;
            this.audio.PlayOneShot(shuffleSound);
        }
        if (selectMode == eMissionSelectMode.area)
        {
            GUI.DrawTexture(new Rect(240f, 62f, 68f, 31f), tabAreaStyle.hover.background);
        }
        else
        {
            if (isButton && roomListTime < Time.time - 3f && GUI.Button(new Rect(240f, 62f, 68f, 31f), string.Empty, tabAreaStyle))
            {
                selectMode = eMissionSelectMode.area;
                if (roomListTime < Time.time - 1f)
                {
                    missionGui.ResetMissionDes();
                    roomListTime = Time.time;
                    // Dungeon room tabs request list types 5 and 6, which ListMission turns into
                    // SearchMission(0).
                    ListMission(5);
                }
                this.audio.PlayOneShot(shuffleSound);
            }
        }
        if (selectMode == eMissionSelectMode.guild)
        {
            GUI.DrawTexture(new Rect(314f, 62f, 68f, 31f), tabGuildStyle.hover.background);
        }
        else
        {
            if (isButton && roomListTime < Time.time - 3f && GUI.Button(new Rect(314f, 62f, 68f, 31f), string.Empty, tabGuildStyle))
            {
                selectMode = eMissionSelectMode.guild;
                if (roomListTime < Time.time - 1f)
                {
                    missionGui.ResetMissionDes();
                    roomListTime = Time.time;
                    ListMission(6);
                }
                this.audio.PlayOneShot(shuffleSound);
            }
        }
        int count = 0;
        MissionClass missionClass = null;
        if (selectMode != eMissionSelectMode.area && selectMode != eMissionSelectMode.guild)
        {
            return;
        }
        if (roomList != null && roomListTime <= Time.time - 1f)
        {
            if (Extensions.get_length((System.Array)roomList) == 0)
            {
                if (selectMode == eMissionSelectMode.area)
                {
                    missionGui.RenderNoticeBar("No area mission available");
                }
                else if (selectMode == eMissionSelectMode.guild)
                {
                    missionGui.RenderNoticeBar("No guild mission available");
                }
            }
            else
            {
                count = 0;
                int index = 0;
                MissionListClass[] list = roomList;
                int length = list.Length;
                while (index < length)
                {
                    MissionListClass entry = list[index];
                    if (count < 8)
                    {
                        count++;
                        missionClass = MissionData.getData(entry.roomCode);
                        string title = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Arena ", count), "  "), missionClass.name);
                        string info = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("[", entry.roomPlayer), "/"), missionClass.player), "] by: "), entry.roomOwner);
                        if (isButton)
                        {
                            if (selectedRoom == entry.roomID)
                            {
                                GUI.Label(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), title, listSelectedStyle);
                                GUI.Label(new Rect(156f, (float)(140 + 60 * count), 270f, 30f), info, listInfoStyle);
                            }
                            else
                            {
                                if (GUI.Button(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), title, listButtonStyle))
                                {
                                    selectedRoom = entry.roomID;
                                    missionCode = entry.roomCode;
                                    PlayerPrefs.SetInt("lastArena", missionCode);
                                    missionImage = (Texture)MissionData.getImg(missionCode);
                                    this.audio.PlayOneShot(shuffleSound);
                                }
                                GUI.Label(new Rect(156f, (float)(140 + 60 * count), 270f, 30f), info, listInfoStyle);
                            }
                        }
                        else
                        {
                            if (selectedRoom == entry.roomID)
                            {
                                GUI.Label(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), title, listSelectedLabelStyle);
                            }
                            else
                            {
                                GUI.Label(new Rect(156f, (float)(110 + 60 * count), 270f, 30f), title, listLabelStyle);
                            }
                            GUI.Label(new Rect(156f, (float)(140 + 60 * count), 270f, 30f), info, listInfoStyle);
                        }
                    }
                    index++;
                }
            }
        }
        else
        {
            missionGui.RenderNoticeBar("Updating mission list...");
        }
        GUI.DrawTexture(new Rect(117f, 606f, 343f, 69f), searchBarTexture);
        // Refresh keeps the open tab's list type: 5 for area and 6 for guild.
        if (isButton && roomListTime < Time.time - 2f && GUI.Button(new Rect(355f, 625f, 82f, 27f), string.Empty, refreshButtonStyle))
        {
            missionGui.ResetMissionDes();
            roomListTime = Time.time;
            if (selectMode == eMissionSelectMode.area)
            {
                ListMission(5);
            }
            else
            {
                ListMission(6);
            }
        }
    }

    /// <summary>
    /// Clears the pick before a room-list request, so Create or Join, the picture, the description
    /// and the record figures stay hidden until a new row is chosen.
    /// </summary>
    private void ResetMissionDes()
    {
        missionCode = 0;
        selectedRoom = 0;
        missionImage = null;
    }

    /// <summary>
    /// Draws the picture, summary and objective of missionCode. A text block whose value is the
    /// string none is skipped along with its title.
    /// </summary>
    private void RenderMissionDes()
    {
        if (missionCode != 0)
        {
            MissionClass data = MissionData.getData(missionCode);
            if (missionImage != null)
            {
                GUI.DrawTexture(new Rect(512f, 60f, 434f, 285f), missionImage);
            }
            if (data.des != "none")
            {
                GUI.DrawTexture(new Rect(484f, 345f, 421f, 50f), titleSummaryTexture);
                GUI.Label(new Rect(520f, 400f, 400f, 400f), data.des, descriptionStyle);
            }
            if (data.obj != "none")
            {
                GUI.DrawTexture(new Rect(484f, 485f, 421f, 50f), titleObjectiveTexture);
                GUI.Label(new Rect(520f, 550f, 400f, 400f), data.obj, descriptionStyle);
            }
        }
    }

    /// <summary>
    /// Loads the record font and textures. The dungeon panel depends on Game.mGameCode at the first
    /// enable, because this method runs only once.
    /// </summary>
    private void InitRecordBar()
    {
        recordStyle = new GUIStyle();
        recordStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        recordStyle.alignment = TextAnchor.MiddleRight;
        recordStyle.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
        missionTimeTexture = (Texture)Resources.Load("GameGui/MissionWindow/missionTime", typeof(Texture));
        missionExpireTexture = (Texture)Resources.Load("GameGui/MissionWindow/missionExpire", typeof(Texture));
        switch (Game.mGameCode)
        {
            case 32:
            {
                dungeonBarTexture = (Texture)Resources.Load("GameGui/MissionWindow/missionDungeon2", typeof(Texture));
                break;
            }
            default:
            {
                if (Game.mGameCode == 34)
                {
                    dungeonBarTexture = (Texture)Resources.Load("GameGui/MissionWindow/missionDungeon1", typeof(Texture));
                }
                else if (Game.mGameCode == 33)
                {
                    dungeonBarTexture = (Texture)Resources.Load("GameGui/MissionWindow/missionDungeon3", typeof(Texture));
                }
                else if (Game.mGameCode == 35)
                {
                    dungeonBarTexture = (Texture)Resources.Load("GameGui/MissionWindow/missionDungeon4", typeof(Texture));
                }
                else
                {
                    dungeonBarTexture = (Texture)Resources.Load("GameGui/MissionWindow/missionDungeon", typeof(Texture));
                }
                break;
            }
        }
        allLevelTexture = (Texture)Resources.Load("GameGui/Number/bAll", typeof(Texture));
    }

    private void RenderRecordBar()
    {
        // With nothing picked, only placeholder dashes are drawn.
        if (missionCode != 0)
        {
            MissionClass data = MissionData.getData(missionCode);
            if (data.type != eMissionType.@event)
            {
                // Most missions show a level band from lv to lv + 6, clamped to 1–80, so lv 20
                // gives 20 and 26 and lv 78 gives 78 and 80; lv 0 shows the all-levels badge.
                // Codes 938 and 971–974 show lv up to Game.maxLevel instead.
                if (missionCode != 938 && missionCode != 971 && missionCode != 972 && missionCode != 973 && missionCode != 974)
                {
                    if (data.lv != 0)
                    {
                        global::Guix.renderTwoSmallNumberWithTilda(400, 710, Mathf.Clamp(data.lv, 1, 80), Mathf.Clamp(data.lv + 6, 1, 80), false, 1f);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(360f, 710f, 54f, 33f), allLevelTexture);
                    }
                }
                else
                {
                    global::Guix.renderTwoSmallNumberWithTilda(400, 710, data.lv, Game.maxLevel, false, 1f);
                }
                // The record arrays are indexed from mission number 1, so getMissionNumber must
                // return at least 1 for any picked mission that is not an event.
                int missionNumber = MissionData.getMissionNumber(missionCode);
                int wins = PlayerData.MissionWin[missionNumber - 1];
                int losses = PlayerData.MissionLose[missionNumber - 1];
                int withdrawals = PlayerData.MissionWithdraw[missionNumber - 1];
                // Integer division floors the rate: 3 wins, 1 loss and 0 withdrawals give 300 / 4
                // = 75. Zero wins short-circuits to 0, which also avoids dividing by zero when all
                // counts are 0.
                int winRate = (wins == 0) ? 0 : Mathf.FloorToInt(100 * wins / (wins + losses + withdrawals));
                // The rank comes from PlayerData.MissionList at the same index and is drawn last.
                int rank = PlayerData.MissionList[missionNumber - 1];
                string text = "";
                // A count of 0 or less shows as dashes. For 3 wins, 0 losses and 2 withdrawals the
                // text is " 3 / --  / 2".
                if (wins <= 0)
                {
                    text += " -- ";
                }
                else
                {
                    text = RuntimeServices.op_Addition(" ", wins);
                }
                if (losses <= 0)
                {
                    text += " / -- ";
                }
                else
                {
                    text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(" / ", losses));
                }
                if (withdrawals <= 0)
                {
                    text += " / -- ";
                }
                else
                {
                    text = RuntimeServices.op_Addition(text, RuntimeServices.op_Addition(" / ", withdrawals));
                }
                GUI.Label(new Rect(210f, 745f, 200f, 100f), text, recordStyle);
                // A zero rate shows dashes rather than 0%.
                if (winRate <= 0)
                {
                    GUI.Label(new Rect(210f, 820f, 210f, 35f), "--", recordStyle);
                }
                else
                {
                    GUI.Label(new Rect(210f, 820f, 210f, 35f), RuntimeServices.op_Addition(winRate, "%"), recordStyle);
                }
                global::Guix.renderRankNumber(375, 866, rank, 1f);
            }
            else
            {
                GUI.DrawTexture(new Rect(360f, 710f, 54f, 33f), allLevelTexture);
                GUI.Label(new Rect(210f, 745f, 200f, 100f), " --  /  --  /  --", recordStyle);
                GUI.Label(new Rect(210f, 820f, 210f, 35f), "--", recordStyle);
                global::Guix.renderRankNumber(375, 866, 0, 1f);
            }
            // The icons for allowed rules are packed from left to right, 48 units apart from x
            // 180. With only item and change allowed they sit at 180 and 228.
            int iconCount = 0;
            if (data.allowItem)
            {
                GUI.DrawTexture(new Rect(180f, 924f, 32f, 32f), allowItemTexture);
                iconCount++;
            }
            if (data.allowMount)
            {
                GUI.DrawTexture(new Rect((float)(180 + 48 * iconCount), 924f, 32f, 32f), allowMountTexture);
                iconCount++;
            }
            if (data.allowChange)
            {
                GUI.DrawTexture(new Rect((float)(180 + 48 * iconCount), 924f, 32f, 32f), allowChangeTexture);
                iconCount++;
            }
            if (data.allowRespawn)
            {
                GUI.DrawTexture(new Rect((float)(180 + 48 * iconCount), 924f, 32f, 32f), allowReviveTexture);
                iconCount++;
            }
            if (data.allowCoin)
            {
                GUI.DrawTexture(new Rect((float)(180 + 48 * iconCount), 924f, 32f, 32f), allowCoinTexture);
            }
        }
        else
        {
            GUI.Label(new Rect(210f, 745f, 200f, 100f), " --  /  --  /  --", recordStyle);
            GUI.Label(new Rect(210f, 862f, 210f, 35f), "--", recordStyle);
        }
    }

    /// <summary>
    /// Town version of the record panel: the level band, a fixed record text and the time left
    /// before the picked town mission expires, taken from its roomTimer in townList.
    /// </summary>
    private void RenderTownRecordBar()
    {
        GUI.DrawTexture(new Rect(125f, 695f, 334f, 294f), missionTimeTexture);
        if (missionCode == 0)
        {
            GUI.Label(new Rect(210f, 745f, 200f, 100f), " --  /  --  ", recordStyle);
        }
        else
        {
            MissionClass data = MissionData.getData(missionCode);
            if (data.lv != 0)
            {
                global::Guix.renderTwoSmallNumberWithTilda(400, 710, Mathf.Clamp(data.lv, 1, 80), Mathf.Clamp(data.lv + 6, 1, 80), false, 1f);
            }
            else
            {
                GUI.DrawTexture(new Rect(360f, 716f, 54f, 33f), allLevelTexture);
            }
            GUI.Label(new Rect(210f, 745f, 200f, 100f), " 12 / 1", recordStyle);
            if (townList != null)
            {
                int index = 0;
                MissionListClass[] list = townList;
                int length = list.Length;
                while (index < length)
                {
                    MissionListClass entry = list[index];
                    if (entry.roomCode == missionCode)
                    {
                        if (entry.roomTimer > Time.time)
                        {
                            // The remaining whole seconds are split into hours, minutes and
                            // seconds: 5000 s gives 1 h, (5000 − 3600) / 60 = 23 min and 20 s. A
                            // timer that has passed shows the expired art instead.
                            int remaining = (int)(entry.roomTimer - Time.time);
                            int hours = Math.div(remaining, 3600f);
                            int minutes = Math.div(remaining - hours * 3600, 60f);
                            int seconds = remaining % 60;
                            global::Guix.renderBigNumberTime(390, 860, hours, minutes, seconds, 0.5f);
                        }
                        else
                        {
                            GUI.DrawTexture(new Rect(260f, 844f, 167f, 47f), missionExpireTexture);
                        }
                    }
                    index++;
                }
            }
            // Icons are packed as in RenderRecordBar, but without a coin icon.
            int iconCount = 0;
            if (data.allowItem)
            {
                GUI.DrawTexture(new Rect(180f, 924f, 32f, 32f), allowItemTexture);
                iconCount++;
            }
            if (data.allowMount)
            {
                GUI.DrawTexture(new Rect((float)(180 + 48 * iconCount), 924f, 32f, 32f), allowMountTexture);
                iconCount++;
            }
            if (data.allowChange)
            {
                GUI.DrawTexture(new Rect((float)(180 + 48 * iconCount), 924f, 32f, 32f), allowChangeTexture);
                iconCount++;
            }
            if (data.allowRespawn)
            {
                GUI.DrawTexture(new Rect((float)(180 + 48 * iconCount), 924f, 32f, 32f), allowReviveTexture);
                iconCount++;
            }
        }
    }

    /// <summary>
    /// Arena version of the record panel. It draws the all-levels badge in both cases, a fixed
    /// record text for codes 941–943 and the same countdown, taken from arenaList.
    /// </summary>
    private void RenderArenaRecordBar()
    {
        GUI.DrawTexture(new Rect(125f, 695f, 334f, 294f), missionTimeTexture);
        if (missionCode == 0)
        {
            GUI.Label(new Rect(210f, 745f, 200f, 100f), " --  /  --  ", recordStyle);
        }
        else
        {
            MissionClass data = MissionData.getData(missionCode);
            if (data.lv != 0)
            {
                GUI.DrawTexture(new Rect(360f, 710f, 54f, 33f), allLevelTexture);
            }
            else
            {
                GUI.DrawTexture(new Rect(360f, 716f, 54f, 33f), allLevelTexture);
            }
            string text = " --  /  --  ";
            switch (missionCode)
            {
                case 941:
                {
                    text = "1 / 8 ";
                    break;
                }
                case 942:
                {
                    text = "3 / 2 ";
                    break;
                }
                case 943:
                {
                    text = "5 / 2 ";
                    break;
                }
            }
            GUI.Label(new Rect(210f, 745f, 200f, 100f), text, recordStyle);
            if (arenaList != null)
            {
                int index = 0;
                MissionListClass[] list = arenaList;
                int length = list.Length;
                while (index < length)
                {
                    MissionListClass entry = list[index];
                    if (entry.roomCode == missionCode)
                    {
                        if (entry.roomTimer > Time.time)
                        {
                            int remaining = (int)(entry.roomTimer - Time.time);
                            int hours = Math.div(remaining, 3600f);
                            int minutes = Math.div(remaining - hours * 3600, 60f);
                            int seconds = remaining % 60;
                            global::Guix.renderBigNumberTime(390, 860, hours, minutes, seconds, 0.5f);
                        }
                        else
                        {
                            GUI.DrawTexture(new Rect(260f, 844f, 167f, 47f), missionExpireTexture);
                        }
                    }
                    index++;
                }
            }
            int iconCount = 0;
            if (data.allowItem)
            {
                GUI.DrawTexture(new Rect(180f, 924f, 32f, 32f), allowItemTexture);
                iconCount++;
            }
            if (data.allowMount)
            {
                GUI.DrawTexture(new Rect((float)(180 + 48 * iconCount), 924f, 32f, 32f), allowMountTexture);
                iconCount++;
            }
            if (data.allowChange)
            {
                GUI.DrawTexture(new Rect((float)(180 + 48 * iconCount), 924f, 32f, 32f), allowChangeTexture);
                iconCount++;
            }
            if (data.allowRespawn)
            {
                GUI.DrawTexture(new Rect((float)(180 + 48 * iconCount), 924f, 32f, 32f), allowReviveTexture);
                iconCount++;
            }
        }
    }

    /// <summary>
    /// Draws the dungeon record panel chosen in InitRecordBar.
    /// </summary>
    private void RenderDungeonBar()
    {
        GUI.DrawTexture(new Rect(125f, 695f, 334f, 294f), dungeonBarTexture);
    }

    /// <summary>
    /// Draws a centred message over the right side of the window. IMGUI keeps nothing between
    /// passes, so callers draw it on every pass that should show it.
    /// </summary>
    private void RenderNoticeBar(string s)
    {
        GUI.DrawTexture(new Rect(495f, 570f, 475f, 102f), noticeBarTexture);
        GUI.Label(new Rect(530f, 600f, 400f, 40f), s, noticeStyle);
    }

    /// <summary>
    /// While a slot is dragged with the right mouse button held, draws that player's name button
    /// under the cursor; releasing the button ends the drag. Input.mousePosition is in pixels from
    /// the bottom left, so it is flipped and scaled into GUI units. On a screen 1024 pixels high,
    /// mouse (500, 300) gives x 455 and y 704.
    /// </summary>
    private void RenderDragPlayer()
    {
        if (Event.current.type != EventType.Repaint)
        {
            return;
        }
        if (dragSlot != -1)
        {
            if (Input.GetMouseButton(1))
            {
                // The offsets of 45 and 20 put the button's top left corner to the left of and
                // above the cursor.
                float x = (Input.mousePosition.x - 45f) * 1024f / (float)Screen.height;
                int height = Screen.height;
                Vector3 mousePosition = Input.mousePosition;
                Rect position = new Rect(x, ((float)height - mousePosition.y - 20f) * 1024f / (float)Screen.height, 197f, 41f);
                GUI.DrawTexture(position, playerButtonStyle.normal.background);
                GUI.Label(position, RuntimeServices.op_Addition("  ", enlist[dragSlot].playerName), playerNameStyle);
            }
            else
            {
                dragSlot = -1;
            }
        }
    }

    /// <summary>
    /// Loads the chat field font and the chat tab styles. The field style is also used by the
    /// search boxes.
    /// </summary>
    private void InitChatBar()
    {
        chatFieldStyle = new GUIStyle();
        chatFieldStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28");
        chatAreaButtonStyle = new GUIStyle();
        chatAreaButtonStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/chatAreaButton", typeof(Texture));
        chatAreaButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/chatAreaButton_h", typeof(Texture));
        chatMissionButtonStyle = new GUIStyle();
        chatMissionButtonStyle.normal.background = (Texture2D)Resources.Load("GameGui/MissionWindow/chatMissionButton", typeof(Texture));
        chatMissionButtonStyle.hover.background = (Texture2D)Resources.Load("GameGui/MissionWindow/chatMissionButton_h", typeof(Texture));
    }

    /// <summary>
    /// Exchanges the five roster fields of two slots in place. Each EnlistClass object stays in its
    /// array position and only the contents swap. Both indices must lie inside enlist.
    /// </summary>
    private void swapPlayer(int slot1, int slot2)
    {
        int playerID = enlist[slot1].playerID;
        string playerName = enlist[slot1].playerName;
        string type = enlist[slot1].type;
        int lv = enlist[slot1].lv;
        int ready = enlist[slot1].ready;
        enlist[slot1].playerID = enlist[slot2].playerID;
        enlist[slot1].playerName = enlist[slot2].playerName;
        enlist[slot1].type = enlist[slot2].type;
        enlist[slot1].lv = enlist[slot2].lv;
        enlist[slot1].ready = enlist[slot2].ready;
        enlist[slot2].playerID = playerID;
        enlist[slot2].playerName = playerName;
        enlist[slot2].type = type;
        enlist[slot2].lv = lv;
        enlist[slot2].ready = ready;
    }

    /// <summary>
    /// Fills this player's slot from character n and marks it ready. mySlot must already point at
    /// that slot, which readMissionData ensures when the roster holds the player's UID.
    /// </summary>
    private void useCharSlot(int n)
    {
        enlist[mySlot].playerID = PlayerData.UID;
        enlist[mySlot].playerName = PlayerData.User;
        enlist[mySlot].type = NetworkUtility.EncodeRace(CharacterData.getCDat(n).Type);
        enlist[mySlot].lv = CharacterData.getCDat(n).lv;
        enlist[mySlot].ready = 1;
        charSlot = n;
    }

    /// <summary>
    /// Counts occupied slots, those with a nonzero playerID; slots named close, public or private
    /// count as empty.
    /// </summary>
    private int getPlayerCount()
    {
        int count = 0;
        for (int i = 0; i < Extensions.get_length(enlist); i++)
        {
            if (enlist[i].playerID != 0)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Counts occupied slots whose index is a multiple of nTeam; with nTeam 2 and six slots these
    /// are 0, 2 and 4. An nTeam of 0 makes the modulo throw.
    /// </summary>
    private int getTeamCount(int nTeam)
    {
        int count = 0;
        for (int i = 0; i < Extensions.get_length(enlist); i++)
        {
            if (i % nTeam == 0 && enlist[i].playerID != 0)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Complement of getTeamCount: occupied slots whose index is not a multiple of nTeam, which are
    /// 1, 3 and 5 for nTeam 2 over six slots.
    /// </summary>
    private int getOpponentCount(int nTeam)
    {
        int count = 0;
        for (int i = 0; i < Extensions.get_length(enlist); i++)
        {
            if (i % nTeam != 0 && enlist[i].playerID != 0)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Averages the levels of occupied slots with a positive level. The integer division happens
    /// before FloorToInt, so levels 10 and 15 give 12. Returns 0 when no such slot exists.
    /// </summary>
    private int getPlayerAverageLevel()
    {
        int levelSum = 0;
        int players = 0;
        for (int i = 0; i < Extensions.get_length(enlist); i++)
        {
            if (enlist[i].playerID != 0 && enlist[i].lv > 0)
            {
                levelSum += enlist[i].lv;
                players++;
            }
        }
        if (levelSum > 0 && players > 0)
        {
            return Mathf.FloorToInt(levelSum / players);
        }
        return 0;
    }

    /// <summary>
    /// True when no occupied slot has ready 0; a roster with no players counts as ready.
    /// </summary>
    private bool getPlayerReady()
    {
        bool ready = true;
        for (int i = 0; i < Extensions.get_length(enlist); i++)
        {
            if (enlist[i].playerID != 0 && enlist[i].ready == 0)
            {
                ready = false;
            }
        }
        return ready;
    }

    /// <summary>
    /// Parses comma-separated code%value pairs into slotCodes and slotValues from index 0. Entries
    /// without exactly two fields are skipped without using a slot, and pairs past 97 are dropped.
    /// "1%1,1%2" gives code 1 in slots 0 and 1 with values 1 and 2. An empty string changes
    /// nothing, so earlier values remain.
    /// </summary>
    private void updateMissionSlot(string dataString)
    {
        if (dataString != string.Empty)
        {
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Stringf.splitToArray(dataString, ","));
            int slot = 0;
            while (enumerator.MoveNext())
            {
                string entry = (string)RuntimeServices.Coerce(enumerator.Current, typeof(string));
                UnityScript.Lang.Array fields = Stringf.splitToArray(entry, "%");
                UnityRuntimeServices.Update(enumerator, entry);
                if (fields.length == 2 && slot < 97)
                {
                    object code = fields[0];
                    if (code != null && !(code is string))
                    {
                        code = RuntimeServices.Coerce(code, typeof(string));
                    }
                    slotCodes[slot] = Stringf.getInteger((string)code);
                    object value = fields[1];
                    if (value != null && !(value is string))
                    {
                        value = RuntimeServices.Coerce(value, typeof(string));
                    }
                    slotValues[slot] = Stringf.getInteger((string)value);
                    slot++;
                }
            }
        }
    }

    /// <summary>
    /// Parses a room list of comma-separated id%code%players%owner entries into roomList; "0" means
    /// no rooms. The array is sized by the entry count before parsing, so an entry without four
    /// fields leaves a default object at the end of the array instead of shortening it.
    /// </summary>
    private void readMissionList(string dataString)
    {
        if (dataString == "0")
        {
            roomList = new MissionListClass[0];
        }
        else
        {
            UnityScript.Lang.Array entries = Stringf.splitToArray(dataString, ",");
            int index = 0;
            roomList = new MissionListClass[entries.length];
            for (int i = 0; i < entries.length; i++)
            {
                roomList[i] = new MissionListClass();
            }
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(entries);
            while (enumerator.MoveNext())
            {
                string entry = (string)RuntimeServices.Coerce(enumerator.Current, typeof(string));
                UnityScript.Lang.Array fields = Stringf.splitToArray(entry, "%");
                UnityRuntimeServices.Update(enumerator, entry);
                if (fields.length == 4)
                {
                    object id = fields[0];
                    if (id != null && !(id is string))
                    {
                        id = RuntimeServices.Coerce(id, typeof(string));
                    }
                    roomList[index].roomID = Stringf.getInteger((string)id);
                    object code = fields[1];
                    if (code != null && !(code is string))
                    {
                        code = RuntimeServices.Coerce(code, typeof(string));
                    }
                    roomList[index].roomCode = Stringf.getInteger((string)code);
                    object players = fields[2];
                    if (players != null && !(players is string))
                    {
                        players = RuntimeServices.Coerce(players, typeof(string));
                    }
                    roomList[index].roomPlayer = Stringf.getInteger((string)players);
                    object owner = fields[3];
                    if (owner != null && !(owner is string))
                    {
                        owner = RuntimeServices.Coerce(owner, typeof(string));
                    }
                    roomList[index].roomOwner = (string)owner;
                    index++;
                }
            }
        }
    }

    /// <summary>
    /// Parses code%minutes entries into townList and turns the minutes into an absolute expiry.
    /// Entry 941%99 read at Time.time 100 gets roomTimer 100 + 60 × 99 = 6040. "0" gives an empty
    /// list, and malformed entries leave default objects at the end.
    /// </summary>
    private void readTownList(string dataString)
    {
        if (dataString == "0")
        {
            townList = new MissionListClass[0];
        }
        else
        {
            UnityScript.Lang.Array entries = Stringf.splitToArray(dataString, ",");
            int index = 0;
            townList = new MissionListClass[entries.length];
            for (int i = 0; i < entries.length; i++)
            {
                townList[i] = new MissionListClass();
            }
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(entries);
            while (enumerator.MoveNext())
            {
                string entry = (string)RuntimeServices.Coerce(enumerator.Current, typeof(string));
                UnityScript.Lang.Array fields = Stringf.splitToArray(entry, "%");
                UnityRuntimeServices.Update(enumerator, entry);
                if (fields.length == 2)
                {
                    object code = fields[0];
                    if (code != null && !(code is string))
                    {
                        code = RuntimeServices.Coerce(code, typeof(string));
                    }
                    townList[index].roomCode = Stringf.getInteger((string)code);
                    float now = Time.time;
                    int secondsPerMinute = 60;
                    object minutes = fields[1];
                    if (minutes != null && !(minutes is string))
                    {
                        minutes = RuntimeServices.Coerce(minutes, typeof(string));
                    }
                    townList[index].roomTimer = now + secondsPerMinute * Stringf.getInteger((string)minutes);
                    index++;
                }
            }
        }
    }

    /// <summary>
    /// Same format and expiry rule as readTownList, written to arenaList.
    /// </summary>
    private void readArenaList(string dataString)
    {
        if (dataString == "0")
        {
            arenaList = new MissionListClass[0];
        }
        else
        {
            UnityScript.Lang.Array entries = Stringf.splitToArray(dataString, ",");
            int index = 0;
            arenaList = new MissionListClass[entries.length];
            for (int i = 0; i < entries.length; i++)
            {
                arenaList[i] = new MissionListClass();
            }
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(entries);
            while (enumerator.MoveNext())
            {
                string entry = (string)RuntimeServices.Coerce(enumerator.Current, typeof(string));
                UnityScript.Lang.Array fields = Stringf.splitToArray(entry, "%");
                UnityRuntimeServices.Update(enumerator, entry);
                if (fields.length == 2)
                {
                    object code = fields[0];
                    if (code != null && !(code is string))
                    {
                        code = RuntimeServices.Coerce(code, typeof(string));
                    }
                    arenaList[index].roomCode = Stringf.getInteger((string)code);
                    float now = Time.time;
                    int secondsPerMinute = 60;
                    object minutes = fields[1];
                    if (minutes != null && !(minutes is string))
                    {
                        minutes = RuntimeServices.Coerce(minutes, typeof(string));
                    }
                    arenaList[index].roomTimer = now + secondsPerMinute * Stringf.getInteger((string)minutes);
                    index++;
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds enlist from a %-separated list of slots whose fields are separated by commas. An
    /// occupied slot reads id, name, type, level and ready. A slot whose first field is 0 is empty,
    /// and its second field, 0, 1 or 2, names it close, public or private. The ids then go to
    /// Game.mGamePlayer and the names to Game.mGamePlayerName from index 1.
    /// </summary>
    public virtual void readMissionData(string dataString)
    {
        UnityScript.Lang.Array slots = Stringf.splitToArray(dataString, "%");
        int index = 0;
        enlist = new EnlistClass[slots.length];
        for (int i = 0; i < slots.length; i++)
        {
            enlist[i] = new EnlistClass();
        }
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(slots);
        while (enumerator.MoveNext())
        {
            string entry = (string)RuntimeServices.Coerce(enumerator.Current, typeof(string));
            UnityScript.Lang.Array fields = Stringf.splitToArray(entry, ",");
            UnityRuntimeServices.Update(enumerator, entry);
            if (!RuntimeServices.EqualityOperator(fields[0], "0"))
            {
                object id = fields[0];
                if (id != null && !(id is string))
                {
                    id = RuntimeServices.Coerce(id, typeof(string));
                }
                enlist[index].playerID = Stringf.getInteger((string)id);
                object name = fields[1];
                if (name != null && !(name is string))
                {
                    name = RuntimeServices.Coerce(name, typeof(string));
                }
                enlist[index].playerName = (string)name;
                object type = fields[2];
                if (type != null && !(type is string))
                {
                    type = RuntimeServices.Coerce(type, typeof(string));
                }
                enlist[index].type = (string)type;
                object lv = fields[3];
                if (lv != null && !(lv is string))
                {
                    lv = RuntimeServices.Coerce(lv, typeof(string));
                }
                enlist[index].lv = Stringf.getInteger((string)lv);
                object ready = fields[4];
                if (ready != null && !(ready is string))
                {
                    ready = RuntimeServices.Coerce(ready, typeof(string));
                }
                enlist[index].ready = Stringf.getInteger((string)ready);
                // mySlot keeps its earlier value if the player's UID is not in the roster.
                if (enlist[index].playerID == PlayerData.UID)
                {
                    mySlot = index;
                }
            }
            else
            {
                enlist[index].playerID = 0;
                enlist[index].type = "non";
                enlist[index].lv = 0;
                enlist[index].ready = 0;
                object slotState = fields[1];
                if (RuntimeServices.EqualityOperator(slotState, "0"))
                {
                    enlist[index].playerName = "close";
                }
                else if (RuntimeServices.EqualityOperator(slotState, "1"))
                {
                    enlist[index].playerName = "public";
                }
                else if (RuntimeServices.EqualityOperator(slotState, "2"))
                {
                    enlist[index].playerName = "private";
                }
            }
            index++;
        }
        // mNextGamePlayer is set to the same array object, not a copy, until a start reply
        // replaces it.
        Game.mGamePlayer = new int[enlist.Length];
        Game.mNextGamePlayer = Game.mGamePlayer;
        for (int j = 0; j < enlist.Length; j++)
        {
            Game.mGamePlayer[j] = enlist[j].playerID;
            // Names are written from index 1, so Game.mGamePlayerName must be longer than the
            // number of slots.
            Game.mGamePlayerName[j + 1] = enlist[j].playerName;
        }
    }

    /// <summary>
    /// Room-list types 1, 2, 5 and 6 go through SearchMission with code 0. Other types build a
    /// request table and hand it straight to onListMission in this process, which fills the slot
    /// data, the town list or the arena list from it. roomList is cleared first, so an open room
    /// tab shows Updating until another list arrives.
    /// </summary>
    public virtual void ListMission(int nType)
    {
        if (nType == 1 || nType == 2 || nType == 5 || nType == 6)
        {
            SearchMission(0);
            return;
        }
        roomList = null;
        MissionGui missionGui = this;
        Hashtable insert = new Hashtable();
        // Hashtable keys are boxed, so byte 21 and int 21 are different keys. onListMission reads
        // the type and the data under byte keys, which matches the two byte keys added here.
        insert.Add(43, PlayerData.UID);
        insert.Add(47, PlayerData.GID);
        insert.Add((byte)21, PhotonClient.cInt16(nType));
        insert.Add(22, PhotonClient.cInt16(Game.mGameCode));
        insert.Add((byte)135, "1%1,1%2");
        missionGui.onListMission(insert);
    }

    /// <summary>
    /// Dispatches on the list type under byte key 21. Type 0 fills the slot arrays from key 135,
    /// types 3 and 4 load fixed town and arena lists with 99 minutes left on each entry, and any
    /// other type reads key 135 as a room list.
    /// </summary>
    public virtual void onListMission(Hashtable data)
    {
        if (RuntimeServices.EqualityOperator(data[(byte)21], 0))
        {
            object slotData = data[(byte)135];
            if (slotData != null && !(slotData is string))
            {
                slotData = RuntimeServices.Coerce(slotData, typeof(string));
            }
            updateMissionSlot((string)slotData);
        }
        else if (RuntimeServices.EqualityOperator(data[(byte)21], 3))
        {
            readTownList("941%99,942%99,943%99,944%99,945%99,946%99,947%99,961%99");
        }
        else if (RuntimeServices.EqualityOperator(data[(byte)21], 4))
        {
            readArenaList("981%99,982%99,983%99,984%99,985%99,986%99,987%99,988%99");
        }
        else
        {
            object listData = data[(byte)135];
            if (listData != null && !(listData is string))
            {
                listData = RuntimeServices.Coerce(listData, typeof(string));
            }
            readMissionList((string)listData);
        }
    }

    /// <summary>
    /// Requests a room list when the Photon client is initialised; otherwise nothing is sent and
    /// roomList keeps its value. It sends type 8 on the guild tab and 7 otherwise, nCode (0 for a
    /// plain list, else the searched code) under key 47, and the current searchText under key 45.
    /// roomList is cleared so the tab shows Updating until a reply is read.
    /// </summary>
    public virtual void SearchMission(int nCode)
    {
        if (PhotonClient.IsInitialized())
        {
            roomList = null;
            Hashtable insert = new Hashtable();
            insert.Add((byte)43, PlayerData.UID);
            insert.Add((byte)47, nCode);
            insert.Add((byte)21, PhotonClient.cInt16(7 + ((selectMode == eMissionSelectMode.guild) ? 1 : 0)));
            insert.Add((byte)22, PhotonClient.cInt16(0));
            insert.Add((byte)45, searchText);
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)130, insert, true);
        }
    }

    public virtual void CreateMission(int nQuest)
    {
        // For codes 941–947 with no guild a chat notice is posted; the method goes on to build the
        // request either way.
        if (nQuest >= 941 && nQuest <= 947 && PlayerData.GID == 0)
        {
            Chat.SubmitChat("none", "Guild Boss requires a guild: join one first!", eChatType.system, eChatMode.mission);
        }
        Hashtable insert = new Hashtable();
        insert.Add((byte)131, PhotonClient.cInt16(nQuest));
        insert.Add((byte)132, 1);
        // Key 133 carries this player's own slot as UID%name%race%level%1.
        insert.Add((byte)133, string.Concat(new object[] { PlayerData.UID, "%", PlayerData.User, "%", NetworkUtility.EncodeRace(CharacterData.current.Type), "%", CharacterData.current.lv, "%1" }));
        // The loot setting is read from preferences again on each create and sent as 1 or 0 under
        // key 134.
        if (PlayerPrefs.GetInt("randomLoot", 0) == 1)
        {
            randomLoot = true;
        }
        else
        {
            randomLoot = false;
        }
        if (randomLoot)
        {
            insert.Add((byte)134, PhotonClient.cInt16(1));
        }
        else
        {
            insert.Add((byte)134, PhotonClient.cInt16(0));
        }
        insert.Add((byte)43, PlayerData.UID);
        insert.Add((byte)45, PlayerData.User);
        insert.Add((byte)73, NetworkUtility.EncodeRace(CharacterData.current.Type));
        insert.Add((byte)76, PhotonClient.cInt16(CharacterData.current.lv));
        insert.Add((byte)52, PhotonClient.cInt16(PlayerData.Rank));
        insert.Add((byte)47, PlayerData.GID);
        insert.Add((byte)21, PhotonClient.cInt16(Game.mGameCode));
        if (!privateRoom)
        {
            insert.Add((byte)22, PhotonClient.cInt16(0));
        }
        else
        {
            insert.Add((byte)22, PhotonClient.cInt16(1));
        }
        // The local call reads the 1 stored under key 132, so roomID becomes 1. state is still
        // selectQuest rather than createQuest, so it returns before reading a roster, and state
        // moves to createTeam after the send.
        onCreateMission(insert);
        ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)131, insert, true);
        state = eMissionState.createTeam;
    }

    /// <summary>
    /// Handles a create result under key 132: −2 means a guild is required and switches to error, 0
    /// logs a failure, and any other value becomes roomID. The roster under key 133 is read, and
    /// state set to createTeam, only while state is createQuest.
    /// </summary>
    public virtual void onCreateMission(Hashtable data)
    {
        if (RuntimeServices.UnboxInt32(data[(byte)132]) == -2)
        {
            errorText = "Guild Boss requires a guild! Join one first.";
            state = eMissionState.error;
            stateTime = Time.time;
            return;
        }
        roomID = RuntimeServices.UnboxInt32(data[(byte)132]);
        if (roomID != 0)
        {
            Debug.Log(RuntimeServices.op_Addition("CreateMission Successful : ID=", roomID));
            if (state != eMissionState.createQuest)
            {
                return;
            }
            object missionData = data[(byte)133];
            if (missionData != null && !(missionData is string))
            {
                missionData = RuntimeServices.Coerce(missionData, typeof(string));
            }
            readMissionData((string)missionData);
            state = eMissionState.createTeam;
            stateTime = Time.time;
        }
        else
        {
            Debug.Log("Create Mission Fail");
        }
    }

    /// <summary>
    /// Sends a join request with the mission code, the room id and this player's UID, name, race
    /// code, level and rank. onJoinMission changes state only while state is joinQuest, apart from
    /// the −2 case.
    /// </summary>
    public virtual void JoinMission(int nQuest, int nRoomID)
    {
        if (nQuest >= 941 && nQuest <= 947 && PlayerData.GID == 0)
        {
            Chat.SubmitChat("none", "Guild Boss requires a guild: join one first!", eChatType.system, eChatMode.mission);
        }
        Hashtable insert = new Hashtable();
        insert.Add((byte)131, PhotonClient.cInt16(nQuest));
        insert.Add((byte)132, nRoomID);
        insert.Add((byte)43, PlayerData.UID);
        insert.Add((byte)45, PlayerData.User);
        insert.Add((byte)73, NetworkUtility.EncodeRace(CharacterData.current.Type));
        insert.Add((byte)76, PhotonClient.cInt16(CharacterData.current.lv));
        insert.Add((byte)52, PhotonClient.cInt16(PlayerData.Rank));
        ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)132, insert, true);
    }

    /// <summary>
    /// A positive id under key 132 joins: the roster from key 133 and the loot mode from key 134
    /// are read, and joinQuest moves to joinTeam. −2 always switches to error with the guild
    /// message. From joinQuest, 0 reports room not found, −1 no open spot and any other value an
    /// unknown error.
    /// </summary>
    public virtual void onJoinMission(Hashtable data)
    {
        if (RuntimeServices.UnboxInt32(data[(byte)132]) == -2)
        {
            errorText = "Guild Boss requires a guild! Join one first.";
            state = eMissionState.error;
            stateTime = Time.time;
            return;
        }
        roomID = RuntimeServices.UnboxInt32(data[(byte)132]);
        if (roomID > 0)
        {
            Debug.Log(RuntimeServices.op_Addition("JoinMission Successful : ID=", roomID));
            MissionGui missionGui = this;
            object missionData = data[(byte)133];
            if (missionData != null && !(missionData is string))
            {
                missionData = RuntimeServices.Coerce(missionData, typeof(string));
            }
            missionGui.readMissionData((string)missionData);
            int lootMode = RuntimeServices.UnboxInt32(data[(byte)134]);
            if (lootMode == 1)
            {
                randomLoot = true;
            }
            else
            {
                randomLoot = false;
            }
            if (state == eMissionState.joinQuest)
            {
                state = eMissionState.joinTeam;
                stateTime = Time.time;
                // chatScrollDown is cleared on team and match transitions.
                chatScrollDown = false;
            }
        }
        else
        {
            Debug.Log("JoinMission Fail");
            if (state == eMissionState.joinQuest)
            {
                state = eMissionState.error;
                switch (roomID)
                {
                    case 0:
                    {
                        errorText = "Room not found";
                        break;
                    }
                    case -1:
                    {
                        errorText = "Cannot find open spot";
                        break;
                    }
                    default:
                    {
                        errorText = "Unknown joining error";
                        break;
                    }
                }
                stateTime = Time.time;
            }
        }
    }

    /// <summary>
    /// Sends an update for the room in roomID with a request type and two values. onUpdateMission
    /// only logs the result read under key 31.
    /// </summary>
    public virtual void UpdateMission(int nReqType, int nValue1, int nValue2)
    {
        Hashtable insert = new Hashtable();
        insert.Add((byte)132, roomID);
        insert.Add((byte)21, PhotonClient.cInt16(nReqType));
        insert.Add((byte)22, PhotonClient.cInt16(nValue1));
        insert.Add((byte)23, PhotonClient.cInt16(nValue2));
        ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)133, insert, true);
    }

    public virtual void onUpdateMission(Hashtable data)
    {
        if (RuntimeServices.EqualityOperator(data[(byte)31], 1))
        {
            Debug.Log("Update Mission Successful");
        }
        else
        {
            Debug.Log("Update Mission Fail");
        }
    }

    /// <summary>
    /// Applies the roster and the loot flag from an update event only while in a team state; in any
    /// other state the event is ignored.
    /// </summary>
    public virtual void onMissionUpdateEvent(Hashtable data)
    {
        Debug.Log("onMissionUpdateEvent");
        if (state == eMissionState.createTeam || state == eMissionState.joinTeam)
        {
            MissionGui missionGui = this;
            object missionData = data[(byte)133];
            if (missionData != null && !(missionData is string))
            {
                missionData = RuntimeServices.Coerce(missionData, typeof(string));
            }
            missionGui.readMissionData((string)missionData);
            randomLoot = RuntimeServices.UnboxBoolean(data[(byte)134]);
        }
    }

    public virtual void MissionCountDown()
    {
        Hashtable insert = new Hashtable();
        insert.Add(132, roomID);
        insert.Add(21, PhotonClient.cInt16(0));
    }

    /// <summary>
    /// Asks to start the room with type 1, the next game's id and code and the player's name;
    /// nothing is sent while roomID is 0. The keys are boxed ints, like the ones onStartMission
    /// reads.
    /// </summary>
    public virtual void StartMission()
    {
        if (roomID != 0)
        {
            Hashtable insert = new Hashtable();
            insert.Add(132, roomID);
            insert.Add(21, PhotonClient.cInt16(1));
            insert.Add(4, Game.mNextGameId);
            insert.Add(5, Game.mNextGameCode);
            insert.Add(8, PlayerData.User);
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)135, insert, true);
        }
    }

    /// <summary>
    /// Sends type 4 for the match room held in Game.mNextGameId, which a match-found reply stores;
    /// nothing is sent while it is 0.
    /// </summary>
    public virtual void StartPvpArena()
    {
        Debug.Log(RuntimeServices.op_Addition("Starting PVP Arena ID:", Game.mNextGameId));
        if (Game.mNextGameId != 0)
        {
            Hashtable insert = new Hashtable();
            insert.Add((byte)132, Game.mNextGameId);
            insert.Add((byte)21, PhotonClient.cInt16(4));
            ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)135, insert, true);
        }
    }

    /// <summary>
    /// Sends type 2 for roomID. onStartMission moves a team state to matchSearch when it receives
    /// type 2.
    /// </summary>
    public virtual void MatchSearch()
    {
        Hashtable insert = new Hashtable();
        insert.Add((byte)132, roomID);
        insert.Add((byte)21, PhotonClient.cInt16(2));
        ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)135, insert, true);
    }

    /// <summary>
    /// Sends type −2 for roomID. RenderMatchBar has already left matchSearch before it calls this.
    /// </summary>
    public virtual void MatchCancel()
    {
        Hashtable insert = new Hashtable();
        insert.Add((byte)132, roomID);
        insert.Add((byte)21, PhotonClient.cInt16(-2));
        ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)135, insert, true);
    }

    /// <summary>
    /// Applies start, match and countdown messages by the type under int key 21, after reading any
    /// roster that came with them. Types 1 and 4 store the next game in Game and enter startQuest,
    /// which joins the game after its 2 s talk. Types 2, 3 and −2 move between the team, search and
    /// found states.
    /// </summary>
    public virtual void onStartMission(Hashtable data)
    {
        // Boxed byte 9 and boxed int 9 are different Hashtable keys, so the roster is looked up
        // under either form.
        object missionData = data[(byte)9];
        if (missionData == null)
        {
            missionData = data[9];
        }
        if (missionData != null)
        {
            readMissionData((string)missionData);
        }
        // Type 0 sets the countdown to 6. From a team state it does only that; from matchSearch it
        // also moves to matchFound; other states ignore it.
        if (RuntimeServices.EqualityOperator(data[21], 0))
        {
            if (state != eMissionState.createTeam && state != eMissionState.joinTeam)
            {
                if (state == eMissionState.matchSearch)
                {
                    state = eMissionState.matchFound;
                    stateTime = Time.time;
                    countDown = 6;
                    chatScrollDown = false;
                }
            }
            else
            {
                countDown = 6;
                chatScrollDown = false;
            }
        }
        else if (RuntimeServices.EqualityOperator(data[21], 1))
        {
            Debug.Log("Geting Data!");
            // Type 1 starts a mission. The next game's id and code and both mode flags go to Game,
            // the list under int key 8 becomes the player id array, the camera is set to fill the
            // screen and startQuest begins.
            Game.mNextGameId = RuntimeServices.UnboxInt32(data[4]);
            Game.mNextGameCode = RuntimeServices.UnboxInt32(data[5]);
            Game.useRandomLoot = randomLoot;
            Game.useAdvanceMode = advanceMode;
            object playerData = data[8];
            if (playerData != null && !(playerData is string))
            {
                playerData = RuntimeServices.Coerce(playerData, typeof(string));
            }
            string[] players = (string[])Stringf.getArray((string)playerData).ToBuiltin(typeof(string));
            Game.mNextGamePlayer = new int[Extensions.get_length(players)];
            for (int i = 0; i < Extensions.get_length(players); i++)
            {
                Game.mNextGamePlayer[i] = Stringf.getInteger(players[i]);
            }
            base.camera.rect = new Rect(0f, 0f, 1f, 1f);
            state = eMissionState.startQuest;
            stateTime = Time.time;
        }
        else if (RuntimeServices.EqualityOperator(data[21], 2))
        {
            if (state != eMissionState.createTeam && state != eMissionState.joinTeam)
            {
                return;
            }
            // Type 2 starts the search, but only from a team state.
            state = eMissionState.matchSearch;
            stateTime = Time.time;
            chatScrollDown = false;
        }
        else if (RuntimeServices.EqualityOperator(data[21], 3))
        {
            if (state != eMissionState.matchSearch)
            {
                return;
            }
            // Type 3 stores the found match id, which StartPvpArena sends, and only acts during a
            // search.
            Game.mNextGameId = RuntimeServices.UnboxInt32(data[4]);
            state = eMissionState.matchFound;
            stateTime = Time.time;
            countDown = 6;
            chatScrollDown = false;
        }
        else if (RuntimeServices.EqualityOperator(data[21], 4))
        {
            // Type 4 with key 31 equal to 1 starts an arena match like type 1, but with random
            // loot off and advance mode taken from key 33. Any other result returns to matchSearch
            // and posts a cancel notice.
            if (RuntimeServices.EqualityOperator(data[31], 1))
            {
                Debug.Log("Match Start");
                Game.mNextGameId = RuntimeServices.UnboxInt32(data[4]);
                Game.mNextGameCode = RuntimeServices.UnboxInt32(data[5]);
                Game.useRandomLoot = false;
                if (RuntimeServices.EqualityOperator(data[33], 1))
                {
                    advanceMode = true;
                }
                else
                {
                    advanceMode = false;
                }
                Game.useAdvanceMode = advanceMode;
                object playerData = data[8];
                if (playerData != null && !(playerData is string))
                {
                    playerData = RuntimeServices.Coerce(playerData, typeof(string));
                }
                string[] players = (string[])Stringf.getArray((string)playerData).ToBuiltin(typeof(string));
                Game.mNextGamePlayer = new int[Extensions.get_length(players)];
                for (int j = 0; j < Extensions.get_length(players); j++)
                {
                    Game.mNextGamePlayer[j] = Stringf.getInteger(players[j]);
                }
                base.camera.rect = new Rect(0f, 0f, 1f, 1f);
                state = eMissionState.startQuest;
                stateTime = Time.time;
            }
            else
            {
                Debug.Log("Match Start Fail");
                state = eMissionState.matchSearch;
                stateTime = Time.time;
                Chat.SubmitChat("none", "Match has been caneled!", eChatType.system, eChatMode.mission);
                if (!cancelSound)
                {
                    return;
                }
                base.audio.PlayOneShot(cancelSound);
            }
        }
        else if (RuntimeServices.EqualityOperator(data[21], -2))
        {
            // Type −2 cancels the match. It stores the room key and returns to the leader or
            // member state by comparing it with the player's UID.
            roomID = RuntimeServices.UnboxInt32(data[132]);
            if (roomID == PlayerData.UID)
            {
                state = eMissionState.createTeam;
            }
            else
            {
                state = eMissionState.joinTeam;
            }
            Chat.SubmitChat("none", "Match has been caneled!", eChatType.system, eChatMode.mission);
        }
    }

    /// <summary>
    /// The reply's contents are not read; loading uses Game's next-game fields stored when the
    /// start arrived.
    /// </summary>
    public virtual void onJoinGame(Hashtable data)
    {
        Game.loadNextLevel();
    }

    /// <summary>
    /// Builds the leave request with the current roomID, lets onLeaveMission clear roomID in the
    /// error state, then sends the table it already built. The room left is therefore the one held
    /// before the call.
    /// </summary>
    public virtual void LeaveMission()
    {
        Hashtable insert = new Hashtable();
        insert.Add(43, PlayerData.UID);
        insert.Add(132, roomID);
        onLeaveMission(insert);
        ((ExitGames.Client.Photon.PhotonPeer)PhotonClient.Connection).OpCustom((byte)136, insert, true);
    }

    public virtual void onLeaveMission(Hashtable data)
    {
        if (state == eMissionState.error)
        {
            roomID = 0;
            Debug.Log("Leave Mission Successful");
        }
    }

    /// <summary>
    /// In a team state a cancel event drops the room and empties the roster, so no names are drawn.
    /// Key 31 equal to 0 reports a cancelled mission and any other value a kick; the error state
    /// then shows the message.
    /// </summary>
    public virtual void onMissionCancelEvent(Hashtable data)
    {
        if (state == eMissionState.createTeam || state == eMissionState.joinTeam)
        {
            roomID = 0;
            enlist = new EnlistClass[0];
            if (RuntimeServices.EqualityOperator(data[(byte)31], 0))
            {
                errorText = "Mission has been canceled";
            }
            else
            {
                errorText = "You have been kicked!";
            }
            state = eMissionState.error;
            stateTime = Time.time;
        }
    }

    /// <summary>
    /// Marks the window disabled and turns the component off. While state is still init it does
    /// nothing, so state stays init and the assets still load on the first enable.
    /// </summary>
    public virtual void disable()
    {
        if (state != eMissionState.init)
        {
            state = eMissionState.disabled;
            this.enabled = false;
        }
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Same count as getPlayerCount, but it reads enlist.Length directly, so enlist must not be
    /// null.
    /// </summary>
    private int getGuildEnlistCount()
    {
        int count = 0;
        for (int i = 0; i < enlist.Length; i++)
        {
            if (enlist[i].playerID != 0)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Linear search of the shared __bossHidden array for code; a null array means nothing is
    /// hidden.
    /// </summary>
    public static bool __IsBossHidden(int code)
    {
        if (__bossHidden != null)
        {
            for (int i = 0; i < __bossHidden.Length; i++)
            {
                if (__bossHidden[i] == code)
                {
                    return true;
                }
            }
        }
        return false;
    }
}

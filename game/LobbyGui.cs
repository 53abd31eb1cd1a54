/*
 * Runs a character lobby as a Unity MonoBehaviour whose OnGUI pass switches on lobbyState.
 * LobbyMenu draws a slot chooser around an altar, and CreateChar draws a sliding race picker, a
 * stat roller and a 3D preview. Awake loads the textures, styles and sounds. Start sends a request
 * over the Photon connection and fills the three character slots through LoadcDat and onCDat,
 * which also build the lobby models. Each menu or creation step is a timed state keyed on
 * Time.time minus a stored start time, so every transition must reset that timer. JoinTown and
 * StartTutorial send a leave request and set lobbyState to Leave, which OnGUI has no drawing case
 * for.
 */
using Boo.Lang.Runtime;
using ExitGames.Client.Photon;
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LobbyGui : MonoBehaviour
{
    /// <summary>
    /// Top-level mode read by OnGUI. Start ends with LobbyMenu. OpenCreateChar switches to
    /// CreateChar one frame after it starts. JoinTown and StartTutorial set Leave, after which no
    /// menu is drawn any more.
    /// </summary>
    private eLobbyState lobbyState;
    /// <summary>
    /// Time.time at which the current lobby step began. The start, joinTown and playTutorial menu
    /// states and the tutorial prompt measure their 1 s and 2 s steps from it.
    /// </summary>
    private float stateTime;
    public int posx;
    public int posy;
    public int divx;
    public int divy;
    public int posa;
    public int posb;
    public int diva;
    public int divb;
    /// <summary>
    /// Read from the scene object "HeroesAltar" in Init. The menu camera orbits this point, and the
    /// creation preview is spawned 100 units below it. altarAngle is added to every slot and
    /// preview yaw, so turning the altar in the scene turns the whole layout with it.
    /// </summary>
    private Vector3 altarPosition;
    private float altarAngle;
    /// <summary>
    /// Refreshed at the start of every OnGUI pass. GUI coordinates here use a virtual height of
    /// 1024. screenWidth is the screen width in those units, and guiScale converts them back to
    /// pixels.
    /// </summary>
    private float screenWidth;
    private float guiScale;
    public GameObject createObject1;
    public GameObject createObject2;
    public GameObject createObject3;
    /// <summary>
    /// Connection captured in Start. JoinTown, StartTutorial and the delete confirmation send their
    /// requests through it.
    /// </summary>
    private LitePeer peer;
    private GUIStyle yesButtonStyle;
    private GUIStyle noButtonStyle;
    private GUIStyle okButtonStyle;
    private GUIStyle cancelButtonStyle;
    private AudioClip beepSound;
    private AudioClip cancelSound;
    private AudioClip ringSound;
    private AudioClip tickSound;
    private AudioClip thuckSound;
    private AudioClip clickSound;
    private AudioClip toggleSound;
    private AudioClip shuffleSound;
    private AudioClip scoreSound;
    private GameObject lobbyChar1;
    private GameObject lobbyChar2;
    private GameObject lobbyChar3;
    /// <summary>
    /// Sub-state of the lobby menu, driven inside RenderLobbyMenu and by selectChar. menuTime
    /// records when some of these changes happen, and rotateStartTime and rotateStartAngle drive
    /// the one-second camera turn of autoRotate.
    /// </summary>
    private eLobbyMenuState lobbyMenuState;
    /// <summary>
    /// 0 until the first selectChar call, then 1..3. It picks the slot used by play, delete, the
    /// tutorial and the new-character save.
    /// </summary>
    private int selectedSlot;
    private float menuTime;
    private float rotateStartTime;
    /// <summary>
    /// Camera yaw for each slot, indexed by selectedSlot - 1, before altarAngle is added.
    /// </summary>
    private int[] slotAngles;
    private float rotateStartAngle;
    private Texture chapterTitle;
    private Texture selectCharTexture;
    private Texture createCharTexture;
    private Texture createCharHoverTexture;
    private Texture deleteCharTexture;
    private Texture deleteCharHoverTexture;
    private HoverButtonClass selectCharButton;
    private HoverButtonClass createCharButton;
    private HoverButtonClass deleteCharButton;
    /// <summary>
    /// Starts as the placeholder "Character Name". The OK button refuses both that placeholder and
    /// an empty name.
    /// </summary>
    private string newCharName;
    /// <summary>
    /// Packs two choices into one number: the hundreds part is the skin color button (1..3) and the
    /// remainder is a face variant. The default of 100 means color 1, face 0.
    /// </summary>
    private int skinColor;
    /// <summary>
    /// Sub-state of the creation screen, advanced inside RenderCreateChar. createStateTime holds
    /// the Time.time at which the current step began.
    /// </summary>
    private eCreateCharState createCharState;
    private float createStateTime;
    private bool createCharInitialized;
    /// <summary>
    /// Cleared when a save request is sent and set by onCDatNet once a reply names a slot in 1..3.
    /// The saveChar state waits for it before closing the screen.
    /// </summary>
    private bool newCharAccepted;
    /// <summary>
    /// Index into raceNames and every parallel race table. NextCreateChar keeps it in 1..12, so the
    /// "none" entry at 0 is never picked.
    /// </summary>
    private int raceIndex;
    /// <summary>
    /// Horizontal scroll of the sliding background in GUI units. While races are switched, it is
    /// wrapped into 0..4144 so the strip loops.
    /// </summary>
    private float slidePosition;
    private float createCharAlpha;
    private bool slideForward;
    /// <summary>
    /// False when any of the three slots already holds the current race. The picker then draws only
    /// the race's shadow and hides the create button.
    /// </summary>
    private bool raceAvailable;
    /// <summary>
    /// Entry 0 matches the Type of an empty slot, and entries 1..12 are the pickable races. The
    /// names also form resource paths and are compared with CharacterDataClass.Type.
    /// </summary>
    private string[] raceNames = new string[] { "none", "Wolf", "Sheep", "Panda", "Chameleon", "Mole", "Whale", "Bat", "Penguin", "Monkey", "Rabbit", "Cat", "Bison" };
    /// <summary>
    /// slidePosition at which each race's panel is centered, indexed like raceNames. The values
    /// rise with the index except the last, which sits near the start of the 4144-unit loop, so
    /// moving from index 11 to 12 has to wrap.
    /// </summary>
    private int[] raceSlideOffsets = new int[] { 0, 525, 948, 1270, 1450, 1820, 2120, 2668, 3040, 3358, 3705, 4046, 78 };
    /// <summary>
    /// Per-race lift of the preview model, in steps of 0.1 units above the spawn height.
    /// </summary>
    private int[] raceHeightOffsets = new int[] { 0, 0, 1, 2, 0, 2, 0, 1, 3, 2, 2, 1, 0 };
    /// <summary>
    /// newStats holds the eight rolled stats that are shown, graphed and saved. shuffleStats holds
    /// throwaway numbers flashed during the two-second roll animation.
    /// </summary>
    private int[] newStats = new int[8];
    private int[] shuffleStats = new int[8];
    /// <summary>
    /// shuffleStartTime marks when the current roll began. nextShuffleTime throttles the flashing
    /// numbers to one change every 0.03 s.
    /// </summary>
    private float shuffleStartTime;
    private float nextShuffleTime;
    /// <summary>
    /// When true at the end of the close fade, the creation screen goes to the tutorial prompt
    /// instead of back to the menu.
    /// </summary>
    private bool offerTutorial;
    /// <summary>
    /// A notice is shown in randomStat while Time.time is below noticeEndTime. Every message path
    /// here sets the end time 2 s ahead.
    /// </summary>
    private float noticeEndTime;
    private string noticeText = string.Empty;
    private Texture slidingBar1;
    private Texture slidingBar2;
    private Texture slidingBar3;
    private Texture slidingBar4;
    /// <summary>
    /// Velocity state for Mathf.SmoothDamp, shared by every sliding creation state. OpenCreateChar
    /// resets it to 0 so a new session does not inherit motion.
    /// </summary>
    private float slideVelocity;
    private int slideShift;
    private GUIStyle statNumberStyle;
    private GUISkin commonSkin;
    private GUIStyle createButtonStyle;
    private GUIStyle closeButtonStyle;
    private GUIStyle faceButtonStyle;
    private GUIStyle randomButtonStyle;
    private GUIStyle arrowLeftStyle;
    private GUIStyle arrowRightStyle;
    private GUIStyle rotateLeftStyle;
    private GUIStyle rotateRightStyle;
    private Texture topBackground;
    private Texture bottomBackground;
    private Texture bottomBar;
    private Texture raceTexture;
    private int raceTextureWidth;
    /// <summary>
    /// Width in GUI units of each race's picture, indexed like raceNames.
    /// </summary>
    private int[] raceTextureWidths = new int[] { 
        0, 0x283, 0x1ab, 0x200, 0x350, 0x1f7, 0x3e1, 0x240, 0x20b, 0x2ca, 0x350, 0x240, 0x375
     };
    /// <summary>
    /// Horizontal offset of each race picture's left edge from the screen center. The values are
    /// negative, so the picture starts left of center.
    /// </summary>
    private int[] raceTextureOffsets = new int[] { 
        0, -449, -372, -372, -580, -390, -578, -410, -450, -500, -440, -458, -505
     };
    /// <summary>
    /// Filled for indices 1..12 by InitCreateChar, with slot 0 left null. raceTexture, raceShadow
    /// and raceInfo hold the entries currently on screen.
    /// </summary>
    private Texture[] raceTextures;
    private Texture raceShadow;
    private Texture[] raceShadows;
    private Texture raceInfo;
    private Texture[] raceInfos;
    private Texture statWindow;
    /// <summary>
    /// OnGUI enables this camera only while lobbyState is CreateChar. Its render texture is drawn
    /// in randomStat and released by CloseCreateChar.
    /// </summary>
    public GameObject createCam;
    public RenderTexture createCamTexture;
    private GameObject previewChar;
    private bool isRotating;
    /// <summary>
    /// Scene ambient light saved when the creation screen finishes fading in. CloseCreateChar puts
    /// it back after the screen has forced white light.
    /// </summary>
    private Color savedAmbientLight;
    private Texture graphLineTexture;
    private GUIStyle colorButton1Style;
    private GUIStyle colorButton2Style;
    private GUIStyle colorButton3Style;
    private Texture statBarTexture;
    private GUIStyle statBarLeftStyle;
    private GUIStyle statBarRightStyle;
    private GUIStyle statBarTitleStyle;
    private GUIStyle statBarValueStyle;
    /// <summary>
    /// Shape of the stat radar graph, rebuilt by ResetStatGraph and drawn by DrawStatGraph. It
    /// holds one point per stat, plus the length and angle of the edge from that point to the next.
    /// </summary>
    private Vector3[] graphPoints;
    private int[] graphLengths;
    private int[] graphAngles;
    private HoverButtonClass[] statButtons;
    private Texture toolTipTexture;
    private Texture statButtonTexture;
    private GUIStyle toolTipStyle;
    private Texture noticeBarTexture;
    private GUIStyle noticeStyle;

    /// <summary>
    /// Loads the shared yes/no/ok/cancel button styles and GUI sounds, and reads the altar
    /// placement. Each style's normal and hover background come from a pair of resources, where the
    /// "_h" resource is the hover image.
    /// </summary>
    public virtual void Init()
    {
        this.lobbyState = eLobbyState.Init;
        this.yesButtonStyle = new GUIStyle();
        this.yesButtonStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Common/button_yes", typeof(Texture));
        this.yesButtonStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Common/button_yes_h", typeof(Texture));
        this.noButtonStyle = new GUIStyle();
        this.noButtonStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Common/button_no", typeof(Texture));
        this.noButtonStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Common/button_no_h", typeof(Texture));
        this.okButtonStyle = new GUIStyle();
        this.okButtonStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Common/button_ok", typeof(Texture));
        this.okButtonStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Common/button_ok_h", typeof(Texture));
        this.cancelButtonStyle = new GUIStyle();
        this.cancelButtonStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Common/button_cancel", typeof(Texture));
        this.cancelButtonStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Common/button_cancel_h", typeof(Texture));
        // The lookup is by object name. If the scene has no such object, Find returns null and
        // reading its transform throws.
        GameObject altar = GameObject.Find("HeroesAltar");
        this.altarPosition = altar.transform.position;
        // Example: an altar with a yaw of 300 gives altarAngle 30, which then shifts every slot
        // angle and the preview's facing.
        this.altarAngle = altar.transform.rotation.eulerAngles.y - ((float) 270f);
        this.beepSound = (AudioClip) Resources.Load("Sound/GUI/beep", typeof(AudioClip));
        this.cancelSound = (AudioClip) Resources.Load("Sound/GUI/cancel", typeof(AudioClip));
        this.ringSound = (AudioClip) Resources.Load("Sound/GUI/ring", typeof(AudioClip));
        this.clickSound = (AudioClip) Resources.Load("Sound/GUI/click", typeof(AudioClip));
        this.tickSound = (AudioClip) Resources.Load("Sound/GUI/tick", typeof(AudioClip));
        this.thuckSound = (AudioClip) Resources.Load("Sound/GUI/thuck", typeof(AudioClip));
        this.toggleSound = (AudioClip) Resources.Load("Sound/GUI/toggle", typeof(AudioClip));
        this.shuffleSound = (AudioClip) Resources.Load("Sound/GUI/shuffle", typeof(AudioClip));
        this.scoreSound = (AudioClip) Resources.Load("Sound/GUI/score", typeof(AudioClip));
    }

    public virtual void Awake()
    {
        // The listener volume is a tenth of Game.volume, so a Game.volume of 5 gives 0.5.
        AudioListener.volume = 0.1f * Game.volume;
        // Init runs first so the shared styles exist. InitLobbyMenu reads PlayerData.SLv to pick
        // the chapter title, so that value must already be set when Awake runs.
        this.Init();
        this.InitLobbyMenu();
        this.InitCreateChar();
        this.InitStatButton();
        this.InitStatBar();
        this.InitStatGraph();
        this.InitNoticeBar();
    }

    /// <summary>
    /// Starts the creation screen's fade-out and undoes what the screen set up: the camera culling
    /// mask, the preview model, the render texture and the ambient light.
    /// </summary>
    public virtual void CloseCreateChar()
    {
        // Stamping the time here lets the close state fade createCharAlpha from 1 to 0 over 0.5 s.
        this.createStateTime = Time.time;
        this.createCharState = eCreateCharState.close;
        this.camera.cullingMask = LayerMask.NameToLayer("Everything");
        if (this.previewChar)
        {
            UnityEngine.Object.Destroy(this.previewChar);
        }
        // The release only happens if the render texture was actually created, so closing before
        // the camera rendered anything is fine.
        if (this.createCamTexture.IsCreated())
        {
            this.createCamTexture.Release();
        }
        RenderSettings.ambientLight = this.savedAmbientLight;
    }

    /// <summary>
    /// Rebuilds the lobby model of one slot from that slot's character data, replacing any model
    /// already there. Slots 1..3 have anchor objects; for any other slot the anchor stays null.
    /// </summary>
    public virtual void createLobbyChar(int slot)
    {
        CharacterDataClass cDat = CharacterData.getCDat(slot);
        Transform transform = null;
        switch (slot)
        {
            case 1:
                transform = this.createObject1.transform;
                break;

            case 2:
                transform = this.createObject2.transform;
                break;

            case 3:
                transform = this.createObject3.transform;
                break;
        }
        // The old model is destroyed first, so each slot keeps at most one model.
        GameObject lobbyChar = this.getLobbyChar(slot);
        if (lobbyChar != null)
        {
            UnityEngine.Object.Destroy(lobbyChar);
        }
        if (cDat.Type == "none")
        {
            // An empty slot shows a placeholder whose resource name ends in the slot number, for
            // example slot 2 loads "GameAssets/Characters/Lobby/emptySpirit2". It uses no
            // rotation.
            lobbyChar = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(RuntimeServices.op_Addition("GameAssets/Characters/Lobby/emptySpirit", (int) slot), typeof(GameObject)), transform.position, Quaternion.identity);
        }
        else
        {
            // A filled slot loads the race's view model and turns it by the anchor's rotation
            // combined with Euler(270, 90, 0).
            lobbyChar = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(RuntimeServices.op_Addition("GameAssets/Characters/Lobby/viewChar/", cDat.Type), typeof(GameObject)), transform.position, transform.rotation * Quaternion.Euler(270f, 90f, 0f));
            if (cDat.Type == "Whale")
            {
                Transform whaleMesh = lobbyChar.transform.Find("Whale_tri");
                // The Whale model's mesh child is shrunk to 0.8 in the lobby.
                whaleMesh.transform.localScale = ((float) 0.8f) * Vector3.one;
            }
            // The model receives the slot number by message, and equips itself from that slot's
            // data.
            lobbyChar.SendMessage("EquipCDat", slot);
        }
        // The new model is stored back into the slot's field so getLobbyChar and the next rebuild
        // can find it.
        switch (slot)
        {
            case 1:
                this.lobbyChar1 = lobbyChar;
                break;

            case 2:
                this.lobbyChar2 = lobbyChar;
                break;

            case 3:
                this.lobbyChar3 = lobbyChar;
                break;
        }
    }

    /// <summary>
    /// Maps slots 1..3 to their stored lobby models. Any other slot, and a slot without a model
    /// yet, gives null.
    /// </summary>
    public virtual GameObject getLobbyChar(int slot)
    {
        GameObject lobbyChar = null;
        switch (slot)
        {
            case 1:
                lobbyChar = this.lobbyChar1;
                break;

            case 2:
                lobbyChar = this.lobbyChar2;
                break;

            case 3:
                lobbyChar = this.lobbyChar3;
                break;
        }
        return lobbyChar;
    }

    /// <summary>
    /// Sets the creation screen's starting values and loads its styles, fonts and per-race
    /// pictures. It runs from Awake, and OpenCreateChar calls it again only if it has not run yet.
    /// </summary>
    public virtual void InitCreateChar()
    {
        this.newCharName = "Character Name";
        this.skinColor = 100;
        this.createCharState = eCreateCharState.start;
        this.createStateTime = 0f;
        this.raceIndex = 1;
        this.slidePosition = 0f;
        this.createCharAlpha = 0f;
        this.slideForward = true;
        this.raceAvailable = true;
        this.shuffleStartTime = 0f;
        this.nextShuffleTime = 0f;
        this.slideVelocity = 0f;
        this.slideShift = 0;
        this.statNumberStyle = new GUIStyle();
        this.statNumberStyle.font = (Font) Resources.Load("GameGui/Fonts/GMO48", typeof(Font));
        this.statNumberStyle.wordWrap = true;
        this.commonSkin = (GUISkin) Resources.Load("GameGui/Skins/commonSkin", typeof(GUISkin));
        this.closeButtonStyle = new GUIStyle();
        this.closeButtonStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_close_h", typeof(Texture));
        this.createButtonStyle = new GUIStyle();
        this.createButtonStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_create", typeof(Texture));
        this.createButtonStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_create_h", typeof(Texture));
        this.faceButtonStyle = new GUIStyle();
        this.faceButtonStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_face", typeof(Texture));
        this.faceButtonStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_face_h", typeof(Texture));
        this.randomButtonStyle = new GUIStyle();
        this.randomButtonStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_random", typeof(Texture));
        this.randomButtonStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_random_h", typeof(Texture));
        this.arrowLeftStyle = new GUIStyle();
        this.arrowLeftStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_arrowLeft", typeof(Texture));
        this.arrowLeftStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_arrowLeft_h", typeof(Texture));
        this.arrowRightStyle = new GUIStyle();
        this.arrowRightStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_arrowRight", typeof(Texture));
        this.arrowRightStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_arrowRight_h", typeof(Texture));
        this.rotateLeftStyle = new GUIStyle();
        this.rotateLeftStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_rotateLeft", typeof(Texture));
        this.rotateLeftStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_rotateLeft_h", typeof(Texture));
        this.rotateRightStyle = new GUIStyle();
        this.rotateRightStyle.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_rotateRight", typeof(Texture));
        this.rotateRightStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_rotateRight_h", typeof(Texture));
        this.raceTextures = new Texture[13];
        this.raceShadows = new Texture[13];
        this.raceInfos = new Texture[13];
        // The loop starts at 1 because index 0 is the "none" entry and has no pictures. The null
        // checks skip pictures that are already loaded.
        for (int i = 1; i < 13; i++)
        {
            if (this.raceTextures[i] == null)
            {
                this.raceTextures[i] = (Texture) Resources.Load(RuntimeServices.op_Addition("GameGui/Lobby/createChar/char_", this.raceNames[i]), typeof(Texture));
            }
            if (this.raceShadows[i] == null)
            {
                this.raceShadows[i] = (Texture) Resources.Load(RuntimeServices.op_Addition("GameGui/Lobby/createChar/shadow_", this.raceNames[i]), typeof(Texture));
            }
            if (this.raceInfos[i] == null)
            {
                // Info pictures come from a folder chosen by the "language" preference: 0 loads
                // from "thai" and 1 from "english". Any other value leaves raceInfos null, and
                // those info pictures are then drawn empty.
                int language = PlayerPrefs.GetInt("language", 0);
                if (language == 0)
                {
                    this.raceInfos[i] = (Texture) Resources.Load(RuntimeServices.op_Addition("GameGui/Lobby/createChar/thai/info_", this.raceNames[i]), typeof(Texture));
                }
                else if (language == 1)
                {
                    this.raceInfos[i] = (Texture) Resources.Load(RuntimeServices.op_Addition("GameGui/Lobby/createChar/english/info_", this.raceNames[i]), typeof(Texture));
                }
            }
        }
        this.slidingBar1 = (Texture) Resources.Load("GameGui/Lobby/createChar/SlidingBar1");
        this.slidingBar2 = (Texture) Resources.Load("GameGui/Lobby/createChar/SlidingBar2");
        this.slidingBar3 = (Texture) Resources.Load("GameGui/Lobby/createChar/SlidingBar3");
        this.slidingBar4 = (Texture) Resources.Load("GameGui/Lobby/createChar/SlidingBar4");
        this.topBackground = (Texture) Resources.Load("GameGui/Lobby/createChar/TopBG", typeof(Texture));
        this.bottomBackground = (Texture) Resources.Load("GameGui/Lobby/createChar/BottomBG", typeof(Texture));
        this.bottomBar = (Texture) Resources.Load("GameGui/Lobby/createChar/BottomBar", typeof(Texture));
        this.statWindow = (Texture) Resources.Load("GameGui/Lobby/createChar/statWindow", typeof(Texture));
        this.graphLineTexture = (Texture) Resources.Load("GameGui/Common/Red");
        this.colorButton1Style = new GUIStyle();
        this.colorButton1Style.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_color1", typeof(Texture));
        this.colorButton1Style.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_color1_h", typeof(Texture));
        this.colorButton2Style = new GUIStyle();
        this.colorButton2Style.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_color2", typeof(Texture));
        this.colorButton2Style.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_color2_h", typeof(Texture));
        this.colorButton3Style = new GUIStyle();
        this.colorButton3Style.normal.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_color3", typeof(Texture));
        this.colorButton3Style.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/createChar/button_color3_h", typeof(Texture));
        // RenderCreateChar draws nothing until this flag is set.
        this.createCharInitialized = true;
    }

    /// <summary>
    /// Resets the menu state and picks the chapter banner from the player's level. It also loads
    /// the menu's textures and creates the three hover buttons.
    /// </summary>
    public virtual void InitLobbyMenu()
    {
        this.lobbyMenuState = eLobbyMenuState.start;
        this.selectedSlot = 0;
        this.menuTime = 0f;
        this.rotateStartTime = 0f;
        // One yaw per slot in slot order, later offset by altarAngle.
        this.slotAngles = new int[] { 0x3f, 300, 0xae };
        int pLv = PlayerData.SLv;
        // The thresholds are 8, 15, 22, 29, 36, 43, 50, 57, 64, 71 and 78, which select chapters 2
        // through 12, and anything below 8 selects chapter 1. For example, SLv 30 passes 29 but
        // not 36 and gets chapter5.
        this.chapterTitle = !(pLv >= 0x4e) ? (!(pLv >= 0x47) ? (!(pLv >= 0x40) ? (!(pLv >= 0x39) ? (!(pLv >= 50) ? (!(pLv >= 0x2b) ? (!(pLv >= 0x24) ? (!(pLv >= 0x1d) ? (!(pLv >= 0x16) ? (!(pLv >= 15) ? (!(pLv >= 8) ? ((Texture) Resources.Load("GameGui/Title/chapter1", typeof(Texture))) : ((Texture) Resources.Load("GameGui/Title/chapter2", typeof(Texture)))) : ((Texture) Resources.Load("GameGui/Title/chapter3", typeof(Texture)))) : ((Texture) Resources.Load("GameGui/Title/chapter4", typeof(Texture)))) : ((Texture) Resources.Load("GameGui/Title/chapter5", typeof(Texture)))) : ((Texture) Resources.Load("GameGui/Title/chapter6", typeof(Texture)))) : ((Texture) Resources.Load("GameGui/Title/chapter7", typeof(Texture)))) : ((Texture) Resources.Load("GameGui/Title/chapter8", typeof(Texture)))) : ((Texture) Resources.Load("GameGui/Title/chapter9", typeof(Texture)))) : ((Texture) Resources.Load("GameGui/Title/chapter10", typeof(Texture)))) : ((Texture) Resources.Load("GameGui/Title/chapter11", typeof(Texture)))) : ((Texture) Resources.Load("GameGui/Title/chapter12", typeof(Texture)));
        this.selectCharTexture = (Texture) Resources.Load("GameGui/Lobby/selectChar/button_selectChar", typeof(Texture));
        this.createCharTexture = (Texture) Resources.Load("GameGui/Lobby/selectChar/button_createChar", typeof(Texture));
        this.createCharHoverTexture = (Texture) Resources.Load("GameGui/Lobby/selectChar/button_createChar_h", typeof(Texture));
        this.deleteCharTexture = (Texture) Resources.Load("GameGui/Lobby/selectChar/button_deleteChar", typeof(Texture));
        this.deleteCharHoverTexture = (Texture) Resources.Load("GameGui/Lobby/selectChar/button_deleteChar_h", typeof(Texture));
        this.selectCharButton = new HoverButtonClass();
        this.createCharButton = new HoverButtonClass();
        this.deleteCharButton = new HoverButtonClass();
    }

    public virtual void InitNoticeBar()
    {
        this.noticeBarTexture = (Texture) Resources.Load("GameGui/Common/noticeBar", typeof(Texture));
        this.noticeStyle = new GUIStyle();
        this.noticeStyle.font = (Font) Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
        this.noticeStyle.alignment = TextAnchor.MiddleCenter;
    }

    /// <summary>
    /// The stat bar's title style has its color changed per label inside RenderStatBar, so the
    /// color set here is not final.
    /// </summary>
    public virtual void InitStatBar()
    {
        this.statBarTexture = (Texture) Resources.Load("GameGui/Lobby/selectChar/bar_statusWindow", typeof(Texture));
        this.statBarLeftStyle = new GUIStyle();
        this.statBarLeftStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/selectChar/button_arrowLeft", typeof(Texture));
        this.statBarRightStyle = new GUIStyle();
        this.statBarRightStyle.hover.background = (Texture2D) (Texture) Resources.Load("GameGui/Lobby/selectChar/button_arrowRight", typeof(Texture));
        this.statBarTitleStyle = new GUIStyle();
        this.statBarTitleStyle.font = (Font) Resources.Load("GameGui/Fonts/GMO38");
        this.statBarTitleStyle.alignment = TextAnchor.MiddleLeft;
        this.statBarValueStyle = new GUIStyle();
        this.statBarValueStyle.font = (Font) Resources.Load("GameGui/Fonts/Berlin24");
        this.statBarValueStyle.normal.textColor = new Color(0.15f, 0.1f, 0f, 1f);
        this.statBarValueStyle.alignment = TextAnchor.MiddleLeft;
    }

    /// <summary>
    /// Creates one hover button per stat, eight in all, for the tooltips drawn by RenderStatButton.
    /// </summary>
    public virtual void InitStatButton()
    {
        this.toolTipTexture = (Texture) Resources.Load("GameGui/Common/toolTip_common", typeof(Texture));
        this.statButtons = new HoverButtonClass[8];
        for (int i = 0; i < 8; i++)
        {
            this.statButtons[i] = new HoverButtonClass();
        }
        this.toolTipStyle = new GUIStyle();
        this.toolTipStyle.font = (Font) Resources.Load("GameGui/Fonts/GMO24", typeof(Font));
        this.toolTipStyle.wordWrap = true;
    }

    /// <summary>
    /// Allocates the eight-point graph arrays. ResetStatGraph must run before DrawStatGraph for
    /// them to hold anything other than zeros.
    /// </summary>
    public virtual void InitStatGraph()
    {
        this.graphPoints = new Vector3[8];
        this.graphLengths = new int[8];
        this.graphAngles = new int[8];
    }

    /// <summary>
    /// Chooses the town to enter and sends the join request. It is called when the joinTown menu
    /// state has run for 2 s. Setting lobbyState to Leave stops RenderLobbyMenu, so the request
    /// goes out once.
    /// </summary>
    public virtual void JoinTown()
    {
        this.lobbyState = eLobbyState.Leave;
        this.stateTime = Time.time;
        // SaveGuild values 1..5 map to game codes 0x20..0x24. Otherwise the code is 30 when the
        // player has no guild (GID 0) and 0x1f when they have one.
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
        // Parameter 0x2f carries a name chosen from the game code. Code 30 sends "NoGuild", and
        // 0x1f sends "G" plus the guild name, for example "GWolves" for a guild named Wolves. Each
        // camp code sends its camp's name.
        Hashtable parameters = new Hashtable();
        if (Game.mNextGameCode == 30)
        {
            parameters.Add(0x2f, "NoGuild");
        }
        else if (Game.mNextGameCode == 0x1f)
        {
            parameters.Add(0x2f, "G" + GuildData.Name);
        }
        else if (Game.mNextGameCode == 0x20)
        {
            parameters.Add(0x2f, "SnowCamp");
        }
        else if (Game.mNextGameCode == 0x21)
        {
            parameters.Add(0x2f, "CrystalBeach");
        }
        else if (Game.mNextGameCode == 0x22)
        {
            parameters.Add(0x2f, "ExcavationCamp");
        }
        else if (Game.mNextGameCode == 0x23)
        {
            parameters.Add(0x2f, "UndergroundCamp");
        }
        else if (Game.mNextGameCode == 0x24)
        {
            parameters.Add(0x2f, "ForestCamp");
        }
        // The stored channel is clamped to 0..99 before conversion, so a stored 150 is sent as 99.
        parameters.Add(0x15, PhotonClient.cInt16(Mathf.Clamp(PlayerPrefs.GetInt("channel", 0), 0, 0x63)));
        // This flag is set before the request goes out. It tells onCDat and Start to skip
        // reloading the slots when this scene is reached again.
        Game.IsReturnToLobby = true;
        this.peer.OpCustom(0x29, parameters, true);
    }

    /// <summary>
    /// Pulls one slot's stored data from Game.LoadData and then hands the slot to onCDat.
    /// </summary>
    public virtual void LoadcDat(int slot)
    {
        // LoadData is called once for the test and again for the store. A null result leaves
        // whatever the slot already held, which Start has just reset.
        if (Game.LoadData(slot) != null)
        {
            if (slot == 0)
            {
                CharacterData.cDat0 = Game.LoadData(slot);
            }
            else if (slot == 1)
            {
                CharacterData.cDat1 = Game.LoadData(slot);
            }
            else if (slot == 2)
            {
                CharacterData.cDat2 = Game.LoadData(slot);
            }
            else if (slot == 3)
            {
                CharacterData.cDat3 = Game.LoadData(slot);
            }
        }
        // onCDat runs whether or not data was found. It continues the loading chain to the next
        // slot.
        this.onCDat(slot);
    }

    /// <summary>
    /// Steps the race picker one race forward or back, wrapping inside 1..12. It then starts the
    /// nextChar slide animation and updates the availability of the new race.
    /// </summary>
    public virtual void NextCreateChar(bool forward)
    {
        if (forward)
        {
            // Forward wraps 12 to 1: (12 % 12) + 1 = 1, and 5 becomes 6.
            this.raceIndex = (this.raceIndex % 12) + 1;
        }
        else
        {
            // Backward subtracts one with wrapping: index 1 gives (11 % 12) + 1 = 12, and 2 gives
            // (12 % 12) + 1 = 1.
            this.raceIndex = ((this.raceIndex + 10) % 12) + 1;
        }
        this.createCharState = eCreateCharState.nextChar;
        this.createStateTime = Time.time;
        this.slideForward = forward;
        this.raceAvailable = true;
        // A race is blocked when any of the three slots already holds it. The checks are
        // independent, so one match is enough.
        if (CharacterData.cDat1.Type == this.raceNames[this.raceIndex])
        {
            this.raceAvailable = false;
        }
        if (CharacterData.cDat2.Type == this.raceNames[this.raceIndex])
        {
            this.raceAvailable = false;
        }
        if (CharacterData.cDat3.Type == this.raceNames[this.raceIndex])
        {
            this.raceAvailable = false;
        }
        // An available race loads its full picture. A blocked one keeps the previous raceTexture
        // and loads only its shadow, which is what the slide draws in that case.
        if (this.raceAvailable)
        {
            this.raceTexture = this.raceTextures[this.raceIndex];
            this.raceTextureWidth = this.raceTextureWidths[this.raceIndex];
        }
        else
        {
            this.raceTextureWidth = this.raceTextureWidths[this.raceIndex];
            this.raceShadow = this.raceShadows[this.raceIndex];
        }
        this.raceInfo = this.raceInfos[this.raceIndex];
        if (this.clickSound)
        {
            base.audio.PlayOneShot(this.clickSound);
        }
    }

    /// <summary>
    /// Finishes loading one slot: refresh its derived data, rebuild its lobby model, then load the
    /// next slot or open the menu.
    /// </summary>
    public virtual void onCDat(int slot)
    {
        // Slots outside 1..3 are only logged, and the load chain stops there.
        if ((slot < 1) || (slot > 3))
        {
            Debug.Log("cDat Error : Slot=" + slot);
        }
        else
        {
            CharacterData.getCDat(slot).updateData();
            this.createLobbyChar(slot);
            // On first entry, slot 1 leads to 2 and 2 leads to 3. When returning to the lobby, or
            // after slot 3, the screen fades in and the menu starts.
            if (!Game.IsReturnToLobby && (slot < 3))
            {
                this.LoadcDat(slot + 1);
            }
            else
            {
                ((LoadingGui) Camera.main.GetComponent(typeof(LoadingGui))).fadeIn();
                this.lobbyState = eLobbyState.LobbyMenu;
                this.stateTime = Time.time;
            }
        }
    }

    /// <summary>
    /// Handles the reply to a new-character save. A reply containing key 0x45 means the name was
    /// refused. Otherwise, key 70 names the slot whose data the reply carries.
    /// </summary>
    public void onCDatNet(Hashtable data)
    {
        if (data[(byte) 0x45] != null)
        {
            this.noticeText = "Name already taken";
            this.noticeEndTime = Time.time + 2f;
            // The refused slot is reset, and the screen goes back to randomStat so the player can
            // enter another name.
            CharacterData.resetData(this.selectedSlot);
            // Backdating the step by 4 s makes the randomStat time gates already open. The color,
            // OK and cancel controls, which need more than 3 s, appear at once, and the preview
            // fade computes clamp01(4 - 2) = 1, which is fully visible.
            this.createStateTime = Time.time - 4f;
            this.createCharState = eCreateCharState.randomStat;
        }
        else
        {
            int id = (int) data[(byte) 70];
            // Only slot ids 1..3 are applied. Any other id is ignored and newCharAccepted stays
            // false, so saveChar keeps waiting.
            if ((id >= 1) && (id <= 3))
            {
                CharacterData.getCDat(id).readHashData(data);
                CharacterData.getCDat(id).updateData();
                this.createLobbyChar(id);
                this.newCharAccepted = true;
            }
        }
    }

    /// <summary>
    /// Completes a character deletion, but only while the menu is still in verifyDelete. The slot
    /// is reset, its model is rebuilt as an empty placeholder, and the menu goes back to slot
    /// selection.
    /// </summary>
    public virtual void onDelChar()
    {
        if (this.lobbyMenuState == eLobbyMenuState.verifyDelete)
        {
            CharacterData.resetData(this.selectedSlot);
            this.createLobbyChar(this.selectedSlot);
            this.menuTime = Time.time;
            this.lobbyMenuState = eLobbyMenuState.selectCharacter;
        }
    }

    /// <summary>
    /// Resets the game stage to 0 before loading the next level for the town join.
    /// </summary>
    public virtual void onJoinTown()
    {
        Game.mGameStage = 0;
        Game.loadNextLevel();
    }

    /// <summary>
    /// Loads the next level. The reply data is not read.
    /// </summary>
    public virtual void onJoinGame(Hashtable data)
    {
        Game.loadNextLevel();
    }

    public virtual void onNewChar(Hashtable data)
    {
    }

    /// <summary>
    /// Sets up the scaled GUI space each pass and draws the screen for the current lobbyState.
    /// </summary>
    public virtual void OnGUI()
    {
        // Scales all GUI coordinates so that 1024 units span the screen height. A 1080-pixel-tall
        // screen gives a factor of 1080/1024, about 1.05, on both axes.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(((float) Screen.height) / 1024f, ((float) Screen.height) / 1024f, 1f));
        GUI.depth = 1;
        // The product and division are integer arithmetic, so the width is truncated. A 1920×1080
        // screen gives 1024 × 1920 / 1080 = 1820.
        this.screenWidth = 1024 * Screen.width / Screen.height;
        this.guiScale = ((float) Screen.height) / 1024f;
        // The preview camera renders only while the creation screen is active, so no render work
        // is spent during the menu.
        if (this.lobbyState == eLobbyState.CreateChar)
        {
            this.createCam.camera.enabled = true;
        }
        else
        {
            this.createCam.camera.enabled = false;
        }
        switch (this.lobbyState)
        {
            case eLobbyState.Init:
                // While the state stays Init, styles are reloaded and the fade-in is requested on
                // every pass. Start moves the state on.
                this.Init();
                ((LoadingGui) Camera.main.GetComponent(typeof(LoadingGui))).fadeIn();
                break;

            case eLobbyState.Connected:
                break;

            case eLobbyState.LobbyMenu:
                this.RenderLobbyMenu();
                break;

            case eLobbyState.CreateChar:
                this.RenderCreateChar();
                break;
        }
    }

    /// <summary>
    /// Draws the creation screen and advances createCharState. Every pass draws the sliding
    /// background, then the current step, then the top and bottom frame. The background and frame
    /// are drawn with createCharAlpha, so they fade in and out with the screen.
    /// </summary>
    public virtual void RenderCreateChar()
    {
        if (this.createCharInitialized)
        {
            GUI.skin = this.commonSkin;
            float fadeAlpha = this.createCharAlpha;
            Color color = GUI.color;
            color.a = fadeAlpha;
            GUI.color = color;
            // barX is where the middle panel's left edge lands. Example: with screenWidth 1820 and
            // slidePosition 525, barX = 910 - 525 = 385.
            int barX = Mathf.RoundToInt((0.5f * this.screenWidth) - this.slideShift - this.slidePosition);
            // Six panels are placed 1035 units apart in the order 4, 1, 2, 3, 4, 1. Each is drawn
            // only while its own left edge lies between -1636 and 1740, which keeps off-screen
            // panels from being drawn. The repeated panels at both ends keep the strip continuous
            // when slidePosition wraps by 4144.
            if ((-601 < barX) && (barX < 2775))
            {
                GUI.DrawTexture(new Rect((float) (barX - 0x40b), 163f, 1036f, 714f), this.slidingBar4, ScaleMode.StretchToFill);
            }
            if ((-1636 < barX) && (barX < 1740))
            {
                GUI.DrawTexture(new Rect((float) barX, 163f, 1036f, 714f), this.slidingBar1, ScaleMode.StretchToFill);
            }
            if ((-2670 < barX) && (barX < 0x2c1))
            {
                GUI.DrawTexture(new Rect((float) (barX + 0x40b), 163f, 1036f, 714f), this.slidingBar2, ScaleMode.StretchToFill);
            }
            if ((-3705 < barX) && (barX < -330))
            {
                GUI.DrawTexture(new Rect((float) (barX + 0x816), 163f, 1036f, 714f), this.slidingBar3, ScaleMode.StretchToFill);
            }
            if ((-4740 < barX) && (barX < -1365))
            {
                GUI.DrawTexture(new Rect((float) (barX + 0xc21), 163f, 1036f, 714f), this.slidingBar4, ScaleMode.StretchToFill);
            }
            if ((-5775 < barX) && (barX < -2300))
            {
                GUI.DrawTexture(new Rect((float) (barX + 0x102c), 163f, 1036f, 714f), this.slidingBar1, ScaleMode.StretchToFill);
            }
            color = GUI.color;
            color.a = 1f;
            GUI.color = color;
            switch (this.createCharState)
            {
                case eCreateCharState.start:
                {
                    // The fade-in ends exactly at alpha 1, which Clamp01 guarantees. The scene's
                    // ambient light is then saved and forced to white, and the main camera's
                    // culling mask is set to 0 while the creation screen is up.
                    if (this.createCharAlpha == 1f)
                    {
                        this.savedAmbientLight = RenderSettings.ambientLight;
                        RenderSettings.ambientLight = Color.white;
                        this.createCharState = eCreateCharState.selectChar;
                        this.camera.cullingMask = 0;
                    }
                    else if (Event.current.type == EventType.Repaint)
                    {
                        this.createCharAlpha = Mathf.Clamp01(this.createCharAlpha + (0.5f * Time.deltaTime));
                    }
                    // The strip is pinned to the current race until the fade ends.
                    this.slidePosition = this.raceSlideOffsets[this.raceIndex];
                    break;
                }
                case eCreateCharState.selectChar:
                {
                    color = GUI.color;
                    color.a = 1f;
                    GUI.color = color;
                    this.slidePosition = this.raceSlideOffsets[this.raceIndex];
                    // A blocked race shows its shadow and info but no create button. The arrows
                    // below still work, so the player can move on.
                    if (!this.raceAvailable)
                    {
                        GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex], 163f, (float) this.raceTextureWidth, 714f), this.raceShadow);
                        GUI.DrawTexture(new Rect(0.5f * this.screenWidth, 300f, 512f, 512f), this.raceInfo);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex], 163f, (float) this.raceTextureWidth, 714f), this.raceTexture);
                        GUI.DrawTexture(new Rect(0.5f * this.screenWidth, 300f, 512f, 512f), this.raceInfo);
                        // The create button places the race's preview model, clears the name and
                        // skin choices, and moves to selectedChar.
                        if (GUI.Button(new Rect((0.5f * this.screenWidth) + 115f, 540f, 200f, 77f), string.Empty, this.createButtonStyle))
                        {
                            if (this.ringSound)
                            {
                                base.audio.PlayOneShot(this.ringSound);
                            }
                            this.newCharName = "Character Name";
                            this.skinColor = 100;
                            this.raceShadow = this.raceShadows[this.raceIndex];
                            if (this.previewChar)
                            {
                                UnityEngine.Object.Destroy(this.previewChar);
                            }
                            // The preview stands 100 units below the altar, raised by 0.1 × the
                            // race's height step. It faces a yaw of 320 plus altarAngle.
                            this.previewChar = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(RuntimeServices.op_Addition("GameAssets/Characters/Lobby/viewChar/", this.raceNames[this.raceIndex]), typeof(GameObject)), new Vector3(this.altarPosition.x, (this.altarPosition.y - 100f) + (((float) 0.1f) * this.raceHeightOffsets[this.raceIndex]), this.altarPosition.z), Quaternion.Euler(270f, (320f + this.altarAngle), 0f));
                            if (this.raceNames[this.raceIndex] == "Whale")
                            {
                                this.previewChar.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                            }
                            this.previewChar.SendMessage("EquipAll");
                            if (this.raceNames[this.raceIndex] == "Bison")
                            {
                                BisonEquipment component = (BisonEquipment) this.previewChar.GetComponent(typeof(BisonEquipment));
                                if (component != null)
                                {
                                    component.scaleWeapon(((float) 1f));
                                }
                            }
                            if (this.raceNames[this.raceIndex] == "Whale")
                            {
                                WhaleEquipment whaleEquipment = (WhaleEquipment) this.previewChar.GetComponent(typeof(WhaleEquipment));
                                if (whaleEquipment != null)
                                {
                                    whaleEquipment.scaleWeapon(((float) 1f));
                                }
                            }
                            // The preview and its children are passed to ObjectUtility.setLayer
                            // with layer 2.
                            ObjectUtility.setLayer(this.previewChar, 2);
                            this.createCharState = eCreateCharState.selectedChar;
                            this.createStateTime = Time.time;
                        }
                    }
                    // Both arrows call NextCreateChar. The left arrow steps back and the right one
                    // steps forward.
                    if (GUI.Button(new Rect((0.5f * this.screenWidth) - 600f, 450f, 114f, 102f), string.Empty, this.arrowLeftStyle))
                    {
                        this.NextCreateChar(false);
                    }
                    if (GUI.Button(new Rect((0.5f * this.screenWidth) + 500f, 450f, 114f, 102f), string.Empty, this.arrowRightStyle))
                    {
                        this.NextCreateChar(true);
                    }
                    break;
                }
                case eCreateCharState.nextChar:
                {
                    color = GUI.color;
                    color.a = 1f;
                    GUI.color = color;
                    // The target is moved a full loop (4144) when the direct path would run the
                    // wrong way. Example: going forward from index 11 (4046) to 12 (78),
                    // slidePosition 4046 > 78, so the target becomes 4222. Once the position
                    // passes 4144 it wraps to a small value, and the next pass targets 78
                    // directly.
                    int target = this.raceSlideOffsets[this.raceIndex];
                    if (!this.slideForward && (this.slidePosition < target))
                    {
                        target -= 0x1030;
                    }
                    if (this.slideForward && (this.slidePosition > target))
                    {
                        target += 0x1030;
                    }
                    // The new race picture fades in over 0.5 s while it rides with the strip. Its
                    // offset (slidePosition - target) shrinks to 0 as the slide settles.
                    float fadeIn = Mathf.Clamp01(((float) 2f) * (Time.time - this.createStateTime));
                    color = GUI.color;
                    color.a = fadeIn;
                    GUI.color = color;
                    if (this.raceAvailable)
                    {
                        GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex] + (this.slidePosition - target), 163f, (float) this.raceTextureWidth, 714f), this.raceTexture);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex] + (this.slidePosition - target), 163f, (float) this.raceTextureWidth, 714f), this.raceShadow);
                    }
                    // The info panel uses the same remaining distance vertically, so it drops into
                    // place as the strip arrives.
                    GUI.DrawTexture(new Rect(0.5f * this.screenWidth, 300f - (this.slidePosition - target), 512f, 512f), this.raceInfo);
                    color = GUI.color;
                    color.a = 1f;
                    GUI.color = color;
                    // The arrows stay live during a slide. Pressing one restarts the slide toward
                    // the newly chosen race from the current position.
                    if (GUI.Button(new Rect((0.5f * this.screenWidth) - 600f, 450f, 114f, 102f), string.Empty, this.arrowLeftStyle))
                    {
                        this.NextCreateChar(false);
                    }
                    if (GUI.Button(new Rect((0.5f * this.screenWidth) + 500f, 450f, 114f, 102f), string.Empty, this.arrowRightStyle))
                    {
                        this.NextCreateChar(true);
                    }
                    // The slide counts as finished within 1 unit of the target, which avoids
                    // waiting for SmoothDamp's slow tail.
                    if (Mathf.Abs((float) (this.slidePosition - target)) <= 1f)
                    {
                        this.createCharState = eCreateCharState.selectChar;
                    }
                    else
                    {
                        this.slidePosition = Mathf.SmoothDamp(this.slidePosition, (float) target, ref this.slideVelocity, 0.6f);
                        // Wrapping keeps slidePosition inside one loop of the strip, matching the
                        // wrapped targets chosen above.
                        if (this.slidePosition > 0x1030)
                        {
                            this.slidePosition -= 0x1030;
                        }
                        if (this.slidePosition < 0f)
                        {
                            this.slidePosition += 0x1030;
                        }
                    }
                    break;
                }
                case eCreateCharState.selectedChar:
                {
                    color = GUI.color;
                    color.a = 1f;
                    GUI.color = color;
                    // The strip slides 130 units further to make room for the stat window, over
                    // about 0.5 s of SmoothDamp.
                    int statTarget = this.raceSlideOffsets[this.raceIndex] + 130;
                    this.slidePosition = Mathf.SmoothDamp(this.slidePosition, (float) statTarget, ref this.slideVelocity, 0.5f);
                    if (this.raceShadow)
                    {
                        // The shadow moves by (offset - slidePosition) and the picture by twice
                        // that, so the picture slides away faster than its shadow. At the 130-unit
                        // target the shadow has moved 130 and the picture 260.
                        GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex] + (this.raceSlideOffsets[this.raceIndex] - this.slidePosition), 163f, (float) this.raceTextureWidth, 714f), this.raceShadow);
                    }
                    if (this.raceTexture)
                    {
                        GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex] + (2f * (this.raceSlideOffsets[this.raceIndex] - this.slidePosition)), 163f, (float) this.raceTextureWidth, 714f), this.raceTexture);
                    }
                    // The stat window fades in over 0.5 s. The roll starts once the slide is
                    // within 1 unit of its target.
                    float windowAlpha = Mathf.Clamp01(((float) 2f) * (Time.time - this.createStateTime));
                    color = GUI.color;
                    color.a = windowAlpha;
                    GUI.color = color;
                    GUI.DrawTexture(new Rect((0.5f * this.screenWidth) - 200f, 200f, 795f, 481f), this.statWindow);
                    color = GUI.color;
                    color.a = 1f;
                    GUI.color = color;
                    if (Mathf.Abs((float) (this.slidePosition - statTarget)) <= 1f)
                    {
                        this.createCharState = eCreateCharState.randomStat;
                        this.createStateTime = Time.time;
                        this.shuffleStartTime = Time.time;
                        this.nextShuffleTime = Time.time;
                        // The first stat roll is made here, and the graph is rebuilt at a scale of
                        // 7 units per stat point.
                        this.newStats = CharacterData.getNewRandomStat(this.raceNames[this.raceIndex]);
                        this.ResetStatGraph(this.newStats, 7);
                    }
                    break;
                }
                case eCreateCharState.randomStat:
                {
                    color = GUI.color;
                    color.a = 1f;
                    GUI.color = color;
                    // In this state the strip is held at the stat position, so the shadow and
                    // picture stay at their shifted places.
                    this.slidePosition = this.raceSlideOffsets[this.raceIndex] + 130;
                    if (this.raceShadow)
                    {
                        GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex] + (this.raceSlideOffsets[this.raceIndex] - this.slidePosition), 163f, (float) this.raceTextureWidth, 714f), this.raceShadow);
                    }
                    GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex] + (2f * (this.raceSlideOffsets[this.raceIndex] - this.slidePosition)), 163f, (float) this.raceTextureWidth, 714f), this.raceTexture);
                    // Controls inside the group use coordinates relative to the stat window's
                    // top-left corner.
                    GUI.BeginGroup(new Rect((0.5f * this.screenWidth) - 200f, 200f, 795f, 481f));
                    GUI.DrawTexture(new Rect(0f, 0f, 795f, 481f), this.statWindow);
                    // The text field keeps at most 15 characters.
                    this.newCharName = GUI.TextField(new Rect(120f, 42f, 200f, 32f), this.newCharName, 15);
                    // The skin and face controls become usable 3 s after this step starts. Before
                    // that, the three color swatches are drawn inert.
                    if ((Time.time - this.createStateTime) > 3f)
                    {
                        // The chosen color is drawn as its highlighted image instead of a button,
                        // so it cannot be chosen again. Choosing another color keeps the face
                        // part: 205 becomes 105 with button 1.
                        if (Math.div(this.skinColor, 100f) == 1)
                        {
                            GUI.DrawTexture(new Rect(120f, 80f, 36f, 36f), (Texture) this.colorButton1Style.hover.background);
                        }
                        else if (GUI.Button(new Rect(120f, 80f, 36f, 36f), string.Empty, this.colorButton1Style))
                        {
                            this.skinColor = 100 + (this.skinColor % 100);
                            this.previewChar.SendMessage("SetSkinColor", this.skinColor);
                        }
                        if (Math.div(this.skinColor, 100f) == 2)
                        {
                            GUI.DrawTexture(new Rect(160f, 80f, 36f, 36f), (Texture) this.colorButton2Style.hover.background);
                        }
                        else if (GUI.Button(new Rect(160f, 80f, 36f, 36f), string.Empty, this.colorButton2Style))
                        {
                            this.skinColor = 200 + (this.skinColor % 100);
                            this.previewChar.SendMessage("SetSkinColor", this.skinColor);
                        }
                        if (Math.div(this.skinColor, 100f) == 3)
                        {
                            GUI.DrawTexture(new Rect(200f, 80f, 36f, 36f), (Texture) this.colorButton3Style.hover.background);
                        }
                        else if (GUI.Button(new Rect(200f, 80f, 36f, 36f), string.Empty, this.colorButton3Style))
                        {
                            this.skinColor = 300 + (this.skinColor % 100);
                            this.previewChar.SendMessage("SetSkinColor", this.skinColor);
                        }
                        if (GUI.Button(new Rect(296f, 84f, 79f, 26f), string.Empty, this.faceButtonStyle))
                        {
                            // The face button keeps the color part and picks a new face from 0..9,
                            // since Random.Range excludes 10. For example, color 2 gives 200..209.
                            this.skinColor = (Math.div(this.skinColor, 100f) * 100) + UnityEngine.Random.Range(0, 10);
                            this.previewChar.SendMessage("SetSkinColor", this.skinColor);
                        }
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(120f, 80f, 36f, 36f), (Texture) this.colorButton1Style.normal.background);
                        GUI.DrawTexture(new Rect(160f, 80f, 36f, 36f), (Texture) this.colorButton2Style.normal.background);
                        GUI.DrawTexture(new Rect(200f, 80f, 36f, 36f), (Texture) this.colorButton3Style.normal.background);
                    }
                    // For 2 s after a roll, random digits are flashed in place of the real stats,
                    // and the roll button is drawn inert in its highlighted look.
                    if ((Time.time - this.shuffleStartTime) < 2f)
                    {
                        if (this.nextShuffleTime < Time.time)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                // The integer Random.Range excludes the top, so the flashed digits
                                // run from 3 to 8.
                                this.shuffleStats[i] = UnityEngine.Random.Range(3, 9);
                            }
                            this.nextShuffleTime = Time.time + 0.03f;
                        }
                        for (int j = 0; j < 8; j++)
                        {
                            GUI.Label(new Rect(130f, (float) (140 + (j * 0x22)), 50f, 50f), string.Empty + this.shuffleStats[j], this.statNumberStyle);
                        }
                        GUI.DrawTexture(new Rect(215f, 410f, 160f, 36f), (Texture) this.randomButtonStyle.hover.background);
                    }
                    else
                    {
                        for (int k = 0; k < 8; k++)
                        {
                            GUI.Label(new Rect(130f, (float) (140 + (k * 0x22)), 50f, 50f), string.Empty + this.newStats[k], this.statNumberStyle);
                        }
                        // A new roll restarts the 2 s shuffle, replaces newStats and rebuilds the
                        // graph.
                        if (GUI.Button(new Rect(215f, 410f, 160f, 36f), string.Empty, this.randomButtonStyle))
                        {
                            this.shuffleStartTime = Time.time;
                            this.nextShuffleTime = Time.time;
                            this.newStats = CharacterData.getNewRandomStat(this.raceNames[this.raceIndex]);
                            this.ResetStatGraph(this.newStats, 7);
                            if (this.beepSound)
                            {
                                base.audio.PlayOneShot(this.beepSound);
                            }
                            if (this.scoreSound)
                            {
                                base.audio.PlayOneShot(this.scoreSound);
                            }
                        }
                    }
                    GUI.EndGroup();
                    // The graph appears only after the shuffle. It is drawn outside the group, so
                    // its origin is offset from the screen center by (97, 457).
                    if ((Time.time - this.shuffleStartTime) >= 2f)
                    {
                        this.DrawStatGraph(0x61, 0x1c9);
                    }
                    this.RenderStatButton();
                    // The preview camera's image fades in during the third second of the step,
                    // reaching full opacity at 3 s.
                    if ((Time.time - this.createStateTime) > 2f)
                    {
                        float camAlpha = Mathf.Clamp01((Time.time - this.createStateTime) - ((float) 2f));
                        color = GUI.color;
                        color.a = camAlpha;
                        GUI.color = color;
                        if (this.createCamTexture.IsCreated())
                        {
                            GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + 140f, 250f, 512f, 512f), this.createCamTexture);
                        }
                        color = GUI.color;
                        color.a = 1f;
                        GUI.color = color;
                    }
                    if ((Time.time - this.createStateTime) > 3f)
                    {
                        // isRotating is cleared every pass, so the run animation plays only while
                        // a rotate button is held. Each held pass turns the preview by 100 degrees
                        // per second.
                        this.isRotating = false;
                        if (GUI.RepeatButton(new Rect((0.5f * this.screenWidth) + 210f, 430f, 80f, 43f), string.Empty, this.rotateLeftStyle))
                        {
                            float leftAngle = this.previewChar.transform.eulerAngles.y - ((100f * Time.deltaTime));
                            Vector3 leftEuler = this.previewChar.transform.eulerAngles;
                            leftEuler.y = leftAngle;
                            this.previewChar.transform.eulerAngles = leftEuler;
                            this.isRotating = true;
                        }
                        if (GUI.RepeatButton(new Rect((0.5f * this.screenWidth) + 520f, 430f, 80f, 43f), string.Empty, this.rotateRightStyle))
                        {
                            float rightAngle = this.previewChar.transform.eulerAngles.y + ((100f * Time.deltaTime));
                            Vector3 rightEuler = this.previewChar.transform.eulerAngles;
                            rightEuler.y = rightAngle;
                            this.previewChar.transform.eulerAngles = rightEuler;
                            this.isRotating = true;
                        }
                        if (this.isRotating)
                        {
                            this.previewChar.animation.Play("run");
                        }
                        else
                        {
                            this.previewChar.animation.CrossFade("root", 0.2f);
                        }
                        if (GUI.Button(new Rect((0.5f * this.screenWidth) + 300f, 654f, 124f, 48f), string.Empty, this.okButtonStyle))
                        {
                            // The name checks run in a fixed order: placeholder or empty, then
                            // SafeName, SafeWord and Stringf. The first failure sets its message,
                            // and only a name passing all four is saved.
                            if ((this.newCharName != "Character Name") && (this.newCharName != string.Empty))
                            {
                                if (!SafeName.isSafe(this.newCharName))
                                {
                                    this.noticeEndTime = Time.time + ((float) 2f);
                                    this.noticeText = "Name contain protected name";
                                }
                                else if (!SafeWord.isSafe(this.newCharName))
                                {
                                    this.noticeEndTime = Time.time + ((float) 2f);
                                    this.noticeText = "Name contain bad word";
                                }
                                else if (!Stringf.isSafe(this.newCharName))
                                {
                                    this.noticeEndTime = Time.time + ((float) 2f);
                                    this.noticeText = "Name contain invalid char";
                                }
                                else
                                {
                                    // The step and flags are set before SaveNewChar, so the
                                    // saveChar state starts clean and waits for a new acceptance.
                                    this.createCharState = eCreateCharState.saveChar;
                                    this.createStateTime = Time.time;
                                    this.offerTutorial = false;
                                    this.newCharAccepted = false;
                                    this.SaveNewChar(this.selectedSlot, this.newCharName, this.raceNames[this.raceIndex], this.skinColor);
                                }
                            }
                            else
                            {
                                this.noticeEndTime = Time.time + ((float) 2f);
                                this.noticeText = "Please name your character";
                            }
                        }
                        // Cancel removes the preview and slides back to the picker through
                        // unselectChar.
                        if (GUI.Button(new Rect((0.5f * this.screenWidth) + 440f, 654f, 127f, 48f), string.Empty, this.cancelButtonStyle))
                        {
                            this.createCharState = eCreateCharState.unselectChar;
                            this.createStateTime = Time.time;
                            if (this.previewChar)
                            {
                                UnityEngine.Object.Destroy(this.previewChar);
                            }
                            if (this.thuckSound)
                            {
                                base.audio.PlayOneShot(this.thuckSound);
                            }
                        }
                        if (this.noticeEndTime > Time.time)
                        {
                            this.RenderNoticeBar(this.noticeText);
                        }
                    }
                    break;
                }
                case eCreateCharState.unselectChar:
                {
                    color = GUI.color;
                    color.a = 1f;
                    GUI.color = color;
                    // This reverses selectedChar. The strip slides back to the race's offset, the
                    // shadow fades out over 0.5 s, and the picture returns to its own place. The
                    // picker resumes within 1 unit of the target.
                    int backTarget = this.raceSlideOffsets[this.raceIndex];
                    this.slidePosition = Mathf.SmoothDamp(this.slidePosition, (float) backTarget, ref this.slideVelocity, 0.5f);
                    float fadeOut = Mathf.Lerp(1f, 0f, 2f * (Time.time - this.createStateTime));
                    color = GUI.color;
                    color.a = fadeOut;
                    GUI.color = color;
                    GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex] + (this.raceSlideOffsets[this.raceIndex] - this.slidePosition), 163f, (float) this.raceTextureWidth, 714f), this.raceShadow);
                    color = GUI.color;
                    color.a = 1f;
                    GUI.color = color;
                    GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex] + (2f * (backTarget - this.slidePosition)), 163f, (float) this.raceTextureWidth, 714f), this.raceTexture);
                    if (Mathf.Abs((float) (this.slidePosition - backTarget)) <= 1f)
                    {
                        this.createCharState = eCreateCharState.selectChar;
                    }
                    break;
                }
                case eCreateCharState.saveChar:
                {
                    color = GUI.color;
                    color.a = 1f;
                    GUI.color = color;
                    // The strip and picture slide back to the race's resting position while the
                    // save request is pending.
                    int saveTarget = this.raceSlideOffsets[this.raceIndex];
                    this.slidePosition = Mathf.SmoothDamp(this.slidePosition, (float) saveTarget, ref this.slideVelocity, 0.5f);
                    GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex] + (2f * (saveTarget - this.slidePosition)), 163f, (float) this.raceTextureWidth, 714f), this.raceTexture);
                    this.RenderNoticeBar("Verifying new character...");
                    // The screen closes once the verifying notice has shown for 1 s and the
                    // server's reply, handled in onCDatNet, has accepted the new character.
                    if (((Time.time - this.createStateTime) >= 1f) && this.newCharAccepted)
                    {
                        this.offerTutorial = false;
                        this.CloseCreateChar();
                    }
                    break;
                }
                case eCreateCharState.close:
                    // Lerp clamps its factor, so the alpha reaches exactly 0 after 0.5 s. The
                    // equality test below therefore fires.
                    this.createCharAlpha = Mathf.Lerp(1f, 0f, 2f * (Time.time - this.createStateTime));
                    if (this.createCharAlpha == 0f)
                    {
                        // After the fade, the screen either asks about the tutorial or hands
                        // control back to the lobby menu.
                        if (this.offerTutorial)
                        {
                            this.createCharState = eCreateCharState.viewTutorial;
                        }
                        else
                        {
                            this.lobbyState = eLobbyState.LobbyMenu;
                        }
                    }
                    else
                    {
                        float closeAlpha = this.createCharAlpha;
                        color = GUI.color;
                        color.a = closeAlpha;
                        GUI.color = color;
                        GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + this.raceTextureOffsets[this.raceIndex] + (2f * (this.raceSlideOffsets[this.raceIndex] - this.slidePosition)), 163f, (float) this.raceTextureWidth, 714f), this.raceTexture);
                        color = GUI.color;
                        color.a = 1f;
                        GUI.color = color;
                    }
                    break;

                case eCreateCharState.viewTutorial:
                    // Yes marks the slot as the current character and starts the playTutorial menu
                    // step. No returns to the menu.
                    GUI.Label(new Rect((0.5f * this.screenWidth) - 238f, 745f, 475f, 102f), this.noticeBarTexture);
                    GUI.Label(new Rect((0.5f * this.screenWidth) - 250f, 767f, 447f, 60f), "Play " + this.raceNames[this.raceIndex] + " Tutorial?", this.noticeStyle);
                    if (GUI.Button(new Rect((0.5f * this.screenWidth) - 30f, 825f, 78f, 40f), string.Empty, this.yesButtonStyle))
                    {
                        this.lobbyMenuState = eLobbyMenuState.playTutorial;
                        this.lobbyState = eLobbyState.LobbyMenu;
                        this.stateTime = Time.time;
                        CharacterData.useCharacter(this.selectedSlot);
                        if (this.beepSound)
                        {
                            base.audio.PlayOneShot(this.beepSound);
                        }
                    }
                    if (GUI.Button(new Rect((0.5f * this.screenWidth) + 65f, 825f, 79f, 40f), string.Empty, this.noButtonStyle))
                    {
                        this.lobbyState = eLobbyState.LobbyMenu;
                        if (this.cancelSound)
                        {
                            base.audio.PlayOneShot(this.cancelSound);
                        }
                    }
                    break;
            }
            // The top and bottom frame fade with the screen alpha.
            float frameAlpha = this.createCharAlpha;
            color = GUI.color;
            color.a = frameAlpha;
            GUI.color = color;
            GUI.DrawTexture(new Rect(0f, 0f, this.screenWidth, 162f), this.topBackground);
            GUI.DrawTexture(new Rect(0f, 874f, this.screenWidth, 150f), this.bottomBackground);
            GUI.DrawTexture(new Rect((0.5f * this.screenWidth) - 225f, 884f, 450f, 123f), this.bottomBar);
            // The close button is drawn and processed in every step, but it only closes the screen
            // during race selection or the stat step.
            if (GUI.Button(new Rect(0.5f * (this.screenWidth - 204f), 884f, 204f, 78f), string.Empty, this.closeButtonStyle) && ((this.createCharState == eCreateCharState.selectChar) || (this.createCharState == eCreateCharState.randomStat)))
            {
                if (this.cancelSound)
                {
                    base.audio.PlayOneShot(this.cancelSound);
                }
                this.CloseCreateChar();
            }
            color = GUI.color;
            color.a = 1f;
            GUI.color = color;
        }
    }

    /// <summary>
    /// Draws the lobby menu for the current lobbyMenuState. Each timed state compares Time.time
    /// with the stamp set on entry and moves itself on when its time is up.
    /// </summary>
    public virtual void RenderLobbyMenu()
    {
        switch (this.lobbyMenuState)
        {
            case eLobbyMenuState.start:
                // The chapter banner slides down from -300 to 0 over the first second, and then
                // the normal state holds it in place.
                GUI.DrawTexture(new Rect(0f, Mathf.SmoothStep(-300f, 0f, Time.time - this.stateTime), 640f, 150f), this.chapterTitle);
                if ((Time.time - this.stateTime) > 1f)
                {
                    this.lobbyMenuState = eLobbyMenuState.normal;
                }
                break;

            case eLobbyMenuState.normal:
                GUI.DrawTexture(new Rect(0f, 0f, 640f, 150f), this.chapterTitle);
                break;

            case eLobbyMenuState.autoRotate:
            {
                GUI.DrawTexture(new Rect(0f, 0f, 640f, 150f), this.chapterTitle);
                // The camera turns from where it started to the selected slot's yaw over 1 s.
                // SmoothStep eases the turn, and LerpAngle takes the shorter way around.
                float targetAngle = this.slotAngles[this.selectedSlot - 1] + this.altarAngle;
                float angle = Mathf.LerpAngle(this.rotateStartAngle, targetAngle, Mathf.SmoothStep(0.01f, 0.99f, Time.time - this.rotateStartTime));
                // RotateAround is given the difference between the wanted and the current yaw. The
                // camera therefore lands on the interpolated angle each pass instead of adding
                // turns.
                base.transform.RotateAround(this.altarPosition, Vector3.up, angle - base.transform.rotation.eulerAngles.y);
                if (CharacterData.current.Type != "none")
                {
                    // For a filled slot, the stat bar rises from 400 units below its place to its
                    // place during the turn.
                    this.RenderStatBar((int) Mathf.SmoothStep(400f, 0f, Time.time - this.rotateStartTime));
                }
                if ((Time.time - this.rotateStartTime) >= 1f)
                {
                    this.lobbyMenuState = eLobbyMenuState.selectCharacter;
                }
                break;
            }
            case eLobbyMenuState.selectCharacter:
                GUI.DrawTexture(new Rect(0f, 0f, 640f, 150f), this.chapterTitle);
                // A filled slot offers play and delete. An empty slot, whose Type is "none",
                // offers creation.
                if (CharacterData.current.Type != "none")
                {
                    eHoverButtonState selectState = HoverButton.newButton(this.selectCharButton, new Rect((0.5f * this.screenWidth) - 100f, 500f, 200f, 400f), 0f);
                    switch (selectState)
                    {
                        case eHoverButtonState.hover:
                            GUI.Label(new Rect((0.5f * this.screenWidth) - 202f, 700f, 404f, 86f), this.selectCharTexture);
                            break;

                        case eHoverButtonState.press:
                            // The selected slot's model plays its bow once before the town join.
                            if (this.selectedSlot == 1)
                            {
                                this.lobbyChar1.animation.CrossFade("bow");
                                this.lobbyChar1.animation.wrapMode = WrapMode.Once;
                            }
                            if (this.selectedSlot == 2)
                            {
                                this.lobbyChar2.animation.CrossFade("bow");
                                this.lobbyChar2.animation.wrapMode = WrapMode.Once;
                            }
                            if (this.selectedSlot == 3)
                            {
                                this.lobbyChar3.animation.CrossFade("bow");
                                this.lobbyChar3.animation.wrapMode = WrapMode.Once;
                            }
                            // The greeting voice plays unless the "pvoice" preference is 0. A
                            // missing clip is skipped.
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            {
                                AudioClip clip = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/" + CharacterData.current.Type + "/Voices/hi", typeof(AudioClip));
                                if (clip)
                                {
                                    base.audio.PlayOneShot(clip, 0.6f);
                                }
                            }
                            // The slot becomes the current character, and the joinTown state
                            // starts its 2 s exit from this stamp.
                            CharacterData.useCharacter(this.selectedSlot);
                            this.lobbyMenuState = eLobbyMenuState.joinTown;
                            if (this.beepSound)
                            {
                                base.audio.PlayOneShot(this.beepSound);
                            }
                            this.stateTime = Time.time;
                            break;
                    }
                    this.RenderStatBar(0);
                    eHoverButtonState deleteState = HoverButton.newButton(this.deleteCharButton, new Rect((0.5f * this.screenWidth) - 240f, 950f, 100f, 32f), 0f);
                    if (deleteState == eHoverButtonState.hover)
                    {
                        GUI.Label(new Rect((0.5f * this.screenWidth) - 240f, 950f, 100f, 32f), this.deleteCharHoverTexture);
                    }
                    else if (deleteState == eHoverButtonState.press)
                    {
                        // The model plays its cry animation in a loop while the delete
                        // confirmation is shown.
                        GameObject cryingChar = this.getLobbyChar(this.selectedSlot);
                        cryingChar.animation.CrossFade("cry");
                        cryingChar.animation.wrapMode = WrapMode.Loop;
                        this.lobbyMenuState = eLobbyMenuState.deleteCharacter;
                        if (this.toggleSound)
                        {
                            base.audio.PlayOneShot(this.toggleSound);
                        }
                    }
                    else
                    {
                        GUI.Label(new Rect((0.5f * this.screenWidth) - 240f, 950f, 100f, 32f), this.deleteCharTexture);
                    }
                }
                else
                {
                    eHoverButtonState createState = HoverButton.newButton(this.createCharButton, new Rect((0.5f * this.screenWidth) - 100f, 500f, 200f, 400f), 0f);
                    if (createState == eHoverButtonState.hover)
                    {
                        GUI.Label(new Rect((0.5f * this.screenWidth) - 200f, 700f, 406f, 107f), this.createCharHoverTexture);
                    }
                    else if (createState == eHoverButtonState.press)
                    {
                        if (this.ringSound)
                        {
                            base.audio.PlayOneShot(this.ringSound);
                        }
                        // Creation opens through a coroutine that resets the creation state, then
                        // switches lobbyState one frame later.
                        base.StartCoroutine_Auto(this.OpenCreateChar());
                    }
                    else
                    {
                        GUI.Label(new Rect((0.5f * this.screenWidth) - 200f, 700f, 406f, 107f), this.createCharTexture);
                    }
                }
                break;

            case eLobbyMenuState.deleteCharacter:
                GUI.DrawTexture(new Rect(0f, 0f, 640f, 150f), this.chapterTitle);
                GUI.Label(new Rect((0.5f * this.screenWidth) - 238f, 325f, 475f, 102f), this.noticeBarTexture);
                GUI.Label(new Rect((0.5f * this.screenWidth) - 250f, 347f, 450f, 60f), Language.getMessage("LobbyGui", 0x65), this.noticeStyle);
                this.RenderStatBar(0);
                if (GUI.Button(new Rect((0.5f * this.screenWidth) - 30f, 392f, 78f, 40f), string.Empty, this.yesButtonStyle))
                {
                    Hashtable parameters = new Hashtable();
                    // The delete request identifies the character as UID × 10 + slot. For example,
                    // UID 1234 and slot 2 give 12342.
                    parameters.Add((byte) 0x47, (PlayerData.UID * 10) + this.selectedSlot);
                    if (this.peer != null)
                    {
                        this.peer.OpCustom(0x1a, parameters, true);
                    }
                    // The slot is cleared and shown as empty right away, without waiting for any
                    // reply.
                    CharacterData.resetData(this.selectedSlot);
                    this.createLobbyChar(this.selectedSlot);
                    this.menuTime = Time.time;
                    this.lobbyMenuState = eLobbyMenuState.verifyDelete;
                    base.audio.PlayOneShot(this.clickSound);
                }
                if (GUI.Button(new Rect((0.5f * this.screenWidth) + 65f, 392f, 79f, 40f), string.Empty, this.noButtonStyle))
                {
                    // No puts the model back into its idle loop and returns to slot selection.
                    GameObject restoredChar = this.getLobbyChar(this.selectedSlot);
                    restoredChar.animation.CrossFade("root");
                    restoredChar.animation.wrapMode = WrapMode.Loop;
                    this.menuTime = Time.time;
                    this.lobbyMenuState = eLobbyMenuState.selectCharacter;
                    base.audio.PlayOneShot(this.clickSound);
                }
                break;

            case eLobbyMenuState.verifyDelete:
                GUI.DrawTexture(new Rect(0f, 0f, 640f, 150f), this.chapterTitle);
                GUI.Label(new Rect((0.5f * this.screenWidth) - 238f, 325f, 475f, 102f), this.noticeBarTexture);
                GUI.Label(new Rect((0.5f * this.screenWidth) - 250f, 350f, 450f, 60f), Language.getMessage("LobbyGui", 0x66), this.noticeStyle);
                // This state draws its message for a single pass and then returns to slot
                // selection.
                this.lobbyMenuState = eLobbyMenuState.selectCharacter;
                break;

            case eLobbyMenuState.joinTown:
                // After 1 s the banner slides up and the stat bar slides down. The screen fade-out
                // starts at the same time, and JoinTown is called at 2 s.
                GUI.DrawTexture(new Rect(0f, Mathf.SmoothStep(0f, -150f, (Time.time - this.stateTime) - 1f), 640f, 150f), this.chapterTitle);
                this.RenderStatBar((int) Mathf.SmoothStep(0f, 400f, (Time.time - this.stateTime) - 1f));
                if ((Time.time - this.stateTime) > 1f)
                {
                    ((LoadingGui) Camera.main.GetComponent(typeof(LoadingGui))).fadeOut();
                }
                if ((Time.time - this.stateTime) > 2f)
                {
                    this.JoinTown();
                }
                break;

            case eLobbyMenuState.playTutorial:
                // The elapsed-time test is true on every pass after entry. The bow and the
                // fade-out are requested on each pass until StartTutorial runs after 1 s and
                // changes lobbyState.
                if ((Time.time - this.stateTime) > 0f)
                {
                    if (this.selectedSlot == 1)
                    {
                        this.lobbyChar1.animation.CrossFade("bow");
                        this.lobbyChar1.animation.wrapMode = WrapMode.Once;
                    }
                    if (this.selectedSlot == 2)
                    {
                        this.lobbyChar2.animation.CrossFade("bow");
                        this.lobbyChar2.animation.wrapMode = WrapMode.Once;
                    }
                    if (this.selectedSlot == 3)
                    {
                        this.lobbyChar3.animation.CrossFade("bow");
                        this.lobbyChar3.animation.wrapMode = WrapMode.Once;
                    }
                    ((LoadingGui) Camera.main.GetComponent(typeof(LoadingGui))).fadeOut();
                }
                if ((Time.time - this.stateTime) > 1f)
                {
                    this.StartTutorial();
                }
                break;
        }
    }

    /// <summary>
    /// Draws a notice bar with a message at a fixed place near the middle of the screen.
    /// </summary>
    public virtual void RenderNoticeBar(string s)
    {
        GUI.Label(new Rect((0.5f * this.screenWidth) - 238f, 525f, 475f, 102f), this.noticeBarTexture);
        GUI.Label(new Rect((0.5f * this.screenWidth) - 250f, 550f, 450f, 60f), s, this.noticeStyle);
    }

    /// <summary>
    /// Draws the current character's name, level and stats in a bar near the bottom of the screen.
    /// offset pushes the bar down so callers can slide it in and out.
    /// </summary>
    public virtual void RenderStatBar(int offset)
    {
        GUI.BeginGroup(new Rect((0.5f * this.screenWidth) - 500f, (float) (800 + offset), 1000f, 200f));
        GUI.Label(new Rect(60f, 0f, 885f, 190f), this.statBarTexture);
        // The shared title style is recolored before each label: name, then level, then the two
        // derived numbers.
        this.statBarTitleStyle.normal.textColor = new Color(0.06f, 0.23f, 0.43f, 1f);
        GUI.Label(new Rect(255f, 42f, 330f, 64f), string.Empty + CharacterData.current.Name, this.statBarTitleStyle);
        this.statBarTitleStyle.normal.textColor = new Color(0.6f, 0.15f, 0.15f, 1f);
        GUI.Label(new Rect(430f, 56f, 100f, 30f), "lv." + CharacterData.current.lv, this.statBarTitleStyle);
        this.statBarTitleStyle.normal.textColor = new Color(0.06f, 0.43f, 0.11f, 1f);
        // These two labels show stat 3 × 10 and stat 4 × 3. For example, a stat 3 of 12 shows 120.
        GUI.Label(new Rect(550f, 56f, 60f, 30f), string.Empty + (CharacterData.current.getStat(3) * 10), this.statBarTitleStyle);
        GUI.Label(new Rect(660f, 56f, 60f, 30f), string.Empty + (CharacterData.current.getStat(4) * 3), this.statBarTitleStyle);
        for (int i = 0; i < 8; i++)
        {
            // The eight stats are laid out in two rows: x = 348 + 110 × Math.div(i, 2) and y = 89
            // + 26 × Math.mod(i, 2).
            GUI.Label(new Rect((float) (0x15c + (110 * Math.div((float) i, 2f))), (float) (0x59 + (0x1a * Math.mod((float) i, 2f))), 40f, 20f), string.Empty + CharacterData.current.getStat(i), this.statBarValueStyle);
        }
        // The slot arrows work only during slot selection, so a slide or confirmation cannot be
        // interrupted.
        if (this.lobbyMenuState == eLobbyMenuState.selectCharacter)
        {
            if (GUI.Button(new Rect(57f, 28f, 212f, 144f), string.Empty, this.statBarLeftStyle))
            {
                // Left goes 1 to 3, 2 to 1 and 3 to 2. Right goes 1 to 2, 2 to 3 and 3 to 1.
                // Before any selection (slot 0), left picks 2 and right picks 1.
                this.selectChar(((this.selectedSlot + 1) % 3) + 1);
            }
            if (GUI.Button(new Rect(702f, 28f, 212f, 144f), string.Empty, this.statBarRightStyle))
            {
                this.selectChar((this.selectedSlot % 3) + 1);
            }
        }
        GUI.EndGroup();
    }

    /// <summary>
    /// Lays out eight hover areas, one per stat row. Hovering an area shows the tooltip for that
    /// stat.
    /// </summary>
    public virtual void RenderStatButton()
    {
        Rect position = new Rect((0.5f * (this.screenWidth - 304f)), 319f, 100f, 32f);
        for (int i = 0; i < 8; i++)
        {
            // The step comes before drawing, so the first button sits at y = 353 and each next one
            // 34 units lower.
            position.y += 34f;
            switch (HoverButton.newButton(this.statButtons[i], position, 0.2f))
            {
                case eHoverButtonState.hover:
                {
                    GUI.Label(new Rect((0.5f * this.screenWidth) - 380f, position.y - 22f, 240f, 150f), this.toolTipTexture);
                    // Tooltip texts are looked up as message ids 201 + i, one per stat.
                    string s = Language.getMessage("LobbyGui", 0xc9 + i);
                    GUI.Label(new Rect((0.5f * this.screenWidth) - 356f, position.y, 180f, 400f), s, this.toolTipStyle);
                    break;
                }
                default:
                    GUI.Label(position, this.statButtonTexture);
                    break;
            }
        }
    }

    /// <summary>
    /// Moves the menu to slot n and starts the camera turn. It does nothing outside the lobby menu,
    /// during a delete confirmation, or when n is already selected.
    /// </summary>
    public virtual void selectChar(int n)
    {
        if (this.lobbyState == eLobbyState.LobbyMenu)
        {
            if (this.lobbyMenuState != eLobbyMenuState.deleteCharacter)
            {
                if (this.selectedSlot != n)
                {
                    this.selectedSlot = n;
                    this.menuTime = Time.time;
                    this.rotateStartTime = Time.time;
                    // The camera's current yaw is saved as the start of the one-second turn run by
                    // the autoRotate state.
                    this.rotateStartAngle = base.transform.rotation.eulerAngles.y;
                    CharacterData.useCharacter(n);
                    this.lobbyMenuState = eLobbyMenuState.autoRotate;
                    if (this.tickSound)
                    {
                        base.audio.PlayOneShot(this.tickSound, ((float) 1f));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the slot's local data with the new character and sends it to the server. onCDatNet
    /// later handles the reply.
    /// </summary>
    public virtual void SaveNewChar(int slot, string nName, string nRace, int nSkin)
    {
        Debug.Log(string.Concat(new object[] { "Saving new Character :", slot, " Name =", nName, ", Race = ", nRace, ", Skin = ", nSkin }));
        CharacterDataClass cDat = null;
        // A slot other than the selected one is only logged. The save still proceeds with the slot
        // passed in.
        if (slot != this.selectedSlot)
        {
            Debug.Log("NewChar Error : slot=" + slot);
        }
        if (slot == 1)
        {
            cDat = CharacterData.cDat1;
        }
        else if (slot == 2)
        {
            cDat = CharacterData.cDat2;
        }
        else if (slot == 3)
        {
            cDat = CharacterData.cDat3;
        }
        // Starting equipment is written into entries 0, 1 and 3. Entry 0 is the weapon name built
        // from the race's code.
        cDat.equipment[0].name = "w_" + NetworkUtility.EncodeRace(nRace) + "1";
        cDat.equipment[1].name = "a_all1";
        cDat.equipment[3].name = "b_all1";
        // The eight rolled stats are joined with "%". Stats 5, 4, 6, 3, 8, 7, 5, 4 give
        // "5%4%6%3%8%7%5%4".
        string s = this.newStats[0] + "%" + this.newStats[1] + "%" + this.newStats[2] + "%" + this.newStats[3] + "%" + this.newStats[4] + "%" + this.newStats[5] + "%" + this.newStats[6] + "%" + this.newStats[7];
        Debug.Log("bst = " + s);
        // Zr_readData receives the slot, name, race and skin, plus 1 and a run of -1 values. The
        // stat string goes in after them.
        cDat.Zr_readData(slot, nName, nRace, nSkin, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1f, -1f, s, null, null, null, null);
        cDat.bStat = s;
        cDat.bonus = "0%0%0%0%0%0%0%0";
        cDat.updateData();
        this.onNewChar(new Hashtable { 
            { 
                0x47,
                slot
            }
         });
        // The request carries the slot (70), name (0x48), race code (0x49), skin (0x4a) and stat
        // string (0x73).
        Hashtable parameters = new Hashtable();
        parameters.Add((byte) 70, slot);
        parameters.Add((byte) 0x48, nName);
        parameters.Add((byte) 0x49, NetworkUtility.EncodeRace(nRace));
        parameters.Add((byte) 0x4a, nSkin);
        parameters.Add((byte) 0x73, s);
        PhotonClient.Connection.OpCustom(0x19, parameters, true);
    }

    /// <summary>
    /// Sets up a private tutorial game for the player alone and sends the join request. lobbyState
    /// becomes Leave so the menu stops drawing.
    /// </summary>
    public virtual void StartTutorial()
    {
        Hashtable parameters = new Hashtable();
        this.lobbyState = eLobbyState.Leave;
        this.stateTime = Time.time;
        // The tutorial game id is the negative of the player's UID, so a UID of 1234 gives game id
        // -1234. The same value goes out as parameter 4, and game code 100 as parameter 5.
        Game.mNextGameId = -1 * PlayerData.UID;
        Game.mNextGameCode = 100;
        Game.mNextGamePlayer = new int[] { PlayerData.UID };
        Debug.Log(RuntimeServices.op_Addition("Joining Game : ", (int) Game.mNextGameId));
        parameters.Add((byte) 4, -1 * PlayerData.UID);
        parameters.Add((byte) 5, PhotonClient.cInt16(100));
        this.peer.OpCustom(0x33, parameters, true);
    }

    /// <summary>
    /// Runs after Awake. It sends the initial lobby request, resets the current game fields, keeps
    /// the connection, and loads any slot data not already held.
    /// </summary>
    public virtual void Start()
    {
        PhotonClient.Connection.OpCustom(0x18, new Hashtable(), true);
        ((LoadingGui) Camera.main.GetComponent(typeof(LoadingGui))).fadeIn();
        Game.mGameId = 0;
        Game.mGameCode = 0;
        Game.mGameType = 1;
        // The connection is kept here, so the menu's requests need Start to have run first.
        this.peer = PhotonClient.Connection;
        this.lobbyState = eLobbyState.Connected;
        this.stateTime = Time.time;
        // On first entry, a slot whose CID is -1 is reset and loaded from storage. Any other slot
        // goes straight to onCDat.
        if (!Game.IsReturnToLobby)
        {
            if (CharacterData.cDat1.CID == -1)
            {
                Debug.Log("reset Data: 1");
                CharacterData.resetData(1);
                Debug.Log("LoadcDat : 1");
                this.LoadcDat(1);
            }
            else
            {
                this.onCDat(1);
            }
            if (CharacterData.cDat2.CID == -1)
            {
                Debug.Log("reset Data : 2");
                CharacterData.resetData(2);
                Debug.Log("LoadcDat : 2");
                this.LoadcDat(2);
            }
            else
            {
                this.onCDat(2);
            }
            if (CharacterData.cDat3.CID == -1)
            {
                Debug.Log("reset Data : 3");
                CharacterData.resetData(3);
                Debug.Log("LoadcDat : 3");
                this.LoadcDat(3);
            }
            else
            {
                this.onCDat(3);
            }
        }
        else
        {
            // When returning to the lobby, the slot data already held is reused. onCDat then only
            // rebuilds models and, for these calls, opens the menu.
            this.onCDat(1);
            this.onCDat(2);
            this.onCDat(3);
        }
        // The menu state is set whether or not the loading chain above has already set it.
        this.lobbyState = eLobbyState.LobbyMenu;
    }

    /// <summary>
    /// Opens the creation screen. It resets all creation state to start on the first race and
    /// checks that race's availability. After one frame it switches lobbyState so OnGUI draws the
    /// screen.
    /// </summary>
    public virtual IEnumerator OpenCreateChar()
    {
        if (!this.createCharInitialized)
        {
            this.InitCreateChar();
        }
        this.newCharName = "Character Name";
        this.skinColor = 100;
        this.createCharState = eCreateCharState.start;
        this.createStateTime = 0f;
        this.raceIndex = 1;
        this.slidePosition = 0f;
        this.createCharAlpha = 0f;
        this.slideForward = true;
        this.raceAvailable = true;
        this.shuffleStartTime = 0f;
        this.nextShuffleTime = 0f;
        this.slideVelocity = 0f;
        this.slideShift = 0;
        this.raceTexture = this.raceTextures[this.raceIndex];
        this.raceTextureWidth = this.raceTextureWidths[this.raceIndex];
        this.raceShadow = this.raceShadows[this.raceIndex];
        this.raceInfo = this.raceInfos[this.raceIndex];
        // Same availability rule as NextCreateChar: the first race is blocked if any slot already
        // holds it.
        if (CharacterData.cDat1.Type == this.raceNames[this.raceIndex])
        {
            this.raceAvailable = false;
        }
        if (CharacterData.cDat2.Type == this.raceNames[this.raceIndex])
        {
            this.raceAvailable = false;
        }
        if (CharacterData.cDat3.Type == this.raceNames[this.raceIndex])
        {
            this.raceAvailable = false;
        }
        // lobbyState changes only on the next frame, after the menu's current pass has finished.
        yield return null;
        this.lobbyState = eLobbyState.CreateChar;
        // The music starts only if the component's audio is not already playing. Its volume is a
        // tenth of Game.music.
        if (!base.audio.isPlaying)
        {
            base.audio.volume = 0.1f * Game.music;
            base.audio.Play();
        }
    }

    /// <summary>
    /// Builds the radar graph for eight stats. Each stat gives one point, and each point is joined
    /// to the next, with the last joined back to the first.
    /// </summary>
    public virtual void ResetStatGraph(int[] nStat, int nScale)
    {
        int index = 0;
        index = 0;
        while (index < 8)
        {
            // Each point starts at distance nScale × stat along z, and Math.rotateH receives an
            // angle that drops by 45 per stat: 180, 135, ..., -135. With scale 7, a stat of 8
            // gives a distance of 56.
            this.graphPoints[index] = Math.rotateH(new Vector3(0f, 0f, (float) (nScale * nStat[index])), (180 - (index * 0x2d)));
            index++;
        }
        index = 0;
        while (index < 8)
        {
            // Each edge's length is truncated to an int. The angle is measured against the -x
            // direction, and the index (i + 1) % 8 closes the loop from point 7 to point 0.
            this.graphLengths[index] = (int) Vector3.Distance(this.graphPoints[index], this.graphPoints[(index + 1) % 8]);
            this.graphAngles[index] = (int) Vector3.Angle(new Vector3(-1f, 0f, 0f), this.graphPoints[index] - this.graphPoints[(index + 1) % 8]);
            // Vector3.Angle has no sign, so the sign is taken from which end of the edge is lower
            // on z.
            if (this.graphPoints[index].z > this.graphPoints[(index + 1) % 8].z)
            {
                this.graphAngles[index] = this.graphAngles[index] * -1;
            }
            index++;
        }
    }

    /// <summary>
    /// Draws the graph edges as thin rotated rectangles around a center offset from the screen
    /// middle by posx and posy.
    /// </summary>
    public virtual void DrawStatGraph(int posx, int posy)
    {
        // The scaled GUI matrix is saved so each edge can be rotated on its own.
        Matrix4x4 matrix = GUI.matrix;
        for (int i = 0; i < 8; i++)
        {
            // The pivot is the edge's start point. It is multiplied by guiScale because the
            // rotation works in pixels, while the rectangle below stays in the 1024-tall GUI
            // space.
            GUIUtility.RotateAroundPivot((float) this.graphAngles[i], new Vector2(((0.5f * this.screenWidth) + posx + this.graphPoints[i].x) * this.guiScale, (this.graphPoints[i].z + posy) * this.guiScale));
            // Each rectangle is 2 units thick and 2 units longer than its edge, so neighboring
            // edges overlap at the corners.
            GUI.DrawTexture(new Rect((0.5f * this.screenWidth) + posx + this.graphPoints[i].x, this.graphPoints[i].z + posy, (float) (this.graphLengths[i] + 2), 2f), this.graphLineTexture, ScaleMode.StretchToFill, true, 0f);
            // Restoring the matrix after each edge keeps the rotations from adding up.
            GUI.matrix = matrix;
        }
    }
}

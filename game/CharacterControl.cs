/*
 * Runs one game character in Unity. Awake sets up the name-label styles, the work lists and the
 * CharacterController, and the object tagged "Player" loads its stats from CharacterData.current.
 * Each LateUpdate, while the game state is Start, Normal or Hold, it clamps and regenerates
 * resources and updates statuses. It then consumes the pending damage, force and ko amounts that
 * other code writes into myDamage, myForce and myKo. For characters that are not children and
 * accept movement, it then runs the movement and network steps. OnGUI draws name, level and guild
 * labels above the character's head.
 */
using UnityEngine;
using UnityScript.Lang;
using System;
using System.Collections;
using Array = UnityScript.Lang.Array;

[Serializable]
[AddComponentMenu("MissionControl/CharacterControl")]
public partial class CharacterControl : MonoBehaviour
{
    public string Name;
    /// <summary>
    /// Compared against CharacterData.current.Type to decide whether the periodic stat check runs,
    /// and against "Panda" and "ShadowCopy" to change how sp drifts.
    /// </summary>
    public string Type;
    /// <summary>
    /// A level of 0 hides every "Name lv.N" label in OnGUI.
    /// </summary>
    public int Lv;
    public int Skin = 0;
    public eRace Race;
    public Texture mTargetAvartar;
    /// <summary>
    /// Current values. CharacterUpdate clamps hp, mp and ko to mhp, mmp and mko each frame. It caps
    /// sp at 100 rather than at msp, so sp can sit above msp and then decays back toward it.
    /// </summary>
    public int hp;
    public int sp;
    public int mp;
    public int ko;
    public int mhp;
    public int msp;
    public int mmp;
    public int mko;
    public int atk;
    public int def;
    public int agi;
    public int vit;
    public int mag;
    public int cha;
    public int tal;
    public int lck;
    public int weight;
    public float runSpeed;
    public string weapon;
    public string armor;
    public string accessory;
    public string boot;
    public string trinket;
    public string pet;
    public Array command;
    public GameObject mWep1;
    public GameObject mWep2;
    public GameObject mArm;
    public GameObject mBot;
    public GameObject mAcc;
    public GameObject mTrn;
    public GameObject mPet;
    public CharacterController mChar;
    public Transform mTransform;
    /// <summary>
    /// Ownership and role flags. isMine gates local damage, the stat check and the maim and
    /// speedBoost limits. isPlayer or isSummon selects the player-label layout in OnGUI.
    /// </summary>
    public NetworkPlayer controlledPlayer;
    public bool isPlayer;
    public bool isControlled;
    public bool isMine;
    /// <summary>
    /// Sent as the target of PhotonClient.SendEvent. Values at or above 300000 take their own path
    /// in ApplyDamage.
    /// </summary>
    public int ActorNr;
    /// <summary>
    /// The value "none" suppresses the guild header in OnGUI. readGuildData sets it from the first
    /// field of the guild string.
    /// </summary>
    public string ownerName;
    public int ownerID;
    public string ownerGuild;
    /// <summary>
    /// "standby" and "run" are the only states in which sp drifts toward msp. "dead" lets a remote
    /// character's hp stay negative.
    /// </summary>
    public string actionState;
    /// <summary>
    /// sp drift waits until 2 seconds after this time when sp is above msp, and 4 seconds after it
    /// when sp is below.
    /// </summary>
    public float actionTime = 0;
    public string myCommand;
    public Array mSkillList;
    public Array mTimeOutList;
    public Array mHateList;
    public Array mStatusList;
    public Array mImmuneList;
    public float moveSpeed = 0;
    public float verticalSpeed;
    public Vector3 vMovement;
    public Vector3 vDirection;
    public CollisionFlags CFlags;
    /// <summary>
    /// Pending damage for the next ApplyDamage. A positive value is applied and then set to -1. On
    /// the following frame -1 restores the colour and becomes 0. Values below -1 are left
    /// unchanged.
    /// </summary>
    public int myDamage;
    /// <summary>
    /// Knockback applied each frame; ApplyForce decays it and ApplyMovement may cancel it per
    /// status.
    /// </summary>
    public Vector3 myForce;
    /// <summary>
    /// Subtracted from ko and zeroed on every LateUpdate pass. Nothing here stops ko from going
    /// below zero.
    /// </summary>
    public int myKo = 0;
    public bool isAlert = false;
    public GameObject myAttackTarget;
    public Vector3 myAttackPosition;
    public Vector3 mOriginalPosition;
    public Vector3 mOriginalDirection;
    public int mOriginalLayer;
    /// <summary>
    /// Colour restored one frame after the damage tint; it defaults to a light grey.
    /// </summary>
    public Color mColor;
    public float damageMod;
    public float koMod;
    public float hateMod;
    public float forceMod;
    public float rangeMod;
    public float moveMod;
    public float hitMod;
    /// <summary>
    /// mpRegen shortens the interval between mp points in CharacterUpdate.
    /// </summary>
    public int hpRegen;
    public int mpRegen;
    /// <summary>
    /// Reception switches, all true by default. recieveTarget false hides every label.
    /// recieveMovement false skips the movement, movement update and network steps.
    /// </summary>
    public bool recieveTarget;
    public bool recieveDamage;
    public bool recieveEffectDamage;
    public bool recieveMovement;
    public bool recieveForce;
    public bool recieveStatus;
    public bool recieveHeal;
    public bool recieveHate;
    public bool recieveRevive;
    public bool recieveGravity;
    /// <summary>
    /// Child characters skip the movement, movement update and network steps in LateUpdate.
    /// </summary>
    public bool isChild;
    public GameObject mParent;
    public bool isTransform;
    public GameObject mTransformer;
    public CharacterControl mTransformChar;
    public bool isSummon;
    public GameObject mSummoner;
    public bool isSpecialForm;
    public bool isTraded = false;
    public int mLastDamage;
    public int mLastDamageID;
    public Texture2D mGuildIcon;
    public Texture2D mGuildRankIcon;
    public string mNotice;
    public bool showDisplay;
    private GUIStyle playerNameStyle;
    private GUIStyle enemyPlayerNameStyle;
    private GUIStyle characterNameStyle;
    private GUIStyle enemyCharacterNameStyle;
    private GUIStyle guildNameStyle;
    /// <summary>
    /// With displayDelayTime at its default of 0 and a positive Time.time, OnGUI draws at once.
    /// While the deadline lies ahead, each call moves it to one second past now and draws nothing.
    /// </summary>
    private bool isDisplayDelayed;
    private float displayDelayTime;
    private int reservedIntA;
    private int reservedIntB;
    private float reservedTime;
    private int hackCount;
    /// <summary>
    /// Time of the next stat comparison, spaced 3 seconds apart. InitCharacterUpdate first sets it
    /// 3 seconds after Awake.
    /// </summary>
    private float characterCheckTime;
    private float hpRegenTime;
    /// <summary>
    /// mpRegenTime is the earliest time of the next mp point. spChangeTime is the last time sp
    /// moved or was pinned to now.
    /// </summary>
    private float mpRegenTime;
    private float spChangeTime;
    private float reservedTimeA;
    private float reservedTimeB;
    private GameObject reservedObjectA;
    private GameObject reservedObjectB;
    private GameObject reservedObjectC;
    private GameObject reservedObjectD;
    private GameObject reservedObjectE;
    /// <summary>
    /// Bonuses added on top of the CharacterData base values. loadCharacterData builds the stats
    /// from them and checkCharacterData expects the same sums.
    /// </summary>
    private int bonusHp;
    private int bonusMp;
    private int bonusSp;
    private int bonusKo;
    private int bonusAtk;
    private int bonusDef;
    private int bonusAgi;
    private int bonusVit;
    private int bonusMag;
    private int bonusCha;
    private int bonusTal;
    private int bonusLck;
    private float bonusWeight;
    private float bonusRunSpeed;
    // The status pieces (CharacterControl.ApplyStatus) name the bonuses hpBonus, vitBonus, mpBonus, magBonus and weightMod.
    private int hpBonus { get { return bonusHp; } }
    private int vitBonus { get { return bonusVit; } }
    private int mpBonus { get { return bonusMp; } }
    private int magBonus { get { return bonusMag; } }
    /// <summary>
    /// Writes go straight into bonusWeight, so a change here reaches weight on the next
    /// loadCharacterData.
    /// </summary>
    private float weightMod { get { return bonusWeight; } set { bonusWeight = value; } }
    private GameObject reservedObjectF;
    private GameObject reservedObjectG;
    /// <summary>
    /// nPosition starts at the spawn position. For characters not owned locally, ApplyForce pushes
    /// it by the opposite of myForce each frame.
    /// </summary>
    public Vector3 nPosition;
    public Vector3 nDirection;
    public float nSpeed;
    public float nTime;
    public Vector3 oPosition;
    public Vector3 oDirection;
    public float oSpeed;
    public float oTime;
    /// <summary>
    /// Rotated by the character's transform and added to the label anchor; a zero vector skips the
    /// offset.
    /// </summary>
    public Vector3 displayOffset;
    public float networkUpdateTimer;
    public Vector3 chatBubbleOffset;
    private GameObject reservedObjectH;
    [NonSerialized]
    public string fName;
    [NonSerialized]
    public int netLastHp;
    [NonSerialized]
    public int netLastMhp;
    [NonSerialized]
    public int netLastStatSum;
    [NonSerialized]
    public bool zCounted;
    /// <summary>
    /// Starting values. Unity replaces the serialized fields with values saved on the component
    /// when it deserializes it. hp equals mhp here, so the first loadCharacterData keeps a full
    /// ratio.
    /// </summary>
    public CharacterControl()
    {
        Name = "none";
        Type = "none";
        hp = 100;
        sp = 10;
        mp = 10;
        ko = 10;
        mhp = 100;
        msp = 10;
        mmp = 10;
        mko = 10;
        atk = 10;
        def = 10;
        agi = 10;
        vit = 10;
        mag = 10;
        cha = 10;
        tal = 10;
        lck = 10;
        weight = 10;
        runSpeed = 5;
        weapon = "none";
        armor = "none";
        accessory = "none";
        boot = "none";
        trinket = "none";
        pet = "none";
        ownerName = "none";
        ownerGuild = "none";
        actionState = "standby";
        myCommand = "none";
        vMovement = Vector3.zero;
        vDirection = Vector3.forward;
        myForce = Vector3.zero;
        myAttackPosition = Vector3.zero;
        mOriginalPosition = Vector3.zero;
        mOriginalDirection = Vector3.zero;
        mColor = new Color(0.86f, 0.86f, 0.86f, 1);
        damageMod = 1;
        koMod = 1;
        hateMod = 1;
        forceMod = 1;
        rangeMod = 1;
        moveMod = 1;
        hitMod = 1;
        recieveTarget = true;
        recieveDamage = true;
        recieveEffectDamage = true;
        recieveMovement = true;
        recieveForce = true;
        recieveStatus = true;
        recieveHeal = true;
        recieveHate = true;
        recieveRevive = true;
        recieveGravity = true;
        mNotice = "none";
        showDisplay = true;
        isDisplayDelayed = true;
        nPosition = Vector3.zero;
        nDirection = Vector3.forward;
        oPosition = Vector3.zero;
        oDirection = Vector3.forward;
    }
    public virtual void OnGUI()
    {
        // A depth of 9 puts these labels behind GUI drawn at lower depth values.
        GUI.depth = 9;
        // Labels draw only if the character can be targeted, the "display" preference (default 1)
        // is nonzero, and none of the five hiding statuses is present.
        if (this.recieveTarget && PlayerPrefs.GetInt("display", 1) != 0 && this.getStatus("noDamage") == null && this.getStatus("invisible") == null && this.getStatus("blend") == null && this.getStatus("hide") == null && this.getStatus("swallow") == null)
        {
            if (isPlayer || isSummon)
            {
                PlayerPrefs.GetInt("pname", 1);
            }
            else
            {
                // A non-player character with both the "cname" and "gname" preferences off has
                // nothing to show.
                if (PlayerPrefs.GetInt("cname", 1) == 0 && PlayerPrefs.GetInt("gname", 1) == 0)
                {
                    return;
                }
            }
            if (isDisplayDelayed && !(Time.time > displayDelayTime))
            {
                displayDelayTime = Time.time + 1;
                isDisplayDelayed = true;
            }
            else
            {
                // The anchor is the top of the controller capsule: bounds centre plus half the
                // height.
                Vector3 pos = (mChar.bounds.center + 0.5f * mChar.height * Vector3.up);
                if (this.displayOffset != Vector3.zero)
                {
                    pos += this.mTransform.TransformDirection(this.displayOffset);
                }
                // WorldToScreenPoint puts the camera distance in z. A negative z is behind the
                // camera and a z above 24 is too far, and both skip drawing.
                pos = Camera.main.WorldToScreenPoint(pos);
                if (0f > pos.z)
                {
                    return;
                }
                if (pos.z > 24f)
                {
                    return;
                }
                if (isPlayer || isSummon)
                {
                    if (PlayerPrefs.GetInt("gname", 1) != 0 && ownerGuild != "none")
                    {
                        // GUI y runs down from the top, so the screen y is flipped. The 240 by 80
                        // area starts 100 pixels left of the anchor and ends at the anchor's
                        // height.
                        GUILayout.BeginArea(new Rect(pos.x - 100f, Mathf.FloorToInt(Screen.height - pos.y) - 80, 240f, 80f));
                        GUILayout.BeginHorizontal(new GUILayoutOption[] { });
                        GUILayout.FlexibleSpace();
                        GUILayout.BeginVertical(new GUILayoutOption[] { });
                        GUILayout.FlexibleSpace();
                        if (this.mGuildRankIcon)
                        {
                            GUILayout.Label(this.mGuildRankIcon); //guildRank icon
                        }
                        if (this.mGuildIcon)
                        {
                            GUILayout.Label(this.mGuildIcon, new GUILayoutOption[] { GUILayout.Width(32f), GUILayout.Height(32f) });
                        }
                        
                        GUILayout.FlexibleSpace();
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical(new GUILayoutOption[] { });
                        GUILayout.FlexibleSpace();
                        GUILayout.Label("[" + ownerGuild + "]", guildNameStyle, new GUILayoutOption[] { GUILayout.Height(16f) });
                        PlayerPrefs.GetInt("pname", 1);
                        // The enemy style is used when a local player exists, sits on another
                        // layer, and that layer is above 7. Otherwise the friendly style is used.
                        if (Game.mPlayer && Game.mPlayer.layer != this.gameObject.layer && Game.mPlayer.layer > 7)
                        {
                            this.enemyPlayerNameStyle.alignment = TextAnchor.MiddleLeft;
                            GUILayout.Label(fName, enemyPlayerNameStyle, new GUILayoutOption[] { GUILayout.Height(16f) });
                        }
                        else
                        {
                            this.playerNameStyle.alignment = TextAnchor.MiddleLeft;
                            GUILayout.Label(fName, playerNameStyle, new GUILayoutOption[] { GUILayout.Height(16f) });
                        }
                        if (PlayerPrefs.GetInt("cname", 1) != 0 && Lv != 0)
                        {
                            if (Game.mPlayer && Game.mPlayer.layer != this.gameObject.layer && Game.mPlayer.layer > 7)
                            {
                                this.enemyCharacterNameStyle.alignment = TextAnchor.MiddleLeft;
                                GUILayout.Label(Name + " lv." + Lv, enemyCharacterNameStyle, new GUILayoutOption[] { GUILayout.Height(16f) });
                            }
                            else
                            {
                                this.characterNameStyle.alignment = TextAnchor.MiddleLeft;
                                GUILayout.Label(Name + " lv." + Lv, characterNameStyle, new GUILayoutOption[] { GUILayout.Height(16f) });
                            }
                        }
                        GUILayout.FlexibleSpace();
                        GUILayout.EndVertical();
                        GUILayout.FlexibleSpace();
                        GUILayout.EndHorizontal();
                        GUILayout.EndArea();
                        // Returning here keeps the centred labels below from drawing a second copy
                        // of the names.
                        return;
                    }
                }
                // Centred layout, used for characters without the guild header. The name and level
                // line goes first, 40 pixels above the anchor.
                if (PlayerPrefs.GetInt("cname", 1) != 0 && Lv != 0)
                {

                    if (Game.mPlayer && Game.mPlayer.layer != this.gameObject.layer && Game.mPlayer.layer > 7)
                    {
                        this.enemyCharacterNameStyle.alignment = TextAnchor.MiddleCenter;
                        GUI.Label(new Rect(Mathf.FloorToInt(pos.x) - 100, Mathf.FloorToInt(Screen.height - pos.y) - 40, 200f, 40f), Name + " lv." + Lv, enemyCharacterNameStyle);
                    }
                    else
                    {
                        this.characterNameStyle.alignment = TextAnchor.MiddleCenter;
                        GUI.Label(new Rect(Mathf.FloorToInt(pos.x) - 100, Mathf.FloorToInt(Screen.height - pos.y) - 40, 200f, 40f), Name + " lv." + Lv, characterNameStyle);
                    }
                    // Raising pos.y moves the next rect up on screen. With a screen height of 720
                    // and pos.y of 400, the level line's top is at 280 and the player name's top
                    // is at 265.
                    pos.y = pos.y + 15;
                }
                if (isPlayer || isSummon)
                {
                    PlayerPrefs.GetInt("pname", 1);
                    if (Game.mPlayer && Game.mPlayer.layer != this.gameObject.layer && Game.mPlayer.layer > 7)
                    {
                        this.enemyPlayerNameStyle.alignment = TextAnchor.MiddleCenter;
                        GUI.Label(new Rect(Mathf.FloorToInt(pos.x) - 100, Mathf.FloorToInt(Screen.height - pos.y) - 40, 200f, 40f), fName, enemyPlayerNameStyle);
                    }
                    else
                    {
                        this.playerNameStyle.alignment = TextAnchor.MiddleCenter;
                        GUI.Label(new Rect(Mathf.FloorToInt(pos.x) - 100, Mathf.FloorToInt(Screen.height - pos.y) - 40, 200f, 40f), fName, playerNameStyle);
                    }
                }
            }
        }
    }

    public virtual void Init()
    {
        // mTransform must be set here because Awake reads it right after Init.
        this.mTransform = this.transform;
        this.command = new Array();
        this.mSkillList = new Array();
        this.mTimeOutList = new Array();
        this.mHateList = new Array();
        this.mStatusList = new Array();
        this.playerNameStyle = new GUIStyle();
        // Every style shares this one font and changes only its colour. Guild names stay
        // left-aligned, and OnGUI changes the other alignments before each use.
        this.playerNameStyle.font = Resources.Load("GameGui/Fonts/GMO24") as Font;
        this.playerNameStyle.normal.textColor = new Color(0.5f, 0.8f, 1f, 1f);
        this.playerNameStyle.alignment = TextAnchor.MiddleCenter;
        this.enemyPlayerNameStyle = new GUIStyle();
        this.enemyPlayerNameStyle.font = this.playerNameStyle.font;
        this.enemyPlayerNameStyle.normal.textColor = new Color(1f, 0.64f, 0.45f, 1f);
        this.enemyPlayerNameStyle.alignment = TextAnchor.MiddleCenter;
        this.characterNameStyle = new GUIStyle();
        this.characterNameStyle.font = this.playerNameStyle.font;
        this.characterNameStyle.normal.textColor = new Color(0.9f, 0.9f, 0.9f, 1f);
        this.characterNameStyle.alignment = TextAnchor.MiddleCenter;
        this.enemyCharacterNameStyle = new GUIStyle();
        this.enemyCharacterNameStyle.font = this.playerNameStyle.font;
        this.enemyCharacterNameStyle.normal.textColor = new Color(0.8f, 0.3f, 0.3f, 1f);
        this.enemyCharacterNameStyle.alignment = TextAnchor.MiddleCenter;
        this.guildNameStyle = new GUIStyle();
        this.guildNameStyle.font = this.playerNameStyle.font;
        this.guildNameStyle.normal.textColor = new Color(0.62f, 0.31f, 0.91f, 1f);
        this.guildNameStyle.alignment = TextAnchor.MiddleLeft;
        // Overflow lets long names spill past their rects instead of being cut off.
        this.playerNameStyle.clipping = TextClipping.Overflow;
        this.enemyPlayerNameStyle.clipping = TextClipping.Overflow;
        this.characterNameStyle.clipping = TextClipping.Overflow;
        this.enemyCharacterNameStyle.clipping = TextClipping.Overflow;
        this.guildNameStyle.clipping = TextClipping.Overflow;
    }
    public virtual void Awake()
    {
        // Init runs first because it fills mTransform, which the following lines use to record the
        // spawn position, direction and layer.
        this.Init();
        this.InitCharacterUpdate();
        mOriginalPosition = mTransform.position;
        mOriginalDirection = mTransform.forward;
        mOriginalLayer = gameObject.layer;
        mChar = (CharacterController)GetComponent(typeof(CharacterController));
        this.vDirection = Vector3.forward;
        this.nPosition = this.mTransform.position;
        // Only the object tagged "Player" takes its stats from CharacterData.current. With the
        // default hp of 100 out of 100, a vit of 12 and no bonus, it starts at 120 of 120.
        if (base.tag == "Player")
        {
            this.loadCharacterData();
        }
        // Without a CharacterController the component is disabled. Unity then stops calling
        // LateUpdate and OnGUI, both of which use mChar.
        if (mChar == null)
        {
            base.enabled = false;
        }
    }
    public virtual void LateUpdate()
    {
        if (base.tag == "Player")
        {
            // Each frame the "Player"-tagged character keeps mTransformer pointing at
            // Game.mPlayer.
            mTransformer = Game.mPlayer;
        }
        if (Game.mGameState == eGameState.Start || Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
        {
            // The order matters. Resources and statuses update first, then pending damage, force
            // and ko are consumed, and movement runs last so status limits act on this frame's
            // speed and force.
            CharacterUpdate();
            StatusUpdate();
            ApplyDamage();
            ApplyForce();
            ApplyKo();
            if (recieveMovement)
            {
                if (!isChild)
                    ApplyMovement();
                if (!isChild)
                    MovementUpdate();
                if (!isChild)
                    NetworkUpdate();
            }
        }
    }
    /// <summary>
    /// Returns the character to full resources with nothing pending. It also clears statuses,
    /// deltas and hate, for example for a respawn.
    /// </summary>
    public virtual void reset()
    {
        hp = mhp;
        ko = mko;
        sp = msp;
        mp = mmp;
        actionState = "standby";
        actionTime = 0;
        myCommand = "none";
        vMovement = Vector3.zero;
        vDirection = Vector3.forward;
        myDamage = 0;
        myForce = Vector3.zero;
        myKo = 0;
        myAttackTarget = null;
        myAttackPosition = Vector3.zero;
        this.removeAllStatus();
        this.resetDelta();
        this.resetHate();
    }

    public virtual void readGuildData(string nGuildString)
    {
        // Expected fields after splitData: the guild name, an icon code, then a rank. Missing
        // trailing fields leave the icon and rank as they were.
        if (nGuildString == "none")
            ownerGuild = "none";
        else
        {
            string[] parts = (string[])Stringf.splitData(nGuildString).ToBuiltin(typeof(string));
            if (Extensions.get_length(parts) > 0)
                ownerGuild = parts[0];
            if (Extensions.get_length(parts) > 1)
            {
                int guildIcon = Stringf.getInteger(parts[1]);
                // Codes above 100 combine two icons. For 523, the background is "a" followed by
                // Math.div(523, 100f), and the foreground is "b23".
                if(guildIcon > 100)
                {
                    Texture2D backTex = Resources.Load("GameGui/Icons/Guild/a" + Math.div(guildIcon, 100f), typeof(Texture2D)) as Texture2D;
                    Texture2D foreTex = Resources.Load("GameGui/Icons/Guild/b" + (guildIcon % 100), typeof(Texture2D)) as Texture2D;
                    if(backTex && foreTex)
                    {
                        Color[] backColors = backTex.GetPixels(0);
                        Color[] foreColors = foreTex.GetPixels(0);
                        // Background pixels with alpha above 0.5 overwrite the foreground. Both
                        // icons must be readable 32 by 32 textures, since the result fills exactly
                        // 32 by 32 pixels.
                        for(int i = 0; i < backColors.Length; i++)
                        {
                            if (backColors[i].a > 0.5f)
                                foreColors[i] = backColors[i];
                        }
                        mGuildIcon = new Texture2D(32, 32, TextureFormat.RGB24, true);
                        mGuildIcon.SetPixels(0, 0, 32, 32, foreColors, 0);
                        mGuildIcon.Apply();
                    }
                }
                else if(guildIcon == 100)
                    mGuildIcon = Resources.Load("GameGui/Icons/Guild/gm", typeof(Texture2D)) as Texture2D;
            }
            if (Extensions.get_length(parts) > 2)
            {
                int guildRank = Stringf.getInteger(parts[2]);
                // Ranks 1 to 3 load a rank icon and rank 4 clears it. Any other rank keeps the
                // current icon.
                switch (guildRank)
                {
                    case 1:
                        mGuildRankIcon = Resources.Load("GameGui/Icons/Guild/leader", typeof(Texture2D)) as Texture2D;
                        break;
                    case 2:
                        mGuildRankIcon = Resources.Load("GameGui/Icons/Guild/subleader", typeof(Texture2D)) as Texture2D;
                        break;
                    case 3:
                        mGuildRankIcon = Resources.Load("GameGui/Icons/Guild/officer", typeof(Texture2D)) as Texture2D;
                        break;
                    case 4:
                        mGuildRankIcon = null;
                        break;
                    default:
                        break;
                }
            }
        }
    }

    public virtual void loadCharacterData()
    {
        CharacterDataClass mDat = CharacterData.current;
        this.Lv = mDat.lv;
        // Each stat is the stored base value at its index (0 atk through 7 lck) plus the matching
        // bonus. checkCharacterData relies on the same sums.
        this.atk = mDat.getStat(0) + this.bonusAtk;
        this.def = mDat.getStat(1) + this.bonusDef;
        this.agi = mDat.getStat(2) + this.bonusAgi;
        this.vit = mDat.getStat(3) + this.bonusVit;
        this.mag = mDat.getStat(4) + this.bonusMag;
        this.cha = mDat.getStat(5) + this.bonusCha;
        this.tal = mDat.getStat(6) + this.bonusTal;
        this.lck = mDat.getStat(7) + this.bonusLck;
        this.weight = (int)(mDat.weight + this.bonusWeight);
        this.runSpeed = mDat.runspeed + this.bonusRunSpeed;
        this.Skin = mDat.Skin;
        // hp keeps its ratio to the old mhp before mhp is replaced. The arithmetic is integer, so
        // it truncates before Floor. With vit 15, hp 60 and mhp 100, the result is 150 * 60 / 100
        // = 90 out of 150. mhp and mmp must be nonzero here.
        this.hp = (int)Mathf.Floor((float)((this.vit * 10 + this.bonusHp) * this.hp / this.mhp));
        this.mhp = this.vit * 10 + this.bonusHp;
        this.mp = (int)Mathf.Floor((float)((this.mag * 3 + this.bonusMp) * this.mp / this.mmp));
        this.mmp = this.mag * 3 + this.bonusMp;
        // Maxima derived from stats: a def of 30 gives an mko of 20, and a tal of 25 gives an msp
        // of 15.
        this.mko = Math.div(this.def, 3f) + 10;
        this.msp = Math.div(this.tal, 5f) + 10;
        // Equipment slots 0 to 5 map in order to weapon, armor, accessory, boot, trinket and pet.
        this.weapon = mDat.equipment[0].name;
        this.armor = mDat.equipment[1].name;
        this.accessory = mDat.equipment[2].name;
        this.boot = mDat.equipment[3].name;
        this.trinket = mDat.equipment[4].name;
        this.pet = mDat.equipment[5].name;
        this.mSkillList = (Array)mDat.skill;
    }

    public virtual void saveCharacterData()
    {
        CharacterDataClass mDat = CharacterData.current;
        if (mDat != null)
        {
            // The cooldown list is rebuilt from scratch. Only timers whose cTime is still in the
            // future are kept, and expired ones are dropped.
            mDat.cooldown = new Array();
            foreach (timeOutClass temp in this.mTimeOutList)
            {
                if (!(temp.cTime <= Time.time))
                {
                    mDat.cooldown.Add(temp);
                }
            }
        }

    }

    public virtual void checkCharacterData()
    {
        CharacterDataClass mDat = CharacterData.current;
        bool stateChange = false;
        
        // Level and the eight stats must equal base plus bonus. hp, weight and run speed are not
        // compared.
        if (Lv != mDat.lv)
            stateChange = true;
        if (this.atk != mDat.getStat(0) + this.bonusAtk)
            stateChange = true;
        if (this.def != mDat.getStat(1) + this.bonusDef)
            stateChange = true;
        if (this.agi != mDat.getStat(2) + this.bonusAgi)
            stateChange = true;
        if (this.vit != mDat.getStat(3) + this.bonusVit)
            stateChange = true;
        if (this.mag != mDat.getStat(4) + this.bonusMag)
            stateChange = true;
        if (this.cha != mDat.getStat(5) + this.bonusCha)
            stateChange = true;
        if (this.tal != mDat.getStat(6) + this.bonusTal)
            stateChange = true;
        if (this.lck != mDat.getStat(7) + this.bonusLck)
            stateChange = true;
        // Any mismatch sends a notice to the main camera's newNoticeBar handler and quits the
        // application. Unity ignores Application.Quit inside the editor.
        if (stateChange)
        {
            hackCount++;
            (Camera.main as Component).SendMessage("newNoticeBar", "Hack suspected!");
            Application.Quit();
        }
    }

    public virtual void InitCharacterUpdate()
    {
        // The first stat check waits 3 seconds, and the regen timers start in the past so they can
        // fire on the first frame.
        characterCheckTime = Time.time + 3f;
        hpRegenTime = 0;
        mpRegenTime = 0;
        spChangeTime = 0;
    }
    public virtual void CharacterUpdate()
    {
        TTOModelLoader.FixRemoteSink(this);
        if (hp > mhp)
        {
            hp = mhp;
        }
        if (mp > mmp)
        {
            mp = mmp;
        }
        if (sp > 100)
        {
            sp = 100;
        }
        if (ko > mko)
        {
            ko = mko;
        }
        // A remote character that is not dead is kept at 1 hp even when its hp goes negative.
        if (!isMine && (hp < 0) && this.actionState != "dead")
        {
            hp = 1;
        }
        if (!(Time.time <= characterCheckTime))
        {
            characterCheckTime = Time.time + 3;
            if (isMine)
            {
                // Only the local "Player" object that is Game.mPlayer and matches the stored
                // character type is checked.
                if (this.gameObject.tag == "Player" && this.gameObject == Game.mPlayer && Type == CharacterData.current.Type)
                {
                    checkCharacterData();
                }
            }
        }
        if (mp < mmp)
        {
            if (!(Time.time <= mpRegenTime))
            {
                // The interval is integer division of 1024 by (mag + mpRegen + 128). A mag of 10
                // with no regen gives 1024 / 138 = 7 seconds per point, and any sum above 1024
                // gives 0, so mp rises every frame.
                mpRegenTime = Time.time + 1024 / (mag + mpRegen + 128);
                // Under "provoke" the timer still advances, but no point is gained.
                if (!this.hasStatus("provoke"))
                {
                    mp++;
                }
            }
        }
        else
        {
            // While mp is full the timer tracks now. After a drop, the first point arrives on the
            // next frame.
            mpRegenTime = Time.time;
        }
        if (sp > msp)
        {
            // Above msp, sp falls one point per 1 + 0.01 * (msp - sp) seconds, so the wait
            // shortens the further sp is above msp. With an msp of 20 and an sp of 70 the wait is
            // 0.5 seconds. This only happens 2 seconds after the last action and while standing or
            // running.
            if (!(Time.time <= spChangeTime + 1f + 0.01f * (msp - sp)))
            {
                if (!(Time.time <= actionTime + 2))
                {
                    if (actionState == "standby" || actionState == "run")
                    {
                        if (Type == "Panda")
                        {
                            // A Panda keeps its extra sp while "ashura" has a nonzero level.
                            if (getStatusLv("ashura") == 0)
                            {
                                spChangeTime = Time.time;
                                sp = Mathf.Max(sp - 1, 0);
                            }
                        }
                        else
                        {
                            if (Type == "ShadowCopy")
                            {
                                // ShadowCopy only resets the timer, so its sp never decays.
                                spChangeTime = Time.time;
                            }
                            else
                            {
                                spChangeTime = Time.time;
                                sp = Mathf.Max(sp - 1, 0);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            if (sp < msp)
            {
                // Below msp, sp rises one point per 1 + 0.1 * (sp - msp) seconds. With an msp of
                // 20, an sp of 15 waits 0.5 seconds, and 10 or more below msp rises every eligible
                // frame.
                if (!(Time.time <= spChangeTime + 1f + 0.1f * (sp - msp)))
                {
                    if (!(Time.time <= actionTime + 4))
                    {
                        if (actionState == "standby" || actionState == "run")
                        {
                            spChangeTime = Time.time;
                            // Under "provoke", or for a ShadowCopy, the timer resets without any
                            // gain.
                            if (!this.hasStatus("provoke") && Type != "ShadowCopy")
                            {
                                sp = Mathf.Min(sp + 1, 100);
                            }
                        }
                    }
                }
            }
            else
            {
                // At exactly msp the timer tracks now, so drift in either direction starts a full
                // interval later.
                spChangeTime = Time.time;
            }
        }
    }

    void ApplyDamage()
    {
        // Remote players, and remote actors numbered 300000 or above, do not lose hp locally.
        // Their myDamage only steps from positive to -1 to 0, with no tint.
        if (!isMine)
        {
            if (ActorNr >= 300000 || isPlayer)
            {
                if (myDamage > 0)
                {
                    myDamage = -1;
                }
                else
                {
                    if (myDamage == -1)
                    {
                        myDamage = 0;
                    }
                }
                return;
            }
        }
        if (myDamage > 0)
        {
            // hp floors at 0. Each hit adds one sp, which may push sp past msp to decay later, and
            // tints the character red for a frame.
            hp -= myDamage;
            if (hp < 0)
            {
                hp = 0;
            }
            sp++;
            this.setColor(new Color(1f, 0.5f, 0.5f, 1f));
            Hashtable mData;
            // Actors numbered 300000 or above send their number and new hp. A local player sends
            // only its hp. Other remote characters apply the damage without sending anything.
            if (ActorNr >= 300000)
            {
                mData = new Hashtable();
                mData.Add((byte)9, ActorNr);
                mData.Add((byte)101, hp);
                PhotonClient.SendEvent(ActorNr, (byte)78, mData, true, false);
            }
            else
            {
                if (isMine && isPlayer)
                {
                    mData = new Hashtable();
                    mData.Add((byte)101, hp);
                    PhotonClient.SendEvent(ActorNr, (byte)78, mData, true, false);
                }
            }
            myDamage = -1;
        }
        else
        {
            // One frame after a hit, the base colour returns and the slot becomes idle.
            if (myDamage == -1)
            {
                this.setColor(mColor);
                myDamage = 0;
            }
        }
    }

    void ApplyForce()
    {
        if (myForce != Vector3.zero)
        {
            if (weight >= 1)
            {
                // The force moves a fraction 0.25 + 0.01 * weight toward zero each frame. A weight
                // of 10 keeps 65 percent per frame, and a weight of 75 or more clears it at once
                // because Lerp clamps the fraction to 1.
                myForce = Vector3.Lerp(myForce, Vector3.zero, 0.25f + 0.01f * weight);
            }
            else
            {
                // A weight below 1 uses a fixed fraction of 0.11, so 89 percent remains each
                // frame.
                myForce = Vector3.Lerp(myForce, Vector3.zero, 0.11f);
            }
            // A force under 0.01 in length is zeroed so the decay ends.
            if (!(myForce.magnitude >= 0.01f))
            {
                myForce = Vector3.zero;
            }
            else
            {
                if (!isMine)
                {
                    // For characters not owned locally, the force shifts the network target
                    // position instead.
                    nPosition -= myForce;
                }
            }
        }
    }

    void ApplyKo()
    {
        ko -= myKo;
        myKo = 0;
    }

    void ApplyMovement()
    {
        // Every status in list order is applied in turn, so a later entry can undo an earlier one;
        // a speedBoost after a heavy can raise the speed again. Each entry must be a statusClass.
        foreach (statusClass buff in mStatusList)
        {
            string mType = buff.sType;
            if (mType == "noForce")
            {
                myForce = Vector3.zero;
            }
            else
                if (mType == "lock")
                {
                    // Lock keeps the vertical force, so a locked character can still be lifted or
                    // dropped.
                    moveSpeed = 0;
                    myForce.x = 0;
                    myForce.z = 0;
                }
                else
                    if (mType == "grab")
                    {
                        moveSpeed = 0;
                        myForce = Vector3.zero;
                    }
                    else
                        if (mType == "paralysis")
                        {
                            moveSpeed = 0;
                        }
                        else
                            if (mType == "swallow")
                            {
                                moveSpeed = 0;
                            }
                            else
                                if (mType == "heavy")
                                {
                                    // Heavy caps speed at runSpeed minus the status level, never
                                    // below 0. A runSpeed of 5 with level 2 allows at most 3.
                                    moveSpeed = Mathf.Clamp(moveSpeed, 0, Mathf.Max(0, runSpeed - buff.sLv));
                                }
                                else
                                    if (mType == "needlePrison")
                                    {
                                        moveSpeed = 0;
                                        myForce = Vector3.zero;
                                    }
                                    else
                                        if (mType == "tent")
                                        {
                                            moveSpeed = 0;
                                            myForce = Vector3.zero;
                                        }
                                        else
                                            if (mType == "groundLock")
                                            {
                                                moveSpeed = 0;
                                                myForce = Vector3.zero;
                                            }
                                            else
                                                if (mType == "frost")
                                                {
                                                    moveSpeed = 0;
                                                    myForce = Vector3.zero;
                                                }
                                                else
                                                    if (mType == "snowMan")
                                                    {
                                                        moveSpeed = 0;
                                                        myForce = Vector3.zero;
                                                    }
                                                    else
                                                        if (mType == "snowBall")
                                                        {
                                                            if (myForce != Vector3.zero)
                                                            {
                                                                // Snowball folds twice the force into the movement
                                                                // vector. A speed of 3 forward plus a force of
                                                                // (0,0,1) gives (0,0,5), so the speed becomes 5 in
                                                                // the same direction.
                                                                Vector3 vAdd = moveSpeed * vMovement + 2f * myForce;
                                                                vMovement = vAdd.normalized;
                                                                moveSpeed = vAdd.magnitude;
                                                                myForce = Vector3.zero;
                                                            }
                                                            else
                                                            {
                                                                // Without force, the speed eases toward zero by 25
                                                                // percent of deltaTime each frame.
                                                                moveSpeed = Mathf.Lerp(moveSpeed, 0, 0.25f * Time.deltaTime);
                                                            }
                                                        }
                                                        else
                                                            if (mType == "lightBind")
                                                            {
                                                                moveSpeed = 0;
                                                            }
                                                            else
                                                                if (mType == "nightmare")
                                                                {
                                                                    moveSpeed = 0;
                                                                }
                                                                else
                                                                    if (mType == "maim")
                                                                    {
                                                                        if (isMine)
                                                                        {
                                                                            if (actionState == "run")
                                                                            {
                                                                                // Maim limits a locally owned running character to 4
                                                                                // - 0.5 * level. Level 2 gives 3.
                                                                                if (moveSpeed > 4 - 0.5f * buff.sLv)
                                                                                {
                                                                                    moveSpeed = 4 - 0.5f * buff.sLv;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                        if (mType == "elementalBound")
                                                                        {
                                                                            moveSpeed = 0;
                                                                            myForce = Vector3.zero;
                                                                        }
                                                                        else
                                                                            if (mType == "speedBoost")
                                                                            {
                                                                                if (isMine)
                                                                                {
                                                                                    if (actionState == "run")
                                                                                    {
                                                                                        // Speed boost raises a locally owned running
                                                                                        // character to at least 4 + level.
                                                                                        if (moveSpeed < 4 + buff.sLv)
                                                                                        {
                                                                                            moveSpeed = 4 + buff.sLv;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                                if (mType == "nemesisLarva")
                                                                                {
                                                                                    moveSpeed = 0;
                                                                                    myForce = Vector3.zero;
                                                                                }
        }
    }
}

/*
 * Drives one penguin hero from its CharacterControl component. Awake gathers the components it
 * needs and Start adds two skill timeouts. Each frame, Update runs equipment and pet updates for
 * the owner, steers movement through PlayerControl, and turns an hp at or below zero or a spent ko
 * value into a revive, a death or a knock-out. The owning client moves from keyboard axes relative
 * to the camera, while other copies chase the network position and facing stored on
 * CharacterControl. Actions come in through the RPC_ methods as enumerators for coroutines, and
 * PlayAnimation and AddAnimation add animation clips on demand from per-name prefabs under
 * Resources.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterControl))]
[RequireComponent(typeof(CharacterController))]
public partial class Penguin : MonoBehaviour
{
    /// <summary>
    /// Public, so it shows in the inspector, but Awake overwrites it with the CharacterControl on
    /// the same object, so any value assigned there does not survive.
    /// </summary>
    public CharacterControl mChar;

    /// <summary>
    /// Set once in Awake. Update reads its position and forward to build the death and knock-out
    /// arrays, and the remote branch of PlayerControl moves and turns it.
    /// </summary>
    private Transform cachedTransform;

    /// <summary>
    /// Taken from the main camera's components in Awake.
    /// </summary>
    private GameGui gameGui;

    /// <summary>
    /// Assigned in the inspector and played by playLeftFootEvent, only on the owning client.
    /// </summary>
    public AudioClip footStep_left;

    public AudioClip footStep_right;

    private AudioClip deadSFX;

    private AudioClip koVoice;

    private AudioClip koSFX;

    public GameObject nAttack_fire;

    public GameObject nAttack_hit;

    private GameObject nAttack_fireEffectRef;

    private AudioClip nAttack_fireSFX;

    private AudioClip nAttack_hitSFX;

    private float nAttack_hitoffset;

    private GameObject nAttack_fireEffect;

    private AudioClip castVoice;

    private AudioClip castSFX;

    public GameObject castEffect;

    public GameObject castRing;

    private AudioClip castSelectSFX;

    private GameObject castEffectRef;

    private GameObject castRingRef;

    private AudioClip cast1_successSFX;

    private AudioClip hideSFX;

    private AudioClip buffSFX;

    private AudioClip unhideSFX;

    private AudioClip casterRage_fxSFX;

    private AudioClip crystalize_fxSFX;

    private float skill8hit;

    public GameObject manaMissile_fire;

    public AudioClip manaMissile_Fx;

    public GameObject manaMissile_hit;

    private GameObject cast2_fireRef;

    private AudioClip cast2_fireSFX;

    private AudioClip cast2_hitSFX;

    private float cast2_hitoffset;

    private GameObject cast2_fireEffect;

    private GameObject cast3_fireRef;

    private AudioClip cast3_voiceSFX;

    private AudioClip cast3_blowSFX;

    private float cast3_hitoffset;

    private GameObject cast3_fireEffect;

    private GameObject cast4_rushEffectRef;

    private AudioClip cast4_teleportSFX;

    private AudioClip cast4_windSFX;

    private GameObject cast4_tornadoEffectRef;

    private GameObject cast4_tornadoEffect;

    private AudioClip nSummon_summonSFX;

    private AudioClip nSummon_respawnSFX;

    private float nSummon_time;

    private AudioClip focusIntellect_voiceSFX;

    private AudioClip focusIntellect_fxSFX;

    private float focusIntellect_fxTime;

    private AudioClip arcticEmperor_voiceSFX;

    private AudioClip arcticEmperor_fxSFX;

    private GameObject arcticEmperor_effectRef;

    private GameObject arcticEmperor_effect;

    private GameObject arcticEmperor_iceEffect;

    private AudioClip cosmicFriday_voiceSFX;

    private AudioClip cosmicFriday_fxSFX;

    private float cosmicFriday_fxTime;

    private int cosmicFriday_fireNum;

    private GameObject cosmicFriday_effect;

    private AudioClip praise_voiceSFX;

    private AudioClip blunder_voiceSFX;

    private float taunt_voiceTime;

    private int in_fire;

    private UnityEngine.Vector3 move_direction;

    private GameObject pose_camera;

    private AudioClip skillA_voiceSFX;

    private AudioClip skillA_fxSFX;

    private GameObject skillA_effectRef;

    private GameObject skillA_effect;

    private AudioClip skillB_voiceSFX;

    private AudioClip skillB_fxSFX;

    private GameObject skillB_effect;

    private UnityEngine.Vector3 skillB_position;

    private AudioClip skillC_voiceSFX;

    private AudioClip skillC_fxSFX;

    private GameObject skillC_effectRef;

    private GameObject skillC_effect;

    private GameObject skillC_hitEffect;

    private AudioClip skillD_voiceSFX;

    private AudioClip skillD_fxSFX;

    private float skillD_time;

    private AudioClip skillE_voiceSFX;

    private AudioClip skillE_fxSFX;

    private GameObject skillE_effectRef;

    private GameObject skillE_effect;

    private AudioClip skillF_voiceSFX;

    private AudioClip skillF_fxSFX;

    private AudioClip skillF_hitSFX;

    private float skillF_time;

    private AudioClip skillG_voiceSFX;

    private AudioClip skillG_fxSFX;

    private GameObject skillG_effectRef;

    private GameObject skillG_effect;

    private AudioClip skillH_voiceSFX;

    private AudioClip skillH_fxSFX;

    private AudioClip skillH_hitSFX;

    private AudioClip skillH_endSFX;

    private GameObject skillH_flashEffect;

    private GameObject skillH_groupEffect;

    private AudioClip skillI_voiceSFX;

    private AudioClip skillI_fxSFX;

    private GameObject skillI_effect;

    private AudioClip skillJ_voiceSFX;

    private AudioClip skillJ_fxSFX;

    private GameObject skillJ_effect1;

    private GameObject skillJ_effect2;

    private GameObject skillJ_effect3;

    private GameObject skillJ_effect4;

    private GameObject skillJ_effect5;

    private GameObject skillJ_effect6;

    private GameObject skillJ_effect7;

    private GameObject skillJ_effect8;

    private GameObject skillJ_effect9;

    private AudioClip skillK_voiceSFX;

    private AudioClip skillK_fxSFX;

    private GameObject skillK_effectRef;

    private GameObject skillK_effect;

    private AudioClip skillL_voiceSFX;

    private AudioClip skillL_fxSFX;

    private GameObject skillL_effect;

    private AudioClip skillM_voiceSFX;

    private AudioClip skillM_fxSFX;

    private GameObject skillM_effect;

    private AudioClip skillN_voiceSFX;

    private AudioClip skillN_fxSFX;

    private GameObject skillN_effectRef;

    private GameObject skillN_effect;

    private AudioClip skillO_voiceSFX;

    private AudioClip skillO_fxSFX;

    private GameObject skillO_effectRef;

    private GameObject skillO_effect;

    private AudioClip skillP_voiceSFX;

    private AudioClip skillP_fxSFX;

    private float skillP_time;

    private GameObject skillP_effectRef;

    private GameObject skillP_effect;

    private GameObject skillP_hitEffect;

    private AudioClip skillQ_voiceSFX;

    private AudioClip skillQ_fxSFX;

    private float skillQ_time;

    private GameObject skillQ_effect;

    private AudioClip skillR_voiceSFX;

    private AudioClip skillR_fxSFX;

    private GameObject skillR_effect;

    private AudioClip skillS_voiceSFX;

    private AudioClip skillS_fxSFX;

    private GameObject skillS_effectRef;

    private GameObject skillS_effect;

    private AudioClip skillT_voiceSFX;

    private AudioClip skillT_fxSFX;

    private AudioClip skillT_hitSFX;

    private GameObject skillT_effect;

    private AudioClip skillU_voiceSFX;

    private AudioClip skillU_fxSFX;

    private GameObject skillU_effectRef;

    private GameObject skillU_effect;

    private AudioClip skillV_voiceSFX;

    private AudioClip skillV_fxSFX;

    private GameObject skillV_effectRef;

    private GameObject skillV_effect;

    private AudioClip skillW_voiceSFX;

    private AudioClip skillW_fxSFX;

    private GameObject skillW_effectRef;

    private GameObject skillW_effect;

    private AudioClip skillX_voiceSFX;

    private AudioClip skillX_fxSFX;

    private GameObject skillX_effect1;

    private GameObject skillX_effect2;

    private GameObject skillX_effect3;

    private GameObject skillX_effect4;

    private GameObject skillX_effect5;

    private AudioClip skillY_voiceSFX;

    private AudioClip skillY_fxSFX;

    private GameObject skillY_effect;

    private AudioClip skillZ_voiceSFX;

    private AudioClip skillZ_fxSFX;

    private GameObject skillZ_effect;

    private AudioClip itemSFX1;

    private AudioClip itemSFX2;

    private AudioClip itemSFX3;

    private AudioClip itemSFX4;

    private float itemTime1;

    private float itemTime2;

    private float itemTime3;

    /// <summary>
    /// Starts as the text "none" rather than null, so string comparisons against it need no null
    /// check.
    /// </summary>
    private string knockDir = "none";

    private int itemCount;

    /// <summary>
    /// Update compares it with 12 before the pet revive may fire, and sets it to 0 once that revive
    /// has fired. Awake gives it its starting value.
    /// </summary>
    private float petReviveCharge;

    private AudioClip emoteSFX1;

    private AudioClip emoteSFX2;

    private AudioClip emoteSFX3;

    private AudioClip emoteSFX4;

    private AudioClip emoteSFX5;

    private AudioClip emoteSFX6;

    public GameObject deadEffect;

    private AudioClip deadVoice;

    // Caches the other pieces fill on first use (Resources.Load) and timers they keep.
    private AudioClip audioClip_0;
    private AudioClip audioClip_1;
    private AudioClip audioClip_2;
    private AudioClip audioClip_3;
    private AudioClip audioClip_4;
    private AudioClip audioClip_5;
    private AudioClip audioClip_6;
    private AudioClip audioClip_7;
    private AudioClip multiCastVoice1;
    private AudioClip multiCastVoice2;
    private AudioClip multiCastVoice3;
    private AudioClip audioClip_11;
    private AudioClip manaMissileVoice1;
    private AudioClip manaMissileVoice2;
    private AudioClip manaArcVoice1;
    private AudioClip manaArcVoice2;
    private AudioClip dispellVoice1;
    private AudioClip dispellVoice2;
    private AudioClip blinkVoice1;
    private AudioClip blinkVoice2;
    private AudioClip mpTransferVoice1;
    private AudioClip mpTransferVoice2;
    private AudioClip manaBurnVoice1;
    private AudioClip manaBurnVoice2;
    private AudioClip manaSurgeVoice1;
    private AudioClip manaSurgeVoice2;
    private AudioClip fallingStarVoice1;
    private AudioClip fallingStarVoice2;
    private AudioClip frozenBlastVoice1;
    private AudioClip frozenBlastVoice2;
    private AudioClip frozenBreakVoice1;
    private AudioClip frozenBreakVoice2;
    private AudioClip iceBreakSFX;
    private AudioClip arcticWindVoice1;
    private AudioClip arcticWindVoice2;
    private AudioClip deadlyFrostVoice1;
    private AudioClip deadlyFrostVoice2;
    private AudioClip iceShieldVoice1;
    private AudioClip iceShieldVoice2;
    private AudioClip iceBlockVoice1;
    private AudioClip snowManVoice1;
    private AudioClip snowManVoice2;
    private AudioClip tornadoVoice1;
    private AudioClip tornadoVoice2;
    private AudioClip typhoonVoice1;
    private AudioClip typhoonVoice2;
    private AudioClip absoluteZeroVoice1;
    private AudioClip absoluteZeroVoice2;
    private AudioClip blizzardVoice1;
    private AudioClip blizzardVoice2;
    private AudioClip arcticEmperorVoice1;
    private AudioClip arcticEmperorVoice2;
    private AudioClip focusIntellectVoice2;
    private AudioClip parallelShiftVoice1;
    private AudioClip parallelShiftVoice2;
    private AudioClip frostSpikeVoice1;
    private AudioClip frostSpikeVoice2;
    private AudioClip snowBallVoice1;
    private AudioClip snowBallVoice2;
    private AudioClip cosmicRiftVoice1;
    private AudioClip cosmicRiftVoice2;
    private AudioClip cosmicFridayVoice1;
    private AudioClip cosmicFridayVoice2;
    private AudioClip supportVoice;
    private AudioClip obsidianFangVoice2;
    private AudioClip stunningGroundVoice1;
    private AudioClip stunningGroundVoice2;
    private AudioClip seaAegisVoice1;
    private AudioClip seaAegisVoice2;
    private AudioClip assassinateVoice1;
    private AudioClip assassinateVoice2;
    private AudioClip divineChannelVoice1;
    private AudioClip divineChannelVoice2;
    private AudioClip astralShiftVoice1;
    private AudioClip astralShiftVoice2;
    private AudioClip bloodCarnageVoice1;
    private AudioClip bloodCarnageVoice2;
    private AudioClip mountVoice1;
    private AudioClip mountVoice2;
    private AudioClip activateVoice1;
    private AudioClip activateVoice2;
    private AudioClip koVoice1;
    private AudioClip koVoice2;
    private AudioClip deadVoice1;
    private AudioClip deadVoice2;
    private AudioClip reviveVoice;
    private float manaMissileVoiceTime;
    private float manaArcVoiceTime;
    private float dispellVoiceTime;
    private float mpTransferVoiceTime;
    private float manaBurnVoiceTime;
    private float fallingStarVoiceTime;
    private float frozenBlastVoiceTime;
    private float arcticWindVoiceTime;
    private float parallelShiftVoiceTime;
    private float frostSpikeVoiceTime;
    private float weaponTimer;
    private float trinketTimer;
    private float bootTimer;
    private float petTimer;
    private float voiceTime;
    private Vector3 vector3_0;
    private Vector3 vector3_1;
    // Penguin.FallingStars.cs keeps the falling stars' damage in dmg; Penguin.FallingComets.cs names the hero's transform myTransform, the
    // comets' and meteora's aim that the cast (Cast1Generator) sets cometTarget and meteoraTarget, the vortex manaVortex and the
    // multicast voice multiCastVoice, and keeps the comets' damage, their voice time and its own voices (the mana vortex's too).
    private int dmg;
    private Transform myTransform { get { return cachedTransform; } }
    /// <summary>
    /// Reading or writing cometTarget reads or writes vector3_0, so the two names always hold the
    /// same value, and the same holds for meteoraTarget and vector3_1.
    /// </summary>
    private Vector3 cometTarget { get { return vector3_0; } set { vector3_0 = value; } }
    private Vector3 meteoraTarget { get { return vector3_1; } set { vector3_1 = value; } }
    /// <summary>
    /// This property has no setter, so code that stores the vortex must write gameObject_16. The
    /// property then returns that same object.
    /// </summary>
    private GameObject manaVortex { get { return gameObject_16; } }
    /// <summary>
    /// Unlike manaVortex, this alias has a setter, and assigning it writes audioClip_11.
    /// </summary>
    private AudioClip multiCastVoice { get { return audioClip_11; } set { audioClip_11 = value; } }
    private int cometDamage;
    private float nextVoiceTime;
    private AudioClip fallingCometVoice1;
    private AudioClip fallingCometVoice2;
    private AudioClip novaFlareVoice1;
    private AudioClip novaFlareVoice2;
    private AudioClip meteoraVoice1;
    private AudioClip meteoraVoice2;
    private AudioClip manaVortexVoice1;
    private AudioClip manaVortexVoice2;
    private AudioClip LtywfrOnHH;
    private AudioClip mjwUepwShg;
    private AudioClip CefUsJxdk1;
    private GameObject KQBLMCQYBA;
    private GameObject hnYwzwsaAg;
    private GameObject gameObject_0;
    private GameObject gameObject_1;
    private GameObject gameObject_2;
    private GameObject multiCastEffect;
    private GameObject manaArcEffect;
    private GameObject gameObject_5;
    private GameObject gameObject_6;
    private GameObject blinkRingEffect;
    private GameObject mpTransferEffect;
    private GameObject gameObject_9;
    private GameObject gameObject_10;
    private GameObject manaSurgeEffect;
    private GameObject gameObject_12;
    private GameObject gameObject_13;
    private GameObject fallingStarEffect;
    private GameObject gameObject_15;
    private GameObject gameObject_16;
    private GameObject manaVortexPrefab;
    private GameObject manaPoolHitEffect;
    private GameObject meteoraEffectRef;
    private GameObject meteoraRingEffect;
    private GameObject meteoraHitEffect;
    private GameObject frozenBlastEffect;
    private GameObject gameObject_22;
    private GameObject gameObject_23;
    private GameObject deadlyFrostEffect;
    private GameObject iceBlockEffect;
    private GameObject gameObject_26;
    private GameObject activeTornado;
    private GameObject tornadoHitEffect;
    private GameObject tornadoRingEffect;
    private GameObject tornado1Effect;
    private GameObject tornado2Effect;
    private GameObject tornado3Effect;
    private GameObject fallingFrozenEffect;
    private GameObject typhoon1Effect;
    private GameObject typhoon2Effect;
    private GameObject typhoon3Effect;
    private GameObject activeTyphoon;
    private GameObject absoluteZeroEffect;
    private GameObject blizzardEffect;
    private GameObject spreadShotFireEffect;
    private GameObject focusIntellectRingEffect;
    private GameObject parallelShiftEffect;
    private GameObject parallelShiftRingEffect;
    private GameObject giantStarEffect;
    private GameObject giantCometEffect;
    private GameObject frostSpikeRingEffect;
    private GameObject snowBallCastEffect;
    private GameObject cosmicRiftRingEffect;
    private GameObject cosmicFridayRingEffect;
    private GameObject cosmicFridayEffect;
    private GameObject obsidianFangHitEffect;
    private GameObject stunningGroundRingEffect;
    private GameObject psalmOfEnergyRingEffect;
    private GameObject seaAegisRingEffect;
    private GameObject assassinateHitEffect;
    private GameObject zephyrLoreRingEffect;
    private GameObject mineWalkerRingEffect;
    private GameObject replenishmentRingEffect;
    private GameObject elementalBoundRingEffect;
    private GameObject divineChannelRingEffect;
    private GameObject astralShiftRingEffect;
    private GameObject bloodCarnageRingEffect;
    private int int_0;
    private int int_1;
    private int petLevel;
    private string currentPet;

    // Coroutine entry points called by onActionEvent, useItem, useMount, useCoin and doEmotion;
    // each starts the body written for it in the other pieces.
    public virtual System.Collections.IEnumerator RPC_useItem(Vector3 mPos, Vector3 tDir, int tID) { return new UseItemGenerator(mPos, tDir, tID, this).GetEnumerator(); }
    /// <summary>
    /// Takes the same arguments in the same order as RPC_useItem, and RPC_useCoin does too. All
    /// three are passed on whole.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_useMount(Vector3 mPos, Vector3 tDir, int tID) { return new MountRoutine(mPos, tDir, tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_useCoin(Vector3 mPos, Vector3 tDir, int tID) { return new CoinRoutine(mPos, tDir, tID, this).GetEnumerator(); }
    /// <summary>
    /// mPos and tDir are accepted but only tID reaches the routine, which keeps the three-argument
    /// shape the other actions share.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_assassinate(Vector3 mPos, Vector3 tDir, int tID) { return new AssassinateGenerator(tID, this).GetEnumerator(); }
    /// <summary>
    /// None of the three arguments reach the routine. It gets only this Penguin, and
    /// RPC_divineChannel does the same.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_mineWalker(Vector3 mPos, Vector3 tDir, int tID) { return new MineWalkerGenerator(this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_divineChannel(Vector3 mPos, Vector3 tDir, int tID) { return new DivineChannelGenerator(this).GetEnumerator(); }
    /// <summary>
    /// The three normal attacks and cAttack1 pass on position and direction and drop tID.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID) { return PA_nAttack1(mPos, tDir); }
    public virtual System.Collections.IEnumerator RPC_nAttack2(Vector3 mPos, Vector3 tDir, int tID) { return PA_nAttack2(mPos, tDir); }
    public virtual System.Collections.IEnumerator RPC_nAttack3(Vector3 mPos, Vector3 tDir, int tID) { return PA_nAttack3(mPos, tDir); }
    public virtual System.Collections.IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID) { return PA_cAttack1(mPos, tDir); }
    /// <summary>
    /// The second parameter is named tPos here rather than tDir. Neither it nor tID is passed on,
    /// so only mPos reaches PA_cAttack0.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tPos, int tID) { return PA_cAttack0(mPos); }
    /// <summary>
    /// The only entry point with a leading string, sType, and a skill level, sLv. Both go to
    /// Cast1Generator along with the usual position, direction and target.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_cast1(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new Cast1Generator(sType, mPos, tDir, tID, sLv, this).GetEnumerator(); }
    /// <summary>
    /// Like RPC_cast1 but without the type string. sLv is still forwarded.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_manaMissile_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new ManaMissileCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    /// <summary>
    /// tDir is dropped here, and the routine gets only mPos and tID.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID) { return new PetSkillRoutine(mPos, tID, this).GetEnumerator(); }
    /// <summary>
    /// Takes a UnityScript array rather than separate vectors. Update builds it as position, then
    /// forward, both read from cachedTransform.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_ko(UnityScript.Lang.Array nArray) { return new KnockOutRoutine(nArray, this).GetEnumerator(); }
    /// <summary>
    /// RPC_dead and RPC_revive hand their array straight to onDeath and onRevive without reading
    /// it.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_dead(UnityScript.Lang.Array nArray) { return onDeath(nArray); }
    public virtual System.Collections.IEnumerator RPC_revive(UnityScript.Lang.Array nArray) { return onRevive(nArray); }
    /// <summary>
    /// Not named as an RPC. It passes the struck object on to onAttackOnce.
    /// </summary>
    public virtual System.Collections.IEnumerator onNormalAttackHit(GameObject hitObject) { return onAttackOnce(hitObject); }
    /// <summary>
    /// eType goes first to EmotionGenerator, and tID is accepted but not passed on.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_emotion(string eType, Vector3 mPos, Vector3 tDir, int tID) { return new EmotionGenerator(eType, mPos, tDir, this).GetEnumerator(); }

    /// <summary>
    /// Unity runs Awake before Start and before the first Update, so mChar, cachedTransform and
    /// gameGui are ready when Update first reads them.
    /// </summary>
    public virtual void Awake()
    {
        // RequireComponent on the class makes Unity add and keep a CharacterControl on this
        // object, and this lookup relies on that.
        this.mChar = (CharacterControl)this.GetComponent(typeof(CharacterControl));
        // Starting in standby lets PlayerControl run from the first frame.
        this.mChar.actionState = "standby";
        // Update and PlayerControl read this cached reference instead of calling this.transform
        // each time.
        this.cachedTransform = this.transform;
        // Camera.main must exist and carry a GameGui.
        this.gameGui = (GameGui)Camera.main.GetComponent(typeof(GameGui));
        // Random.Range with int arguments returns 0 to 11, so the pet revive, which needs a charge
        // of 12, cannot fire until the charge is raised elsewhere.
        this.petReviveCharge = UnityEngine.Random.Range(0, 12);
    }

    /// <summary>
    /// Both timeouts pass through agiAdjust, on 180 and on 300, so their starting lengths depend on
    /// the character's agility adjustment rather than being fixed.
    /// </summary>
    public virtual void Start()
    {
        if (Game.mGameType > 4)
        {
            this.mChar.addTimeOut("cosmicRift", this.mChar.agiAdjust(180f));
            this.mChar.addTimeOut("cosmicFriday", this.mChar.agiAdjust(300f));
        }
    }

    /// <summary>
    /// Unity calls this by name from an animation event on a footstep frame, so renaming the method
    /// breaks that binding. The event argument is not read.
    /// </summary>
    public virtual void playLeftFootEvent(AnimationEvent animEvent)
    {
        // Footsteps are played only on the owning client.
        if (this.mChar.isMine)
        {
            // The object needs an AudioSource, because the audio shortcut is null without one and
            // PlayOneShot would then fail.
            this.audio.PlayOneShot(this.footStep_left);
        }
    }

    /// <summary>
    /// Mirrors playLeftFootEvent for the right foot and plays footStep_right.
    /// </summary>
    public virtual void playRightFootEvent(AnimationEvent animEvent)
    {
        if (this.mChar.isMine)
        {
            this.audio.PlayOneShot(this.footStep_right);
        }
    }

    /// <summary>
    /// The work runs in a fixed order each frame: equipment and pet updates, then movement, then
    /// the death or knock-out check. A movement step taken this frame therefore comes before any
    /// switch to dead or ko.
    /// </summary>
    public virtual void Update()
    {
        // A hidden character skips all per-frame work, including the death and knock-out checks.
        if (this.mChar && !this.mChar.hasStatus("hide"))
        {
            // Equipment and pet updates run only for the owner and only in game types above 4, the
            // same condition that adds the timeouts in Start.
            if (Game.mGameType > 4)
            {
                // The four updates are checked separately but run in a fixed order: weapon,
                // trinket, boot, then pet.
                if (this.mChar.isMine)
                {
                    this.WeaponUpdate();
                }
                if (this.mChar.isMine)
                {
                    this.TrinketUpdate();
                }
                if (this.mChar.isMine)
                {
                    this.BootUpdate();
                }
                if (this.mChar.isMine)
                {
                    this.PetUpdate();
                }
            }
            // Movement runs only in standby or run, so attack, ko and dead states keep their own
            // animations.
            if (this.mChar.isControlled && (this.mChar.actionState == "standby" || this.mChar.actionState == "run"))
            {
                this.PlayerControl();
            }
            // The death check comes first and rules out the knock-out check for that frame, so an
            // hp of zero is treated as death even when ko is spent too.
            if (this.mChar.hp <= 0 && this.mChar.actionState != "dead")
            {
                if (this.mChar.isMine)
                {
                    // The revive checks run in order and at most one runs per frame. This branch
                    // only removes the status and leaves hp as it is here.
                    if (this.mChar.getStatus("blackServant") != null)
                    {
                        // hp stays at or below zero here, so on the next frame this check runs
                        // again without blackServant and falls through to the later options,
                        // unless hp has been raised in the meantime.
                        this.mChar.RPC_RemoveStatus("blackServant");
                    }
                    else if (this.mChar.getStatus("autoLife") != null && this.mChar.getStatus("death") == null)
                    {
                        // The status is read before it is removed, because its sLv and sID are
                        // still needed for the heal after removal.
                        statusClass status = this.mChar.getStatus("autoLife");
                        // hp is set to 1 before the heal so the character is alive when the heal
                        // arrives. The heal amount is sLv * 100, so 300 at level 3.
                        this.mChar.hp = 1;
                        this.mChar.RPC_RemoveStatus("autoLife");
                        this.mChar.RPC_createEffect("autoLife");
                        this.mChar.RPC_AddHeal(0xfe, status.sLv * 100, 0, 0, 0, 0, status.sID);
                    }
                    else if (this.petReviveCharge >= 12f && Stringf.getString(this.mChar.pet, 0, 5) == "p_sab" && UnityEngine.Random.Range(0, 100) <= this.mChar.lckAdjust(3 + Stringf.getLastDigit(this.mChar.pet)) && this.mChar.getStatus("death") == null)
                    {
                        // As in the autoLife branch, hp is set to 1 first. The heal of 100 is
                        // credited to the character's own ActorNr.
                        this.mChar.hp = 1;
                        this.mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, this.mChar.ActorNr);
                        // Because the charge goes back to 0, another pet revive has to wait until
                        // it reaches 12 again.
                        this.petReviveCharge = 0f;
                        Chat.SubmitChat("none", "Small Anubi doesn\'t want you to die!", eChatType.system, eChatMode.system);
                    }
                    else
                    {
                        // Only this last option starts the death sequence. It passes an array
                        // holding position, then forward, which RPC_dead hands on to onDeath.
                        this.StartCoroutine(this.RPC_dead(new UnityScript.Lang.Array(new object[]
                        {
                            this.cachedTransform.position,
                            this.cachedTransform.forward
                        })));
                        // The local death sequence runs even when the network client is not
                        // initialized. Only the network event is skipped.
                        if (PhotonClient.IsInitialized())
                        {
                            this.mChar.DeadEvent();
                        }
                    }
                }
                else
                {
                    // Remote copies never run the death sequence themselves. Setting hp to 1 stops
                    // this check from firing again on the next frame.
                    this.mChar.hp = 1;
                }
            }
            else if (this.mChar.hp > 0 && this.mChar.ko <= 0 && this.mChar.actionState != "ko" && this.mChar.actionState != "dead")
            {
                if (this.mChar.isMine)
                {
                    // Uses the same array layout as the death call: position, then forward.
                    this.StartCoroutine(this.RPC_ko(new UnityScript.Lang.Array(new object[]
                    {
                        this.cachedTransform.position,
                        this.cachedTransform.forward
                    })));
                    if (PhotonClient.IsInitialized())
                    {
                        this.mChar.KoEvent();
                    }
                }
                else
                {
                    // Same as for hp: ko is raised on remote copies so the knock-out is not
                    // started again every frame.
                    this.mChar.ko = 1;
                }
            }
        }
    }

    /// <summary>
    /// Update calls this only while the character is controlled and in standby or run. The owner
    /// reads input, and other copies steer toward nPosition. Both paths end by writing direction
    /// and speed back to mChar.
    /// </summary>
    public virtual void PlayerControl()
    {
        // Speed starts from the stored value and is written back at the end, so the smoothing
        // carries over between frames.
        float speed = this.mChar.moveSpeed;
        // maxSpeed starts from runSpeed and can be limited twice: to 4..8 in game types 2 and 3
        // just below, and to at most 12 when the owner runs. For example, runSpeed 10 in game type
        // 2 gives an owner target of 8.
        float maxSpeed = this.mChar.runSpeed;
        UnityEngine.Vector3 forward = default(UnityEngine.Vector3);
        UnityEngine.Vector3 direction = UnityEngine.Vector3.zero;
        // Stays 0 on the owner path. Only the remote path measures it.
        float distanceSqr = 0f;
        if (Game.mGameType == 2 || Game.mGameType == 3)
        {
            // In game types 2 and 3, run speed is kept between 4 and 8.
            maxSpeed = Mathf.Clamp(maxSpeed, 4f, 8f);
        }
        if (this.mChar.isMine)
        {
            // Masks the Move bit out of CFlags, and any nonzero result means movement is allowed.
            int canMove = (int)(this.mChar.CFlags & CFlags.Move);

            if (canMove != 0)
            {
                forward = Camera.main.transform.TransformDirection(UnityEngine.Vector3.forward);
                forward.y = 0f;
                forward = forward.normalized;
                // The camera's forward is flattened onto the ground. (z, 0, -x) is that vector
                // turned 90 degrees to the right, so forward (0,0,1) gives right (1,0,0).
                direction = Input.GetAxisRaw("Vertical") * forward + Input.GetAxisRaw("Horizontal") * new UnityEngine.Vector3(forward.z, 0f, -forward.x);
                // This keeps diagonal input from being faster. Input (1,1) has length of about
                // 1.41 before normalizing and 1 after. If the camera looks straight down, forward
                // flattens to zero and no movement results.
                direction = direction.normalized;
                // drunk reverses both axes at once, so forward input walks toward the camera and
                // right input walks left.
                if (this.mChar.hasStatus("drunk"))
                {
                    direction *= -1f;
                }
                // An open chat or a held LeftAlt counts as no input, so the hero slows to standby.
                if (Game.mGameState == eGameState.Normal && direction != UnityEngine.Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                {
                    this.mChar.actionState = "run";
                    // The lerp eases speed toward the target rather than setting it, which gives
                    // about 6.7% of the gap per frame at 60 fps. Run speed is capped at 12
                    // whatever runSpeed says.
                    speed = Mathf.Lerp(speed, Mathf.Clamp(maxSpeed, 0f, 12f), 4f * Time.deltaTime);
                    // The owner turns to face the input direction within one frame with no
                    // smoothing, unlike the remote copies below.
                    this.transform.rotation = Quaternion.LookRotation(direction);
                    this.animation.Play("run");
                    this.animation.wrapMode = WrapMode.Loop;
                }
                else
                {
                    // Standby is set on each frame without input, which keeps Update calling
                    // PlayerControl.
                    this.mChar.actionState = "standby";
                    speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                    // Speed snaps to zero below 10% of the top speed, for example below 0.8 when
                    // maxSpeed is 8.
                    if (speed < 0.1f * maxSpeed)
                    {
                        speed = 0f;
                    }
                    this.animation.CrossFade("root", 0.2f);
                    this.animation.wrapMode = WrapMode.Loop;
                }
            }
            else if ((this.mChar.actionState == "standby" || this.mChar.actionState == "run") && this.mChar.verticalSpeed < -9.18f)
            {
                speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                this.PlayAnimation("falling", 0.2f);
                this.animation.wrapMode = WrapMode.Loop;
            }
        }
        else
        {
            // The offset from this copy to the network position is passed through Math.vFlat and
            // left unnormalized, so its squared length can serve as the distance.
            direction = Math.vFlat(this.mChar.nPosition - this.cachedTransform.position);
            distanceSqr = direction.sqrMagnitude;
            // A nonzero nSpeed sends the copy into the chase below. Zero falls to the later
            // branch, which uses the copy's own remaining speed.
            if (this.mChar.nSpeed != 0f)
            {
                // This compares a squared distance with a speed. With maxSpeed 8, the copy snaps
                // once it is more than about 2.83 units from the network position.
                if (distanceSqr > maxSpeed)
                {
                    // The snap lands slightly behind the network position along the current
                    // facing: 0.1 * speed units back, so 0.8 units at speed 8.
                    this.cachedTransform.position = this.mChar.nPosition - 0.1f * speed * ((Component)this.mChar).transform.forward;
                }
                else if (distanceSqr > 0.01f)
                {
                    // Beyond 1 unit the copy runs at 1.2 times top speed to catch up. Closer in,
                    // it matches the speed sent over the network.
                    if (distanceSqr > 1f)
                    {
                        // Catch-up target: with maxSpeed 8 this is 9.6, and a rate of 10 *
                        // deltaTime closes about 17% of the gap per frame at 60 fps.
                        speed = Mathf.Lerp(speed, 1.2f * maxSpeed, 10f * Time.deltaTime);
                    }
                    else
                    {
                        speed = Mathf.Lerp(speed, this.mChar.nSpeed, 10f * Time.deltaTime);
                    }
                    // direction is not normalized, so this test depends on distance as well as
                    // angle. At 1 unit away it passes within 60 degrees, but at 0.5 units or
                    // closer it can never pass, and the facing snaps instead of turning.
                    if (Vector3.Dot(this.cachedTransform.forward, direction) > 0.5f)
                    {
                        this.cachedTransform.rotation = Quaternion.LookRotation(Vector3.Slerp(this.cachedTransform.forward, direction, 10f * Time.deltaTime));
                    }
                    else
                    {
                        this.cachedTransform.rotation = Quaternion.LookRotation(direction);
                    }
                    this.animation.Play("run");
                    this.animation.wrapMode = WrapMode.Loop;
                }
                else if (Time.time > this.mChar.nSpeed + 0.3f)
                {
                    // The stop threshold here is 0.01, far below the owner's 10% of top speed, so
                    // the copy coasts almost to a halt before speed snaps to zero.
                    speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                    if (speed < 0.01f)
                    {
                        speed = 0f;
                    }
                    this.transform.rotation = Quaternion.LookRotation(this.mChar.nDirection);
                    this.animation.CrossFade("root", 0.2f);
                    this.animation.wrapMode = WrapMode.Loop;
                }
            }
            else if (speed != 0f)
            {
                if (distanceSqr > maxSpeed)
                {
                    // Controlled copies are never teleported here.
                    if (!this.mChar.isControlled)
                    {
                        // Unlike the snap in the nSpeed branch, this one lands exactly on the
                        // network position, with no offset back along the facing.
                        this.cachedTransform.position = this.mChar.nPosition;
                    }
                }
                else if (distanceSqr > 0.01f)
                {
                    // Unlike the nSpeed branch, facing always slerps here, whatever the angle or
                    // distance.
                    this.transform.rotation = Quaternion.LookRotation(Vector3.Slerp(this.cachedTransform.forward, direction, 10f * Time.deltaTime));
                    // A squared distance of 0.1 is about 0.32 units. Inside that, speed eases
                    // toward 1 so the copy settles rather than overshooting.
                    if (distanceSqr > 0.1f)
                    {
                        // Uses the same 10 * deltaTime rate as the catch-up above, but eases
                        // toward maxSpeed itself rather than 1.2 times it.
                        speed = Mathf.Lerp(speed, maxSpeed, 10f * Time.deltaTime);
                    }
                    else
                    {
                        speed = Mathf.Lerp(speed, 1f, 10f * Time.deltaTime);
                    }
                    this.animation.CrossFade("run", 0.5f);
                    this.animation.wrapMode = WrapMode.Loop;
                }
                else
                {
                    // Within about 0.1 units the copy stops and takes the facing sent over the
                    // network.
                    this.transform.rotation = Quaternion.LookRotation(this.mChar.nDirection);
                    speed = 0f;
                    this.animation.CrossFade("root", 0.2f);
                    this.animation.wrapMode = WrapMode.Loop;
                }
            }
            else
            {
                // With no network speed and no speed of its own, the copy only idles and its
                // position is left untouched.
                this.animation.CrossFade("root", 0.2f);
                this.animation.wrapMode = WrapMode.Loop;
            }
        }
        // For the owner this is the unit input direction, or zero when the Move flag is clear. For
        // other copies it is the raw offset to the network position, so its length varies.
        this.mChar.vMovement = direction;
        this.mChar.moveSpeed = speed;
    }

    /// <summary>
    /// Clips are loaded on first use. A crossfade time of zero or less plays the clip at once.
    /// </summary>
    public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
    {
        // The indexer gives null for a name that has not been added yet, and the implicit bool
        // treats null as false.
        if (this.animation[nAnimationName])
        {
            if (nCrossFadeTime <= 0f)
            {
                this.animation.Play(nAnimationName);
            }
            else
            {
                this.animation.CrossFade(nAnimationName, nCrossFadeTime);
            }
        }
        else if (this.AddAnimation(nAnimationName))
        {
            if (nCrossFadeTime <= 0f)
            {
                this.animation.Play(nAnimationName);
            }
            else
            {
                this.animation.CrossFade(nAnimationName, nCrossFadeTime);
            }
        }
        else
        {
            // Only names that are neither present nor loadable reach this line, and the request is
            // dropped after the log.
            Debug.LogError("Cannot find " + nAnimationName);
        }
    }

    /// <summary>
    /// Used by PlayAnimation. It loads a prefab named after the clip from the Penguin animations
    /// folder and copies the matching state onto this object's Animation.
    /// </summary>
    public virtual bool AddAnimation(string nAnimationName)
    {
        // A clip that is already present returns false, so callers must check for the clip before
        // treating false as a failure.
        if (this.animation[nAnimationName])
        {
            return false;
        }
        UnityEngine.GameObject animationSource = null;
        // Only the names listed here can be loaded. Any other name leaves the source null and
        // returns false.
        switch (nAnimationName)
        {
            case "root":
            case "run":
            case "ko":
            case "getUp":
            case "falling":
            case "nAttack1":
            case "nAttack2":
            case "nAttack3":
            case "cAttack1":
            case "cAttack2":
            case "cast1":
            case "cast2":
            case "cast3":
            case "cast4":
            case "blink":
            case "arcticEmperor":
            case "focusIntellect":
            case "cosmicFriday":
            case "wave":
            case "bow":
            case "sit":
            case "sleep":
            case "laugh":
            case "cry":
            case "cheer":
            case "beg":
            case "talk":
            case "pose":
            case "pose5":
            case "pose15":
            case "pose25":
            case "pose35":
            case "pose45":
            case "pose46":
            case "pose58":
            case "pose65":
            case "pose66":
            case "battle":
            case "dance":
                // The path is the folder plus the requested name, so each listed clip needs its
                // own prefab, with exactly that name, under a Resources folder.
                animationSource = (UnityEngine.GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Animations/" + nAnimationName, typeof(UnityEngine.GameObject));
                break;
        }
        // Resources.Load returns null when nothing exists at the path, and the cast keeps it null,
        // so a missing prefab ends here with false.
        if (animationSource)
        {
            Animation sourceAnimation = (Animation)animationSource.GetComponent(typeof(Animation));
            // A prefab without an Animation component also ends with false.
            if (sourceAnimation)
            {
                // Only the state whose name matches the request is copied, and it is added under
                // that same name so later lookups by name find it.
                foreach (AnimationState animationState in sourceAnimation)
                {
                    // If no state in the prefab has the requested name, the loop ends without
                    // adding anything and the method returns false.
                    if (animationState.name == nAnimationName)
                    {
                        this.animation.AddClip(animationState.clip, nAnimationName);
                        return true;
                    }
                }
            }
        }
        return false;
    }
}

/*
 * Drives one bat-hero character on top of its CharacterControl: Awake caches the controller, the
 * transform, the GameGui on the main camera and a random pet timer, and Update then runs every
 * frame. Update does nothing while the character has "hide" status. Otherwise, in game types above
 * 4, it runs the owner's per-frame item, pet and skill updates. It hands movement to PlayerControl
 * when the character is controlled and standing or running, and it turns hp or ko at or below 0
 * into death or knockout, trying revives first. PlayerControl steers the owned character from
 * input and moves every other copy toward the network position nPosition, writing the result back
 * into vMovement and moveSpeed. The RPC_ methods wrap each attack, skill and emote in a coroutine
 * enumerator, and PlayAnimation loads missing clips on demand through AddAnimation.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
public partial class Bat : MonoBehaviour
{
    /// <summary>
    /// Taken from the CharacterControl that the RequireComponent attribute puts on the object.
    /// Awake fills it, and Update tests it for null before anything else, but Start,
    /// playWingFlapEvent and PlayerControl use it without a check.
    /// </summary>
    public CharacterControl mChar;
    /// <summary>
    /// Cached in Awake and used for movement, facing and the position and forward pairs packed for
    /// RPC_dead and RPC_ko.
    /// </summary>
    private Transform myTransform;
    /// <summary>
    /// Looked up on the main camera in Awake, so a camera tagged as main must exist by then or the
    /// GetComponent call throws a NullReferenceException.
    /// </summary>
    private GameGui gameGui;
    /// <summary>
    /// Played by playWingFlapEvent through the object's AudioSource; when it is null, each event
    /// logs an error instead of playing.
    /// </summary>
    public AudioClip wingFlap;
    private AudioClip nAttackVoice1;
    private AudioClip nAttackVoice2;
    private AudioClip nAttackVoice3;
    private AudioClip nAttackVoice4;
    public GameObject nAttack_fire;
    private AudioClip nAttackSound;
    public GameObject nAttack_hit;
    public GameObject Bat_drainLife;
    public GameObject Bat_drainLife_charge;
    private AudioClip cAttackVoice1;
    private AudioClip cAttackVoice2;
    public GameObject cAttack_hit;
    public GameObject castEffect;
    public GameObject castRing;
    private AudioClip audioClip_7;
    private AudioClip audioClip_8;
    private GameObject castRingInstance;
    private GameObject massCastEffect;
    private GameObject gameObject_2;
    private AudioClip massCastVoice1;
    private AudioClip massCastVoice2;
    private AudioClip phantomBaneSound;
    private AudioClip phantomBaneVoice1;
    private AudioClip phantomBaneVoice2;
    private AudioClip shadowGazeVoice1;
    private AudioClip shadowGazeVoice2;
    private GameObject shadowGazeHitEffect;
    private AudioClip shadowGazeHitSound;
    private GameObject demonGazeHitEffect;
    private AudioClip demonGazeHitSound;
    private AudioClip dissoluteVoice1;
    private AudioClip dissoluteVoice2;
    private AudioClip corruptionVoice1;
    private AudioClip corruptionVoice2;
    private AudioClip curseVoice1;
    private AudioClip curseVoice2;
    private GameObject echoesRingEffect;
    private AudioClip echoesVoice1;
    private AudioClip echoesVoice2;
    private GameObject echoesEffect;
    private GameObject echoesHitEffect;
    private AudioClip nightmareVoice1;
    private AudioClip nightmareVoice2;
    private GameObject nightmareRingEffect;
    private AudioClip doomVoice1;
    private AudioClip doomVoice2;
    private GameObject guardianObject;
    private float guardianEndTime;
    private float guardianNextActTime;
    private GameObject bigCastRingEffect;
    private AudioClip bigCastVoice;
    private GameObject gameObject_11;
    private AudioClip audioClip_30;
    private AudioClip audioClip_31;
    private GameObject guardianHitEffect;
    private Vector3 mirageOrbOrigin;
    private AudioClip audioClip_32;
    private AudioClip audioClip_33;
    private GameObject mirageOrbPrefab;
    private int mirageOrbSlot;
    private GameObject mirageOrbObject1;
    private GameObject mirageOrbObject2;
    private GameObject mirageOrbObject3;
    private GameObject mirageOrbObject4;
    private GameObject firstIllusion;
    private GameObject secondIllusion;
    private AudioClip audioClip_34;
    private AudioClip audioClip_35;
    public GameObject illusion;
    public GameObject illusion_ring;
    private AudioClip audioClip_36;
    private AudioClip audioClip_37;
    private AudioClip confusionVoice1;
    private AudioClip confusionVoice2;
    private GameObject gameObject_20;
    private float nextChiroptophobiaTime;
    private AudioClip hateTransferVoice1;
    private AudioClip hateTransferVoice2;
    private GameObject switchHitEffect;
    private AudioClip switchVoice1;
    private AudioClip switchVoice2;
    private AudioClip swapVoice1;
    private AudioClip swapVoice2;
    private GameObject swapHitEffect;
    private AudioClip dreamDazzleVoice1;
    private AudioClip dreamDazzleVoice2;
    private GameObject dreamDazzleHitEffect;
    private AudioClip dreamDazzleHitSound;
    private float dreamDazzleHitSoundTime;
    private AudioClip phantasmBlastVoice1;
    private AudioClip phantasmBlastVoice2;
    private GameObject phantasmBlastHitEffect;
    private AudioClip phantasmBlastHitSound;
    private float phantasmBlastHitSoundTime;
    private AudioClip charmVoice1;
    private AudioClip charmVoice2;
    private GameObject charmHitEffect;
    private GameObject mindControlTarget;
    private AudioClip mindControlVoice1;
    private AudioClip mindControlVoice2;
    private GameObject mindControlRingEffect;
    private GameObject dreamBurstHitEffect;
    private AudioClip dreamBurstHitSound;
    private AudioClip audioClip_56;
    private AudioClip IbslTsObdY;
    private AudioClip audioClip_57;
    private AudioClip audioClip_58;
    private GameObject shadowSacrificeRingEffect;
    private AudioClip shadowSacrificeVoice1;
    private AudioClip shadowSacrificeVoice2;
    private AudioClip audioClip_61;
    private AudioClip audioClip_62;
    private AudioClip ayclsXuwlJ;
    private AudioClip audioClip_63;
    private GameObject gameObject_29;
    private AudioClip audioClip_64;
    private AudioClip audioClip_65;
    private GameObject soulEaterHitEffect;
    private AudioClip soulEaterHitSound;
    private float soulEaterHitSoundTime;
    private AudioClip paranoiaVoice1;
    private AudioClip paranoiaVoice2;
    private GameObject paranoiaHitEffect;
    private GameObject shatteringDreamHitEffect;
    private AudioClip shatteringDreamHitSound;
    private float shatteringDreamHitSoundTime;
    private AudioClip nefariousWhipVoice1;
    private AudioClip nefariousWhipVoice2;
    private GameObject nefariousWhipHitEffect;
    private AudioClip blackServantVoice;
    private GameObject blackServantRingEffect;
    private AudioClip supportVoice;
    private GameObject gameObject_35;
    private AudioClip obsidianFangVoice1;
    private AudioClip obsidianFangVoice2;
    private GameObject obsidianFangHitEffect;
    private GameObject stunningGroundRingEffect;
    private AudioClip stunningGroundVoice1;
    private AudioClip stunningGroundVoice2;
    private GameObject psalmOfEnergyRingEffect;
    private GameObject seaAegisRingEffect;
    private AudioClip seaAegisVoice1;
    private AudioClip seaAegisVoice2;
    private GameObject assassinateHitEffect;
    private GameObject gameObject_40;
    private AudioClip assassinateVoice1;
    private AudioClip assassinateVoice2;
    private GameObject zephyrLoreRingEffect;
    private GameObject mineWalkerRingEffect;
    private GameObject replenishmentRingEffect;
    private GameObject elementalBoundRingEffect;
    private GameObject divineChannelRingEffect;
    private AudioClip divineChannelVoice1;
    private AudioClip divineChannelVoice2;
    private GameObject astralShiftRingEffect;
    private AudioClip astralShiftVoice1;
    private AudioClip astralShiftVoice2;
    private GameObject bloodCarnageRingEffect;
    private AudioClip bloodCarnageVoice1;
    private AudioClip bloodCarnageVoice2;
    private bool openWeaponNext;
    private AudioClip audioClip_87;
    private AudioClip audioClip_88;
    private float weaponTimer;
    private float trinketTimer;
    private float bootTimer;
    /// <summary>
    /// Given the value "none" by the constructor, before Awake runs.
    /// </summary>
    private string cachedPet;
    private int petLevel;
    private float petTimer;
    private AudioClip audioClip_89;
    private AudioClip activateVoice2;
    private AudioClip audioClip_91;
    private AudioClip audioClip_92;
    private GameObject deathEffect;
    private AudioClip deadVoice1;
    private AudioClip deadVoice2;
    private AudioClip reviveVoice;
    private AudioClip castVoice1;
    private AudioClip castVoice2;
    // Bat.SpellCast names the cast voices cast1Voice and cast2Voice.
    private AudioClip cast1Voice { get { return castVoice1; } set { castVoice1 = value; } }
    private AudioClip cast2Voice { get { return castVoice2; } set { castVoice2 = value; } }
    private AudioClip blindVoice1;
    private AudioClip blindVoice2;
    private AudioClip mirageOrbVoice1;
    private AudioClip mirageOrbVoice2;
    private AudioClip shadowIllusionVoice1;
    private AudioClip shadowIllusionVoice2;
    private AudioClip guardianOfTheNightVoice1;
    private AudioClip guardianOfTheNightVoice2;
    private GameObject guardianPrefab;
    private AudioClip shameVoice1;
    private AudioClip shameVoice2;
    private AudioClip darkStalkerVoice1;
    private AudioClip darkStalkerVoice2;
    private AudioClip soulEaterVoice1;
    private AudioClip soulEaterVoice2;
    private GameObject soulEaterRingEffect;
    private AudioClip mountVoice1;
    private AudioClip mountVoice2;
    private AudioClip activateVoice;
    private AudioClip koVoice1;
    private AudioClip koVoice2;

    /// <summary>
    /// Unity creates the component itself and runs this before Awake; cachedPet is the only field
    /// it sets.
    /// </summary>
    public Bat()
    {
        cachedPet = "none";
    }
    // Coroutine entry points called by onActionEvent, doSkill and the casts; each starts the body
    // written for it in the other pieces.
    public virtual System.Collections.IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID) { return new NormalAttack1Generator(mPos, tDir, tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_nAttack2(Vector3 mPos, Vector3 tDir, int tID) { return nAttack2(mPos, tDir, tID); }
    public virtual System.Collections.IEnumerator RPC_nAttack3(Vector3 mPos, Vector3 tDir, int tID) { return nAttack3(mPos, tDir, tID); }
    public virtual System.Collections.IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID) { return cAttack1(mPos, tDir, tID); }
    /// <summary>
    /// Takes the same three arguments as the other attacks but passes only mPos on to cAttack0;
    /// tDir and tID go nowhere.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tDir, int tID) { return cAttack0(mPos); }
    /// <summary>
    /// The arguments change order here: sName comes first in RPC_cast1 but last in r_cast1, so a
    /// caller must put the skill name ahead of the position.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_cast1(string sName, Vector3 mPos, Vector3 tDir, int tID, int sLv) { return r_cast1(mPos, tDir, tID, sLv, sName); }
    public virtual System.Collections.IEnumerator RPC_phantomBane_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return phantomBane(mPos, tDir, tID, sLv); }
    public virtual System.Collections.IEnumerator RPC_dissolute_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return dissolute(mPos, tDir, tID, sLv); }
    public virtual System.Collections.IEnumerator RPC_corruption_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return corruption(mPos, tDir, tID, sLv); }
    public virtual System.Collections.IEnumerator RPC_curse_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return curse(mPos, tDir, tID, sLv); }
    public virtual System.Collections.IEnumerator RPC_nightmare_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new NightmareChannelGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_doom_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new DoomCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    /// <summary>
    /// RPC_echoes accepts tID but does not pass it on, and neither do the guardian cast, mirage orb
    /// and shadow illusion entries below; the guardian channel just above does pass it.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_echoes(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new EchoesGenerator(mPos, tDir, sLv, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_guardianOfTheNight(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new GuardianChannelGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_guardianOfTheNight_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new GuardianOfTheNightCastGenerator(mPos, tDir, sLv, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_mirageOrb_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return t3_mirageOrb(mPos, tDir, sLv); }
    public virtual System.Collections.IEnumerator RPC_shadowIllusion_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return t3_shadowIllusion(mPos, tDir, sLv); }
    public virtual System.Collections.IEnumerator RPC_blind_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return t3_blind(mPos, tDir, tID, sLv); }
    public virtual System.Collections.IEnumerator RPC_confusion_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new ConfusionCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_hateTransfer_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new HateTransferCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    /// <summary>
    /// RPC_swap_cast has no sLv, unlike its neighbours, so the swap generator gets only the
    /// position, direction and target id.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_swap_cast(Vector3 mPos, Vector3 tDir, int tID) { return new SwapCastGenerator(mPos, tDir, tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_dreamDazzle_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new DreamDazzleCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    /// <summary>
    /// Both hit entries, here and for phantasmBlast, pass only tID and sLv, so the hit generators
    /// get no position or direction.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_dreamDazzle_hit(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new DreamDazzleHitGenerator(tID, sLv, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_phantasmBlast_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new PhantasmBlastCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_phantasmBlast_hit(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new PhantasmBlastHitGenerator(tID, sLv, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_charm_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new CharmCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_mindControl_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new MindControlCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_mimic_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new MimicCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
    /// <summary>
    /// Takes nID in the slot where the casts take sLv, and passes mPos, tID and nID, leaving out
    /// tDir.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_mimic_create(Vector3 mPos, Vector3 tDir, int tID, int nID) { return new MimicCreateGenerator(mPos, tID, nID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_shame_cast(Vector3 mPos, Vector3 tDir, int tID) { return shame(mPos, tDir, tID); }
    public virtual System.Collections.IEnumerator RPC_darkStalker_cast(Vector3 mPos, Vector3 tDir, int tID) { return darkStalker(mPos, tDir, tID); }
    public virtual System.Collections.IEnumerator RPC_soulEater(Vector3 mPos, Vector3 tDir, int tID) { return soulEater(mPos, tDir, tID); }
    public virtual System.Collections.IEnumerator RPC_blackServant(Vector3 mPos, Vector3 tDir, int tID) { return new BlackServantGenerator(mPos, tDir, tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_blackServant_cast(Vector3 mPos, Vector3 tDir, int tID) { return new BlackServantCastGenerator(mPos, tDir, tID, this).GetEnumerator(); }
    /// <summary>
    /// The nefariousWhip hit and assassinate pass only tID, while obsidianFang, mineWalker and
    /// divineChannel hand over only this. Position and direction are therefore dropped by all five.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_nefariousWhip_hit(Vector3 mPos, Vector3 tDir, int tID) { return new NefariousWhipHitGenerator(tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_obsidianFang(Vector3 mPos, Vector3 tDir, int tID) { return new ObsidianFangGenerator(this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_assassinate(Vector3 mPos, Vector3 tDir, int tID) { return new AssassinateGenerator(tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_mineWalker(Vector3 mPos, Vector3 tDir, int tID) { return new MineWalkerGenerator(this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_divineChannel(Vector3 mPos, Vector3 tDir, int tID) { return new DivineChannelGenerator(this).GetEnumerator(); }
    /// <summary>
    /// Puts the emote name eType first and passes it with mPos and tDir, leaving out tID.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_emotion(string eType, Vector3 mPos, Vector3 tDir, int tID) { return new EmotionGenerator(eType, mPos, tDir, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_useItem(Vector3 mPos, Vector3 tDir, int tID) { return new UseItemGenerator(mPos, tDir, tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_useMount(Vector3 mPos, Vector3 tDir, int tID) { return mountEffect(mPos, tDir, tID); }
    public virtual System.Collections.IEnumerator RPC_useCoin(Vector3 mPos, Vector3 tDir, int tID) { return coinEffect(mPos, tDir, tID); }

    /// <summary>
    /// Setting actionState to "standby" here is what lets the first Update call PlayerControl,
    /// which runs only in "standby" or "run".
    /// </summary>
    public virtual void Awake()
    {
        mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
        mChar.actionState = "standby";
        myTransform = transform;
        gameGui = (GameGui)Camera.main.GetComponent(typeof(GameGui));
        // Range with int arguments returns 0..11. petTimer therefore always starts below 12, and
        // the pet revive stays blocked until petTimer reaches 12.
        petTimer = UnityEngine.Random.Range(0, 12);
    }

    /// <summary>
    /// Runs after Awake, before the first Update. Only game types above 4 register these two
    /// timeouts; that is the same gate Update uses for the owner's per-frame updates. Each timeout
    /// has a base of 180 that is passed through agiAdjust first.
    /// </summary>
    public virtual void Start()
    {
        if (Game.mGameType > 4)
        {
            mChar.addTimeOut("nefariousWhip", mChar.agiAdjust(180F));
            mChar.addTimeOut("blackServant", mChar.agiAdjust(180F));
        }
    }

    /// <summary>
    /// Called by an animation event, and animEvent is not read. The sound plays for the owner, or
    /// for every copy in game types above 4. The else belongs to the wingFlap check, so the error
    /// is logged only when the outer test passes and the clip is null.
    /// </summary>
    public virtual void playWingFlapEvent(AnimationEvent animEvent)
    {
        if (mChar.isMine || Game.mGameType > 4)
            if (wingFlap != null)
                audio.PlayOneShot(wingFlap);
            else
                Debug.LogError("Missing wingFlap sound");
    }

    /// <summary>
    /// Within one frame the order is: the owner updates, then movement, then the death or knockout
    /// check. A character that starts the frame at hp 0 can therefore still be moved by
    /// PlayerControl before the death branch runs.
    /// </summary>
    public virtual void Update()
    {
        if (mChar != null && !mChar.hasStatus("hide"))
        {
            // The six owner updates run only in game types above 4 and only when mChar.isMine, one
            // after another in the order shown.
            if (Game.mGameType > 4)
            {
                if (mChar.isMine) WeaponUpdate();
                if (mChar.isMine) TrinketUpdate();
                if (mChar.isMine) BootUpdate();
                if (mChar.isMine) PetUpdate();
                if (mChar.isMine) GuardianOfTheNight();
                if (mChar.isMine) Chiroptophobia();
            }
            // Any actionState other than "standby" or "run" leaves movement untouched for this
            // frame, as does a character that is not controlled.
            if (mChar.isControlled)
                if (mChar.actionState == "standby" || mChar.actionState == "run")
                    PlayerControl();
            // Runs on every frame while hp is at or below 0 and actionState is not "dead", and
            // only the owner decides; on other copies the matching else sets hp back to 1. The
            // owner tries blackServant, then autoLife, then the pet revive, then death. Removing
            // blackServant is all that happens on its frame: hp stays at or below 0, so once
            // getStatus no longer returns that status, a later frame moves on to the next options.
            if (mChar.hp <= 0 && mChar.actionState != "dead")
                if (mChar.isMine)
                    if (mChar.getStatus("blackServant") != null)
                        mChar.RPC_RemoveStatus("blackServant");
                    else
                        if (mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null)
                        {
                            // autoLife needs no "death" status. The status is read before it is
                            // removed because its sLv and sID feed the heal, and with sLv 3 the
                            // heal amount is 3 * 100 = 300. Setting hp to 1 first also keeps this
                            // branch from firing on the next frame.
                            var autoLife = mChar.getStatus("autoLife");
                            mChar.hp = 1;
                            mChar.RPC_RemoveStatus("autoLife");
                            mChar.RPC_createEffect("autoLife");
                            mChar.RPC_AddHeal(254, autoLife.sLv * 100, 0, 0, 0, 0, autoLife.sID);
                        }
                        else if (!(petTimer < 12f) && Stringf.getString(mChar.pet, 0, 5) == "p_sab" && UnityEngine.Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null)
                        {
                            // The pet revive needs petTimer of at least 12, a pet id starting with
                            // "p_sab", and no "death" status. The roll is Random.Range(0, 100) in
                            // 0..99 against lckAdjust(3 + last digit). A last digit of 2 gives
                            // lckAdjust(5); if that stays 5, rolls 0..5 pass, a 6 in 100 chance.
                            mChar.hp = 1;
                            // Same pattern as autoLife: hp 1 ends the death check, then a heal of
                            // 100 is credited to the character's own ActorNr.
                            mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
                            // Resetting petTimer to 0 closes the gate above until petTimer is back
                            // at 12.
                            petTimer = 0f;
                            // Shown in the local chat as a system message.
                            Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
                        }
                        else
                        {
                            // Reached when neither a status nor the pet saved the character.
                            // Position and forward are packed into a UnityScript Array for
                            // RPC_dead. DeadEvent is raised only when PhotonClient is initialized,
                            // so offline only the local coroutine runs.
                            var deathInfo = new UnityScript.Lang.Array(new object[] { myTransform.position, myTransform.forward });
                            StartCoroutine(RPC_dead(deathInfo));
                            if (PhotonClient.IsInitialized()) mChar.DeadEvent();
                        }
            else
                mChar.hp = 1;
            else if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko")
                if (mChar.isMine)
                {
                    // A knockout needs hp above 0, ko at or below 0 and actionState not already
                    // "ko", and it is decided only by the owner; on other copies ko is set to 1,
                    // which keeps them out of this branch. The owner starts RPC_ko and reports
                    // KoEvent when Photon is initialized.
                    var koInfo = new UnityScript.Lang.Array(new object[] { myTransform.position, myTransform.forward });
                    StartCoroutine(RPC_ko(koInfo));
                    if (PhotonClient.IsInitialized()) mChar.KoEvent();
                    // Both illusions are knocked out along with their owner, and Unity's bool test
                    // treats a destroyed illusion as absent. RPC_ko is started on the illusion's
                    // own Bat_illusion, so that coroutine belongs to the illusion's object rather
                    // than this one. KoEvent is still sent when only the CharacterControl is
                    // present.
                    if (firstIllusion)
                    {
                        var illusionScript = (Bat_illusion)firstIllusion.GetComponent(typeof(Bat_illusion));
                        var illusionControl = (CharacterControl)firstIllusion.GetComponent(typeof(CharacterControl));
                        if (illusionScript)
                        {
                            var illusionInfo = new UnityScript.Lang.Array(new object[] { firstIllusion.transform.position, firstIllusion.transform.forward });
                            illusionScript.StartCoroutine(illusionScript.RPC_ko(illusionInfo));
                        }
                        if (PhotonClient.IsInitialized() && illusionControl)
                            illusionControl.KoEvent();
                    }

                    // Same steps as for firstIllusion.
                    if (secondIllusion)
                    {
                        var illusionScript = (Bat_illusion)secondIllusion.GetComponent(typeof(Bat_illusion));
                        var illusionControl = (CharacterControl)secondIllusion.GetComponent(typeof(CharacterControl));
                        if (illusionScript)
                        {
                            var illusionInfo = new UnityScript.Lang.Array(new object[] { secondIllusion.transform.position, secondIllusion.transform.forward });
                            illusionScript.StartCoroutine(illusionScript.RPC_ko(illusionInfo));
                        }
                        if (PhotonClient.IsInitialized() && illusionControl)
                            illusionControl.KoEvent();
                    }
                }
                else
                    mChar.ko = 1;
        }
    }

    /// <summary>
    /// Works on a local copy of moveSpeed and writes it and vMovement back at the end, so the lerps
    /// below carry on from frame to frame. The owner steers from input; every other copy closes in
    /// on nPosition and faces nDirection once it arrives.
    /// </summary>
    public virtual void PlayerControl()
    {
        // When Talnerex.__spear931 is set on a player, recieveGravity is switched off here, input
        // steering is forced on below, and Space and LeftControl add vertical movement.
        if (Talnerex.__spear931 && mChar.isPlayer) mChar.recieveGravity = false;
        var speed = mChar.moveSpeed;
        var runSpeed = mChar.runSpeed;
        Vector3 forward;
        forward = default(Vector3);
        var movement = Vector3.zero;
        var sqrDistance = 0f;
        // Game types 2 and 3 clamp the run speed to 4..8, so a runSpeed of 10 is used as 8 and one
        // of 3 as 4. Only this local copy changes; mChar.runSpeed keeps its value.
        if (Game.mGameType == 2 || Game.mGameType == 3) runSpeed = Mathf.Clamp(runSpeed, 4f, 8f);
        if (mChar.isMine)
        {
            // The bit with value 4 in CFlags turns on input steering; with it clear, the owner
            // only gets the falling branch below.
            var freeMove = (int)mChar.CFlags & 4;
            if (Talnerex.__spear931 && mChar.isPlayer)
            {
                freeMove = 1;
            }
            if (freeMove != 0)
            {
                // The camera forward is flattened to the ground plane. (forward.z, 0, -forward.x)
                // is that direction turned 90 degrees to the right seen from above, so forward
                // (0,0,1) gives right (1,0,0). A camera looking straight down yields a zero
                // forward, and then no input moves the character.
                forward = Camera.main.transform.TransformDirection(Vector3.forward);
                forward.y = 0f;
                forward = forward.normalized;
                movement = Input.GetAxisRaw("Vertical") * forward + Input.GetAxisRaw("Horizontal") * new Vector3(forward.z, 0f, -forward.x);
                // Normalizing keeps diagonals as fast as straight moves: Vertical 1 and Horizontal
                // 1 with forward (0,0,1) give (1,0,1), which becomes about (0.707,0,0.707).
                movement = movement.normalized;
                // The "drunk" status reverses the input direction.
                if (mChar.hasStatus("drunk")) movement *= -1f;
                var running = false;
                if (Game.mGameState == eGameState.Normal)
                {
                    // The vertical part is added after normalizing, so Space held with a diagonal
                    // gives (0.707,1,0.707), a length of about 1.41. It also tilts the rotation
                    // that LookRotation sets from movement below.
                    if (Talnerex.__spear931 && mChar.isPlayer) movement.y += (Input.GetKey(KeyCode.Space) ? 1 : 0) - (Input.GetKey(KeyCode.LeftControl) ? 1 : 0);
                    // Running needs eGameState.Normal, nonzero movement, the chat closed and
                    // LeftAlt up; otherwise the character slows to a stop even with keys held.
                    if (movement != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                    {
                        mChar.actionState = "run";
                        // speed eases toward runSpeed clamped to 0..12, covering 4 * deltaTime of
                        // the gap per frame. From 0 with runSpeed 8 and deltaTime 0.02, the first
                        // frame gives 0.64. Mathf.Lerp clamps its t at 1, so a frame of 0.25 s or
                        // longer jumps straight to the target.
                        speed = Mathf.Lerp(speed, Mathf.Clamp(runSpeed, 0f, 12f), 4f * Time.deltaTime);
                        myTransform.rotation = Quaternion.LookRotation(movement);
                        animation.Play("run");
                        animation.wrapMode = WrapMode.Loop;
                        running = true;
                    }
                }
                if (!running)
                {
                    // actionState returns to "standby" whenever the character is not running,
                    // including outside eGameState.Normal.
                    mChar.actionState = "standby";
                    speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                    // Below a tenth of runSpeed the speed snaps to 0 and the ease-out ends; with
                    // runSpeed 8, anything under 0.8 becomes 0.
                    if (!(speed >= 0.1f * runSpeed)) speed = 0f;
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if ((mChar.actionState == "standby" || mChar.actionState == "run") && !(mChar.verticalSpeed >= -9.18f))
            {
                // Without input steering, the owner only reacts when verticalSpeed is below -9.18:
                // speed eases to 0 and "falling" plays, with actionState left as it is.
                speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                PlayAnimation("falling", 0.2f);
                animation.wrapMode = WrapMode.Loop;
            }
        }
        else
        {
            // For a copy owned elsewhere, movement is the offset to nPosition as returned by
            // Math.vFlat. Its squared length is compared straight against runSpeed, so with
            // runSpeed 8 any gap longer than about 2.83 is closed by a jump instead of a run.
            movement = Math.vFlat(mChar.nPosition - myTransform.position);
            sqrDistance = movement.sqrMagnitude;
            if (mChar.nSpeed != 0f)
            {
                // With nSpeed nonzero, the jump lands 0.1 * speed behind nPosition along mChar's
                // facing: a speed of 5 puts it 0.5 units back.
                if (!(sqrDistance <= runSpeed))
                    myTransform.position = mChar.nPosition - 0.1f * speed * mChar.transform.forward;
                else if (!(sqrDistance <= 0.01f))
                {
                    // The thresholds are squared. Between 0.1 and 1 unit away the copy eases
                    // toward nSpeed; farther out it eases toward 1.2 * runSpeed to catch up, which
                    // is 9.6 for runSpeed 8. Closer than 0.1 unit this block is skipped.
                    if (!(sqrDistance <= 1f))
                        speed = Mathf.Lerp(speed, 1.2f * runSpeed, 10f * Time.deltaTime);
                    else
                        speed = Mathf.Lerp(speed, mChar.nSpeed, 10f * Time.deltaTime);
                    // movement is not normalized, so the dot product measures how far the offset
                    // reaches along the current facing, not an angle. A 2-unit offset straight
                    // ahead turns smoothly, while a 0.3-unit one snaps to face it.
                    if (!(Vector3.Dot(myTransform.forward, movement) <= 0.5f))
                        myTransform.rotation = Quaternion.LookRotation(Vector3.Slerp(myTransform.forward, movement, 10f * Time.deltaTime));
                    else
                        myTransform.rotation = Quaternion.LookRotation(movement);
                    animation.Play("run");
                    animation.wrapMode = WrapMode.Loop;
                }
                else if (!(Time.time <= mChar.nSpeed + 0.3f))
                {
                    speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                    if (!(speed >= 0.01f))
                        speed = 0f;
                    myTransform.rotation = Quaternion.LookRotation(mChar.nDirection);
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if (speed != 0f)
                if (!(sqrDistance <= runSpeed))
                {
                    var transform = myTransform;
                    var position = mChar.nPosition;
                    if (!mChar.isControlled)
                        transform.position = position;
                }
                else if (!(sqrDistance <= 0.01f))
                {
                    // Here nSpeed is 0. Between 0.1 unit and the jump distance the copy turns
                    // gradually and runs, easing toward runSpeed when more than about 0.316 away
                    // (squared 0.1) and toward 1 when nearer.
                    myTransform.rotation = Quaternion.LookRotation(Vector3.Slerp(myTransform.forward, movement, 10f * Time.deltaTime));
                    if (!(sqrDistance <= 0.1f))
                        speed = Mathf.Lerp(speed, runSpeed, 10f * Time.deltaTime);
                    else
                        speed = Mathf.Lerp(speed, 1f, 10f * Time.deltaTime);
                    animation.CrossFade("run", 0.5f);
                    animation.wrapMode = WrapMode.Loop;
                }
                else
                {
                    // Within 0.1 unit the copy stops at once and takes the network facing
                    // nDirection.
                    myTransform.rotation = Quaternion.LookRotation(mChar.nDirection);
                    speed = 0f;
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            else
            {
                // With nSpeed and speed both 0 the copy only idles, and its position is not
                // corrected however far it is from nPosition.
                animation.CrossFade("root", 0.2f);
                animation.wrapMode = WrapMode.Loop;
            }
        }
        // For the owner this is the steering vector built from input, or zero in the falling
        // branch; for other copies it is the raw offset to nPosition.
        mChar.vMovement = movement;
        mChar.moveSpeed = speed;
    }

    /// <summary>
    /// A clip not yet on the Animation component is loaded through AddAnimation first. A fade time
    /// of 0 or less plays the clip at once instead of crossfading, and a name AddAnimation cannot
    /// supply is logged while nothing plays.
    /// </summary>
    public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
    {
        if (animation[nAnimationName])
            if (!(nCrossFadeTime > 0f))
                animation.Play(nAnimationName);
            else
                animation.CrossFade(nAnimationName, nCrossFadeTime);
        else if (AddAnimation(nAnimationName))
            if (!(nCrossFadeTime > 0f))
                animation.Play(nAnimationName);
            else
                animation.CrossFade(nAnimationName, nCrossFadeTime);
        else
            Debug.LogError("Cannot find" + nAnimationName);
    }

    /// <summary>
    /// Returns true only when it adds a clip, and returns false when the state already exists,
    /// which PlayAnimation never reaches because it checks the same state first. Each known name
    /// maps to a prefab under Resources, with "root" coming from the Bat prefab. An unknown name
    /// leaves source null and returns false.
    /// </summary>
    public virtual bool AddAnimation(string nAnimationName)
    {
        if (animation[nAnimationName])
            return false;
        GameObject source = null;
        string clipName = nAnimationName;
        if (clipName == "root")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/Bat", typeof(GameObject));
        else if (clipName == "run")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/run", typeof(GameObject));
        else if (clipName == "ko")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/ko", typeof(GameObject));
        else if (clipName == "getUp")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/getUp", typeof(GameObject));
        else if (clipName == "falling")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/falling", typeof(GameObject));
        else if (clipName == "nAttack1")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/nAttack1", typeof(GameObject));
        else if (clipName == "nAttack2")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/nAttack2", typeof(GameObject));
        else if (clipName == "nAttack3")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/nAttack3", typeof(GameObject));
        else if (clipName == "cAttack1")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/cAttack1", typeof(GameObject));
        else if (clipName == "cAttack2")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/cAttack2", typeof(GameObject));
        else if (clipName == "cast1")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/cast1", typeof(GameObject));
        else if (clipName == "cast2")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/cast2", typeof(GameObject));
        else if (clipName == "cast3")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/cast3", typeof(GameObject));
        else if (clipName == "bigCast1")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/bigCast1", typeof(GameObject));
        else if (clipName == "bigCast2")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/bigCast2", typeof(GameObject));
        else if (clipName == "bigCast3")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/bigCast3", typeof(GameObject));
        else if (clipName == "channel")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/channel", typeof(GameObject));
        else if (clipName == "echoes")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/echoes", typeof(GameObject));
        else if (clipName == "soulEater")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/soulEater", typeof(GameObject));
        else if (clipName == "wave")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/wave", typeof(GameObject));
        else if (clipName == "bow")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/bow", typeof(GameObject));
        else if (clipName == "sit")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/sit", typeof(GameObject));
        else if (clipName == "sleep")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/sleep", typeof(GameObject));
        else if (clipName == "laugh")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/laugh", typeof(GameObject));
        else if (clipName == "cry")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/cry", typeof(GameObject));
        else if (clipName == "cheer")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/cheer", typeof(GameObject));
        else if (clipName == "beg")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/beg", typeof(GameObject));
        else if (clipName == "talk")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/talk", typeof(GameObject));
        else if (clipName == "pose")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/pose", typeof(GameObject));
        else if (clipName == "pose5")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/pose5", typeof(GameObject));
        else if (clipName == "pose15")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/pose15", typeof(GameObject));
        else if (clipName == "pose25")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/pose25", typeof(GameObject));
        else if (clipName == "pose35")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/pose35", typeof(GameObject));
        else if (clipName == "pose45")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/pose45", typeof(GameObject));
        else if (clipName == "pose46")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/pose46", typeof(GameObject));
        else if (clipName == "pose58")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/pose58", typeof(GameObject));
        else if (clipName == "pose65")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/pose65", typeof(GameObject));
        else if (clipName == "pose66")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/pose66", typeof(GameObject));
        else if (clipName == "battle")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/battle", typeof(GameObject));
        else if (clipName == "dance")
            source = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Animations/dance", typeof(GameObject));
        // The prefab must load and carry an Animation component with a state of exactly the
        // requested name; otherwise nothing is added.
        if (source)
        {
            var sourceAnimation = (Animation)source.GetComponent(typeof(Animation));
            if (sourceAnimation)
            {
                // The enumerator walks the prefab's AnimationState entries, and anything not typed
                // as AnimationState is coerced first. The loop returns on the first state whose
                // name matches.
                var enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(sourceAnimation);
                while (enumerator.MoveNext())
                {
                    var current = enumerator.Current;
                    AnimationState animationState;
                    if (!(current is AnimationState))
                        current = RuntimeServices.Coerce(current, typeof(AnimationState));
                    animationState = (AnimationState)current;
                    if (!(animationState.name == nAnimationName))
                        continue;
                    // The clip is stored under the requested name, so later calls find
                    // animation[nAnimationName] and Resources.Load is not repeated for that clip.
                    this.animation.AddClip(animationState.clip, nAnimationName);
                    UnityScript.Lang.UnityRuntimeServices.Update(enumerator, animationState);
                    return true;
                }
            }
        }
        // Reached when the prefab failed to load, has no Animation component, or has no state with
        // that name.
        return false;
    }
}

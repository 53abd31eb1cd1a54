/*
 * Drives one Bison hero on top of a CharacterControl. Awake caches components and attaches an
 * ItemControl child, Start sets up extras that depend on the game type, and Update runs each frame
 * to handle input, death and knockout through CharacterControl. PlayerControl reads keyboard and
 * camera on the owning client and eases remote copies toward the networked position, then writes
 * its result back into mChar.vMovement and mChar.moveSpeed. Clips are played by name through
 * PlayAnimation, which uses AddAnimation to load any clip not yet on the Animation component from
 * a prefab under Resources. Many flows branch on mChar.isMine, so only the owning client starts
 * death, revival and knockout.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Hashtable = System.Collections.Hashtable;
using Object = UnityEngine.Object;
using Action = System.Action;

[Serializable]
[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
public partial class Bison : MonoBehaviour
{
    /// <summary>
    /// Filled in Awake from the CharacterControl component that the class attribute requires.
    /// Update skips all of its work while this is null or destroyed.
    /// </summary>
    public CharacterControl mChar;
    private Transform myTransform;
    private GameGui gameGui_0;
    public AudioClip footStep_left;
    public AudioClip footStep_right;
    private AudioClip nAttack1Voice;
    private AudioClip nAttack2Voice;
    private AudioClip nAttack3Voice;
    private AudioClip nAttack4Voice;
    private AudioClip nAttack5Voice;
    public GameObject nAttack_hit;
    private float nextHitSoundTime;
    public AudioClip axe_hitFx1;
    public AudioClip hammer_hitFx1;
    private GameObject cAttack1DustPrefab;
    private AudioClip cAttack1Voice;
    private AudioClip cAttack2Voice;
    private GameObject solidChargeRingPrefab;
    private AudioClip holdCharge1Voice;
    private AudioClip holdCharge2Voice;
    private AudioClip audioClip_9;
    private GameObject cAttack2DustPrefab;
    private AudioClip audioClip_10;
    private AudioClip audioClip_11;
    private AudioClip audioClip_12;
    private GameObject holdChargeFirePrefab;
    private GameObject spinHackRingPrefab;
    public GameObject cAttack_hit;
    private float nextBloodRageTime;
    private GameObject enrageRingPrefab;
    private AudioClip audioClip_13;
    private AudioClip enrage2Voice;
    private GameObject slamRingPrefab;
    private GameObject slamDustPrefab;
    private AudioClip slam1Voice;
    private AudioClip slam2Voice;
    private GameObject aspectSlamPrefab;
    private GameObject trample1Prefab;
    private GameObject trample2Prefab;
    private GameObject trampleDustPrefab;
    private AudioClip trample1Voice;
    private AudioClip trample2Voice;
    private GameObject aspectTramplePrefab;
    private GameObject knockDownPrefab;
    private GameObject bigCastRingPrefab;
    private AudioClip knockDown1Voice;
    private AudioClip knockDown2Voice;
    private GameObject afterShockPrefab;
    private GameObject knockDownHitPrefab;
    private GameObject farStunRingPrefab;
    private AudioClip farStun1Voice;
    private AudioClip farStun2Voice;
    private GameObject farStunPrefab;
    private GameObject instantRushRingPrefab;
    private GameObject instantRushDustPrefab;
    private AudioClip instantRush1Voice;
    private AudioClip instantRush2Voice;
    private float nextFuryTranceTime;
    private AudioClip furyTrance1Voice;
    private AudioClip furyTrance2Voice;
    private GameObject overPowerPrefab;
    private AudioClip overPower1Voice;
    private AudioClip overPower2Voice;
    private GameObject overSwingRingPrefab;
    private AudioClip overSwing1Voice;
    private AudioClip overSwing2Voice;
    private GameObject powerCleavePrefab;
    private GameObject powerHammerPrefab;
    private GameObject powerCleaveRingPrefab;
    private GameObject powerReelRingPrefab;
    private AudioClip powerCleave1Voice;
    private AudioClip powerCleave2Voice;
    private AudioClip powerHammer1Voice;
    private AudioClip powerHammer2Voice;
    private GameObject powerCleaveHitPrefab;
    private GameObject powerHammerHitPrefab;
    private GameObject warcryRingPrefab;
    private AudioClip warcry1Voice;
    private AudioClip warcry2Voice;
    public GameObject overLord;
    private AudioClip overPride1Voice;
    private AudioClip overPride2Voice;
    private float nextOverPrideVoiceTime;
    private GameObject ironShieldRingPrefab;
    private AudioClip ironShield1Voice;
    private AudioClip ironShield2Voice;
    private GameObject gameObject_30;
    private AudioClip audioClip_41;
    private AudioClip audioClip_42;
    private AudioClip audioClip_43;
    private AudioClip audioClip_44;
    private GameObject gameObject_31;
    private AudioClip audioClip_45;
    private AudioClip audioClip_46;
    private GameObject earthRupturePrefab;
    private GameObject gameObject_33;
    private GameObject gameObject_34;
    private AudioClip audioClip_47;
    private AudioClip audioClip_48;
    private GameObject gameObject_35;
    private AudioClip LmmqDydhDx;
    private AudioClip audioClip_49;
    private GameObject onslaughtRingPrefab;
    private AudioClip audioClip_50;
    private AudioClip onslaught2Voice;
    private GameObject prideCrusherRingPrefab;
    private AudioClip prideCrusher1Voice;
    private AudioClip prideCrusher2Voice;
    private GameObject massStunPrefab;
    private GameObject magmaClutterRing1Prefab;
    private GameObject magmaClutterRing2Prefab;
    private AudioClip magmaClutter1Voice;
    private AudioClip magmaClutter2Voice;
    private GameObject magmaClutterHitPrefab;
    private GameObject calamityHammerRingPrefab;
    private AudioClip calamityHammerVoice;
    private GameObject calamityHammerFirePrefab;
    private AudioClip supportVoice;
    private GameObject gameObject_42;
    private AudioClip obsidianFang1Voice;
    private AudioClip obsidianFang2Voice;
    private GameObject obsidianFangHitPrefab;
    private GameObject stunningGroundRingPrefab;
    private AudioClip stunningGround1Voice;
    private AudioClip stunningGround2Voice;
    private GameObject psalmOfEnergyRingPrefab;
    private GameObject seaAegisRingPrefab;
    private AudioClip seaAegis1Voice;
    private AudioClip seaAegis2Voice;
    private GameObject assassinateHitPrefab;
    private GameObject gameObject_48;
    private AudioClip assassinate1Voice;
    private AudioClip assassinate2Voice;
    private GameObject zephyrLoreRingPrefab;
    private GameObject mineWalkerRingPrefab;
    private GameObject replenishmentRingPrefab;
    private GameObject elementalBoundRingPrefab;
    private GameObject divineChannelRingPrefab;
    private AudioClip divineChannel1Voice;
    private AudioClip divineChannel2Voice;
    private GameObject astralShiftRingPrefab;
    private AudioClip astralShift1Voice;
    private AudioClip astralShift2Voice;
    private GameObject bloodCarnageRingPrefab;
    private AudioClip bloodCarnage1Voice;
    private AudioClip bloodCarnage2Voice;
    private AudioClip audioClip_72;
    private AudioClip audioClip_73;
    private AudioClip audioClip_74;
    private float weaponTimer;
    private float trinketTimer;
    private float bootTimer;
    private string lastPet;
    private int int_0;
    /// <summary>
    /// Set to a random whole number in Awake. Update's pet revival only runs when this is at least
    /// 12.
    /// </summary>
    private float petTimer;
    private AudioClip audioClip_75;
    private AudioClip activate2Voice;
    private AudioClip audioClip_77;
    private AudioClip audioClip_78;
    private GameObject deadEffectPrefab;
    private AudioClip dead1Voice;
    private AudioClip dead2Voice;
    private AudioClip reviveVoice;

    /// <summary>
    /// Gives lastPet the non-null starting value "none" before Awake runs.
    /// </summary>
    public Bison()
    {
        lastPet = "none";
    }

    public virtual void Awake()
    {
        // RequireComponent on the class makes sure a CharacterControl is present to cast here.
        mChar = (CharacterControl) GetComponent(typeof(CharacterControl));
        // Starting in "standby" lets Update hand control to PlayerControl on the first frame that
        // the character is controlled.
        mChar.actionState = "standby";
        myTransform = transform;
        // The GUI is taken from the main camera, so Camera.main must exist with a GameGui attached
        // when Awake runs, or this line throws.
        gameGui_0 = (GameGui) Camera.main.GetComponent(typeof(GameGui));
        // The int overload of Random.Range excludes the upper bound, so petTimer starts as a whole
        // number from 0 to 11.
        petTimer = UnityEngine.Random.Range(0, 12);
        // Each hero gets its own child GameObject named "itemControl". Parenting it moves it and
        // destroys it with the hero, and this Bison is set as its user.
        mItemControl = (ItemControl)new GameObject("itemControl").AddComponent(typeof(ItemControl));
        mItemControl.transform.parent = transform;
        mItemControl.user = this;
    }

    public virtual void Start()
    {
        // The overLord is created only when the game type is above 4 and skill 313 is present.
        if (Game.mGameType > 4 && mChar.hasSkill(313))
        {
            createOverLord();
        }

        if (Game.mGameType > 4)
        {
            // In game types above 4 both timeouts are registered on Start, with base values 90 and
            // 150 each passed through mChar.agiAdjust.
            mChar.addTimeOut("magmaClutter", mChar.agiAdjust(90f));
            mChar.addTimeOut("calamityHammer", mChar.agiAdjust(150f));
        }
    }

    /// <summary>
    /// Called by animation events. The footstep plays for the owner's copy, or for every copy in
    /// game types above 4.
    /// </summary>
    public virtual void playLeftFootEvent(AnimationEvent animEvent)
    {
        if (mChar.isMine || Game.mGameType > 4)
        {
            audio.PlayOneShot(footStep_left);
        }
    }

    /// <summary>
    /// Same rule as playLeftFootEvent, using the right-foot clip.
    /// </summary>
    public virtual void playRightFootEvent(AnimationEvent animEvent)
    {
        if (mChar.isMine || Game.mGameType > 4)
        {
            audio.PlayOneShot(footStep_right);
        }
    }

    /// <summary>
    /// Runs every frame. A missing mChar or a "hide" status skips everything, including the death
    /// and knockout checks.
    /// </summary>
    public virtual void Update()
    {
        if (mChar && !mChar.hasStatus("hide"))
        {
            // In game types above 4, only the owning client runs the per-frame weapon, trinket,
            // boot, pet and rage updates, in that order.
            if (Game.mGameType > 4)
            {
                if (mChar.isMine)
                    WeaponUpdate();
                if (mChar.isMine)
                    TrinketUpdate();
                if (mChar.isMine)
                    BootUpdate();
                if (mChar.isMine)
                    PetUpdate();
                if (mChar.isMine)
                    getBloodRage();
                if (mChar.isMine)
                    getBerserkerRush();
                if (mChar.isMine)
                    getFuryTrance();
            }

            // PlayerControl runs only while the action state is "standby" or "run", so it does
            // nothing during ko, dead or any other state.
            if (mChar.isControlled && (mChar.actionState == "standby" || mChar.actionState == "run"))
                PlayerControl();
            // Death is checked before knockout. Because of the else-if, a character at 0 hp or
            // below never starts a knockout in the same frame.
            if (mChar.hp <= 0 && mChar.actionState != "dead")
            {
                // Only the owner resolves death, in priority order: blackServant, then autoLife,
                // then pet revival, and only then actual death. Removing blackServant leaves hp at
                // or below 0, so the next frame runs these checks again without it. Other clients
                // set hp to 1 instead, so this branch stops matching for them.
                if (mChar.isMine)
                    if (mChar.getStatus("blackServant") != null)
                        mChar.RPC_RemoveStatus("blackServant");
                    else if (mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null)
                    {
                        // autoLife is skipped when a "death" status is present. The status is read
                        // before it is removed so its sLv and sID can still be used; with sLv 3
                        // the heal call passes 300.
                        statusClass autoLifeStatus = mChar.getStatus("autoLife");
                        mChar.hp = 1;
                        mChar.RPC_RemoveStatus("autoLife");
                        mChar.RPC_createEffect("autoLife");
                        mChar.RPC_AddHeal(254, autoLifeStatus.sLv * 100, 0, 0, 0, 0, autoLifeStatus.sID);
                    }
                    else if (!(petTimer < 12f) && Stringf.getString(mChar.pet, 0, 5) == "p_sab" && UnityEngine.Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null)
                    {
                        // Reached when petTimer is at least 12, mChar.pet starts with "p_sab", no
                        // "death" status is present, and a roll from 0 to 99 is at most
                        // lckAdjust(3 + the pet name's last digit). Example: a pet name ending in
                        // 2 gives lckAdjust(5). If that returns 5, rolls 0 to 5 pass, which is 6
                        // chances in 100.
                        mChar.hp = 1;
                        mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
                        // Resetting petTimer blocks another pet revival until it climbs back to 12.
                        petTimer = 0f;
                        Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
                    }
                    else
                    {
                        // Death runs as a coroutine given the current position and facing.
                        // DeadEvent is sent only when PhotonClient is initialized; otherwise only
                        // the local coroutine runs.
                        StartCoroutine_Auto(RPC_dead(new UnityScript.Lang.Array(transform.position, transform.forward)));
                        if (PhotonClient.IsInitialized())
                            mChar.DeadEvent();
                    }
                else
                    mChar.hp = 1;
            }
            else if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" &&
                     mChar.actionState != "dead")
            {
                // A live character whose ko value has dropped to 0 or below is knocked out, unless
                // it is already in ko or dead. The owner starts the RPC_ko coroutine and, when
                // Photon is initialized, sends KoEvent. Other copies set ko to 1 so the condition
                // stops matching.
                if (mChar.isMine)
                {
                    StartCoroutine_Auto(RPC_ko(new UnityScript.Lang.Array(transform.position, transform.forward)));
                    if (PhotonClient.IsInitialized())
                        mChar.KoEvent();
                }
                else
                    mChar.ko = 1;
            }
        }
    }

    /// <summary>
    /// A nCrossFadeTime of 0 or less plays the clip at once; a positive value cross-fades. A name
    /// missing from the Animation component is loaded through AddAnimation and then played the same
    /// way. If loading fails, an error is logged and nothing plays.
    /// </summary>
    public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
    {
        if (animation[nAnimationName])
        {
            if (!(nCrossFadeTime > 0f))
            {
                animation.Play(nAnimationName);
            }
            else
            {
                animation.CrossFade(nAnimationName, nCrossFadeTime);
            }
        }
        else if (AddAnimation(nAnimationName))
        {
            if (!(nCrossFadeTime > 0f))
            {
                animation.Play(nAnimationName);
            }
            else
            {
                animation.CrossFade(nAnimationName, nCrossFadeTime);
            }
        }
        else
        {
            Debug.LogError(Boo.Lang.Runtime.RuntimeServices.op_Addition("Cannot find ", nAnimationName));
        }
    }

    /// <summary>
    /// Adds a clip to this Animation component, taken from a prefab under
    /// GameAssets/Characters/Heroes/Bison/Animations whose file name matches nAnimationName.
    /// Returns true only when the clip was added. It returns false for a name already present or
    /// not in the switch, a missing prefab or Animation component, or no state with that exact
    /// name.
    /// </summary>
    public virtual bool AddAnimation(string nAnimationName)
    {
        // A name already present also returns false, so the result does not separate "already
        // loaded" from "failed". PlayAnimation calls this only when the name is absent.
        if (animation[nAnimationName])
        {
            return false;
        }

        GameObject animationPrefab = null;
        // Each case maps a name to a Resources path ending in the same name. A name not listed
        // leaves animationPrefab null, so a new animation needs a case here before PlayAnimation
        // can load it.
        switch (nAnimationName)
        {
            case "root":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/root", typeof(GameObject));
                break;
            case "run":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/run", typeof(GameObject));
                break;
            case "ko":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/ko", typeof(GameObject));
                break;
            case "getUp":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/getUp", typeof(GameObject));
                break;
            case "falling":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/falling", typeof(GameObject));
                break;
            case "nAttack1":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/nAttack1", typeof(GameObject));
                break;
            case "nAttack2":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/nAttack2", typeof(GameObject));
                break;
            case "nAttack3":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/nAttack3", typeof(GameObject));
                break;
            case "nAttack4":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/nAttack4", typeof(GameObject));
                break;
            case "nAttack5":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/nAttack5", typeof(GameObject));
                break;
            case "cAttack1":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/cAttack1", typeof(GameObject));
                break;
            case "cAttack2":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/cAttack2", typeof(GameObject));
                break;
            case "cAttack3":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/cAttack3", typeof(GameObject));
                break;
            case "cAttack4":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/cAttack4", typeof(GameObject));
                break;
            case "cAttack5":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/cAttack5", typeof(GameObject));
                break;
            case "cAttack6":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/cAttack6", typeof(GameObject));
                break;
            case "enrage":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/enrage", typeof(GameObject));
                break;
            case "knockDown":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/knockDown", typeof(GameObject));
                break;
            case "slam":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/slam", typeof(GameObject));
                break;
            case "trample1":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/trample1", typeof(GameObject));
                break;
            case "trample2":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/trample2", typeof(GameObject));
                break;
            case "farStun":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/farStun", typeof(GameObject));
                break;
            case "instantRush":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/instantRush", typeof(GameObject));
                break;
            case "overPower":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/overPower", typeof(GameObject));
                break;
            case "overSwing":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/overSwing", typeof(GameObject));
                break;
            case "cleave":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/cleave", typeof(GameObject));
                break;
            case "warcry":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/warcry", typeof(GameObject));
                break;
            case "earthRupture":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/earthRupture", typeof(GameObject));
                break;
            case "earthSmasher":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/earthSmasher", typeof(GameObject));
                break;
            case "prideCrusher":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/prideCrusher", typeof(GameObject));
                break;
            case "magmaClutter":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/magmaClutter", typeof(GameObject));
                break;
            case "calamityHammer":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/calamityHammer", typeof(GameObject));
                break;
            case "wave":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/wave", typeof(GameObject));
                break;
            case "bow":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/bow", typeof(GameObject));
                break;
            case "sit":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/sit", typeof(GameObject));
                break;
            case "sleep":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/sleep", typeof(GameObject));
                break;
            case "laugh":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/laugh", typeof(GameObject));
                break;
            case "cry":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/cry", typeof(GameObject));
                break;
            case "cheer":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/cheer", typeof(GameObject));
                break;
            case "beg":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/beg", typeof(GameObject));
                break;
            case "talk":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/talk", typeof(GameObject));
                break;
            case "pose":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/pose", typeof(GameObject));
                break;
            case "pose5":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/pose5", typeof(GameObject));
                break;
            case "pose15":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/pose15", typeof(GameObject));
                break;
            case "pose25":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/pose25", typeof(GameObject));
                break;
            case "pose35":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/pose35", typeof(GameObject));
                break;
            case "pose45":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/pose45", typeof(GameObject));
                break;
            case "pose46":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/pose46", typeof(GameObject));
                break;
            case "pose58":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/pose58", typeof(GameObject));
                break;
            case "pose65":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/pose65", typeof(GameObject));
                break;
            case "pose66":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/pose66", typeof(GameObject));
                break;
            case "battle":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/battle", typeof(GameObject));
                break;
            case "dance":
                animationPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Animations/dance", typeof(GameObject));
                break;
        }

        // Unity's bool conversion treats both a null and a destroyed object as false.
        if (animationPrefab)
        {
            Animation prefabAnimation = (Animation) animationPrefab.GetComponent(typeof(Animation));
            if (prefabAnimation)
            {
                // The prefab's Animation may hold several states. Only the first state whose name
                // matches is used, and the method returns right after adding it.
                foreach (AnimationState state in prefabAnimation)
                {
                    if (state.name == nAnimationName)
                    {
                        // Registering the clip under nAnimationName lets later animation[name]
                        // lookups in PlayAnimation find it directly.
                        animation.AddClip(state.clip, nAnimationName);
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Sets this frame's movement direction and speed and picks the run, root or falling animation.
    /// The owning client reads input relative to the camera, while other copies steer toward
    /// mChar.nPosition. Speed starts from mChar.moveSpeed and is written back at the end, so the
    /// Lerp calls ease it up and down across frames.
    /// </summary>
    public virtual void PlayerControl()
    {
        // While Talnerex.__spear931 is set for a player, gravity is off, input is always read, and
        // Space/LeftControl move the hero up and down.
        if (Talnerex.__spear931 && mChar.isPlayer)
            mChar.recieveGravity = false;
        float speed = mChar.moveSpeed;
        float runSpeed = mChar.runSpeed;
        Vector3 cameraForward = default(Vector3);
        Vector3 movement = Vector3.zero;
        float distanceSqr = 0.0F;
        // Game types 2 and 3 limit runSpeed to between 4 and 8, so 10 becomes 8 and 3 becomes 4.
        if (Game.mGameType == 2 || Game.mGameType == 3)
            runSpeed = Mathf.Clamp(runSpeed, 4f, 8f);
        if (mChar.isMine)
        {
            // Input is read only while bit value 4 is set in mChar.CFlags. Otherwise the owner
            // falls through to the falling check below, and movement stays zero.
            int controlFlag = (int) mChar.CFlags & 4;
            if (Talnerex.__spear931 && mChar.isPlayer)
            {
                controlFlag = 1;
            }
            if (controlFlag != 0)
            {
                // Flattening the camera's forward vector onto the ground and normalizing it keeps
                // movement horizontal whatever the camera pitch. (z, 0, -x) is the matching
                // right-hand direction, so a camera facing +Z maps Horizontal to +X.
                cameraForward = Camera.main.transform.TransformDirection(Vector3.forward);
                cameraForward.y = 0f;
                cameraForward = cameraForward.normalized;
                movement = Input.GetAxisRaw("Vertical") * cameraForward + Input.GetAxisRaw("Horizontal") * new Vector3(cameraForward.z, 0f, -cameraForward.x);
                // Normalizing keeps diagonal input from being faster than straight input. A drunk
                // status then reverses every direction.
                movement = movement.normalized;
                if (mChar.hasStatus("drunk"))
                    movement *= -1f;
                bool isRunning = false;
                if (Game.mGameState == eGameState.Normal)
                {
                    // The vertical term is added after normalization. Holding Space together with
                    // a direction therefore gives a vector of length about 1.41.
                    if (Talnerex.__spear931 && mChar.isPlayer)
                        movement.y += ((float) (Input.GetKey(KeyCode.Space) ? 1 : 0) - (float) (Input.GetKey(KeyCode.LeftControl) ? 1 : 0));
                    // Running needs non-zero movement, chat closed and LeftAlt not held; otherwise
                    // the block below switches to standby.
                    if (movement != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                    {
                        mChar.actionState = "run";
                        // Speed eases toward runSpeed capped at 12, by a factor of 4 × deltaTime
                        // per frame. From 0 with runSpeed 6 and deltaTime 0.02, one frame gives
                        // 0.48.
                        speed = Mathf.Lerp(speed, Mathf.Clamp(runSpeed, 0f, 12f), 4f * Time.deltaTime);
                        transform.rotation = Quaternion.LookRotation(movement);
                        animation.Play("run");
                        animation.wrapMode = WrapMode.Loop;
                        isRunning = true;
                    }
                }

                // Without running input, speed decays by the same factor and snaps to 0 below 10%
                // of runSpeed, for example below 0.6 when runSpeed is 6.
                if (!isRunning)
                {
                    mChar.actionState = "standby";
                    speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                    if (!(speed >= 0.1f * runSpeed))
                        speed = 0f;
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if ((mChar.actionState == "standby" || mChar.actionState == "run") && !(mChar.verticalSpeed >= -9.18f))
            {
                // Reached when input is off, the state is standby or run, and verticalSpeed is
                // below -9.18. Speed then decays and the falling clip plays, loaded on demand by
                // PlayAnimation.
                speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                PlayAnimation("falling", 0.2f);
                animation.wrapMode = WrapMode.Loop;
            }
        }
        else
        {
            // For remote copies, movement is the flattened offset to the networked position
            // mChar.nPosition, and distanceSqr is its squared length.
            movement = Math.vFlat(mChar.nPosition - transform.position);
            distanceSqr = movement.sqrMagnitude;
            if (mChar.nSpeed != 0f)
            {
                // When the squared distance exceeds runSpeed, the copy jumps to nPosition, set
                // back by 0.1 × speed along its forward axis. With runSpeed 6, an offset of 3
                // units gives 9 > 6 and a jump.
                if (!(distanceSqr <= runSpeed))
                    transform.position = mChar.nPosition - 0.1f * speed * mChar.transform.forward;
                else if (!(distanceSqr <= 0.01f))
                {
                    // Beyond 1 squared unit, speed eases toward 1.2 × runSpeed to close the gap;
                    // closer in, it eases toward mChar.nSpeed.
                    if (!(distanceSqr <= 1f))
                        speed = Mathf.Lerp(speed, 1.2f * runSpeed, 10f * Time.deltaTime);
                    else
                        speed = Mathf.Lerp(speed, mChar.nSpeed, 10f * Time.deltaTime);
                    // The test uses the unnormalized offset. When its dot product with forward
                    // exceeds 0.5, the turn is smoothed with Slerp; otherwise the copy snaps to
                    // face the offset.
                    if (!(Vector3.Dot(transform.forward, movement) <= 0.5f))
                        transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, movement, 10f * Time.deltaTime));
                    else
                        transform.rotation = Quaternion.LookRotation(movement);
                    animation.Play("run");
                    animation.wrapMode = WrapMode.Loop;
                }
                else if (!(Time.time <= mChar.nSpeed + 0.3f))
                {
                    // Within 0.01 squared units, this runs only once Time.time exceeds the value
                    // in mChar.nSpeed by more than 0.3. Speed then decays, snaps to 0 below 0.01,
                    // and the copy turns to mChar.nDirection.
                    speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                    if (!(speed >= 0.01f))
                        speed = 0f;
                    transform.rotation = Quaternion.LookRotation(mChar.nDirection);
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if (speed != 0f)
                if (!(distanceSqr <= runSpeed))
                {
                    // With nSpeed at 0 but speed still non-zero, a copy whose squared distance
                    // exceeds runSpeed is placed at nPosition, unless mChar.isControlled is true.
                    Transform ownTransform = transform;
                    Vector3 targetPosition = mChar.nPosition;
                    if (!mChar.isControlled)
                        ownTransform.position = targetPosition;
                }
                else if (!(distanceSqr <= 0.01f))
                {
                    // Closer in, the copy turns toward the offset and eases speed toward runSpeed,
                    // or toward 1 once inside 0.1 squared units, while cross-fading into run.
                    transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, movement, 10f * Time.deltaTime));
                    if (!(distanceSqr <= 0.1f))
                        speed = Mathf.Lerp(speed, runSpeed, 10f * Time.deltaTime);
                    else
                        speed = Mathf.Lerp(speed, 1f, 10f * Time.deltaTime);
                    animation.CrossFade("run", 0.5f);
                    animation.wrapMode = WrapMode.Loop;
                }
                else
                {
                    // Within 0.01 squared units it stops outright and faces mChar.nDirection.
                    transform.rotation = Quaternion.LookRotation(mChar.nDirection);
                    speed = 0f;
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            else
            {
                // With both nSpeed and speed at 0, the copy just stays on the idle clip.
                animation.CrossFade("root", 0.2f);
                animation.wrapMode = WrapMode.Loop;
            }
        }

        // Both paths hand their results to CharacterControl here. An owner with input off passes a
        // zero movement vector.
        mChar.vMovement = movement;
        mChar.moveSpeed = speed;
    }
}

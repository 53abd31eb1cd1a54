/*
 * Runs a mole hero each frame. While its CharacterControl exists and lacks the hide status, Update
 * runs the weapon, trinket, boot and pet updates for the locally owned mole in game types above 4.
 * It passes input to PlayerControl when the mole is controlled and idle or running, and turns zero
 * HP or zero KO into a death or knockout sequence. Before death it checks, in order, a
 * blackServant status, an autoLife status and a chance-based pet revive. PlayAnimation relies on
 * AddAnimation to load a missing clip from Resources before playing it, and LateUpdate pins the
 * first weapon while pose45 plays.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterControl))]
[RequireComponent(typeof(CharacterController))]
public partial class Mole : MonoBehaviour
{
    /// <summary>
    /// CharacterControl on this object, fetched in Awake; RequireComponent ensures it exists.
    /// Update reads its hp, ko, actionState, statuses and ownership flags every frame, so it must
    /// be set before the first Update.
    /// </summary>
    public CharacterControl mChar;
    /// <summary>
    /// Cached in Awake so code can reuse the reference instead of reading the transform property
    /// again.
    /// </summary>
    private Transform myTransform;
    /// <summary>
    /// GameGui found on the camera tagged MainCamera in Awake; if no such camera exists,
    /// Camera.main is null and Awake throws.
    /// </summary>
    private GameGui gameGui;
    /// <summary>
    /// Public fields like this one are serialised by Unity, so they can be assigned in the
    /// Inspector rather than in code.
    /// </summary>
    public AudioClip nAttack_fireFx;
    private AudioClip Void_Start__fx = null;
    private int growStack;
    int[] growTable = new int[] {3,2,1,2,3,3,3,2,2,2,3,3,3,3,2,1,2,3,3,3,1,2,2,3,2,1};
    private AudioClip mineInstall_fx;
    private AudioClip mineFire_fx;
    private AudioClip fireStorm_fx;
    private AudioClip mineFireExpl_fx;
    public GameObject nAttack_fire;
    public GameObject nAttack_hit;
    private GameObject mineFire = null;
    private GameObject mineFireExpl = null;
    private GameObject mineFireDust = null;
    private AudioClip moleExplosion_fx;
    private float moleExplosionTime = 0; 
    private GameObject grenadeHitEffect = null; 
    private AudioClip grenadeFire_fx;
    private GameObject grenade = null; 
    private AudioClip grenadeHit_fx; 
    private AudioClip moleDig_fx; 
    private GameObject grenadeFire_fire = null; 
    private GameObject tntFire_effect = null;
    private AudioClip dustExplosion_fx;
    private AudioClip superDigCry1_fx;
    private AudioClip superDigCry2_fx;
    private AudioClip Void_Start_Diggy_fx;
    /// <summary>
    /// UnityScript.Lang.Array is a dynamic array from the UnityScript runtime; as a reference field
    /// with no initialiser it stays null until something assigns it.
    /// </summary>
    private UnityScript.Lang.Array mercyTable;
    private int mercyStack;
    private GameObject superDigDust = null;        
    private GameObject boomerang;
    private GameObject pistolFire = null;
    private GameObject boomerangHit = null;
    private GameObject boomerangFire = null;
    private AudioClip boomerangHit_fx; 
    private AudioClip boomerangFire_fx; 
    private GameObject Void_Start_effect = null;
    private GameObject fireSwing_effect = null;
    private GameObject electricChargeFireExpl = null;
    private GameObject electricChargeExpl = null;
    private AudioClip Equip_Effect_fx;
    private AudioClip moleDigLoad_fx;
    private GameObject electricOrb = null;
    private GameObject electricChargeSmoke = null;
    private GameObject electricChargeFire = null;
    private AudioClip Void_Start_Larvi_fx;
    private AudioClip electricOrb_fx;
    private AudioClip Void_Start_Magi_fx;
    private AudioClip Void_Start_Hakumen_fx;
    private AudioClip electricChargeFire_fx;
    private UnityScript.Lang.Array spiritTable;
    private int spiritStack;
    private GameObject grenadeBounce = null;
    private GameObject grenadeFlare = null;
    private GameObject grenadeFixExpl = null;
    private AudioClip electricChargeExpl_fx;
    private AudioClip electricChargeSmoke_fx;
    private GameObject tntLightFire;
    private GameObject ringFire;
    private GameObject chainChargeFirework;
    private GameObject core = null;
    private AudioClip moleDestruction_fx;
    private AudioClip grenadeBounce_fx;
    private Vector3 dustRedAreaPos;
    private GameObject core_fire = null;	
    private GameObject core_hit = null;
    private GameObject core_hitDust = null;
    private GameObject changeDum = null;
    private GameObject laserReady = null;
    private float boomerangFireTimer;
    private AudioClip chainChargeFirework_fx;
    private AudioClip chainChargeSnowFire_fx;
    private GameObject laserFlare = null;
    private GameObject grenadeClusterFire_fire = null;
    private GameObject grenadeCluster = null;
    private float berserkerSoundTimer;
    private AudioClip grenadeClusterExplosion_fx;
    private AudioClip grenadeClusterFire_fx;
    private GameObject grenadeClusterFlare = null;
    private GameObject grenadeClusterFireExpl = null;
    private GameObject greenOrb = null;
    private AudioClip grenadeClusterDrop_fx;   
    private AudioClip grenadeClusterMove_fx;
    private GameObject redOrb = null;
    private GameObject yellowOrb = null;
    private GameObject moleSmoke = null;
    private GameObject flameTurret = null;
    private GameObject playerFlamePart1 = null;
    private GameObject flameTurretDust = null;
    private AudioClip moleRank3_fx;
    private AudioClip changeDum_fx;
    private GameObject flameTurretLightSmallPlayer = null;
    private GameObject flameTurretLightGroundSmall = null;
    private GameObject flameTurretLightSmall = null;
    private GameObject flameTurretLightSmall_distance = null;
    private AudioClip moleDigExtreme_fx;
    private AudioClip fireBomb_fx;
    private GameObject fireBombEffect = null;
    private GameObject shootingStarJump = null;
    private GameObject dust_red_area = null;
    private AudioClip clothMtl_fx;
    private AudioClip moleSkyDrillLand_fx;
    public GameObject skyDrill_hit;
    private GameObject blinkStarJump = null;
    private GameObject blinkStar = null;
    private GameObject blinkStarCast = null;
    private GameObject superStart = null;
    private GameObject superDust = null;
    private GameObject superHit = null;
    private AudioClip throw_fx;
    private AudioClip blinkStar_fx;
    private GameObject moleHammer;
    private AudioClip hammerHit_fx;
    private AudioClip beastArt_fx;
    private GameObject voidShadow;
    private GameObject fireBomb_dust;
    private AudioClip beastLaugh_fx;
    private AudioClip earthBending_fx;
    public GameObject Mole_chopper;
    public GameObject chopper_startDust;
    public GameObject chopper_forwardDust;
    private AudioClip moleRank5_fx;
    private AudioClip Equip2_Effect_fx;
    private GameObject chopperSmoke = null;
    public GameObject chopper_hit;
    public GameObject missileBase;
    private AudioClip missileFire_fx;
    private AudioClip missileKey_fx;
    private AudioClip missileLaunch_fx;
    private AudioClip missile_hit_fx;
    public GameObject missile_fire;
    public GameObject missile_hit;
    private AudioClip skyDrill_hit_fx;
    private AudioClip superPunch_fx;
    public GameObject kaiser_dust;
    public GameObject kaiser_box;
    private GameObject kaiserCannon = null;
    private AudioClip laserForward_fx;
    private AudioClip laserHit_fx;
    private GameObject laserHit = null;
    private AudioClip laserRail_fx;
    private AudioClip heartSnakeDrill_fx;
    private GameObject missile;
    private GameObject missileHit = null;
    private GameObject muyeonSaw = null;
    private GameObject muyeonShot = null;
    private AudioClip muyeonFire_fx;
    private AudioClip muyeonShotFire_fx;
    private GameObject muyeonShotHit = null;
    private GameObject playerMuyeonPart1 = null;
    private GameObject playerMuyeonPart2 = null;
    /// <summary>
    /// Another UnityScript array paired with an int counter, the same shape as
    /// mercyTable/mercyStack and spiritTable/spiritStack above; both start at their defaults, null
    /// and 0.
    /// </summary>
    private UnityScript.Lang.Array voidTable;
    private int voidStack;
    private GameObject playerMuyeonPart3 = null;
    private GameObject playerMuyeonPart4;
    private GameObject clusterObject;
    private GameObject clusterObject2;
    private int clusterCount;
    private GameObject clusterObject3;
    private GameObject warFactoryObject = null;
    private AudioClip ironBlast_fx;
    private GameObject blinkStar2;
    private GameObject blinkStarCase;
    private GameObject blinkStarCase2;
    private AudioClip bigPunch_fx;
    private GameObject Void_Start_Meca_Dimension = null;
    private GameObject head_part;
    private AudioClip moleFreezer_fx;
    private GameObject freezer_fire;
    private AudioClip lightSaber_fx;
    private GameObject freezer_hit;
    private GameObject cannon_head;
    private GameObject revoker;
    private AudioClip electricProwess_fx;
    private Vector3 moleSmokePos;
    private Vector3 freezerPos;
    private GameObject heart;
    private GameObject ringFireDust;
    private AudioClip bossHead_fx;
    private GameObject earthCastingEffect;
    /// <summary>
    /// Starts at 0 explicitly; the int default would give the same value.
    /// </summary>
    private int hp_status = 0;
    private GameObject fireProwessEffect;
    private GameObject fireProwessDust;
    private GameObject fireProwessFlare;
    private AudioClip earthCasting_fx;
    private GameObject electricProwessEffect;
    private AudioClip fireProwess_fx;
    private AudioClip berserkerPitch1_fx;
    private GameObject berserkerEffect;
    private GameObject berserkerAura;
    private AudioClip berserkerPitch2_fx;
    private AudioClip berserkerSkill_fx;
    private GameObject shoutEffect;
    private GameObject shoutWave;
    private AudioClip shout_fx;
    private AudioClip grenadeClusterHit_fx;
    private GameObject mineLightFire;
    private GameObject mineLightFlare;
    private AudioClip mineLight_fx;
    private AudioClip mineLightExpl_fx;
    private GameObject tankBody;
    private GameObject tankTurret;
    private GameObject tankFire;
    private GameObject tankHit;
    private GameObject tankDust;
    private AudioClip tankFire_fx;
    private AudioClip tankMove_fx;
    private GameObject drillEffect;
    private AudioClip drillStart_fx;
    private AudioClip drillLoop_fx;
    private GameObject drillHit;
    private AudioClip drillHit_fx;
    private AudioClip drillEnd_fx;
    private AudioClip gearRepair_fx;
    private AudioClip gearBreak_fx;
    private float attack_Count;
    private float random_Dust;
    private float comboTimer;
    /// <summary>
    /// Starts as the string "none" rather than null, so it can be compared as a string before it is
    /// ever set.
    /// </summary>
    string dropState = "none";
    private int murder_Count;
    /// <summary>
    /// Gates the pet revive in Update: that branch needs the value at 12 or more and sets it back
    /// to 0 after a revive. Awake seeds it with a random integer from 0 to 11.
    /// </summary>
    private float petReviveTimer;
    private AudioClip victory_fx;
    private AudioClip defeat_fx;
    private AudioClip revive_fx;
    private AudioClip ko_fx;
    public GameObject deadEffect;
    private AudioClip dead_fx;
    private AudioClip getUp_fx;
    private AudioClip emote_fx;
    /// <summary>
    /// Effect objects, all null until assigned. Several names repeat one skill with numbered
    /// variants, such as mine1Effect to mine3Effect and barrelBot1Prefab to barrelBot4Prefab.
    /// </summary>
    private GameObject digHoleEffect, digDustEffect, digDirtEffect, superDigDustEffect, assembleBoxEffect, assembleDustEffect, mine1Effect, mine2Effect, mine3Effect, mineEffect, mortarShotFireEffect, bunkerEffect, bunkerHoleEffect, tntEffect, superTNTHitEffect, stunMine1Effect, stunMine2Effect, gameObject_17, stunGrenadeEffect, gameObject_19, flameTurretEffect, flameTurretFireEffect, fireBarrageEffect, fireBarrageSignalEffect, fireBarrageHit1Effect, fireBarrageHit2Effect, fireBarrageSignal, bombardmentEffect, bombardmentSignalEffect, bombardmentSignal, bombardmentFireEffect, bombardmentHitEffect, smartShellHitEffect, timeNuke1Effect, timeNuke2Effect, firstTimeNuke, laterTimeNuke, detonateRingEffect, autoGyroGun1Prefab, autoGyroGun2Prefab, autoGyroGun3Prefab, skyDrillEffect, skyDrillRingEffect, skyShakerRingEffect, barrelBot1Prefab, barrelBot2Prefab, barrelBot3Prefab, barrelBot4Prefab, currentBarrelBot, olderBarrelBot, megaPunchEffect, megaPunchHitEffect, megaHammerEffect, chopperCannonRingEffect, kingKaiserPrefab, bigCastRingEffect, napalmRingEffect, napalmEffect, napalmHitEffect, grenadeClusterFireEffect, grenadeClusterHitEffect, megaDrillHitEffect, gameObject_67, sawMachineRingEffect, gameObject_69, bazookaRingEffect, bazookaFireEffect, bazookaHitEffect, teslaCoilRingEffect, rollerMachineRingEffect, rollerMachineHitEffect, cartBombHitEffect, warCapitalEffect, warCapitalTurret, warMissileEffect, warMissileHitEffect, obsidianFangHitEffect, stunningGroundRingEffect, psalmOfEnergyRingEffect, seaAegisRingEffect, zephyrLoreRingEffect, replenishmentRingEffect, elementalBoundRingEffect, divineChannelRingEffect, astralShiftRingEffect, bloodCarnageRingEffect;
    /// <summary>
    /// Voice and sound clips, mostly in pairs numbered 1 and 2 per skill; all null until assigned.
    /// </summary>
    private AudioClip nAttack1Voice, trumpetDoSound, trumpetReSound, trumpetMeSound, nAttack2Voice, cAttackVoice, superDigVoice, reload1Voice, reload2Voice, castVoice, audioClip_10, mine1Voice, audioClip_12, mortarShot1Voice, mortarShot2Voice, bunker1Voice, bunker2Voice, tntSound, tnt1Voice, tnt2Voice, stunMine1Voice, stunMine2Voice, stunGrenade1Voice, stunGrenade2Voice, flameTurret1Voice, flameTurret2Voice, fireBarrage1Voice, fireBarrage2Voice, bombardment1Voice, bombardment2Voice, timeNuke1Voice, timeNuke2Voice, detonate1Voice, detonate2Voice, autoGyroGun1Voice, autoGyroGun2Voice, skyDrill1Voice, skyDrill2Voice, barrelBot1Voice, megaPunch1Voice, megaPunch2Voice, megaHammer1Voice, megaHammer2Voice, chopper1Voice, chopper2Voice, missileBaseSound, missileFireSound, missile1Voice, missile2Voice, synchroMole1Voice, synchroMole2Voice, kingKaiser1Voice, kingKaiser2Voice, advanceRepair1Voice, sawMachineVoice, bazookaVoice, teslaCoilVoice, rollerMachineVoice, laughVoice, supportVoice, stunningGround1Voice, stunningGround2Voice, seaAegis1Voice, seaAegis2Voice, divineChannel1Voice, divineChannel2Voice, astralShift1Voice, astralShift2Voice, bloodCarnage1Voice, bloodCarnage2Voice, mount1Voice, mount2Voice, activate1Voice, audioClip_80, ko1Voice, ko2Voice, dead1Voice, dead2Voice, reviveVoice;
    /// <summary>
    /// Float timers; with no initialiser each starts at 0.
    /// </summary>
    private float nextDigVoiceTime, fireBarrageTime, bombardmentTime, weaponTimer, trinketTimer, bootTimer, petTimer;
    private Vector3 vector3_0, vector3_1, vector3_2;
    /// <summary>
    /// Two UnityScript arrays for mine objects; null until assigned, so code must create them
    /// before adding to them.
    /// </summary>
    private UnityScript.Lang.Array placedMines, placedStunMines;
    /// <summary>
    /// Int counters and ids; each starts at 0.
    /// </summary>
    private int mineCount, stunMineCount, warFactoryMachine, int_6, petLevel, flameCarnivalCount, warCapitalID;
    private string currentPet;
    private Vector3 cartBombPos, cartBombDir;
    private UnityScript.Lang.Array flameCarnivals;
    private GameObject mine4Effect, mortarShotHitEffect, autoGyroGun4Prefab, reloadEffect, fgJguuJkyo, tntHitEffect, barrelBotObject1, barrelBotObject2, warCapital;
    private GameObject assassinateHitEffect, barrelCannonRing, cAttack_orb, cartBombFireEffect, cartBombRingEffect, flameCarnivalFire, flameCarnivalPrefab, grenadeClusterRing, megaDrillRing, mineWalkerRingEffect, mortarShot_gub, warCapitalFireEffect, warFactoryRingEffect;
    private AudioClip advanceRepair2Voice, qqmaqhLfJq, activate2Voice, assassinateVoice1, assassinateVoice2, barrelBot2Voice, cartBombVoice, grenadeCluster1Voice, grenadeCluster2Voice, mine2Voice, mineSound, obsidianFangVoice1, obsidianFangVoice2;

    /// <summary>
    /// Empty constructor. Unity creates MonoBehaviours itself, so setup is in Awake and Start, not
    /// here.
    /// </summary>
    public Mole()
    {

    }
    /// <summary>
    /// Runs once before Start and before the first Update, so everything Update depends on is set
    /// here.
    /// </summary>
    public void Awake()
    {
        mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
        // Starting in standby lets the standby-or-run check in Update pass, so PlayerControl can
        // run from the first frame.
        mChar.actionState = "standby";
        myTransform = transform;
        gameGui = (GameGui)Camera.main.GetComponent(typeof(GameGui));
        // The int overload of Random.Range excludes the upper bound, so the seed is 0 to 11,
        // always below the 12 needed for a pet revive. For example, a seed of 7 must grow by 5
        // before the revive can fire.
        petReviveTimer = UnityEngine.Random.Range(0, 12);
    }
    
    /// <summary>
    /// Runs after every Awake, so mChar is available here.
    /// </summary>
    public void Start()
    {
        // Same threshold as the equipment updates in Update: only game types above 4 get these two
        // timeouts.
        if (Game.mGameType > 4)
        {
            // Registers two named timeouts with base lengths 180 and 300, each passed through
            // agiAdjust before it is stored.
            mChar.addTimeOut("warFactory", mChar.agiAdjust(180f));
            mChar.addTimeOut("warCapital", mChar.agiAdjust(300f));
        }
    }

    /// <summary>
    /// Each frame, in order: equipment and pet updates, then player input, then the death or KO
    /// check. Input is handled before the HP and KO checks in the same frame.
    /// </summary>
    public void Update()
    {
        // Unity's bool conversion on an Object is false for a destroyed component. A hidden mole
        // skips everything below, including the death and KO checks.
        if (mChar && !mChar.hasStatus("hide"))
        {
            // Each of the four updates checks isMine on its own, so only the owning client runs
            // them. They run in this order: weapon, trinket, boot, pet.
            if (Game.mGameType > 4){
                if (mChar.isMine) WeaponUpdate();
                if (mChar.isMine) TrinketUpdate();
                if (mChar.isMine) BootUpdate();
                if (mChar.isMine) PetUpdate();
            }

            // This if has no braces and wraps the next if. PlayerControl runs only when the mole
            // is controlled and its action state is standby or run, so input is ignored in any
            // other state.
            if (mChar.isControlled)
            if (mChar.actionState == "standby" || mChar.actionState == "run")
                PlayerControl();
            
            // Checked first, so a mole at zero HP never takes the KO branch. The actionState guard
            // stops this branch once the state reads dead.
            if (mChar.hp <= 0 && mChar.actionState != "dead")
            {
                // Only the owning client settles a death. On other clients the else below sets hp
                // to 1, so they never start the death sequence themselves.
                if (mChar.isMine)
                {
                    // First priority: the blackServant status is removed. This branch leaves hp
                    // where it is, so the death check runs again on the next frame and can fall
                    // through to the branches below.
                    if (mChar.getStatus("blackServant") != null)
                    {
                        mChar.RPC_RemoveStatus("blackServant");
                    }
                    else if (mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null)
                    {
                        // The status is read before it is removed because its sLv and sID are
                        // still needed for the heal. This branch runs only when no death status is
                        // present.
                        statusClass status = mChar.getStatus("autoLife");
                        // Setting hp to 1 first ends the death check on the next frame, whatever
                        // the RPC heal does afterwards.
                        mChar.hp = 1;
                        mChar.RPC_RemoveStatus("autoLife");
                        mChar.RPC_createEffect("autoLife");
                        // The heal amount is sLv * 100. For example, an autoLife status with sLv 3
                        // heals 300, credited to the status's sID.
                        mChar.RPC_AddHeal(254, status.sLv * 100, 0, 0, 0, 0, status.sID);
                    }
                    else if (petReviveTimer >= 12 && Stringf.getString(mChar.pet, 0, 5) == "p_sab" && UnityEngine.Random.Range(0, 100) <= mChar.lckAdjust(3+Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null)
                    {
                        // Pet revive condition, checked only after autoLife fails: the timer must
                        // be at 12 or more, the pet string must start with "p_sab", no death
                        // status may be present, and a roll of 0 to 99 must not exceed lckAdjust(3
                        // + the pet's last digit). For example, a pet ending in 2 passes 3 + 2 = 5
                        // to lckAdjust; if that returns 5, rolls 0 to 5 succeed, 6 chances in 100.
                        mChar.hp = 1;
                        mChar.RPC_AddHeal(1,100,0,0,0,0,mChar.ActorNr);
                        // Resetting to 0 means this revive cannot fire again until the timer is
                        // back at 12.
                        petReviveTimer = 0;
                        // Posts a system chat line so the player sees why the mole survived.
                        Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
                    }
                    else
                    {
                        // Final case: the death coroutine gets the current position and forward
                        // vector packed in a UnityScript array. The DeadEvent call is skipped when
                        // PhotonClient is not initialised, so the local death still plays without
                        // a network session.
                        StartCoroutine(RPC_dead(new UnityScript.Lang.Array(new object[] { transform.position, transform.forward })));
                        if(PhotonClient.IsInitialized()) mChar.DeadEvent();
                    }
                }
                else mChar.hp = 1;
            }
            
            else if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" && mChar.actionState != "dead")
            {
                // KO happens only with HP above 0, ko at 0 or below, and the state not already ko
                // or dead. Non-owning clients set ko to 1 instead of starting the sequence.
                if (mChar.isMine)
                {
                    // Same pattern as the death path: the coroutine gets the position and forward
                    // vector, and KoEvent is sent only when PhotonClient is initialised.
                    StartCoroutine(RPC_ko(new UnityScript.Lang.Array(new object[] { transform.position, transform.forward })));
                    if(PhotonClient.IsInitialized()) mChar.KoEvent();
                }
                else mChar.ko = 1;
            }
        }
    }

    /// <summary>
    /// Unity evaluates animations after Update and before LateUpdate, so transforms set here
    /// override the weapon's animated pose for this frame.
    /// </summary>
    public void LateUpdate()
    {
        // This runs only while the mole's pose45 clip plays and a first weapon is equipped;
        // otherwise the weapon keeps its normal attachment.
        if (animation.IsPlaying("pose45") && mChar.mWep1 != null)
        {
            // Moves the weapon's parent, not the weapon itself, to 0.3 up and 0.4 forward in the
            // mole's local space, so it follows the body as it turns.
            mChar.mWep1.transform.parent.position = transform.position + transform.TransformDirection(0, 0.3f, 0.4f);
            // The rotation is relative to the body: the mole's rotation combined with a fixed
            // Euler offset of 270, 270, 0 degrees.
            mChar.mWep1.transform.parent.rotation = transform.rotation * Quaternion.Euler(270, 270, 0);
            // This requires the weapon to have its own pose45 clip, and plays it only if it isn't
            // already playing, so the clip isn't restarted every frame.
            if (mChar.mWep1.animation["pose45"] && !mChar.mWep1.animation.IsPlaying("pose45"))
                mChar.mWep1.animation.Play("pose45");
        }
    }

    /// <summary>
    /// A fade time of 0 or less switches to the clip at once with Play; a positive value
    /// cross-fades over that many seconds. A missing clip is loaded first through AddAnimation.
    /// </summary>
    public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
    {
        // The indexer returns null for a clip that was never added, which sends the call to the
        // load path below.
        if (animation[nAnimationName])
        {
            if (nCrossFadeTime <= 0)
                animation.Play(nAnimationName);
            else 
                animation.CrossFade(nAnimationName, nCrossFadeTime); 
        }
        else
        {
            // If loading fails, nothing plays and only an error is logged, so the character keeps
            // its current animation.
            if (AddAnimation(nAnimationName))
            {
                if (nCrossFadeTime <= 0)
                    animation.Play(nAnimationName);
                else
                    animation.CrossFade(nAnimationName, nCrossFadeTime); 
            }
            else Debug.LogError("Cannot find" + nAnimationName);
        }
    }
    
    /// <summary>
    /// Returns true at once if the clip is already on this Animation; otherwise it loads a prefab
    /// from Resources and copies in the clip with the matching name. Any name outside the switch
    /// leaves the prefab null and returns false.
    /// </summary>
    public virtual bool AddAnimation(string nAnimationName) {
        // This check lets repeated calls skip Resources.Load once a clip has been added.
        if (!animation[nAnimationName])
        {
            GameObject animations = null;
            // Each case loads the prefab at the Animations path with the same name as the clip,
            // for example "dance" loads GameAssets/Characters/Heroes/Mole/Animations/dance. A new
            // clip needs its own case here.
            switch (nAnimationName)
            {
                case "root":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/root", typeof(GameObject));
                    break;
                case "run":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/run", typeof(GameObject));
                    break;
                case "ko":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/ko", typeof(GameObject));
                    break;
                case "getUp":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/getUp", typeof(GameObject));
                    break;
                case "falling":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/falling", typeof(GameObject));
                    break;
                case "nAttack1":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/nAttack1", typeof(GameObject));
                    break;
                case "nAttack2":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/nAttack2", typeof(GameObject));
                    break;
                case "dig1":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/dig1", typeof(GameObject));
                    break;
                case "dig2":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/dig2", typeof(GameObject));
                    break;
                case "assemble1":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/assemble1", typeof(GameObject));
                    break;
                case "assemble2":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/assemble2", typeof(GameObject));
                    break;
                case "mine":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/mine", typeof(GameObject));
                    break;
                case "mortarShot":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/mortarShot", typeof(GameObject));
                    break;
                case "tnt":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/tnt", typeof(GameObject));
                    break;
                case "grenade":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/grenade", typeof(GameObject));
                    break;
                case "bunker":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/bunker", typeof(GameObject));
                    break;
                case "flameTurret1":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/flameTurret1", typeof(GameObject));
                    break;
                case "flameTurret2":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/flameTurret2", typeof(GameObject));
                    break;
                case "detonate":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/detonate", typeof(GameObject));
                    break;
                case "skyDrill":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/skyDrill", typeof(GameObject));
                    break;
                case "punch":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/punch", typeof(GameObject));
                    break;
                case "hammer":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/hammer", typeof(GameObject));
                    break;
                case "chopper":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/chopper", typeof(GameObject));
                    break;
                case "missile":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/missile", typeof(GameObject));
                    break;
                case "superDig":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/superDig", typeof(GameObject));
                    break;
                case "advanceRepair":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/advanceRepair", typeof(GameObject));
                    break;
                case "grenadeCluster":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/grenadeCluster", typeof(GameObject));
                    break;

                case "barrelCannon":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/barrelCannon", typeof(GameObject));
                    break;
                case "warFactory":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/warFactory", typeof(GameObject));
                    break;
                case "wave":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/wave", typeof(GameObject));
                    break;
                case "bow":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/bow", typeof(GameObject));
                    break;
                case "sit":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/sit", typeof(GameObject));
                    break;
                case "sleep":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/sleep", typeof(GameObject));
                    break;
                case "laugh":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/laugh", typeof(GameObject));
                    break;
                case "cry":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/cry", typeof(GameObject));
                    break;
                case "cheer":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/cheer", typeof(GameObject));
                    break;
                case "beg":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/beg", typeof(GameObject));
                    break;
                case "talk":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/talk", typeof(GameObject));
                    break;
                case "pose":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/pose", typeof(GameObject));
                    break;
                case "pose5":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/pose5", typeof(GameObject));
                    break;
                case "pose15":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/pose15", typeof(GameObject));
                    break;
                case "pose25":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/pose25", typeof(GameObject));
                    break;
                case "pose35":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/pose35", typeof(GameObject));
                    break;
                case "pose45":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/pose45", typeof(GameObject));
                    break;
                case "pose46":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/pose46", typeof(GameObject));
                    break;
                case "pose58":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/pose58", typeof(GameObject));
                    break;
                case "pose65":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/pose65", typeof(GameObject));
                    break;
                case "pose66":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/pose66", typeof(GameObject));
                    break;
                case "battle":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/battle", typeof(GameObject));
                    break;
                case "dance":
                    animations = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Animations/dance", typeof(GameObject));
                    break;
            }
            // Resources.Load returns null when no asset exists at the path, so a missing prefab
            // ends here with false.
            if (animations)
            {
                // The loaded prefab must carry an Animation component; without one the method
                // returns false.
                Animation theAnimation = (Animation)animations.GetComponent(typeof(Animation));
                if (theAnimation)
                {
                    // Enumerating an Animation yields its AnimationStates. Only a state whose name
                    // equals the requested name is used, so a prefab holding other clips still
                    // returns false.
                    foreach (AnimationState state in theAnimation)
                    {
                        if (state.name == nAnimationName)
                        {
                            // The clip is stored under the requested name, so later lookups in
                            // PlayAnimation and the check at the top of this method find it.
                            animation.AddClip(state.clip, nAnimationName);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        return true;
    }

}

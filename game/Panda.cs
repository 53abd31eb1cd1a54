/*
 * Runs the Panda hero's life cycle on top of its CharacterControl. Awake caches that component,
 * the transform and the GameGui on the main camera, and Start adds two skill cooldowns in game
 * types above 4. Each frame, Update runs the owner-only equipment and pet updates and reads input
 * while the hero stands by or runs. It then settles zero hp through a fixed chain of blackServant,
 * autoLife, pet revive and death, or starts a knockdown when ko has run out. Animations are
 * attached on demand: PlayAnimation falls back to AddAnimation, which loads a named prefab from
 * Resources and copies its matching clip onto this Animation. The clip and prefab fields act as
 * caches that skill routines, such as SpTransferRoutine and WindCloudRoutine, fill through
 * Resources.Load on first use and reuse afterwards.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
public partial class Panda : MonoBehaviour
{
    /// <summary>
    /// Set in Awake from the CharacterControl that RequireComponent guarantees. Hp, ko, statuses,
    /// action state and every RPC used here go through it. Update tests it before touching
    /// anything, so a frame without it does nothing.
    /// </summary>
    public CharacterControl mChar;
    /// <summary>
    /// Assigned once in Awake. Update reads position and forward from it at the moment death or
    /// knockdown starts, and passes them to RPC_dead or RPC_ko.
    /// </summary>
    private Transform myTransform;
    // The pieces read the cached transform under these names.
    private Transform transform_0 { get { return myTransform; } }
    private Transform cachedTransform { get { return myTransform; } }

    /// <summary>
    /// Looked up in Awake on the camera that Camera.main returns, so it reflects whichever camera
    /// is tagged as main at that moment.
    /// </summary>
    private GameGui gameGui;

    /// <summary>
    /// Public so the clips can be set in the inspector. The two animation-event handlers play them,
    /// and either may be left empty.
    /// </summary>
    public AudioClip footStep_left;
    public AudioClip footStep_right;

    private GameObject effect0;
    private GameObject effect1;

    private AudioClip sound0;
    /// <summary>
    /// Public so it can be set in the inspector. PlayPunch in WindCloudRoutine plays it at full
    /// volume on each strike, but only on the owning client.
    /// </summary>
    public AudioClip punch1Fx;
    public AudioClip punch2Fx;
    private AudioClip hitSound;
    private AudioClip sound1;
    private AudioClip sound2;
    private AudioClip sound3;

    private GameObject effect2;
    private AudioClip sound4;
    private AudioClip sound5;

    private GameObject effect3;
    private AudioClip sound6;
    private float timer0;

    private GameObject effect4;
    private AudioClip sound7;
    private float timer1;

    private GameObject effect5;
    private GameObject effect6;

    private AudioClip sound8;
    private AudioClip sound9;
    private AudioClip sound10;
    private AudioClip sound11;
    private AudioClip sound12;
    private AudioClip sound13;
    private AudioClip sound14;

    public GameObject rollAround_ring;
    private AudioClip rollAroundSound;
    private AudioClip sound15;
    private GameObject effect7;
    private AudioClip sound16;
    private AudioClip sound17;
    private AudioClip sound18;

    private AudioClip sound19;

    private GameObject effect8;
    private GameObject effect9;
    private AudioClip sound20;
    private AudioClip sound21;

    private GameObject effect10;
    private GameObject effect11;
    private AudioClip sound22;
    private AudioClip sound23;

    private GameObject effect12;
    private GameObject effect13;
    private GameObject effect14;

    private AudioClip sound24;
    private AudioClip sound25;

    private GameObject effect15;
    private GameObject effect16;
    private GameObject effect17;
    private AudioClip sound26;

    private GameObject effect18;
    private GameObject effect19;
    private GameObject effect20;
    private GameObject effect21;
    private AudioClip sound27;
    private AudioClip sound28;

    private GameObject effect22;
    private GameObject effect23;
    private GameObject effect24;
    private AudioClip sound29;
    private AudioClip sound30;

    private GameObject effect25;
    private GameObject effect26;
    private AudioClip sound31;
    private AudioClip sound32;
    private GameObject effect27;

    private GameObject effect28;
    private AudioClip sound33;
    private GameObject effect29;
    private GameObject effect30;
    private AudioClip sound34;

    private GameObject effect31;
    private AudioClip sound35;
    private AudioClip sound36;
    private GameObject effect32;
    private GameObject effect33;
    private GameObject effect34;

    private AudioClip sound37;
    private AudioClip sound38;
    private GameObject effect35;
    private GameObject effect36;

    private AudioClip sound39;
    private AudioClip sound40;
    private GameObject effect37;
    private AudioClip sound41;
    private AudioClip sound42;

    private GameObject effect38;
    private GameObject effect39;
    private AudioClip sound43;
    private AudioClip sound44;

    private GameObject effect40;
    private GameObject effect41;
    private AudioClip sound45;
    private AudioClip sound46;

    private GameObject effect42;
    private GameObject effect43;
    private GameObject effect44;

    private AudioClip sound47;
    private AudioClip sound48;

    private GameObject effect45;
    private GameObject effect46;
    private GameObject effect47;
    private GameObject effect48;
    private AudioClip sound49;
    private AudioClip sound50;

    private GameObject effect49;
    private GameObject effect50;
    private GameObject effect51;
    private AudioClip sound51;
    private AudioClip sound52;

    private GameObject effect52;
    private AudioClip sound53;
    private AudioClip sound54;

    private GameObject effect53;
    private GameObject effect54;
    private GameObject effect55;
    private AudioClip sound55;
    private AudioClip sound56;
    private AudioClip sound57;

    private GameObject effect56;
    private AudioClip sound58;
    private AudioClip sound59;

    private GameObject effect57;
    private AudioClip sound60;
    private AudioClip sound61;

    private GameObject effect58;
    private GameObject effect59;
    private AudioClip sound62;
    private AudioClip sound63;

    private GameObject effect60;
    private GameObject effect61;
    private AudioClip sound64;
    private GameObject effect62;
    private GameObject effect63;

    private GameObject effect64;
    private GameObject extraEffect;
    private GameObject effect65;
    private GameObject effect66;
    private AudioClip sound65;

    private AudioClip sound66;
    private GameObject effect67;
    private GameObject effect68;
    private GameObject effect69;
    private AudioClip sound67;

    private AudioClip sound68;
    private GameObject effect70;

    private AudioClip sound69;
    private GameObject effect71;
    private AudioClip sound70;
    private AudioClip sound71;

    private GameObject effect72;
    private GameObject effect73;
    private AudioClip sound72;

    private AudioClip sound73;
    private GameObject effect74;
    private GameObject effect75;
    private AudioClip sound74;
    private AudioClip sound75;

    private GameObject effect76;
    private GameObject effect77;
    private AudioClip sound76;
    private AudioClip sound77;

    private GameObject effect78;
    private GameObject effect79;
    private GameObject effect80;
    private GameObject effect81;
    private GameObject effect82;
    private AudioClip sound78;
    private AudioClip sound79;

    private GameObject effect83;
    private AudioClip sound80;
    private AudioClip sound81;

    private GameObject effect84;
    private AudioClip sound82;
    private AudioClip sound83;
    private float timer2;
    private float timer3;
    private float timer4;
    /// <summary>
    /// Given its starting value of "none" by the constructor.
    /// </summary>
    private string stateName;

    private int counter;
    /// <summary>
    /// Update's pet revive needs this to be at least 12, and resets it to 0 after each pet revive.
    /// Awake seeds it with a random whole number from 0 to 11.
    /// </summary>
    private float petReviveTimer;
    private AudioClip sound84;
    private AudioClip sound85;
    private GameObject effect85;
    private AudioClip sound86;
    private AudioClip sound87;

    // Effects, clips, timers and hits the pieces load and keep under their own names.
    private GameObject QegMxsdpwb;
    private AudioClip RnaZlkYsg3;
    private AudioClip nAttack3Voice;
    private AudioClip sacredSage1Voice;
    private AudioClip sacredSage2Voice;
    private AudioClip rushingFalcon1Voice;
    private AudioClip rushingFalcon2Voice;
    private AudioClip tigerToss1Voice;
    private AudioClip tigerToss2Voice;
    private AudioClip climbingCliffVoice;
    private AudioClip ashuraGate1Voice;
    private AudioClip ashuraGate2Voice;
    private AudioClip ashuraFist1Voice;
    private AudioClip ashuraFist2Voice;
    private AudioClip drunkenFist1Voice;
    private AudioClip drunkenFist2Voice;
    private AudioClip waterMonkey1Voice;
    private AudioClip waterMonkey2Voice;
    private AudioClip mysticSageVoice;
    private AudioClip fuujinKen1Voice;
    private AudioClip fuujinKen2Voice;
    private AudioClip raijinKen1Voice;
    private AudioClip raijinKen2Voice;
    private AudioClip supportVoice;
    private AudioClip stunningGround1Voice;
    private AudioClip stunningGround2Voice;
    private GameObject nAttackPunchPrefab;
    private GameObject rushingFalconHitPrefab;
    private GameObject qiStrikeHitPrefab;
    private GameObject pummelHitPrefab;
    private GameObject towerRushHitPrefab;
    private GameObject tigerTossPrefab;
    private GameObject tigerPounceHitPrefab;
    private GameObject climbingCliffRingPrefab;
    private GameObject climbingCliffHitPrefab;
    private GameObject risingVortexHitPrefab;
    private GameObject risingDragonHitPrefab;
    private GameObject ashuraRingPrefab;
    private GameObject ashuraFistPrefab;
    private GameObject drunkenFistPrefab;
    private GameObject drunkenSpinPrefab;
    private GameObject waterMonkeyPrefab;
    private GameObject timeAndTideMonkeyPrefab;
    private GameObject waterMonkeyHitPrefab;
    private GameObject waterCraneHitPrefab;
    private GameObject sacredSageRingPrefab;
    private GameObject heavenBreathRingPrefab;
    private GameObject lotusPalmPrefab;
    private GameObject heavenPalmPrefab;
    private GameObject mysticSageHitPrefab;
    private GameObject safeGuardHitPrefab;
    private GameObject crushingMonolithHitPrefab;
    private GameObject fuujinKenRing2Prefab;
    private GameObject fuujinKenRing3Prefab;
    private GameObject fuujinKenHitPrefab;
    private GameObject raijinKenRing1Prefab;
    private GameObject raijinKenRing2Prefab;
    private GameObject raijinKenHitPrefab;
    private GameObject obsidianFangHitPrefab;
    private GameObject stunningGroundRingPrefab;
    private GameObject psalmOfEnergyRingPrefab;
    private GameObject rushingFalconPrefab;
    private GameObject heavenPalmRingEffect;
    private AudioClip heavenPalmVoice1;
    private AudioClip heavenPalmVoice2;
    private GameObject lotusPalmRingEffect;
    private AudioClip lotusPalmVoice1;
    private AudioClip lotusPalmVoice2;
    private GameObject rainStormEffect;
    private AudioClip rainStormVoice1;
    private AudioClip rainStormVoice2;
    /// <summary>
    /// Empty until SpTransferRoutine first reaches its beam step, which loads it from Resources and
    /// keeps it for later casts. If the load fails, the routine logs an error on each cast that
    /// tries it.
    /// </summary>
    private GameObject spTransferEffect;
    /// <summary>
    /// SpTransferRoutine picks this clip or the one below at random on each cast. It loads each one
    /// only when that clip is first picked and still empty.
    /// </summary>
    private AudioClip spTransferVoice1;
    private AudioClip spTransferVoice2;
    /// <summary>
    /// Loaded by WindCloudRoutine on its first strike. SpawnEffect quietly skips spawning while
    /// this is empty, so later strikes depend on that first load having worked.
    /// </summary>
    private GameObject windCloudEffect;
    /// <summary>
    /// WindCloudRoutine plays this at the start of every cast, whether or not a voice plays. It is
    /// loaded the first time it is needed and kept afterwards.
    /// </summary>
    private AudioClip windCloudSound;
    private AudioClip windCloudVoice1;
    private AudioClip windCloudVoice2;
    private AudioClip nAttack4Voice;
    private AudioClip qiStrike1Voice;
    private AudioClip qiStrike2Voice;
    private AudioClip qiStrikeSound;
    private AudioClip qiStrike3Voice;
    private AudioClip delayQiVoice;
    private AudioClip pummel1Voice;
    private AudioClip pummel2Voice;
    private AudioClip nAttack5Voice;
    private AudioClip crumblingMountainVoice;
    private AudioClip risingVortex1Voice;
    private AudioClip risingVortex2Voice;
    private AudioClip auraBlast1Voice;
    private AudioClip auraBlast2Voice;
    private AudioClip nAttackHit1Sound;
    private AudioClip nAttackHit2Sound;
    private AudioClip obsidianFang1Voice;
    private AudioClip obsidianFang2Voice;
    private AudioClip seaAegis1Voice;
    private AudioClip seaAegis2Voice;
    private AudioClip assassinate1Voice;
    private AudioClip assassinate2Voice;
    private AudioClip divineChannel1Voice;
    private AudioClip divineChannel2Voice;
    private AudioClip astralShift1Voice;
    private AudioClip astralShift2Voice;
    private AudioClip audioClip_82;
    private AudioClip audioClip_83;
    private AudioClip audio_deathBlow1;
    private AudioClip audio_deathBlow2;
    private AudioClip audio_stasisBlow1;
    private AudioClip audio_stasisBlow2;
    private AudioClip audio_waterCrane1;
    private AudioClip audio_waterCrane2;
    private GameObject auraFieldRingEffect;
    private AudioClip cAttack1Voice;
    private AudioClip cAttack2Voice;
    private GameObject cAttackRingEffect;
    private GameObject flash0Effect;
    private GameObject flash1Effect;
    private AudioClip flashVoice;
    private float nextHit1SoundTime;
    private float nextHit2SoundTime;
    private float weaponTimer;
    private float trinketTimer;
    private float bootTimer;
    private float petTimer;
    private GameObject nAttackWheelPrefab;
    private GameObject qiStrikeRingPrefab;
    private GameObject qiStrikePrefab;
    private GameObject qiBurstPrefab;
    private GameObject delayQiFirePrefab;
    private GameObject delayQiRingPrefab;
    private GameObject pummelDustPrefab;
    private GameObject pummelOgrePrefab;
    private GameObject auraBlastPrefab;
    private GameObject pummelOgreArm1Prefab;
    private GameObject pummelOgreArm2Prefab;
    private GameObject nAttackHit1Prefab;
    private GameObject crushingMonolithPrefab;
    private GameObject risingVortexPrefab;
    private GameObject nAttackHit2Prefab;
    private GameObject seaAegisRingPrefab;
    private GameObject assassinateHitPrefab;
    private GameObject zephyrLoreRingPrefab;
    private GameObject mineWalkerRingPrefab;
    private GameObject threeStepHitPrefab;
    private GameObject gameObject_80;
    private GameObject elementalBoundRingPrefab;
    private GameObject sheepDivineChannelRingPrefab;
    private GameObject gameObject_83;
    private GameObject bloodCarnageRingPrefab;
    private GameObject snowOwlDivineChannelRingPrefab;
    private GameObject divineChannelMapPrefab;
    private GameObject divineChannelPrefab;
    private GameObject divineChannelSnowPrefab;
    private GameObject gameObject_deathBlowD;
    private GameObject gameObject_deathBlowRing;
    private GameObject gameObject_stasisBlowD;
    private GameObject gameObject_stasisBlowEnd;
    private GameObject gameObject_stasisBlowRing;
    private GameObject gameObject_timeAndTideCrane;
    private GameObject gameObject_waterCrane;
    private RaycastHit groundProbeHit;
    private RaycastHit hit_3;
    private int petLevel;
    private GameObject mDeadEffect;
    private AudioClip mDeadVoice1;
    private AudioClip mDeadVoice2;
    private AudioClip mKoVoice1;
    private AudioClip mKoVoice2;
    private AudioClip roll1Voice;
    private AudioClip roll2Voice;
    private AudioClip rollAround1Voice;
    private AudioClip rollAround2Voice;
    private AudioClip rollSound;
    private string lastPet;
    private AudioClip nAttack1Voice;
    private AudioClip threeStep1Voice;
    private AudioClip threeStep2Voice;
    private AudioClip nineStep1Voice;
    private AudioClip nineStep2Voice;
    private AudioClip towerRush1Voice;
    private AudioClip towerRush2Voice;
    private AudioClip risingDragon1Voice;
    private AudioClip risingDragon2Voice;
    private GameObject threeStepPrefab;
    private GameObject towerRushRingPrefab;
    private GameObject towerRushOgrePrefab;
    private GameObject risingDragonPrefab;
    private GameObject risingDragonRingPrefab;
    private GameObject comboLinkRingPrefab;


    /// <summary>
    /// Runs when Unity creates the component, before Awake. It only gives stateName its starting
    /// value and touches no other component.
    /// </summary>
    public Panda()
    {
        stateName = "none";
    }

    /// <summary>
    /// Order matters here. mChar must be fetched before its actionState is set to standby, and that
    /// standby state is what lets Update's input check accept movement on the very first frame.
    /// </summary>
    public virtual void Awake()
    {
        mChar = ((CharacterControl)this.GetComponent(typeof(CharacterControl)));
        mChar.actionState = "standby";
        // The same cached transform backs both transform_0 and cachedTransform, so all three names
        // always refer to one object.
        myTransform = this.transform;
        gameGui = ((GameGui)((Component)Camera.main).GetComponent(typeof(GameGui)));
        // Random.Range with ints excludes the max, so the timer starts at 0..11. Because the pet
        // revive needs a value of at least 12, a fresh character can never be revived by the pet
        // right away.
        petReviveTimer = UnityEngine.Random.Range(0, 12);
    }

    /// <summary>
    /// Unity calls Start after this object's Awake, so mChar is already set when the two cooldowns
    /// are added.
    /// </summary>
    public virtual void Start()
    {
        // The skill cooldowns and the equipment and pet updates below exist only in game types
        // above 4.
        if (Game.mGameType > 4)
        {
            // Both cooldowns go through agiAdjust, so agility changes the starting timeouts of 240
            // and 300.
            mChar.addTimeOut("fuujinKen", mChar.agiAdjust(240f));
            mChar.addTimeOut("raijinKen", mChar.agiAdjust(300f));
        }
    }

    /// <summary>
    /// Unity calls this from animation events. The event argument is not read, and the clip plays
    /// through this object's own AudioSource at its default volume.
    /// </summary>
    public virtual void playLeftFootEvent(AnimationEvent animEvent)
    {
        // The footstep clips are optional. When one is left unassigned, the sound is skipped
        // instead of calling PlayOneShot with nothing.
        if (footStep_left) this.audio.PlayOneShot(footStep_left);
    }

    public virtual void playRightFootEvent(AnimationEvent animEvent)
    {
        // Does the same as the left-foot handler, using the right-foot clip.
        if (footStep_right) this.audio.PlayOneShot(footStep_right);
    }

    /// <summary>
    /// Runs every frame on every copy of the hero, both owned and remote. isMine decides who
    /// resolves death and knockdown, and isControlled decides who reads input.
    /// </summary>
    public virtual void Update()
    {
        // A character with the "hide" status skips all per-frame logic, including the death and
        // knockdown checks.
        if (mChar && !mChar.hasStatus("hide"))
        {
            // Game types 4 and below skip all four equipment and pet updates. This matches Start,
            // which adds no cooldowns for those types.
            if (Game.mGameType > 4)
            {
                // The equipment and pet updates run only on the owning client.
                if (mChar.isMine)
                    WeaponUpdate();

                if (mChar.isMine)
                    TrinketUpdate();

                if (mChar.isMine)
                    BootUpdate();

                if (mChar.isMine)
                    PetUpdate();
            }

            // Input is read only for a character this client controls, and only while it is
            // standing by or running. This way an attack or knockdown is not interrupted by
            // movement.
            if (mChar.isControlled)
            {
                if (mChar.actionState == "standby" || mChar.actionState == "run")
                    PlayerControl();
            }

            // Zero or negative hp while not yet "dead" starts death handling. Only the owning
            // client resolves it. The checks run in a fixed order: blackServant, then autoLife,
            // then the pet revive, then real death. The first one that applies stops the death for
            // this frame.
            if (mChar.hp <= 0 && mChar.actionState != "dead")
            {
                if (mChar.isMine)
                {
                    // blackServant is spent first and does not restore hp here. The hp <= 0 check
                    // runs again next frame, so autoLife or the pet can still act after this
                    // status is gone.
                    if (mChar.getStatus("blackServant") != null)
                    {
                        mChar.RPC_RemoveStatus("blackServant");
                    }
                    else if (mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null)
                    {
                        // Keep the status before it is removed, because its sLv and sID feed the
                        // heal below. Reading them after RPC_RemoveStatus could find nothing.
                        var autoLifeStatus = mChar.getStatus("autoLife");
                        // Set hp to 1 locally first so the next frame does not enter this branch
                        // again before the heal RPC arrives.
                        mChar.hp = 1;

                        // The heal uses type 254, the status level times 100, and the status's own
                        // sID as its source. The pet revive below uses type 1, a fixed 100, and
                        // this hero's actor number instead.
                        mChar.RPC_RemoveStatus("autoLife");
                        mChar.RPC_createEffect("autoLife");
                        // The heal amount grows with the status level, e.g. sLv 3 gives 3 * 100 =
                        // 300.
                        mChar.RPC_AddHeal(254, autoLifeStatus.sLv * 100, 0, 0, 0, 0, autoLifeStatus.sID);
                    }
                    else if (petReviveTimer >= 12 && Stringf.getString(mChar.pet, 0, 5) == "p_sab" && UnityEngine.Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null)
                    {
                        // To get here, the pet name must start with "p_sab", no death status may
                        // be present, and the timer must be at least 12. Random.Range(0, 100)
                        // gives 0 to 99, and the roll passes when it is at or below lckAdjust(3 +
                        // the name's last digit). So if lckAdjust returns 5, the revive succeeds
                        // on 6 of 100 rolls.
                        mChar.hp = 1;

                        // Hp was already set to 1 locally, as in autoLife, so the next frame
                        // leaves this chain before the heal arrives.
                        mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);

                        // Resetting the timer means the pet cannot revive again until the timer
                        // climbs back to 12.
                        petReviveTimer = 0;

                        Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
                    }
                    else
                    {
                        // The position and facing are taken at the moment of death and passed on,
                        // so the death plays where the character actually fell.
                        StartCoroutine(RPC_dead(new Array(new object[] { myTransform.position, myTransform.forward })));

                        // The death event is only raised when the Photon client is running, so
                        // offline play skips the network notice.
                        if (PhotonClient.IsInitialized()) mChar.DeadEvent();
                    }
                }
                else
                {
                    // For characters that aren't ours, hp is held at 1. This stops remote copies
                    // from running death logic on their own; the owner decides and syncs it.
                    mChar.hp = 1;
                }
            }
            else if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" && mChar.actionState != "dead")
            {
                // This branch fires when ko has dropped to zero or below while the hero is alive
                // and not already knocked down or dead. It is joined to the death check by else,
                // so death and knockdown never both start in the same frame.
                if (mChar.isMine)
                {
                    // As with death, only the owner starts the knockdown, using the current
                    // position and facing.
                    StartCoroutine(RPC_ko(new Array(new object[] { myTransform.position, myTransform.forward })));

                    // As in the death branch, the network notice is only raised while the Photon
                    // client is initialized.
                    if (PhotonClient.IsInitialized()) mChar.KoEvent();
                }
                else
                {
                    // For remote copies, ko is set to 1 so this branch does not fire again. The
                    // owner's knockdown arrives over the network.
                    mChar.ko = 1;
                }
            }
        }
    }

    /// <summary>
    /// Plays a clip, first loading it from Resources if it is not on the Animation component yet. A
    /// crossfade time of 0 or less switches to the clip at once.
    /// </summary>
    public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
    {
        // Indexing the Animation by a name it does not hold gives null, which sends the call to
        // AddAnimation. For example, PlayAnimation("spTransfer", 0.2f) on the first cast finds no
        // state, attaches the clip, and then crossfades over 0.2 seconds. A second cast takes this
        // first branch directly.
        if (this.animation[nAnimationName])
        {
            // Play switches to the clip at once, while CrossFade blends the current clip into the
            // new one over the given number of seconds.
            if (nCrossFadeTime <= 0.0f)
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
            // AddAnimation returns false both for an unknown name and for a name that is already
            // attached. Since attached names were handled above, false here means the clip could
            // not be found.
            if (AddAnimation(nAnimationName))
            {
                // The same zero-or-negative rule applies after a fresh attach, so the first play
                // behaves the same as every later one.
                if (nCrossFadeTime <= 0.0f)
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
                // Nothing is started in this case, so whatever animation was already playing keeps
                // running.
                Debug.LogError("Cannot find " + nAnimationName);
            }
        }
    }

    /// <summary>
    /// Lazily attaches one named clip to this character's Animation. It returns true only when a
    /// clip was newly added. Unknown names, already attached names, a missing prefab, or a prefab
    /// without a matching state all return false.
    /// </summary>
    public virtual bool AddAnimation(string nAnimationName)
    {
        // Adding a clip under an existing name would replace it, so a name that is already present
        // is left alone.
        if (this.animation[nAnimationName])
        {
            return false;
        }

        GameObject animation_game_object = null;

        // Each name maps to a prefab of the same name under the Panda Animations folder. A name
        // without a case leaves the object null and the method returns false.
        switch (nAnimationName)
        {
            // Each case loads a GameObject prefab. Resources.Load gives null when nothing exists
            // at the path, and the check after the switch treats that the same as an unlisted
            // name.
            case "root":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/root", typeof(GameObject)));
                break;

            case "run":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/run", typeof(GameObject)));
                break;

            case "ko":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/ko", typeof(GameObject)));
                break;

            case "getUp":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/getUp", typeof(GameObject)));
                break;

            case "falling":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/falling", typeof(GameObject)));
                break;

            case "nAttack1":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/nAttack1", typeof(GameObject)));
                break;

            case "nAttack2":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/nAttack2", typeof(GameObject)));
                break;

            case "nAttack3":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/nAttack3", typeof(GameObject)));
                break;

            case "nAttack4":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/nAttack4", typeof(GameObject)));
                break;

            case "nAttack5":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/nAttack5", typeof(GameObject)));
                break;

            case "cAttack1":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/cAttack1", typeof(GameObject)));
                break;

            case "cAttack2":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/cAttack2", typeof(GameObject)));
                break;

            case "roll":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/roll", typeof(GameObject)));
                break;

            case "rollAround":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/rollAround", typeof(GameObject)));
                break;

            case "threeSteps":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/threeSteps", typeof(GameObject)));
                break;

            case "rushingFalcon":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/rushingFalcon", typeof(GameObject)));
                break;

            case "qiStrike1":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/qiStrike1", typeof(GameObject)));
                break;

            case "qiStrike2":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/qiStrike2", typeof(GameObject)));
                break;

            case "pummel":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pummel", typeof(GameObject)));
                break;

            case "towerRush":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/towerRush", typeof(GameObject)));
                break;

            case "grab":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/grab", typeof(GameObject)));
                break;

            case "tigerToss":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/tigerToss", typeof(GameObject)));
                break;

            case "risingVortex":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/risingVortex", typeof(GameObject)));
                break;

            case "risingDragons":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/risingDragons", typeof(GameObject)));
                break;

            case "climbingCliff":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/climbingCliff", typeof(GameObject)));
                break;

            case "crumblingMountain":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/crumblingMountain", typeof(GameObject)));
                break;

            case "ashura":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/ashura", typeof(GameObject)));
                break;

            case "ashuraFist":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/ashuraFist", typeof(GameObject)));
                break;

            case "drunkenFist":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/drunkenFist", typeof(GameObject)));
                break;

            case "waterMonkey":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/waterMonkey", typeof(GameObject)));
                break;

            case "waterCrane":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/waterCrane", typeof(GameObject)));
                break;

            case "stasisBlow":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/stasisBlow", typeof(GameObject)));
                break;

            // SpTransferRoutine plays this clip with a 0.2-second crossfade and then sets the wrap
            // mode to Once.
            case "spTransfer":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/spTransfer", typeof(GameObject)));
                break;

            // The clip name "wind&cloud" differs from the command name "windCloud".
            // WindCloudRoutine passes this exact string, and only an exact, case-sensitive match
            // reaches this case.
            case "wind&cloud":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/wind&cloud", typeof(GameObject)));
                break;

            case "rain&storm":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/rain&storm", typeof(GameObject)));
                break;

            case "lotusPalm":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/lotusPalm", typeof(GameObject)));
                break;

            case "heavenPalm":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/heavenPalm", typeof(GameObject)));
                break;

            case "comboLink":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/comboLink", typeof(GameObject)));
                break;

            case "fujinKen1":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/fujinKen1", typeof(GameObject)));
                break;

            case "fujinKen2":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/fujinKen2", typeof(GameObject)));
                break;

            case "fujinKen3":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/fujinKen3", typeof(GameObject)));
                break;

            case "raijinKen1":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/raijinKen1", typeof(GameObject)));
                break;

            case "raijinKen2":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/raijinKen2", typeof(GameObject)));
                break;

            // The emote and pose names from here on are attached through the same path as combat
            // clips, so the first time any of them plays it loads its prefab too.
            case "wave":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/wave", typeof(GameObject)));
                break;

            case "bow":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/bow", typeof(GameObject)));
                break;

            case "sit":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/sit", typeof(GameObject)));
                break;

            case "sleep":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/sleep", typeof(GameObject)));
                break;

            case "laugh":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/laugh", typeof(GameObject)));
                break;

            case "cry":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/cry", typeof(GameObject)));
                break;

            case "cheer":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/cheer", typeof(GameObject)));
                break;

            case "beg":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/beg", typeof(GameObject)));
                break;

            case "talk":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/talk", typeof(GameObject)));
                break;

            case "pose":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pose", typeof(GameObject)));
                break;

            case "pose5":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pose5", typeof(GameObject)));
                break;

            case "pose15":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pose15", typeof(GameObject)));
                break;

            case "pose25":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pose25", typeof(GameObject)));
                break;

            case "pose35":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pose35", typeof(GameObject)));
                break;

            case "pose45":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pose45", typeof(GameObject)));
                break;

            case "pose46":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pose46", typeof(GameObject)));
                break;

            case "pose58":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pose58", typeof(GameObject)));
                break;

            case "pose65":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pose65", typeof(GameObject)));
                break;

            case "pose66":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/pose66", typeof(GameObject)));
                break;

            case "battle":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/battle", typeof(GameObject)));
                break;

            case "dance":
                animation_game_object = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Animations/dance", typeof(GameObject)));
                break;
        }

        // Both a missing asset and an unlisted name leave this null, and both fall through to the
        // false return.
        if (animation_game_object)
        {
            // Only the Animation on the prefab's root object is read. Clips placed on child
            // objects are never searched.
            Animation animation_ = ((Animation)animation_game_object.GetComponent(typeof(Animation)));
            if (animation_)
            {
                // The prefab's Animation state must carry the exact same name as the requested
                // clip. A prefab whose clip is named differently adds nothing.
                foreach (AnimationState animationState in animation_)
                {
                    // A state without a clip is skipped even if its name matches. The loop stops
                    // at the first usable match, so any later state with the same name is ignored.
                    if (animationState.clip && animationState.name == nAnimationName)
                    {
                        // The clip is registered under the requested name, so later lookups
                        // through this.animation[name] find it and it is not loaded a second time.
                        this.animation.AddClip(animationState.clip, nAnimationName);
                        // True tells PlayAnimation that the name can now be played immediately, in
                        // this same call.
                        return true;
                    }
                }
            }
        }

        // Reached for an unlisted name, a missing prefab, a prefab without an Animation, or no
        // clip state with the matching name. PlayAnimation then logs "Cannot find" with the name.
        return false;
    }
}

using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterControl))]
[RequireComponent(typeof(CharacterController))]
public partial class Whale : MonoBehaviour
{
    /// <summary>
    /// Cached from base.transform in Awake; the field hides the inherited transform property, so
    /// every later use reads this field.
    /// </summary>
    public CharacterControl mChar;
    private new Transform transform;
    private GameGui gameGui;
    public AudioClip footStep_left;
    public AudioClip footStep_right;
    private AudioClip nAttack1Sound;
    private AudioClip nAttack1Voice;
    private GameObject extendedWave1Effect;
    private AudioClip nAttack2Sound;
    private AudioClip nAttack2Voice;
    private GameObject extendedWave2Effect;
    private AudioClip nAttack3Sound;
    private AudioClip nAttack3Voice;
    private GameObject extendedWave3Effect;
    private GameObject nAttackHitEffect;
    private AudioClip nAttackHitSound;
    private float nextNAttackHitSoundTime;
    public GameObject Whale_shield_hit;
    private float nextCAttackVoiceTime;
    private AudioClip cAttack1Voice;
    private AudioClip cAttack2Voice;
    private float nextShieldDrainTime;
    private AudioClip roundTableVoice;
    private GameObject shieldBashRingEffect;
    private AudioClip shieldBash1Voice;
    private AudioClip shieldBash2Voice;
    private GameObject shieldBashHitEffect;
    private GameObject castRingPrefab;
    private AudioClip cast2Sound;
    private AudioClip castVoiceClip;
    // Whale.MountCoinIconKoEvents names the cast voice castClip.
    private AudioClip castClip { get { return castVoiceClip; } set { castVoiceClip = value; } }
    private GameObject sweepRingEffect;
    private AudioClip sweepSound;
    private AudioClip sweep1Voice;
    private AudioClip sweep2Voice;
    private GameObject tideCutterRingEffect;
    private AudioClip tideCutter1Voice;
    private AudioClip tideCutter2Voice;
    private AudioClip javelin1Voice;
    private AudioClip javelin2Voice;
    private GameObject gameObject_9;
    private GameObject javelinHitEffect;
    private AudioClip honorSound;
    private AudioClip honor1Voice;
    private AudioClip honor2Voice;
    private GameObject shieldRushRingEffect;
    private AudioClip shieldRush1Voice;
    private AudioClip shieldRush2Voice;
    private GameObject shieldRushHitEffect;
    private GameObject flyingShieldEffect;
    private AudioClip flyingShield1Voice;
    private AudioClip flyingShield2Voice;
    private GameObject flyingShieldHitEffect;
    private GameObject swallowRingEffect;
    private AudioClip swallowSound;
    private AudioClip swallow1Voice;
    private AudioClip swallow2Voice;
    public GameObject mSwallowObject;
    public float mSwallowTimer;
    private GameObject swallowHitEffect;
    private GameObject gobbleUpRingEffect;
    private AudioClip gobbleUpVoice;
    private GameObject gobbleUpHitEffect;
    private GameObject peninsulaImpaleEffect;
    private GameObject asunderImpaleEffect;
    private GameObject peninsulaImpaleRingEffect;
    private AudioClip peninsulaImpale1Voice;
    private AudioClip peninsulaImpale2Voice;
    private GameObject peninsulaRoundEffect;
    private GameObject asunderRoundEffect;
    private GameObject peninsulaRoundRingEffect;
    private AudioClip peninsulaRound1Voice;
    private AudioClip peninsulaRound2Voice;
    private GameObject wallPunctureHitEffect;
    private AudioClip audioClip_36;
    private float nextWallPunctureHitSoundTime;
    private float nextLastHopeTime;
    private AudioClip audioClip_37;
    private AudioClip lastHope2Voice;
    private UnityScript.Lang.Array kingdomKnights;
    private float kingdomKnightEndTime;
    private float nextKnightAttackTime;
    private GameObject kingdomKnight1Prefab;
    private GameObject kingdomKnight2Prefab;
    private GameObject kingdomKnightRingEffect;
    private GameObject gameObject_29;
    private AudioClip kingdomKnight1Voice;
    private AudioClip kingdomKnight2Voice;
    private GameObject roundTableRingEffect;
    private AudioClip roundTableSound;
    private AudioClip roundTable1Voice;
    private AudioClip roundTable2Voice;
    private GameObject gameObject_31;
    private AudioClip bubbleShield1Voice;
    private AudioClip bubbleShield2Voice;
    private AudioClip heavyWeight1Voice;
    private AudioClip heavyWeight2Voice;
    public GameObject overPresence;
    private AudioClip hydroBlast1Voice;
    private AudioClip hydroBlast2Voice;
    private AudioClip spiralBlast1Voice;
    private AudioClip spiralBlast2Voice;
    private GameObject hydroBlastEffect;
    private GameObject spiralBlastEffect;
    private GameObject rejuvenateEffect;
    private AudioClip rejuvenate1Voice;
    private AudioClip rejuvenate2Voice;
    private GameObject whaleWaveEffect;
    private GameObject divingWaveEffect;
    private AudioClip whaleWave1Voice;
    private AudioClip whaleWave2Voice;
    private GameObject malStormEffect;
    private GameObject gameObject_38;
    private AudioClip malStorm1Voice;
    private AudioClip malStorm2Voice;
    private GameObject malStormBoltEffect;
    private float nextHardenSkinTime;
    private GameObject callToArmRingEffect;
    private AudioClip callToArm1Voice;
    private AudioClip callToArm2Voice;
    private GameObject salvationRingEffect;
    private AudioClip salvation1Voice;
    private AudioClip salvation2Voice;
    private AudioClip megalodon1Voice;
    private AudioClip megalodon2Voice;
    private GameObject megalodonEffect;
    private GameObject megalodonRingEffect;
    private AudioClip homingShield1Voice;
    private AudioClip homingShield2Voice;
    private GameObject homingShieldEffect;
    private Whale_homingShield homingShieldScript;
    private GameObject bubbleBurstEffect;
    private GameObject bubbleBurstRingEffect;
    private AudioClip bubbleBurst1Voice;
    private AudioClip bubbleBurst2Voice;
    private GameObject revitalizeRingEffect;
    private AudioClip revitalize1Voice;
    private AudioClip revitalize2Voice;
    private GameObject bowlingWhaleEffect;
    private GameObject bowlingWhaleRingEffect;
    private AudioClip bowlingWhale1Voice;
    private AudioClip bowlingWhale2Voice;
    private GameObject bowlingWhaleHitEffect;
    private GameObject grandTideEffect;
    private GameObject grandTideRingEffect;
    private AudioClip grandTide1Voice;
    private AudioClip grandTide2Voice;
    private AudioClip supportVoice;
    private GameObject gameObject_53;
    private AudioClip obsidianFang1Voice;
    private AudioClip obsidianFang2Voice;
    private GameObject obsidianFangHitEffect;
    private GameObject stunningGroundRingEffect;
    private AudioClip stunningGround1Voice;
    private AudioClip stunningGround2Voice;
    private GameObject psalmOfEnergyRingEffect;
    private GameObject seaAegisRingEffect;
    private AudioClip seaAegis1Voice;
    private AudioClip seaAegis2Voice;
    private GameObject assassinateHitEffect;
    private GameObject gameObject_59;
    private AudioClip assassinate1Voice;
    private AudioClip assassinate2Voice;
    private GameObject zephyrLoreRingEffect;
    private GameObject mineWalkerRingEffect;
    private GameObject replenishmentRingEffect;
    private GameObject elementalBoundRingEffect;
    private GameObject divineChannelRingEffect;
    private AudioClip divineChannel1Voice;
    private AudioClip divineChannel2Voice;
    private GameObject astralShiftRingEffect;
    private AudioClip astralShift1Voice;
    private AudioClip astralShift2Voice;
    private GameObject bloodCarnageRingEffect;
    private AudioClip bloodCarnage1Voice;
    private AudioClip bloodCarnage2Voice;
    private AudioClip mountClip;
    private float weaponTimer;
    private float trinketTimer;
    private float bootTimer;
    private string currentPet = "none";
    private int petLevel;
    private float petTimer;
    private AudioClip activateClip;
    private AudioClip exwoRcIfBD;
#if WHALE_UNJOINED_BODIES // the voices of the bodies kept in #if in Whale.PetsIconsKnockout.cs, each in its own cache
    private AudioClip comment1Voice;
    private AudioClip awesome1Voice;
    private AudioClip greats1Voice;
    private AudioClip sharpshooter1Voice;
    private AudioClip death1Voice;
    private AudioClip comment2Voice;
#endif
    private AudioClip koClip1;
    private AudioClip koClip2;
    private GameObject deadEffect;
    private AudioClip dead1Voice;
    private AudioClip dead2Voice;
    private AudioClip reviveVoice;

    //Start codes are here//
    public void Awake()
    {
        mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
        mChar.actionState = "standby";
        transform = base.transform;
        gameGui = (GameGui)Camera.main.GetComponent(typeof(GameGui));
        // The int overload returns 0 to 11, so the timer always starts below the 12 the pet
        // revival requires.
        petTimer = Random.Range(0, 12);
    }

    public void Start()
    {
        if(Game.mGameType > 4)
        {
            if(mChar.hasSkill(313)) { createOverPresence(); }
            // Ability cooldowns start at spawn, scaled by agility before use.
            mChar.addTimeOut("bowlingWhale", mChar.agiAdjust(180f));
            mChar.addTimeOut("grandTide", mChar.agiAdjust(300f));
        } 
    }

    public void playLeftFootEvent(AnimationEvent animEvent)
    {
        // Footsteps play only for the owner, or for every character when the game type is above 4.
        if (mChar.isMine || Game.mGameType > 4){ audio.PlayOneShot(footStep_left); }
    }

    public void playRightFootEvent(AnimationEvent animEvent)
    {
        if (mChar.isMine || Game.mGameType > 4){ audio.PlayOneShot(footStep_right); }
    }

    //UPDATE//
    public void Update()
    {
        //PLAYER CONTROLLERS BEGIN//
        if ((bool)mChar && !mChar.hasStatus("hide"))
        {
            if(Game.mGameType > 4)
            {
                // Owner-only item, pet and skill updates, run each frame in game types above 4.
                if (mChar.isMine) { WeaponUpdate(); }
                if (mChar.isMine) { TrinketUpdate(); }
                if (mChar.isMine) { BootUpdate(); }
                if (mChar.isMine) { PetUpdate(); }
                if (mChar.isMine) { GobbleUp(); }
                if (mChar.isMine) { KingdomKnight(); }
                if (mChar.isMine) { LastHope(); }
                if (mChar.isMine) { HardenSkin(); }
            }
            //MOTION CONTROLS
            if (mChar.isControlled)
            {
                // Movement input applies only while standing or running, so other action states
                // keep their own animation.
                if (mChar.actionState == "standby" || mChar.actionState == "run") { PlayerControl(); }
            }
            //DEATH & GRAVE//
            if (mChar.hp <= 0 && mChar.actionState != "dead")
            {
                if (mChar.isMine) 
                {
                    // Revival checks run in priority order and at most one applies per frame.
                    // blackServant is consumed first, then autoLife, then the pet, and only then
                    // does the character die.
                    if (mChar.getStatus("blackServant") != null) { mChar.RPC_RemoveStatus("blackServant"); }
                    else if (mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null)
                    {
                        // Read the status before removing it so its level and ID are still
                        // available for the heal.
                        statusClass autoLife = mChar.getStatus("autoLife");
                        mChar.hp = 1;
                        mChar.RPC_RemoveStatus("autoLife");
                        mChar.RPC_createEffect("autoLife");
                        // The heal scales with status level: sLv 3 heals 300.
                        mChar.RPC_AddHeal(254, autoLife.sLv * 100, 0, 0, 0, 0, autoLife.sID);
                    }
                    else if (!(petTimer < 12f) && Stringf.getString(mChar.pet, 0, 5) == "p_sab" && Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null)
                    {
                        mChar.hp = 1;
                        mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
                        // A revival resets the timer to 0, so another one needs it back at 12.
                        petTimer = 0f;
                        Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
                    }
                    else { StartCoroutine(RPC_dead(new UnityScript.Lang.Array(new object[] { transform.position, transform.forward }))); if(PhotonClient.IsInitialized()) mChar.DeadEvent(); }
                }
                else { mChar.hp = 1; }
            }
            //KO & SLEEP//
            else if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" && mChar.actionState != "dead")
            {
                if (mChar.isMine) { StartCoroutine(RPC_ko(new UnityScript.Lang.Array(new object[] { transform.position, transform.forward }))); if(PhotonClient.IsInitialized()) mChar.KoEvent(); }
                else { mChar.ko = 1; }
            }
        } //PLAYER CONTROLLERS END//
    } //UPDATE END//

    public void LateUpdate()
    {
        // Runs after animation, so this placement overrides the animated weapon parent during
        // pose65: 1.5 ahead, 0.1 below, rolled 90 degrees.
        if(animation.IsPlaying("pose65") && mChar.mWep1 != null)
        {
            mChar.mWep1.transform.parent.position = transform.position + transform.TransformDirection(0, -0.1f, 1.5f);
            mChar.mWep1.transform.parent.rotation = transform.rotation * Quaternion.Euler(0, 0, 90);
        }
    }

    //PLAYER CONTROLLER//
    public void PlayerControl()
    {
        if (Talnerex.__spear931 && mChar.isPlayer) { mChar.recieveGravity = false; }
        // mChar.moveSpeed holds the current speed, not a fixed walk speed. It is written back at
        // the end of PlayerControl, so each frame's Lerp continues from the last one.
        float Speed = mChar.moveSpeed; //WALK SPEED
        float moveSpeed = mChar.runSpeed; //RUN SPEED
        // Arena game types clamp run speed to 4 to 8.
        if(Game.mGameType == 2 || Game.mGameType == 3) { moveSpeed = Mathf.Clamp(moveSpeed, 4, 8); } //ARENA MAX SPEED LIMIT
        Vector3 forward = Vector3.zero;
        Vector3 vMovement = Vector3.zero;
        float sqrMagnitude = 0; //DISTANCE

        if (mChar.isMine)
        {
            // Input moves the character only while CFlags has the bit with value 4 set.
            int moveable = (int)mChar.CFlags & 4;
            if (Talnerex.__spear931 && mChar.isPlayer) { moveable = 1; }
            if (moveable > 0)
            {
                //FORWARD VECTOR
                forward = Camera.main.transform.TransformDirection(Vector3.forward);
                // Flattening before normalizing keeps camera pitch from slowing movement. If the
                // camera looks straight down, this gives zero, and there is no movement.
                forward.y = 0;
                forward = forward.normalized;
                //DIRECTED HORIZONTAL MOVEMENT VECTOR
                vMovement = Input.GetAxisRaw("Vertical") * forward + Input.GetAxisRaw("Horizontal") * new Vector3(forward.z, 0, -forward.x);
                // Normalizing keeps diagonal input from being faster than straight input.
                vMovement = vMovement.normalized;
                if(mChar.hasStatus("drunk")) { vMovement *= -1; }
                if (Game.mGameState == eGameState.Normal)
                {
                    if (Talnerex.__spear931 && mChar.isPlayer) { vMovement.y += (Input.GetKey(KeyCode.Space) ? 1 : 0) - (Input.GetKey(KeyCode.LeftControl) ? 1 : 0); }
                    if (vMovement != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                    {
                        mChar.actionState = "run";
                        // At 60 fps, t is about 0.067, so speed moves about 6.7% of the way toward
                        // the target each frame. The target never goes above 12.
                        Speed = Mathf.Lerp(Speed, Mathf.Clamp(moveSpeed, 0, 12), 4 * Time.deltaTime);
                        transform.rotation = Quaternion.LookRotation(vMovement);
                        animation.Play("run");
                        animation.wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        mChar.actionState = "standby";
                        Speed = Mathf.Lerp(Speed, 0, 4 * Time.deltaTime);
                        // Without this snap the Lerp would only approach zero and never reach it.
                        // It cuts to 0 below 10% of run speed, for example below 0.6 at run speed
                        // 6.
                        if (!(Speed >= 0.1f * moveSpeed)) { Speed = 0; }
                        animation.CrossFade("root", 0.2f);
                        animation.wrapMode = WrapMode.Loop;
                    }
                }
                else
                {
                    mChar.actionState = "standby";
                    Speed = Mathf.Lerp(Speed, 0, 4 * Time.deltaTime);
                    if (!(Speed >= 0.1f * moveSpeed)) { Speed = 0; }
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if (mChar.actionState == "standby" || mChar.actionState == "run")
            {
                // Without movement input, the falling animation plays only when vertical speed is
                // below -9.18.
                if (!(mChar.verticalSpeed >= -9.18f))
                {
                    Speed = Mathf.Lerp(Speed, 0, 4 * Time.deltaTime);
                    PlayAnimation("falling", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
        }
        else
        {
            //MOVEMENT VECTOR
            vMovement = Math.vFlat(mChar.nPosition - transform.position);
            //DISTANCE TO NET POSITION
            sqrMagnitude = vMovement.sqrMagnitude;

            if (mChar.nSpeed != 0)
            {
                // Squared distance is compared against run speed. At run speed 6 the character
                // snaps once it is more than about 2.45 units away.
                if (sqrMagnitude > moveSpeed) { transform.position = mChar.nPosition - 0.1f * Speed * mChar.transform.forward; }
                else if (sqrMagnitude > 0.01f)
                {
                    // Beyond 1 unit it catches up at 1.2 times run speed. Closer in, it matches
                    // the sent speed.
                    if (sqrMagnitude > 1f) { Speed = Mathf.Lerp(Speed, 1.2f * moveSpeed, 10 * Time.deltaTime); }
                    else { Speed = Mathf.Lerp(Speed, mChar.nSpeed, 10 * Time.deltaTime); }
                    // Small turns are slerped. Turns of about 60 degrees or more snap straight to
                    // the movement direction.
                    if (Vector3.Dot(transform.forward, vMovement) > 0.5f) { transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, vMovement, 10 * Time.deltaTime)); }
                    else { transform.rotation = Quaternion.LookRotation(vMovement); }
                    animation.Play("run");
                    animation.wrapMode = WrapMode.Loop;
                }
                else if (Time.time > mChar.nSpeed + 0.3f)
                {
                    Speed = Mathf.Lerp(Speed, 0, 4 * Time.deltaTime);
                    if (!(Speed >= 0.01f)) { Speed = 0; }
                    transform.rotation = Quaternion.LookRotation(mChar.nDirection);
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if (Speed != 0)
            {
                if (sqrMagnitude > moveSpeed)
                {
                    // A remote copy that is far off snaps to its network position only when not
                    // under local control.
                    if (!mChar.isControlled) { transform.position = mChar.nPosition; }
                }
                else if (sqrMagnitude > 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, vMovement, 10 * Time.deltaTime));
                    if (sqrMagnitude > 0.1f) { Speed = Mathf.Lerp(Speed, moveSpeed, 10 * Time.deltaTime); }
                    else { Speed = Mathf.Lerp(Speed, 1, 10 * Time.deltaTime); }
                    animation.CrossFade("run", 0.5f);
                    animation.wrapMode = WrapMode.Loop;
                }
                else
                {
                    transform.rotation = Quaternion.LookRotation(mChar.nDirection);
                    Speed = 0;
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else
            {
                animation.CrossFade("root", 0.2f);
                animation.wrapMode = WrapMode.Loop;
            }
        }
        // These values carry the result to the character for the next frame.
        mChar.vMovement = vMovement;
        mChar.moveSpeed = Speed;
    }

    public void PlayAnimation(string nAnimationName, float nCrossFadeTime)
    {
        // Uses the existing clip state if present, otherwise tries to add it. A fade time of 0 or
        // less plays the clip at once.
        if (animation[nAnimationName])
        {
            if (nCrossFadeTime > 0f){ animation.CrossFade(nAnimationName, nCrossFadeTime); }
            else { animation.Play(nAnimationName); }
        }
        else if (AddAnimation(nAnimationName))
        {
            if (nCrossFadeTime > 0f) { animation.CrossFade(nAnimationName, nCrossFadeTime); }
            else{ animation.Play(nAnimationName); }
        }
        else { Debug.LogError("Cannot find" + nAnimationName); }
    }
}

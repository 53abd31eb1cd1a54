/*
 * Runs one character's life cycle and movement each frame. Awake caches the CharacterControl, the
 * transform and the camera's GameGui, and seeds petTimer. Start registers two ability timeouts in
 * game types above 4. Update runs the equipment and pet updates for the locally owned copy and
 * hands control to PlayerControl while the state is standby or run. It also turns zero hp into a
 * revival or death, and zero ko into a knockout. PlayerControl produces facing, animation and
 * speed from camera-relative input or from networked position, then writes them back to mChar.
 * PlayAnimation plays or cross-fades a clip, adding it first if absent.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Object = UnityEngine.Object;
using String = System.String;
using Array = UnityScript.Lang.Array;
using Random = UnityEngine.Random;

[Serializable]
[RequireComponent(typeof(CharacterControl))]
[RequireComponent(typeof(CharacterController))]
public partial class Cat : MonoBehaviour
{
    /// <summary>
    /// Shared character state (hp, ko, statuses, flags, network position) read and written by every
    /// method here; Awake fills it from the required CharacterControl component.
    /// </summary>
    public CharacterControl mChar;
    /// <summary>
    /// Cached transform used for all position and rotation reads and writes in Update and
    /// PlayerControl.
    /// </summary>
    private Transform transform_0;
    private GameGui gameGui;
    private GameObject nAttackDustEffect;
    private AudioClip nAttack1Sound;
    private AudioClip nAttack1Voice;
    private AudioClip nAttack2Sound;
    private AudioClip nAttack2Voice;
    private AudioClip nAttack3Sound;
    private AudioClip nAttack3Voice;
    private AudioClip nAttack4Sound;
    private AudioClip nAttack4Voice;
    private GameObject nAttackHitEffect;
    private AudioClip nAttackHitSound;
    private float nAttackHitSoundTime;
    private GameObject damagePlusEffect;
    private GameObject gameObject_3;
    private GameObject damagePlusHandEffect;
    private AudioClip cAttackVoice1;
    private AudioClip cAttackVoice2;
    private float cAttackVoiceTime;
    private GameObject awareness1Effect;
    private GameObject awareness2Effect;
    private AudioClip awarenessVoice1;
    private AudioClip awarenessVoice2;
    private float awarenessVoiceTime;
    private GameObject treasureHuntEffect;
    private GameObject luckyCardFireEffect;
    private AudioClip luckyCardVoice1;
    private AudioClip luckyCardVoice2;
    public GameObject luckyCard_hit;
    private GameObject fateDrawRingEffect;
    private AudioClip fateDrawVoice1;
    private AudioClip fateDrawVoice2;
    private GameObject ladyLuckRingEffect;
    private AudioClip ladyLuckVoice1;
    private AudioClip ladyLuckVoice2;
    private GameObject powerShuffleRingEffect;
    private AudioClip powerShuffleVoice1;
    private AudioClip powerShuffleVoice2;
    private GameObject lifeGambleRingEffect;
    private AudioClip lifeGambleVoice1;
    private AudioClip lifeGambleVoice2;
    private GameObject lifeGambleHealEffect;
    private GameObject lifeGambleHitEffect;
    private GameObject skillGambleRingEffect;
    private AudioClip skillGambleVoice1;
    private AudioClip skillGambleVoice2;
    private GameObject skillGambleHealEffect;
    private GameObject skillGambleHitEffect;
    private GameObject evenOddsHitEffect;
    private GameObject luckyDiceEffect;
    private AudioClip luckyDiceSound;
    private AudioClip luckyDiceVoice1;
    private AudioClip luckyDiceVoice2;
    private GameObject pummelHitEffect;
    private GameObject doubleDownRingEffect;
    private AudioClip doubleDownVoice1;
    private AudioClip doubleDownVoice2;
    private GameObject doubleDown1HitEffect;
    private GameObject doubleDown2HitEffect;
    private GameObject twoPairRingEffect;
    private AudioClip twoPairVoice1;
    private AudioClip twoPairVoice2;
    private GameObject twoPairHitEffect;
    private GameObject copycatRingEffect;
    private AudioClip copycatVoice1;
    private AudioClip copycatVoice2;
    private GameObject copycatHitEffect;
    private GameObject damageRouletteRingEffect;
    private AudioClip damageRouletteVoice1;
    private AudioClip damageRouletteVoice2;
    private AudioClip nineLivesVoice1;
    private AudioClip nineLivesVoice2;
    private GameObject grandCasinoArcadeEffect;
    private GameObject grandCasinoArcadeRing1Effect;
    private GameObject grandCasinoArcadeRing2Effect;
    private AudioClip grandCasino2Sound;
    private AudioClip grandCasinoArcadeVoice1;
    private AudioClip grandCasinoArcadeVoice2;
    private GameObject gameObject_32;
    private GameObject grandCasinoArcadeHit1Effect;
    private GameObject grandCasinoArcadeHit2Effect;
    private GameObject grandCasinoArcadeHit3Effect;
    private GameObject grandCasinoArcadeHit7Effect;
    private GameObject flyingDaggerFireEffect;
    private AudioClip flyingDaggerVoice1;
    private AudioClip flyingDaggerVoice2;
    private AudioClip threeKnivesVoice1;
    private AudioClip threeKnivesVoice2;
    private GameObject flyingDaggerHitEffect;
    public GameObject forwardLunge_dust;
    private AudioClip forwardLungeVoice1;
    private AudioClip forwardLungeVoice2;
    private GameObject forwardLungeHitEffect;
    private GameObject reverseThrustEffect;
    private AudioClip reverseThrustVoice1;
    private AudioClip reverseThrustVoice2;
    private GameObject reverseThrustHitEffect;
    private AudioClip backflipSound;
    private AudioClip backflipVoice1;
    private AudioClip backflipVoice2;
    private AudioClip heartRipperVoice1;
    private AudioClip heartRipperVoice2;
    private GameObject hiddenBladeHitEffect;
    private AudioClip hiddenBladeVoice1;
    private AudioClip hiddenBladeVoice2;
    private float hiddenBladeVoiceTime;
    private GameObject disarmEffect;
    private GameObject disarmRingEffect;
    private AudioClip disarmVoice1;
    private AudioClip disarmVoice2;
    private GameObject disarmHitEffect;
    private GameObject bleedFireEffect;
    private GameObject bleedRingEffect;
    private AudioClip bleedVoice1;
    private AudioClip bleedVoice2;
    private GameObject bleedHitEffect;
    private GameObject moonBladeEffect;
    private AudioClip moonBladeVoice1;
    private AudioClip moonBladeVoice2;
    private GameObject moonStormEffect;
    private AudioClip moonStormVoice1;
    private AudioClip moonStormVoice2;
    private GameObject deltaStrikeRingEffect;
    private GameObject deltaStrikeEffect;
    private GameObject deltaStrikeCatEffect;
    private AudioClip deltaStrikeVoice1;
    private AudioClip deltaStrikeVoice2;
    public GameObject deltaStrike_hit;
    private GameObject backStabHitEffect;
    private GameObject finishingBlowRing1Effect;
    private GameObject gameObject_55;
    private GameObject gameObject_56;
    private AudioClip audioClip_64;
    private AudioClip audioClip_65;
    private GameObject gameObject_57;
    private GameObject gameObject_58;
    private AudioClip audioClip_66;
    private AudioClip audioClip_67;
    private float openWoundFlashTime;
    private GameObject gameObject_59;
    private GameObject pillagePlungeRing2Effect;
    private GameObject gameObject_60;
    private AudioClip _soundC;
    private AudioClip audioClip_68;
    private GameObject pillagePlungeHitEffect;
    private GameObject supportFireRingEffect;
    private GameObject supportFireCannonEffect;
    private AudioClip audioClip_69;
    private AudioClip supportFireVoice2;
    private Array supportFireCannons;
    private GameObject supportFireFireEffect;
    private GameObject supportFireSmokeEffect;
    private GameObject supportFireHitEffect;
    private AudioClip supportVoice;
    private GameObject gameObject_66;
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
    private GameObject _effectD;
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
    private AudioClip mountVoice1;
    private AudioClip mountVoice2;
    private float weaponTimer;
    private float trinketTimer;
    private float bootTimer;
    private String currentPet = "none";
    private Int32 petNumber;
    /// <summary>
    /// Cooldown gate for the pet revival in Update, which needs it at 12 or more and resets it to 0
    /// after a save.
    /// </summary>
    private float petTimer;
    private AudioClip activateVoice1;
    private AudioClip activateVoice2;
    private AudioClip koVoice1;
    private AudioClip koVoice2;
    public GameObject deadEffect;
    private AudioClip deadVoice1;
    private AudioClip deadVoice2;
    private AudioClip reviveVoice;

    public virtual void Awake()
    {
        // Awake must run before Update and PlayerControl, since both dereference mChar and
        // transform_0 without further setup.
        mChar = GetComponent<CharacterControl>();
        // Starting in standby lets Update pass its standby-or-run gate and call PlayerControl on
        // the first frame.
        mChar.actionState = "standby";
        transform_0 = transform;
        // Camera.main must already exist here, otherwise GetComponent is called on a null camera.
        gameGui = Camera.main.GetComponent<GameGui>();
        // The integer overload of Random.Range gives a whole number from 0 to 11, so a fresh
        // character always starts below the 12 needed for the pet revival.
        petTimer = Random.Range(0, 12);
    }

    public virtual void Start()
    {
        // Only game types above 4 register these timeouts; the durations are passed through
        // mChar.agiAdjust before being stored.
        if (Game.mGameType > 4)
        {
            mChar.addTimeOut("pillagePlunge", mChar.agiAdjust(120f));
            mChar.addTimeOut("supportFire", mChar.agiAdjust(240f));
        }
    }

    public virtual void Update()
    {
        // The Unity object test also catches a destroyed component; a hidden character skips
        // everything below, including the death and knockout checks.
        if (!mChar || mChar.hasStatus("hide"))
        {
            return;
        }

        if (Game.mGameType > 4)
        {
            // Equipment and pet updates run only on the owning client; the isMine test is repeated
            // for each call.
            if (mChar.isMine) WeaponUpdate();
            if (mChar.isMine) TrinketUpdate();
            if (mChar.isMine) BootUpdate();
            if (mChar.isMine) PetUpdate();
        }

        // Restricting input to standby and run leaves other action states such as ko and dead to
        // their own coroutines, so movement never overrides them.
        if (mChar.isControlled && (mChar.actionState == "standby" || mChar.actionState == "run"))
        {
            PlayerControl();
        }

        // On the owner, death is resolved in a fixed priority: blackServant, then autoLife, then
        // the pet, then nine lives, and only then real death. The first branch that matches is the
        // only one that runs this frame.
        if (mChar.hp <= 0 && mChar.actionState != "dead")
        {
            if (mChar.isMine)
            {
                int nineLivesLevel = getNineLivesLv();
                // This branch only removes the status and leaves hp unchanged, so on a later frame
                // hp is still at or below zero and the remaining checks get their turn.
                if (mChar.getStatus("blackServant") != null)
                {
                    mChar.RPC_RemoveStatus("blackServant");
                }
                else if (mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null)
                {
                    // The status is read before it is removed so its level and sID can still feed
                    // the heal; hp is forced to 1 first so the character leaves the death check.
                    // At sLv 3 the heal amount passed is 300.
                    statusClass autoLife = mChar.getStatus("autoLife");
                    mChar.hp = 1;
                    mChar.RPC_RemoveStatus("autoLife");
                    mChar.RPC_createEffect("autoLife");
                    mChar.RPC_AddHeal(254, autoLife.sLv * 100, 0, 0, 0, 0, autoLife.sID);
                }
                else if (petTimer >= 12f
                    && Stringf.getString(mChar.pet, 0, 5) == "p_sab"
                    && Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet))
                    && mChar.getStatus("death") == null)
                {
                    // Pet save: this needs a pet whose string compares equal to "p_sab" over the
                    // range read by getString. The chance check uses an integer roll from 0 to 99
                    // against lckAdjust(3 + last digit). For a pet ending in 2 with an adjusted
                    // value of 5, rolls 0 to 5 pass, six in a hundred.
                    mChar.hp = 1;
                    mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
                    petTimer = 0f;
                    Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
                }
                else if (Random.Range(0, 100) < mChar.lckAdjust(nineLivesLevel * 6) && mChar.getStatus("death") == null)
                {
                    // Nine lives rolls 0 to 99 against lckAdjust(level * 6); at level 2 with an
                    // unchanged 12, rolls 0 to 11 pass. The coroutine runs locally, then the
                    // event, with the level appended to its name, is sent when Photon is
                    // initialized.
                    StartCoroutine(RPC_nineLives(transform_0.position, transform_0.forward, 0, nineLivesLevel));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_nineLives" + nineLivesLevel, transform_0.position, transform_0.forward, 0);
                    }
                }
                else
                {
                    // No save applied, so the dead coroutine starts with the current position and
                    // facing, and the death event is broadcast to other clients.
                    StartCoroutine(RPC_dead(new Array(new object[] { transform_0.position, transform_0.forward })));
                    if (PhotonClient.IsInitialized())
                    {
                        mChar.DeadEvent();
                    }
                }
            }
            else
            {
                // A copy this client does not own is held at 1 hp so it never runs its own death
                // logic.
                mChar.hp = 1;
            }
        }
        else if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" && mChar.actionState != "dead")
        {
            // Knockout triggers only with hp above zero and ko at or below zero, outside the ko
            // and dead states.
            if (mChar.isMine)
            {
                StartCoroutine(RPC_ko(new Array(new object[] { transform_0.position, transform_0.forward })));
                if (PhotonClient.IsInitialized())
                {
                    mChar.KoEvent();
                }
            }
            else
            {
                // Setting ko to 1 on a non-owned copy keeps this branch from firing again every
                // frame.
                mChar.ko = 1;
            }
        }
    }

    public virtual void PlayerControl()
    {
        // Under this flag the player also ignores gravity, which pairs with the vertical input
        // added further down.
        if (Talnerex.__spear931 && mChar.isPlayer)
        {
            mChar.recieveGravity = false;
        }

        // Speed starts from the stored moveSpeed and is written back at the end, so the Lerp
        // easing below continues smoothly across frames.
        float speed = mChar.moveSpeed;
        float runSpeed = mChar.runSpeed;
        Vector3 cameraForward = default(Vector3);
        Vector3 movement = Vector3.zero;
        float distance = 0f;

        if (Game.mGameType == 2 || Game.mGameType == 3)
        {
            // Game types 2 and 3 keep run speed between 4 and 8; a stored 10 becomes 8.
            runSpeed = Mathf.Clamp(runSpeed, 4f, 8f);
        }

        if (mChar.isMine)
        {
            // Bit value 4 of CFlags decides whether input may move the character; without it only
            // the falling branch below can run.
            int canMove = (int)mChar.CFlags & 4;
            if (Talnerex.__spear931 && mChar.isPlayer)
            {
                canMove = 1;
            }

            if (canMove != 0)
            {
                // Flattening and normalizing the camera forward keeps movement on the ground plane
                // even when the camera looks down.
                cameraForward = Camera.main.transform.TransformDirection(Vector3.forward);
                cameraForward.y = 0f;
                cameraForward = cameraForward.normalized;
                // (z, 0, -x) is the horizontal right vector of the flattened forward; a forward of
                // (0,0,1) gives a right of (1,0,0).
                movement = Input.GetAxisRaw("Vertical") * cameraForward
                    + Input.GetAxisRaw("Horizontal") * new Vector3(cameraForward.z, 0f, -cameraForward.x);
                // Normalizing keeps diagonal input from being faster than straight input.
                movement = movement.normalized;
                if (mChar.hasStatus("drunk"))
                {
                    movement *= -1f;
                }

                bool moving = false;
                if (Game.mGameState == eGameState.Normal)
                {
                    if (Talnerex.__spear931 && mChar.isPlayer)
                    {
                        // Vertical input is added after normalizing, so climbing while moving
                        // diagonally gives a vector longer than 1.
                        movement.y += (Input.GetKey(KeyCode.Space) ? 1f : 0f) - (Input.GetKey(KeyCode.LeftControl) ? 1f : 0f);
                    }

                    // Input is ignored while chat is open or Left Alt is held, which falls through
                    // to the idle branch.
                    if (movement != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                    {
                        mChar.actionState = "run";
                        // Speed eases toward runSpeed, capped at 12, by a factor of 4 × deltaTime
                        // per frame.
                        speed = Mathf.Lerp(speed, Mathf.Clamp(runSpeed, 0f, 12f), 4f * Time.deltaTime);
                        // A dot product above 0.5 means the input is within about 60 degrees of
                        // the current facing, so the turn is smoothed; sharper reversals snap
                        // straight to the new direction.
                        if (Vector3.Dot(transform_0.forward, movement) > 0.5f)
                        {
                            transform_0.rotation = Quaternion.LookRotation(Vector3.Slerp(transform_0.forward, movement, 10f * Time.deltaTime));
                        }
                        else
                        {
                            transform_0.rotation = Quaternion.LookRotation(movement);
                        }

                        // Characters faster than 5 use the run clip with a hard Play; slower ones
                        // cross-fade to walk.
                        if (runSpeed > 5f)
                        {
                            animation.Play("run");
                        }
                        else
                        {
                            PlayAnimation("walk", 0.2f);
                        }
                        animation.wrapMode = WrapMode.Loop;
                        moving = true;
                    }
                }

                if (!moving)
                {
                    mChar.actionState = "standby";
                    speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                    // Below 10% of run speed the easing snaps to zero; with runSpeed 6 that is
                    // anything under 0.6.
                    if (speed < 0.1f * runSpeed)
                    {
                        speed = 0f;
                    }
                    PlayAnimation("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if ((mChar.actionState == "standby" || mChar.actionState == "run") && mChar.verticalSpeed < -9.18f)
            {
                speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                PlayAnimation("falling", 0f);
                animation.wrapMode = WrapMode.Loop;
            }
        }
        else
        {
            // Remote copy: movement is the flattened offset to the networked position, and
            // distance is its squared length, so the thresholds below are squared.
            movement = Math.vFlat(mChar.nPosition - transform_0.position);
            distance = movement.sqrMagnitude;

            if (mChar.nSpeed != 0f)
            {
                // Squared distance is compared with runSpeed, so at runSpeed 6 a gap beyond about
                // 2.45 units teleports the copy. It lands 0.1 × speed behind nPosition along the
                // character's forward.
                if (distance > runSpeed)
                {
                    transform_0.position = mChar.nPosition - 0.1f * speed * mChar.transform.forward;
                }
                else if (distance > 0.01f)
                {
                    // Beyond one unit the copy catches up at 1.2× run speed; closer in it eases
                    // toward the sender's nSpeed.
                    if (distance > 1f)
                    {
                        speed = Mathf.Lerp(speed, 1.2f * runSpeed, 10f * Time.deltaTime);
                    }
                    else
                    {
                        speed = Mathf.Lerp(speed, mChar.nSpeed, 10f * Time.deltaTime);
                    }

                    if (Vector3.Dot(transform_0.forward, movement) > 0.5f)
                    {
                        transform_0.rotation = Quaternion.LookRotation(Vector3.Slerp(transform_0.forward, movement, 10f * Time.deltaTime));
                    }
                    else
                    {
                        transform_0.rotation = Quaternion.LookRotation(movement);
                    }

                    if (runSpeed > 5f)
                    {
                        animation.Play("run");
                    }
                    else
                    {
                        animation.CrossFade("walk", 0.2f);
                    }
                    animation.wrapMode = WrapMode.Loop;
                }
                else if (Time.time > mChar.nSpeed + 0.3f)
                {
                    speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                    if (speed < 0.01f)
                    {
                        speed = 0f;
                    }
                    transform_0.rotation = Quaternion.LookRotation(mChar.nDirection);
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if (speed != 0f)
            {
                if (distance > runSpeed)
                {
                    // A copy flagged isControlled is not teleported on a large gap.
                    if (!mChar.isControlled)
                    {
                        transform_0.position = mChar.nPosition;
                    }
                }
                else if (distance > 0.01f)
                {
                    transform_0.rotation = Quaternion.LookRotation(Vector3.Slerp(transform_0.forward, movement, 10f * Time.deltaTime));
                    if (distance > 0.1f)
                    {
                        // Beyond about 0.32 units (squared 0.1) the copy moves at run speed, and
                        // closer in it eases toward 1, so it slows as it arrives.
                        speed = Mathf.Lerp(speed, runSpeed, 10f * Time.deltaTime);
                    }
                    else
                    {
                        speed = Mathf.Lerp(speed, 1f, 10f * Time.deltaTime);
                    }

                    if (runSpeed > 5f)
                    {
                        animation.CrossFade("run", 0.5f);
                    }
                    else
                    {
                        animation.CrossFade("walk", 0.2f);
                    }
                    animation.wrapMode = WrapMode.Loop;
                }
                else
                {
                    // Within 0.1 units the copy stops at once and adopts the networked facing.
                    transform_0.rotation = Quaternion.LookRotation(mChar.nDirection);
                    speed = 0f;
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

        // On the owner this is normalized input, or zero when movement is blocked or idle; on a
        // remote copy it is the raw flattened offset. Both fields are what the rest of the
        // character code moves with.
        mChar.vMovement = movement;
        mChar.moveSpeed = speed;
    }

    public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
    {
        // AddAnimation is only attempted when the clip is absent, because of the short-circuit; if
        // it also fails, an error is logged and nothing plays.
        if (animation[nAnimationName] || AddAnimation(nAnimationName))
        {
            // A fade time of zero or less plays the clip immediately instead of blending, which
            // the falling branch relies on.
            if (nCrossFadeTime > 0f)
            {
                animation.CrossFade(nAnimationName, nCrossFadeTime);
            }
            else
            {
                animation.Play(nAnimationName);
            }
        }
        else
        {
            Debug.LogError("Cannot find " + nAnimationName);
        }
    }
}

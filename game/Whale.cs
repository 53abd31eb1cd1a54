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
    private AudioClip audioClip_0;
    private AudioClip audioClip_1;
    private GameObject gameObject_0;
    private AudioClip audioClip_2;
    private AudioClip audioClip_3;
    private GameObject gameObject_1;
    private AudioClip nAttack3Sound;
    private AudioClip nAttack3Voice;
    private GameObject extendedWave3Effect;
    private GameObject gameObject_3;
    private AudioClip audioClip_6;
    private float float_0;
    public GameObject Whale_shield_hit;
    private float nextCAttackVoiceTime;
    private AudioClip cAttack1Voice;
    private AudioClip cAttack2Voice;
    private float nextShieldDrainTime;
    private AudioClip roundTableVoice;
    private GameObject shieldBashRingEffect;
    private AudioClip shieldBash1Voice;
    private AudioClip shieldBash2Voice;
    private GameObject gameObject_5;
    private GameObject castRingPrefab;
    private AudioClip audioClip_12;
    private AudioClip castVoiceClip;
    // Whale.MountCoinIconKoEvents names the cast voice castClip.
    private AudioClip castClip { get { return castVoiceClip; } set { castVoiceClip = value; } }
    private GameObject gameObject_7;
    private AudioClip audioClip_14;
    private AudioClip audioClip_15;
    private AudioClip audioClip_16;
    private GameObject gameObject_8;
    private AudioClip audioClip_17;
    private AudioClip audioClip_18;
    private AudioClip audioClip_19;
    private AudioClip audioClip_20;
    private GameObject gameObject_9;
    private GameObject gameObject_10;
    private AudioClip audioClip_21;
    private AudioClip audioClip_22;
    private AudioClip audioClip_23;
    private GameObject gameObject_11;
    private AudioClip audioClip_24;
    private AudioClip audioClip_25;
    private GameObject gameObject_12;
    private GameObject gameObject_13;
    private AudioClip audioClip_26;
    private AudioClip audioClip_27;
    private GameObject gameObject_14;
    private GameObject gameObject_15;
    private AudioClip audioClip_28;
    private AudioClip audioClip_29;
    private AudioClip audioClip_30;
    public GameObject mSwallowObject;
    public float mSwallowTimer;
    private GameObject gameObject_16;
    private GameObject gameObject_17;
    private AudioClip audioClip_31;
    private GameObject gameObject_18;
    private GameObject gameObject_19;
    private GameObject gameObject_20;
    private GameObject gameObject_21;
    private AudioClip audioClip_32;
    private AudioClip audioClip_33;
    private GameObject gameObject_22;
    private GameObject gameObject_23;
    private GameObject gameObject_24;
    private AudioClip audioClip_34;
    private AudioClip audioClip_35;
    private GameObject gameObject_25;
    private AudioClip audioClip_36;
    private float float_3;
    private float float_4;
    private AudioClip audioClip_37;
    private AudioClip audioClip_38;
    private UnityScript.Lang.Array array_0;
    private float float_5;
    private float float_6;
    private GameObject gameObject_26;
    private GameObject gameObject_27;
    private GameObject gameObject_28;
    private GameObject gameObject_29;
    private AudioClip audioClip_39;
    private AudioClip audioClip_40;
    private GameObject gameObject_30;
    private AudioClip roundTableSound;
    private AudioClip audioClip_42;
    private AudioClip audioClip_43;
    private GameObject gameObject_31;
    private AudioClip audioClip_44;
    private AudioClip audioClip_45;
    private AudioClip audioClip_46;
    private AudioClip audioClip_47;
    public GameObject overPresence;
    private AudioClip audioClip_48;
    private AudioClip audioClip_49;
    private AudioClip audioClip_50;
    private AudioClip audioClip_51;
    private GameObject gameObject_32;
    private GameObject gameObject_33;
    private GameObject gameObject_34;
    private AudioClip audioClip_52;
    private AudioClip audioClip_53;
    private GameObject gameObject_35;
    private GameObject gameObject_36;
    private AudioClip audioClip_54;
    private AudioClip audioClip_55;
    private GameObject gameObject_37;
    private GameObject gameObject_38;
    private AudioClip audioClip_56;
    private AudioClip audioClip_57;
    private GameObject gameObject_39;
    private float float_7;
    private GameObject gameObject_40;
    private AudioClip audioClip_58;
    private AudioClip audioClip_59;
    private GameObject gameObject_41;
    private AudioClip audioClip_60;
    private AudioClip audioClip_61;
    private AudioClip audioClip_62;
    private AudioClip audioClip_63;
    private GameObject gameObject_42;
    private GameObject gameObject_43;
    private AudioClip audioClip_64;
    private AudioClip audioClip_65;
    private GameObject gameObject_44;
    private Whale_homingShield whale_homingShield_0;
    private GameObject gameObject_45;
    private GameObject gameObject_46;
    private AudioClip audioClip_66;
    private AudioClip audioClip_67;
    private GameObject gameObject_47;
    private AudioClip audioClip_68;
    private AudioClip audioClip_69;
    private GameObject gameObject_48;
    private GameObject gameObject_49;
    private AudioClip audioClip_70;
    private AudioClip audioClip_71;
    private GameObject gameObject_50;
    private GameObject gameObject_51;
    private GameObject gameObject_52;
    private AudioClip audioClip_72;
    private AudioClip audioClip_73;
    private AudioClip audioClip_74;
    private GameObject gameObject_53;
    private AudioClip audioClip_75;
    private AudioClip audioClip_76;
    private GameObject gameObject_54;
    private GameObject gameObject_55;
    private AudioClip audioClip_77;
    private AudioClip audioClip_78;
    private GameObject gameObject_56;
    private GameObject gameObject_57;
    private AudioClip audioClip_79;
    private AudioClip audioClip_80;
    private GameObject gameObject_58;
    private GameObject gameObject_59;
    private AudioClip audioClip_81;
    private AudioClip audioClip_82;
    private GameObject gameObject_60;
    private GameObject gameObject_61;
    private GameObject gameObject_62;
    private GameObject gameObject_63;
    private GameObject gameObject_64;
    private AudioClip audioClip_83;
    private AudioClip audioClip_84;
    private GameObject jiKoebGtxW;
    private AudioClip audioClip_85;
    private AudioClip audioClip_86;
    private GameObject gameObject_65;
    private AudioClip audioClip_87;
    private AudioClip audioClip_88;
    private AudioClip mountClip;
    private float float_8;
    private float float_9;
    private float float_10;
    private string string_0 = "none";
    private int int_0;
    private float float_11;
    private AudioClip activateClip;
    private AudioClip exwoRcIfBD;
    private AudioClip koClip1;
    private AudioClip koClip2;
    private GameObject gameObject_66;
    private AudioClip audioClip_93;
    private AudioClip audioClip_94;
    private AudioClip audioClip_95;

    //Start codes are here//
    public void Awake()
    {
        mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
        mChar.actionState = "standby";
        transform = base.transform;
        gameGui = (GameGui)Camera.main.GetComponent(typeof(GameGui));
        // The int overload returns 0 to 11, so the timer always starts below the 12 the pet
        // revival requires.
        float_11 = Random.Range(0, 12);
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
                    else if (!(float_11 < 12f) && Stringf.getString(mChar.pet, 0, 5) == "p_sab" && Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null)
                    {
                        mChar.hp = 1;
                        mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
                        // A revival resets the timer to 0, so another one needs it back at 12.
                        float_11 = 0f;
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

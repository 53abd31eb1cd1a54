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
    private AudioClip sound0;
    private AudioClip sound1;
    private GameObject effect0;
    private AudioClip sound2;
    private AudioClip sound3;
    private GameObject effect1;
    private AudioClip sound4;
    private AudioClip sound5;
    private GameObject effect2;
    private GameObject effect3;
    private AudioClip sound6;
    private float value0;
    public GameObject Whale_shield_hit;
    private float value1;
    private AudioClip sound7;
    private AudioClip sound8;
    private float value2;
    private AudioClip sound9;
    private GameObject effect4;
    private AudioClip sound10;
    private AudioClip sound11;
    private GameObject effect5;
    private GameObject effect6;
    private AudioClip sound12;
    private AudioClip sound13;
    private GameObject effect7;
    private AudioClip sound14;
    private AudioClip sound15;
    private AudioClip sound16;
    private GameObject effect8;
    private AudioClip sound17;
    private AudioClip sound18;
    private AudioClip sound19;
    private AudioClip sound20;
    private GameObject effect9;
    private GameObject effect10;
    private AudioClip sound21;
    private AudioClip sound22;
    private AudioClip sound23;
    private GameObject effect11;
    private AudioClip sound24;
    private AudioClip sound25;
    private GameObject effect12;
    private GameObject effect13;
    private AudioClip sound26;
    private AudioClip sound27;
    private GameObject effect14;
    private GameObject effect15;
    private AudioClip sound28;
    private AudioClip sound29;
    private AudioClip sound30;
    public GameObject mSwallowObject;
    public float mSwallowTimer;
    private GameObject effect16;
    private GameObject effect17;
    private AudioClip sound31;
    private GameObject effect18;
    private GameObject effect19;
    private GameObject effect20;
    private GameObject effect21;
    private AudioClip sound32;
    private AudioClip sound33;
    private GameObject effect22;
    private GameObject effect23;
    private GameObject effect24;
    private AudioClip sound34;
    private AudioClip sound35;
    private GameObject effect25;
    private AudioClip sound36;
    private float value3;
    private float value4;
    private AudioClip sound37;
    private AudioClip sound38;
    private UnityScript.Lang.Array objectList;
    private float value5;
    private float value6;
    private GameObject effect26;
    private GameObject effect27;
    private GameObject effect28;
    private GameObject effect29;
    private AudioClip sound39;
    private AudioClip sound40;
    private GameObject effect30;
    private AudioClip sound41;
    private AudioClip sound42;
    private AudioClip sound43;
    private GameObject effect31;
    private AudioClip sound44;
    private AudioClip sound45;
    private AudioClip sound46;
    private AudioClip sound47;
    public GameObject overPresence;
    private AudioClip sound48;
    private AudioClip sound49;
    private AudioClip sound50;
    private AudioClip sound51;
    private GameObject effect32;
    private GameObject effect33;
    private GameObject effect34;
    private AudioClip sound52;
    private AudioClip sound53;
    private GameObject effect35;
    private GameObject effect36;
    private AudioClip sound54;
    private AudioClip sound55;
    private GameObject effect37;
    private GameObject effect38;
    private AudioClip sound56;
    private AudioClip sound57;
    private GameObject effect39;
    private float value7;
    private GameObject effect40;
    private AudioClip sound58;
    private AudioClip sound59;
    private GameObject effect41;
    private AudioClip sound60;
    private AudioClip sound61;
    private AudioClip sound62;
    private AudioClip sound63;
    private GameObject effect42;
    private GameObject effect43;
    private AudioClip sound64;
    private AudioClip sound65;
    private GameObject effect44;
    private Whale_homingShield homingShield;
    private GameObject effect45;
    private GameObject effect46;
    private AudioClip sound66;
    private AudioClip sound67;
    private GameObject effect47;
    private AudioClip sound68;
    private AudioClip sound69;
    private GameObject effect48;
    private GameObject effect49;
    private AudioClip sound70;
    private AudioClip sound71;
    private GameObject effect50;
    private GameObject effect51;
    private GameObject effect52;
    private AudioClip sound72;
    private AudioClip sound73;
    private AudioClip sound74;
    private GameObject effect53;
    private AudioClip sound75;
    private AudioClip sound76;
    private GameObject effect54;
    private GameObject effect55;
    private AudioClip sound77;
    private AudioClip sound78;
    private GameObject effect56;
    private GameObject effect57;
    private AudioClip sound79;
    private AudioClip sound80;
    private GameObject effect58;
    private GameObject effect59;
    private AudioClip sound81;
    private AudioClip sound82;
    private GameObject effect60;
    private GameObject effect61;
    private GameObject effect62;
    private GameObject effect63;
    private GameObject effect64;
    private AudioClip sound83;
    private AudioClip sound84;
    private GameObject effectExtra;
    private AudioClip sound85;
    private AudioClip sound86;
    private GameObject effect65;
    private AudioClip sound87;
    private AudioClip sound88;
    private AudioClip sound89;
    private float value8;
    private float value9;
    private float value10;
    private string textValue = "none";
    private int counter;
    private float mWhaleTimer;
    private AudioClip sound90;
    private AudioClip soundExtra;
    private AudioClip sound91;
    private AudioClip sound92;
    private GameObject effect66;
    private AudioClip sound93;
    private AudioClip sound94;
    private AudioClip sound95;

    //Start codes are here//
    public void Awake()
    {
        mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
        mChar.actionState = "standby";
        transform = base.transform;
        gameGui = (GameGui)Camera.main.GetComponent(typeof(GameGui));
        // The int overload returns 0 to 11, so the timer always starts below the 12 the pet
        // revival requires.
        mWhaleTimer = Random.Range(0, 12);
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
                    else if (!(mWhaleTimer < 12f) && Stringf.getString(mChar.pet, 0, 5) == "p_sab" && Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null)
                    {
                        mChar.hp = 1;
                        mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
                        // A revival resets the timer to 0, so another one needs it back at 12.
                        mWhaleTimer = 0f;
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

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
    public CharacterControl mChar;
    private Transform _transform;
    private GameGui _gameGui;
    private GameObject _effect0;
    private AudioClip _sound0;
    private AudioClip _sound1;
    private AudioClip _sound2;
    private AudioClip _sound3;
    private AudioClip _sound4;
    private AudioClip _sound5;
    private AudioClip _sound6;
    private AudioClip _sound7;
    private GameObject _effect1;
    private AudioClip _sound8;
    private float _value0;
    private GameObject _effect2;
    private GameObject _effect3;
    private GameObject _effect4;
    private AudioClip _sound9;
    private AudioClip _sound10;
    private float _value1;
    private GameObject _effect5;
    private GameObject _effect6;
    private AudioClip _sound11;
    private AudioClip _sound12;
    private float _value2;
    private GameObject _effect7;
    private GameObject _effect8;
    private AudioClip _sound13;
    private AudioClip _sound14;
    public GameObject luckyCard_hit;
    private GameObject _effect9;
    private AudioClip _sound15;
    private AudioClip _sound16;
    private GameObject _effect10;
    private AudioClip _sound17;
    private AudioClip _sound18;
    private GameObject _effect11;
    private AudioClip _sound19;
    private AudioClip _sound20;
    private GameObject _effect12;
    private AudioClip _sound21;
    private AudioClip _sound22;
    private GameObject _effect13;
    private GameObject _effect14;
    private GameObject _effect15;
    private AudioClip _sound23;
    private AudioClip _sound24;
    private GameObject _effect16;
    private GameObject _effect17;
    private GameObject _effect18;
    private GameObject _effect19;
    private AudioClip _sound25;
    private AudioClip _sound26;
    private AudioClip _sound27;
    private GameObject _effect20;
    private GameObject _effect21;
    private AudioClip _sound28;
    private AudioClip _sound29;
    private GameObject _effect22;
    private GameObject _effect23;
    private GameObject _effect24;
    private AudioClip _sound30;
    private AudioClip _sound31;
    private GameObject _effect25;
    private GameObject _effect26;
    private AudioClip _sound32;
    private AudioClip _sound33;
    private GameObject _effect27;
    private GameObject _effect28;
    private AudioClip _sound34;
    private AudioClip _sound35;
    private AudioClip _sound36;
    private AudioClip _sound37;
    private GameObject _effect29;
    private GameObject _effect30;
    private GameObject _effect31;
    private AudioClip _sound38;
    private AudioClip _sound39;
    private AudioClip _soundA;
    private GameObject _effect32;
    private GameObject _effect33;
    private GameObject _effect34;
    private GameObject _effectA;
    private GameObject _effect35;
    private GameObject _effect36;
    private AudioClip _sound40;
    private AudioClip _sound41;
    private AudioClip _sound42;
    private AudioClip _sound43;
    private GameObject _effect37;
    public GameObject forwardLunge_dust;
    private AudioClip _sound44;
    private AudioClip _sound45;
    private GameObject _effect38;
    private GameObject _effect39;
    private AudioClip _sound46;
    private AudioClip _sound47;
    private GameObject _effect40;
    private AudioClip _sound48;
    private AudioClip _sound49;
    private AudioClip _sound50;
    private AudioClip _sound51;
    private AudioClip _sound52;
    private GameObject _effect41;
    private AudioClip _sound53;
    private AudioClip _sound54;
    private float _value3;
    private GameObject _effect42;
    private GameObject _effect43;
    private AudioClip _sound55;
    private AudioClip _sound56;
    private GameObject _effect44;
    private GameObject _effect45;
    private GameObject _effect46;
    private AudioClip _sound57;
    private AudioClip _sound58;
    private GameObject _effect47;
    private GameObject _effect48;
    private AudioClip _sound59;
    private AudioClip _sound60;
    private GameObject _effect49;
    private AudioClip _soundB;
    private AudioClip _sound61;
    private GameObject _effect50;
    private GameObject _effect51;
    private GameObject _effect52;
    private AudioClip _sound62;
    private AudioClip _sound63;
    public GameObject deltaStrike_hit;
    private GameObject _effect53;
    private GameObject _effect54;
    private GameObject _effect55;
    private GameObject _effect56;
    private AudioClip _sound64;
    private AudioClip _sound65;
    private GameObject _effect57;
    private GameObject _effect58;
    private AudioClip _sound66;
    private AudioClip _sound67;
    private float _value4;
    private GameObject _effect59;
    private GameObject _effectB;
    private GameObject _effect60;
    private AudioClip _soundC;
    private AudioClip _sound68;
    private GameObject _effect61;
    private GameObject _effect62;
    private GameObject _effect63;
    private AudioClip _sound69;
    private AudioClip _sound70;
    private Array _list;
    private GameObject _effectC;
    private GameObject _effect64;
    private GameObject _effect65;
    private AudioClip _sound71;
    private GameObject _effect66;
    private AudioClip _sound72;
    private AudioClip _sound73;
    private GameObject _effect67;
    private GameObject _effect68;
    private AudioClip _sound74;
    private AudioClip _sound75;
    private GameObject _effect69;
    private GameObject _effect70;
    private AudioClip _sound76;
    private AudioClip _sound77;
    private GameObject _effect71;
    private GameObject _effectD;
    private AudioClip _sound78;
    private AudioClip _sound79;
    private GameObject _effect72;
    private GameObject _effect73;
    private GameObject _effect74;
    private GameObject _effect75;
    private GameObject _effectE;
    private AudioClip _sound80;
    private AudioClip _sound81;
    private GameObject _effect76;
    private AudioClip _sound82;
    private AudioClip _sound83;
    private GameObject _effect77;
    private AudioClip _sound84;
    private AudioClip _sound85;
    private AudioClip _sound86;
    private AudioClip _sound87;
    private float _value5;
    private float _value6;
    private float _value7;
    private String _state = "none";
    private Int32 _count;
    private float _petReviveTimer;
    private AudioClip _sound88;
    private AudioClip _sound89;
    private AudioClip _sound90;
    private AudioClip _sound91;
    public GameObject deadEffect;
    private AudioClip _sound92;
    private AudioClip _sound93;
    private AudioClip _sound94;

    public virtual void Awake()
    {
        mChar = GetComponent<CharacterControl>();
        mChar.actionState = "standby";
        _transform = transform;
        _gameGui = Camera.main.GetComponent<GameGui>();
        // Integer Random.Range excludes its max, so this starts at 0 to 11, always below the 12
        // that the pet revive in Update requires.
        _petReviveTimer = Random.Range(0, 12);
    }

    public virtual void Start()
    {
        // Only game types above 4 use the weapon, trinket, boot and pet updates and these skill
        // timeouts.
        if (Game.mGameType > 4)
        {
            mChar.addTimeOut("pillagePlunge", mChar.agiAdjust(120f));
            mChar.addTimeOut("supportFire", mChar.agiAdjust(240f));
        }
    }

    public virtual void Update()
    {
        // A hidden character skips control, knockout and death handling.
        if (!mChar || mChar.hasStatus("hide"))
        {
            return;
        }

        if (Game.mGameType > 4)
        {
            if (mChar.isMine) WeaponUpdate();
            if (mChar.isMine) TrinketUpdate();
            if (mChar.isMine) BootUpdate();
            if (mChar.isMine) PetUpdate();
        }

        if (mChar.isControlled && (mChar.actionState == "standby" || mChar.actionState == "run"))
        {
            PlayerControl();
        }

        // Only the owning client decides death and revivals. Other copies hold hp at 1 and wait
        // for the owner's event, so one death is never played twice.
        if (mChar.hp <= 0 && mChar.actionState != "dead")
        {
            if (mChar.isMine)
            {
                // Revival order: blackServant, then autoLife, then the pet, then nine lives. A
                // "death" status blocks every revival except blackServant.
                int nineLivesLevel = getNineLivesLv();
                if (mChar.getStatus("blackServant") != null)
                {
                    // This branch only removes the status. hp stays at or below 0, so the check
                    // runs again on a later frame.
                    mChar.RPC_RemoveStatus("blackServant");
                }
                else if (mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null)
                {
                    statusClass autoLife = mChar.getStatus("autoLife");
                    // hp is raised before the heal so the next frame does not come back here. The
                    // heal scales with the status level, e.g. sLv 3 heals 300.
                    mChar.hp = 1;
                    mChar.RPC_RemoveStatus("autoLife");
                    mChar.RPC_createEffect("autoLife");
                    mChar.RPC_AddHeal(254, autoLife.sLv * 100, 0, 0, 0, 0, autoLife.sID);
                }
                else if (_petReviveTimer >= 12f
                    && Stringf.getString(mChar.pet, 0, 5) == "p_sab"
                    && Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet))
                    && mChar.getStatus("death") == null)
                {
                    mChar.hp = 1;
                    mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
                    // Resetting the timer stops a second pet revive until it reaches 12 again.
                    _petReviveTimer = 0f;
                    Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
                }
                else if (Random.Range(0, 100) < mChar.lckAdjust(nineLivesLevel * 6) && mChar.getStatus("death") == null)
                {
                    StartCoroutine(RPC_nineLives(_transform.position, _transform.forward, 0, nineLivesLevel));
                    // Effects start locally first. The network event is sent only when Photon is
                    // set up, so offline play still works.
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_nineLives" + nineLivesLevel, _transform.position, _transform.forward, 0);
                    }
                }
                else
                {
                    StartCoroutine(RPC_dead(new Array(new object[] { _transform.position, _transform.forward })));
                    if (PhotonClient.IsInitialized())
                    {
                        mChar.DeadEvent();
                    }
                }
            }
            else
            {
                mChar.hp = 1;
            }
        }
        else if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" && mChar.actionState != "dead")
        {
            if (mChar.isMine)
            {
                StartCoroutine(RPC_ko(new Array(new object[] { _transform.position, _transform.forward })));
                if (PhotonClient.IsInitialized())
                {
                    mChar.KoEvent();
                }
            }
            else
            {
                // Remote copies hold ko above 0 so only the owner starts the knockout.
                mChar.ko = 1;
            }
        }
    }

    /// <summary>
    /// Reads the moveSpeed left by the last frame and eases it toward a target, then writes it back
    /// at the end, so the speed carries over between frames.
    /// </summary>
    public virtual void PlayerControl()
    {
        if (Talnerex.__spear931 && mChar.isPlayer)
        {
            mChar.recieveGravity = false;
        }

        float speed = mChar.moveSpeed;
        float runSpeed = mChar.runSpeed;
        Vector3 cameraForward = default(Vector3);
        Vector3 movement = Vector3.zero;
        float distance = 0f;

        // Game types 2 and 3 keep run speed between 4 and 8.
        if (Game.mGameType == 2 || Game.mGameType == 3)
        {
            runSpeed = Mathf.Clamp(runSpeed, 4f, 8f);
        }

        if (mChar.isMine)
        {
            // Bit 4 of CFlags allows input movement. Without it the character can only slow down
            // and fall.
            int canMove = (int)mChar.CFlags & 4;
            if (Talnerex.__spear931 && mChar.isPlayer)
            {
                canMove = 1;
            }

            if (canMove != 0)
            {
                cameraForward = Camera.main.transform.TransformDirection(Vector3.forward);
                // Flattening and renormalizing the camera forward keeps a tilted camera from
                // slowing ground movement.
                cameraForward.y = 0f;
                cameraForward = cameraForward.normalized;
                // (z, 0, -x) is the flat forward turned 90 degrees right, e.g. forward (0,0,1)
                // gives right (1,0,0).
                movement = Input.GetAxisRaw("Vertical") * cameraForward
                    + Input.GetAxisRaw("Horizontal") * new Vector3(cameraForward.z, 0f, -cameraForward.x);
                // Normalizing keeps diagonal input as fast as straight input.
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
                        movement.y += (Input.GetKey(KeyCode.Space) ? 1f : 0f) - (Input.GetKey(KeyCode.LeftControl) ? 1f : 0f);
                    }

                    // Input is ignored while chat is open or Left Alt is held, so typing does not
                    // move the character.
                    if (movement != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                    {
                        mChar.actionState = "run";
                        speed = Mathf.Lerp(speed, Mathf.Clamp(runSpeed, 0f, 12f), 4f * Time.deltaTime);
                        // Within about 60 degrees of the current facing the turn is smoothed.
                        // Sharper changes snap straight to the new direction.
                        if (Vector3.Dot(_transform.forward, movement) > 0.5f)
                        {
                            _transform.rotation = Quaternion.LookRotation(Vector3.Slerp(_transform.forward, movement, 10f * Time.deltaTime));
                        }
                        else
                        {
                            _transform.rotation = Quaternion.LookRotation(movement);
                        }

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
                    // Speed snaps to 0 below 10% of run speed so the lerp does not creep on
                    // forever.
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
            // Remote characters chase the position received from the network, flattened to the
            // ground plane.
            movement = Math.vFlat(mChar.nPosition - _transform.position);
            // This is squared distance, so comparing it with runSpeed means runSpeed 9 snaps at 3
            // units away.
            distance = movement.sqrMagnitude;

            if (mChar.nSpeed != 0f)
            {
                if (distance > runSpeed)
                {
                    // A large gap is closed by a jump to just behind the target, offset 0.1 times
                    // speed along its facing.
                    _transform.position = mChar.nPosition - 0.1f * speed * mChar.transform.forward;
                }
                else if (distance > 0.01f)
                {
                    // Beyond 1 unit the copy catches up at 1.2 times run speed. Nearer, it matches
                    // the sent speed.
                    if (distance > 1f)
                    {
                        speed = Mathf.Lerp(speed, 1.2f * runSpeed, 10f * Time.deltaTime);
                    }
                    else
                    {
                        speed = Mathf.Lerp(speed, mChar.nSpeed, 10f * Time.deltaTime);
                    }

                    if (Vector3.Dot(_transform.forward, movement) > 0.5f)
                    {
                        _transform.rotation = Quaternion.LookRotation(Vector3.Slerp(_transform.forward, movement, 10f * Time.deltaTime));
                    }
                    else
                    {
                        _transform.rotation = Quaternion.LookRotation(movement);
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
                    _transform.rotation = Quaternion.LookRotation(mChar.nDirection);
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if (speed != 0f)
            {
                if (distance > runSpeed)
                {
                    // The snap is skipped for a locally controlled character so its own position
                    // is not overwritten.
                    if (!mChar.isControlled)
                    {
                        _transform.position = mChar.nPosition;
                    }
                }
                else if (distance > 0.01f)
                {
                    _transform.rotation = Quaternion.LookRotation(Vector3.Slerp(_transform.forward, movement, 10f * Time.deltaTime));
                    // Squared distance 0.1 is about 0.32 units. Closer than that, the copy slows
                    // toward speed 1 for the final approach.
                    if (distance > 0.1f)
                    {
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
                    _transform.rotation = Quaternion.LookRotation(mChar.nDirection);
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

        mChar.vMovement = movement;
        mChar.moveSpeed = speed;
    }

    public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
    {
        // A missing clip is first added through AddAnimation. Only if that fails is an error
        // logged.
        if (animation[nAnimationName] || AddAnimation(nAnimationName))
        {
            // A fade time of 0 or less plays the clip at once with no blend.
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

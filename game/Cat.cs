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
    private Transform transform_0;
    private GameGui gameGui_0;
    private GameObject gameObject_0;
    private AudioClip audioClip_0;
    private AudioClip audioClip_1;
    private AudioClip audioClip_2;
    private AudioClip audioClip_3;
    private AudioClip audioClip_4;
    private AudioClip audioClip_5;
    private AudioClip audioClip_6;
    private AudioClip audioClip_7;
    private GameObject gameObject_1;
    private AudioClip audioClip_8;
    private float float_0;
    private GameObject gameObject_2;
    private GameObject gameObject_3;
    private GameObject gameObject_4;
    private AudioClip audioClip_9;
    private AudioClip audioClip_10;
    private float float_1;
    private GameObject gameObject_5;
    private GameObject gameObject_6;
    private AudioClip audioClip_11;
    private AudioClip audioClip_12;
    private float float_2;
    private GameObject gameObject_7;
    private GameObject gameObject_8;
    private AudioClip audioClip_13;
    private AudioClip audioClip_14;
    public GameObject luckyCard_hit;
    private GameObject gameObject_9;
    private AudioClip audioClip_15;
    private AudioClip audioClip_16;
    private GameObject gameObject_10;
    private AudioClip audioClip_17;
    private AudioClip audioClip_18;
    private GameObject gameObject_11;
    private AudioClip audioClip_19;
    private AudioClip audioClip_20;
    private GameObject gameObject_12;
    private AudioClip audioClip_21;
    private AudioClip audioClip_22;
    private GameObject gameObject_13;
    private GameObject gameObject_14;
    private GameObject gameObject_15;
    private AudioClip audioClip_23;
    private AudioClip audioClip_24;
    private GameObject gameObject_16;
    private GameObject gameObject_17;
    private GameObject gameObject_18;
    private GameObject gameObject_19;
    private AudioClip audioClip_25;
    private AudioClip audioClip_26;
    private AudioClip audioClip_27;
    private GameObject gameObject_20;
    private GameObject gameObject_21;
    private AudioClip audioClip_28;
    private AudioClip audioClip_29;
    private GameObject gameObject_22;
    private GameObject gameObject_23;
    private GameObject gameObject_24;
    private AudioClip audioClip_30;
    private AudioClip audioClip_31;
    private GameObject gameObject_25;
    private GameObject gameObject_26;
    private AudioClip audioClip_32;
    private AudioClip audioClip_33;
    private GameObject gameObject_27;
    private GameObject gameObject_28;
    private AudioClip audioClip_34;
    private AudioClip audioClip_35;
    private AudioClip audioClip_36;
    private AudioClip audioClip_37;
    private GameObject gameObject_29;
    private GameObject gameObject_30;
    private GameObject gameObject_31;
    private AudioClip audioClip_38;
    private AudioClip audioClip_39;
    private AudioClip VburpAeoCu;
    private GameObject gameObject_32;
    private GameObject gameObject_33;
    private GameObject gameObject_34;
    private GameObject asmrTddtwF;
    private GameObject gameObject_35;
    private GameObject gameObject_36;
    private AudioClip audioClip_40;
    private AudioClip audioClip_41;
    private AudioClip audioClip_42;
    private AudioClip audioClip_43;
    private GameObject gameObject_37;
    public GameObject forwardLunge_dust;
    private AudioClip audioClip_44;
    private AudioClip audioClip_45;
    private GameObject gameObject_38;
    private GameObject gameObject_39;
    private AudioClip audioClip_46;
    private AudioClip audioClip_47;
    private GameObject gameObject_40;
    private AudioClip audioClip_48;
    private AudioClip audioClip_49;
    private AudioClip audioClip_50;
    private AudioClip audioClip_51;
    private AudioClip audioClip_52;
    private GameObject gameObject_41;
    private AudioClip audioClip_53;
    private AudioClip audioClip_54;
    private float float_3;
    private GameObject gameObject_42;
    private GameObject gameObject_43;
    private AudioClip audioClip_55;
    private AudioClip audioClip_56;
    private GameObject gameObject_44;
    private GameObject gameObject_45;
    private GameObject gameObject_46;
    private AudioClip audioClip_57;
    private AudioClip audioClip_58;
    private GameObject gameObject_47;
    private GameObject gameObject_48;
    private AudioClip audioClip_59;
    private AudioClip audioClip_60;
    private GameObject gameObject_49;
    private AudioClip ifYrhtNcpa;
    private AudioClip audioClip_61;
    private GameObject deltaStrikeRingEffect;
    private GameObject deltaStrikeEffect;
    private GameObject deltaStrikeCatEffect;
    private AudioClip deltaStrikeVoice1;
    private AudioClip deltaStrikeVoice2;
    public GameObject deltaStrike_hit;
    private GameObject gameObject_53;
    private GameObject finishingBlowRing1Effect;
    private GameObject gameObject_55;
    private GameObject gameObject_56;
    private AudioClip audioClip_64;
    private AudioClip audioClip_65;
    private GameObject gameObject_57;
    private GameObject gameObject_58;
    private AudioClip audioClip_66;
    private AudioClip audioClip_67;
    private float float_4;
    private GameObject gameObject_59;
    private GameObject pillagePlungeRing2Effect;
    private GameObject gameObject_60;
    private AudioClip _soundC;
    private AudioClip audioClip_68;
    private GameObject gameObject_61;
    private GameObject gameObject_62;
    private GameObject gameObject_63;
    private AudioClip audioClip_69;
    private AudioClip audioClip_70;
    private Array array_0;
    private GameObject EiAxggoaAX;
    private GameObject gameObject_64;
    private GameObject gameObject_65;
    private AudioClip audioClip_71;
    private GameObject gameObject_66;
    private AudioClip audioClip_72;
    private AudioClip audioClip_73;
    private GameObject gameObject_67;
    private GameObject gameObject_68;
    private AudioClip audioClip_74;
    private AudioClip audioClip_75;
    private GameObject gameObject_69;
    private GameObject gameObject_70;
    private AudioClip audioClip_76;
    private AudioClip audioClip_77;
    private GameObject gameObject_71;
    private GameObject _effectD;
    private AudioClip audioClip_78;
    private AudioClip audioClip_79;
    private GameObject gameObject_72;
    private GameObject gameObject_73;
    private GameObject gameObject_74;
    private GameObject gameObject_75;
    private GameObject jeOxjdegKY;
    private AudioClip audioClip_80;
    private AudioClip audioClip_81;
    private GameObject gameObject_76;
    private AudioClip audioClip_82;
    private AudioClip audioClip_83;
    private GameObject gameObject_77;
    private AudioClip audioClip_84;
    private AudioClip audioClip_85;
    private AudioClip audioClip_86;
    private AudioClip audioClip_87;
    private float float_5;
    private float float_6;
    private float float_7;
    private String string_0 = "none";
    private Int32 int_0;
    private float float_8;
    private AudioClip audioClip_88;
    private AudioClip audioClip_89;
    private AudioClip audioClip_90;
    private AudioClip audioClip_91;
    public GameObject deadEffect;
    private AudioClip audioClip_92;
    private AudioClip audioClip_93;
    private AudioClip audioClip_94;

    public virtual void Awake()
    {
        mChar = GetComponent<CharacterControl>();
        mChar.actionState = "standby";
        transform_0 = transform;
        gameGui_0 = Camera.main.GetComponent<GameGui>();
        // Integer Random.Range excludes its max, so this starts at 0 to 11, always below the 12
        // that the pet revive in Update requires.
        float_8 = Random.Range(0, 12);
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
                else if (float_8 >= 12f
                    && Stringf.getString(mChar.pet, 0, 5) == "p_sab"
                    && Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet))
                    && mChar.getStatus("death") == null)
                {
                    mChar.hp = 1;
                    mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
                    // Resetting the timer stops a second pet revive until it reaches 12 again.
                    float_8 = 0f;
                    Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
                }
                else if (Random.Range(0, 100) < mChar.lckAdjust(nineLivesLevel * 6) && mChar.getStatus("death") == null)
                {
                    StartCoroutine(RPC_nineLives(transform_0.position, transform_0.forward, 0, nineLivesLevel));
                    // Effects start locally first. The network event is sent only when Photon is
                    // set up, so offline play still works.
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_nineLives" + nineLivesLevel, transform_0.position, transform_0.forward, 0);
                    }
                }
                else
                {
                    StartCoroutine(RPC_dead(new Array(new object[] { transform_0.position, transform_0.forward })));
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
                StartCoroutine(RPC_ko(new Array(new object[] { transform_0.position, transform_0.forward })));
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
            movement = Math.vFlat(mChar.nPosition - transform_0.position);
            // This is squared distance, so comparing it with runSpeed means runSpeed 9 snaps at 3
            // units away.
            distance = movement.sqrMagnitude;

            if (mChar.nSpeed != 0f)
            {
                if (distance > runSpeed)
                {
                    // A large gap is closed by a jump to just behind the target, offset 0.1 times
                    // speed along its facing.
                    transform_0.position = mChar.nPosition - 0.1f * speed * mChar.transform.forward;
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
                    // The snap is skipped for a locally controlled character so its own position
                    // is not overwritten.
                    if (!mChar.isControlled)
                    {
                        transform_0.position = mChar.nPosition;
                    }
                }
                else if (distance > 0.01f)
                {
                    transform_0.rotation = Quaternion.LookRotation(Vector3.Slerp(transform_0.forward, movement, 10f * Time.deltaTime));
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

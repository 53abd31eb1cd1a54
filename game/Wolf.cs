using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
[RequireComponent(typeof(CharacterControl))]
[RequireComponent(typeof(CharacterController))]
public partial class Wolf : MonoBehaviour
{
    public CharacterControl mChar;
    private Transform mTransform;
    private GameGui mGameGui;
    private AudioClip nAttack1Sound;
    private AudioClip audioClip_1;
    private AudioClip nAttack3Sound;
    private AudioClip audioClip_3;
    private AudioClip audioClip_4;
    private AudioClip audioClip_5;
    private AudioClip nAttack4Voice;
    public GameObject dust_forward;
    private GameObject darkEdge1Effect;
    private GameObject darkEdge2Effect;
    public GameObject nAttack_hit;
    public AudioClip nAttack_hitFx;
    private float hitSoundTime;
    private GameObject doubleArtEffect;
    private GameObject sublimeArtRingEffect;
    private GameObject cAttack1RingEffect;
    private GameObject cAttack1Ring1Effect;
    private GameObject cAttack1Ring2Effect;
    private GameObject cAttack1Ring3Effect;
    private AudioClip cAttack1Sound;
    private AudioClip cAttack2Sound;
    private AudioClip cAttack3Sound;
    private AudioClip chargeVoice1;
    private AudioClip chargeVoice2;
    private GameObject gameObject_8;
    private AudioClip audioClip_12;
    private AudioClip audioClip_13;
    private GameObject gameObject_9;
    private GameObject gameObject_10;
    private AudioClip braveSpiritSound;
    private AudioClip audioClip_15;
    private AudioClip audioClip_16;
    private AudioClip audioClip_17;
    private AudioClip audioClip_18;
    private GameObject crusaderEffect;
    private GameObject crusaderRingEffect;
    private AudioClip crusaderVoice1;
    private AudioClip crusaderVoice2;
    private GameObject lawBringerEffect;
    private GameObject lawBringerRingEffect;
    private AudioClip lawBringerVoice1;
    private AudioClip lawBringerVoice2;
    private GameObject crusaderHitEffect;
    private GameObject lawBringerHitEffect;
    private GameObject powerBreak1Effect;
    private GameObject powerBreak2Effect;
    private AudioClip powerBreakVoice1;
    private AudioClip powerBreakVoice2;
    private GameObject powerBreakHitEffect;
    private GameObject armorBreak1Effect;
    private GameObject armorBreak2Effect;
    private GameObject armorBreakRingEffect;
    private AudioClip armorBreakVoice1;
    private AudioClip armorBreakVoice2;
    private GameObject armorBreakHitEffect;
    private GameObject secondWindEffect;
    private AudioClip secondWindSound;
    private AudioClip secondWindVoice1;
    private AudioClip secondWindVoice2;
    private GameObject crossBreakEffect;
    private GameObject crossBreakRingEffect;
    private AudioClip crossBreakVoice1;
    private AudioClip crossBreakVoice2;
    private GameObject grandCrossEffect;
    private GameObject grandCrossRingEffect;
    private AudioClip mSkillClipA;
    private AudioClip grandCrossVoice2;
    public GameObject mGrandMark;
    private Vector3 grandMarkPosition;
    private int mStepCount = 1;
    private GameObject grandCrossMarkEffect;
    private GameObject resurrectionRingEffect;
    private GameObject resurrectionHitEffect;
    private AudioClip resurrectionVoice1;
    private AudioClip resurrectionVoice2;
    private GameObject bladeFangRingEffect;
    private GameObject bladeFangUnderSlashEffect;
    private GameObject bladeFangUpperSlashEffect;
    private GameObject bloodFangUnderSlashEffect;
    private GameObject bloodFangUpperSlashEffect;
    private AudioClip bladeFangVoice1;
    private AudioClip bladeFangVoice2;
    private AudioClip bloodFangVoice1;
    private AudioClip bloodFangVoice2;
    public GameObject bladeFang_hit;
    public GameObject bloodFang_hit;
    private AudioClip provokeVoice1;
    private AudioClip provokeVoice2;
    private GameObject artCancelSlideEffect;
    private GameObject artCancelRingEffect;
    private AudioClip artCancelVoice1;
    private AudioClip artCancelVoice2;
    public GameObject artCancel_hit;
    private AudioClip nAttackHitSound;
    private float artCancelHitSoundTime;
    public int mCounterDmg;
    private AudioClip counterVoice1;
    private AudioClip counterVoice2;
    public GameObject counter_hit;
    private GameObject feralStrikeEffect;
    private GameObject feralStrikeRingEffect;
    private AudioClip feralStrikeVoice1;
    private AudioClip feralStrikeVoice2;
    private GameObject feralStrikeHitEffect;
    private AudioClip feralStrikeHitSound;
    private float feralStrikeHitSoundTime;
    private GameObject bladeSongEffect;
    private GameObject bladeSongFinalBladeEffect;
    private GameObject bladeSongRingEffect;
    private AudioClip bladeSongVoice1;
    private AudioClip bladeSongVoice2;
    public GameObject bladeSong_hit;
    private GameObject darkEdgeRingEffect;
    private AudioClip darkEdgeVoice1;
    private AudioClip darkEdgeVoice2;
    public GameObject darkEdge_hit;
    public AudioClip darkEdge_hitFx;
    private AudioClip lunarEclipseVoice1;
    private AudioClip lunarEclipseVoice2;
    private GameObject skySlasherEffect;
    private GameObject skySlasherRingEffect;
    private AudioClip skySlasherVoice1;
    private AudioClip skySlasherVoice2;
    private GameObject thirdRendRingEffect;
    private AudioClip thirdRendVoice1;
    private AudioClip thirdRendVoice2;
    private GameObject holySwordRingEffect;
    private AudioClip holySwordVoice1;
    private AudioClip holySwordVoice2;
    private GameObject holyArmorRingEffect;
    private AudioClip holyArmorVoice1;
    private AudioClip holyArmorVoice2;
    private GameObject artBreakerRingEffect;
    private AudioClip artBreakerVoice1;
    private AudioClip artBreakerVoice2;
    private GameObject artBreakerHitEffect;
    private GameObject mirrorBladeRingEffect;
    private GameObject mirrorBladeMirrorEffect;
    private AudioClip mirrorBladeVoice1;
    private AudioClip mirrorBladeVoice2;
    private GameObject mirrorBladeHitEffect;
    private GameObject gameObject_56;
    private GameObject gameObject_57;
    private GameObject gameObject_58;
    private GameObject feralAssaultHitEffect;
    private GameObject gameObject_60;
    private GameObject gameObject_61;
    private GameObject gameObject_62;
    private GameObject gameObject_63;
    private GameObject mSkillEffectA;
    private AudioClip audioClip_67;
    private AudioClip audioClip_68;
    private GameObject dualBrandHitEffect;
    private AudioClip dualBrandHitSound;
    private float dualBrandHitSoundTime;
    private GameObject gameObject_65;
    private AudioClip audioClip_70;
    private AudioClip audioClip_71;
    private GameObject gameObject_66;
    private GameObject twinResonanceHitEffect;
    private AudioClip twinResonanceHitSound;
    private float twinResonanceHitSoundTime;
    private AudioClip supportVoice;
    private GameObject gameObject_68;
    private AudioClip audioClip_74;
    private AudioClip audioClip_75;
    private GameObject obsidianFangHitEffect;
    private GameObject stunningGroundRingEffect;
    private AudioClip stunningGroundVoice1;
    private AudioClip stunningGroundVoice2;
    private GameObject psalmOfEnergyRingEffect;
    private GameObject seaAegisRingEffect;
    private AudioClip seaAegisVoice1;
    private AudioClip seaAegisVoice2;
    private GameObject gameObject_73;
    private GameObject gameObject_74;
    private AudioClip audioClip_80;
    private AudioClip audioClip_81;
    private GameObject zephyrLoreRingEffect;
    private GameObject gameObject_76;
    private GameObject replenishmentRingEffect;
    private GameObject elementalBoundRingEffect;
    private GameObject gameObject_79;
    private AudioClip audioClip_82;
    private AudioClip audioClip_83;
    private GameObject astralShiftRingEffect;
    private AudioClip astralShiftVoice1;
    private AudioClip mSkillClipB;
    private GameObject bloodCarnageRingEffect;
    private AudioClip bloodCarnageVoice1;
    private AudioClip bloodCarnageVoice2;
    private AudioClip castVoice;
    private AudioClip mountVoice1;
    private AudioClip mountVoice2;
    private float weaponTimer;
    private float trinketTimer;
    private float bootTimer;
    private string currentPet = "none";
    private int petLevel;
    private float mPetReviveTimer;
    private AudioClip activateVoice1;
    private AudioClip activateVoice2;
    private AudioClip koVoice1;
    private AudioClip koVoice2;
    private GameObject deadEffect;
    private AudioClip deadVoice1;
    private AudioClip deadVoice2;
    private AudioClip reviveVoice;
    public virtual void Awake()
    {
        mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
        mChar.actionState = "standby";
        mTransform = transform;
        mGameGui = (GameGui)Camera.main.GetComponent(typeof(GameGui));
        // The int overload of Random.Range excludes the maximum, so this gives 0 to 11, and a pet
        // revive cannot fire until the timer is at least 12.
        mPetReviveTimer = UnityEngine.Random.Range(0, 12);
    }

    public virtual void Start()
    {
        if (Game.mGameType > 4)
        {
            // These timeouts are only set up in game types above 4, matching the equipment updates
            // in Update.
            mChar.addTimeOut("dualBrand", mChar.agiAdjust(120f));
            mChar.addTimeOut("twinResonance", mChar.agiAdjust(240f));
        }
    }

    public virtual void Update()
    {
        // The implicit Unity bool check also fails for a destroyed component, so nothing below
        // runs on one; hidden characters are skipped entirely.
        if (((UnityEngine.Object)mChar) && !mChar.hasStatus("hide"))
        {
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
            }
            if (mChar.isControlled)
            {
                // Movement input is read only in standby or run, so attacks and knockouts are not
                // interrupted.
                if (mChar.actionState == "standby" || mChar.actionState == "run")
                PlayerControl();
            }
            if (mChar.hp <= 0 && mChar.actionState != "dead")
            {
                if (mChar.isMine)
                {
                    // The order of these checks sets priority: blackServant is used up first, then
                    // autoLife, then the pet revive, and only then death. In the blackServant
                    // branch hp stays at or below zero, so the check runs again on the next frame.
                    if (mChar.getStatus("blackServant") != null)
                    {
                        mChar.RPC_RemoveStatus("blackServant");
                    }
                    else if (mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null)
                    {
                        statusClass a = mChar.getStatus("autoLife");
                        // hp must become positive here, or the same death check would fire again
                        // on the next frame.
                        mChar.hp = 1;
                        mChar.RPC_RemoveStatus("autoLife");
                        mChar.RPC_createEffect("autoLife");
                        mChar.RPC_AddHeal(254, a.sLv * 100, 0, 0, 0, 0, a.sID);
                    }
                    else if (!(mPetReviveTimer < 12f) && Stringf.getString(mChar.pet, 0, 5) == "p_sab" && UnityEngine.Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null)
                    {
                        mChar.hp = 1;
                        mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
                        mPetReviveTimer = 0f;
                        Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
                    }
                    else
                    {
                        StartCoroutine_Auto(RPC_dead(new UnityScript.Lang.Array(new object[] { mTransform.position, mTransform.forward })));
                        if (PhotonClient.IsInitialized())
                        mChar.DeadEvent();
                    }
                }
                else
                mChar.hp = 1;
            }
            else if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" && mChar.actionState != "dead")
            {
                if (mChar.isMine)
                {
                    StartCoroutine_Auto(RPC_ko(new UnityScript.Lang.Array(new object[] { mTransform.position, mTransform.forward })));
                    if (PhotonClient.IsInitialized())
                    mChar.KoEvent();
                }
                else
                mChar.ko = 1;
            }
        }
    }

    public virtual void LateUpdate()
    {
        // This runs after animation has posed the rig for the frame, so these positions override
        // what the clip set. The offsets are in the character's local space.
        if (animation.IsPlaying("pose65"))
        {
            if (mChar.mWep1 != (UnityEngine.Object)null)
            {
                mChar.mWep1.transform.parent.position = transform.position + transform.TransformDirection(0.4f, 0.05f, 0.3f);
                mChar.mWep1.transform.parent.rotation = transform.rotation * UnityEngine.Quaternion.Euler(0f, 270f, 0f);
            }
            if (mChar.mWep2 != (UnityEngine.Object)null)
            {
                mChar.mWep2.transform.parent.position = transform.position + transform.TransformDirection(-0.4f, 0.05f, 0.4f);
                mChar.mWep2.transform.parent.rotation = transform.rotation * UnityEngine.Quaternion.Euler(0f, 90f, 180f);
            }
        }
    }

    public virtual void PlayerControl()
    {
        if (Talnerex.__spear931 && mChar.isPlayer)
        mChar.recieveGravity = false;
        float a = mChar.moveSpeed;
        float b = mChar.runSpeed;
        var c = new Vector3();
        Vector3 d = Vector3.zero;
        float g = 0f;
        // In game types 2 and 3, run speed is held between 4 and 8 whatever the character stats
        // are.
        if (Game.mGameType == 2 || Game.mGameType == 3)
        b = UnityEngine.Mathf.Clamp(b, 4f, 8f);
        if (mChar.isMine)
        {
            // Bit 4 of CFlags gates keyboard steering. Without it, the owner only gets the falling
            // slowdown below.
            int i = (int)mChar.CFlags & 4;
            if (Talnerex.__spear931 && mChar.isPlayer)
            {
                i = 1;
            }
            if (i != 0)
            {
                c = Camera.main.transform.TransformDirection(Vector3.forward);
                c.y = 0f;
                c = c.normalized;
                // (c.z, 0, -c.x) is the camera forward turned 90 degrees about Y. For forward
                // (0,0,1) it gives (1,0,0), so a positive Horizontal value moves right.
                d = Input.GetAxisRaw("Vertical") * c + Input.GetAxisRaw("Horizontal") * new Vector3(c.z, 0f, -c.x);
                // Normalising stops diagonal input from being faster. A zero vector stays zero, so
                // idle is still detected.
                d = d.normalized;
                if (mChar.hasStatus("drunk"))
                d *= -1f;
                bool running = false;
                if (Game.mGameState == eGameState.Normal)
                {
                    if (Talnerex.__spear931 && mChar.isPlayer)
                    d.y += (Input.GetKey(KeyCode.Space) ? 1 : 0) - (Input.GetKey(KeyCode.LeftControl) ? 1 : 0);
                    if (d != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                    {
                        mChar.actionState = "run";
                        // At 60 fps the factor is about 0.067 per frame, so speed eases toward a
                        // run speed capped at 12.
                        a = UnityEngine.Mathf.Lerp(a, UnityEngine.Mathf.Clamp(b, 0f, 12f), 4f * UnityEngine.Time.deltaTime);
                        mTransform.rotation = UnityEngine.Quaternion.LookRotation(d);
                        // A run speed above 5 uses the run clip; 5 or below uses walk.
                        if (!(b <= 5f))
                        this.animation.Play("run");
                        else
                        PlayAnimation("walk", 0.2f);
                        animation.wrapMode = WrapMode.Loop;
                        running = true;
                    }
                }
                if (!running)
                {
                    mChar.actionState = "standby";
                    a = UnityEngine.Mathf.Lerp(a, 0f, 4f * UnityEngine.Time.deltaTime);
                    // Below 10% of run speed the speed is zeroed, for example under 0.6 when run
                    // speed is 6, so the ease-out does not creep on forever.
                    if (!(a >= 0.1f * b))
                    a = 0f;
                    PlayAnimation("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if ((mChar.actionState == "standby" || mChar.actionState == "run") && !(mChar.verticalSpeed >= -9.18f))
            {
                a = UnityEngine.Mathf.Lerp(a, 0f, 4f * UnityEngine.Time.deltaTime);
                PlayAnimation("falling", 0f);
                animation.wrapMode = WrapMode.Loop;
            }
        }
        else
        {
            // The vertical difference is dropped, so height gaps never trigger snapping or
            // turning.
            d = Math.vFlat(mChar.nPosition - mTransform.position);
            g = d.sqrMagnitude;
            if (mChar.nSpeed != 0f)
            {
                // g is the squared flat distance, yet it is compared with runSpeed, so with
                // runSpeed 6 a remote copy snaps once it is more than about 2.45 units away. It
                // lands 0.1 × moveSpeed behind the network position: at speed 5 that is 0.5 units
                // back along its facing.
                if (!(g <= b))
                mTransform.position = mChar.nPosition - 0.1f * a * ((UnityEngine.Component)mChar).transform.forward;
                else if (!(g <= 0.01f))
                {
                    // Beyond 1 unit the copy chases at 1.2 × run speed to close the gap; closer in
                    // it matches the sent speed.
                    if (!(g <= 1f))
                    a = UnityEngine.Mathf.Lerp(a, 1.2f * b, 10f * UnityEngine.Time.deltaTime);
                    else
                    a = UnityEngine.Mathf.Lerp(a, mChar.nSpeed, 10f * UnityEngine.Time.deltaTime);
                    // Small turns are smoothed with Slerp and larger ones snap at once. d is
                    // non-zero here because g is above 0.01.
                    if (!(UnityEngine.Vector3.Dot(mTransform.forward, d) <= 0.5f))
                    mTransform.rotation = UnityEngine.Quaternion.LookRotation(UnityEngine.Vector3.Slerp(mTransform.forward, d, 10f * UnityEngine.Time.deltaTime));
                    else
                    mTransform.rotation = UnityEngine.Quaternion.LookRotation(d);
                    if (!(b <= 5f))
                    animation.Play("run");
                    else
                    animation.CrossFade("walk", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
                else if (!(UnityEngine.Time.time <= mChar.nSpeed + 0.3f))
                {
                    a = UnityEngine.Mathf.Lerp(a, 0f, 4f * UnityEngine.Time.deltaTime);
                    if (!(a >= 0.01f))
                    a = 0f;
                    mTransform.rotation = UnityEngine.Quaternion.LookRotation(mChar.nDirection);
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if (a != 0f)
            {
                // The sent speed is zero but the copy is still moving, so it settles onto the
                // network position and then stops.
                if (!(g <= b))
                {
                    var l = mTransform;
                    var m = mChar.nPosition;
                    // A character that is controlled here is never teleported.
                    if (!mChar.isControlled)
                    l.position = m;
                }
                else if (!(g <= 0.01f))
                {
                    mTransform.rotation = UnityEngine.Quaternion.LookRotation(UnityEngine.Vector3.Slerp(mTransform.forward, d, 10f * UnityEngine.Time.deltaTime));
                    if (!(g <= 0.1f))
                    a = UnityEngine.Mathf.Lerp(a, b, 10f * UnityEngine.Time.deltaTime);
                    else
                    a = UnityEngine.Mathf.Lerp(a, 1f, 10f * UnityEngine.Time.deltaTime);
                    if (!(b <= 5f))
                    animation.CrossFade("run", 0.5f);
                    else
                    animation.CrossFade("walk", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
                else
                {
                    // Within 0.1 units it takes the sent facing and stops dead.
                    mTransform.rotation = UnityEngine.Quaternion.LookRotation(mChar.nDirection);
                    a = 0f;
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
        // This is written for remote copies too, where it holds the flat offset to the network
        // position.
        mChar.vMovement = d;
        mChar.moveSpeed = a;
    }

    public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
    {
        // Clips that are not loaded are added on demand. A crossfade time of zero or less means an
        // immediate Play.
        if (animation[nAnimationName])
        {
            if (!(nCrossFadeTime > 0f))
            animation.Play(nAnimationName);
            else
            animation.CrossFade(nAnimationName, nCrossFadeTime);
        }
        else if (AddAnimation(nAnimationName))
        {
            if (!(nCrossFadeTime > 0f))
            animation.Play(nAnimationName);
            else
            animation.CrossFade(nAnimationName, nCrossFadeTime);
        }
        else
        UnityEngine.Debug.LogError(RuntimeServices.op_Addition("Cannot find", nAnimationName));
    }
}

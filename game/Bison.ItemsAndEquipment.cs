using UnityEngine;
using System.Collections;
#if BISON_UNHELD_NAMESPACES // namespaces no file holds; nothing in this file uses them
using net.oooo.combatcore;
using net.oooo.combatprotocol;
using TTO;
#endif

public partial class Bison
{
    Animation anim;
    // Uses the hero's items, mounts and coins: a control on a child object, made in Awake.
    ItemControl mItemControl;
    // Where the item in use takes effect, and its facing (set by mItemControl, read by SpecialEffect).
    internal Vector3 pos_target;
    internal Vector3 dir_target;
    private GameObject m_mFireRingParticleInst;
    private GameObject m_mFireRingParticle;

    public virtual void RPC_bloodCarnage(Vector3 mPos, Vector3 tDir, int tID)
    {
        // Both clips and the ring prefab are loaded on first use and cached in their fields, so
        // later casts skip the resource lookup.
        mChar.addTimeOut("bloodCarnage", 600f);
        if(!bloodCarnageRingPrefab)
            bloodCarnageRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(GameObject)) as GameObject;
        if (bloodCarnageRingPrefab)
            mChar.createEffect(bloodCarnageRingPrefab, myTransform.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find bloodCarnage_ring Effect");

        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            // Voice lines play only for the owner, or in game types above 4 for a teammate whose
            // original layer minus 7 matches the local team; others hear nothing.
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
                if (Random.Range(0, 2) == 0)
                {
                    if (!bloodCarnage1Voice)
                        bloodCarnage1Voice = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(AudioClip)) as AudioClip;
                    if (bloodCarnage1Voice)
                        this.audio.PlayOneShot(bloodCarnage1Voice, (mChar.isMine) ? 1.0f : 0.75f);
                    else
                        Debug.LogError("Cannot find bloodCarnage1 voice");
                }
                else
                {
                    if (!bloodCarnage2Voice)
                        bloodCarnage2Voice = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(AudioClip)) as AudioClip;
                    if (bloodCarnage2Voice)
                        this.audio.PlayOneShot(bloodCarnage2Voice, (mChar.isMine) ? 1.0f : 0.75f);
                    else
                        Debug.LogError("Cannot find bloodCarnage2 voice");
                }
        }
        if (mChar.isMine)
        {
            // The type level is clamped to 0..60 first, so the heal value never exceeds 60 and a
            // level of zero or less skips the status and logs an error.
            int HealVal = Mathf.Clamp(CharacterData.getTypeLv("Bat"), 0, 60);
            // Above the hero's level the heal is averaged toward it, floored: type level 60 at
            // hero level 20 gives floor(0.5 * 80) = 40; at or below the hero's level the clamped
            // value is used as is.
            if (HealVal > mChar.Lv) HealVal = Mathf.FloorToInt(0.5f * (HealVal + mChar.Lv));
            if (HealVal > 0)
            {
                // Only the owning client applies the heal status, so it is added once rather than
                // on every client that receives the call.
                GameObject obj = PhotonClient.ActorNrList[tID] as GameObject;
                if (obj)
                {
                    CharacterControl ctrl = (CharacterControl)obj.GetComponent(typeof(CharacterControl));
                    if (ctrl)
                        ctrl.RPC_AddStatus("bloodCarnage", 9, 12, HealVal, mChar.ActorNr);
                }
            }
            else
                Debug.LogError("Support Skill Error");
        }
    }

    //--------------------------------------------------------------
    public virtual void doEmotion(UnityScript.Lang.Array emotionArray)
    {
        if (mChar.isMine)
        {
            string eType = emotionArray[0] as string;
            Vector3 scPos = (Vector3)emotionArray[1];
            Vector3 tDir = transform.forward;
            GameObject mOwner = emotionArray[2] as GameObject;
            int tID = 0;
            if (mOwner)
            {
                CharacterControl ctrl = (CharacterControl)mOwner.GetComponent(typeof(CharacterControl));
                if (ctrl)
                {
                    tID = ctrl.ActorNr;
                    // Sit and sleep keep the hero's own facing; other emotes turn the hero toward
                    // the target, flattened so the direction stays level.
                    if (eType != "emo_sit" && eType != "emo_sleep")
                        tDir = Math.vFlat(mOwner.transform.position - transform.position).normalized;
                }
            }
            // Emotes start only from standby, run or an emote already playing, so they never
            // interrupt other actions.
            if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
            {
                // The emote runs locally at once and is then sent out through ActionEvent with the
                // same position, direction and target.
                StartCoroutine(RPC_emotion(eType, transform.position, tDir, tID));
                ActionEvent(eType, transform.position, tDir, tID);
            }
        }
    }

    public virtual IEnumerator RPC_emotion(string eType, Vector3 mPos, Vector3 tDir, int tID)
    {
        // The race's body of this action is asf (Bison.EmoteAndItemRoutines.cs); the lines kept below only stop the animation and show a ring.
        return new asf(eType, mPos, tDir, this).GetEnumerator();
#if BISON_UNJOINED_BODY
        animation.Stop();
        if (!m_mFireRingParticle) m_mFireRingParticle = Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring") as GameObject;

        if (m_mFireRingParticle)
            m_mFireRingParticleInst = (GameObject)Instantiate(m_mFireRingParticle, transform.position, Quaternion.identity);
        yield return null;
#endif
    }

    public virtual void RPC_emotion0(Vector3 mPos, Vector3 tDir, int tID)
    {
        // Only an emote in progress is ended; any other state is left as it is.
        if (mChar.actionState == "emotion")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // On remote copies the stored positions and direction are reset to the current
            // transform, so interpolation does not move the hero back toward stale values after
            // the emote.
            if (!mChar.isMine)
            {
                mChar.nPosition = transform.position;
                mChar.oPosition = transform.position;
                mChar.nDirection = transform.forward;
            }
        }
    }


    public virtual void useItem(string nItem)
    {
        int wItem = 0;

        switch (nItem)
        {
            case "f_fwk1": wItem = 81; break;
            case "f_fwk2": wItem = 82; break;
            case "f_fwk3": wItem = 83; break;
            case "f_fwk4": wItem = 84; break;
            case "f_fwk5": wItem = 85; break;
            case "f_fwk6": wItem = 86; break;
            case "f_fwk7": wItem = 87; break;

            case "f_bmb1": wItem = 91; break;
            case "f_bmb2": wItem = 92; break;
            case "f_bmb3": wItem = 93; break;
            case "f_bmb4": wItem = 94; break;
            case "f_bmb5": wItem = 95; break;
            case "f_bmb6": wItem = 96; break;

            case "f_wfg1": wItem = 101; break;
            case "f_wfg2": wItem = 102; break;
            case "f_wfg3": wItem = 103; break;
            case "f_wfg4": wItem = 104; break;

            case "f_ebs1": wItem = 111; break;
            case "f_ebs2": wItem = 112; break;

            case "f_skl1": wItem = 121; break;
            case "f_skl2": wItem = 122; break;

            case "f_wtb1": wItem = 131; break;
            case "f_ppl1": wItem = 141; break;
            case "f_wdv1": wItem = 151; break;

            case "f_ahb1": wItem = 201; break;
            case "f_amb1": wItem = 202; break;
            case "f_asb1": wItem = 203; break;
            case "f_akb1": wItem = 204; break;

            default:
                Debug.LogError("Unknown used item command :" + nItem);
                break;
        }
        // Unknown names leave the code at 0 and are logged; nothing runs or is sent for them, and
        // only the owner triggers use.
        if (mChar.isMine && wItem != 0)
        {
            StartCoroutine(RPC_useItem(myTransform.position, myTransform.forward, wItem));
            // The local effect runs even offline; it is broadcast only once the network client is
            // initialised.
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_useItem", myTransform.position, myTransform.forward, wItem);
        }
    }
    public virtual System.Collections.IEnumerator RPC_useItem(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (anim) anim.Stop();
        yield return StartCoroutine(mItemControl.useItem(tID, tDir, mPos));
    }
    public virtual void useMount(string nMount)
    {
        int mTypeID = MountData.getID(nMount);
        // A zero mount ID or coin code counts as not found, so nothing is started or sent.
        if (mChar.isMine && mTypeID != 0)
        {
            // The mount appears at a position expanded from the hero by the given offsets rather
            // than exactly on the hero.
            Vector3 nPos = Math.getExpandPos(transform.position, 1f, 1f);
            StartCoroutine(RPC_useMount(nPos, transform.forward, mTypeID));
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_useMount", nPos, transform.forward, mTypeID);
        }
    }
    public virtual System.Collections.IEnumerator RPC_useMount(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (anim) anim.Stop();
        yield return StartCoroutine(mItemControl.useMount(tID, tDir, mPos));
    }
    public virtual void useCoin(string nCoin)
    {
        int code = CoinData.getCode(nCoin);
        if (mChar.isMine && code != 0)
        {
            StartCoroutine(RPC_useCoin(transform.position, transform.forward, code));
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_useCoin", transform.position, transform.forward, code);
        }
    }
    public virtual System.Collections.IEnumerator RPC_useCoin(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (anim) anim.Stop();
        yield return StartCoroutine(mItemControl.getCoin(tID, tDir, mPos));
    }

    public virtual void WeaponUpdate()
    {
        if (Game.mGameType > 4)
        {
            // In game types above 4 these bonuses run only while the game state is Normal, so
            // timers freeze when a match ends; dead heroes or empty slots also stop the timer
            // advancing.
            if (Game.mGameState != eGameState.Normal) return; //게임이 종료된 상황에서는 스킬 쿨타임 계산도 멈춰 있도록 한다
            if (mChar.hp > 0 && mChar.weapon != "none")
            {
                string weaponName = mChar.weapon;
                int weaponID = Stringf.getInteger(weaponName);

                // The timers advance by the fixed time step, so these updates are expected to run
                // once per physics step.
                weaponTimer += Time.fixedDeltaTime;
                // Only weapon IDs 81 to 84 add an effect damage every 4 seconds, with code 1500
                // plus the ID, so ID 82 gives 1582.
                if (weaponID >= 81 && weaponID < (81 + 4))
                {
                    // The weapon timer keeps growing for other weapon IDs, so switching to a
                    // matching weapon fires on the next step.
                    if (weaponTimer > 4.0f)
                    {
                        weaponTimer = 0.0f;
                        mChar.RPC_AddEffectDamage(1500 + weaponID, 39, 0, 0, Vector3.zero, mChar.ActorNr);
                    }
                }
            }
        }
    }

    public virtual void TrinketUpdate()
    {
        if (Game.mGameType > 4)
        {
            if (Game.mGameState != eGameState.Normal) return; //게임이 종료된 상황에서는 스킬 쿨타임 계산도 멈춰 있도록 한다
            if (mChar.hp > 0 && mChar.trinket != "none")
            {
                string itemName = mChar.trinket;

                trinketTimer += Time.fixedDeltaTime;
                switch (itemName)
                {
                    case "t_all68":
                        // Both trinkets heal every 13 seconds through different fields of the heal
                        // call; other trinkets let the timer grow without ever resetting it.
                        if (trinketTimer > 13.0f)
                        {
                            mChar.RPC_AddHeal(1, 270, 0, 0, 0, 0, mChar.ActorNr);
                            trinketTimer = 0.0f;
                        }
                        break;
                    case "t_all69":
                        if ((trinketTimer > 13.0f))
                        {
                            mChar.RPC_AddHeal(1, 0, 70, 0, 0, 0, mChar.ActorNr);
                            trinketTimer = 0.0f;
                        }
                        break;
                }
            }
        }
    }

    public virtual void BootUpdate()
    {
        if (Game.mGameType > 4)
        {
            if (Game.mGameState != eGameState.Normal) return; //게임이 종료된 상황에서는 스킬 쿨타임 계산도 멈춰 있도록 한다
            if (mChar.hp > 0 && mChar.boot != "none")
            {
                string itemName = mChar.boot;
                bootTimer += Time.fixedDeltaTime;
                switch (itemName)
                {
                    case "b_all66":
                        // The boot heals every 13 seconds; for any other boot the timer keeps
                        // growing without resetting.
                        if (bootTimer > 13.0f)
                        {
                            mChar.RPC_AddHeal(1, 0, 0, 13, 0, 0, mChar.ActorNr);
                            bootTimer = 0.0f;
                        }
                        break;
                }
            }
        }
    }
}

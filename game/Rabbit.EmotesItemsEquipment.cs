/*
 * Handles a rabbit character's owner-side actions and its timed equipment effects. doEmotion,
 * useItem, useMount and useCoin act only when mChar.isMine is true. Each turns its input into a
 * name or numeric code, starts the matching RPC_ coroutine on this object, then passes the same
 * arguments to ActionEvent; useItem, useMount and useCoin do that second step only while
 * PhotonClient.IsInitialized() is true. RPC_emotion0 moves a character out of the emotion state
 * back to standby. WeaponUpdate, TrinketUpdate, BootUpdate and PetUpdate each add
 * Time.fixedDeltaTime to their own timer field and fire once an interval has passed, so they
 * expect one call per fixed step. Apart from PetUpdate's first status check, they act only when
 * Game.mGameType is above 4, the game state is Normal and the character has hp left.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

public partial class Rabbit : MonoBehaviour
{
    /// <summary>
    /// Starts an emotion on the owner's copy of the character. emotionArray is read by position:
    /// element 0 is the emotion name, element 1 a Vector3 and element 2 an optional target
    /// GameObject. The emotion is played locally and announced to others with the same position,
    /// facing and target id.
    /// </summary>
    public virtual void doEmotion(UnityScript.Lang.Array emotionArray)
    {
        // Only the owning client starts emotions, so a call on a remote copy does nothing at all.
        if (mChar.isMine)
        {
            // The emotion stays an untyped object here. It is compared through
            // RuntimeServices.EqualityOperator and cast to String only when it is sent, and that
            // cast throws if element 0 holds some other type.
            var emotion = emotionArray[0];
            // Element 1 must be a boxed Vector3, or this unboxing cast throws before anything is
            // started or sent.
            var value = (UnityEngine.Vector3)emotionArray[1];
            // The default facing is the current forward vector. It is kept when there is no
            // target, when the target has no CharacterControl, and for sit and sleep.
            var vector = mTransform.forward;
            var characterGO = (UnityEngine.GameObject)emotionArray[2];
            // A targetID of 0 travels with the emotion whenever no target character is resolved.
            var targetID = 0;
            if (characterGO != null)
            {
                // GetComponent returns null for objects without a CharacterControl. In that case
                // both the target id and the facing keep their defaults.
                var target = (CharacterControl)characterGO.GetComponent(typeof(CharacterControl));
                if (target != null)
                {
                    targetID = target.ActorNr;
                    // Sit and sleep keep the character's own facing even with a target. Any other
                    // emotion turns toward the target, using the offset from this rabbit to the
                    // target passed through Math.vFlat and then normalized.
                    if (!RuntimeServices.EqualityOperator(emotion, "emo_sit") && !RuntimeServices.EqualityOperator(emotion, "emo_sleep"))
                        vector = Math.vFlat(characterGO.transform.position - mTransform.position).normalized;
                }
            }
            // An emotion may start only from standby, run or an ongoing emotion, so it can replace
            // a running emotion. Any other action state drops the request silently.
            if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
            {
                // The coroutine is started locally before ActionEvent is called, so the owner sees
                // the emotion without waiting for the network.
                StartCoroutine_Auto(RPC_emotion((System.String)emotion, mTransform.position, vector, targetID));
                // Unlike the item, mount and coin paths below, this call is not guarded by
                // PhotonClient.IsInitialized().
                ActionEvent((System.String)emotion, mTransform.position, vector, targetID);
            }
        }
    }

    /// <summary>
    /// Ends an emotion. It acts only while the state is still "emotion", so a call that arrives
    /// after the character has moved on to another action leaves that action untouched.
    /// </summary>
    public virtual void RPC_emotion0(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, System.Int32 tID)
    {
        if (mChar.actionState == "emotion")
        {
            // Setting the state back to standby is what lets doEmotion and the other standby-gated
            // actions accept input again.
            mChar.actionState = "standby";
            // actionTime records the moment standby began.
            mChar.actionTime = UnityEngine.Time.time;
            // Any pending command is cleared, so nothing queued during the emotion runs after it
            // ends.
            mChar.myCommand = "none";
            // The owner's copy keeps its own movement state. Only remote copies have their network
            // fields rewritten here.
            if (!mChar.isMine)
            {
                // nPosition, oPosition and nDirection are all set from the current transform, so
                // the remote copy's stored positions and direction match where it stands now.
                mChar.nPosition = mTransform.position;
                mChar.oPosition = mTransform.position;
                mChar.nDirection = mTransform.forward;
            }
        }
    }

    /// <summary>
    /// Maps a consumable item name to the numeric code that RPC_useItem and ActionEvent carry. The
    /// codes come in families: each name prefix gets its own run of numbers, and the trailing digit
    /// sets the position in that run.
    /// </summary>
    public virtual void useItem(System.String nItem)
    {
        // 0 serves as "no item". It stays 0 for unknown names, and the check below then blocks
        // both the local call and the broadcast.
        var val = 0;
        switch(nItem)
        {
            // The f_fwk names map in order onto 81 to 87, so f_fwk3 becomes 83.
            case "f_fwk1":
                val = 81;
                break;
            case "f_fwk2":
                val = 82;
                break;
            case "f_fwk3":
                val = 83;
                break;
            case "f_fwk4":
                val = 84;
                break;
            case "f_fwk5":
                val = 85;
                break;
            case "f_fwk6":
                val = 86;
                break;
            case "f_fwk7":
                val = 87;
                break;
            // The f_bmb names map onto 91 to 96, so f_bmb4 becomes 94.
            case "f_bmb1":
                val = 91;
                break;
            case "f_bmb2":
                val = 92;
                break;
            case "f_bmb3":
                val = 93;
                break;
            case "f_bmb4":
                val = 94;
                break;
            case "f_bmb5":
                val = 95;
                break;
            case "f_bmb6":
                val = 96;
                break;
            // The f_wfg names map onto 101 to 104.
            case "f_wfg1":
                val = 101;
                break;
            case "f_wfg2":
                val = 102;
                break;
            case "f_wfg3":
                val = 103;
                break;
            case "f_wfg4":
                val = 104;
                break;
            // The two-entry families start at 111 and 121, and the single-entry ones use 131, 141
            // and 151.
            case "f_ebs1":
                val = 111;
                break;
            case "f_ebs2":
                val = 112;
                break;
            case "f_skl1":
                val = 121;
                break;
            case "f_skl2":
                val = 122;
                break;
            case "f_wtb1":
                val = 131;
                break;
            case "f_ppl1":
                val = 141;
                break;
            case "f_wdv1":
                val = 151;
                break;
            // The four f_a names share one run, 201 to 204, in the order listed.
            case "f_ahb1":
                val = 201;
                break;
            case "f_amb1":
                val = 202;
                break;
            case "f_asb1":
                val = 203;
                break;
            case "f_akb1":
                val = 204;
                break;
            // An unknown name is logged on every client that calls this, owner or not, and val
            // stays 0 so nothing else happens.
            default:
                UnityEngine.Debug.LogError("Unknown used item command :" + nItem);
                break;
        }
        // Both conditions are needed: only the owner sends, and only a recognised item is sent.
        if (mChar.isMine && val != 0)
        {
            // The local coroutine runs whether or not the network client exists, so item use still
            // shows offline.
            StartCoroutine_Auto(RPC_useItem(mTransform.position, mTransform.forward, val));
            // The broadcast is skipped while the Photon client is not initialized. The local
            // effect above has already started.
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_useItem", mTransform.position, mTransform.forward, val);
        }
    }

    /// <summary>
    /// Uses a mount by name. It looks up the mount's id, then starts RPC_useMount locally and
    /// broadcasts it, both from a position derived from the character's current position.
    /// </summary>
    public virtual void useMount(System.String nMount)
    {
        // MountData.getID supplies the id. A result of 0 is treated as "no mount", and nothing is
        // started.
        var val = MountData.getID(nMount);
        if (mChar.isMine && val != 0)
        {
            // The position comes from Math.getExpandPos with both extra arguments at 1. It is
            // computed once and the same value is given to the local coroutine and the broadcast,
            // so both receive identical coordinates.
            var val_ = Math.getExpandPos(this.transform.position, 1.0F, 1.0F);
            StartCoroutine_Auto(RPC_useMount(val_, this.transform.forward, val));
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_useMount", val_, this.transform.forward, val);
        }
    }

    /// <summary>
    /// Uses a coin by name. It follows the same pattern as useMount, but uses the character's own
    /// position as it stands.
    /// </summary>
    public virtual void useCoin(System.String nCoin)
    {
        // CoinData.getCode supplies the code. As with items and mounts, 0 blocks both the local
        // call and the broadcast.
        var val = CoinData.getCode(nCoin);
        if (mChar.isMine && val != 0)
        {
            StartCoroutine_Auto(RPC_useCoin(this.transform.position, this.transform.forward, val));
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_useCoin", this.transform.position, this.transform.forward, val);
        }
    }

    /// <summary>
    /// Runs the periodic weapon effect. For weapons whose numeric id is 81 to 84, the character
    /// applies an effect damage to itself more than 4 seconds after the last one.
    /// </summary>
    public virtual void WeaponUpdate()
    {
        // In game types 4 and below the method does nothing, and weaponTimer keeps whatever value
        // it had.
        if(Game.mGameType > 4)
        {
            // Returning before the timer is touched pauses the weapon cycle whenever the game
            // state is not Normal.
            if(Game.mGameState != eGameState.Normal)
                return;
            // The timer also stops advancing while the character has no hp or carries no weapon.
            if(mChar.hp > 0 && mChar.weapon != "none")
            {
                var str = mChar.weapon;
                // The numeric id comes from the weapon name through Stringf.getInteger, and it
                // decides below whether the effect applies.
                var id = Stringf.getInteger(str);
                // The step is fixedDeltaTime, not the real time since the last call, so the
                // interval is counted in fixed steps of time.
                this.weaponTimer += UnityEngine.Time.fixedDeltaTime;
                // The test is strictly greater than 4 s. A timer at exactly 4.0 waits one more
                // step.
                if(!(weaponTimer <= 4.0F))
                {
                    // Only ids 81 to 84 reset the timer. With any other weapon the timer keeps
                    // growing, so switching to one of these ids later fires on the very next call.
                    if(id >= 81 && id < 85)
                    {
                        this.weaponTimer = 0.0F;
                        // The damage code is 1500 plus the weapon id, so id 83 gives 1583. The
                        // amount is always 39, and the character's own ActorNr is passed both as
                        // the target and as the source.
                        mChar.RPC_AddEffectDamage(1500 + id, 39, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs the periodic trinket heal. Two trinket names each heal their wearer once more than 13
    /// seconds have passed since the last heal.
    /// </summary>
    public virtual void TrinketUpdate()
    {
        if(Game.mGameType > 4)
        {
            if(Game.mGameState != eGameState.Normal)
                return;
            if(mChar.hp > 0 && mChar.trinket != "none")
            {
                // The timer advances for any equipped trinket but resets only inside a matching
                // case. A character that switches to t_all68 or t_all69 after wearing another
                // trinket for a while is healed on the next call.
                this.trinketTimer += UnityEngine.Time.fixedDeltaTime;
                var str = mChar.trinket;
                switch(str)
                {
                    case "t_all68":
                        // The interval is strictly more than 13 s of accumulated fixed time.
                        if(!(trinketTimer <= 13.0F))
                        {
                            // This trinket passes 270 as the second heal argument, with every
                            // later value argument at 0.
                            mChar.RPC_AddHeal(1, 270, 0, 0, 0, 0, mChar.ActorNr);
                            this.trinketTimer = 0.0F;
                        }

                        break;
                    case "t_all69":
                        // This trinket uses the same 13 s cadence but places its value, 70, in the
                        // third heal argument.
                        if(!(trinketTimer <= 13.0F))
                        {
                            mChar.RPC_AddHeal(1, 0, 70, 0, 0, 0, mChar.ActorNr);
                            this.trinketTimer = 0.0F;
                        }

                        break;
                }
            }
        }
    }

    /// <summary>
    /// Runs the periodic boot heal. It uses the same gates and timer pattern as TrinketUpdate, with
    /// one matching boot.
    /// </summary>
    public virtual void BootUpdate()
    {
        if(Game.mGameType > 4)
        {
            if(Game.mGameState != eGameState.Normal)
                return;
            if(mChar.hp > 0 && mChar.boot != "none")
            {
                // As with trinkets, the timer grows for any boot and resets only when b_all66
                // fires.
                this.bootTimer += UnityEngine.Time.fixedDeltaTime;
                var str = mChar.boot;
                switch(str)
                {
                    case "b_all66":
                        if(!(bootTimer <= 13.0F))
                        {
                            // This boot puts its value, 13, in the fourth heal argument.
                            mChar.RPC_AddHeal(1, 0, 0, 13, 0, 0, mChar.ActorNr);
                            this.bootTimer = 0.0F;
                        }

                        break;
                }
            }
        }
    }

    /// <summary>
    /// Runs every pet's periodic behaviour. The pet id selects either a full-name case or, through
    /// its prefix, a shared behaviour, and the number in the id sets petLevel, which scales
    /// intervals, radii and amounts. currentPet, petLevel and petTimer are fields, so they carry
    /// over from one call to the next.
    /// </summary>
    public virtual void PetUpdate()
    {
        // This status check runs on every call, before the game type, state and hp checks, so it
        // also applies outside the game types above 4. The status is added only while valor1 is
        // absent, so repeated calls do not stack it.
        if(Stringf.getString(mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus("valor1") == null)
            mChar.RPC_AddStatus("valor1", 1, 840, 0, mChar.ActorNr);
        if(Game.mGameType > 4)
        {
            if(Game.mGameState != eGameState.Normal)
                return;
            // A dead character or one with no pet skips all pet behaviour, and petTimer is left as
            // it was.
            if(mChar.hp > 0 && mChar.pet != "none")
            {
                // The first call after a pet change only records the new pet and resets the timer.
                // No pet effect fires on that call.
                if(this.currentPet != mChar.pet)
                {
                    this.currentPet = mChar.pet;
                    // petLevel is the numeric part of the pet id and scales intervals, radii and
                    // amounts below.
                    this.petLevel = Stringf.getInteger(this.currentPet);
                    this.petTimer = 0.0F;
                }
                else
                {
                    // The timer advances only on calls where the pet is unchanged, so a new pet's
                    // first interval starts one step after the change.
                    this.petTimer += UnityEngine.Time.fixedDeltaTime;
                    // These locals are fresh on every call. In particular, limit starts at 0, and
                    // each firing uses it to cap how many targets it affects.
                    System.Int32 areaMask = 0;
                    System.Int32 limit = 0;
                    UnityScript.Lang.Array hitFoundArray = null;
                    UnityEngine.Vector3 hitPos;
                    UnityEngine.GameObject closestTarget = null;
                    CharacterControl hitTargetChar = null;
                    // Exact ids are matched first. Every other id is then handled by its prefix,
                    // so pets that differ only in their level number share one behaviour.
                    var str = this.currentPet;
                    switch(str)
                    {
                        // This exact pet adds one to Game.mGameMana and posts a system chat line
                        // once a minute.
                        case "p_all1":
                            // The check is petTimer < 60, so firing happens at exactly 60 s, unlike
                            // the weapon and trinket checks, which need more than 4 or 13 s.
                            if(!(this.petTimer < 60.0F))
                            {
                                this.petTimer = 0.0F;
                                Game.mGameMana += 1;
                                Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
                            }

                            break;
                        // This id has no behaviour. Its timer keeps growing without ever being
                        // reset.
                        case "p_all2":
                            break;
                        default:
                        {
                            // The prefix from Stringf.getString(currentPet, 0, 5) drives all
                            // remaining cases.
                            var pstr = Stringf.getString(this.currentPet, 0, 5);
                            switch(pstr)
                            {
                                // The chat pets post one system line each on a fixed interval:
                                // 240, 210, 300, 360, 300 and 360 seconds in the order listed. The
                                // interval does not depend on petLevel.
                                case "p_lcr":
                                    if(!(this.petTimer < 240.0F))
                                    {
                                        this.petTimer = 0.0F;
                                        Chat.SubmitChat("none", "Little Carron is happy", eChatType.system, eChatMode.system);
                                    }

                                    break;
                                case "p_lmp":
                                    if(!(this.petTimer < 210.0F))
                                    {
                                        this.petTimer = 0.0F;
                                        Chat.SubmitChat("none", "Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
                                    }

                                    break;
                                case "p_lpp":
                                    if(!(this.petTimer < 300.0F))
                                    {
                                        this.petTimer = 0.0F;
                                        Chat.SubmitChat("none", "Little Peppon starts to complain", eChatType.system, eChatMode.system);
                                    }

                                    break;
                                case "p_lct":
                                    if(!(this.petTimer < 360.0F))
                                    {
                                        this.petTimer = 0.0F;
                                        Chat.SubmitChat("none", "Little Cacton is rolling around", eChatType.system, eChatMode.system);
                                    }

                                    break;
                                case "p_lcc":
                                    if(!(this.petTimer < 300.0F))
                                    {
                                        this.petTimer = 0.0F;
                                        Chat.SubmitChat("none", "Little Cocon is smiling", eChatType.system, eChatMode.system);
                                    }

                                    break;
                                case "p_lpk":
                                    if(!(this.petTimer < 360.0F))
                                    {
                                        this.petTimer = 0.0F;
                                        Chat.SubmitChat("none", "Little Pumpkon is hungry", eChatType.system, eChatMode.system);
                                    }

                                    break;
                                case "p_lcs":
                                case "p_lms":
                                case "p_lps":
                                    // Interval shrinks as the pet level grows: 32 - 2*petLevel
                                    // seconds, so level 3 fires every 26 s. The roll below uses
                                    // the same level, so level 3 gives a 10% chance (4 + 2*3) per
                                    // firing.
                                    if(!(this.petTimer < (32 - 2 * this.petLevel)))
                                    {
                                        this.petTimer = 0.0F;
                                        // Random.Range with int arguments returns 0 to 99, so the
                                        // comparison gives exactly a (4 + 2*petLevel) percent
                                        // chance.
                                        if(UnityEngine.Random.Range(0, 100) < (4 + 2 * this.petLevel))
                                            mChar.RPC_AddStatus("float", 4, 3, 0, mChar.ActorNr);
                                    }

                                    break;
                                case "p_lmc":
                                {
                                    // The firing needs the pet object as well as 6 elapsed
                                    // seconds. While mChar.mPet is null the timer is not reset, so
                                    // the pet strikes on the first call after it appears.
                                    if(!(this.petTimer < 6.0F) && mChar.mPet != null)
                                    {
                                        this.petTimer = 0.0F;
                                        areaMask = 130816;
                                        // Radius is 0.5 + 0.5*petLevel, so level 2 gives 1.5. limit <
                                        // 1 stops after the first character hit, and the owner is
                                        // skipped.
                                        hitFoundArray = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5F + 0.5F * this.petLevel, 3.0F * mChar.rangeMod, 130816);
                                        // The loop walks the whole result even after the cap is
                                        // reached. The limit check only stops further hits.
                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                        {
                                            // Here the fixed mask is passed unchanged, so the
                                            // owner is excluded by comparing game objects rather
                                            // than by layer.
                                            if(hitTarget != null && hitTarget != this.gameObject && limit < 1)
                                            {
                                                hitTargetChar = (CharacterControl)hitTarget.GetComponent(typeof(CharacterControl));
                                                if(hitTargetChar != null)
                                                {
                                                    limit++;
                                                    // The damage is 31 + 4*petLevel, so level 2 deals
                                                    // 39. Code 311 is used both for the damage and for
                                                    // the visual effect, which plays at the target's
                                                    // position.
                                                    hitTargetChar.RPC_AddDamage(311, 31 + 4 * this.petLevel, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
                                                    StartCoroutine_Auto(RPC_petEffect(hitTarget.transform.position, mTransform.forward, 311));
                                                    // The effect is always started locally, but it is
                                                    // broadcast only when the Photon client is
                                                    // initialized. Every pet effect below follows the
                                                    // same pattern.
                                                    if(PhotonClient.IsInitialized())
                                                        ActionEvent("RPC_petEffect", hitTarget.transform.position, mTransform.forward, 311);
                                                }
                                            }
                                        }
                                    }

                                    break;
                                }
                                case "p_lmn":
                                {
                                    // This is the faster single-target variant. It also waits for
                                    // the pet object without resetting the timer.
                                    if(!(this.petTimer < 3.0F) && mChar.mPet != null)
                                    {
                                        this.petTimer = 0.0F;
                                        areaMask = 130816;
                                        // Same single-target search as above, on a 3 s interval,
                                        // dealing 11 + 4*petLevel.
                                        hitFoundArray = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5F + 0.5F * this.petLevel, 3.0F * mChar.rangeMod, 130816);
                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                        {
                                            if(hitTarget != null && hitTarget != this.gameObject && limit < 1)
                                            {
                                                hitTargetChar = (CharacterControl)hitTarget.GetComponent(typeof(CharacterControl));
                                                if(hitTargetChar != null)
                                                {
                                                    limit++;
                                                    // Level 2 deals 19 (11 + 4*2), with code 312 for
                                                    // both the damage and the effect.
                                                    hitTargetChar.RPC_AddDamage(312, 11 + 4 * this.petLevel, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
                                                    StartCoroutine_Auto(RPC_petEffect(hitTarget.transform.position, mTransform.forward, 312));
                                                    if(PhotonClient.IsInitialized())
                                                        ActionEvent("RPC_petEffect", hitTarget.transform.position, mTransform.forward, 312);
                                                }
                                            }
                                        }
                                    }

                                    break;
                                }
                                case "p_lmo":
                                {
                                    // This variant fires every 9 s and also waits for the pet
                                    // object.
                                    if(!(this.petTimer < 9.0F) && mChar.mPet != null)
                                    {
                                        this.petTimer = 0.0F;
                                        areaMask = 130816;
                                        // Radius is 3 + petLevel. One target takes 6 + 3*petLevel effect
                                        // damage.
                                        hitFoundArray = Damage.FindAreaTarget(mChar.mPet.transform.position, 3 + this.petLevel, 3.0F * mChar.rangeMod, 130816);
                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                        {
                                            if(hitTarget != null && hitTarget != this.gameObject && limit < 1)
                                            {
                                                hitTargetChar = (CharacterControl)hitTarget.GetComponent(typeof(CharacterControl));
                                                if(hitTargetChar != null)
                                                {
                                                    limit++;
                                                    // This one calls RPC_AddEffectDamage instead of
                                                    // RPC_AddDamage. Level 2 gives 12 (6 + 3*2), with
                                                    // code 313.
                                                    hitTargetChar.RPC_AddEffectDamage(313, 6 + 3 * this.petLevel, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
                                                    StartCoroutine_Auto(RPC_petEffect(hitTarget.transform.position, mTransform.forward, 313));
                                                    if(PhotonClient.IsInitialized())
                                                        ActionEvent("RPC_petEffect", hitTarget.transform.position, mTransform.forward, 313);
                                                }
                                            }
                                        }
                                    }

                                    break;
                                }
                                // This chat pet posts every 240 s, regardless of level.
                                case "p_srp":
                                    if(!(this.petTimer < 240.0F))
                                    {
                                        this.petTimer = 0.0F;
                                        Chat.SubmitChat("none", "Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
                                    }

                                    break;
                                // Prefixes not matched above fall into these nested switches,
                                // which test the same prefix again against further cases. A prefix
                                // that matches none of them does nothing, and its timer keeps
                                // growing.
                                default:
                                {
                                    switch(pstr)
                                    {
                                        case "p_skr":
                                        case "p_skg":
                                        case "p_sky":
                                        case "p_skb":
                                        case "p_skk":
                                            // Interval is 45 - 2*petLevel seconds, so level 5 fires
                                            // every 35 s. The timer resets even when the pet or
                                            // kite is missing, so a missing kite skips a whole
                                            // cycle.
                                            if(!(this.petTimer < (45 - 2 * this.petLevel)))
                                            {
                                                this.petTimer = 0.0F;
                                                if(mChar.mPet != null)
                                                {
                                                    // Transform.Find looks for the kite by its child
                                                    // path under the pet and returns null if that path
                                                    // is missing.
                                                    var kite = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
                                                    if(kite != null)
                                                    {
                                                        // The mask is the fixed mask with this object's
                                                        // layer bit subtracted. The kite and melee pets
                                                        // below all build their search mask this way.
                                                        areaMask = 130816 - (1 << this.gameObject.layer);
                                                        // The search is centred on the kite's horizontal
                                                        // position at the owner's height, with radius 15.
                                                        // Every CharacterControl found gets awareness, and
                                                        // there is no cap on the number of targets.
                                                        hitFoundArray = Damage.FindAreaTarget(new UnityEngine.Vector3(kite.position.x, mTransform.position.y, kite.position.z), 15.0F, 3.0F * mChar.rangeMod, areaMask);
                                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                                        {
                                                            if(hitTarget != null)
                                                            {
                                                                hitTargetChar = (CharacterControl)hitTarget.GetComponent(typeof(CharacterControl));
                                                                if(hitTargetChar != null)
                                                                    hitTargetChar.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
                                                            }
                                                        }

                                                        // The kite effect, code 451, plays at the kite's
                                                        // position even when no character was found.
                                                        StartCoroutine_Auto(RPC_petEffect(kite.position, mTransform.forward, 451));
                                                        if(PhotonClient.IsInitialized())
                                                            ActionEvent("RPC_petEffect", kite.position, mTransform.forward, 451);
                                                    }
                                                }
                                            }

                                            break;
                                        default:
                                        {
                                            switch(pstr)
                                            {
                                                // Every 15 s the pet rolls a 30% chance (0 to 99
                                                // below 30) of giving its owner the wash status. The
                                                // interval does not depend on level.
                                                case "p_skm":
                                                    if(!(this.petTimer < 15.0F))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        if(UnityEngine.Random.Range(0, 100) < 30)
                                                            mChar.RPC_AddStatus("wash", 4, 3, 0, mChar.ActorNr);
                                                    }

                                                    break;
                                                case "p_sfb":
                                                    // Once a minute the owner receives a bless whose
                                                    // amount grows with petLevel, and a chat line is
                                                    // posted.
                                                    if(!(this.petTimer < 60.0F))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        // The bless amount is 11 + petLevel.
                                                        mChar.RPC_AddStatus("bless", 1, 11 + this.petLevel, 0, mChar.ActorNr);
                                                        Chat.SubmitChat("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
                                                    }

                                                    break;
                                                case "p_sim":
                                                    // This firing waits for the pet object without
                                                    // resetting the timer, the same as the single-target
                                                    // pets above.
                                                    if(!(this.petTimer < 45.0F) && mChar.mPet != null)
                                                    {
                                                        this.petTimer = 0.0F;
                                                        areaMask = 130816 - (1 << this.gameObject.layer);
                                                        // The search is centred on the pet's position.
                                                        hitFoundArray = Damage.FindAreaTarget(mChar.mPet.transform.position, 5.0F, 3.0F * mChar.rangeMod, areaMask);
                                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                                        {
                                                            if(hitTarget != null)
                                                            {
                                                                hitTargetChar = (CharacterControl)hitTarget.GetComponent(typeof(CharacterControl));
                                                                // Every CharacterControl within radius 5 of the pet
                                                                // receives ice with the value petLevel + 1, so level
                                                                // 3 gives 4. There is no cap on the number of
                                                                // targets.
                                                                if(hitTargetChar != null)
                                                                    hitTargetChar.RPC_AddStatus("ice", 2, this.petLevel + 1, 0, mChar.ActorNr);
                                                            }
                                                        }

                                                        // Effect 411 plays once at the pet's position, not
                                                        // at each target.
                                                        StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, mTransform.forward, 411));
                                                        if(PhotonClient.IsInitialized())
                                                            ActionEvent("RPC_petEffect", mChar.mPet.transform.position, mTransform.forward, 411);
                                                    }

                                                    break;
                                                case "p_sam":
                                                    // The bubble shield has a fixed 120 s interval. Its
                                                    // third argument, 11 + petLevel, matches the one the
                                                    // ice shield below passes.
                                                    if(!(this.petTimer < 120.0F))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        // Shield value is 15*petLevel + 15, so level 2 gives 45
                                                        // hp. The chat text repeats the same formula, so
                                                        // change both together.
                                                        mChar.RPC_AddStatus("bubbleShield", 2, 11 + this.petLevel, (15 * this.petLevel + 15), mChar.ActorNr);
                                                        Chat.SubmitChat("none", "Small Ammonite shields you with bubble (" + (15 * this.petLevel + 15) + "hp)", eChatType.system, eChatMode.system);
                                                    }

                                                    break;
                                                case "p_spg":
                                                    // Fires only when hp is below (0.11 + 0.01*petLevel) of
                                                    // max hp and at least 60 s have passed. With level 4
                                                    // and 1000 max hp, the threshold is 150 hp. The
                                                    // timer keeps running while hp is high, so the
                                                    // shield fires as soon as hp drops.
                                                    if(!(mChar.hp >= (0.01F * this.petLevel + 0.11F) * mChar.mhp) && !(this.petTimer < 60.0F))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        // Shield value is 30 + 10*petLevel, so level 2 gives 50
                                                        // hp. The chat line uses the same expression and
                                                        // must stay in step with it.
                                                        mChar.RPC_AddStatus("iceShield", 2, 11 + this.petLevel, (30 + 10 * this.petLevel), mChar.ActorNr);
                                                        Chat.SubmitChat("none", "IcePenguin shields you with ice (" + (30 + 10 * this.petLevel) + "hp)", eChatType.system, eChatMode.system);
                                                    }

                                                    break;
                                                case "p_msb":
                                                {
                                                    // Interval is 21 - petLevel seconds, so level 3 fires
                                                    // every 18 s. At most three characters take damage,
                                                    // in the order FindAreaTarget returns them.
                                                    if(!(this.petTimer < (21 - this.petLevel)))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        areaMask = 130816 - (1 << this.gameObject.layer);
                                                        // The search is centred on the owner, not the pet,
                                                        // with radius 12, so it works without a pet object.
                                                        hitFoundArray = Damage.FindAreaTarget(mTransform.position, 12.0F, 3.0F * mChar.rangeMod, areaMask);
                                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                                        {
                                                            if(hitTarget != null && limit < 3)
                                                            {
                                                                hitTargetChar = (CharacterControl)hitTarget.GetComponent(typeof(CharacterControl));
                                                                if(hitTargetChar != null)
                                                                {
                                                                    // The effect damage is 12 + 2*petLevel, so level 3
                                                                    // deals 18 to each of up to three characters.
                                                                    hitTargetChar.RPC_AddEffectDamage(641, 12 + 2 * this.petLevel, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
                                                                    // limit counts only objects that have a
                                                                    // CharacterControl, so other hits found by the
                                                                    // search do not use up any of the three slots.
                                                                    limit++;
                                                                    StartCoroutine_Auto(RPC_petEffect(hitTarget.transform.position, mTransform.forward, 641));
                                                                    if(PhotonClient.IsInitialized())
                                                                        ActionEvent("RPC_petEffect", hitTarget.transform.position, mTransform.forward, 641);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    break;
                                                }
                                                case "p_mcb":
                                                {
                                                    // Same interval rule as the other melee pets. The
                                                    // cap is two targets, each taking 20 + 4*petLevel.
                                                    if(!(this.petTimer < (21 - this.petLevel)))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        areaMask = 130816 - (1 << this.gameObject.layer);
                                                        // The radius is 8, centred on the owner. Level 3
                                                        // deals 32 to each of up to two characters.
                                                        hitFoundArray = Damage.FindAreaTarget(mTransform.position, 8.0F, 3.0F * mChar.rangeMod, areaMask);
                                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                                        {
                                                            if(hitTarget != null && limit < 2)
                                                            {
                                                                hitTargetChar = (CharacterControl)hitTarget.GetComponent(typeof(CharacterControl));
                                                                if(hitTargetChar != null)
                                                                {
                                                                    hitTargetChar.RPC_AddDamage(642, 20 + 4 * this.petLevel, 2, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
                                                                    limit++;
                                                                    StartCoroutine_Auto(RPC_petEffect(hitTarget.transform.position, mTransform.forward, 642));
                                                                    if(PhotonClient.IsInitialized())
                                                                        ActionEvent("RPC_petEffect", hitTarget.transform.position, mTransform.forward, 642);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    break;
                                                }
                                                case "p_mab":
                                                {
                                                    if(!(this.petTimer < (21 - this.petLevel)))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        areaMask = 130816 - (1 << this.gameObject.layer);
                                                        // The radius is 24, centred on the owner, and only
                                                        // the first character found is hit.
                                                        hitFoundArray = Damage.FindAreaTarget(mTransform.position, 24.0F, 3.0F * mChar.rangeMod, areaMask);
                                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                                        {
                                                            if(hitTarget != null && limit < 1)
                                                            {
                                                                hitTargetChar = (CharacterControl)hitTarget.GetComponent(typeof(CharacterControl));
                                                                if(hitTargetChar != null)
                                                                {
                                                                    // The damage is 24 + 4*petLevel, so level 3 deals
                                                                    // 36, with an upward vector of 0.3. The damage code
                                                                    // is 642, while the effect below uses 643.
                                                                    hitTargetChar.RPC_AddDamage(642, 24 + 4 * this.petLevel, 5, 0, 0.3F * UnityEngine.Vector3.up, mChar.ActorNr);
                                                                    limit++;
                                                                    StartCoroutine_Auto(RPC_petEffect(hitTarget.transform.position, mTransform.forward, 643));
                                                                    if(PhotonClient.IsInitialized())
                                                                        ActionEvent("RPC_petEffect", hitTarget.transform.position, mTransform.forward, 643);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    break;
                                                }
                                                case "p_mrb":
                                                {
                                                    // The interval is a fixed 60 s. The search uses
                                                    // radius 18 and a literal 4.0 in place of the
                                                    // rangeMod-scaled value the other pets pass.
                                                    if(!(this.petTimer < 60.0F))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        areaMask = 130816 - (1 << this.gameObject.layer);
                                                        hitFoundArray = Damage.FindAreaTarget(mTransform.position, 18.0F, 4.0F, areaMask);
                                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                                        {
                                                            // The first non-null object found gets effect 644.
                                                            // There is no CharacterControl check, and no damage
                                                            // or status is applied.
                                                            if(hitTarget != null && limit < 1)
                                                            {
                                                                limit++;
                                                                hitPos = hitTarget.transform.position;
                                                                StartCoroutine_Auto(RPC_petEffect(hitPos, mTransform.forward, 644));
                                                                if(PhotonClient.IsInitialized())
                                                                    ActionEvent("RPC_petEffect", hitPos, mTransform.forward, 644);
                                                            }
                                                        }
                                                    }

                                                    break;
                                                }
                                                case "p_mmb":
                                                {
                                                    // Interval is 21 - petLevel seconds. Every
                                                    // CharacterControl in range is hit, with no cap on
                                                    // the number of targets.
                                                    if(!(this.petTimer < (21 - this.petLevel)))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        areaMask = 130816 - (1 << this.gameObject.layer);
                                                        hitFoundArray = Damage.FindAreaTarget(mTransform.position, 6.0F, 3.0F * mChar.rangeMod, areaMask);
                                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                                        {
                                                            if(hitTarget != null)
                                                            {
                                                                hitTargetChar = (CharacterControl)hitTarget.GetComponent(typeof(CharacterControl));
                                                                // Both damage arguments are petLevel + 4, so level 2
                                                                // passes 6 and 6. Each character within radius 6 of
                                                                // the owner is hit.
                                                                if(hitTargetChar != null)
                                                                    hitTargetChar.RPC_AddDamage(645, (this.petLevel + 4), (this.petLevel + 4), 0, 0.3F * UnityEngine.Vector3.up, mChar.ActorNr);
                                                            }
                                                        }

                                                        // The effect plays at the pet, not at the targets,
                                                        // and only while the pet exists.
                                                        if(mChar.mPet != null)
                                                        {
                                                            StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, mTransform.forward, 645));
                                                            if(PhotonClient.IsInitialized())
                                                                ActionEvent("RPC_petEffect", mChar.mPet.transform.position, mTransform.forward, 645);
                                                        }
                                                    }

                                                    break;
                                                }
                                                case "p_mgb":
                                                {
                                                    if(!(this.petTimer < (21 - this.petLevel)))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        areaMask = 130816 - (1 << this.gameObject.layer);
                                                        // Like the 60 s effect pet above, this search uses
                                                        // radius 18 and the literal 4.0 rather than a
                                                        // rangeMod-scaled value.
                                                        hitFoundArray = Damage.FindAreaTarget(mTransform.position, 18.0F, 4.0F, areaMask);
                                                        foreach(UnityEngine.GameObject hitTarget in hitFoundArray)
                                                        {
                                                            if(hitTarget != null && limit < 4)
                                                            {
                                                                // limit is incremented before the damage is
                                                                // computed, so the n-th hit target takes 12 +
                                                                // 4*petLevel + 4*n. At level 1 the four hits deal 20,
                                                                // 24, 28 and 32. A target with no CharacterControl
                                                                // still uses up a slot and still gets an effect.
                                                                limit++;
                                                                hitTargetChar = (CharacterControl)hitTarget.GetComponent(typeof(CharacterControl));
                                                                if(hitTargetChar != null)
                                                                    hitTargetChar.RPC_AddDamage(646, (12 + 4 * this.petLevel + 4 * limit), 2, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
                                                                hitPos = hitTarget.transform.position;
                                                                StartCoroutine_Auto(RPC_petEffect(hitPos, mTransform.forward, 646));
                                                                if(PhotonClient.IsInitialized())
                                                                    ActionEvent("RPC_petEffect", hitPos, mTransform.forward, 646);
                                                            }
                                                        }
                                                    }

                                                    break;
                                                }
                                                case "p_mnb":
                                                    // Interval is 60 - petLevel seconds. Only the closest
                                                    // target that is not dead within 9 units is used,
                                                    // and only an effect is played on it.
                                                    if(!(this.petTimer < (60 - this.petLevel)))
                                                    {
                                                        this.petTimer = 0.0F;
                                                        areaMask = 130816 - (1 << this.gameObject.layer);
                                                        // FindClosestNonDeadTarget returns one object within
                                                        // radius 9 of the owner, or null. At level 5 this
                                                        // runs every 55 s.
                                                        closestTarget = Damage.FindClosestNonDeadTarget(mTransform.position, 9.0F, areaMask);
                                                        if(closestTarget != null)
                                                        {
                                                            hitTargetChar = (CharacterControl)closestTarget.GetComponent(typeof(CharacterControl));
                                                            if(hitTargetChar != null)
                                                            {
                                                                // Effect 647 plays at the chosen character's
                                                                // position. This pet applies no damage or status.
                                                                StartCoroutine_Auto(RPC_petEffect(closestTarget.transform.position, mTransform.forward, 647));
                                                                if(PhotonClient.IsInitialized())
                                                                    ActionEvent("RPC_petEffect", closestTarget.transform.position, mTransform.forward, 647);
                                                            }
                                                        }
                                                    }

                                                    break;
                                            }

                                            break;
                                        }
                                    }

                                    break;
                                }
                            }

                            break;
                        }
                    }
                }
            }
        }
    }
}

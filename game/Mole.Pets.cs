/*
 * Runs the Mole hero's pet abilities, plus two combat helpers used by the same character.
 * PetUpdate reads the equipped pet code from mChar and derives petLevel from it. It adds
 * Time.fixedDeltaTime to petTimer on each call and, when the interval for that pet is reached,
 * resets the timer and applies a status, damage, a chat line or a mana gain. Each visual pet
 * effect is started locally through RPC_petEffect and, when the Photon client is initialized, sent
 * again by ActionEvent under the same name and arguments; activateIcon follows the same
 * local-then-send pattern. RPC_activateIcon2 returns the hero to standby and plays a cached voice
 * clip, and getCritPlus turns equipped gear into a crit roll on a damage value.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

public partial class Mole : MonoBehaviour
{
    /// <summary>
    /// One pet tick. At most one pet branch runs per call, matched on the full name for p_all1 and
    /// p_all2 and on the value of Stringf.getString(pet, 0, 5) for every other code. Because
    /// petTimer advances by the fixed step rather than frame time, every interval below is in
    /// seconds only when this runs once per physics step.
    /// </summary>
    public virtual void PetUpdate()
    {
        // This check comes before every early return, so it applies in any game type and state and
        // even while the hero is dead. It adds valor1 only while getStatus reports none, so the
        // status is added again after it ends.
        if (Stringf.getString(mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus("valor1") == null)
            mChar.RPC_AddStatus("valor1", 1, 840, 0, mChar.ActorNr);
        // Pet timers and abilities run only in game types above 4 and only in the Normal state;
        // these returns leave petTimer as it was.
        if (Game.mGameType <= 4)
            return;
        if (Game.mGameState != eGameState.Normal)
            return;
        // A dead hero or "none" pet stops all timers. petTimer is frozen rather than reset, so a
        // revived hero resumes the count.
        if (mChar.hp <= 0 || mChar.pet == "none")
            return;
        // A changed pet name uses up the whole call: level and timer are reset and no ability
        // fires until the next call.
        if (currentPet != mChar.pet)
        {
            currentPet = mChar.pet;
            // petLevel acts as the pet level in every formula below. Higher values shorten intervals
            // and raise damage, chance and shield amounts.
            petLevel = Stringf.getInteger(currentPet);
            petTimer = 0.0f;
        }
        else
        {
            // Only a branch whose condition is met resets the timer, so for a code with no branch
            // here it simply keeps growing.
            petTimer += Time.fixedDeltaTime;
            // Scratch values for the one branch that runs. hits starts at 0 on every call and caps
            // how many targets one firing touches; mask holds the layer mask in branches that
            // compute one.
            int mask = 0;
            int hits = 0;
            UnityScript.Lang.Array targets = null;
            Vector3 hitPos = new Vector3();
            GameObject closest = (GameObject) null;
            CharacterControl target = (CharacterControl) null;
            string petName = currentPet;
            // p_all1 falls to the else at the bottom. p_all2 passes neither test, so no timed
            // effect runs for it here.
            if (!(petName == "p_all1"))
            {
                if (!(petName == "p_all2"))
                {
                    string petType = Stringf.getString(currentPet, 0, 5);
                    // Chat-only pets: each waits its own fixed interval (240, 210, 300, 360, 300
                    // and 360 s in the order below), resets the timer and posts one system line.
                    // petLevel has no effect on them.
                    if (petType == "p_lcr")
                    {
                        if (!((double) petTimer < 240.0))
                        {
                            petTimer = 0.0f;
                            Chat.SubmitChat("none", "Little Carron is happy", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petType == "p_lmp")
                    {
                        if (!((double) petTimer < 210.0))
                        {
                            petTimer = 0.0f;
                            Chat.SubmitChat("none", "Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petType == "p_lpp")
                    {
                        if (!((double) petTimer < 300.0))
                        {
                            petTimer = 0.0f;
                            Chat.SubmitChat("none", "Little Peppon starts to complain", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petType == "p_lct")
                    {
                        if (!((double) petTimer < 360.0))
                        {
                            petTimer = 0.0f;
                            Chat.SubmitChat("none", "Little Cacton is rolling around", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petType == "p_lcc")
                    {
                        if (!((double) petTimer < 300.0))
                        {
                            petTimer = 0.0f;
                            Chat.SubmitChat("none", "Little Cocon is smiling", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petType == "p_lpk")
                    {
                        if (!((double) petTimer < 360.0))
                        {
                            petTimer = 0.0f;
                            Chat.SubmitChat("none", "Little Pumpkon is hungry", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petType == "p_lcs" || petType == "p_lms" || petType == "p_lps")
                    {
                        // Both interval and chance scale with petLevel. At level 3 the check runs
                        // every 32 - 6 = 26 s and adds float with a 4 + 6 = 10 percent chance,
                        // since Random.Range(0, 100) yields 0 to 99. The timer resets whether or
                        // not the roll succeeds, and from level 16 the interval is zero or less,
                        // so it fires on every call.
                        if (!((double) petTimer < (double) (32 - 2 * petLevel)))
                        {
                            petTimer = 0.0f;
                            if (UnityEngine.Random.Range(0, 100) < 4 + 2 * petLevel)
                                mChar.RPC_AddStatus("float", 4, 3, 0, mChar.ActorNr);
                        }
                    }
                    else if (petType == "p_lmc")
                    {
                        // The timer resets only when it fires. If the pet object is missing,
                        // petTimer keeps growing and the strike fires on the first frame the pet
                        // exists.
                        if ((double) petTimer >= 6.0 && (bool) (UnityEngine.Object) mChar.mPet)
                        {
                            petTimer = 0.0f;
                            mask = 130816;
                            // The search centres on the pet, not the hero, and its second argument
                            // grows by 0.5 per level (level 3: 0.5 + 1.5 = 2.0). The literal mask
                            // is passed unchanged, so the hero's own object is skipped by the
                            // comparison below instead.
                            targets = Damage.FindAreaTarget(mChar.mPet.transform.position, (float) (0.5 + 0.5 * (double) petLevel), 3f * mChar.rangeMod, 130816);
                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                            while (enumerator.MoveNext())
                            {
                                object obj = enumerator.Current;
                                // Entries of the untyped array that are not already GameObject are
                                // coerced before the cast.
                                if (!(obj is GameObject))
                                    obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                GameObject go = (GameObject) obj;
                                // hits < 1 limits the strike to one target. hits grows only when a
                                // CharacterControl is found, so objects without one do not use up
                                // the strike.
                                if ((bool) (UnityEngine.Object) go && (UnityEngine.Object) go != (UnityEngine.Object) gameObject && hits < 1)
                                {
                                    target = (CharacterControl) go.GetComponent(typeof (CharacterControl));
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    if ((bool) (UnityEngine.Object) target)
                                    {
                                        ++hits;
                                        // Damage is 31 + 4 per level (level 3: 43) under id 311.
                                        target.RPC_AddDamage(311, 31 + 4 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                                        // The effect starts locally first. When Photon is up, the
                                        // same event is also sent so other clients play it at the
                                        // same target position.
                                        StartCoroutine_Auto(RPC_petEffect(go.transform.position, ((Transform) myTransform).forward, 311));
                                        UnityRuntimeServices.Update(enumerator, (object) go);
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_petEffect", go.transform.position, myTransform.forward, 311);
                                            UnityRuntimeServices.Update(enumerator, (object) go);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (petType == "p_lmn")
                    {
                        // Same single-target pattern as p_lmc but with a 3 s interval, id 312 and
                        // 11 + 4 per level damage (level 3: 23). It still waits for the pet
                        // object, and the timer keeps growing while the pet is missing.
                        if ((double) petTimer >= 3.0 && (bool) (UnityEngine.Object) mChar.mPet)
                        {
                            petTimer = 0.0f;
                            mask = 130816;
                            targets = Damage.FindAreaTarget(mChar.mPet.transform.position, (float) (0.5 + 0.5 * (double) petLevel), 3f * mChar.rangeMod, 130816);
                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                            while (enumerator.MoveNext())
                            {
                                object obj = enumerator.Current;
                                if (!(obj is GameObject))
                                    obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                GameObject go = (GameObject) obj;
                                if ((bool) (UnityEngine.Object) go && (UnityEngine.Object) go != (UnityEngine.Object) gameObject && hits < 1)
                                {
                                    target = (CharacterControl) go.GetComponent(typeof (CharacterControl));
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    if ((bool) (UnityEngine.Object) target)
                                    {
                                        ++hits;
                                        target.RPC_AddDamage(312, 11 + 4 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                                        StartCoroutine_Auto(RPC_petEffect(go.transform.position, ((Transform) myTransform).forward, 312));
                                        UnityRuntimeServices.Update(enumerator, (object) go);
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_petEffect", go.transform.position, myTransform.forward, 312);
                                            UnityRuntimeServices.Update(enumerator, (object) go);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (petType == "p_lmo")
                    {
                        if ((double) petTimer >= 9.0 && (bool) (UnityEngine.Object) mChar.mPet)
                        {
                            petTimer = 0.0f;
                            mask = 130816;
                            // The second argument here is 3 + petLevel (level 3: 6). This pet
                            // fires every 9 s through RPC_AddEffectDamage rather than
                            // RPC_AddDamage, for 6 + 3 per level (level 3: 15).
                            targets = Damage.FindAreaTarget(mChar.mPet.transform.position, (float) (3 + petLevel), 3f * mChar.rangeMod, 130816);
                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                            while (enumerator.MoveNext())
                            {
                                object obj = enumerator.Current;
                                if (!(obj is GameObject))
                                    obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                GameObject go = (GameObject) obj;
                                if ((bool) (UnityEngine.Object) go && (UnityEngine.Object) go != (UnityEngine.Object) gameObject && hits < 1)
                                {
                                    target = (CharacterControl) go.GetComponent(typeof (CharacterControl));
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    if ((bool) (UnityEngine.Object) target)
                                    {
                                        ++hits;
                                        target.RPC_AddEffectDamage(313, 6 + 3 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                                        StartCoroutine_Auto(RPC_petEffect(go.transform.position, ((Transform) myTransform).forward, 313));
                                        UnityRuntimeServices.Update(enumerator, (object) go);
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_petEffect", go.transform.position, myTransform.forward, 313);
                                            UnityRuntimeServices.Update(enumerator, (object) go);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (petType == "p_srp")
                    {
                        if (!((double) petTimer < 240.0))
                        {
                            petTimer = 0.0f;
                            Chat.SubmitChat("none", "Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petType == "p_skr" || petType == "p_skg" || petType == "p_sky" || petType == "p_skb" || petType == "p_skk")
                    {
                        // The interval is 45 - 2 per level (level 5: 35 s). Unlike the strike
                        // pets, the timer resets before the pet and kite are checked, so a missing
                        // pet or kite skips that firing and the next one waits a full interval.
                        if (!((double) petTimer < (double) (45 - 2 * petLevel)))
                        {
                            petTimer = 0.0f;
                            if ((bool) (UnityEngine.Object) mChar.mPet)
                            {
                                // The kite is looked up by child path on each firing. If the pet
                                // model has no child at that path, nothing happens this time.
                                Transform transform = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
                                if ((bool) (UnityEngine.Object) transform)
                                {
                                    // The bit for this object's layer, kept within 0 to 31, is
                                    // subtracted from the mask. The search point takes the kite's
                                    // x and z at the hero's height, with 15 as the second
                                    // argument.
                                    mask = 130816 - (1 << (gameObject.layer & 31));
                                    targets = Damage.FindAreaTarget(new Vector3(transform.position.x, myTransform.position.y, transform.position.z), 15f, 3f * mChar.rangeMod, mask);
                                    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                                    while (enumerator.MoveNext())
                                    {
                                        object obj = enumerator.Current;
                                        if (!(obj is GameObject))
                                            obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                        GameObject go = (GameObject) obj;
                                        // There is no hit cap here: every character found gets
                                        // awareness.
                                        if ((bool) (UnityEngine.Object) go)
                                        {
                                            target = (CharacterControl) go.GetComponent(typeof (CharacterControl));
                                            UnityRuntimeServices.Update(enumerator, (object) go);
                                            if ((bool) (UnityEngine.Object) target)
                                                target.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
                                        }
                                    }
                                    // The effect plays at the kite even when no target was found.
                                    StartCoroutine_Auto(RPC_petEffect(transform.position, ((Transform) myTransform).forward, 451));
                                    if (PhotonClient.IsInitialized())
                                        ActionEvent("RPC_petEffect", transform.position, myTransform.forward, 451);
                                }
                            }
                        }
                    }
                    else if (petType == "p_skm")
                    {
                        if (!((double) petTimer < 15.0))
                        {
                            petTimer = 0.0f;
                            // A fixed 15 s interval and a flat 30 percent chance (rolls 0 to 29)
                            // of wash on the hero, independent of petLevel.
                            if (UnityEngine.Random.Range(0, 100) < 30)
                                mChar.RPC_AddStatus("wash", 4, 3, 0, mChar.ActorNr);
                        }
                    }
                    else if (petType == "p_sfb")
                    {
                        if (!((double) petTimer < 60.0))
                        {
                            petTimer = 0.0f;
                            // Every 60 s the hero gets bless with third argument 11 + petLevel,
                            // whether or not a pet object exists.
                            mChar.RPC_AddStatus("bless", 1, 11 + petLevel, 0, mChar.ActorNr);
                            Chat.SubmitChat("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petType == "p_sim")
                    {
                        // The pet check sits in the condition, so while the pet object is missing
                        // the timer keeps growing. Ice then fires on the first call after the pet
                        // appears, once 45 s have passed.
                        if (!((double) petTimer < 45.0) && (bool) (UnityEngine.Object) mChar.mPet)
                        {
                            petTimer = 0.0f;
                            // 130816 minus the bit for this object's layer; the search is centred
                            // on the pet with 5 as its second argument.
                            mask = 130816 - (1 << this.gameObject.layer);
                            targets = Damage.FindAreaTarget(mChar.mPet.transform.position, 5f, 3f * mChar.rangeMod, mask);
                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                            while (enumerator.MoveNext())
                            {
                                object obj = enumerator.Current;
                                if (!(obj is GameObject))
                                    obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                GameObject go = (GameObject) obj;
                                if ((bool) (UnityEngine.Object) go)
                                {
                                    target = (CharacterControl) go.GetComponent(typeof (CharacterControl));
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    // Every character found gets ice with level petLevel + 1
                                    // (level 3: 4); there is no cap.
                                    if ((bool) (UnityEngine.Object) target)
                                        target.RPC_AddStatus("ice", 2, petLevel + 1, 0, mChar.ActorNr);
                                }
                            }
                            // The effect plays at the pet's position even if no character was in
                            // range.
                            StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, ((Transform) myTransform).forward, 411));
                            if (PhotonClient.IsInitialized())
                                ActionEvent("RPC_petEffect", mChar.mPet.transform.position, myTransform.forward, 411);
                        }
                    }
                    else if (petType == "p_sam")
                    {
                        if (!((double) petTimer < 120.0))
                        {
                            petTimer = 0.0f;
                            // Every 120 s the hero gets bubbleShield with third argument 11 +
                            // petLevel and amount 15 * petLevel + 15 (level 3: 60). The chat line
                            // repeats the same amount.
                            mChar.RPC_AddStatus("bubbleShield", 2, 11 + petLevel, 15 * petLevel + 15, mChar.ActorNr);
                            Chat.SubmitChat("none", "Small Ammonite shields you with bubble (" + (15 * petLevel + 15) + "hp)", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petType == "p_spg")
                    {
                        // Both conditions must hold: hp below (0.11 + 0.01 * petLevel) of mhp, and
                        // at least 60 s on the timer. The timer is not reset while hp stays high,
                        // so after a long calm the shield fires on the first call where hp drops
                        // below the line. At level 4 and mhp 1000 the line is 150, so hp 149
                        // triggers a 30 + 40 = 70 hp shield.
                        if (!((double) mChar.hp >= (double) ((0.01f * petLevel + 0.11f) * mChar.mhp)) && !((double) petTimer < 60.0))
                        {
                            petTimer = 0.0f;
                            mChar.RPC_AddStatus("iceShield", 2, 11 + petLevel, 30 + 10 * petLevel, mChar.ActorNr);
                            Chat.SubmitChat("none", "IcePenguin shields you with ice (" + (30 + 10 * petLevel) + "hp)", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petType == "p_msb")
                    {
                        // The interval is 21 - petLevel (level 5: 16 s). The search is centred on
                        // the hero, so this pet works without a pet object.
                        if (!((double) petTimer < (double) (21 - petLevel)))
                        {
                            petTimer = 0.0f;
                            mask = 130816 - (1 << this.gameObject.layer);
                            targets = Damage.FindAreaTarget(myTransform.position, 12f, 3f * mChar.rangeMod, mask);
                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                            while (enumerator.MoveNext())
                            {
                                object obj = enumerator.Current;
                                if (!(obj is GameObject))
                                    obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                GameObject go = (GameObject) obj;
                                // Up to three characters take effect damage of 12 + 2 per level.
                                // Only objects with a CharacterControl count toward the cap.
                                if ((bool) (UnityEngine.Object) go && hits < 3)
                                {
                                    target = (CharacterControl) go.GetComponent(typeof (CharacterControl));
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    if ((bool) (UnityEngine.Object) target)
                                    {
                                        target.RPC_AddEffectDamage(641, 12 + 2 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                                        ++hits;
                                        StartCoroutine_Auto(RPC_petEffect(go.transform.position, ((Transform) myTransform).forward, 641));
                                        UnityRuntimeServices.Update(enumerator, (object) go);
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_petEffect", go.transform.position, myTransform.forward, 641);
                                            UnityRuntimeServices.Update(enumerator, (object) go);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (petType == "p_mcb")
                    {
                        // Same pattern as p_msb, but within 8 and capped at two characters.
                        // RPC_AddDamage is sent with 20 + 4 per level (level 5: 40) and third
                        // argument 2.
                        if (!((double) petTimer < (double) (21 - petLevel)))
                        {
                            petTimer = 0.0f;
                            mask = 130816 - (1 << this.gameObject.layer);
                            targets = Damage.FindAreaTarget(myTransform.position, 8f, 3f * mChar.rangeMod, mask);
                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                            while (enumerator.MoveNext())
                            {
                                object obj = enumerator.Current;
                                if (!(obj is GameObject))
                                    obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                GameObject go = (GameObject) obj;
                                if ((bool) (UnityEngine.Object) go && hits < 2)
                                {
                                    target = (CharacterControl) go.GetComponent(typeof (CharacterControl));
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    if ((bool) (UnityEngine.Object) target)
                                    {
                                        target.RPC_AddDamage(642, 20 + 4 * petLevel, 2, 0, Vector3.zero, mChar.ActorNr);
                                        ++hits;
                                        StartCoroutine_Auto(RPC_petEffect(go.transform.position, ((Transform) myTransform).forward, 642));
                                        UnityRuntimeServices.Update(enumerator, (object) go);
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_petEffect", go.transform.position, myTransform.forward, 642);
                                            UnityRuntimeServices.Update(enumerator, (object) go);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (petType == "p_mab")
                    {
                        // A single character within 24 takes 24 + 4 per level with a 0.3 upward
                        // vector; the effect id is 643.
                        if (!((double) petTimer < (double) (21 - petLevel)))
                        {
                            petTimer = 0.0f;
                            mask = 130816 - (1 << this.gameObject.layer);
                            targets = Damage.FindAreaTarget(myTransform.position, 24f, 3f * mChar.rangeMod, mask);
                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                            while (enumerator.MoveNext())
                            {
                                object obj = enumerator.Current;
                                if (!(obj is GameObject))
                                    obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                GameObject go = (GameObject) obj;
                                if ((bool) (UnityEngine.Object) go && hits < 1)
                                {
                                    target = (CharacterControl) go.GetComponent(typeof (CharacterControl));
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    if ((bool) (UnityEngine.Object) target)
                                    {
                                        target.RPC_AddDamage(642, 24 + 4 * petLevel, 5, 0, 0.3f * Vector3.up, mChar.ActorNr);
                                        ++hits;
                                        StartCoroutine_Auto(RPC_petEffect(go.transform.position, ((Transform) myTransform).forward, 643));
                                        UnityRuntimeServices.Update(enumerator, (object) go);
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_petEffect", go.transform.position, myTransform.forward, 643);
                                            UnityRuntimeServices.Update(enumerator, (object) go);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (petType == "p_mrb")
                    {
                        // Fires every 60 s regardless of level. It deals no damage and applies no
                        // status; it only plays effect 644 at the first object found within 18.
                        if (!((double) petTimer < 60.0))
                        {
                            petTimer = 0.0f;
                            mask = 130816 - (1 << this.gameObject.layer);
                            // The fixed 4 replaces the 3 * rangeMod argument used elsewhere, so
                            // rangeMod has no effect on this search.
                            targets = Damage.FindAreaTarget(myTransform.position, 18f, 4f, mask);
                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                            while (enumerator.MoveNext())
                            {
                                object obj = enumerator.Current;
                                if (!(obj is GameObject))
                                    obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                GameObject go = (GameObject) obj;
                                // Any object counts, with or without a CharacterControl.
                                if ((bool) (UnityEngine.Object) go && hits < 1)
                                {
                                    ++hits;
                                    hitPos = go.transform.position;
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    StartCoroutine_Auto(RPC_petEffect(hitPos, ((Transform) myTransform).forward, 644));
                                    if (PhotonClient.IsInitialized())
                                        ActionEvent("RPC_petEffect", hitPos, myTransform.forward, 644);
                                }
                            }
                        }
                    }
                    else if (petType == "p_mmb")
                    {
                        if (!((double) petTimer < (double) (21 - petLevel)))
                        {
                            petTimer = 0.0f;
                            mask = 130816 - (1 << this.gameObject.layer);
                            // Every character within 6 is hit with no cap, using petLevel + 4 for
                            // both the second and third arguments (level 2: 6 and 6).
                            targets = Damage.FindAreaTarget(myTransform.position, 6f, 3f * mChar.rangeMod, mask);
                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                            while (enumerator.MoveNext())
                            {
                                object obj = enumerator.Current;
                                if (!(obj is GameObject))
                                    obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                GameObject go = (GameObject) obj;
                                if ((bool) (UnityEngine.Object) go)
                                {
                                    target = (CharacterControl) go.GetComponent(typeof (CharacterControl));
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    if ((bool) (UnityEngine.Object) target)
                                        target.RPC_AddDamage(645, petLevel + 4, petLevel + 4, 0, 0.3f * Vector3.up, mChar.ActorNr);
                                }
                            }
                            // The effect plays once at the pet and only if the pet exists; the
                            // damage above does not depend on it.
                            if ((bool) (UnityEngine.Object) mChar.mPet)
                            {
                                StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, ((Transform) myTransform).forward, 645));
                                if (PhotonClient.IsInitialized())
                                    ActionEvent("RPC_petEffect", mChar.mPet.transform.position, myTransform.forward, 645);
                            }
                        }
                    }
                    else if (petType == "p_mgb")
                    {
                        if (!((double) petTimer < (double) (21 - petLevel)))
                        {
                            petTimer = 0.0f;
                            mask = 130816 - (1 << this.gameObject.layer);
                            targets = Damage.FindAreaTarget(myTransform.position, 18f, 4f, mask);
                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) targets);
                            while (enumerator.MoveNext())
                            {
                                object obj = enumerator.Current;
                                if (!(obj is GameObject))
                                    obj = (object) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
                                GameObject go = (GameObject) obj;
                                // Up to four objects are handled. hits rises before the
                                // CharacterControl check, so an object without one still uses a
                                // slot and still gets an effect.
                                if ((bool) (UnityEngine.Object) go && hits < 4)
                                {
                                    ++hits;
                                    target = (CharacterControl) go.GetComponent(typeof (CharacterControl));
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    if ((bool) (UnityEngine.Object) target)
                                        target.RPC_AddDamage(646, 12 + 4 * petLevel + 4 * hits, 2, 0, Vector3.zero, mChar.ActorNr);
                                    hitPos = go.transform.position;
                                    UnityRuntimeServices.Update(enumerator, (object) go);
                                    StartCoroutine_Auto(RPC_petEffect(hitPos, ((Transform) myTransform).forward, 646));
                                    if (PhotonClient.IsInitialized())
                                        ActionEvent("RPC_petEffect", hitPos, myTransform.forward, 646);
                                }
                            }
                        }
                    }
                    else if (petType == "p_mnb" && !((double) petTimer < (double) (60 - petLevel)))
                    {
                        // For this pet the interval test, 60 - petLevel, is part of the branch
                        // match.
                        petTimer = 0.0f;
                        mask = 130816 - (1 << this.gameObject.layer);
                        // Only the single closest target within 9 that FindClosestNonDeadTarget
                        // returns is used.
                        closest = Damage.FindClosestNonDeadTarget(myTransform.position, 9f, mask);
                        if ((bool) (UnityEngine.Object) closest)
                        {
                            target = (CharacterControl) closest.GetComponent(typeof (CharacterControl));
                            if ((bool) (UnityEngine.Object) target)
                            {
                                // Nothing here deals damage or applies a status; this pet only
                                // plays effect 647 at the chosen target, and only when it has a
                                // CharacterControl.
                                StartCoroutine_Auto(RPC_petEffect(closest.transform.position, ((Transform) myTransform).forward, 647));
                                if (PhotonClient.IsInitialized())
                                    ActionEvent("RPC_petEffect", closest.transform.position, myTransform.forward, 647);
                            }
                        }
                    }
                }
            }
            else if (!((double) petTimer < 60.0))
            {
                petTimer = 0.0f;
                // p_all1 raises the shared Game.mGameMana by one every 60 s.
                ++Game.mGameMana;
                Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
            }
        }
    }

    /// <summary>
    /// Only the owning client starts the icon action; other clients return at once. The owner runs
    /// RPC_activateIcon1 locally as a coroutine and, if the Photon client is initialized, sends the
    /// same call with the same position, direction and id.
    /// </summary>
    public virtual void activateIcon(int nID)
    {
        if (!mChar.isMine)
            return;
        this.StartCoroutine_Auto(RPC_activateIcon1(transform.position, transform.forward, nID));
        if (!PhotonClient.IsInitialized())
            return;
        ActionEvent("RPC_activateIcon1", transform.position, transform.forward, nID);
    }

    /// <summary>
    /// Puts the hero back in standby: the action time restarts at Time.time, any queued command is
    /// cleared, and nPosition snaps to the current position.
    /// </summary>
    public virtual void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "standby";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.nPosition = transform.position;
        // Only the owner tells the main camera which icon id was activated.
        if (mChar.isMine)
            Camera.main.SendMessage("ActivateIcon", (object) tID);
        // No voice plays when pvoice is 0; an unset pref counts as 1, so voice is on by default.
        // Otherwise the owner always hears it, while other clients hear it only in game types
        // above 4 and when Game.mTeam equals mOriginalLayer minus 7.
        if (PlayerPrefs.GetInt("pvoice", 1) == 0 || (!mChar.isMine && (Game.mGameType <= 4 || Game.mTeam != mChar.mOriginalLayer - 7)))
            return;
        // The clip is loaded from Resources on first use and cached in audioClip_80. If loading
        // fails, it is tried again on the next call and the error is logged each time.
        if (!(bool) (UnityEngine.Object) audioClip_80)
            audioClip_80 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/activate2", typeof (AudioClip));
        // Other clients play the voice at 0.75 volume; the owner plays it at full volume.
        if ((bool) (UnityEngine.Object) audioClip_80)
            ((AudioSource) audio).PlayOneShot(audioClip_80, !mChar.isMine ? 0.75f : 1f);
        else
            Debug.LogError((object) "Cannot find activate2 voice");
    }

    /// <summary>
    /// Returns either nDmg or a crit of floor(1.8 * nDmg). Each gear slot adds a bonus: items 43
    /// and 44 give 5, 4 and 3 for weapon, armor and accessory, and items 58 give 7, 6 and 5, so the
    /// raw total runs from 0 to 18.
    /// </summary>
    public virtual int getCritPlus(int nDmg)
    {
        int crit = 0;
        string weapon = mChar.weapon;
        if (!(weapon == "w_mol43") && !(weapon == "w_mol44"))
        {
            if (weapon == "w_mol58")
                crit += 7;
        }
        else
            crit += 5;
        string armor = mChar.armor;
        if (!(armor == "a_all43") && !(armor == "a_all44"))
        {
            if (armor == "a_all58")
                crit += 6;
        }
        else
            crit += 4;
        string accessory = mChar.accessory;
        if (!(accessory == "c_all43") && !(accessory == "c_all44"))
        {
            if (accessory == "c_all58")
                crit += 5;
        }
        else
            crit += 3;
        // The total goes through lckAdjust before the roll, and a roll of 0 to 99 below the
        // adjusted value crits. For example, w_mol43 and a_all58 give 11; if lckAdjust keeps 11,
        // rolls 0 to 10 crit, and 11 damage becomes floor(19.8) = 19.
        return UnityEngine.Random.Range(0, 100) >= mChar.lckAdjust(crit) ? nDmg : Mathf.FloorToInt(1.8f * (float) nDmg);
    }

    public virtual void Main()
    {
    }
}

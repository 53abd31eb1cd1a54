/*
 * Runs the periodic effects of the character's equipped pet, and starts Bison's networked actions
 * as coroutines. PetUpdate keeps a running petTimer, with the current pet code cached in lastPet
 * and int_0. When a pet's interval elapses it adds statuses, damages objects returned by Damage's
 * area searches, or posts system chat lines. Each positioned effect is started locally through
 * StartCoroutine_Auto and then, when PhotonClient is initialized, handed to ActionEvent by method
 * name with the same arguments. The RPC_ methods and onNormalAttackHit return the enumerator of a
 * small Routine subclass wrapping the matching coroutine, and getCritPlus rolls a critical hit
 * from equipment codes.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;
using System.Collections;

public partial class Bison : MonoBehaviour
{
    /// <summary>
    /// Meant to be called repeatedly. petTimer grows by Time.fixedDeltaTime on each call whatever
    /// time really passed, so the intervals below count seconds only when the call happens once per
    /// fixed step. Order within a call: the p_ssb status check, the game type and state gate, the
    /// alive and pet checks, then either a pet change or the timer work.
    /// </summary>
    public virtual void PetUpdate()
    {
        // This check runs before any game type, state or health check. The p_ssb pets therefore
        // get valor1 re-added on any call where getStatus returns null, also in game types 4 and
        // below and while hp is 0.
        if (Stringf.getString(mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus("valor1") == null)
        {
            mChar.RPC_AddStatus("valor1", 1, 840, 0, mChar.ActorNr);
        }
        // All remaining pet effects are limited to game types above 4, and within those to the
        // Normal state. Other states return before petTimer advances, so time spent outside Normal
        // doesn't count toward any interval.
        if (Game.mGameType > 4)
        {
            if (Game.mGameState != eGameState.Normal)
            {
                return;
            }
            // A dead character, or pet value "none", skips all the work and leaves lastPet and
            // petTimer as they were. The timer then resumes from its old value when the character
            // is alive again with the same pet.
            if (mChar.hp > 0 && mChar.pet != "none")
            {
                // lastPet caches the pet that was last seen. When the equipped pet changes, the
                // timer restarts from zero and that frame does no other work, so a swap can never
                // fire the new pet's effect at once.
                if (lastPet != mChar.pet)
                {
                    lastPet = mChar.pet;
                    // int_0 is refreshed only here, on a pet change. It feeds the intervals,
                    // chances, damage and status values of the cases below, so the worked examples
                    // there depend on its value.
                    int_0 = Stringf.getInteger(lastPet);
                    petTimer = 0f;
                }
                else
                {
                    petTimer += Time.fixedDeltaTime;
                    // These locals start fresh on every call. hitCount caps how many targets one
                    // trigger may hit, and begins at 0 for whichever case runs.
                    int layerMask = 0;
                    int hitCount = 0;
                    UnityScript.Lang.Array targets = null;
                    Vector3 targetPos;
                    targetPos = default(Vector3);
                    GameObject closestTarget = null;
                    CharacterControl targetChar = null;
                    string petName = lastPet;
                    // The two full-name checks come before the five-character switch, so p_all1
                    // and p_all2 never reach it. p_all2's branch is empty, but its timer still
                    // advances above.
                    if (petName == "p_all1")
                    {
                        // After 60 seconds with p_all1, Game.mGameMana rises by one and a system
                        // chat line is posted. The timer is set back to 0 rather than reduced by
                        // 60, so any fraction of a step beyond 60 is dropped.
                        if (petTimer >= 60f)
                        {
                            petTimer = 0f;
                            Game.mGameMana++;
                            Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
                        }
                    }
                    else if (petName == "p_all2")
                    {
                    }
                    else
                    {
                        // Cases are keyed on Stringf.getString(lastPet, 0, 5), matched against
                        // five-character codes. A value matching no case does nothing, though
                        // petTimer keeps growing without limit.
                        switch (Stringf.getString(lastPet, 0, 5))
                        {
                            case "p_lcr":
                                // The chat-only pets (p_lcr, p_lmp, p_lpp, p_lct, p_lcc, p_lpk and
                                // p_srp) each post one system line at a fixed interval of 210 to
                                // 360 seconds and change no game state.
                                if (petTimer >= 240f)
                                {
                                    petTimer = 0f;
                                    Chat.SubmitChat("none", "Little Carron is happy", eChatType.system, eChatMode.system);
                                }
                                break;
                            case "p_lmp":
                                if (petTimer >= 210f)
                                {
                                    petTimer = 0f;
                                    Chat.SubmitChat("none", "Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
                                }
                                break;
                            case "p_lpp":
                                if (petTimer >= 300f)
                                {
                                    petTimer = 0f;
                                    Chat.SubmitChat("none", "Little Peppon starts to complain", eChatType.system, eChatMode.system);
                                }
                                break;
                            case "p_lct":
                                if (petTimer >= 360f)
                                {
                                    petTimer = 0f;
                                    Chat.SubmitChat("none", "Little Cacton is rolling around", eChatType.system, eChatMode.system);
                                }
                                break;
                            case "p_lcc":
                                if (petTimer >= 300f)
                                {
                                    petTimer = 0f;
                                    Chat.SubmitChat("none", "Little Cocon is smiling", eChatType.system, eChatMode.system);
                                }
                                break;
                            case "p_lpk":
                                if (petTimer >= 360f)
                                {
                                    petTimer = 0f;
                                    Chat.SubmitChat("none", "Little Pumpkon is hungry", eChatType.system, eChatMode.system);
                                }
                                break;
                            case "p_lcs":
                            case "p_lms":
                            case "p_lps":
                                // Both the interval and the chance scale with int_0. For int_0 = 3
                                // the check passes after 26 seconds, and Random.Range(0, 100) must
                                // land below 10, a 10% chance of the float status. At int_0 = 16
                                // or more the interval is 0 or less, so the check passes on every
                                // call. The timer resets whether or not the roll succeeds.
                                if (petTimer >= 32 - 2 * int_0)
                                {
                                    petTimer = 0f;
                                    if (UnityEngine.Random.Range(0, 100) < 4 + 2 * int_0)
                                    {
                                        mChar.RPC_AddStatus("float", 4, 3, 0, mChar.ActorNr);
                                    }
                                }
                                break;
                            case "p_lmc":
                                // Once 6 seconds have passed, the check keeps passing on every
                                // call until mChar.mPet exists. The hit then lands on the first
                                // call after the pet appears.
                                if(petTimer >= 6f)
                                {
                                    if (mChar.mPet)
                                    {
                                        petTimer = 0f;
                                        layerMask = 130816;
                                        // The search centres on the pet, not the player. The
                                        // second argument grows by 0.5 per step of int_0, giving
                                        // 1.5 for int_0 = 2. Self is left out by the gameObject
                                        // comparison below, not by the mask.
                                        targets = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * (float)int_0, 3f * mChar.rangeMod, 130816);
                                        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                        while (enumerator.MoveNext())
                                        {
                                            object item = enumerator.Current;
                                            // FindAreaTarget returns an untyped UnityScript Array.
                                            // Any item that isn't already a GameObject is
                                            // converted by RuntimeServices.Coerce before the cast.
                                            if (!(item is GameObject))
                                            {
                                                item = RuntimeServices.Coerce(item, typeof(GameObject));
                                            }
                                            GameObject gameObject = (GameObject)item;
                                            // hitCount rises only when a CharacterControl is
                                            // found. Objects without one are passed over, and the
                                            // first object that has one takes the single hit.
                                            // Later items are still enumerated but fail hitCount <
                                            // 1.
                                            if (gameObject && gameObject != this.gameObject && hitCount < 1)
                                            {
                                                targetChar = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));

                                                UnityRuntimeServices.Update(enumerator, gameObject);
                                                if (targetChar)
                                                {
                                                    hitCount++;
                                                    // p_lmc deals 31 + 4 * int_0 damage, which is 39 at
                                                    // int_0 = 2. The same ID goes to the damage call and
                                                    // to both effect calls.
                                                    targetChar.RPC_AddDamage(311, 31 + 4 * int_0, 0, 0, Vector3.zero, mChar.ActorNr);
                                                    // The effect runs locally first. The same method
                                                    // name and arguments go to ActionEvent only when
                                                    // PhotonClient is initialized, so offline play still
                                                    // shows the effect locally.
                                                    StartCoroutine_Auto(RPC_petEffect(gameObject.transform.position, myTransform.forward, 311));
                                                    UnityRuntimeServices.Update(enumerator, gameObject);
                                                    if (PhotonClient.IsInitialized())
                                                    {
                                                        ActionEvent("RPC_petEffect", gameObject.transform.position, myTransform.forward, 311);
                                                        UnityRuntimeServices.Update(enumerator, gameObject);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case "p_lmn":
                                // p_lmn repeats the p_lmc steps on a 3-second interval, dealing 11
                                // + 4 * int_0 damage, for example 19 at int_0 = 2.
                                if(petTimer >= 3f)
                                {
                                    if (mChar.mPet)
                                    {
                                        petTimer = 0f;
                                        layerMask = 130816;
                                        targets = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * (float)int_0, 3f * mChar.rangeMod, 130816);
                                        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                        while (enumerator.MoveNext())
                                        {
                                            object item = enumerator.Current;
                                            if (!(item is GameObject))
                                            {
                                                item = RuntimeServices.Coerce(item, typeof(GameObject));
                                            }
                                            GameObject gameObject = (GameObject)item;
                                            if (gameObject && gameObject != this.gameObject && hitCount < 1)
                                            {
                                                targetChar = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));

                                                UnityRuntimeServices.Update(enumerator, gameObject);
                                                if (targetChar)
                                                {
                                                    hitCount++;
                                                    targetChar.RPC_AddDamage(312, 11 + 4 * int_0, 0, 0, Vector3.zero, mChar.ActorNr);
                                                    StartCoroutine_Auto(RPC_petEffect(gameObject.transform.position, myTransform.forward, 312));
                                                    UnityRuntimeServices.Update(enumerator, gameObject);
                                                    if (PhotonClient.IsInitialized())
                                                    {
                                                        ActionEvent("RPC_petEffect", gameObject.transform.position, myTransform.forward, 312);
                                                        UnityRuntimeServices.Update(enumerator, gameObject);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case "p_lmo":
                                // p_lmo uses the same single-target steps on a 9-second interval.
                                if(petTimer >= 9f)
                                {
                                    if (mChar.mPet)
                                    {
                                        petTimer = 0f;
                                        layerMask = 130816;
                                        // The second argument here is the int 3 + int_0, 5 at
                                        // int_0 = 2, where the p_lmc and p_lmn searches pass a
                                        // float. Below, damage goes through RPC_AddEffectDamage
                                        // instead of RPC_AddDamage.
                                        targets = Damage.FindAreaTarget(mChar.mPet.transform.position, 3 + int_0, 3f * mChar.rangeMod, 130816);
                                        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                        while (enumerator.MoveNext())
                                        {
                                            object item = enumerator.Current;
                                            if (!(item is GameObject))
                                            {
                                                item = RuntimeServices.Coerce(item, typeof(GameObject));
                                            }
                                            GameObject gameObject = (GameObject)item;
                                            if (gameObject && gameObject != this.gameObject && hitCount < 1)
                                            {
                                                targetChar = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));

                                                UnityRuntimeServices.Update(enumerator, gameObject);
                                                if (targetChar)
                                                {
                                                    hitCount++;
                                                    // p_lmo deals 6 + 3 * int_0 damage, which is 12 at
                                                    // int_0 = 2.
                                                    targetChar.RPC_AddEffectDamage(313, 6 + 3 * int_0, 0, 0, Vector3.zero, mChar.ActorNr);
                                                    StartCoroutine_Auto(RPC_petEffect(gameObject.transform.position, myTransform.forward, 313));
                                                    UnityRuntimeServices.Update(enumerator, gameObject);
                                                    if (PhotonClient.IsInitialized())
                                                    {
                                                        ActionEvent("RPC_petEffect", gameObject.transform.position, myTransform.forward, 313);
                                                        UnityRuntimeServices.Update(enumerator, gameObject);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case "p_srp":
                                if (petTimer >= 240f)
                                {
                                    petTimer = 0f;
                                    Chat.SubmitChat("none", "Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
                                }
                                break;
                            case "p_skr":
                            case "p_skg":
                            case "p_sky":
                            case "p_skb":
                            case "p_skk":
                                // The five p_sk codes share one interval of 45 - 2 * int_0
                                // seconds, 35 at int_0 = 5. The timer resets before the pet and
                                // kite lookups, so a missing pet or kite spends the whole interval
                                // with no effect.
                                if (petTimer >= 45 - 2 * int_0)
                                {
                                    petTimer = 0f;
                                    if (mChar.mPet)
                                    {
                                        // Transform.Find looks up the child by this path under the
                                        // pet. If the child is absent, nothing further happens
                                        // until the next interval.
                                        Transform transform = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
                                        if (transform)
                                        {
                                            // The bit for this object's own layer is subtracted
                                            // from the constant mask. The same mask is built in
                                            // the later area cases, whose loops have no gameObject
                                            // != this.gameObject check.
                                            layerMask = 130816 - (1 << this.gameObject.layer);
                                            // The search centre takes the kite's x and z but the
                                            // player's own height, so the kite's altitude doesn't
                                            // shift the area. The second argument is a fixed 15.
                                            targets = Damage.FindAreaTarget(new Vector3(transform.position.x, myTransform.position.y, transform.position.z), 15f, 3f * mChar.rangeMod, layerMask);
                                            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                            while (enumerator.MoveNext())
                                            {
                                                object item = enumerator.Current;
                                                if (!(item is GameObject))
                                                {
                                                    item = RuntimeServices.Coerce(item, typeof(GameObject));
                                                }
                                                GameObject gameObject = (GameObject)item;
                                                // There is no hitCount cap here: every found object
                                                // with a CharacterControl gets the awareness status.
                                                if (gameObject)
                                                {
                                                    targetChar = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));

                                                    UnityRuntimeServices.Update(enumerator, gameObject);
                                                    if (targetChar)
                                                    {
                                                        targetChar.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
                                                    }
                                                }
                                            }
                                            // The kite effect plays once per trigger at the kite's
                                            // position, even when the search found no target.
                                            StartCoroutine_Auto(RPC_petEffect(transform.position, myTransform.forward, 451));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                ActionEvent("RPC_petEffect", transform.position, myTransform.forward, 451);
                                            }
                                        }
                                    }
                                }
                                break;
                            case "p_skm":
                                if (petTimer >= 15f)
                                {
                                    petTimer = 0f;
                                    // Every 15 seconds, Random.Range(0, 100) must return below 30,
                                    // so about 30% of triggers add the wash status. int_0 plays no
                                    // part in this case.
                                    if (UnityEngine.Random.Range(0, 100) < 30)
                                    {
                                        mChar.RPC_AddStatus("wash", 4, 3, 0, mChar.ActorNr);
                                    }
                                }
                                break;
                            case "p_sfb":
                                if (petTimer >= 60f)
                                {
                                    petTimer = 0f;
                                    // p_sfb adds bless every 60 seconds with 11 + int_0 as its
                                    // third argument (13 at int_0 = 2) and posts a chat line each
                                    // time.
                                    mChar.RPC_AddStatus("bless", 1, 11 + int_0, 0, mChar.ActorNr);
                                    Chat.SubmitChat("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
                                }
                                break;
                            case "p_sim":
                                // The search centres on the pet, with a fixed 5 as its second
                                // argument and the mask that subtracts this object's own layer
                                // bit. There is no hit cap.
                                if (petTimer >= 45f && mChar.mPet)
                                {
                                    petTimer = 0f;
                                    layerMask = 130816 - (1 << this.gameObject.layer);
                                    // With no spawned pet object the timer is not reset, as with
                                    // the other area pets.
                                    targets = Damage.FindAreaTarget(mChar.mPet.transform.position, 5f, 3f * mChar.rangeMod, layerMask);
                                    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                    while (enumerator.MoveNext())
                                    {
                                        object item = enumerator.Current;
                                        if (!(item is GameObject))
                                        {
                                            item = RuntimeServices.Coerce(item, typeof(GameObject));
                                        }
                                        GameObject gameObject = (GameObject)item;
                                        if (gameObject)
                                        {
                                            targetChar = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));

                                            UnityRuntimeServices.Update(enumerator, gameObject);
                                            if (targetChar)
                                            {
                                                // Every found object with a CharacterControl gets
                                                // ice, with int_0 + 1 as the third argument, which
                                                // is 3 at int_0 = 2.
                                                targetChar.RPC_AddStatus("ice", 2, int_0 + 1, 0, mChar.ActorNr);
                                            }
                                        }
                                    }
                                    // The ice effect plays once per trigger at the pet's position
                                    // after the loop, whatever the loop found.
                                    StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, myTransform.forward, 411));
                                    if (PhotonClient.IsInitialized())
                                    {
                                        ActionEvent("RPC_petEffect", mChar.mPet.transform.position, myTransform.forward, 411);
                                    }
                                }
                                break;
                            case "p_sam":
                                if (petTimer >= 120f)
                                {
                                    petTimer = 0f;
                                    // The shield value 15 * int_0 + 15 (45 at int_0 = 2) is
                                    // computed again in the chat text below. Both expressions must
                                    // change together, or the message will show a different number
                                    // from the shield applied.
                                    mChar.RPC_AddStatus("bubbleShield", 2, 11 + int_0, 15 * int_0 + 15, mChar.ActorNr);
                                    Chat.SubmitChat("none", "Small Ammonite shields you with bubble (" + (15 * int_0 + 15) + "hp)", eChatType.system, eChatMode.system);
                                }
                                break;
                            case "p_spg":
                                // Two conditions must hold: 60 seconds have elapsed, and hp is
                                // below (0.11 + 0.01 * int_0) of mhp. With int_0 = 4 and mhp 1000
                                // the limit is 150, so hp 149 triggers and hp 150 doesn't. While
                                // hp stays high the timer keeps growing, so the shield fires on
                                // the first call after hp drops.
                                if (petTimer >= 60f &&
                                    !(mChar.hp >= (0.01f * (float)int_0 + 0.11f) * (float)(mChar.mhp)))
                                {
                                    petTimer = 0f;
                                    // The shield value 30 + 10 * int_0, 70 at int_0 = 4, is
                                    // repeated in the chat text and must stay in step with it.
                                    mChar.RPC_AddStatus("iceShield", 2, 11 + int_0, 30 + 10 * int_0, mChar.ActorNr);
                                    Chat.SubmitChat("none", "IcePenguin shields you with ice (" + (30 + 10 * int_0) + "hp)", eChatType.system, eChatMode.system);
                                }
                                break;
                            case "p_msb":
                                // p_msb and the p_mcb, p_mab, p_mmb and p_mgb cases below share an
                                // interval of 21 - int_0 seconds, 18 at int_0 = 3. Their searches
                                // centre on the player's own position rather than the pet.
                                if (petTimer >= 21 - int_0)
                                {
                                    petTimer = 0f;
                                    layerMask = 130816 - (1 << this.gameObject.layer);
                                    targets = Damage.FindAreaTarget(myTransform.position, 12f, 3f * mChar.rangeMod, layerMask);
                                    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                    while (enumerator.MoveNext())
                                    {
                                        object item = enumerator.Current;
                                        if (!(item is GameObject))
                                        {
                                            item = RuntimeServices.Coerce(item, typeof(GameObject));
                                        }
                                        GameObject gameObject = (GameObject)item;
                                        // Up to 3 objects with a CharacterControl are hit.
                                        // hitCount grows after each damage call, so a fourth match
                                        // fails this check.
                                        if (gameObject && hitCount < 3)
                                        {
                                            targetChar = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));

                                            UnityRuntimeServices.Update(enumerator, gameObject);
                                            if (targetChar)
                                            {
                                                // p_msb deals 12 + 2 * int_0 damage through
                                                // RPC_AddEffectDamage, which is 18 at int_0 = 3.
                                                targetChar.RPC_AddEffectDamage(641, 12 + 2 * int_0, 0, 0, Vector3.zero, mChar.ActorNr);
                                                hitCount++;
                                                StartCoroutine_Auto(RPC_petEffect(gameObject.transform.position, myTransform.forward, 641));
                                                UnityRuntimeServices.Update(enumerator, gameObject);
                                                if (PhotonClient.IsInitialized())
                                                {
                                                    ActionEvent("RPC_petEffect", gameObject.transform.position, myTransform.forward, 641);
                                                    UnityRuntimeServices.Update(enumerator, gameObject);
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case "p_mcb":
                                if (petTimer >= 21 - int_0)
                                {
                                    petTimer = 0f;
                                    layerMask = 130816 - (1 << this.gameObject.layer);
                                    targets = Damage.FindAreaTarget(myTransform.position, 8f, 3f * (float)mChar.rangeMod, layerMask);
                                    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                    while (enumerator.MoveNext())
                                    {
                                        object item = enumerator.Current;
                                        if (!(item is GameObject))
                                        {
                                            item = RuntimeServices.Coerce(item, typeof(GameObject));
                                        }
                                        GameObject gameObject = (GameObject)item;
                                        // p_mcb hits at most 2 characters found by its search.
                                        // Each takes 20 + 4 * int_0 damage (32 at int_0 = 3), with
                                        // 2 as the third damage argument.
                                        if (gameObject && hitCount < 2)
                                        {
                                            targetChar = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));

                                            UnityRuntimeServices.Update(enumerator, gameObject);
                                            if (targetChar)
                                            {
                                                targetChar.RPC_AddDamage(642, 20 + 4 * int_0, 2, 0, Vector3.zero, mChar.ActorNr);
                                                hitCount++;
                                                StartCoroutine_Auto(RPC_petEffect(gameObject.transform.position, myTransform.forward, 642));
                                                UnityRuntimeServices.Update(enumerator, gameObject);
                                                if (PhotonClient.IsInitialized())
                                                {
                                                    ActionEvent("RPC_petEffect", gameObject.transform.position, myTransform.forward, 642);
                                                    UnityRuntimeServices.Update(enumerator, gameObject);
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case "p_mab":
                                if (petTimer >= 21 - int_0)
                                {
                                    petTimer = 0f;
                                    layerMask = 130816 - (1 << this.gameObject.layer);
                                    targets = Damage.FindAreaTarget(myTransform.position, 24f, 3f * mChar.rangeMod, layerMask);
                                    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                    while (enumerator.MoveNext())
                                    {
                                        object item = enumerator.Current;
                                        if (!(item is GameObject))
                                        {
                                            item = RuntimeServices.Coerce(item, typeof(GameObject));
                                        }
                                        GameObject gameObject = (GameObject)item;
                                        // p_mab hits a single character for 24 + 4 * int_0 damage.
                                        // It passes 5 as the third argument and a 0.3-unit upward
                                        // vector in place of Vector3.zero.
                                        if (gameObject && hitCount < 1)
                                        {
                                            targetChar = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));

                                            UnityRuntimeServices.Update(enumerator, gameObject);
                                            if (targetChar)
                                            {
                                                targetChar.RPC_AddDamage(642, 24 + 4 * int_0, 5, 0, 0.3f * Vector3.up, mChar.ActorNr);
                                                hitCount++;
                                                StartCoroutine_Auto(RPC_petEffect(gameObject.transform.position, myTransform.forward, 643));
                                                UnityRuntimeServices.Update(enumerator, gameObject);
                                                if (PhotonClient.IsInitialized())
                                                {
                                                    ActionEvent("RPC_petEffect", gameObject.transform.position, myTransform.forward, 643);
                                                    UnityRuntimeServices.Update(enumerator, gameObject);
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case "p_mrb":
                                if (petTimer >= 60f)
                                {
                                    petTimer = 0f;
                                    layerMask = 130816 - (1 << this.gameObject.layer);
                                    // p_mrb passes a fixed 4 where most cases pass 3 *
                                    // mChar.rangeMod, so range modifiers don't change this search.
                                    targets = Damage.FindAreaTarget(myTransform.position, 18f, 4f, layerMask);
                                    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                    while (enumerator.MoveNext())
                                    {
                                        object item = enumerator.Current;
                                        if (!(item is GameObject))
                                        {
                                            item = RuntimeServices.Coerce(item, typeof(GameObject));
                                        }
                                        GameObject gameObject = (GameObject)item;
                                        // There is no damage and no CharacterControl check. Once
                                        // per 60 seconds, the first non-null object found,
                                        // character or not, gets the effect at its position.
                                        if (gameObject && hitCount < 1)
                                        {
                                            hitCount++;
                                            targetPos = gameObject.transform.position;
                                            UnityRuntimeServices.Update(enumerator, gameObject);
                                            StartCoroutine_Auto(RPC_petEffect(targetPos, myTransform.forward, 644));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                ActionEvent("RPC_petEffect", targetPos, myTransform.forward, 644);
                                            }
                                        }
                                    }
                                }
                                break;
                            case "p_mmb":
                                if (petTimer >= 21 - int_0)
                                {
                                    petTimer = 0f;
                                    layerMask = 130816 - (1 << this.gameObject.layer);
                                    targets = Damage.FindAreaTarget(myTransform.position, 6f, 3f * mChar.rangeMod, layerMask);
                                    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                    while (enumerator.MoveNext())
                                    {
                                        object item = enumerator.Current;
                                        if (!(item is GameObject))
                                        {
                                            item = RuntimeServices.Coerce(item, typeof(GameObject));
                                        }
                                        GameObject gameObject = (GameObject)item;
                                        // Every found object with a CharacterControl takes int_0 +
                                        // 4 damage, with the same value as the third argument (6
                                        // at int_0 = 2). There is no hit cap.
                                        if (gameObject)
                                        {
                                            targetChar = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));

                                            UnityRuntimeServices.Update(enumerator, gameObject);
                                            if (targetChar)
                                            {
                                                targetChar.RPC_AddDamage(645, int_0 + 4, int_0 + 4, 0, 0.3f * Vector3.up, mChar.ActorNr);
                                            }
                                        }
                                    }
                                    // Damage is dealt even without a spawned pet. Only the effect,
                                    // which is placed at the pet, needs mChar.mPet.
                                    if (mChar.mPet)
                                    {
                                        StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, myTransform.forward, 645));
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_petEffect", mChar.mPet.transform.position, myTransform.forward, 645);
                                        }
                                    }
                                }
                                break;
                            case "p_mgb":
                                if (petTimer >= 21 - int_0)
                                {
                                    petTimer = 0f;
                                    layerMask = 130816 - (1 << this.gameObject.layer);
                                    targets = Damage.FindAreaTarget(myTransform.position, 18f, 4f, layerMask);
                                    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                                    while (enumerator.MoveNext())
                                    {
                                        object item = enumerator.Current;
                                        if (!(item is GameObject))
                                        {
                                            item = RuntimeServices.Coerce(item, typeof(GameObject));
                                        }
                                        GameObject gameObject = (GameObject)item;
                                        // hitCount counts any non-null object, with or without a
                                        // CharacterControl, and is raised before the damage call,
                                        // so damage climbs per object. At int_0 = 1 the four hits
                                        // deal 20, 24, 28 and 32. The effect plays at each counted
                                        // object, even one without a CharacterControl.
                                        if (gameObject && hitCount < 4)
                                        {
                                            hitCount++;
                                            targetChar = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));

                                            UnityRuntimeServices.Update(enumerator, gameObject);
                                            if (targetChar)
                                            {
                                                targetChar.RPC_AddDamage(646, 12 + 4 * int_0 + 4 * hitCount, 2, 0, Vector3.zero, mChar.ActorNr);
                                            }
                                            targetPos = gameObject.transform.position;
                                            UnityRuntimeServices.Update(enumerator, gameObject);
                                            StartCoroutine_Auto(RPC_petEffect(targetPos, myTransform.forward, 646));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                ActionEvent("RPC_petEffect", targetPos, myTransform.forward, 646);
                                            }
                                        }
                                    }
                                }
                                break;
                            case "p_mnb":
                                // p_mnb triggers every 60 - int_0 seconds. It takes the single
                                // closest non-dead target from the search, using the mask without
                                // this object's own layer bit, and plays the effect there without
                                // dealing damage.
                                if (petTimer >= 60 - int_0)
                                {
                                    petTimer = 0f;
                                    layerMask = 130816 - (1 << this.gameObject.layer);
                                    closestTarget = Damage.FindClosestNonDeadTarget(myTransform.position, 9f, layerMask);
                                    if (closestTarget)
                                    {
                                        targetChar = (CharacterControl)(object)closestTarget.GetComponent(typeof(CharacterControl));

                                        // The effect plays only when the closest object has a
                                        // CharacterControl. Otherwise the interval passes with
                                        // nothing shown.
                                        if (targetChar)
                                        {
                                            StartCoroutine_Auto(RPC_petEffect(closestTarget.transform.position, myTransform.forward, 647));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                ActionEvent("RPC_petEffect", closestTarget.transform.position, myTransform.forward, 647);
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the enumerator of a new DoEffectRoutine built on doEffect(mPos, tID). PetUpdate
    /// drives it through StartCoroutine_Auto and gives ActionEvent this method's name.
    /// </summary>
    public virtual IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new DoEffectRoutine(mPos, tID, this).GetEnumerator();
    }

    /// <summary>
    /// Does nothing unless mChar.isMine. The owner runs RPC_activateIcon1 at once from its own
    /// position and facing, then hands the same name and values to ActionEvent when PhotonClient is
    /// initialized.
    /// </summary>
    public virtual void activateIcon(int nID)
    {
        if (mChar.isMine)
        {
            StartCoroutine_Auto(RPC_activateIcon1(this.transform.position, this.transform.forward, nID));
            if (PhotonClient.IsInitialized())
            {
                ActionEvent("RPC_activateIcon1", this.transform.position, this.transform.forward, nID);
            }
        }
    }

    /// <summary>
    /// Wraps abilityC(mPos, tDir, tID) in an AbilityCRoutine and returns its enumerator, passing
    /// all three arguments through.
    /// </summary>
    public virtual IEnumerator RPC_activateIcon1(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new AbilityCRoutine(mPos, tDir, tID, this).GetEnumerator();
    }

    /// <summary>
    /// Resets the action state on whichever copy runs it, owned or not. actionState becomes
    /// standby, actionTime the current time, myCommand none, and nPosition the current position.
    /// </summary>
    public virtual void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "standby";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.nPosition = this.transform.position;
        // Only the owner's main camera is told, receiving tID through SendMessage.
        if (mChar.isMine)
        {
            ((Component)Camera.main).SendMessage("ActivateIcon", (object)tID);
        }
        // The voice plays when the pvoice preference is non-zero (1 when unset) and either this is
        // the owner's character, or the game type is above 4 and Game.mTeam equals mOriginalLayer
        // - 7. For example, an original layer of 9 matches team 2.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
        {
            // The clip is loaded from Resources on first need and cached in activate2Voice. If
            // loading fails the field stays empty, so each later call loads again and logs the
            // error again.
            if (!activate2Voice)
            {
                activate2Voice = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/activate2", typeof(AudioClip));
            }
            if (activate2Voice)
            {
                // The owner hears the clip at full volume, everyone else at 0.75.
                this.audio.PlayOneShot(activate2Voice, (!mChar.isMine) ? 0.75f : 1f);
            }
            else
            {
                Debug.LogError((object)"Cannot find activate2 voice");
            }
        }
    }

    /// <summary>
    /// RPC_ko, RPC_dead and RPC_revive each pass nArray straight to executeSPattack, dead or revive
    /// through a Routine wrapper and return its enumerator.
    /// </summary>
    public virtual IEnumerator RPC_ko(UnityScript.Lang.Array nArray)
    {
        return new ExecuteSPattackRoutine(nArray, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_dead(UnityScript.Lang.Array nArray)
    {
        return new DeadRoutine(nArray, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_revive(UnityScript.Lang.Array nArray)
    {
        return new ReviveRoutine(nArray, this).GetEnumerator();
    }

    /// <summary>
    /// Sums a percent chance from three equipment slots. Each slot adds at most one bonus: weapon 5
    /// or 7, armor 4 or 6, accessory 3 or 5. The raw total is therefore 0 to 18.
    /// </summary>
    public virtual int getCritPlus(int nDmg)
    {
        int nChance = 0;
        switch (mChar.weapon)
        {
            case "w_bsn43":
            case "w_bsn44":
                nChance += 5;
                break;
            case "w_bsn58":
                nChance += 7;
                break;
        }
        switch (mChar.armor)
        {
            case "a_all43":
            case "a_all44":
                nChance += 4;
                break;
            case "a_all58":
                nChance += 6;
                break;
        }
        switch (mChar.accessory)
        {
            case "c_all43":
            case "c_all44":
                nChance += 3;
                break;
            case "c_all58":
                nChance += 5;
                break;
        }
        // mChar.lckAdjust turns the raw chance into the threshold. A Random.Range(0, 100) result
        // below it gives a critical hit of 1.8 times the damage, floored, so nDmg 55 becomes 99.
        // With w_bsn58 and a_all43 the raw chance is 11 before the adjustment.
        return (UnityEngine.Random.Range(0, 100) >= mChar.lckAdjust(nChance)) ? nDmg : Mathf.FloorToInt(1.8f * (float)nDmg);
    }

    /// <summary>
    /// Returns the enumerator of a NormalAttackRoutine over normalAttack(hitObject).
    /// </summary>
    public virtual IEnumerator onNormalAttackHit(GameObject hitObject)
    {
        return new NormalAttackRoutine(hitObject, this).GetEnumerator();
    }

    public virtual void Main()
    {
    }

    [System.Serializable]
    internal sealed partial class EffectGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal Bison self_;

        /// <summary>
        /// Stores the position, direction and owner that each enumerator it hands out starts from.
        /// </summary>
        public EffectGenerator(Vector3 mPos, Vector3 tDir, Bison self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        /// <summary>
        /// Each call builds a fresh EffectEnumerator from the stored values, so two enumerations
        /// share no state.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new EffectEnumerator(mPos, tDir, self_);
        }

        [System.Serializable]
        internal sealed partial class EffectEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal UnityScript.Lang.Array areaTargets;
            internal GameObject areaTarget;
            internal CharacterControl hitChar;
            internal IEnumerator areaEnumerator;
            internal int hitCount;
            internal int damage;
            internal int layerMask;
            internal int index;
            internal int statusTime;
            internal int statusValue;
            internal UnityScript.Lang.Array chainTargets;
            internal Vector3 hitPosition;
            internal int chainCount;
            internal GameObject chainTarget;
            internal int chainIndex;
            internal IEnumerator chainEnumerator;
            internal int nearCount;
            internal UnityScript.Lang.Array nearTargets;
            internal GameObject nearTarget;
            internal bool isHit;
            internal GameObject effectObject;
            internal IEnumerator nearEnumerator;
            internal CharacterControl nearChar;
            internal IEnumerator effectEnumerator;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal Bison self_;

            public EffectEnumerator(Vector3 mPos, Vector3 tDir, Bison self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            // No piece holds this coroutine's body and nothing in the game starts it, so it ends
            // at once.
            public override bool MoveNext()
            {
                YieldDefault(1);
                return false;
            }
        }
    }
    // The coroutine classes named above, each running the method that holds its body.
    internal sealed class DoEffectRoutine : Routine { public DoEffectRoutine(Vector3 mPos, int tID, Bison self_) : base(self_.doEffect(mPos, tID)) {} }
    internal sealed class AbilityCRoutine : Routine { public AbilityCRoutine(Vector3 mPos, Vector3 tDir, int tID, Bison self_) : base(self_.abilityC(mPos, tDir, tID)) {} }
    internal sealed class ExecuteSPattackRoutine : Routine { public ExecuteSPattackRoutine(UnityScript.Lang.Array nArray, Bison self_) : base(self_.executeSPattack(nArray)) {} }
    internal sealed class DeadRoutine : Routine { public DeadRoutine(UnityScript.Lang.Array nArray, Bison self_) : base(self_.dead(nArray)) {} }
    internal sealed class ReviveRoutine : Routine { public ReviveRoutine(UnityScript.Lang.Array nArray, Bison self_) : base(self_.revive(nArray)) {} }
    internal sealed class NormalAttackRoutine : Routine { public NormalAttackRoutine(GameObject hitObject, Bison self_) : base(self_.normalAttack(hitObject)) {} }
}

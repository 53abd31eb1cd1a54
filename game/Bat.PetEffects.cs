/*
 * Runs the Bat hero's pet effects and supplies the coroutine entry points for pet visuals, icon
 * activation, KO, death, revive and weapon hits. PetUpdate advances petTimer by
 * Time.fixedDeltaTime on each call, so it expects one call per fixed step. When a pet's interval
 * is reached, it resets the timer and applies statuses, damage or chat lines. Visual effects start
 * locally through RPC_petEffect and are sent by name through ActionEvent only when PhotonClient is
 * initialized. Each RPC_ method wraps a Routine subclass declared at the end, whose constructor
 * passes the matching Bat method's enumerator to its base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[UnityEngine.RequireComponent(typeof(CharacterController))]
[UnityEngine.RequireComponent(typeof(CharacterControl))]
public partial class Bat : MonoBehaviour {
    
    /// <summary>
    /// Picks the pet's behaviour from mChar.pet and fires it once its cooldown has elapsed. Every
    /// firing branch sets petTimer back to zero, and all branches return or end after handling
    /// their pet. Cached state (cachedPet, petLevel, petTimer) persists between calls, and a pet
    /// change always costs one call that does nothing but re-cache.
    /// </summary>
    public void PetUpdate() {
        // This check runs before every guard below, so p_ssb pets regain valor1 whenever it is
        // missing, even when the hero is dead, the game type is low, or the state is not Normal.
        if (Stringf.getString(mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus("valor1") == null) {
            mChar.RPC_AddStatus("valor1", 1, 840, 0, mChar.ActorNr);
        }
        // Everything after the valor check needs a game type above 4, the Normal state, a living
        // hero and a pet other than "none".
        if (Game.mGameType <= 4) return;
        if (Game.mGameState != eGameState.Normal) return;
        if (mChar.hp <= 0 || mChar.pet == "none") return;
        // A new pet string is cached and its level is parsed from it with Stringf.getInteger. The
        // timer restarts at zero, and the call returns, so the first cooldown counts from the
        // following call.
        if (cachedPet != mChar.pet) {
            cachedPet = mChar.pet;
            petLevel = Stringf.getInteger(cachedPet);
            petTimer = 0f;
            return;
        }
        // Time only accumulates while the guards above pass. Pauses, death or other game states
        // therefore freeze the cooldown instead of letting it run on.
        petTimer += Time.fixedDeltaTime;
        // num holds the layer mask handed to target searches. num2 counts targets hit in this
        // cycle and is checked against each multi-target pet's cap.
        int num = 0;
        int num2 = 0;
        UnityScript.Lang.Array array = null;
        Vector3 position;
        position = default(Vector3);
        GameObject gameObject = null;
        CharacterControl component = null;
        string text = cachedPet;
        // p_all1 and p_all2 are matched on the whole string. Every other pet is matched below on
        // its first five characters, so any level suffix is ignored when choosing the branch.
        if (text == "p_all1") {
            if (petTimer >= 60f) {
                petTimer = 0f;
                Game.mGameMana++;
                Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
            }
            return;
        }
        // p_all2 does nothing here. Its timer is never reset, so it simply keeps growing.
        if (text == "p_all2") return;
        string text2 = Stringf.getString(cachedPet, 0, 5);
        // The chat-only pets post a system line at their own interval (240, 210, 300, 360, 300 and
        // 360 s) and have no gameplay effect.
        if (text2 == "p_lcr") {
            if (petTimer >= 240f) {
                petTimer = 0f;
                Chat.SubmitChat("none", "Little Carron is happy", eChatType.system, eChatMode.system);
            }
            return;
        }
        if (text2 == "p_lmp") {
            if (petTimer >= 210f) {
                petTimer = 0f;
                Chat.SubmitChat("none", "Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
            }
            return;
        }
        if (text2 == "p_lpp") {
            if (petTimer >= 300f) {
                petTimer = 0f;
                Chat.SubmitChat("none", "Little Peppon starts to complain", eChatType.system, eChatMode.system);
            }
            return;
        }
        if (text2 == "p_lct") {
            if (petTimer >= 360f) {
                petTimer = 0f;
                Chat.SubmitChat("none", "Little Cacton is rolling around", eChatType.system, eChatMode.system);
            }
            return;
        }
        if (text2 == "p_lcc") {
            if (petTimer >= 300f) {
                petTimer = 0f;
                Chat.SubmitChat("none", "Little Cocon is smiling", eChatType.system, eChatMode.system);
            }
            return;
        }
        if (text2 == "p_lpk") {
            if (petTimer >= 360f) {
                petTimer = 0f;
                Chat.SubmitChat("none", "Little Pumpkon is hungry", eChatType.system, eChatMode.system);
            }
            return;
        }
        if (text2 == "p_lcs" || text2 == "p_lms" || text2 == "p_lps") {
            // Higher pet levels fire more often and with better odds. At petLevel = 3 the roll comes
            // every 26 s with a 10% chance (4 + 2*3) of adding float.
            if (petTimer >= 32 - 2 * petLevel) {
                // The timer resets whether or not the roll succeeds, so a failed roll waits a full
                // interval before the next try.
                petTimer = 0f;
                if (UnityEngine.Random.Range(0, 100) < 4 + 2 * petLevel) {
                    mChar.RPC_AddStatus("float", 4, 3, 0, mChar.ActorNr);
                }
            }
            return;
        }
        if (text2 == "p_lmc") {
            // A missing pet object returns without resetting the timer. The attack therefore fires
            // on the first call after the pet object exists again.
            if (petTimer < 6f || (bool)mChar.mPet == false) return;
            petTimer = 0f;
            num = 130816;
            // The radius grows with level: 0.5 + 0.5*petLevel gives 2.0 at petLevel = 3. The search
            // starts at the pet, not the hero.
            array = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * petLevel, 3f * mChar.rangeMod, 130816);
            // Entries are coerced to GameObject and walked in the order FindAreaTarget returns
            // them. The hero's own object is skipped, and num2 < 1 lets only the first unit with a
            // CharacterControl be hit. Later entries are still iterated but ignored.
            System.Collections.IEnumerator enumerator = array.GetEnumerator();
            while (enumerator.MoveNext()) {
                object current = enumerator.Current;
                GameObject gameObject2;
                if (!(current is GameObject)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                gameObject2 = ((GameObject)current);
                if ((bool)gameObject2 && gameObject2 != this.gameObject && num2 < 1) {
                    component = ((CharacterControl)(object)gameObject2.GetComponent(typeof(CharacterControl)));
                    UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject2);
                    if ((bool)component) {
                        num2++;
                        // At petLevel = 3 the hit deals 31 + 4*3 = 43. The id 311 is used for both
                        // the damage and the visual.
                        component.RPC_AddDamage(311, 31 + 4 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                        // The visual plays locally first and is broadcast only when the network
                        // client is initialized, so offline play still shows it.
                        StartCoroutine(RPC_petEffect(gameObject2.transform.position, myTransform.forward, 311));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject2);
                        if (PhotonClient.IsInitialized()) {
                            ActionEvent("RPC_petEffect", gameObject2.transform.position, myTransform.forward, 311);
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject2);
                        }
                    }
                }
            }
            return;
        }
        if (text2 == "p_lmn") {
            // The pet must exist, as with p_lmc, and the search is centred on the pet with the
            // same level-scaled radius.
            if (petTimer < 3f || (bool)mChar.mPet == false) return;
            petTimer = 0f;
            num = 130816;
            array = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * petLevel, 3f * mChar.rangeMod, 130816);
            System.Collections.IEnumerator enumerator2 = array.GetEnumerator();
            while (enumerator2.MoveNext()) {
                object current2 = enumerator2.Current;
                GameObject gameObject2;
                if (!(current2 is GameObject)) current2 = Boo.Lang.Runtime.RuntimeServices.Coerce(current2, typeof(GameObject));
                gameObject2 = ((GameObject)current2);
                if ((bool)gameObject2 && gameObject2 != this.gameObject && num2 < 1) {
                    component = ((CharacterControl)(object)gameObject2.GetComponent(typeof(CharacterControl)));
                    UnityScript.Lang.UnityRuntimeServices.Update(enumerator2, gameObject2);
                    if ((bool)component) {
                        num2++;
                        // Same single-target pattern as p_lmc, with a shorter 3 s interval and
                        // lower base damage: 11 + 4*petLevel gives 23 at petLevel = 3.
                        component.RPC_AddDamage(312, 11 + 4 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                        StartCoroutine(RPC_petEffect(gameObject2.transform.position, myTransform.forward, 312));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator2, gameObject2);
                        if (PhotonClient.IsInitialized()) {
                            ActionEvent("RPC_petEffect", gameObject2.transform.position, myTransform.forward, 312);
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator2, gameObject2);
                        }
                    }
                }
            }
            return;
        }
        if (text2 == "p_lmo") {
            // This pet runs on a 9 s interval and also needs the pet object.
            if (petTimer < 9f || (bool)mChar.mPet == false) return;
            petTimer = 0f;
            num = 130816;
            array = Damage.FindAreaTarget(mChar.mPet.transform.position, 3 + petLevel, 3f * mChar.rangeMod, 130816);
            System.Collections.IEnumerator enumerator3 = array.GetEnumerator();
            while (enumerator3.MoveNext()) {
                object current3 = enumerator3.Current;
                GameObject gameObject2;
                if (!(current3 is GameObject)) current3 = Boo.Lang.Runtime.RuntimeServices.Coerce(current3, typeof(GameObject));
                gameObject2 = ((GameObject)current3);
                // Only the first unit other than the hero that has a CharacterControl is hit. At
                // petLevel = 2 it takes 6 + 3*2 = 12 effect damage.
                if ((bool)gameObject2 && gameObject2 != this.gameObject && num2 < 1) {
                    component = ((CharacterControl)(object)gameObject2.GetComponent(typeof(CharacterControl)));
                    UnityScript.Lang.UnityRuntimeServices.Update(enumerator3, gameObject2);
                    if ((bool)component) {
                        num2++;
                        // This pet deals effect damage instead of regular damage. The radius is 3
                        // + petLevel, so petLevel = 2 gives 5.
                        component.RPC_AddEffectDamage(313, 6 + 3 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                        StartCoroutine(RPC_petEffect(gameObject2.transform.position, myTransform.forward, 313));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator3, gameObject2);
                        if (PhotonClient.IsInitialized()) {
                            ActionEvent("RPC_petEffect", gameObject2.transform.position, myTransform.forward, 313);
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator3, gameObject2);
                        }
                    }
                }
            }
            return;
        }
        if (text2 == "p_srp") {
            if (petTimer >= 240f) {
                petTimer = 0f;
                Chat.SubmitChat("none", "Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
            }
            return;
        }
        // The five p_sk* prefixes skip this chain and go to the kite branch at the end. Any other
        // prefix that matches nothing below does nothing, and its timer keeps growing.
        if (!(text2 == "p_skr")
            && !(text2 == "p_skg")
            && !(text2 == "p_sky")
            && !(text2 == "p_skb")
            && !(text2 == "p_skk")) {
            if (text2 == "p_skm") {
                // Every 15 s there is a 30% roll (0–29 of 0–99) to add wash. The timer resets even
                // when the roll fails.
                if (petTimer < 15f) return;
                petTimer = 0f;
                if (UnityEngine.Random.Range(0, 100) < 30) {
                    mChar.RPC_AddStatus("wash", 4, 3, 0, mChar.ActorNr);
                }
            } else if (text2 == "p_sfb") {
                // Every 60 s bless is applied and the chat line is posted, with no pet object
                // needed.
                if (petTimer < 60f) return;
                petTimer = 0f;
                // The bless duration grows by one per level, 11 + petLevel. The chat line is sent
                // every time, on each 60 s cycle.
                mChar.RPC_AddStatus("bless", 1, 11 + petLevel, 0, mChar.ActorNr);
                Chat.SubmitChat("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
            } else if (text2 == "p_sim") {
                // The pet object is required, and this pet fires at most every 45 s.
                if (petTimer < 45f || (bool)mChar.mPet == false) return;
                petTimer = 0f;
                // The mask is the shared search mask minus the bit for the hero's own layer. Here
                // and in the later area pets the hero's object is not compared by reference; only
                // this mask differs.
                num = 130816 - (1 << this.gameObject.layer);
                array = Damage.FindAreaTarget(mChar.mPet.transform.position, 5f, 3f * mChar.rangeMod, num);
                GameObject gameObject5;
                System.Collections.IEnumerator enumerator4 = array.GetEnumerator();
                while (enumerator4.MoveNext()) {
                    object current4 = enumerator4.Current;
                    if (!(current4 is GameObject)) current4 = Boo.Lang.Runtime.RuntimeServices.Coerce(current4, typeof(GameObject));
                    gameObject5 = ((GameObject)current4);
                    if ((bool)gameObject5) {
                        component = ((CharacterControl)(object)gameObject5.GetComponent(typeof(CharacterControl)));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator4, gameObject5);
                        // Every unit found in the 5-unit radius is frozen, with no target cap. The
                        // duration is petLevel + 1.
                        if ((bool)component) component.RPC_AddStatus("ice", 2, petLevel + 1, 0, mChar.ActorNr);
                    }
                }
                // The visual plays once at the pet's position, even when the search found no
                // units.
                StartCoroutine(RPC_petEffect(mChar.mPet.transform.position, myTransform.forward, 411));
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_petEffect", mChar.mPet.transform.position, myTransform.forward, 411);
            } else if (text2 == "p_sam") {
                // The shield is applied every 120 s with no pet object or hp condition.
                if (petTimer < 120f) return;
                petTimer = 0f;
                // The shield amount is 15*petLevel + 15. At petLevel = 2 that is a 45 hp shield lasting
                // 13. The chat text repeats the same formula and must stay in step with it.
                mChar.RPC_AddStatus("bubbleShield", 2, 11 + petLevel, 15 * petLevel + 15, mChar.ActorNr);
                Chat.SubmitChat("none", "Small Ammonite shields you with bubble (" + (15 * petLevel + 15) + "hp)", eChatType.system, eChatMode.system);
            } else if (text2 == "p_spg") {
                // Fires only when hp is below a level-scaled fraction of max hp and at least 60 s
                // have passed. At petLevel = 4 and mhp 1000 the threshold is 150 hp. The timer keeps
                // running while hp stays high, so the shield fires at once on the next low-hp
                // tick.
                if (mChar.hp < (0.01f * petLevel + 0.11f) * mChar.mhp && petTimer >= 60f) {
                    petTimer = 0f;
                    // The chat amount, 30 + 10*petLevel, must match the shield value passed here.
                    mChar.RPC_AddStatus("iceShield", 2, 11 + petLevel, 30 + 10 * petLevel, mChar.ActorNr);
                    Chat.SubmitChat("none", "IcePenguin shields you with ice (" + (30 + 10 * petLevel) + "hp)", eChatType.system, eChatMode.system);
                }
            } else if (text2 == "p_msb") {
                // The cooldown drops by one second per level: 21 - petLevel gives 18 s at petLevel = 3.
                // This is the same rule as p_mcb, p_mab, p_mmb and p_mgb.
                if (petTimer < 21 - petLevel) return;
                petTimer = 0f;
                num = 130816 - (1 << this.gameObject.layer);
                // The search is centred on the hero, not the pet, with radius 12. Up to three
                // units take 12 + 2*petLevel effect damage, so petLevel = 3 gives 18 each.
                array = Damage.FindAreaTarget(myTransform.position, 12f, 3f * mChar.rangeMod, num);
                GameObject gameObject6;
                System.Collections.IEnumerator enumerator5 = array.GetEnumerator();
                while (enumerator5.MoveNext()) {
                    object current5 = enumerator5.Current;
                    if (!(current5 is GameObject)) current5 = Boo.Lang.Runtime.RuntimeServices.Coerce(current5, typeof(GameObject));
                    gameObject6 = ((GameObject)current5);
                    // num2 rises only after a CharacterControl is found. Objects without one do
                    // not use up any of the three slots.
                    if ((bool)gameObject6 && num2 < 3) {
                        component = ((CharacterControl)(object)gameObject6.GetComponent(typeof(CharacterControl)));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator5, gameObject6);
                        if ((bool)component) {
                            component.RPC_AddEffectDamage(641, 12 + 2 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                            num2++;
                            StartCoroutine(RPC_petEffect(gameObject6.transform.position, myTransform.forward, 641));
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator5, gameObject6);
                            if (PhotonClient.IsInitialized()) {
                                ActionEvent("RPC_petEffect", gameObject6.transform.position, myTransform.forward, 641);
                                UnityScript.Lang.UnityRuntimeServices.Update(enumerator5, gameObject6);
                            }
                        }
                    }
                }
            } else if (text2 == "p_mcb") {
                if (petTimer < 21 - petLevel) return;
                petTimer = 0f;
                num = 130816 - (1 << this.gameObject.layer);
                array = Damage.FindAreaTarget(myTransform.position, 8f, 3f * mChar.rangeMod, num);
                GameObject gameObject7;
                System.Collections.IEnumerator enumerator6 = array.GetEnumerator();
                while (enumerator6.MoveNext()) {
                    object current6 = enumerator6.Current;
                    if (!(current6 is GameObject)) current6 = Boo.Lang.Runtime.RuntimeServices.Coerce(current6, typeof(GameObject));
                    gameObject7 = ((GameObject)current6);
                    // The cap is two targets. As above, only units with a CharacterControl count
                    // toward it.
                    if ((bool)gameObject7 && num2 < 2) {
                        component = ((CharacterControl)(object)gameObject7.GetComponent(typeof(CharacterControl)));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator6, gameObject7);
                        if ((bool)component) {
                            // Up to two targets within 8 units are hit for 20 + 4*petLevel.
                            component.RPC_AddDamage(642, 20 + 4 * petLevel, 2, 0, Vector3.zero, mChar.ActorNr);
                            num2++;
                            StartCoroutine(RPC_petEffect(gameObject7.transform.position, myTransform.forward, 642));
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator6, gameObject7);
                            if (PhotonClient.IsInitialized()) {
                                ActionEvent("RPC_petEffect", gameObject7.transform.position, myTransform.forward, 642);
                                UnityScript.Lang.UnityRuntimeServices.Update(enumerator6, gameObject7);
                            }
                        }
                    }
                }
            } else if (text2 == "p_mab") {
                // The 24-unit radius makes this the widest single-target search. At petLevel = 3
                // the hit is 24 + 4*3 = 36, with an upward 0.3 vector passed in.
                if (petTimer < 21 - petLevel) return;
                petTimer = 0f;
                num = 130816 - (1 << this.gameObject.layer);
                array = Damage.FindAreaTarget(myTransform.position, 24f, 3f * mChar.rangeMod, num);
                GameObject gameObject8;
                System.Collections.IEnumerator enumerator7 = array.GetEnumerator();
                while (enumerator7.MoveNext()) {
                    object current7 = enumerator7.Current;
                    if (!(current7 is GameObject)) current7 = Boo.Lang.Runtime.RuntimeServices.Coerce(current7, typeof(GameObject));
                    gameObject8 = ((GameObject)current7);
                    if ((bool)gameObject8 && num2 < 1) {
                        component = ((CharacterControl)(object)gameObject8.GetComponent(typeof(CharacterControl)));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator7, gameObject8);
                        if ((bool)component) {
                            component.RPC_AddDamage(642, 24 + 4 * petLevel, 5, 0, 0.3f * Vector3.up, mChar.ActorNr);
                            num2++;
                            StartCoroutine(RPC_petEffect(gameObject8.transform.position, myTransform.forward, 643));
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator7, gameObject8);
                            if (PhotonClient.IsInitialized()) {
                                ActionEvent("RPC_petEffect", gameObject8.transform.position, myTransform.forward, 643);
                                UnityScript.Lang.UnityRuntimeServices.Update(enumerator7, gameObject8);
                            }
                        }
                    }
                }
            } else if (text2 == "p_mrb") {
                // This pet has a fixed 60 s cooldown and a fixed 4f instead of the rangeMod-scaled
                // value. Only the visual is played here, at the first object the search returns.
                if (petTimer < 60f) return;
                petTimer = 0f;
                num = 130816 - (1 << this.gameObject.layer);
                array = Damage.FindAreaTarget(myTransform.position, 18f, 4f, num);
                GameObject gameObject9;
                System.Collections.IEnumerator enumerator8 = array.GetEnumerator();
                while (enumerator8.MoveNext()) {
                    object current8 = enumerator8.Current;
                    if (!(current8 is GameObject)) current8 = Boo.Lang.Runtime.RuntimeServices.Coerce(current8, typeof(GameObject));
                    gameObject9 = ((GameObject)current8);
                    if ((bool)gameObject9 && num2 < 1) {
                        // num2 is raised before any component lookup, so the first non-null object
                        // always takes the single slot.
                        num2++;
                        position = gameObject9.transform.position;
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator8, gameObject9);
                        StartCoroutine(RPC_petEffect(position, myTransform.forward, 644));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_petEffect", position, myTransform.forward, 644);
                    }
                }
            } else if (text2 == "p_mmb") {
                if (petTimer < 21 - petLevel) return;
                petTimer = 0f;
                num = 130816 - (1 << this.gameObject.layer);
                // The search is centred on the hero with radius 6.
                array = Damage.FindAreaTarget(myTransform.position, 6f, 3f * mChar.rangeMod, num);
                GameObject gameObject10;
                System.Collections.IEnumerator enumerator9 = array.GetEnumerator();
                while (enumerator9.MoveNext()) {
                    object current9 = enumerator9.Current;
                    if (!(current9 is GameObject)) current9 = Boo.Lang.Runtime.RuntimeServices.Coerce(current9, typeof(GameObject));
                    gameObject10 = ((GameObject)current9);
                    if ((bool)gameObject10) {
                        component = ((CharacterControl)(object)gameObject10.GetComponent(typeof(CharacterControl)));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator9, gameObject10);
                        // Every target within 6 units is hit, with no cap. Both numeric arguments
                        // are petLevel + 4.
                        if ((bool)component) component.RPC_AddDamage(645, petLevel + 4, petLevel + 4, 0, 0.3f * Vector3.up, mChar.ActorNr);
                    }
                }
                // The damage above applies even without a pet object. Only the visual at the pet's
                // position needs one.
                if ((bool)mChar.mPet) {
                    StartCoroutine(RPC_petEffect(mChar.mPet.transform.position, myTransform.forward, 645));
                    if (PhotonClient.IsInitialized()) ActionEvent("RPC_petEffect", mChar.mPet.transform.position, myTransform.forward, 645);
                }
            } else if (text2 == "p_mgb") {
                if (petTimer < 21 - petLevel) return;
                petTimer = 0f;
                num = 130816 - (1 << this.gameObject.layer);
                // The radius is 18 with the fixed 4f, and at most four objects are taken.
                array = Damage.FindAreaTarget(myTransform.position, 18f, 4f, num);
                GameObject gameObject11;
                System.Collections.IEnumerator enumerator10 = array.GetEnumerator();
                while (enumerator10.MoveNext()) {
                    object current10 = enumerator10.Current;
                    if (!(current10 is GameObject)) current10 = Boo.Lang.Runtime.RuntimeServices.Coerce(current10, typeof(GameObject));
                    gameObject11 = ((GameObject)current10);
                    // num2 is raised before the damage is computed, so each later target takes 4
                    // more. At petLevel = 1 the four hits deal 20, 24, 28 and 32.
                    if ((bool)gameObject11 && num2 < 4) {
                        // An object without a CharacterControl still takes a slot and still gets
                        // the visual at its position, though no damage is dealt to it.
                        num2++;
                        component = ((CharacterControl)(object)gameObject11.GetComponent(typeof(CharacterControl)));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator10, gameObject11);
                        if ((bool)component) component.RPC_AddDamage(646, 12 + 4 * petLevel + 4 * num2, 2, 0, Vector3.zero, mChar.ActorNr);
                        position = gameObject11.transform.position;
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator10, gameObject11);
                        StartCoroutine(RPC_petEffect(position, myTransform.forward, 646));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_petEffect", position, myTransform.forward, 646);
                    }
                }
            } else if (text2 == "p_mnb") {
                // The cooldown is 60 - petLevel, so higher levels fire slightly sooner.
                if (petTimer < 60 - petLevel) return;
                petTimer = 0f;
                num = 130816 - (1 << this.gameObject.layer);
                // Only the closest non-dead unit within 9 units is used. This branch plays visual
                // 647 at that unit and applies no damage or status here.
                gameObject = Damage.FindClosestNonDeadTarget(myTransform.position, 9f, num);
                if ((bool)gameObject) {
                    component = ((CharacterControl)gameObject.GetComponent(typeof(CharacterControl)));
                    if ((bool)component) {
                        StartCoroutine(RPC_petEffect(gameObject.transform.position, myTransform.forward, 647));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_petEffect", gameObject.transform.position, myTransform.forward, 647);
                    }
                }
            }
        } else {
            // Kite pets share the cooldown 45 - 2*petLevel, which gives 39 s at petLevel = 3.
            if (petTimer < 45 - 2 * petLevel) return;
            petTimer = 0f;
            // The timer is reset before the pet and kite checks. A missing pet or kite child
            // therefore uses up the whole cycle with no effect.
            if ((bool)mChar.mPet) {
                // The kite is found by its child path under the pet. A pet model without that path
                // yields nothing.
                Transform transform = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
                if ((bool)transform) {
                    num = 130816 - (1 << this.gameObject.layer);
                    // The search centre takes the kite's x and z at the hero's height, so the
                    // kite's altitude does not move it. Every unit found within 15 gets awareness,
                    // with no cap.
                    array = Damage.FindAreaTarget(new Vector3(transform.position.x, myTransform.position.y, transform.position.z), 15f, 3f * mChar.rangeMod, num);
                    System.Collections.IEnumerator enumerator11 = array.GetEnumerator();
                    while (enumerator11.MoveNext()) {
                        object current11 = enumerator11.Current;
                        if (!(current11 is GameObject)) current11 = Boo.Lang.Runtime.RuntimeServices.Coerce(current11, typeof(GameObject));
                        gameObject = ((GameObject)current11);
                        if ((bool)gameObject) {
                            component = ((CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl)));
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator11, gameObject);
                            if ((bool)component) component.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
                        }
                    }
                    // The visual plays at the kite's actual position, height included.
                    StartCoroutine(RPC_petEffect(transform.position, myTransform.forward, 451));
                    if (PhotonClient.IsInitialized()) ActionEvent("RPC_petEffect", transform.position, myTransform.forward, 451);
                }
            }
        }
    }
    
    /// <summary>
    /// Returns the DealActionHitRoutine enumerator for StartCoroutine. tDir is accepted to match
    /// the other RPC signatures but is not passed on; only the position and id reach dealActionHit.
    /// </summary>
    public IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID) {
        return new Bat.DealActionHitRoutine(mPos, tID, this).GetEnumerator();
    }
    
    /// <summary>
    /// Only the owning client starts the icon effect. It plays locally, then goes to other clients
    /// through ActionEvent when the network client is initialized.
    /// </summary>
    public void activateIcon(int nID) {
        if (mChar.isMine) {
            StartCoroutine(RPC_activateIcon1(myTransform.position, myTransform.forward, nID));
            if (PhotonClient.IsInitialized()) ActionEvent("RPC_activateIcon1", myTransform.position, myTransform.forward, nID);
        }
    }
    
    /// <summary>
    /// Wraps activateIconEffect in a routine so StartCoroutine and ActionEvent can run it by name.
    /// </summary>
    public IEnumerator RPC_activateIcon1(Vector3 mPos, Vector3 tDir, int tID) {
        return new Bat.ActivateIconEffectRoutine(mPos, tDir, tID, this).GetEnumerator();
    }
    
    /// <summary>
    /// Ends the activation by putting the hero back into standby. It stamps actionTime, clears the
    /// command and pins nPosition to the current position. Only the owner's camera receives the
    /// ActivateIcon message.
    /// </summary>
    public void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.actionState = "standby";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.nPosition = myTransform.position;
        if (mChar.isMine) Camera.main.SendMessage("ActivateIcon", tID);
        // The voice needs the pvoice preference to be non-zero, and a missing key counts as 1.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
            // && binds before ||, so this reads: the hero is the local player's, or the game type
            // is above 4 and the local team equals mOriginalLayer - 7.
            if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
                // The clip is loaded once from Resources and cached in activateVoice2. Other
                // players' voices play at 0.75 volume, the owner's at full.
                if (!(bool)activateVoice2) activateVoice2 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/activate2", typeof(AudioClip)) as AudioClip;
                if ((bool)activateVoice2) this.audio.PlayOneShot(activateVoice2, mChar.isMine == false ? 0.75f : 1f);
                else Debug.LogError("Cannot find activate2 voice");
            }
        }
    }
    
    /// <summary>
    /// Wraps dealKO in a routine whose enumerator is handed to StartCoroutine.
    /// </summary>
    public IEnumerator RPC_ko(UnityScript.Lang.Array nArray) {
        return new Bat.DealKORoutine(nArray, this).GetEnumerator();
    }
    
    /// <summary>
    /// Wraps execute in a routine whose enumerator is handed to StartCoroutine.
    /// </summary>
    public IEnumerator RPC_dead(UnityScript.Lang.Array nArray) {
        return new Bat.ExecuteRoutine(nArray, this).GetEnumerator();
    }
    
    /// <summary>
    /// Wraps revive in a routine whose enumerator is handed to StartCoroutine.
    /// </summary>
    public IEnumerator RPC_revive(UnityScript.Lang.Array nArray) {
        return new Bat.ReviveRoutine(nArray, this).GetEnumerator();
    }
    
    /// <summary>
    /// Sums a crit bonus from the equipped weapon (5 or 7), armor (4 or 6) and accessory (3 or 5),
    /// then rolls 0–99 against mChar.lckAdjust of that sum. A roll below the adjusted value returns
    /// floor(1.8 * nDmg); otherwise nDmg is returned unchanged. For example, w_bat58 with a_all43
    /// sums to 11. If lckAdjust(11) were 11, rolls 0–10 would turn 25 damage into 45.
    /// </summary>
    public int getCritPlus(int nDmg) {
        int num = 0;
        string text = mChar.weapon;
        if (text == "w_bat43" || text == "w_bat44") num += 5; else if (text == "w_bat58") num += 7;
        string text2 = mChar.armor;
        if (text2 == "a_all43" || text2 == "a_all44") num += 4; else if (text2 == "a_all58") num += 6;
        string text3 = mChar.accessory;
        if (text3 == "c_all43" || text3 == "c_all44") num += 3; else if (text3 == "c_all58") num += 5;
        return UnityEngine.Random.Range(0, 100) >= mChar.lckAdjust(num) ? nDmg : UnityEngine.Mathf.FloorToInt(1.8f * nDmg);
    }
    
    /// <summary>
    /// Wraps weaponDamage in a routine whose enumerator is handed to StartCoroutine.
    /// </summary>
    public IEnumerator onNormalAttackHit(GameObject hitObject) {
        return new Bat.WeaponDamageRoutine(hitObject, this).GetEnumerator();
    }
    
    /// <summary>
    /// Holds the first normal attack's arguments. GetEnumerator builds a fresh Enumerator each
    /// time, so every StartCoroutine gets its own state.
    /// </summary>
    [System.Serializable]
    internal sealed class NormalAttack1Generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int tID;
        internal Bat self;
        
        public NormalAttack1Generator(Vector3 mPos, Vector3 tDir, int tID, Bat self_) {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.self = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() {
            return new Bat.NormalAttack1Generator.Enumerator(mPos, tDir, tID, self);
        }
        
        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator {
            internal Vector3 firePos;
            internal Vector3 fireDir;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int tID;
            internal Bat self;
            
            public Enumerator(Vector3 mPos, Vector3 tDir, int tID, Bat self_) {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.self = self_;
            }
            
            public override bool MoveNext() {
                switch (_state) {
                    case 1:
                        return false;
                    case 2:
                        // If anything changed actionState during the first 0.3 s wait, the
                        // coroutine ends without firing.
                        if (self.mChar.actionState != "attack") return false;
                        // Only the owner fires, and only in game types above 3. Other clients get
                        // the shot through ActionEvent.
                        if (self.mChar.isMine && Game.mGameType > 3) {
                            // firePos is mPos raised 1.3 and pushed 1 forward in the hero's local
                            // frame. fireDir subtracts that same world offset from tDir.
                            firePos = mPos + self.myTransform.TransformDirection(new Vector3(0f, 1.3f, 1f));
                            fireDir = tDir - self.myTransform.TransformDirection(new Vector3(0f, 1.3f, 1f));
                            self.RPC_nAttack_fire1(firePos, fireDir, tID);
                            if (PhotonClient.IsInitialized()) self.ActionEvent("RPC_nAttack_fire1", firePos, fireDir, tID);
                        }
                        return Yield(3, new WaitForSeconds(0.3f));
                    case 3:
                        // The state is reset only if this attack is still running. A different
                        // command started during the wait is left alone.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "nAttack1") {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            if (!self.mChar.isMine) {
                                self.mChar.nPosition = self.myTransform.position;
                                self.mChar.oPosition = self.myTransform.position;
                                self.mChar.nDirection = self.myTransform.forward;
                            }
                        }
                        // YieldDefault(1) moves to the finished state, so the next MoveNext
                        // returns false.
                        YieldDefault(1);
                        return false;
                }
                // Setup marks the hero as attacking with a 1.5 s nAttack timeout. It snaps the
                // hero to mPos, faces along tDir, stops movement and plays nAttack1 once. The
                // voice follows the same pvoice and team rule as RPC_activateIcon2.
                self.mChar.actionState = "attack";
                self.mChar.actionTime = Time.time;
                self.mChar.myCommand = "nAttack1";
                self.mChar.addTimeOut("nAttack", 1.5f);
                self.myTransform.position = mPos;
                self.myTransform.LookAt(mPos + Math.vFlat(tDir));
                self.PlayAnimation("nAttack1", 0f);
                self.animation.wrapMode = WrapMode.Once;
                self.mChar.vMovement = Vector3.zero;
                self.mChar.moveSpeed = 0f;
                if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
                    if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7) {
                        if (!(bool)self.nAttackVoice1) self.nAttackVoice1 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nAttack1", typeof(AudioClip)) as AudioClip;
                        if ((bool)self.nAttackVoice1) self.audio.PlayOneShot(self.nAttackVoice1, self.mChar.isMine == false ? 0.75f : 1f);
                        else Debug.LogError("Cannot find nAttack1 voice");
                    }
                }
                // The first 0.3 s wait leads to state 2, where the shot is fired.
                return Yield(2, new WaitForSeconds(0.3f));
            }
        }
    }
    // The coroutine classes named above, each running the method that holds its body.
    internal sealed class DealActionHitRoutine : Routine { public DealActionHitRoutine(Vector3 mPos, int tID, Bat self_) : base(self_.dealActionHit(mPos, tID)) {} }
    internal sealed class ActivateIconEffectRoutine : Routine { public ActivateIconEffectRoutine(Vector3 mPos, Vector3 tDir, int tID, Bat self_) : base(self_.activateIconEffect(mPos, tDir, tID)) {} }
    internal sealed class DealKORoutine : Routine { public DealKORoutine(UnityScript.Lang.Array nArray, Bat self_) : base(self_.dealKO(nArray)) {} }
    internal sealed class ExecuteRoutine : Routine { public ExecuteRoutine(UnityScript.Lang.Array nArray, Bat self_) : base(self_.execute(nArray)) {} }
    internal sealed class ReviveRoutine : Routine { public ReviveRoutine(UnityScript.Lang.Array nArray, Bat self_) : base(self_.revive(nArray)) {} }
    internal sealed class WeaponDamageRoutine : Routine { public WeaponDamageRoutine(GameObject hitObject, Bat self_) : base(self_.weaponDamage(hitObject)) {} }
}

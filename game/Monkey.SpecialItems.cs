/*
 * Turns a special-item id into its in-world effect for a Monkey. UseSpecialItem is an iterator, so
 * nothing runs until something drives it, such as StartCoroutine. Once running, it picks exactly
 * one branch by itemId from a chain of else-ifs. Most branches load a prefab from Resources and
 * spawn it at pos, then may wait; after that they search an area around pos with
 * Damage.FindAreaTarget, using a layer mask built from this object's layer, and send damage, heal
 * or status RPCs to each CharacterControl found. Some ids instead hand the spawned object to its
 * own component through Init, and the flag ids keep the coroutine alive for up to 60 seconds. The
 * code reads the characterControl and myTransform members and the static Game state, so those must
 * be set before the coroutine starts.
 */
using UnityEngine;
using System.Collections;

public partial class Monkey : MonoBehaviour
{
    /// <summary>
    /// Coroutine that plays the effect for one special item at pos, facing dir, and ends at once
    /// for an itemId that no branch matches. Every client runs the visual part. Damage, healing and
    /// status changes go out as RPCs only from the client that owns characterControl (isMine), so
    /// each effect is applied once and not once per viewer. The potion branches 201–204 are the
    /// exception: see their comments.
    /// </summary>
    public virtual IEnumerator UseSpecialItem(Vector3 pos, Vector3 dir, int itemId)
    {
        // Fireworks 81 to 84 share one pattern. They spawn the visual and wait half a second.
        // Then, only on the owning client and only when Game.mGameType is above 4, they hit every
        // unit found off the caster's own layer. With mGameType 4 or lower the branch is purely
        // visual: the wait still happens, but nothing is sent.
        if (itemId == 81) {
            // Resources.Load returns null when no asset exists at the path, and the
            // UnityEngine.Object truth test below catches that. An absent asset therefore only
            // logs an error, and the gameplay part still runs after the wait, because it does not
            // depend on the prefab.
            var firework1 = ((GameObject)(Resources.Load("GameAssets/Effects/Special/firework1", typeof(GameObject))));
            if (firework1) {
                Object.Instantiate(firework1, pos, Quaternion.identity);
            }
            else {
                Debug.LogError("Cannot find mFirework_red Effect");
            }
            // The half-second pause separates the effect from the visual. isMine, mGameType and
            // the layer are read after this yield, so their values when the coroutine resumes
            // decide the outcome, not their values at the moment of use.
            yield return new WaitForSeconds(0.5f);
            if ((characterControl.isMine && (Game.mGameType > 4))) {
                // The mask is the fixed constant with the bit for this object's layer taken out,
                // so FindAreaTarget skips units on the caster's layer. Subtraction works as bit
                // removal only when that bit is inside the constant; a layer outside it would
                // borrow from higher bits and change the mask. Example: on layer 9, 1 << 9 is 512,
                // so the mask becomes 130816 - 512 = 130304.
                var fireworkMask = (130816 - (1 << gameObject.layer));
                // The third argument is a fixed 3 here, while the bombs and flags scale it by
                // characterControl.rangeMod. The search is centred on pos, the use point, not on
                // wherever the caster stands after the wait.
                var fireworkTargets = Damage.FindAreaTarget(pos, 12, 3, fireworkMask);
                // The target list is built once per burst, so a unit that enters the area after
                // this call is not hit. Each entry returned gets its own RPC.
                foreach (GameObject target in fireworkTargets) {
                    // An entry without a CharacterControl component yields null, which the truth
                    // test skips, so only objects carrying that component are affected.
                    var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                    if (targetUnit) {
                        // The last argument passes the caster's ActorNr as the source of the
                        // damage. The vector argument is zero here, unlike the bombs, which pass
                        // an offset from the blast centre.
                        targetUnit.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, characterControl.ActorNr);
                    }
                }
            }
        }
        else {
            // Firework 82 repeats the 81 path with the same mask, search and delay. Only the
            // prefab path and the RPC arguments differ.
            if (itemId == 82) {
                var firework2 = ((GameObject)(Resources.Load("GameAssets/Effects/Special/firework2", typeof(GameObject))));
                if (firework2) {
                    Object.Instantiate(firework2, pos, Quaternion.identity);
                }
                else {
                    Debug.LogError("Cannot find mFirework_yellow Effect");
                }
                yield return new WaitForSeconds(0.5f);
                if ((characterControl.isMine && (Game.mGameType > 4))) {
                    var fireworkMask = (130816 - (1 << gameObject.layer));
                    var fireworkTargets = Damage.FindAreaTarget(pos, 12, 3, fireworkMask);
                    foreach (GameObject target in fireworkTargets) {
                        var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                        if (targetUnit) {
                            // Compared with 81, the amounts move: 81 sends 30 in the second slot,
                            // while this sends 5 in both the second and third slots.
                            targetUnit.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, characterControl.ActorNr);
                        }
                    }
                }
            }
            else {
                // Firework 83 hits the same targets as 81 and 82 but sends a status instead of
                // damage.
                if (itemId == 83) {
                    var firework3 = ((GameObject)(Resources.Load("GameAssets/Effects/Special/firework3", typeof(GameObject))));
                    if (firework3) {
                        Object.Instantiate(firework3, pos, Quaternion.identity);
                    }
                    else {
                        Debug.LogError("Cannot find mFirework_green Effect");
                    }
                    yield return new WaitForSeconds(0.5f);
                    if ((characterControl.isMine && (Game.mGameType > 4))) {
                        var fireworkMask = (130816 - (1 << gameObject.layer));
                        var fireworkTargets = Damage.FindAreaTarget(pos, 12, 3, fireworkMask);
                        foreach (GameObject target in fireworkTargets) {
                            var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                            if (targetUnit) {
                                // Each status call passes a status name, three numbers and the
                                // caster's ActorNr. RPC_AddStatus on the receiving unit decides
                                // what those numbers mean.
                                targetUnit.RPC_AddStatus("awareness", 2, 1, 0, characterControl.ActorNr);
                            }
                        }
                    }
                }
                else {
                    // Firework 84 has the same shape as 83, with a different status name and a
                    // nonzero fourth argument.
                    if (itemId == 84) {
                        var firework4 = ((GameObject)(Resources.Load("GameAssets/Effects/Special/firework4", typeof(GameObject))));
                        if (firework4) {
                            Object.Instantiate(firework4, pos, Quaternion.identity);
                        }
                        else {
                            Debug.LogError("Cannot find mFirework_blue Effect");
                        }
                        yield return new WaitForSeconds(0.5f);
                        if ((characterControl.isMine && (Game.mGameType > 4))) {
                            var fireworkMask = (130816 - (1 << gameObject.layer));
                            var fireworkTargets = Damage.FindAreaTarget(pos, 12, 3, fireworkMask);
                            foreach (GameObject target in fireworkTargets) {
                                var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                if (targetUnit) {
                                    targetUnit.RPC_AddStatus("mpSap", 1, 1, 10, characterControl.ActorNr);
                                }
                            }
                        }
                    }
                    else {
                        // Firework 85 chooses its prefab from Game.server. A value of 1 selects
                        // the second asset, while 0 and every other value fall back to the first,
                        // so any server value still shows a firework rather than logging the
                        // error.
                        if (itemId == 85) {
                            GameObject firework5 = null;
                            switch (Game.server) {
                                case 0:
                                    firework5 = ((GameObject)(Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject))));
                                    break;
                                case 1:
                                    firework5 = ((GameObject)(Resources.Load("GameAssets/Effects/Special/firework5_mupia", typeof(GameObject))));
                                    break;
                                default:
                                    firework5 = ((GameObject)(Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject))));
                                    break;
                            }
                            if (firework5) {
                                Object.Instantiate(firework5, pos, Quaternion.identity);
                            }
                            else {
                                Debug.LogError("Cannot find mFirework5 Effect");
                            }
                            yield return new WaitForSeconds(0.5f);
                            if ((characterControl.isMine && (Game.mGameType > 4))) {
                                // Unlike 81 to 84, this mask keeps only the caster's own layer, so
                                // the bless status goes to units that share the caster's layer
                                // instead of units off it.
                                var fireworkTargets = Damage.FindAreaTarget(pos, 12, 3, (1 << gameObject.layer));
                                foreach (GameObject target in fireworkTargets) {
                                    var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                    if (targetUnit) {
                                        targetUnit.RPC_AddStatus("bless", 2, 15, 0, characterControl.ActorNr);
                                    }
                                }
                            }
                        }
                        else {
                            // The firecracker has no delay. On the owner with mGameType above 4,
                            // the status is sent in the same frame the visual spawns. Its search
                            // passes 24 as the second argument, where the fireworks pass 12.
                            if (itemId == 86) {
                                var fireCrackerPrefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/fireCracker", typeof(GameObject))));
                                if (fireCrackerPrefab) {
                                    Object.Instantiate(fireCrackerPrefab, pos, Quaternion.identity);
                                }
                                else {
                                    Debug.LogError("Cannot find mFireCracker Effect");
                                }
                                if ((characterControl.isMine && (Game.mGameType > 4))) {
                                    var layerMask1 = (1 << gameObject.layer);
                                    // Like firework 85, this searches only the caster's layer, so
                                    // the status reaches units on the same layer as the caster.
                                    var targets1 = Damage.FindAreaTarget(pos, 24, 3, layerMask1);
                                    foreach (GameObject target in targets1) {
                                        var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                        if (targetUnit) {
                                            targetUnit.RPC_AddStatus("awake", 4, 3, 10, characterControl.ActorNr);
                                        }
                                    }
                                }
                            }
                            else {
                                // The party popper is visual only: no wait, no search and no RPC.
                                // The branch therefore behaves the same on every client and for
                                // any mGameType.
                                if (itemId == 87) {
                                    var partyPopperPrefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/partyPopper", typeof(GameObject))));
                                    if (partyPopperPrefab) {
                                        // The popper faces dir. If dir is the zero vector,
                                        // Quaternion.LookRotation cannot form a facing, and Unity
                                        // logs a message and uses the identity rotation.
                                        Object.Instantiate(partyPopperPrefab, pos, Quaternion.LookRotation(dir));
                                    }
                                    else {
                                        Debug.LogError("Cannot find PartyPopper Effect");
                                    }
                                }
                                else {
                                    // Bombs 91 to 96 share one pattern. They spawn the visual and
                                    // wait three seconds. Then, on the owning client with
                                    // mGameType above 4, they search off the caster's layer with a
                                    // reach scaled by characterControl.rangeMod. Each target gets
                                    // damage, and every bomb except 91 also adds a status.
                                    if (itemId == 91) {
                                        var bomb1Prefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/bomb1", typeof(GameObject))));
                                        if (bomb1Prefab) {
                                            Object.Instantiate(bomb1Prefab, pos, Quaternion.identity);
                                        }
                                        else {
                                            Debug.LogError("Cannot find bomb1 effect");
                                        }
                                        // The three-second fuse means the coroutine must survive
                                        // that long. If this component's GameObject is destroyed
                                        // or deactivated during the wait, Unity stops the
                                        // coroutine and the blast never applies, although the
                                        // visual has already spawned.
                                        yield return new WaitForSeconds(3);
                                        // Both the owner check and mGameType are evaluated after
                                        // the fuse. By then the visual exists on every client,
                                        // whatever these return.
                                        if ((characterControl.isMine && (Game.mGameType > 4))) {
                                            var bombMask = (130816 - (1 << gameObject.layer));
                                            // rangeMod is read after the fuse, so a change during
                                            // those three seconds affects the blast. Example:
                                            // rangeMod 1.5 gives 3 * 1.5 = 4.5 as the third
                                            // argument, compared with the fixed 3 of the
                                            // fireworks.
                                            var bombTargets = Damage.FindAreaTarget(pos, 12, (3 * characterControl.rangeMod), bombMask);
                                            foreach (GameObject target in bombTargets) {
                                                var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                if (targetUnit) {
                                                    // The vector argument points from the blast centre
                                                    // to the target and is four times longer for this
                                                    // bomb than for 92 to 96. Example: a target at pos +
                                                    // (2, 0, 0) receives (8, 0, 0) here and (2, 0, 0)
                                                    // from the other bombs. A target exactly at pos
                                                    // receives the zero vector.
                                                    targetUnit.RPC_AddDamage(585, 120, 0, 0, (4f * (target.transform.position - pos)), characterControl.ActorNr);
                                                }
                                            }
                                        }
                                    }
                                    else {
                                        // Bomb 92 keeps the 91 search but sends a smaller amount,
                                        // an unscaled offset vector and a burn status.
                                        if (itemId == 92) {
                                            var bomb2Prefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/bomb2", typeof(GameObject))));
                                            if (bomb2Prefab) {
                                                Object.Instantiate(bomb2Prefab, pos, Quaternion.identity);
                                            }
                                            else {
                                                Debug.LogError("Cannot find bomb2 effect");
                                            }
                                            yield return new WaitForSeconds(3);
                                            if ((characterControl.isMine && (Game.mGameType > 4))) {
                                                var bombMask = (130816 - (1 << gameObject.layer));
                                                var bombTargets = Damage.FindAreaTarget(pos, 12, (3 * characterControl.rangeMod), bombMask);
                                                foreach (GameObject target in bombTargets) {
                                                    var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                    if (targetUnit) {
                                                        targetUnit.RPC_AddDamage(585, 90, 0, 0, (target.transform.position - pos), characterControl.ActorNr);
                                                        // The status goes to every target found, right after
                                                        // its damage call. The loop does not check the
                                                        // target's state between the two calls, so a unit
                                                        // the damage brings down still gets the status RPC.
                                                        targetUnit.RPC_AddStatus("burn", 2, 6, 0, characterControl.ActorNr);
                                                    }
                                                }
                                            }
                                        }
                                        else {
                                            // Bomb 93 pairs a smaller amount with paralysis. The
                                            // search and fuse match the other bombs.
                                            if (itemId == 93) {
                                                var bomb3Prefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/bomb3", typeof(GameObject))));
                                                if (bomb3Prefab) {
                                                    Object.Instantiate(bomb3Prefab, pos, Quaternion.identity);
                                                }
                                                else {
                                                    Debug.LogError("Cannot find bomb3 effect");
                                                }
                                                yield return new WaitForSeconds(3);
                                                if ((characterControl.isMine && (Game.mGameType > 4))) {
                                                    var bombMask = (130816 - (1 << gameObject.layer));
                                                    var bombTargets = Damage.FindAreaTarget(pos, 12, (3 * characterControl.rangeMod), bombMask);
                                                    foreach (GameObject target in bombTargets) {
                                                        var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                        if (targetUnit) {
                                                            targetUnit.RPC_AddDamage(585, 75, 0, 0, (target.transform.position - pos), characterControl.ActorNr);
                                                            targetUnit.RPC_AddStatus("paralysis", 2, 3, 0, characterControl.ActorNr);
                                                        }
                                                    }
                                                }
                                            }
                                            else {
                                                // Bomb 94 pairs the smallest bomb amount with blind.
                                                // The first RPC argument stays 585, as in 91 to 93.
                                                if (itemId == 94) {
                                                    var bomb4Prefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/bomb4", typeof(GameObject))));
                                                    if (bomb4Prefab) {
                                                        Object.Instantiate(bomb4Prefab, pos, Quaternion.identity);
                                                    }
                                                    else {
                                                        Debug.LogError("Cannot find bomb4 effect");
                                                    }
                                                    yield return new WaitForSeconds(3);
                                                    if ((characterControl.isMine && (Game.mGameType > 4))) {
                                                        var bombMask = (130816 - (1 << gameObject.layer));
                                                        var bombTargets = Damage.FindAreaTarget(pos, 12, (3 * characterControl.rangeMod), bombMask);
                                                        foreach (GameObject target in bombTargets) {
                                                            var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                            if (targetUnit) {
                                                                targetUnit.RPC_AddDamage(585, 60, 0, 0, (target.transform.position - pos), characterControl.ActorNr);
                                                                targetUnit.RPC_AddStatus("blind", 2, 12, 0, characterControl.ActorNr);
                                                            }
                                                        }
                                                    }
                                                }
                                                else {
                                                    // Bombs 95 and 96 change the first damage argument
                                                    // to 589 and 590 respectively. They attach plague or
                                                    // frost, with 4 as the second status argument, where
                                                    // 92 to 94 pass 2.
                                                    if (itemId == 95) {
                                                        var bomb5Prefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/bomb5", typeof(GameObject))));
                                                        if (bomb5Prefab) {
                                                            Object.Instantiate(bomb5Prefab, pos, Quaternion.identity);
                                                        }
                                                        else {
                                                            Debug.LogError("Cannot find bomb5 effect");
                                                        }
                                                        yield return new WaitForSeconds(3);
                                                        if ((characterControl.isMine && (Game.mGameType > 4))) {
                                                            var bombMask = (130816 - (1 << gameObject.layer));
                                                            var bombTargets = Damage.FindAreaTarget(pos, 12, (3 * characterControl.rangeMod), bombMask);
                                                            foreach (GameObject target in bombTargets) {
                                                                var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                                if (targetUnit) {
                                                                    targetUnit.RPC_AddDamage(589, 100, 0, 0, (target.transform.position - pos), characterControl.ActorNr);
                                                                    targetUnit.RPC_AddStatus("plague", 4, 15, 0, characterControl.ActorNr);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else {
                                                        // Bomb 96 matches 95 except for the first damage
                                                        // argument, the status name and the third status
                                                        // argument, which is 3 here against 15 for plague.
                                                        if (itemId == 96) {
                                                            var bomb6Prefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/bomb6", typeof(GameObject))));
                                                            if (bomb6Prefab) {
                                                                Object.Instantiate(bomb6Prefab, pos, Quaternion.identity);
                                                            }
                                                            else {
                                                                Debug.LogError("Cannot find bomb6 effect");
                                                            }
                                                            yield return new WaitForSeconds(3);
                                                            if ((characterControl.isMine && (Game.mGameType > 4))) {
                                                                var bombMask = (130816 - (1 << gameObject.layer));
                                                                var bombTargets = Damage.FindAreaTarget(pos, 12, (3 * characterControl.rangeMod), bombMask);
                                                                foreach (GameObject target in bombTargets) {
                                                                    var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                                    if (targetUnit) {
                                                                        targetUnit.RPC_AddDamage(590, 100, 0, 0, (target.transform.position - pos), characterControl.ActorNr);
                                                                        targetUnit.RPC_AddStatus("frost", 4, 3, 0, characterControl.ActorNr);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else {
                                                            // War flags 101 to 104 share one pattern. Every
                                                            // client spawns the flag, but only the owning client
                                                            // runs a pulse loop that searches the area every two
                                                            // seconds for up to 60 seconds. These branches do
                                                            // not check Game.mGameType, so they pulse in every
                                                            // game type.
                                                            if (itemId == 101) {
                                                                var warFlag1Prefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/warFlag1", typeof(GameObject))));
                                                                if (warFlag1Prefab) {
                                                                    Object.Instantiate(warFlag1Prefab, pos, Quaternion.identity);
                                                                }
                                                                else {
                                                                    Debug.LogError("Cannot find warFlag1 effect");
                                                                }
                                                                // Non-owning clients skip the loop, and their
                                                                // coroutine ends right after the visual, so a single
                                                                // client sends all the pulses.
                                                                if (characterControl.isMine) {
                                                                    // The deadline is fixed once from Time.time. The
                                                                    // check runs before each pulse and each pulse then
                                                                    // waits two seconds, so a flag gives about 30
                                                                    // pulses, the first one immediately. Example: placed
                                                                    // at t = 100, pulses fall near 100, 102, ..., 158,
                                                                    // and the check near 160 ends the loop. Frame timing
                                                                    // can shift the final pulse.
                                                                    var endTime1 = (Time.time + 60);
                                                                    // The loop also ends once the caster's hp is 0 or
                                                                    // lower at a check, so a dead caster's flag stops
                                                                    // pulsing with time left. hp is checked only once
                                                                    // per pulse, so a death is noticed at the next
                                                                    // two-second boundary.
                                                                    while (((Time.time < endTime1) && (characterControl.hp > 0))) {
                                                                        // The area is searched again on every pulse around
                                                                        // the fixed pos. Units that walk into range start
                                                                        // receiving pulses, units that leave stop, and the
                                                                        // reach follows the current rangeMod each time.
                                                                        var layerMask2 = (1 << gameObject.layer);
                                                                        var targets2 = Damage.FindAreaTarget(pos, 12, (3 * characterControl.rangeMod), layerMask2);
                                                                        {
                                                                            foreach (GameObject target in targets2) {
                                                                                var targetUnit1 = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                                                if (targetUnit1) {
                                                                                    // Only units with isPlayer set are healed. Other
                                                                                    // CharacterControl objects on the caster's layer are
                                                                                    // ignored.
                                                                                    if (targetUnit1.isPlayer) {
                                                                                        // The amount is 1% of the target's mmp, floored and
                                                                                        // clamped to 1 through 9, and goes in the third
                                                                                        // argument slot. Example: mmp 450 gives floor(4.5) =
                                                                                        // 4. mmp 50 gives 0, which is raised to 1. mmp 2000
                                                                                        // gives 20, which is capped at 9.
                                                                                        targetUnit1.RPC_AddHeal(101, 0, (int)Mathf.Clamp(Mathf.Floor((0.01f * targetUnit1.mmp)), 1, 9), 2, 0, 0, characterControl.ActorNr);
                                                                                        // The marker status is sent again on each pulse with
                                                                                        // the same arguments, and only to targets that
                                                                                        // passed the isPlayer check.
                                                                                        targetUnit1.RPC_AddStatus("yellowFlag", 1, 3, 0, characterControl.ActorNr);
                                                                                    }
                                                                                }
                                                                            }
                                                                            // The two-second wait sits inside the loop body
                                                                            // after all targets are handled, so each pulse
                                                                            // processes every target before pausing.
                                                                            yield return new WaitForSeconds(2);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else {
                                                                // Flag 102 pulses exactly like 101 but sends a
                                                                // cleanse status instead of a heal.
                                                                if (itemId == 102) {
                                                                    var warFlag2Prefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/warFlag2", typeof(GameObject))));
                                                                    if (warFlag2Prefab) {
                                                                        Object.Instantiate(warFlag2Prefab, pos, Quaternion.identity);
                                                                    }
                                                                    else {
                                                                        Debug.LogError("Cannot find warFlag2 effect");
                                                                    }
                                                                    if (characterControl.isMine) {
                                                                        var endTime2 = (Time.time + 60);
                                                                        while (((Time.time < endTime2) && (characterControl.hp > 0))) {
                                                                            var layerMask3 = (1 << gameObject.layer);
                                                                            var targets3 = Damage.FindAreaTarget(pos, 12, (3 * characterControl.rangeMod), layerMask3);
                                                                            {
                                                                                foreach (GameObject target in targets3) {
                                                                                    var targetUnit2 = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                                                    if (targetUnit2) {
                                                                                        if (targetUnit2.isPlayer) {
                                                                                            // Each player in range gets two status RPCs per
                                                                                            // pulse, cleanse first and then the marker.
                                                                                            targetUnit2.RPC_AddStatus("cleanse", 4, 1, 0, characterControl.ActorNr);
                                                                                            targetUnit2.RPC_AddStatus("blueFlag", 1, 3, 0, characterControl.ActorNr);
                                                                                        }
                                                                                    }
                                                                                }
                                                                                yield return new WaitForSeconds(2);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else {
                                                                    // Flag 103 damages instead of helping. Its mask
                                                                    // drops the caster's layer, as the bombs' masks do,
                                                                    // and it hits every unit found without an isPlayer
                                                                    // test.
                                                                    if (itemId == 103) {
                                                                        var warFlag3Prefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/warFlag3", typeof(GameObject))));
                                                                        if (warFlag3Prefab) {
                                                                            Object.Instantiate(warFlag3Prefab, pos, Quaternion.identity);
                                                                        }
                                                                        else {
                                                                            Debug.LogError("Cannot find warFlag3 effect");
                                                                        }
                                                                        if (characterControl.isMine) {
                                                                            var endTime3 = (Time.time + 60);
                                                                            while (((Time.time < endTime3) && (characterControl.hp > 0))) {
                                                                                var layerMask4 = (130816 - (1 << gameObject.layer));
                                                                                var targets4 = Damage.FindAreaTarget(pos, 12, (3 * characterControl.rangeMod), layerMask4);
                                                                                {
                                                                                    foreach (GameObject target in targets4) {
                                                                                        var targetUnit3 = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                                                        if (targetUnit3) {
                                                                                            // The amount is 2% of the target's mhp, floored and
                                                                                            // clamped to 1 through 99. Example: mhp 1000 gives
                                                                                            // 20. mhp 30 gives floor(0.6) = 0, which is raised
                                                                                            // to 1. mhp 8000 gives 160, which is capped at 99.
                                                                                            // The vector argument is zero.
                                                                                            targetUnit3.RPC_AddDamage(103, (int)Mathf.Clamp(Mathf.Floor((0.02f * targetUnit3.mhp)), 1, 99), 0, 0, Vector3.zero, characterControl.ActorNr);
                                                                                            targetUnit3.RPC_AddStatus("redFlag", 1, 3, 0, characterControl.ActorNr);
                                                                                        }
                                                                                    }
                                                                                    // One two-second wait per pulse, as in the other
                                                                                    // flags. When no targets are found, the loop still
                                                                                    // waits here, so it does not run again in the same
                                                                                    // frame.
                                                                                    yield return new WaitForSeconds(2);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else {
                                                                        // Flag 104 heals players on the caster's layer with
                                                                        // an amount taken from mhp. It puts the amount in
                                                                        // the second argument slot, not the third slot used
                                                                        // by 101.
                                                                        if (itemId == 104) {
                                                                            var warFlag4Prefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/warFlag4", typeof(GameObject))));
                                                                            if (warFlag4Prefab) {
                                                                                Object.Instantiate(warFlag4Prefab, pos, Quaternion.identity);
                                                                            }
                                                                            else {
                                                                                Debug.LogError("Cannot find warFlag4 effect");
                                                                            }
                                                                            if (characterControl.isMine) {
                                                                                var endTime4 = (Time.time + 60);
                                                                                while (((Time.time < endTime4) && (characterControl.hp > 0))) {
                                                                                    var layerMask5 = (1 << gameObject.layer);
                                                                                    var targets5 = Damage.FindAreaTarget(pos, 12, (3 * characterControl.rangeMod), layerMask5);
                                                                                    {
                                                                                        foreach (GameObject target in targets5) {
                                                                                            var targetUnit4 = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                                                            if (targetUnit4) {
                                                                                                if (targetUnit4.isPlayer) {
                                                                                                    // This uses the same rule as 103, applied as
                                                                                                    // healing: 2% of mhp, floored, kept between 1 and
                                                                                                    // 99. Example: mhp 2500 gives 50.
                                                                                                    targetUnit4.RPC_AddHeal(104, (int)Mathf.Clamp(Mathf.Floor((0.02f * targetUnit4.mhp)), 1, 99), 0, 0, 0, 0, characterControl.ActorNr);
                                                                                                    targetUnit4.RPC_AddStatus("whiteFlag", 1, 3, 0, characterControl.ActorNr);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // Here the wait sits directly in the while body
                                                                                    // rather than in an inner block. The timing is the
                                                                                    // same: one pulse every two seconds.
                                                                                    yield return new WaitForSeconds(2);
                                                                                }
                                                                            }
                                                                        }
                                                                        else {
                                                                            // Potions 201 to 204 are the branches with no isMine
                                                                            // check on the caster. Every client plays the cast
                                                                            // ring on the caster, waits 0.1 seconds and searches
                                                                            // around pos. Each client then heals only the units
                                                                            // it owns, so each affected player is healed by its
                                                                            // own client.
                                                                            if (itemId == 201) {
                                                                                var bigHpPrefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject))));
                                                                                if (bigHpPrefab) {
                                                                                    // The ring is placed at the caster's current
                                                                                    // transform through characterControl.createEffect,
                                                                                    // while the search below is centred on pos. When pos
                                                                                    // is not the caster's position, the ring and the
                                                                                    // affected area are in different places.
                                                                                    characterControl.createEffect(bigHpPrefab, myTransform.position, myTransform.rotation);
                                                                                }
                                                                                else {
                                                                                    Debug.LogError("Cannot find mAllHpDrug1 Effect");
                                                                                }
                                                                                // The short delay separates the visual from the
                                                                                // heal. Everything after it is read when the
                                                                                // coroutine resumes.
                                                                                yield return new WaitForSeconds(0.1f);
                                                                                // Only the caster's own layer is searched, so a
                                                                                // potion reaches units that share the caster's
                                                                                // layer.
                                                                                var drugMask = (1 << gameObject.layer);
                                                                                // The potions pass 16 and 4 as their search
                                                                                // arguments with no rangeMod scaling, so their reach
                                                                                // does not change with the caster's rangeMod.
                                                                                var drugTargets = Damage.FindAreaTarget(pos, 16, 4, drugMask);
                                                                                foreach (GameObject target in drugTargets) {
                                                                                    var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                                                    // targetUnit.isMine is the local client's ownership
                                                                                    // of the target, not of the caster. A unit in range
                                                                                    // is healed once, by the client that owns it. Units
                                                                                    // owned elsewhere are skipped here and handled when
                                                                                    // their own client runs this branch.
                                                                                    if (((targetUnit && targetUnit.isMine) && targetUnit.isPlayer)) {
                                                                                        // All four potions pass 201 as the first argument.
                                                                                        // They differ only in which slot carries the amount;
                                                                                        // here it is 600 in the second slot.
                                                                                        targetUnit.RPC_AddHeal(201, 600, 0, 0, 0, 0, characterControl.ActorNr);
                                                                                    }
                                                                                }
                                                                            }
                                                                            else {
                                                                                // Potion 202 repeats 201 with the amount moved to
                                                                                // the third slot.
                                                                                if (itemId == 202) {
                                                                                    var bigMpPrefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject))));
                                                                                    if (bigMpPrefab) {
                                                                                        characterControl.createEffect(bigMpPrefab, myTransform.position, myTransform.rotation);
                                                                                    }
                                                                                    else {
                                                                                        Debug.LogError("Cannot find mAllMpDrug1 Effect");
                                                                                    }
                                                                                    yield return new WaitForSeconds(0.1f);
                                                                                    var drugMask = (1 << gameObject.layer);
                                                                                    var drugTargets = Damage.FindAreaTarget(pos, 16, 4, drugMask);
                                                                                    foreach (GameObject target in drugTargets) {
                                                                                        var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                                                        if (((targetUnit && targetUnit.isMine) && targetUnit.isPlayer)) {
                                                                                            // 200 goes in the third slot, the same slot flag 101
                                                                                            // uses for its small per-pulse amount.
                                                                                            targetUnit.RPC_AddHeal(201, 0, 200, 0, 0, 0, characterControl.ActorNr);
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else {
                                                                                    // Potion 203 repeats the pattern with the amount in
                                                                                    // the fourth slot.
                                                                                    if (itemId == 203) {
                                                                                        var bigSpPrefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject))));
                                                                                        if (bigSpPrefab) {
                                                                                            characterControl.createEffect(bigSpPrefab, myTransform.position, myTransform.rotation);
                                                                                        }
                                                                                        else {
                                                                                            Debug.LogError("Cannot find mAllSpDrug1 Effect");
                                                                                        }
                                                                                        yield return new WaitForSeconds(0.1f);
                                                                                        var drugMask = (1 << gameObject.layer);
                                                                                        var drugTargets = Damage.FindAreaTarget(pos, 16, 4, drugMask);
                                                                                        foreach (GameObject target in drugTargets) {
                                                                                            var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                                                            if (((targetUnit && targetUnit.isMine) && targetUnit.isPlayer)) {
                                                                                                // 30 goes in the fourth slot. The ring prefab is the
                                                                                                // same asset for all four potions; only the error
                                                                                                // text differs.
                                                                                                targetUnit.RPC_AddHeal(201, 0, 0, 30, 0, 0, characterControl.ActorNr);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else {
                                                                                        // Potion 204 carries its amount, 100, in the fifth
                                                                                        // slot.
                                                                                        if (itemId == 204) {
                                                                                            var bigKoPrevPrefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject))));
                                                                                            if (bigKoPrevPrefab) {
                                                                                                characterControl.createEffect(bigKoPrevPrefab, myTransform.position, myTransform.rotation);
                                                                                            }
                                                                                            else {
                                                                                                Debug.LogError("Cannot find mAllKoDrug1 Effect");
                                                                                            }
                                                                                            yield return new WaitForSeconds(0.1f);
                                                                                            var drugMask = (1 << gameObject.layer);
                                                                                            var drugTargets = Damage.FindAreaTarget(pos, 16, 4, drugMask);
                                                                                            foreach (GameObject target in drugTargets) {
                                                                                                var targetUnit = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
                                                                                                if (((targetUnit && targetUnit.isMine) && targetUnit.isPlayer)) {
                                                                                                    targetUnit.RPC_AddHeal(201, 0, 0, 0, 100, 0, characterControl.ActorNr);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        else {
                                                                                            // Ids 111 and 112 share one branch and pass itemId
                                                                                            // on, so the spawned BoostEraser component is what
                                                                                            // tells them apart. There is no wait, ownership
                                                                                            // check or area search here, and the eraser spawns
                                                                                            // on every client that runs this.
                                                                                            if (((itemId == 111) || (itemId == 112))) {
                                                                                                var boostEraserPrefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/boostEraser", typeof(GameObject))));
                                                                                                if (boostEraserPrefab) {
                                                                                                    // The eraser starts one unit above pos and faces dir
                                                                                                    // tilted upward by 0.2 of Vector3.up. Example: dir
                                                                                                    // (0, 0, 1) gives a look direction of (0, 0.2, 1),
                                                                                                    // slightly above horizontal. LookRotation normalises
                                                                                                    // the vector, so a longer dir gives a flatter
                                                                                                    // heading because the fixed tilt counts for less.
                                                                                                    var eraser1 = ((GameObject)(Object.Instantiate(boostEraserPrefab, (pos + Vector3.up), Quaternion.LookRotation((dir + (0.2f * Vector3.up))))));
                                                                                                    if (eraser1) {
                                                                                                        var eraserComp = ((BoostEraser)(eraser1.GetComponent(typeof(BoostEraser))));
                                                                                                        if (eraserComp) {
                                                                                                            // Init receives the caster's ActorNr along with the
                                                                                                            // id. If the spawned object has no BoostEraser
                                                                                                            // component, the object still exists but is never
                                                                                                            // initialised.
                                                                                                            eraserComp.Init(itemId, characterControl.ActorNr);
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else {
                                                                                                // Ids 121 and 122 map to prefab names by subtracting
                                                                                                // 120, so 121 loads skyLantern1 and 122 loads
                                                                                                // skyLantern2. Widening this range needs an asset
                                                                                                // with each new suffix.
                                                                                                if (((itemId >= 121) && (itemId <= 122))) {
                                                                                                    var skyLanternPrefab = ((GameObject)(Resources.Load((("GameAssets/Effects/Special/skyLantern" + (itemId - 120))), typeof(GameObject))));
                                                                                                    if (skyLanternPrefab) {
                                                                                                        // The lantern appears one unit up and one dir ahead.
                                                                                                        // With pos (0, 0, 0) and dir (0, 0, 1), it spawns at
                                                                                                        // (0, 1, 1). When no lantern asset is found, the
                                                                                                        // branch does nothing and logs nothing, unlike the
                                                                                                        // fireworks and bombs.
                                                                                                        Object.Instantiate(skyLanternPrefab, ((pos + dir) + Vector3.up), Quaternion.identity);
                                                                                                    }
                                                                                                }
                                                                                                else {
                                                                                                    // Water ball 131 launches like the eraser, one unit
                                                                                                    // up and along dir tilted upward. It gives the
                                                                                                    // spawned WaterBall this GameObject and the caster's
                                                                                                    // ActorNr.
                                                                                                    if (itemId == 131) {
                                                                                                        var waterBallPrefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/waterBall", typeof(GameObject))));
                                                                                                        if (waterBallPrefab) {
                                                                                                            var waterBallObj = ((GameObject)(Object.Instantiate(waterBallPrefab, (pos + Vector3.up), Quaternion.LookRotation((dir + (0.2f * Vector3.up))))));
                                                                                                            if (waterBallObj) {
                                                                                                                var waterBall = ((WaterBall)(waterBallObj.GetComponent(typeof(WaterBall))));
                                                                                                                if (waterBall) {
                                                                                                                    // The thrower's GameObject and ActorNr are the only
                                                                                                                    // context this branch hands to the projectile. If
                                                                                                                    // the component is absent, the object is left
                                                                                                                    // uninitialised.
                                                                                                                    waterBall.Init(gameObject, characterControl.ActorNr);
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                    else {
                                                                                                        // Paper plane 141 spawns higher and slightly ahead:
                                                                                                        // 1.2 units up plus 0.4 of dir. Example: pos (0, 0,
                                                                                                        // 0) and dir (0, 0, 1) give (0, 1.2, 0.4). It uses
                                                                                                        // the same upward-tilted heading as the eraser and
                                                                                                        // water ball.
                                                                                                        if (itemId == 141) {
                                                                                                            var paperPlanePrefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/paperPlane", typeof(GameObject))));
                                                                                                            if (paperPlanePrefab) {
                                                                                                                var paperPlaneObj = ((GameObject)(Object.Instantiate(paperPlanePrefab, (pos + (1.2f * Vector3.up)) + (0.4f * dir), Quaternion.LookRotation((dir + (0.2f * Vector3.up))))));
                                                                                                                if (paperPlaneObj) {
                                                                                                                    var paperPlane = ((PaperPlane)(paperPlaneObj.GetComponent(typeof(PaperPlane))));
                                                                                                                    if (paperPlane) {
                                                                                                                        // atk and tal are read from characterControl at the
                                                                                                                        // moment of the throw. This is the only branch that
                                                                                                                        // passes caster stats to a spawned object instead of
                                                                                                                        // an ActorNr.
                                                                                                                        paperPlane.Init(gameObject, characterControl.atk, characterControl.tal);
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                        else {
                                                                                                            // White dove 151 is visual only and spawns upright
                                                                                                            // at pos; like the lanterns, it does nothing when
                                                                                                            // the asset is not found. Any id not matched
                                                                                                            // anywhere in the chain falls through to the end,
                                                                                                            // and the coroutine finishes without yielding.
                                                                                                            if (itemId == 151) {
                                                                                                                var whiteDovePrefab = ((GameObject)(Resources.Load("GameAssets/Effects/Special/whiteDove", typeof(GameObject))));
                                                                                                                if (whiteDovePrefab) {
                                                                                                                    Object.Instantiate(whiteDovePrefab, pos, Quaternion.identity);
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

/*
 * Drives Wolf's skills as hand-written generator state machines that Unity can run as coroutines.
 * Each MoveNext switches on _state, does one step, then calls Yield with the next state and a
 * WaitForSeconds, so the steps are spaced in time. Every sequence first marks the shared character
 * state (actionState "attack", myCommand set to the skill, actionTime) and turns the transform
 * toward the flattened direction. Later steps compare those two strings to learn whether another
 * action has since taken over. Damage, sp and statuses are applied only where mChar.isMine, while
 * animation, voices and effects play on every client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Wolf : MonoBehaviour
{
    internal sealed partial class FeralStrikeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class FeralStrikeEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Feral Strike timeline: state 0 starts at 0s, state 2 dashes and turns off collisions
            /// at 0.3s, state 3 slows, restores collisions and deals damage at 0.6s, state 4 stops
            /// at 0.8s, and state 5 resets at 1.0s. Unlike the other skills, later steps never
            /// return early when the command was replaced. The checks gate only the speed changes
            /// and the reset, so the collision restore and the damage step still run.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // default shares the start branch, so any state value not listed here runs the
                    // skill from the beginning.
                    case 0:
                    default:
                        wolf.mChar.actionState = "attack";
                        wolf.mChar.actionTime = Time.time;
                        wolf.mChar.myCommand = "feralStrike";
                        // When getDoubleArt returns true, a timeout named after the command is
                        // registered with a length passed through agiAdjust. Blade Song and Dark
                        // Edge do the same with 120 in place of 30.
                        if (wolf.getDoubleArt())
                        {
                            wolf.mChar.addTimeOut("feralStrike", wolf.mChar.agiAdjust(30.0f));
                        }

                        // Snaps to the cast position and faces position plus the flattened
                        // direction. The forward vector used by vMovement and by the later area
                        // queries therefore comes from that direction, with no vertical part.
                        wolf.mTransform.position = position;
                        wolf.mTransform.LookAt((position + Math.vFlat(direction)));
                        // Rewind before PlayAnimation starts the clip from its first frame even if
                        // it was already playing. WrapMode.Once makes it play one time.
                        wolf.animation.Rewind();
                        wolf.PlayAnimation("feralStrike", 0.0f);
                        wolf.animation.wrapMode = WrapMode.Once;
                        // vMovement is fixed to the new forward and moveSpeed starts at 0, so
                        // later steps shape the dash only by changing moveSpeed.
                        wolf.mChar.vMovement = wolf.mTransform.forward;
                        wolf.mChar.moveSpeed = 0.0f;
                        wolf.mChar.removeLockStatus(skillLevel);
                        // Voices play only when the "pvoice" preference is nonzero (it reads as 1
                        // when unset). They also play only for this machine's own character or,
                        // when Game.mGameType is above 4, for a character whose mOriginalLayer
                        // minus 7 equals Game.mTeam. Range(0, 2) on ints returns 0 or 1, so each
                        // of the two clips is picked half the time. Other players' voices play at
                        // 0.75 volume.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (wolf.mChar.isMine || Game.mGameType > 4 && Game.mTeam == wolf.mChar.mOriginalLayer - 7)
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    // Each clip or prefab is loaded from Resources only on first
                                    // use and cached in a field on the Wolf, so later casts skip
                                    // the load. A failed load logs an error and skips that one
                                    // sound or effect without stopping the sequence.
                                    if (!(bool)wolf.feralStrikeVoice1)
                                        wolf.feralStrikeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/feralStrike1", typeof(AudioClip));
                                    if ((bool)wolf.feralStrikeVoice1)
                                        wolf.audio.PlayOneShot(wolf.feralStrikeVoice1, (!wolf.mChar.isMine) ? 0.75f : 1.0f);
                                    else
                                        Debug.LogError("Cannot find feralStrike1 voice");
                                }
                                else
                                {
                                    if (!(bool)wolf.feralStrikeVoice2)
                                        wolf.feralStrikeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/feralStrike2", typeof(AudioClip));
                                    if ((bool)wolf.feralStrikeVoice2)
                                        wolf.audio.PlayOneShot(wolf.feralStrikeVoice2, (!wolf.mChar.isMine) ? 0.75f : 1.0f);
                                    else
                                        Debug.LogError("Cannot find feralStrike2 voice");
                                }
                            }
                        }

                        // This ring effect is instantiated directly, while the other effects in
                        // this file go through mChar.createEffect.
                        if (!(bool)wolf.feralStrikeRingEffect)
                            wolf.feralStrikeRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/feralStrike_ring", typeof(GameObject));
                        if ((bool)wolf.feralStrikeRingEffect)
                            UnityEngine.Object.Instantiate(wolf.feralStrikeRingEffect, wolf.mTransform.position, wolf.mTransform.rotation);
                        else
                            Debug.LogError("Cannot find feralStrike_ring effect");
                        // Yield records 2 as the next state and hands the 0.3 second wait to the
                        // coroutine runner. State 1 is not used for a step because it is the
                        // finished state.
                        return Yield(2, new WaitForSeconds(0.30f));
                    case 2:
                        // The dash speed of 16 is set only if this move is still the current
                        // action. If another command replaced it, the speed that command chose is
                        // left alone.
                        if (wolf.mChar.actionState == "attack" && wolf.mChar.myCommand == "feralStrike")
                            wolf.mChar.moveSpeed = 16.0f;
                        if (!(bool)wolf.feralStrikeEffect)
                            wolf.feralStrikeEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/feralStrike", typeof(GameObject));
                        if ((bool)wolf.feralStrikeEffect)
                            wolf.mChar.createEffect(wolf.feralStrikeEffect, wolf.mTransform.position, wolf.mTransform.rotation);
                        else
                            Debug.LogError("Cannot find feralStrike effect");
                        // The pass query uses the wolf's position and forward with no rangeMod
                        // scaling. Its mask is a constant rather than being derived from the
                        // wolf's layer, so the self check in the loop is what keeps the wolf out
                        // of IgnoreCollision.
                        passMask = 130818;
                        passedTargets = Damage.FindRecTarget(wolf.mTransform.position, wolf.mTransform.forward, 2.0f, 2.0f, 10.0f, 2.0f, passMask);
                        passEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(passedTargets);
                        // Collision between the wolf and each found object is turned off so the
                        // dash can move through them.
                        while (passEnumerator.MoveNext())
                        {
                            object current = passEnumerator.Current;
                            // Elements that are not already GameObjects are converted with the Boo
                            // runtime's Coerce before the cast. Null or destroyed entries fail the
                            // bool test and are skipped.
                            if (!(current is GameObject))
                                current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                            passedTarget = (GameObject)current;
                            if ((bool)passedTarget)
                            {
                                if (wolf.gameObject != passedTarget)
                                {
                                    Physics.IgnoreCollision(wolf.gameObject.collider, passedTarget.collider, true);
                                    UnityScript.Lang.UnityRuntimeServices.Update(passEnumerator, passedTarget);
                                }
                            }
                        }

                        // The motion blur is added only where Game.mPlayer is this wolf, so other
                        // players' strikes do not blur the local camera.
                        if (wolf.gameObject == Game.mPlayer)
                        {
                            cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddMotionBlur(1.0f, 4.0f, -4.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "zoomMask", new Vector4(0.0f, 0.3f, 0.0f, 0.2f));
                        }

                        return Yield(3, new WaitForSeconds(0.30f));
                    case 3:
                        // Slows the dash to 5 for the next 0.2 seconds, again only while this move
                        // is current.
                        if (wolf.mChar.actionState == "attack" && wolf.mChar.myCommand == "feralStrike")
                            wolf.mChar.moveSpeed = 5.0f;
                        // passedTargets is kept from state 2 on purpose. Collision has to be restored on
                        // exactly the objects it was turned off for, even if they have moved
                        // since.
                        releaseEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(passedTargets);
                        // The restore loop repeats state 2's null and self checks, so each object
                        // that still exists gets collision with the wolf back.
                        while (releaseEnumerator.MoveNext())
                        {
                            object current = releaseEnumerator.Current;
                            if (!(current is GameObject))
                                current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                            releasedTarget = (GameObject)current;
                            if ((bool)releasedTarget)
                            {
                                if (wolf.gameObject != releasedTarget)
                                {
                                    Physics.IgnoreCollision(wolf.gameObject.collider, releasedTarget.collider, false);
                                    UnityScript.Lang.UnityRuntimeServices.Update(releaseEnumerator, releasedTarget);
                                }
                            }
                        }

                        // Hit detection and its results run only on the owning client. Other
                        // clients get the hit effect through the ActionEvent call below.
                        if (wolf.mChar.isMine)
                        {
                            // hitMask subtracts the wolf's own layer bit, 1 << layer, from the
                            // constant; on layer 9 that subtracts 512. The box origin is moved
                            // back by 6 * rangeMod along forward, so with rangeMod 1 it starts 6
                            // units behind where the dash has brought the wolf. All four sizes are
                            // scaled by rangeMod as well.
                            hitMask = 130816 - (1 << wolf.gameObject.layer);
                            hitTargets = Damage.FindRecTarget(wolf.mTransform.position - 6.0f * wolf.mChar.rangeMod * wolf.transform.forward, wolf.mTransform.forward, 2.0f * wolf.mChar.rangeMod, 2.0f * wolf.mChar.rangeMod, 8.0f * wolf.mChar.rangeMod, 3.0f * wolf.mChar.rangeMod, hitMask);
                            hitEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(hitTargets);
                            while (hitEnumerator.MoveNext())
                            {
                                object current = hitEnumerator.Current;
                                if (!(current is GameObject))
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                hitTarget = (GameObject)current;
                                // hit returns nonzero only when the blow lands. Only then does it
                                // play the hit effect locally, send it to others through
                                // ActionEvent, and add one sp. Damage is 0.5 * atk plus the talent
                                // bonus for 15 * skillLevel, so skillLevel 2 gives talAdjust(30).
                                if ((wolf.mChar.hit(340 + skillLevel, hitTarget, (int)(0.5f * wolf.mChar.atk + wolf.mChar.talAdjust(15 * skillLevel)), 0, 0, 0.5f * wolf.mTransform.forward)) != 0)
                                {
                                    // The hit point is the point on the target collider's bounds
                                    // closest to 1.5 units above the wolf. The same point is used
                                    // for the local effect and for the one sent to others.
                                    hitPoint = hitTarget.collider.ClosestPointOnBounds(wolf.mTransform.position + 1.50f * Vector3.up);
                                    UnityScript.Lang.UnityRuntimeServices.Update(hitEnumerator, hitTarget);
                                    wolf.RPC_feralStrike_hit(hitPoint, wolf.mTransform.forward, 0);
                                    wolf.ActionEvent("RPC_feralStrike_hit", hitPoint, wolf.mTransform.forward, 0);
                                    wolf.mChar.sp = (wolf.mChar.sp + 1);
                                }
                            }
                        }

                        return Yield(4, new WaitForSeconds(0.20f));
                    case 4:
                        // Stops forward movement 0.8 seconds in, if the move is still current.
                        if (wolf.mChar.actionState == "attack" && wolf.mChar.myCommand == "feralStrike")
                            wolf.mChar.moveSpeed = 0.0f;
                        return Yield(5, new WaitForSeconds(0.20f));
                    case 5:
                        // The reset happens only if this move is still current, so a command that
                        // replaced it keeps its own actionState and myCommand.
                        if (wolf.mChar.actionState == "attack" && wolf.mChar.myCommand == "feralStrike")
                        {
                            wolf.mChar.actionState = "standby";
                            wolf.mChar.actionTime = Time.time;
                            wolf.mChar.myCommand = "none";
                            // For a character not owned here, nPosition, oPosition and nDirection
                            // are set to where the transform ended. Those stored values then match
                            // the model after the move rather than holding values from before it.
                            if (!wolf.mChar.isMine)
                            {
                                wolf.mChar.nPosition = wolf.mTransform.position;
                                wolf.mChar.oPosition = wolf.mTransform.position;
                                wolf.mChar.nDirection = wolf.mTransform.forward;
                            }
                        }

                        // YieldDefault(1) moves to the finished state 1 and return false ends the
                        // coroutine. Any later MoveNext lands in case 1 and returns false again.
                        YieldDefault(1);
                        return false;
                    case 1:
                        return false;
                }
            }
        }
    }

    /// <summary>
    /// Captures the cast position, direction, skill level and owning Wolf. Each GetEnumerator call
    /// builds a fresh GeneratorEnumerator from those values, so every run starts with its own
    /// counters.
    /// </summary>
    [System.Serializable]
    internal sealed class BladeSongGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;

        internal Vector3 direction;

        internal int skillLevel;

        internal Wolf owner;

        public BladeSongGenerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new GeneratorEnumerator(position, direction, skillLevel, owner);

        [System.Serializable]
        internal sealed class GeneratorEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Selects which of bladeSong1, bladeSong2 or bladeSong3 plays. Any other skill level
            /// plays none of them, though the rewind and wrap mode still apply.
            /// </summary>
            internal int animationLevel;

            /// <summary>
            /// Computed once in state 3 and reused by every strike and by the final blade.
            /// </summary>
            internal int targetMask;

            /// <summary>
            /// Holds the latest query result. It is overwritten by each strike and then by the
            /// final blade.
            /// </summary>
            internal UnityScript.Lang.Array targets;

            /// <summary>
            /// Counts strikes whose query found at least one target, not the number of targets. It
            /// grows only where isMine and feeds the final blade's damage.
            /// </summary>
            internal int hitCount;

            /// <summary>
            /// Counts strikes made so far. The check after the switch compares it with 5 + 2 *
            /// skillLevel.
            /// </summary>
            internal int strikeIndex;

            internal GameObject target;

            internal IEnumerator targetEnumerator;

            internal CameraEffect cameraEffect;

            internal GameObject finalTarget;

            internal IEnumerator finalTargetEnumerator;

            internal Vector3 position;

            internal Vector3 direction;

            internal int skillLevel;

            internal Wolf owner;

            public GeneratorEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                owner = self_;
            }

            /// <summary>
            /// Blade Song at skill level 1: start at 0s, ring effect at 0.3s, speed -2 at 0.7s,
            /// then strikes every 0.2s from 0.9s. The limit of 5 + 2 * 1 = 7 strikes puts the last
            /// one at 2.1s. With skill 354 the final blade comes at 2.4s and the reset at 2.8s;
            /// without it the reset comes at 2.3s. From state 2 on, each step returns false at once
            /// if actionState or myCommand no longer name this skill, which ends the run without
            /// touching the new action's state.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                    default:
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "bladeSong";
                        if (owner.getDoubleArt())
                        {
                            owner.mChar.addTimeOut("bladeSong", owner.mChar.agiAdjust(120.0f));
                        }

                        owner.mTransform.position = position;
                        owner.mTransform.LookAt((position + Math.vFlat(direction)));
                        owner.mChar.vMovement = owner.mTransform.forward;
                        owner.mChar.moveSpeed = 0.0f;
                        owner.animation.Rewind();
                        animationLevel = skillLevel;

                        if (animationLevel == 1)
                            owner.PlayAnimation("bladeSong1", 0.0f);
                        else if (animationLevel == 2)
                            owner.PlayAnimation("bladeSong2", 0.0f);
                        else if (animationLevel == 3)
                            owner.PlayAnimation("bladeSong3", 0.0f);
                        owner.animation.wrapMode = WrapMode.Once;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!(bool)owner.bladeSongVoice1)
                                        owner.bladeSongVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong1", typeof(AudioClip));
                                    if ((bool)owner.bladeSongVoice1)
                                        owner.audio.PlayOneShot(owner.bladeSongVoice1, (!owner.mChar.isMine) ? 0.75f : 1.0f);
                                    else
                                        Debug.LogError("Cannot find bladeSong1 voice");
                                }
                                else
                                {
                                    if (!(bool)owner.bladeSongVoice2)
                                        owner.bladeSongVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong2", typeof(AudioClip));
                                    if ((bool)owner.bladeSongVoice2)
                                        owner.audio.PlayOneShot(owner.bladeSongVoice2, (!owner.mChar.isMine) ? 0.75f : 1.0f);
                                    else
                                        Debug.LogError("Cannot find bladeSong2 voice");
                                }
                            }
                        }

                        return Yield(2, new WaitForSeconds(0.30f));
                    case 2:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "bladeSong")
                        {
                            return false;
                        }

                        if (!(bool)owner.bladeSongRingEffect)
                            owner.bladeSongRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_ring", typeof(GameObject));
                        if ((bool)owner.bladeSongRingEffect)
                            owner.mChar.createEffect(owner.bladeSongRingEffect, owner.mTransform.position, owner.mTransform.rotation);
                        else
                            Debug.LogError("Cannot find bladeSong_ring effect");
                        return Yield(3, new WaitForSeconds(0.40f));
                    case 3:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "bladeSong")
                        {
                            return false;
                        }

                        // The speed of -2 holds until the first strike sets it back to 0 in state
                        // 4, 0.2 seconds later.
                        owner.mChar.moveSpeed = -2.0f;
                        targetMask = 130816 - (1 << owner.gameObject.layer);
                        // The counters are reset when the strike phase begins. break skips the
                        // return, so control falls through to the strike-count check after the
                        // switch, which schedules the first strike.
                        targets = null;
                        hitCount = 0;
                        strikeIndex = 0;
                        break;
                    case 4:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "bladeSong")
                        {
                            return false;
                        }

                        // Each strike stops movement and spawns the effect. On the owner it also
                        // hits every returned target for 0.5 * atk + talAdjust(3 * skillLevel); at
                        // skill level 2 that is talAdjust(6). The value hit returns is not checked
                        // here, unlike in Feral Strike.
                        owner.mChar.moveSpeed = 0.0f;
                        if (!(bool)owner.bladeSongEffect)
                            owner.bladeSongEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong", typeof(GameObject));
                        if ((bool)owner.bladeSongEffect)
                            owner.mChar.createEffect(owner.bladeSongEffect, owner.mTransform.position, owner.mTransform.rotation);
                        else
                            Debug.LogError("Cannot find bladeSong effect");
                        if (owner.mChar.isMine)
                        {
                            targets = Damage.FindRecTarget(owner.mTransform.position, owner.mTransform.forward, 1.0f * owner.mChar.rangeMod, 2.0f * owner.mChar.rangeMod, 6.0f * owner.mChar.rangeMod, 3.0f * owner.mChar.rangeMod, targetMask);
                            targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                object current = targetEnumerator.Current;
                                if (!(current is GameObject))
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                target = (GameObject)current;
                                owner.mChar.hit(351, target, (int)(0.5f * owner.mChar.atk + owner.mChar.talAdjust(3 * skillLevel)), 1, 1, 0.2f * owner.mTransform.forward);
                                UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                            }

                            // hitCount grows by one per strike that found anything, so three
                            // enemies caught in one strike still add only 1.
                            if (targets.length > 0)
                                hitCount++;
                        }

                        // strikeIndex rises on every client, not just the owner, so each client
                        // plays the same number of strike effects before the final blade or the
                        // reset.
                        strikeIndex++;
                        break;
                    case 5:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "bladeSong")
                        {
                            return false;
                        }

                        // The blur applies only to the camera of the player controlling this wolf.
                        // The final blade effect that follows spawns on all clients.
                        if (owner.gameObject == Game.mPlayer)
                        {
                            cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddMotionBlur(4.0f, 2.0f, 2.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "speedMask", new Vector4(0.0f, 0.1f, 0.1f, 0.2f));
                        }
                        if (!(bool)owner.bladeSongFinalBladeEffect)
                            owner.bladeSongFinalBladeEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_finalBlade", typeof(GameObject));
                        if ((bool)owner.bladeSongFinalBladeEffect)
                            owner.mChar.createEffect(owner.bladeSongFinalBladeEffect, owner.mTransform.position, owner.mTransform.rotation);
                        else
                            Debug.LogError("Cannot find bladeSong_finalBlade effect");
                        if (owner.mChar.isMine)
                        {
                            // The final query uses 10 * rangeMod where the strikes use 6. Its
                            // damage grows with hitCount as 0.6 * atk + talAdjust(45 + 5 *
                            // hitCount), so seven strikes that each found a target give
                            // talAdjust(80). It passes 354, the same number hasSkill checked
                            // before entering this state.
                            targets = Damage.FindRecTarget(owner.mTransform.position, owner.mTransform.forward, 1.0f * owner.mChar.rangeMod, 2.0f * owner.mChar.rangeMod, 10.0f * owner.mChar.rangeMod, 3.0f * owner.mChar.rangeMod, targetMask);
                            finalTargetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                            while (finalTargetEnumerator.MoveNext())
                            {
                                object current = finalTargetEnumerator.Current;
                                if (!(current is GameObject))
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                finalTarget = (GameObject)current;
                                owner.mChar.hit(354, finalTarget, (int)(0.6f * owner.mChar.atk + owner.mChar.talAdjust(45 + hitCount * 5)), 5, 1, 0.2f * owner.mTransform.forward);
                                UnityScript.Lang.UnityRuntimeServices.Update(finalTargetEnumerator, finalTarget);
                            }
                        }

                        // After the final blade, states 6 and 7 each wait 0.2 seconds and check
                        // the command again before the reset.
                        return Yield(6, new WaitForSeconds(0.20f));
                    case 6:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "bladeSong")
                        {
                            return false;
                        }

                        return Yield(7, new WaitForSeconds(0.20f));
                    case 7:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "bladeSong")
                        {
                            return false;
                        }

                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "bladeSong")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.mTransform.position;
                                owner.mChar.oPosition = owner.mTransform.position;
                                owner.mChar.nDirection = owner.mTransform.forward;
                            }
                        }

                        YieldDefault(1);
                        return false;
                    case 1:
                        return false;
                }

                // Reached after a break from state 3 or state 4. At skill level 3 the limit is 11,
                // so 11 strikes run before this branch is taken. Only a character for which
                // hasSkill(354) is true plays bladeSong4 and moves to state 5 after 0.3s.
                // Otherwise state 7 runs after 0.2s, skipping states 5 and 6.
                if (strikeIndex >= 5 + 2 * skillLevel)
                {
                    if (!owner.mChar.hasSkill(354))
                    {
                        return Yield(7, new WaitForSeconds(0.20f));
                    }

                    owner.PlayAnimation("bladeSong4", 0.20f);
                    return Yield(5, new WaitForSeconds(0.30f));
                }

                // While fewer strikes than the limit have run, the next strike comes as state 4 in
                // 0.2 seconds.
                return Yield(4, new WaitForSeconds(0.20f));
            }
        }
    }

    /// <summary>
    /// Uses the same capture pattern as Blade Song. Its run is: start at 0s, ring effect and camera
    /// blur at 0.2s, the darkEdge status at 0.4s, and the reset at 0.6s.
    /// </summary>
    [System.Serializable]
    internal sealed class DarkEdgeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;

        internal Vector3 direction;

        internal int skillLevel;

        internal Wolf owner;

        public DarkEdgeGenerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new GeneratorEnumerator(position, direction, skillLevel, owner);

        [System.Serializable]
        internal sealed class GeneratorEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal CameraEffect cameraEffect;

            internal Vector3 position;

            internal Vector3 direction;

            internal int skillLevel;

            internal Wolf owner;

            public GeneratorEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                owner = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                    default:
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "darkEdge";
                        if (owner.getDoubleArt())
                        {
                            owner.mChar.addTimeOut("darkEdge", owner.mChar.agiAdjust(120.0f));
                        }

                        owner.mTransform.position = position;
                        owner.mTransform.LookAt((position + Math.vFlat(direction)));
                        owner.animation.Rewind();
                        // Unlike the other two skills, this animation is started with 0.2 rather
                        // than 0 as PlayAnimation's second argument.
                        owner.PlayAnimation("darkEdge", 0.20f);
                        owner.animation.wrapMode = WrapMode.Once;
                        owner.mChar.vMovement = owner.mTransform.forward;
                        owner.mChar.moveSpeed = 0.0f;

                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!(bool)owner.darkEdgeVoice1)
                                        owner.darkEdgeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/darkEdge1", typeof(AudioClip));
                                    if ((bool)owner.darkEdgeVoice1)
                                        owner.audio.PlayOneShot(owner.darkEdgeVoice1, (!owner.mChar.isMine) ? 0.75f : 1.0f);
                                    else
                                        Debug.LogError("Cannot find darkEdge1 voice");
                                }
                                else
                                {
                                    if (!(bool)owner.darkEdgeVoice2)
                                        owner.darkEdgeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/darkEdge2", typeof(AudioClip));
                                    if ((bool)owner.darkEdgeVoice2)
                                        owner.audio.PlayOneShot(owner.darkEdgeVoice2, (!owner.mChar.isMine) ? 0.75f : 1.0f);
                                    else
                                        Debug.LogError("Cannot find darkEdge2 voice");
                                }
                            }
                        }

                        return Yield(2, new WaitForSeconds(0.20f));
                    case 2:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "darkEdge")
                        {
                            return false;
                        }

                        if (!(bool)owner.darkEdgeRingEffect)
                            owner.darkEdgeRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/darkEdge_ring", typeof(GameObject));
                        if ((bool)owner.darkEdgeRingEffect)
                            owner.mChar.createEffect(owner.darkEdgeRingEffect, owner.mTransform.position, owner.mTransform.rotation);
                        else
                            Debug.LogError("Cannot find darkEdge_ring effect");
                        // The camera blur again applies only where this wolf is Game.mPlayer.
                        if (owner.gameObject == Game.mPlayer)
                        {
                            cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddMotionBlur(1.0f, 2.0f, 2.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "speedMask", new Vector4(0.0f, 0.2f, 0.0f, 0.2f));
                        }

                        return Yield(3, new WaitForSeconds(0.20f));
                    case 3:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "darkEdge")
                        {
                            return false;
                        }

                        // Only the owner adds the status, with skillLevel as the level and
                        // chaAdjust(2 * skillLevel) as the third argument, so skill level 3 passes
                        // chaAdjust(6). The last two arguments are 0 and the character's ActorNr.
                        // If the command was replaced before this step, state 3 returns false
                        // first and the status is never added.
                        if (owner.mChar.isMine)
                            owner.mChar.RPC_AddStatus("darkEdge", skillLevel, owner.mChar.chaAdjust(skillLevel * 2), 0, owner.mChar.ActorNr);
                        return Yield(4, new WaitForSeconds(0.20f));
                    case 4:
                        // State 4 has no early return. It resets only when the move is still
                        // current, and the run ends either way.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "darkEdge")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.mTransform.position;
                                owner.mChar.oPosition = owner.mTransform.position;
                                owner.mChar.nDirection = owner.mTransform.forward;
                            }
                        }

                        YieldDefault(1);
                        return false;
                    case 1:
                        return false;
                }
            }
        }
    }

    [System.Serializable]
    internal sealed partial class LunarEclipseGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// These four values are copied into each new LunarEclipseEnumerator.
        /// </summary>
        internal Vector3 position;

        internal Vector3 direction;

        internal int skillLevel;

        internal Wolf owner;

        public LunarEclipseGenerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            owner = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator from the stored values. Vector3 is a struct, so the
        /// enumerator gets its own copies of position and direction.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new LunarEclipseEnumerator(position, direction, skillLevel, owner);

        [System.Serializable]
        internal sealed partial class LunarEclipseEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal CameraEffect cameraEffect;

            internal Vector3 position;

            internal Vector3 direction;

            internal int skillLevel;

            internal Wolf owner;

            /// <summary>
            /// Copies the four values the generator captured, so changes to the generator's fields
            /// after this call do not reach a run already created.
            /// </summary>
            public LunarEclipseEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                owner = self_;
            }
        }
    }
}

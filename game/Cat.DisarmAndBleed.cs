/*
 * Four timed attacks of the Cat hero run here as Unity coroutines. Each generator keeps the cast
 * position, aim direction, skill level and, for three of them, a target actor number, and each
 * GetEnumerator call returns a new enumerator whose MoveNext runs one numbered step per call and
 * hands back a WaitForSeconds before the next. The heart ripper, disarm and bleed state machines
 * share the hero's mChar fields. Their first step sets actionState to "attack" and myCommand to
 * the skill's name, later steps check both before going on, and a closing step returns the hero to
 * "standby". Target search, damage, sp and debuffs run only where mChar.isMine is set, while
 * motion, animation and effects run on every copy. The leap slash enumerator instead steps through
 * the IEnumerator that castMoonBlade returns for the hero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Cat : MonoBehaviour
{
    /// <summary>
    /// Generator of the heart ripper attack.
    /// </summary>
    internal sealed partial class HeartRipper2Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The cast position, aim direction, target actor number and skill level are held here so
        /// that each GetEnumerator call can start a new run with the same arguments.
        /// </summary>
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int tID;
        internal int sLv;
        /// <summary>
        /// The hero whose mChar, transform, animation and effect fields every step reads and
        /// writes.
        /// </summary>
        internal Cat self_;

        public HeartRipper2Generator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each call builds a new enumerator that starts at state 0, so one generator can be
            // run more than once.
            return new Cat.HeartRipper2Generator.HeartRipper2Enumerator(mPos, tDir, tID, sLv, self_);
        }

        /// <summary>
        /// Enumerator of the heart ripper attack.
        /// </summary>
        internal sealed partial class HeartRipper2Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Resolved once at state 0 and reused by states 2 to 4 to lift the collision ignore
            /// between the hero and this actor.
            /// </summary>
            internal GameObject target;
            /// <summary>
            /// Computed at state 2 and reused unchanged by the second sweep at state 3.
            /// </summary>
            internal int layerMask;
            /// <summary>
            /// Filled by FindAreaTarget on the owning client only; state 3 replaces it with the
            /// result of a new search.
            /// </summary>
            internal UnityScript.Lang.Array targets;
            /// <summary>
            /// Set for each damaged target to the point where the hit effect is shown.
            /// </summary>
            internal Vector3 hitPoint;
            internal GameObject firstTarget;
            internal IEnumerator firstEnumerator;
            internal GameObject secondTarget;
            internal IEnumerator secondEnumerator;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int tID;
            internal int sLv;
            internal Cat self_;

            public HeartRipper2Enumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// Each call runs the step chosen by _state. Yield stores the next state and the wait
            /// to hand back, and returning false ends the coroutine. The steps are 0, 2, 3, 4 and
            /// 5, with waits of 0.2, 0.4, 0.2 and 0.2 seconds between them. State 1 is the finished
            /// state.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        // State 0 claims the hero for this attack, moves it to the cast position
                        // and turns it to face the flattened aim direction.
                        this.self_.mChar.actionState = "attack";
                        this.self_.mChar.actionTime = Time.time;
                        this.self_.mChar.myCommand = "heartRipper2";
                        this.self_.transform_0.position = this.mPos;
                        // The facing comes from tDir alone and not from the target's position.
                        this.self_.transform_0.LookAt(this.mPos + Math.vFlat(this.tDir));
                        this.self_.PlayAnimation("heartRipper2", 0f);
                        // WrapMode.Once plays the clip a single time and does not loop it.
                        this.self_.animation.wrapMode = WrapMode.Once;
                        // The dash follows the facing just set, at speed 2, until state 2 sets the
                        // speed to 0.
                        this.self_.mChar.vMovement = this.self_.transform_0.forward;
                        this.self_.mChar.moveSpeed = 2f;
                        // The actor is looked up by network actor number and coerced because the
                        // list holds untyped objects. A missing or destroyed entry leaves target
                        // false under Unity's object test, and the collision toggles are then
                        // skipped.
                        object actor = PhotonClient.ActorNrList[this.tID];
                        if (!(actor is GameObject))
                            actor = RuntimeServices.Coerce(actor, typeof(GameObject));
                        this.target = (GameObject)actor;
                        // Collision with the chosen actor is switched off so the dash can pass
                        // through it. Step 4 turns it back on. If the sequence stops early through
                        // one of the state checks, the ignore is lifted there instead. Skipped
                        // when the actor is missing or is the hero itself, because
                        // IgnoreCollision on its own collider has no use.
                        if (this.target && this.self_.gameObject != this.target)
                        {
                            Physics.IgnoreCollision(this.self_.gameObject.GetComponent<Collider>(), this.target.GetComponent<Collider>());
                        }
                        // 0.2 seconds of dash pass before the first sweep.
                        return Yield(2, new WaitForSeconds(0.2f));

                    // Reached only after YieldDefault(1) at state 5, so any call after the end
                    // returns false.
                    case 1:
                        return false;

                    case 2:
                        // Every resumed step first checks that the hero is still in this attack.
                        // If another action, a stun or a death has replaced actionState or
                        // myCommand, the sequence stops quietly. The later steps never reset
                        // speed or state on top of the new action; only the collision ignore is lifted.
                        if (this.self_.mChar.actionState != "attack" || this.self_.mChar.myCommand != "heartRipper2")
                        {
                            if (this.target && this.self_.gameObject != this.target)
                                Physics.IgnoreCollision(this.self_.gameObject.GetComponent<Collider>(), this.target.GetComponent<Collider>(), false);
                            return false;
                        }
                        // The dash stops before the first sweep looks for targets.
                        this.self_.mChar.moveSpeed = 0f;
                        // The hero's own layer bit is taken out of the fixed mask. With the hero
                        // on layer 8 this is 130816 - 256 = 130560.
                        this.layerMask = 130816 - (1 << this.self_.gameObject.layer);
                        // These are reset on every copy, but only the owner's branch below fills
                        // them.
                        this.targets = null;
                        this.hitPoint = default(Vector3);
                        // Only the owning client searches and deals damage. Remote copies run the
                        // motion and timing and nothing else.
                        if (this.self_.mChar.isMine)
                        {
                            // The search starts at the hero's current position. The second
                            // argument is 1 scaled by rangeMod, so a rangeMod of 1.5 passes 1.5,
                            // and the 5 is passed as is.
                            this.targets = Damage.FindAreaTarget(this.self_.transform_0.position, 1f * this.self_.mChar.rangeMod, 5f, this.layerMask);
                            this.firstEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.firstEnumerator.MoveNext())
                            {
                                object current = this.firstEnumerator.Current;
                                if (!(current is GameObject))
                                    current = RuntimeServices.Coerce(current, typeof(GameObject));
                                this.firstTarget = (GameObject)current;
                                // A non-zero result from hit means damage landed. Only then do the
                                // effect, the shared hit event, the +1 sp and the wound follow.
                                // Skill id is 322 offset by the level in sLv. Damage is half of
                                // atk plus talAdjust(20*sLv+10); with sLv 2 the argument is 50.
                                // The second sweep at step 3 uses 10*sLv+10, which is 30 for the
                                // same level.
                                if (this.self_.mChar.hit(322 + this.sLv, this.firstTarget, (int)(0.5f * this.self_.mChar.atk + this.self_.mChar.talAdjust(20 * this.sLv + 10)), 0, 0, Vector3.zero) != 0)
                                {
                                    // The effect point is the spot on the target's collider bounds
                                    // nearest to a point one unit above the hero.
                                    this.hitPoint = this.firstTarget.GetComponent<Collider>().ClosestPointOnBounds(this.self_.transform_0.position + Vector3.up);
                                    UnityScript.Lang.UnityRuntimeServices.Update(this.firstEnumerator, this.firstTarget);
                                    // The hit effect plays locally first. It is then broadcast
                                    // through ActionEvent only when PhotonClient is initialized,
                                    // so play without a connection still shows it.
                                    this.self_.RPC_nAttack_hit(this.hitPoint, this.self_.transform_0.forward, 0);
                                    if (PhotonClient.IsInitialized())
                                        this.self_.ActionEvent("RPC_nAttack_hit", this.hitPoint, this.self_.transform_0.forward, 0);
                                    // Each target that takes damage adds 1 sp. Three targets in
                                    // one sweep add 3, and a target struck by both sweeps adds 2.
                                    this.self_.mChar.sp = this.self_.mChar.sp + 1;
                                    this.self_.OpenWound(this.firstTarget);
                                    UnityScript.Lang.UnityRuntimeServices.Update(this.firstEnumerator, this.firstTarget);
                                }
                            }
                        }
                        // A 0.4 second pause separates the two sweeps.
                        return Yield(3, new WaitForSeconds(0.4f));

                    case 3:
                        if (this.self_.mChar.actionState != "attack" || this.self_.mChar.myCommand != "heartRipper2")
                        {
                            if (this.target && this.self_.gameObject != this.target)
                                Physics.IgnoreCollision(this.self_.gameObject.GetComponent<Collider>(), this.target.GetComponent<Collider>(), false);
                            return false;
                        }
                        // moveSpeed is -8 for the 0.2 seconds until state 4 sets it back to 0.
                        this.self_.mChar.moveSpeed = -8f;
                        if (this.self_.mChar.isMine)
                        {
                            // The second sweep runs a new search with the same mask, so a target
                            // hit at state 2 can be hit again here.
                            this.targets = Damage.FindAreaTarget(this.self_.transform_0.position, 1f * this.self_.mChar.rangeMod, 5f, this.layerMask);
                            this.secondEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.secondEnumerator.MoveNext())
                            {
                                object current = this.secondEnumerator.Current;
                                if (!(current is GameObject))
                                    current = RuntimeServices.Coerce(current, typeof(GameObject));
                                this.secondTarget = (GameObject)current;
                                if (this.self_.mChar.hit(322 + this.sLv, this.secondTarget, (int)(0.5f * this.self_.mChar.atk + this.self_.mChar.talAdjust(10 * this.sLv + 10)), 0, 0, Vector3.zero) != 0)
                                {
                                    this.hitPoint = this.secondTarget.GetComponent<Collider>().ClosestPointOnBounds(this.self_.transform_0.position + Vector3.up);
                                    UnityScript.Lang.UnityRuntimeServices.Update(this.secondEnumerator, this.secondTarget);
                                    this.self_.RPC_nAttack_hit(this.hitPoint, this.self_.transform_0.forward, 0);
                                    if (PhotonClient.IsInitialized())
                                        this.self_.ActionEvent("RPC_nAttack_hit", this.hitPoint, this.self_.transform_0.forward, 0);
                                    this.self_.mChar.sp = this.self_.mChar.sp + 1;
                                    this.self_.OpenWound(this.secondTarget);
                                    UnityScript.Lang.UnityRuntimeServices.Update(this.secondEnumerator, this.secondTarget);
                                }
                            }
                        }
                        return Yield(4, new WaitForSeconds(0.2f));

                    case 4:
                        if (this.self_.mChar.actionState != "attack" || this.self_.mChar.myCommand != "heartRipper2")
                        {
                            if (this.target && this.self_.gameObject != this.target)
                                Physics.IgnoreCollision(this.self_.gameObject.GetComponent<Collider>(), this.target.GetComponent<Collider>(), false);
                            return false;
                        }
                        // On the normal path the speed is cleared here, and the collision ignore
                        // from state 0 is lifted under the same guard that set it.
                        this.self_.mChar.moveSpeed = 0f;
                        if (this.target && this.self_.gameObject != this.target)
                        {
                            Physics.IgnoreCollision(this.self_.gameObject.GetComponent<Collider>(), this.target.GetComponent<Collider>(), false);
                        }
                        // The last 0.2 seconds let the animation finish before standby.
                        return Yield(5, new WaitForSeconds(0.2f));

                    case 5:
                        // A mismatch here does not stop the step early. The hero is returned to
                        // standby only if this attack still owns it, so an action that took over
                        // is left alone.
                        if (this.self_.mChar.actionState == "attack" && this.self_.mChar.myCommand == "heartRipper2")
                        {
                            this.self_.mChar.actionState = "standby";
                            this.self_.mChar.actionTime = Time.time;
                            this.self_.mChar.myCommand = "none";
                            // On copies not owned locally, nPosition, oPosition and nDirection are
                            // set to the transform where the attack left the hero.
                            if (!this.self_.mChar.isMine)
                            {
                                this.self_.mChar.nPosition = this.self_.transform_0.position;
                                this.self_.mChar.oPosition = this.self_.transform_0.position;
                                this.self_.mChar.nDirection = this.self_.transform_0.forward;
                            }
                        }
                        // YieldDefault(1) moves the enumerator to state 1, which returns false on
                        // any later call.
                        YieldDefault(1);
                        return false;
                }
                // Any state not listed also ends the coroutine.
                return false;
            }
        }
    }

    /// <summary>
    /// Generator of the disarm throw.
    /// </summary>
    [Serializable]
    internal sealed class DisarmGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The cast position. The hero is moved here, and the throw starts 1.2 units above it.
        /// </summary>
        internal Vector3 mPos;

        /// <summary>
        /// The aim direction. It sets the facing and is the throw direction when the target has
        /// gone by state 3.
        /// </summary>
        internal Vector3 tDir;

        /// <summary>
        /// An index into PhotonClient.ActorNrList for the intended target.
        /// </summary>
        internal int tID;

        /// <summary>
        /// The skill level. It scales the timeout, the damage and the status value.
        /// </summary>
        internal int sLv;

        internal Cat self_;

        public DisarmGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each call returns a new enumerator starting at state 0 with copies of these
            // arguments.
            return new Cat.DisarmGenerator.DisarmEnumerator(mPos, tDir, tID, sLv, self_);
        }

        /// <summary>
        /// Enumerator of the disarm throw.
        /// </summary>
        [Serializable]
        internal sealed class DisarmEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Resolved at state 0, where a missing actor cancels the skill. It is checked again at
            /// state 3, because it can be destroyed in between.
            /// </summary>
            internal GameObject target;

            internal Vector3 targetPoint;

            /// <summary>
            /// The MeshRenderers under mWep1, gathered at state 3 and hidden for the throw. They
            /// are turned back on either by the interrupt path at state 4 or at state 6.
            /// </summary>
            internal Component[] weaponRenderers;

            internal MeshRenderer hiddenRenderer;

            /// <summary>
            /// The throw origin, shared by the effect at state 3 and the raycast at state 4.
            /// </summary>
            internal Vector3 origin;

            /// <summary>
            /// The throw direction from origin. It is not normalized, and it is used both for the
            /// effect rotation and as the ray direction.
            /// </summary>
            internal Vector3 direction;

            internal Quaternion rotation;

            internal int layerMask;

            internal RaycastHit rayHit;

            internal GameObject hitObject;

            internal CharacterControl hitChar;

            /// <summary>
            /// The duration from getDebuff, passed to the target's status.
            /// </summary>
            internal int debuffTime;

            internal MeshRenderer shownRenderer;

            internal int hideIndex;

            internal Component[] hideList;

            internal int hideCount;

            internal int showIndex;

            internal Component[] showList;

            internal int showCount;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal int tID;

            internal int sLv;

            internal Cat self_;

            public DisarmEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// Steps 0, 2, 3, 4, 5 and 6 follow each other after waits of 0.2, 0.3, 0.1, 0.2 and
            /// 0.15 seconds. State 1 is the finished state reached through YieldDefault(1).
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        object actor = PhotonClient.ActorNrList[this.tID];
                        if (!(actor is GameObject))
                            actor = RuntimeServices.Coerce(actor, typeof(GameObject));
                        this.target = (GameObject)actor;
                        // Without a live target the skill never starts, and no state, timeout,
                        // animation, effect or voice is applied.
                        if (!this.target)
                        {
                            return false;
                        }
                        this.targetPoint = default(Vector3);
                        this.self_.mChar.actionState = "attack";
                        this.self_.mChar.actionTime = Time.time;
                        this.self_.mChar.myCommand = "disarm";
                        // The "disarm" timeout is 27 + 3 × sLv before agiAdjust, so sLv 2 passes
                        // 33 to agiAdjust.
                        this.self_.mChar.addTimeOut("disarm", this.self_.mChar.agiAdjust(27f + this.sLv * 3));
                        this.self_.transform_0.position = this.mPos;
                        this.self_.transform_0.LookAt(this.mPos + Math.vFlat(this.tDir));
                        // Rewind restarts throw2 from its first frame even if the clip is already
                        // playing.
                        this.self_.animation.Rewind();
                        this.self_.PlayAnimation("throw2", 0f);
                        this.self_.animation.wrapMode = WrapMode.Once;
                        this.self_.mChar.vMovement = this.self_.transform_0.forward;
                        this.self_.mChar.moveSpeed = 2f;
                        // Effect prefabs and voice clips are loaded from Resources on first use
                        // and then cached on the hero for later casts. A failed load logs an error
                        // and the cast goes on without that asset.
                        if (!this.self_.disarmRingEffect)
                            this.self_.disarmRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/disarm_ring", typeof(GameObject));
                        if (this.self_.disarmRingEffect)
                            this.self_.mChar.createEffect(this.self_.disarmRingEffect, this.self_.transform_0.position, Quaternion.identity);
                        else
                            Debug.LogError("Cannot find disarm_ring Effect");
                        // A voice plays only when the pvoice preference is non-zero, which is the
                        // case when it was never set. It plays for the owner's own hero, or when
                        // mGameType is above 4 and mOriginalLayer minus 7 equals the local mTeam.
                        // For example, mOriginalLayer 9 matches team 2.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (this.self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.self_.mChar.mOriginalLayer - 7)
                            {
                                // Range(0, 2) with int arguments returns 0 or 1, which picks one
                                // of two clips with even odds. The owner hears it at volume 1 and
                                // other clients at 0.75.
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!this.self_.disarmVoice1)
                                        this.self_.disarmVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/disarm1", typeof(AudioClip));
                                    if (this.self_.disarmVoice1)
                                        this.self_.audio.PlayOneShot(this.self_.disarmVoice1, !this.self_.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find  disarm1 voice");
                                }
                                else
                                {
                                    if (!this.self_.disarmVoice2)
                                        this.self_.disarmVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/disarm2", typeof(AudioClip));
                                    if (this.self_.disarmVoice2)
                                        this.self_.audio.PlayOneShot(this.self_.disarmVoice2, !this.self_.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find  disarm2 voice");
                                }
                            }
                        }
                        // 0.2 seconds pass at speed 2 before the dash speeds up.
                        return Yield(2, new WaitForSeconds(0.2f));

                    case 1:
                        return false;

                    case 2:
                        if (this.self_.mChar.actionState != "attack" || this.self_.mChar.myCommand != "disarm")
                        {
                            return false;
                        }
                        // The dash speed rises from 2 to 6 for the 0.3 seconds before the throw.
                        this.self_.mChar.moveSpeed = 6f;
                        return Yield(3, new WaitForSeconds(0.3f));

                    case 3:
                        if (this.self_.mChar.actionState != "attack" || this.self_.mChar.myCommand != "disarm")
                        {
                            return false;
                        }
                        // The weapon meshes are hidden here and shown again only at state 6, or at
                        // state 4 if the attack was cancelled.
                        this.weaponRenderers = this.self_.mChar.mWep1.GetComponentsInChildren(typeof(MeshRenderer));
                        this.hideIndex = 0;
                        this.hideList = this.weaponRenderers;
                        this.hideCount = this.hideList.Length;
                        for (; this.hideIndex < this.hideCount; this.hideIndex++)
                            ((MeshRenderer)this.hideList[this.hideIndex]).enabled = false;
                        // The origin is the cast position raised by 1.2, not the spot the dash has
                        // carried the hero to.
                        this.origin = this.mPos + 1.2f * Vector3.up;
                        // This is the fallback aim when the target has gone: tDir lowered by 1.2.
                        this.direction = this.tDir - 1.2f * Vector3.up;
                        if (this.target)
                        {
                            // center - mPos - 1.2·up equals center - origin, so the throw aims
                            // from the origin at the middle of the target's collider bounds.
                            this.direction = this.target.GetComponent<Collider>().bounds.center - this.mPos - 1.2f * Vector3.up;
                        }
                        // The effect is rotated so that its forward axis points along the throw
                        // direction.
                        this.rotation = Quaternion.FromToRotation(Vector3.forward, this.direction);
                        if (!this.self_.disarmEffect)
                            this.self_.disarmEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/disarm", typeof(GameObject));
                        // The throw effect is instantiated directly, not through createEffect as
                        // the ring was.
                        if (this.self_.disarmEffect)
                            UnityEngine.Object.Instantiate(this.self_.disarmEffect, this.origin, this.rotation);
                        else
                            Debug.LogError("Cannot find disarm Effect");
                        return Yield(4, new WaitForSeconds(0.1f));

                    case 4:
                        // If the attack was cancelled after the weapon was hidden, the weapon is
                        // shown again at once. The only exception is while an "invisible" status
                        // is present, which keeps the hero fully hidden.
                        if (this.self_.mChar.actionState != "attack" || this.self_.mChar.myCommand != "disarm")
                        {
                            if (this.self_.mChar.getStatus("invisible") == null)
                                for (int i = 0; i < this.weaponRenderers.Length; i++)
                                    ((MeshRenderer)this.weaponRenderers[i]).enabled = true;
                            return false;
                        }
                        // The hero stops before the ray is cast.
                        this.self_.mChar.moveSpeed = 0f;
                        if (this.self_.mChar.isMine)
                        {
                            // The mask clears the hero's own layer and layers 1 and 2. With the
                            // hero on layer 8 this gives ~(256 + 2 + 4) = ~262, so every other
                            // layer stays set.
                            this.layerMask = ~((1 << this.self_.gameObject.layer) + 2 + 4);
                            this.rayHit = default(RaycastHit);
                            // The ray reaches up to 20 units along direction from origin. A miss
                            // leaves no effect and no damage.
                            if (Physics.Raycast(this.origin, this.direction, out this.rayHit, 20f, this.layerMask))
                            {
                                // The hit effect plays at the point the ray struck, even when the
                                // object there has no CharacterControl.
                                this.self_.RPC_disarm_hit(this.rayHit.point, this.self_.transform_0.forward, 0);
                                if (PhotonClient.IsInitialized())
                                    this.self_.ActionEvent("RPC_disarm_hit", this.rayHit.point, this.self_.transform_0.forward, 0);
                                this.hitObject = this.rayHit.collider.gameObject;
                                this.hitChar = (CharacterControl)this.hitObject.GetComponent(typeof(CharacterControl));
                                // The && stops hit from being called when the object has no
                                // CharacterControl. Damage uses skill id 99 and 0.5·atk +
                                // talAdjust(10·sLv), so sLv 3 passes 30. Only a non-zero result
                                // brings the wound, the status and the sp.
                                if (this.hitChar && this.self_.mChar.hit(99, this.hitObject, (int)(0.5f * this.self_.mChar.atk + this.self_.mChar.talAdjust(10 * this.sLv)), 1, 0, this.self_.transform_0.forward) != 0)
                                {
                                    this.self_.OpenWound(this.hitObject);
                                    // The base duration is 6, or 9 when hasSkill(443) is true, and
                                    // getDebuff adjusts it using the caster's and the target's
                                    // cha.
                                    this.debuffTime = Damage.getDebuff(6 + (!this.self_.mChar.hasSkill(443) ? 0 : 3), this.self_.mChar.cha, this.hitChar.cha);
                                    // The status carries the skill level, the computed duration, a
                                    // value of 10·sLv and the caster's ActorNr.
                                    this.hitChar.RPC_AddStatus("disarm", this.sLv, this.debuffTime, 10 * this.sLv, this.self_.mChar.ActorNr);
                                    this.self_.mChar.sp = this.self_.mChar.sp + 1;
                                }
                            }
                        }
                        return Yield(5, new WaitForSeconds(0.2f));

                    case 5:
                        // Standby is set only while disarm still owns the hero. A mismatch does
                        // not end the coroutine, so state 6 still runs and shows the weapon again.
                        if (this.self_.mChar.actionState == "attack" && this.self_.mChar.myCommand == "disarm")
                        {
                            this.self_.mChar.moveSpeed = 0f;
                            this.self_.mChar.actionState = "standby";
                            this.self_.mChar.actionTime = Time.time;
                            this.self_.mChar.myCommand = "none";
                            if (!this.self_.mChar.isMine)
                            {
                                this.self_.mChar.nPosition = this.self_.transform_0.position;
                                this.self_.mChar.oPosition = this.self_.transform_0.position;
                                this.self_.mChar.nDirection = this.self_.transform_0.forward;
                            }
                        }
                        // The weapon returns 0.15 seconds after the attack ends.
                        return Yield(6, new WaitForSeconds(0.15f));

                    case 6:
                        // This runs whether or not the attack was cancelled at state 5. It is
                        // skipped only while the hero has "invisible" status.
                        if (this.self_.mChar.getStatus("invisible") == null)
                        {
                            this.showIndex = 0;
                            this.showList = this.weaponRenderers;
                            this.showCount = this.showList.Length;
                            for (; this.showIndex < this.showCount; this.showIndex++)
                                ((MeshRenderer)this.showList[this.showIndex]).enabled = true;
                        }
                        YieldDefault(1);
                        return false;
                }
                return false;
            }
        }
    }

    /// <summary>
    /// Generator of the bleed throw.
    /// </summary>
    [Serializable]
    internal sealed class BleedGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The same argument set as the disarm generator: cast position, aim direction, target
        /// actor number and skill level.
        /// </summary>
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal int tID;

        internal int sLv;

        internal Cat self_;

        public BleedGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each call returns a new enumerator starting at state 0.
            return new Cat.BleedGenerator.BleedEnumerator(mPos, tDir, tID, sLv, self_);
        }

        /// <summary>
        /// Enumerator of the bleed throw.
        /// </summary>
        [Serializable]
        internal sealed class BleedEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Resolved at state 0, where a missing actor cancels the skill. It is checked again at
            /// state 3 before aiming.
            /// </summary>
            internal GameObject target;

            internal Vector3 targetPoint;

            /// <summary>
            /// The weapon meshes hidden at state 3. They are turned back on at state 6 or at an
            /// interruption at state 4.
            /// </summary>
            internal Component[] weaponRenderers;

            internal MeshRenderer hiddenRenderer;

            internal Vector3 origin;

            internal Vector3 direction;

            internal Quaternion rotation;

            internal int layerMask;

            internal RaycastHit rayHit;

            internal GameObject hitObject;

            internal CharacterControl hitChar;

            internal int debuffTime;

            internal MeshRenderer shownRenderer;

            internal int hideIndex;

            internal Component[] hideList;

            internal int hideCount;

            internal int showIndex;

            internal Component[] showList;

            internal int showCount;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal int tID;

            internal int sLv;

            internal Cat self_;

            public BleedEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// This has the same steps, waits and checks as the disarm throw. It differs in command
            /// name, timeout, assets, damage term and status.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        object actor = PhotonClient.ActorNrList[this.tID];
                        if (!(actor is GameObject))
                            actor = RuntimeServices.Coerce(actor, typeof(GameObject));
                        this.target = (GameObject)actor;
                        // With no live target nothing is applied, including the timeout.
                        if (!this.target)
                        {
                            return false;
                        }
                        this.targetPoint = default(Vector3);
                        this.self_.mChar.actionState = "attack";
                        this.self_.mChar.actionTime = Time.time;
                        this.self_.mChar.myCommand = "bleed";
                        // The "bleed" timeout is 54 + 6 × sLv before agiAdjust, double the disarm
                        // formula. sLv 2 passes 66.
                        this.self_.mChar.addTimeOut("bleed", this.self_.mChar.agiAdjust(54f + this.sLv * 6));
                        this.self_.transform_0.position = this.mPos;
                        this.self_.transform_0.LookAt(this.mPos + Math.vFlat(this.tDir));
                        this.self_.animation.Rewind();
                        this.self_.PlayAnimation("throw2", 0f);
                        this.self_.animation.wrapMode = WrapMode.Once;
                        this.self_.mChar.vMovement = this.self_.transform_0.forward;
                        this.self_.mChar.moveSpeed = 2f;
                        // The ring prefab and the two voices are cached on the hero after their
                        // first load, just as for disarm.
                        if (!this.self_.bleedRingEffect)
                            this.self_.bleedRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/bleed_ring", typeof(GameObject));
                        if (this.self_.bleedRingEffect)
                            this.self_.mChar.createEffect(this.self_.bleedRingEffect, this.self_.transform_0.position, Quaternion.identity);
                        else
                            Debug.LogError("Cannot find bleed_ring Effect");
                        // The voice rules match disarm: the preference is on by default, and the
                        // voice plays for the owner's hero or for a teammate's hero in game types
                        // above 4.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (this.self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.self_.mChar.mOriginalLayer - 7)
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!this.self_.bleedVoice1)
                                        this.self_.bleedVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/bleed1", typeof(AudioClip));
                                    if (this.self_.bleedVoice1)
                                        this.self_.audio.PlayOneShot(this.self_.bleedVoice1, !this.self_.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find  bleed1 voice");
                                }
                                else
                                {
                                    if (!this.self_.bleedVoice2)
                                        this.self_.bleedVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/bleed2", typeof(AudioClip));
                                    if (this.self_.bleedVoice2)
                                        this.self_.audio.PlayOneShot(this.self_.bleedVoice2, !this.self_.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find  bleed2 voice");
                                }
                            }
                        }
                        return Yield(2, new WaitForSeconds(0.2f));

                    case 1:
                        return false;

                    case 2:
                        if (this.self_.mChar.actionState != "attack" || this.self_.mChar.myCommand != "bleed")
                        {
                            return false;
                        }
                        // The dash speed rises to 6 for 0.3 seconds before the throw.
                        this.self_.mChar.moveSpeed = 6f;
                        return Yield(3, new WaitForSeconds(0.3f));

                    case 3:
                        if (this.self_.mChar.actionState != "attack" || this.self_.mChar.myCommand != "bleed")
                        {
                            return false;
                        }
                        this.weaponRenderers = this.self_.mChar.mWep1.GetComponentsInChildren(typeof(MeshRenderer));
                        this.hideIndex = 0;
                        this.hideList = this.weaponRenderers;
                        this.hideCount = this.hideList.Length;
                        for (; this.hideIndex < this.hideCount; this.hideIndex++)
                            ((MeshRenderer)this.hideList[this.hideIndex]).enabled = false;
                        // The throw starts 1.2 above the cast position, whatever distance the dash
                        // covered.
                        this.origin = this.mPos + 1.2f * Vector3.up;
                        this.direction = this.tDir - 1.2f * Vector3.up;
                        if (this.target)
                        {
                            // This aims from the origin at the centre of the target's collider
                            // bounds. tDir lowered by 1.2 is used only if the target is gone.
                            this.direction = this.target.GetComponent<Collider>().bounds.center - this.mPos - 1.2f * Vector3.up;
                        }
                        this.rotation = Quaternion.FromToRotation(Vector3.forward, this.direction);
                        if (!this.self_.bleedFireEffect)
                            this.self_.bleedFireEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/bleed_fire", typeof(GameObject));
                        if (this.self_.bleedFireEffect)
                            UnityEngine.Object.Instantiate(this.self_.bleedFireEffect, this.origin, this.rotation);
                        else
                            Debug.LogError("Cannot find bleed_fire Effect");
                        return Yield(4, new WaitForSeconds(0.1f));

                    case 4:
                        if (this.self_.mChar.actionState != "attack" || this.self_.mChar.myCommand != "bleed")
                        {
                            // The weapon comes back early after a cancellation, unless an
                            // "invisible" status is present.
                            if (this.self_.mChar.getStatus("invisible") == null)
                                for (int i = 0; i < this.weaponRenderers.Length; i++)
                                    ((MeshRenderer)this.weaponRenderers[i]).enabled = true;
                            return false;
                        }
                        this.self_.mChar.moveSpeed = 0f;
                        if (this.self_.mChar.isMine)
                        {
                            // ~(6 + (1 << layer)) is the same mask as the disarm throw's: the
                            // hero's own layer and layers 1 and 2 are cleared.
                            this.layerMask = ~(6 + (1 << this.self_.gameObject.layer));
                            this.rayHit = default(RaycastHit);
                            if (Physics.Raycast(this.origin, this.direction, out this.rayHit, 20f, this.layerMask))
                            {
                                this.self_.RPC_bleed_hit(this.rayHit.point, this.self_.transform_0.forward, 0);
                                if (PhotonClient.IsInitialized())
                                    this.self_.ActionEvent("RPC_bleed_hit", this.rayHit.point, this.self_.transform_0.forward, 0);
                                this.hitObject = this.rayHit.collider.gameObject;
                                this.hitChar = (CharacterControl)this.hitObject.GetComponent(typeof(CharacterControl));
                                // The damage term is talAdjust(10·sLv + 5), so sLv 2 passes 25.
                                // Only a non-zero hit on an object with CharacterControl goes on
                                // to the wound and status.
                                if (this.hitChar && this.self_.mChar.hit(99, this.hitObject, (int)(0.5f * this.self_.mChar.atk + this.self_.mChar.talAdjust(10 * this.sLv + 5)), 1, 0, this.self_.transform_0.forward) != 0)
                                {
                                    this.self_.OpenWound(this.hitObject);
                                    // The base duration is 12, or 15 with hasSkill(443), twice the
                                    // disarm base before the bonus.
                                    this.debuffTime = Damage.getDebuff(12 + (!this.self_.mChar.hasSkill(443) ? 0 : 3), this.self_.mChar.cha, this.hitChar.cha);
                                    // Unlike disarm, the status value passed here is 0. The level,
                                    // duration and caster's ActorNr are passed the same way.
                                    this.hitChar.RPC_AddStatus("bleed", this.sLv, this.debuffTime, 0, this.self_.mChar.ActorNr);
                                    this.self_.mChar.sp = this.self_.mChar.sp + 1;
                                }
                            }
                        }
                        return Yield(5, new WaitForSeconds(0.2f));

                    case 5:
                        // Standby only if bleed still owns the hero. State 6 runs either way.
                        if (this.self_.mChar.actionState == "attack" && this.self_.mChar.myCommand == "bleed")
                        {
                            this.self_.mChar.moveSpeed = 0f;
                            this.self_.mChar.actionState = "standby";
                            this.self_.mChar.actionTime = Time.time;
                            this.self_.mChar.myCommand = "none";
                            if (!this.self_.mChar.isMine)
                            {
                                this.self_.mChar.nPosition = this.self_.transform_0.position;
                                this.self_.mChar.oPosition = this.self_.transform_0.position;
                                this.self_.mChar.nDirection = this.self_.transform_0.forward;
                            }
                        }
                        return Yield(6, new WaitForSeconds(0.15f));

                    case 6:
                        // The weapon is shown again 0.15 seconds after the attack ends, unless the
                        // hero has "invisible" status.
                        if (this.self_.mChar.getStatus("invisible") == null)
                        {
                            this.showIndex = 0;
                            this.showList = this.weaponRenderers;
                            this.showCount = this.showList.Length;
                            for (; this.showIndex < this.showCount; this.showIndex++)
                                ((MeshRenderer)this.showList[this.showIndex]).enabled = true;
                        }
                        YieldDefault(1);
                        return false;
                }
                return false;
            }
        }
    }

    /// <summary>
    /// Generator of the leap slash.
    /// </summary>
    [Serializable]
    internal sealed partial class MoonBladeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// No target actor is taken here, only the cast position, aim direction and skill level.
        /// </summary>
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal int sLv;

        internal Cat self_;

        public MoonBladeGenerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each call returns a new enumerator, and that enumerator starts its own routine on
            // its first step.
            return new Cat.MoonBladeGenerator.MoonBladeEnumerator(mPos, tDir, sLv, self_);
        }

        /// <summary>
        /// Enumerator of the leap slash.
        /// </summary>
        [Serializable]
        internal sealed partial class MoonBladeEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal CameraEffect tif;

            internal int tig;

            internal UnityScript.Lang.Array tih;

            internal CharacterControl tii;

            internal GameObject tij;

            internal IEnumerator tik;

            internal GameObject til;

            internal IEnumerator tim;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal int sLv;

            internal Cat self_;

            public MoonBladeEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.sLv = sLv;
                this.self_ = self_;
            }

            // The body of this coroutine is Cat.castMoonBlade (Cat.MoonBlades.cs); this runs it step by step.
            private IEnumerator routine;

            public override bool MoveNext()
            {
                // The routine is created on the first MoveNext and not in the constructor, so
                // castMoonBlade runs nothing until the coroutine is first stepped.
                if (routine == null) routine = self_.castMoonBlade(mPos, tDir, sLv);
                // Each call advances the routine once, and its end ends this coroutine. Its value
                // is cast with as, so anything that is not a WaitForSeconds is handed on as null.
                // The state passed to Yield is never read by this MoveNext.
                return routine.MoveNext() && Yield(2, routine.Current as WaitForSeconds);
            }
        }
    }
}

using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using UnityScript.Lang;
using Boo.Lang;

public partial class Penguin : MonoBehaviour
{
    public virtual IEnumerator RPC_dispell(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new DispellGenerator(mPos, sLv, this).GetEnumerator(); }

    internal sealed partial class DispellGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Coroutine wrapper for the dispel skill; the cast position, skill level and owner are
        /// stored so each enumeration starts a fresh state machine with the same inputs.
        /// </summary>
        public DispellGenerator(Vector3 mPos, int sLv, Penguin self_)
        {
            this.yvr = mPos;
            this.yvs = sLv;
            this.yvt = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each call returns a new enumerator, so enumerating twice runs the whole skill twice
            // from the first step.
            return new Penguin.DispellGenerator.DispellEnumerator(yvr, yvs, yvt);
        }

        [Serializable]
        internal sealed class DispellEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal CameraEffect cameraEffect;
            internal GameObject[] items;
            internal GameObject item;
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal CharacterControl targetControl;
            internal GameObject target;
            internal IEnumerator targetEnumerator;
            internal int itemIndex;
            internal GameObject[] itemArray;
            internal int itemCount;
            internal Vector3 mPos;
            internal int sLv;
            internal Penguin self_;
            public DispellEnumerator(Vector3 mPos, int sLv, Penguin self_)
            {
                this.mPos = mPos;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// Step order: the default state sets the timeout, plays the effect and voice and waits
            /// 0.1s; state 2 then clears orbs and applies dispel; state 1 ends the routine.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // State 1 is the finished state; any further MoveNext call stops at once.
                    case 1:
                        {
                            return false;
                        }

                    case 2:
                        {
                            // Orbs are cleared on every client, not only the owner's, so each
                            // client removes its own copies locally without a network call.
                            items = GameObject.FindGameObjectsWithTag("Item");
                            itemIndex = 0;
                            itemArray = items;
                            // If no object carries the "Item" tag, the array is empty and the loop
                            // body never runs.
                            itemCount = itemArray.Length;
                            // Only orbs named "mirageOrb" or "skyOrb" are removed, and only those
                            // closer than 6 units to the cast position; comparing squared distance
                            // against 36 avoids a square root.
                            for (; itemIndex < itemCount; itemIndex++)
                                if (itemArray[itemIndex].name == "mirageOrb" || itemArray[itemIndex].name == "skyOrb")
                                    if (!((itemArray[itemIndex].transform.position - mPos).sqrMagnitude >= 6 * 6))
                                        UnityEngine.Object.Destroy(itemArray[itemIndex]);
                            // Only the owning client applies the status, so the RPC is sent once
                            // and not once per client.
                            if (self_.mChar.isMine)
                            {
                                targetMask = 130818;
                                // The area is measured from the hero's current position, not from
                                // mPos, and both radii scale with rangeMod; for example rangeMod
                                // 1.2 gives 6 and 3.6.
                                targets = Damage.FindAreaTarget(self_.cachedTransform.position, 5 * self_.mChar.rangeMod, 3 * self_.mChar.rangeMod, targetMask);
                                targetControl = null;
                                targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                                // Targets that have no CharacterControl are skipped.
                                while (targetEnumerator.MoveNext())
                                {
                                    object obj = targetEnumerator.Current;
                                    if (!(obj is GameObject))
                                        obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
                                    target = (GameObject) obj;
                                    targetControl = (CharacterControl) target.GetComponent(typeof(CharacterControl));
                                    UnityRuntimeServices.Update(targetEnumerator, target);
                                    if (targetControl)
                                        targetControl.RPC_AddStatus("dispell", 2 * sLv + (!self_.mChar.hasSkill(422) ? 0 : 1), 1, 0, self_.mChar.ActorNr);
                                }
                            }
                            // The routine ends in state 1 so that a later MoveNext returns false.
                            YieldDefault(1);
                            return false;
                        }

                    default:
                        {
                            // Entry step: timestamp the action and start the cooldown, which grows
                            // with skill level (3 + sLv seconds before the agility adjustment).
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.addTimeOut("dispell", self_.mChar.agiAdjust((float) (3 + sLv)));
                            // Effect and voice assets are loaded on first use and cached on the
                            // Penguin, so later casts skip Resources.Load.
                            if (!self_.KQBLMCQYBA)
                                self_.KQBLMCQYBA = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/dispell", typeof(GameObject));
                            if (self_.KQBLMCQYBA)
                                self_.mChar.createEffect(self_.KQBLMCQYBA, self_.cachedTransform.position, self_.cachedTransform.rotation);
                            else
                                Debug.LogError("Cannot find dispell effect");
                            // Voices play only when the "pvoice" preference is on, which is the
                            // default, and only for the owner or, in game types above 4, for a
                            // hero on the local team.
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                                if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
                                    if (!(Time.time <= self_.dispellVoiceTime))
                                    {
                                        self_.dispellVoiceTime = Time.time + 6f;
                                        if (UnityEngine.Random.Range(0, 2) == 0)
                                        {
                                            if (!self_.dispellVoice1)
                                                self_.dispellVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/dispell1", typeof(AudioClip));
                                            if (self_.dispellVoice1)
                                                self_.audio.PlayOneShot(self_.dispellVoice1, (!self_.mChar.isMine) ? 0.75f : 1f);
                                            else
                                                Debug.LogError("Cannot find dispell1 voice");
                                        }
                                        else
                                        {
                                            if (!self_.dispellVoice2)
                                                self_.dispellVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/dispell2", typeof(AudioClip));
                                            if (self_.dispellVoice2)
                                                self_.audio.PlayOneShot(self_.dispellVoice2, (!self_.mChar.isMine) ? 0.75f : 1f);
                                            else
                                                Debug.LogError("Cannot find dispell2 voice");
                                        }
                                    }
                            // The screen warp is shown only on the local player's own camera.
                            if ((UnityEngine.Object) self_.gameObject == (UnityEngine.Object) Game.mPlayer)
                            {
                                cameraEffect = (CameraEffect) Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                                cameraEffect.AddScreenWarp(0.1f, "ringMask", 1.5f, new Vector4(0, 0.15f, 0, 0.15f));
                            }
                            // The 0.1s delay lets the effect start before the orbs are cleared and
                            // the dispel is applied.
                            return Yield(2, new WaitForSeconds(0.1f));
                        }
                }
            }
        }
    }

    public virtual IEnumerator RPC_blink(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new BlinkGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }

    [Serializable]
    internal sealed class BlinkGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal int tID;

        internal int sLv;

        internal Penguin self_;

        /// <summary>
        /// Coroutine wrapper for the blink dash; it is started with the cast position, facing,
        /// target id, skill level and owner.
        /// </summary>
        public BlinkGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Penguin.BlinkGenerator.BlinkEnumerator(mPos, tDir, tID, sLv, self_);
        }

        [Serializable]
        internal sealed class BlinkEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int targetMask;

            internal UnityScript.Lang.Array targets;

            internal GameObject target;

            internal IEnumerator targetEnumerator;

            internal CharacterController controller;

            internal GameObject passedTarget;

            internal IEnumerator passedEnumerator;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal int tID;

            internal int sLv;

            internal Penguin self_;

            public BlinkEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// States run default, then 2, 3, 4 and 5; each later state stops early if the action
            /// was replaced by something other than an attack using "blink".
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        {
                            return false;
                        }

                    case 2:
                        {
                            // This guard stops the dash if the hero was interrupted or given a new
                            // command during the wait.
                            if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "blink")
                                return false;
                            self_.mChar.moveSpeed = 3f;
                            // Lock statuses are cleared twice, at the start and at the end of the
                            // dash, with strength 2 * sLv.
                            self_.mChar.removeLockStatus(2 * sLv);
                            return Yield(3, new WaitForSeconds(0.2f));
                        }

                    case 3:
                        {
                            if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "blink")
                                return false;
                            targetMask = 130818;
                            // Targets come from a rectangle ahead of the hero; every one of them
                            // has collision with the hero switched off before the move so the dash
                            // passes through them.
                            targets = Damage.FindRecTarget(self_.cachedTransform.position, self_.cachedTransform.forward, 3f, 3f, 6f, 2f, targetMask);
                            targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                object obj = targetEnumerator.Current;
                                if (!(obj is GameObject))
                                    obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
                                target = (GameObject) obj;
                                if (target && (UnityEngine.Object) self_.gameObject != (UnityEngine.Object) target)
                                {
                                    Physics.IgnoreCollision(self_.gameObject.collider, target.collider, true);
                                    UnityRuntimeServices.Update(targetEnumerator, target);
                                }
                            }
                            controller = (CharacterController) self_.GetComponent(typeof(CharacterController));
                            // The dash distance is 3 * sLv + 2 units along the hero's facing; for
                            // example sLv 2 moves 8 units in one Move call.
                            controller.Move((3 * sLv + 2) * self_.transform.forward);
                            // Collisions are turned back on for the same target list right after
                            // the move, so the ignore never outlasts this step.
                            passedEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                            while (passedEnumerator.MoveNext())
                            {
                                object obj = passedEnumerator.Current;
                                if (!(obj is GameObject))
                                    obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
                                passedTarget = (GameObject) obj;
                                if (passedTarget && (UnityEngine.Object) self_.gameObject != (UnityEngine.Object) passedTarget)
                                {
                                    Physics.IgnoreCollision(self_.gameObject.collider, passedTarget.collider, false);
                                    UnityRuntimeServices.Update(passedEnumerator, passedTarget);
                                }
                            }
                            if (!self_.gameObject_6)
                                self_.gameObject_6 = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/blink", typeof(GameObject));
                            if (self_.gameObject_6)
                                UnityEngine.Object.Instantiate(self_.gameObject_6, self_.cachedTransform.position, self_.cachedTransform.rotation);
                            else
                                Debug.LogError("Cannot find blink effect");
                            return Yield(4, new WaitForSeconds(0.1f));
                        }

                    case 4:
                        {
                            if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "blink")
                                return false;
                            self_.mChar.moveSpeed = 0f;
                            self_.mChar.removeLockStatus(2 * sLv);
                            // While the owner still has multiCast charges, one charge is used up,
                            // the blink is recast from the new position and this routine ends
                            // without resetting to standby.
                            if (self_.mChar.isMine && self_.mChar.getStatusLv("multiCast") > 0)
                            {
                                // The status is removed once its level drops to zero.
                                if (self_.mChar.reduceStatusLv("multiCast", 1) == 0)
                                    self_.mChar.RPC_RemoveStatus("multiCast");
                                self_.RPC_blink_multiCast(self_.cachedTransform.position, self_.cachedTransform.forward, tID, sLv);
                                // The recast goes out to other clients only while the Photon
                                // client is initialised.
                                if (PhotonClient.IsInitialized())
                                    self_.ActionEvent("RPC_blink" + sLv, self_.cachedTransform.position, self_.cachedTransform.forward, tID);
                                return false;
                            }
                            return Yield(5, new WaitForSeconds(0.2f));
                        }

                    case 5:
                        {
                            // Standby is restored only if the blink is still the current action,
                            // so a newer command is left untouched.
                            if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "blink")
                            {
                                self_.mChar.moveSpeed = 0;
                                self_.mChar.actionState = "standby";
                                self_.mChar.actionTime = Time.time;
                                self_.mChar.myCommand = "none";
                                // For remote copies, the network position and direction are set to
                                // the final position so interpolation does not pull the hero back.
                                if (!self_.mChar.isMine)
                                {
                                    self_.mChar.nPosition = self_.cachedTransform.position;
                                    self_.mChar.oPosition = self_.cachedTransform.position;
                                    self_.mChar.nDirection = self_.cachedTransform.forward;
                                }
                            }
                            YieldDefault(1);
                            return false;
                        }

                    default:
                        {
                            // Entry step: the hero snaps to the cast position and turns toward the
                            // flattened direction, so every client starts the dash from the same
                            // pose.
                            self_.mChar.actionState = "attack";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "blink";
                            // The blink cooldown is 12 seconds before the agility adjustment.
                            self_.mChar.addTimeOut("blink", self_.mChar.agiAdjust(12f));
                            self_.transform.position = mPos;
                            self_.transform.LookAt(mPos + Math.vFlat(tDir));
                            self_.animation.Rewind();
                            self_.PlayAnimation("blink", 0);
                            self_.animation.wrapMode = WrapMode.Once;
                            self_.mChar.vMovement = self_.cachedTransform.forward;
                            self_.mChar.moveSpeed = 0;
                            if (!self_.blinkRingEffect)
                                self_.blinkRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/blink_ring", typeof(GameObject));
                            if (self_.blinkRingEffect)
                                UnityEngine.Object.Instantiate(self_.blinkRingEffect, self_.cachedTransform.position, self_.cachedTransform.rotation);
                            else
                                Debug.LogError("Cannot find blink_ring effect");
                            // The blink voice has no cooldown, unlike dispel and mpTransfer.
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                                if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
                                    if (UnityEngine.Random.Range(0, 2) == 0)
                                    {
                                        if (!self_.blinkVoice1)
                                            self_.blinkVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/blink1", typeof(AudioClip));
                                        if (self_.blinkVoice1)
                                            self_.audio.PlayOneShot(self_.blinkVoice1, (!self_.mChar.isMine) ? 0.75f : 1f);
                                        else
                                            Debug.LogError("Cannot find blink1 voice");
                                    }
                                    else
                                    {
                                        if (!self_.blinkVoice2)
                                            self_.blinkVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/blink2", typeof(AudioClip));
                                        if (self_.blinkVoice2)
                                            self_.audio.PlayOneShot(self_.blinkVoice2, (!self_.mChar.isMine) ? 0.75f : 1f);
                                        else
                                            Debug.LogError("Cannot find blink2 voice");
                                    }
                            // With skill 431, the owner has a luck-adjusted roll, 12 in 100 before
                            // adjustment, to gain one multiCast charge; no roll is made while the
                            // status is already active, so charges do not pile up.
                            if (self_.mChar.isMine && self_.mChar.hasSkill(431) && !self_.mChar.hasStatus("multiCast") && UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(12))
                            {
                                if (self_.multiCastEffect)
                                    self_.mChar.createEffect(self_.multiCastEffect, self_.cachedTransform.position, self_.cachedTransform.rotation);
                                self_.mChar.RPC_AddStatus("multiCast", 1, 3, 0, self_.mChar.ActorNr);
                            }
                            return Yield(2, new WaitForSeconds(0.1f));
                        }
                }
            }
        }
    }

    public virtual IEnumerator RPC_mpTransfer(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new MpTransferGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }

    [Serializable]
    internal sealed class MpTransferGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal int tID;

        internal int sLv;

        internal Penguin self_;

        /// <summary>
        /// Coroutine wrapper for the mana transfer to an allied player chosen by actor number.
        /// </summary>
        public MpTransferGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Penguin.MpTransferGenerator.MpTransferEnumerator(mPos, tDir, tID, sLv, self_);
        }

        [Serializable]
        internal sealed class MpTransferEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameObject target;

            internal CharacterControl targetControl;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal int tID;

            internal int sLv;

            internal Penguin self_;

            public MpTransferEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        {
                            return false;
                        }

                    case 2:
                        {
                            // The transfer is cancelled if the hero was interrupted during the
                            // 0.3s windup.
                            if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "mpTransfer")
                                return false;
                            // Only the owner sends the heal RPC; the target can have left in the
                            // meantime, so it is checked again here.
                            if (self_.mChar.isMine && target)
                            {
                                targetControl = (CharacterControl) target.GetComponent(typeof(CharacterControl));
                                if (targetControl)
                                {
                                    // The amount is 30 * sLv plus 10% of max mana, plus half the
                                    // level with skill 432, each part rounded down; for example
                                    // sLv 2, mmp 400 and Lv 10 with the skill give 60 + 40 + 5 =
                                    // 105.
                                    targetControl.RPC_AddHeal(1, 0, 30 * sLv + Mathf.FloorToInt(0.1f * self_.mChar.mmp) + (!self_.mChar.hasSkill(432) ? 0 : Mathf.FloorToInt(0.5f * self_.mChar.Lv)), 0, 0, 0, self_.mChar.ActorNr);
                                    if (!self_.mpTransferEffect)
                                        self_.mpTransferEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/mpTransfer", typeof(GameObject));
                                    if (self_.mpTransferEffect)
                                        targetControl.createEffect(self_.mpTransferEffect, target.transform.position, target.transform.rotation);
                                    else
                                        Debug.LogError("Cannot find mpTransfer Effect");
                                }
                            }
                            return Yield(3, new WaitForSeconds(0.2f));
                        }

                    case 3:
                        {
                            if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "mpTransfer")
                            {
                                self_.mChar.moveSpeed = 0;
                                self_.mChar.actionState = "standby";
                                self_.mChar.actionTime = Time.time;
                                self_.mChar.myCommand = "none";
                                if (!self_.mChar.isMine)
                                {
                                    self_.mChar.nPosition = self_.cachedTransform.position;
                                    self_.mChar.oPosition = self_.cachedTransform.position;
                                    self_.mChar.nDirection = self_.cachedTransform.forward;
                                }
                            }
                            YieldDefault(1);
                            return false;
                        }

                    default:
                        {
                            // A target id of 0 stops the routine before any state changes, so the
                            // hero is not locked into the attack state.
                            if (tID == 0)
                                return false;
                            // The target is looked up in the Photon actor list; if it is missing
                            // the routine ends without changing state.
                            object obj = PhotonClient.ActorNrList[tID];
                            if (!(obj is GameObject))
                                obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
                            target = (GameObject) obj;
                            if (!target)
                                return false;
                            self_.mChar.actionState = "attack";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "mpTransfer";
                            // The cooldown is 30 seconds before the agility adjustment.
                            self_.mChar.addTimeOut("mpTransfer", self_.mChar.agiAdjust(3 * 10f));
                            self_.transform.position = mPos;
                            self_.transform.LookAt(mPos + Math.vFlat(tDir));
                            self_.PlayAnimation("nAttack1", 0);
                            self_.animation.wrapMode = WrapMode.Once;
                            self_.mChar.vMovement = self_.cachedTransform.forward;
                            self_.mChar.moveSpeed = 0;
                            if (!self_.gameObject_9)
                                self_.gameObject_9 = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/mpTransfer_ring", typeof(GameObject));
                            if (self_.gameObject_9)
                                self_.mChar.createEffect(self_.gameObject_9, self_.cachedTransform.position, self_.cachedTransform.rotation);
                            else
                                Debug.LogError("Cannot find mpTransfer_ring Effect");
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                                if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
                                    if (!(Time.time <= self_.mpTransferVoiceTime))
                                    {
                                        self_.mpTransferVoiceTime = Time.time + 3f;
                                        if (UnityEngine.Random.Range(0, 2) == 0)
                                        {
                                            if (!self_.mpTransferVoice1)
                                                self_.mpTransferVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/mpTransfer1", typeof(AudioClip));
                                            if (self_.mpTransferVoice1)
                                                self_.audio.PlayOneShot(self_.mpTransferVoice1, (!self_.mChar.isMine) ? 0.75f : 1f);
                                            else
                                                Debug.LogError("Cannot find mpTransfer1 voice");
                                        }
                                        else
                                        {
                                            if (!self_.mpTransferVoice2)
                                                self_.mpTransferVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/mpTransfer2", typeof(AudioClip));
                                            if (self_.mpTransferVoice2)
                                                self_.audio.PlayOneShot(self_.mpTransferVoice2, (!self_.mChar.isMine) ? 0.75f : 1f);
                                            else
                                                Debug.LogError("Cannot find mpTransfer2 voice");
                                        }
                                    }
                                    else
                                    {
                                        if (!self_.audioClip_11)
                                            self_.audioClip_11 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/multiCast", typeof(AudioClip));
                                        if (self_.audioClip_11)
                                            self_.audio.PlayOneShot(self_.audioClip_11, (!self_.mChar.isMine) ? 0.75f : 1f);
                                        else
                                            Debug.LogError("Cannot find multiCast voice");
                                    }
                            // The 0.3s wait matches the windup before the mana is sent in state 2.
                            return Yield(2, new WaitForSeconds(0.3f));
                        }
                }
            }
        }
    }

    // Nothing starts this generator and no piece in the build holds the steps of its enumerator.
#if UNPORTED_FRAMEWORK
    [Serializable]
    internal sealed partial class bqk : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 yxl;

        internal Vector3 yxm;

        internal int yxn;

        internal int yxo;

        internal Penguin yxp;

        /// <summary>
        /// This wrapper only stores the same five cast inputs; its enumerator copies them into its
        /// own fields.
        /// </summary>
        public bqk(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_)
        {
            this.yxl = mPos;
            this.yxm = tDir;
            this.yxn = tID;
            this.yxo = sLv;
            this.yxp = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Penguin.bqk.bql(yxl, yxm, yxn, yxo, yxp);
        }

        [Serializable]
        internal sealed partial class bql : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameObject yxq;

            internal Vector3 yxr;

            internal Vector3 yxs;

            internal int yxt;

            internal int yxu;

            internal Penguin yxv;

            public bql(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_)
            {
                this.yxr = mPos;
                this.yxs = tDir;
                this.yxt = tID;
                this.yxu = sLv;
                this.yxv = self_;
            }
        }
    }
#endif
}

/*
 * Runs three Chameleon skill coroutines as hand-written Boo generator state machines: each
 * MoveNext call runs one step, then yields a WaitForSeconds and stores in _state the step to run
 * next. An all-slayer strike hides the second weapon and spawns a fire effect chosen by slayer
 * level. It then hits nearby on-screen targets of the matching race, or targets carrying a slayer
 * mark, and records each successful hit through addAllSlainList. An all-slain follow-up replays
 * hit effects on those recorded targets, damages them and clears the list, so it only has work
 * after a strike has filled it. At each step the routines stop early if the character's
 * actionState or myCommand has changed, and damage and target searches run only where mChar.isMine
 * is true. Sounds and effect prefabs are loaded on first use and cached in fields on the
 * Chameleon, so every cast after the first reuses them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Chameleon : UnityEngine.MonoBehaviour
{
    internal sealed partial class AllSlayerFireGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Runs the strike sequence for one cast: about 0.2 s of wind-up, the weapon hide and fire
        /// effect, 0.1 s later the damage pass, 0.5 s later the return to standby, and 0.15 s after
        /// that the weapon is shown again.
        /// </summary>
        [Serializable]
        internal sealed class AllSlayerFireEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Copy of slayerLv that picks the voice set; values 1 to 4 each have a pair of clips,
            /// and any other value plays no voice.
            /// </summary>
            internal int voiceType;

            internal CameraEffect cameraEffect;

            internal Component[] weaponRenderers;

            internal Renderer weaponRenderer;

            /// <summary>
            /// Copy of slayerLv that picks the fire effect; values other than 1 to 4 spawn no
            /// effect, but the strike still goes ahead.
            /// </summary>
            internal int effectType;

            /// <summary>
            /// Layer mask passed to the area search, built from a fixed mask by subtracting the bit
            /// of this character's own layer.
            /// </summary>
            internal int targetMask;

            internal UnityScript.Lang.Array targets;

            /// <summary>
            /// Number of targets struck so far in this cast, checked against the cap of 4 plus
            /// improvedLv.
            /// </summary>
            internal int hitCount;

            internal float duration;

            /// <summary>
            /// Improved slayer level read once per damage pass; it raises the damage multiplier,
            /// the flat talent bonus, the hit cap and the hit id.
            /// </summary>
            internal int improvedLv;

            internal GameObject target;

            internal CharacterControl targetControl;

            /// <summary>
            /// Damage for one target, recomputed inside the loop from the same inputs each time, so
            /// every target in one pass gets the same value.
            /// </summary>
            internal int damage;

            /// <summary>
            /// Hit power passed to mChar.hit; it is always 5 for this skill.
            /// </summary>
            internal int hitPower;

            internal IEnumerator targetEnumerator;

            internal Renderer shownRenderer;

            /// <summary>
            /// The index and count of each hide and show loop are kept as fields, as in the rest of
            /// this generated state machine.
            /// </summary>
            internal int hideIndex;

            internal Component[] hideRenderers;

            internal int hideCount;

            internal int showIndex;

            internal Component[] showRenderers;

            internal int showCount;

            /// <summary>
            /// Cast position and facing that the first step snaps the character to.
            /// </summary>
            internal Vector3 position;

            internal Vector3 direction;

            /// <summary>
            /// Slayer level from 1 to 4; it selects the voice, the effect, the race that can be hit
            /// and the RPC name suffix.
            /// </summary>
            internal int slayerLv;

            /// <summary>
            /// Owning Chameleon; its mChar holds the action state that every step checks.
            /// </summary>
            internal Chameleon self;
            /// <summary>
            /// Only stores the arguments; nothing happens until the first MoveNext, which runs the
            /// opening code below the switch.
            /// </summary>
            public AllSlayerFireEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
            {
                position = mPos;
                direction = tDir;
                slayerLv = sLv;
                self = self_;
            }

            /// <summary>
            /// State 0, the initial value, matches no case and falls out of the switch into the
            /// opening step at the end. Each later case returns through Yield(next, wait), and
            /// state 1 marks the end.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // State 1 is set by YieldDefault(1) in the last step, so further MoveNext
                    // calls report that the sequence is over.
                    case 1:
                        return false;
                    // Each step first checks that the character is still attacking with
                    // allSlayer2; any other action or command ends the routine here.
                    case 2:
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "allSlayer2")
                        {
                            return false;
                        }

                        // Gathers the Renderer components of mWep2 and its children. The same
                        // array is used by the early-exit path in step 3 and by the final show
                        // loop, so it must be set before either of them runs.
                        weaponRenderers = self.mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
                        hideIndex = 0;
                        hideRenderers = weaponRenderers;
                        hideCount = ((System.Array)hideRenderers).Length;
                        // The weapon is hidden before the strike effect. It is shown again in the
                        // final step, after about 0.95 s in total, or when the next step stops early.
                        for (; hideIndex < hideCount; hideIndex++) ((Renderer)(object)hideRenderers[hideIndex]).enabled = false;
                        // Each branch below loads its prefab on first use and caches it on the
                        // Chameleon. If the resource is missing, no effect is spawned and an error
                        // is logged on every cast.
                        effectType = slayerLv;
                        if (effectType == 1)
                        {
                            if (!((bool)(UnityEngine.Object)self.allBugSlayerFirePrefab))
                            {
                                self.allBugSlayerFirePrefab =
                                    (GameObject)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Effects/bugSlayer_fire");
                            }

                            if ((bool)(UnityEngine.Object)self.allBugSlayerFirePrefab)
                            {
                                self.mChar.createEffect(self.allBugSlayerFirePrefab, ((Component)self).transform.position,
                                    ((Component)self).transform.rotation);
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allBugSlayer_fire effect");
                            }
                        }
                        else if (effectType == 2)
                        {
                            if (!((bool)(UnityEngine.Object)self.allTailSlayerFirePrefab))
                            {
                                self.allTailSlayerFirePrefab =
                                    (GameObject)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Effects/allTailSlayer_fire");
                            }

                            if ((bool)(UnityEngine.Object)self.allTailSlayerFirePrefab)
                            {
                                self.mChar.createEffect(self.allTailSlayerFirePrefab, ((Component)self).transform.position,
                                    ((Component)self).transform.rotation);
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allTailSlayer_fire effect");
                            }
                        }
                        else if (effectType == 3)
                        {
                            if (!((bool)(UnityEngine.Object)self.allElementalSlayerFirePrefab))
                            {
                                self.allElementalSlayerFirePrefab =
                                    (GameObject)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Effects/allElementalSlayer_fire");
                            }

                            if ((bool)(UnityEngine.Object)self.allElementalSlayerFirePrefab)
                            {
                                self.mChar.createEffect(self.allElementalSlayerFirePrefab, ((Component)self).transform.position,
                                    ((Component)self).transform.rotation);
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allElementalSlayer_fire effect");
                            }
                        }
                        else if (effectType == 4)
                        {
                            if (!((bool)(UnityEngine.Object)self.allMachineSlayerFirePrefab))
                            {
                                self.allMachineSlayerFirePrefab =
                                    (GameObject)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Effects/allMachineSlayer_fire");
                            }

                            if ((bool)(UnityEngine.Object)self.allMachineSlayerFirePrefab)
                            {
                                self.mChar.createEffect(self.allMachineSlayerFirePrefab, ((Component)self).transform.position,
                                    ((Component)self).transform.rotation);
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allMachineSlayer_fire effect");
                            }
                        }

                        // Waits 0.1 s between the fire effect and the damage pass.
                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        // On interruption the weapon is shown again right away, unless the
                        // character has an invisible status, which keeps the weapon hidden.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "allSlayer2")
                        {
                            if (self.mChar.getStatus("invisible") == null)
                            {
                                for (int i = 0; i < weaponRenderers.Length; i++) ((Renderer)(object)weaponRenderers[i]).enabled = true;
                            }

                            return false;
                        }

                        // Only the owning client searches for targets and applies damage; other
                        // clients only play the timing and state changes.
                        if (self.mChar.isMine)
                        {
                            targetMask = 130816 - (1 << ((Component)self).gameObject.layer);
                            targets = null;
                            hitCount = 0;
                            duration = 0f;
                            // hitCount and improvedLv are reset or reread for each cast, so the
                            // cap and the bonuses never carry over from an earlier cast.
                            improvedLv = self.getImprovedSlayerLv();
                            // Finds targets around the character using the arguments 40 and 10 and
                            // the mask built above; the loop below works on whatever array comes
                            // back.
                            targets = Damage.FindAreaTarget(((Component)self).transform.position, 40f, 10f, targetMask);
                            targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)targets);
                            while (targetEnumerator.MoveNext())
                            {
                                object current = targetEnumerator.Current;
                                // Elements that are not already GameObjects are converted by the
                                // Boo runtime before the cast.
                                if (!(current is GameObject))
                                    current =
                                        Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                target = (GameObject)current;
                                targetControl = (CharacterControl)(object)target.GetComponent(typeof(CharacterControl));
                                UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, (object)target);
                                // Example: with improvedLv 2 and atk 100, the multiplier is 0.6 +
                                // 0.6 = 1.2, giving 120, plus talAdjust(60). The float sum is then
                                // cast to int, which drops any fraction.
                                damage = (int)((0.6f + 0.3f * improvedLv) * self.mChar.atk + self.mChar.talAdjust(20 + 20 * improvedLv));
                                hitPower = 5;
                                // A target is struck only while fewer than 4 + improvedLv targets
                                // have been hit and it has a CharacterControl. Its race must match
                                // slayerLv (1 for Bugs or Plants, 2 for Tails, 3 for Elementals, 4
                                // for Robots), or it must carry a slayerMark status, and it must
                                // be on screen. Example: improvedLv 0 caps the pass at 4 targets.
                                if (hitCount < 4 + improvedLv && (bool)(UnityEngine.Object)targetControl && ((slayerLv == 1 &&
                                                                                    (targetControl.Race == eRace.Bugs ||
                                                                                     targetControl.Race == eRace.Plants)) ||
                                                                                   (slayerLv == 2 && targetControl.Race == eRace.Tails) ||
                                                                                   (slayerLv == 3 &&
                                                                                    targetControl.Race == eRace.Elementals) ||
                                                                                   (slayerLv == 4 &&
                                                                                    targetControl.Race == eRace.Robots) ||
                                                                                   targetControl.hasStatus("slayerMark")) &&
                                    Math.isOnScreen(target))
                                {
                                    // Only a non-zero result from hit adds the target to the slain
                                    // list, so later all-slain casts act only on targets this
                                    // strike really hit.
                                    if (self.mChar.hit(360 + improvedLv, target, damage, hitPower, 0, Vector3.zero) != 0)
                                    {
                                        self.addAllSlainList(target);
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator,
                                            (object)target);
                                    }

                                    // The hit effect is played locally even when hit returns zero.
                                    // It is then sent to other clients as an action event named
                                    // RPC_allSlayer_hit followed by the level, for example
                                    // RPC_allSlayer_hit3 for level 3.
                                    self.RPC_allSlayer_hit(target.transform.position, ((Component)self).transform.forward,
                                        targetControl.ActorNr, slayerLv);
                                    UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, (object)target);
                                    if (PhotonClient.IsInitialized())
                                    {
                                        self.ActionEvent(
                                            Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_allSlayer_hit", (object)slayerLv),
                                            target.transform.position, ((Component)self).transform.forward, targetControl.ActorNr);
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator,
                                            (object)target);
                                    }

                                    // Counted after the RPCs, so a target counts toward the cap
                                    // whether or not hit reported success.
                                    hitCount++;
                                }
                            }
                        }

                        // Waits 0.5 s after the damage pass before returning to standby.
                        return Yield(4, new WaitForSeconds(0.5f));
                    case 4:
                        // Resets to standby only if this skill is still the current action, so a
                        // newer action that has already replaced it is left alone.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "allSlayer2")
                        {
                            self.mChar.moveSpeed = 0f;
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            // On remote copies, the network position and direction targets are set
                            // to the current transform, so the character does not slide back to an
                            // older synced position.
                            if (!self.mChar.isMine)
                            {
                                self.mChar.nPosition = ((Component)self).transform.position;
                                self.mChar.oPosition = ((Component)self).transform.position;
                                self.mChar.nDirection = ((Component)self).transform.forward;
                            }
                        }

                        // Waits 0.15 s more before showing the weapon, which no earlier step did
                        // on this path.
                        return Yield(5, new WaitForSeconds(0.15f));
                    case 5:
                        // The weapon stays hidden while an invisible status is present.
                        if (self.mChar.getStatus("invisible") == null)
                        {
                            showIndex = 0;
                            showRenderers = weaponRenderers;
                            showCount = ((System.Array)showRenderers).Length;
                            for (; showIndex < showCount; showIndex++) ((Renderer)(object)showRenderers[showIndex]).enabled = true;
                        }

                        // Puts the enumerator in state 1 so that any later MoveNext returns false.
                        YieldDefault(1);
                        return false;
                }

                // Opening step: marks the character as attacking with allSlayer2, the pair every
                // later step checks, and snaps it to the cast position facing the flattened
                // direction.
                self.mChar.actionState = "attack";
                self.mChar.actionTime = Time.time;
                self.mChar.myCommand = "allSlayer2";
                ((Component)self).transform.position = position;
                ((Component)self).transform.LookAt(position + Math.vFlat(direction));
                // Plays the allSlayer3 animation from time zero, once, and stops movement by
                // zeroing moveSpeed while pointing vMovement forward.
                self.PlayAnimation("allSlayer3", 0.0f);
                ((Component)self).animation.wrapMode = WrapMode.Once;
                self.mChar.vMovement = ((Component)self).transform.forward;
                self.mChar.moveSpeed = 0.0f;
                // Voices play only when the pvoice setting is non-zero (it defaults to 1), and
                // only for the owner, or in game types above 4 when the local team equals this
                // character's original layer minus 7.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || ((Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))))
                {
                    voiceType = slayerLv;
                    if (voiceType == 1)
                    {
                        // Random.Range(0, 2) with integers returns 0 or 1, so each of the two
                        // clips is picked about half the time.
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            // Each clip is loaded on first use and cached on the Chameleon. The
                            // owner hears it at full volume and others at 0.75.
                            if (!((bool)(UnityEngine.Object)self.allBugSlayer1Voice))
                            {
                                self.allBugSlayer1Voice =
                                    (AudioClip)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Voices/allBugSlayer1",
                                        typeof(AudioClip));
                            }

                            if ((bool)(UnityEngine.Object)self.allBugSlayer1Voice)
                            {
                                ((Component)self).audio.PlayOneShot(self.allBugSlayer1Voice, (!self.mChar.isMine ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allBugSlayer1 voice");
                            }
                        }
                        else
                        {
                            if (!((bool)(UnityEngine.Object)self.allBugSlayer2Voice))
                            {
                                self.allBugSlayer2Voice =
                                    (AudioClip)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Voices/allBugSlayer2",
                                        typeof(AudioClip));
                            }

                            if ((bool)(UnityEngine.Object)self.allBugSlayer2Voice)
                            {
                                ((Component)self).audio.PlayOneShot(self.allBugSlayer2Voice, (!self.mChar.isMine ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allBugSlayer2 voice");
                            }
                        }
                    }
                    else if (voiceType == 2)
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!((bool)(UnityEngine.Object)self.allTailSlayer1Voice))
                            {
                                self.allTailSlayer1Voice =
                                    (AudioClip)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Voices/allTailSlayer1",
                                        typeof(AudioClip));
                            }

                            if ((bool)(UnityEngine.Object)self.allTailSlayer1Voice)
                            {
                                ((Component)self).audio.PlayOneShot(self.allTailSlayer1Voice, (!self.mChar.isMine ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allTailSlayer1 voice");
                            }
                        }
                        else
                        {
                            if (!((bool)(UnityEngine.Object)self.allTailSlayer2Voice))
                            {
                                self.allTailSlayer2Voice =
                                    (AudioClip)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Voices/allTailSlayer2",
                                        typeof(AudioClip));
                            }

                            if ((bool)(UnityEngine.Object)self.allTailSlayer2Voice)
                            {
                                ((Component)self).audio.PlayOneShot(self.allTailSlayer2Voice, (!self.mChar.isMine ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allTailSlayer2 voice");
                            }
                        }
                    }
                    else if (voiceType == 3)
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!((bool)(UnityEngine.Object)self.allElementalSlayer1Voice))
                            {
                                self.allElementalSlayer1Voice =
                                    (AudioClip)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Voices/allElementalSlayer1",
                                        typeof(AudioClip));
                            }

                            if ((bool)(UnityEngine.Object)self.allElementalSlayer1Voice)
                            {
                                ((Component)self).audio.PlayOneShot(self.allElementalSlayer1Voice, (!self.mChar.isMine ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allElementalSlayer1 voice");
                            }
                        }
                        else
                        {
                            if (!((bool)(UnityEngine.Object)self.allElementalSlayer2Voice))
                            {
                                self.allElementalSlayer2Voice =
                                    (AudioClip)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Voices/allElementalSlayer2",
                                        typeof(AudioClip));
                            }

                            if ((bool)(UnityEngine.Object)self.allElementalSlayer2Voice)
                            {
                                ((Component)self).audio.PlayOneShot(self.allElementalSlayer2Voice, (!self.mChar.isMine ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allElementalSlayer2 voice");
                            }
                        }
                    }
                    else if (voiceType == 4)
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!((bool)(UnityEngine.Object)self.allMachineSlayer1Voice))
                            {
                                self.allMachineSlayer1Voice =
                                    (AudioClip)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Voices/allMachineSlayer1",
                                        typeof(AudioClip));
                            }

                            if ((bool)(UnityEngine.Object)self.allMachineSlayer1Voice)
                            {
                                ((Component)self).audio.PlayOneShot(self.allMachineSlayer1Voice, (!self.mChar.isMine ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allMachineSlayer1 voice");
                            }
                        }
                        else
                        {
                            if (!((bool)(UnityEngine.Object)self.allMachineSlayer2Voice))
                            {
                                self.allMachineSlayer2Voice =
                                    (AudioClip)(UnityEngine.Object) Resources.Load(
                                        "GameAssets/Characters/Heroes/Chameleon/Voices/allMachineSlayer2",
                                        typeof(AudioClip));
                            }

                            if ((bool)(UnityEngine.Object)self.allMachineSlayer2Voice)
                            {
                                ((Component)self).audio.PlayOneShot(self.allMachineSlayer2Voice, (!self.mChar.isMine ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError((object)"Cannot find allMachineSlayer2 voice");
                            }
                        }
                    }
                }

                // Motion blur is added only when this Chameleon is the local player's object,
                // through the CameraEffect component on the main camera.
                if ((UnityEngine.Object)((Component)self).gameObject == (UnityEngine.Object)Game.mPlayer)
                {
                    cameraEffect = (CameraEffect)(object)((Component)UnityEngine.Camera.main).gameObject.GetComponent(
                        typeof(CameraEffect));
                    cameraEffect.AddMotionBlur(6f, 3f, 3f, new Vector4(0.5f, 0.5f, 0f, 0f), "zoomMask",
                        new Vector4(0f, 0.2f, 0f, 0.2f));
                }

                // The first wait, 0.2 s, comes before the weapon is hidden and the fire effect
                // appears.
                return Yield(2, new WaitForSeconds(0.2f));
            }
        }
    }

    /// <summary>
    /// Stores the arguments of an all-slain cast, and hands out a fresh enumerator each time it is
    /// enumerated.
    /// </summary>
    [Serializable]
    internal sealed class AllSlainGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;

        internal Vector3 direction;

        internal int slainLv;

        internal Chameleon self;
        public AllSlainGenerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
        {
            position = mPos;
            direction = tDir;
            slainLv = sLv;
            self = self_;
        }

        /// <summary>
        /// Each call starts a new sequence from the stored position, direction, level and owner, so
        /// one generator can be run more than once.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new AllSlainGenerator.AllSlainEnumerator(position, direction, slainLv, self);
        }

        /// <summary>
        /// Runs the follow-up for one cast: 0.7 s of wind-up after the ring effect, hit effects on
        /// recorded targets, a camera shake 0.1 s later, damage 0.2 s after that, and a return to
        /// standby 0.5 s later, about 1.5 s in all.
        /// </summary>
        [Serializable]
        internal sealed class AllSlainEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Current element of the first pass over allSlainList, the pass that plays the hit
            /// effects.
            /// </summary>
            internal GameObject slainTarget;

            internal IEnumerator slainEnumerator;

            internal CameraEffect cameraEffect;

            /// <summary>
            /// Current element of the second pass, the pass that deals the damage.
            /// </summary>
            internal GameObject hitTarget;

            internal IEnumerator hitEnumerator;

            /// <summary>
            /// Cast position, facing and level that the opening step uses; slainLv also scales the
            /// damage and the hit id.
            /// </summary>
            internal Vector3 position;

            internal Vector3 direction;

            internal int slainLv;

            internal Chameleon self;
            /// <summary>
            /// Only stores the arguments; the opening step runs on the first MoveNext.
            /// </summary>
            public AllSlainEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
            {
                position = mPos;
                direction = tDir;
                slainLv = sLv;
                self = self_;
            }

            /// <summary>
            /// State 0 matches no case and runs the opening step after the switch; the steps then
            /// run as states 2 to 5, and state 1 means finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Stops if the character is no longer attacking with allSlain, which also
                        // skips the damage step and leaves the list uncleared.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "allSlain")
                        {
                            return false;
                        }

                        // Only the owner walks the slain list filled by earlier slayer hits.
                        // Entries whose objects have been destroyed fail the check below and are
                        // skipped.
                        if (self.mChar.isMine && (object)self.allSlainList != null)
                        {
                            slainEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(
                                (object)self.allSlainList);
                            while (slainEnumerator.MoveNext())
                            {
                                object current = slainEnumerator.Current;
                                if (!(current is GameObject))
                                    current =
                                        Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                slainTarget = (GameObject)current;
                                if ((bool)(UnityEngine.Object)slainTarget)
                                {
                                    // The hit effect is played locally with a zero actor argument,
                                    // then sent to other clients when a Photon client is
                                    // initialized.
                                    self.RPC_allSlain_hit(slainTarget.transform.position, ((Component)self).transform.forward, 0);
                                    UnityScript.Lang.UnityRuntimeServices.Update(slainEnumerator,
                                        (object)slainTarget);
                                    if (PhotonClient.IsInitialized())
                                    {
                                        self.ActionEvent("RPC_allSlain_hit", slainTarget.transform.position,
                                            ((Component)self).transform.forward, 0);
                                        UnityScript.Lang.UnityRuntimeServices.Update(slainEnumerator,
                                            (object)slainTarget);
                                    }
                                }
                            }
                        }

                        // The blur for this step uses a different last vector than the slayer
                        // strike; it is shown only for the local player.
                        if ((UnityEngine.Object)((Component)self).gameObject == (UnityEngine.Object)Game.mPlayer)
                        {
                            cameraEffect = (CameraEffect)(object)((Component)UnityEngine.Camera.main).gameObject.GetComponent(
                                typeof(CameraEffect));
                            cameraEffect.AddMotionBlur(6f, 3f, 3f, new Vector4(0.5f, 0.5f, 0f, 0f), "zoomMask",
                                new Vector4(0f, 0.1f, 0f, 0.2f));
                        }

                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "allSlain")
                        {
                            return false;
                        }

                        // Asks the main camera, by message name, to shake with a strength of 0.5,
                        // but only for the local player.
                        if ((UnityEngine.Object)((Component)self).gameObject == (UnityEngine.Object)Game.mPlayer)
                            ((Component)UnityEngine.Camera.main).SendMessage("AddCamereShake", 0.5f);
                        return Yield(4, new WaitForSeconds(0.2f));
                    case 4:
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "allSlain")
                        {
                            return false;
                        }

                        // The owner damages each surviving target with hit id 370 + slainLv and
                        // talAdjust(slainLv * 100), with zero hit power. It then clears the list,
                        // so the same targets are not struck again by a later cast. Example:
                        // slainLv 2 gives hit id 372 and talAdjust(200).
                        if (self.mChar.isMine && (object)self.allSlainList != null)
                        {
                            hitEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(
                                (object)self.allSlainList);
                            while (hitEnumerator.MoveNext())
                            {
                                object current = hitEnumerator.Current;
                                if (!(current is GameObject))
                                    current =
                                        Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                hitTarget = (GameObject)current;
                                if ((bool)(UnityEngine.Object)hitTarget)
                                {
                                    self.mChar.hit(370 + slainLv, hitTarget, self.mChar.talAdjust(slainLv * 100), 0, 0, Vector3.zero);
                                    UnityScript.Lang.UnityRuntimeServices.Update(hitEnumerator,
                                        (object)hitTarget);
                                }
                            }

                            ((System.Collections.CollectionBase)self.allSlainList).Clear();
                        }

                        // Waits 0.5 s after the damage before returning to standby.
                        return Yield(5, new WaitForSeconds(0.5f));
                    case 5:
                        // Resets to standby only if allSlain is still the current command.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "allSlain")
                        {
                            self.mChar.moveSpeed = 0f;
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            // On remote copies, the network position and direction targets are set
                            // to the current transform, so the character does not slide back to an
                            // older synced position.
                            if (!self.mChar.isMine)
                            {
                                self.mChar.nPosition = ((Component)self).transform.position;
                                self.mChar.oPosition = ((Component)self).transform.position;
                                self.mChar.nDirection = ((Component)self).transform.forward;
                            }
                        }

                        // Marks the enumerator finished, so any later MoveNext returns false.
                        YieldDefault(1);
                        return false;
                }

                // Opening step: sets the attack state that later steps check and registers an
                // allSlain timeout with agiAdjust(300). It then snaps the character to the cast
                // position and facing.
                self.mChar.actionState = "attack";
                self.mChar.actionTime = Time.time;
                self.mChar.myCommand = "allSlain";
                self.mChar.addTimeOut("allSlain", self.mChar.agiAdjust(300f));
                ((Component)self).transform.position = position;
                ((Component)self).transform.LookAt(position + Math.vFlat(direction));
                // Plays the allSlain animation once and stops movement while pointing vMovement
                // forward.
                self.PlayAnimation("allSlain", 0.0f);
                ((Component)self).animation.wrapMode = WrapMode.Once;
                self.mChar.vMovement = ((Component)self).transform.forward;
                self.mChar.moveSpeed = 0.0f;
                // The voice rules match the slayer strike: the pvoice setting must be on, and the
                // listener must be the owner or, in game types above 4, on the team given by this
                // character's original layer minus 7.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || ((Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))))
                {
                    // Picks one of the two clips at random; each is loaded on first use and cached
                    // on the Chameleon.
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        if (!((bool)(UnityEngine.Object)self.allSlain1Voice))
                        {
                            self.allSlain1Voice = (AudioClip)(UnityEngine.Object) Resources.Load(
                                "GameAssets/Characters/Heroes/Chameleon/Voices/allSlain1", typeof(AudioClip));
                        }

                        if ((bool)(UnityEngine.Object)self.allSlain1Voice)
                        {
                            ((Component)self).audio.PlayOneShot(self.allSlain1Voice,
                                (!self.mChar.isMine ? 0.75f : 1f));
                        }
                        else
                        {
                            Debug.LogError((object)"Cannot find allSlain1 voice");
                        }
                    }
                    else
                    {
                        if (!((bool)(UnityEngine.Object)self.allSlain2Voice))
                        {
                            self.allSlain2Voice =
                                (AudioClip)(UnityEngine.Object) Resources.Load(
                                    "GameAssets/Characters/Heroes/Chameleon/Voices/allSlain2", typeof(AudioClip));
                        }

                        if ((bool)(UnityEngine.Object)self.allSlain2Voice)
                        {
                            ((Component)self).audio.PlayOneShot(self.allSlain2Voice,
                                (!self.mChar.isMine ? 0.75f : 1f));
                        }
                        else
                        {
                            Debug.LogError((object)"Cannot find allSlain2 voice");
                        }
                    }
                }

                // The ring effect is spawned for every client, loaded on first use and cached. If
                // it is missing, an error is logged and the cast goes on without it.
                if (!((bool)(UnityEngine.Object)self.allSlainRingPrefab))
                {
                    self.allSlainRingPrefab = (GameObject)(UnityEngine.Object) Resources.Load(
                        "GameAssets/Characters/Heroes/Chameleon/Effects/allSlain_ring");
                }

                if ((bool)(UnityEngine.Object)self.allSlainRingPrefab)
                {
                    self.mChar.createEffect(self.allSlainRingPrefab, ((Component)self).transform.position,
                        ((Component)self).transform.rotation);
                }
                else
                {
                    Debug.LogError((object)"Cannot find allSlain_ring effect");
                }

                // The first wait, 0.7 s, comes before the hit effects on the recorded targets.
                return Yield(2, new WaitForSeconds(0.7f));
            }
        }
    }

    [Serializable]
    internal sealed partial class SkinShiftGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Cast position, facing and owner, passed unchanged to each new enumerator.
        /// </summary>
        internal Vector3 position;

        internal Vector3 direction;

        internal Chameleon self;
        /// <summary>
        /// Only stores the arguments for later enumerations.
        /// </summary>
        public SkinShiftGenerator(Vector3 mPos, Vector3 tDir, Chameleon self_)
        {
            position = mPos;
            direction = tDir;
            self = self_;
        }

        /// <summary>
        /// Each enumeration creates a new SkinShiftEnumerator from the stored position, direction and owner.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new SkinShiftGenerator.SkinShiftEnumerator(position, direction, self);
        }

        [Serializable]
        internal sealed partial class SkinShiftEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal Component[] weaponRenderers;

            internal Renderer upu;

            /// <summary>
            /// Array of status type names that can be removed, walked through removableEnumerator,
            /// one name at a time, as removableType.
            /// </summary>
            internal UnityScript.Lang.Array removableTypes;

            /// <summary>
            /// Status entry currently visited, walked through statusEnumerator.
            /// </summary>
            internal statusClass currentStatus;

            internal IEnumerator statusEnumerator;

            internal string removableType;

            internal IEnumerator removableEnumerator;

            internal Renderer uqa;

            /// <summary>
            /// The index and count of each hide and show loop are kept as fields of the enumerator,
            /// like the other loop state.
            /// </summary>
            internal int hideIndex;

            internal Component[] hideRenderers;

            internal int hideCount;

            internal int showIndex;

            internal Component[] showRenderers;

            internal int showCount;

            /// <summary>
            /// Position and direction of the cast, copied from the generator.
            /// </summary>
            internal Vector3 position;

            internal Vector3 direction;

            internal Chameleon self;
            /// <summary>
            /// Only stores the arguments; no state is changed until MoveNext runs.
            /// </summary>
            public SkinShiftEnumerator(Vector3 mPos, Vector3 tDir, Chameleon self_)
            {
                position = mPos;
                direction = tDir;
                self = self_;
            }
        }
    }
}

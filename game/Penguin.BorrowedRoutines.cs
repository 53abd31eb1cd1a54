/*
 * Nested generator classes that run timed skill and emote routines on a Penguin, each written as a
 * hand-built state machine over Boo's GenericGeneratorEnumerator. Every MoveNext except the item
 * one treats _state 1 as finished and returns false. It treats 2, 3 or 4 as points to resume after
 * a yield, and any other state as a fresh start; Yield(n, wait) stores the next state along with
 * the WaitForSeconds to hand back. The skill routines share one pattern: register a timeout
 * through mChar.addTimeOut, load and cache voice clips or effect prefabs on the owning object, and
 * blend a level from CharacterData.getTypeLv with the character's own Lv. They then apply hits or
 * heals to targets from Damage.FindAreaTarget, but only on the local character. The emote routine
 * drives animations and watches input to cancel, and the item routine forwards the steps of
 * PlayItemEffect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Penguin : MonoBehaviour
{
    internal sealed partial class bsv : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class bsw : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Runs in two phases keyed by _state. The first call sets the timeout, may play a
            /// voice, computes zms and gathers targets. Later calls resume at state 2 and continue
            /// the same enumerator zna, so zms, zmt, zmv and zna must persist between steps. With
            /// zms 30, the first struck target takes (int)(0.5*30*5) = 75 and the sixth takes
            /// 0.5*30*10 = 150.
            /// </summary>
            public override bool MoveNext()
            {
                // State 1 is the finished state set by YieldDefault(1); any call after that ends
                // at once.
                if (_state == 1)
                    return false;
                // Any state other than 2 is a fresh start; state 2 means resuming after a 0.2
                // second wait and goes straight to the target loop.
                if (_state != 2)
                {
                    // The timeout is registered before any checks, so it is set even for remote
                    // copies and for runs that later fail the level check.
                    znb.mChar.addTimeOut("obsidianFang", 600f);
                    // A voice plays only when the pvoice preference is nonzero (default 1) and
                    // either the character is local, or the game type is above 4 and the local
                    // team equals mOriginalLayer minus 7. The int Random.Range(0, 2) gives 0 or 1,
                    // picking either clip evenly.
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (znb.mChar.isMine || Game.mGameType > 4 && Game.mTeam == znb.mChar.mOriginalLayer - 7)
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        // Each clip is loaded once and cached on znb, so later casts reuse it;
                        // remote characters hear it at 0.75 volume, the local one at full volume.
                        if (!znb.CefUsJxdk1)
                        znb.CefUsJxdk1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof (AudioClip));
                        if (znb.CefUsJxdk1)
                        znb.audio.PlayOneShot(znb.CefUsJxdk1, !znb.mChar.isMine ? 0.75f : 1f);
                        else
                        Debug.LogError("Cannot find obsidianFang1 voice");
                    }
                    else
                    {
                        if (!znb.obsidianFangVoice2)
                        znb.obsidianFangVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof (AudioClip));
                        if (znb.obsidianFangVoice2)
                        znb.audio.PlayOneShot(znb.obsidianFangVoice2, !znb.mChar.isMine ? 0.75f : 1f);
                        else
                        Debug.LogError("Cannot find obsidianFang2 voice");
                    }
                    // Remote copies stop after the sound; only the local character computes damage
                    // and sends hits.
                    if (!znb.mChar.isMine)
                    {
                        YieldDefault(1);
                        return false;
                    }
                    // getTypeLv for Wolf is clamped to 0..60; if that exceeds the character's Lv,
                    // the two are averaged and floored. For example, 40 with Lv 25 gives
                    // floor(32.5) = 32, while 20 with Lv 25 stays 20.
                    zms = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
                    if (zms > znb.mChar.Lv)
                    zms = Mathf.FloorToInt(0.5f * (zms + znb.mChar.Lv));
                    // A blended level of zero ends the routine with an error log and no hits.
                    if (zms <= 0)
                    {
                        Debug.LogError("Support Skill Error");
                        YieldDefault(1);
                        return false;
                    }
                    zmt = (CameraEffect) Camera.main.gameObject.GetComponent(typeof (CameraEffect));
                    // The mask is 130816 minus the bit for this object's layer; it and the search
                    // result zmv are built once and then walked through zna across several
                    // resumptions.
                    zmu = 130816 - (1 << znb.gameObject.layer);
                    zmv = Damage.FindAreaTarget(znb.cachedTransform.position, 24f, 4f, zmu);
                    // zmw counts targets tried and rises whether or not hit reports success, so at
                    // most the first six targets in zmv are tried.
                    zmw = 0;
                    zna = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(zmv);
                }
                // Each pass handles one target and then yields a 0.2 second wait. Once zmw reaches
                // 6, the remaining targets are read with no action until zna runs out.
                while (zna.MoveNext())
                {
                    object obj = zna.Current;
                    if (!(obj is GameObject))
                    obj = RuntimeServices.Coerce(obj, typeof (GameObject));
                    zmx = (GameObject) obj;
                    if (zmw < 6)
                    {
                        // Skill id 171. A nonzero result from hit counts as landed and triggers
                        // the effects below; damage grows with the target's position in the list,
                        // 0.5*zms*(5+zmw), truncated by the int cast.
                        if (znb.mChar.hit(171, zmx, (int) (0.5f * zms * (5 + zmw)), 0, 0, Vector3.zero) != 0)
                        {
                            zmy = default(Vector3);
                            // The effect point is the collider's bounds center when a collider
                            // exists, otherwise one unit above the transform position.
                            if (zmx.collider)
                            {
                                zmy = zmx.collider.bounds.center;
                                UnityScript.Lang.UnityRuntimeServices.Update(zna, zmx);
                            }
                            else
                            {
                                zmy = zmx.transform.position + Vector3.up;
                                UnityScript.Lang.UnityRuntimeServices.Update(zna, zmx);
                            }
                            // One random direction is drawn here and passed to both the local call
                            // and ActionEvent, so both receive the same vector.
                            zmz = UnityEngine.Random.insideUnitSphere;
                            znb.RPC_obsidianFang_hit(zmy, zmz, 0);
                            znb.ActionEvent("RPC_obsidianFang_hit", zmy, zmz, 0);
                            // The white color ramp shows only when the main camera has a
                            // CameraEffect and this caster is Game.mPlayer.
                            if (zmt)
                            if (znb.gameObject == Game.mPlayer)
                            zmt.AddColorRamp("whiteRamp", "zoomMask", 1f, new Vector4(0.07f, 0f, 0.03f, 0f));
                        }
                        zmw++;
                        return Yield(2, new WaitForSeconds(0.2f));
                    }
                }
                // Reached when zna has no more targets, which includes an empty search result.
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Holds the target actor number and owning Penguin; GetEnumerator builds a new
    /// AssassinateEnumerator from them, so each run keeps its own state.
    /// </summary>
    [Serializable]
    internal sealed class AssassinateGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Looked up in PhotonClient.ActorNrList; 0 means no target and ends the run right after
        /// the voice.
        /// </summary>
        internal int targetId;

        internal Penguin owner;

        public AssassinateGenerator(int tID, Penguin self_)
        {
            targetId = tID;
            owner = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new AssassinateGenerator.AssassinateEnumerator(targetId, owner);
        }

        /// <summary>
        /// Runs in two steps. The first registers the timeout, plays a voice, resolves the target,
        /// may tint the camera red, and waits 0.2 seconds. The second spawns the hit effect and,
        /// for a living local owner, deals damage.
        /// </summary>
        [Serializable]
        internal sealed class AssassinateEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameObject target;

            internal CameraEffect cameraEffect;

            internal int level;

            /// <summary>
            /// Ranges 10..40 and equals 40 minus the distance to the target, so closer targets
            /// score higher: 15 units away gives 25, while 35 away clamps up to 10.
            /// </summary>
            internal float distanceFactor;

            internal CharacterControl targetControl;

            internal int targetId;

            internal Penguin owner;

            public AssassinateEnumerator(int tID, Penguin self_)
            {
                targetId = tID;
                owner = self_;
            }

            public override bool MoveNext()
            {
                if (_state == 1)
                    return false;
                if (_state != 2)
                {
                    owner.mChar.addTimeOut("assassinate", 600f);
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        if (!owner.assassinateVoice1)
                        owner.assassinateVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof (AudioClip));
                        if (owner.assassinateVoice1)
                        owner.audio.PlayOneShot(owner.assassinateVoice1, !owner.mChar.isMine ? 0.75f : 1f);
                        else
                        Debug.LogError("Cannot find assassinate1 voice");
                    }
                    else
                    {
                        if (!owner.assassinateVoice2)
                        owner.assassinateVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof (AudioClip));
                        if (owner.assassinateVoice2)
                        owner.audio.PlayOneShot(owner.assassinateVoice2, !owner.mChar.isMine ? 0.75f : 1f);
                        else
                        Debug.LogError("Cannot find assassinate2 voice");
                    }
                    // No target id ends the run after the voice, with no tint, effect or damage.
                    if (targetId == 0)
                    {
                        YieldDefault(1);
                        return false;
                    }
                    // The entry is coerced to GameObject when it isn't one. An object that tests
                    // false skips the tint here and the effect and damage later.
                    object obj = PhotonClient.ActorNrList[targetId];
                    if (!(obj is GameObject))
                    obj = RuntimeServices.Coerce(obj, typeof (GameObject));
                    target = (GameObject) obj;
                    // The red ramp shows only on the machine whose player is either the attacker
                    // or the victim.
                    if (target)
                    if (owner.gameObject == Game.mPlayer || target == Game.mPlayer)
                    {
                        cameraEffect = (CameraEffect) Camera.main.gameObject.GetComponent(typeof (CameraEffect));
                        cameraEffect.AddColorRamp("redRamp", "none", 1f, new Vector4(0.1f, 0.1f, 0f, 0f));
                    }
                    return Yield(2, new WaitForSeconds(0.2f));
                }
                // On resume the target is tested again, since it may be gone after the wait. The
                // hit effect spawns at its collider's bounds center on every client running this
                // routine.
                if (target)
                {
                    if (!owner.assassinateHitEffect)
                    owner.assassinateHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof (GameObject));
                    if (owner.assassinateHitEffect)
                    UnityEngine.Object.Instantiate(owner.assassinateHitEffect, target.collider.bounds.center, Quaternion.identity);
                    else
                    Debug.LogError("Cannot find assassinate_hit Effect");
                }
                // Damage comes only from the local owner, and only if its hp is still above 0
                // after the wait.
                if (owner.mChar.isMine)
                if (owner.mChar.hp > 0)
                {
                    level = Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
                    if (level > owner.mChar.Lv)
                    level = Mathf.FloorToInt(0.5f * (level + owner.mChar.Lv));
                    if (level > 0 && target)
                    {
                        distanceFactor = Mathf.Clamp(40f - (target.transform.position - owner.cachedTransform.position).magnitude, 10f, 40f);
                        targetControl = (CharacterControl) target.GetComponent(typeof (CharacterControl));
                        // Skill id 175. Damage is the smaller of 0.5*level*distanceFactor and half
                        // the target's mhp: level 30 at factor 25 gives 375, capped to 300 for a
                        // target with mhp 600.
                        if (targetControl)
                        owner.mChar.hit(175, target, (int) Mathf.Min(0.5f * level * distanceFactor, 0.5f * targetControl.mhp), 0, 0, Vector3.zero);
                    }
                    else
                    Debug.LogError("Support Skill Error");
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Captures the owner and returns a fresh MineWalkerEnumerator on each GetEnumerator call.
    /// </summary>
    [Serializable]
    internal sealed class MineWalkerGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Penguin owner;

        public MineWalkerGenerator(Penguin self_)
        {
            owner = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new MineWalkerGenerator.MineWalkerEnumerator(owner);
        }

        /// <summary>
        /// Pulses damage around the owner every 0.5 seconds. tick counts the pulses, and the run
        /// stops after 24 of them, about 12 seconds of waits in all.
        /// </summary>
        [Serializable]
        internal sealed class MineWalkerEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int level;

            /// <summary>
            /// Reset to 0 on start and raised after each pulse, even when the owner's hp is 0 and
            /// no damage is dealt.
            /// </summary>
            internal int tick;

            internal int layerMask;

            internal UnityScript.Lang.Array targets;

            internal GameObject target;

            internal int damage;

            internal IEnumerator enumerator;

            internal Penguin owner;

            public MineWalkerEnumerator(Penguin self_)
            {
                owner = self_;
            }

            /// <summary>
            /// State 2 runs one pulse, and any other unfinished state is the start phase. Both
            /// paths meet at the tick check, which schedules another 0.5 second wait while tick is
            /// under 24.
            /// </summary>
            public override bool MoveNext()
            {
                if (_state == 1)
                    return false;
                if (_state == 2)
                {
                    // A dead owner deals no damage on this pulse, but the pulse still counts
                    // toward the 24.
                    if (owner.mChar.hp > 0)
                    {
                        // The mask and target list are rebuilt on every pulse, so the area follows
                        // the owner's current position.
                        layerMask = 130816 - (1 << owner.gameObject.layer);
                        targets = Damage.FindAreaTarget(owner.cachedTransform.position, 4f, 4f, layerMask);
                        enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                        while (enumerator.MoveNext())
                        {
                            object obj = enumerator.Current;
                            if (!(obj is GameObject))
                            obj = RuntimeServices.Coerce(obj, typeof (GameObject));
                            target = (GameObject) obj;
                            // Damage uses squared distance, floor(level*0.04*(40 - d²)). Level 30
                            // at distance 2 gives floor(1.2*36) = 43, and at distance 0 gives 48.
                            // A d² above 40 yields a negative value, which is passed on as is.
                            damage = Mathf.FloorToInt(level * 0.04f * (40f - (target.transform.position - owner.cachedTransform.position).sqrMagnitude));
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
                            // Skill id 177, with 1 as the fourth argument, where the other hits in
                            // this file pass 0.
                            owner.mChar.hit(177, target, damage, 1, 0, Vector3.zero);
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
                        }
                    }
                    tick++;
                }
                else
                {
                    // Start phase. The timeout, onSupport and the ring effect happen on every
                    // client; only the local owner goes on to the damage pulses.
                    owner.mChar.addTimeOut("mineWalker", 600f);
                    owner.onSupport();
                    if (!owner.mineWalkerRingEffect)
                    owner.mineWalkerRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof (GameObject));
                    if (owner.mineWalkerRingEffect)
                    owner.mChar.createEffect(owner.mineWalkerRingEffect, owner.cachedTransform.position, Quaternion.identity);
                    else
                    Debug.LogError("Cannot find mineWalker_ring Effect");
                    if (!owner.mChar.isMine)
                    {
                        YieldDefault(1);
                        return false;
                    }
                    // Same level blend as the other skills, using the Mole type level; a result of
                    // zero logs an error and ends the run.
                    level = Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
                    if (level > owner.mChar.Lv)
                    level = Mathf.FloorToInt(0.5f * (level + owner.mChar.Lv));
                    if (level <= 0)
                    {
                        Debug.LogError("Support Skill Error");
                        YieldDefault(1);
                        return false;
                    }
                    // With tick at 0 the code falls through to the check below, so the first pulse
                    // comes after the first 0.5 second wait, not immediately.
                    tick = 0;
                }
                if (tick < 24)
                    return Yield(2, new WaitForSeconds(0.5f));
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Captures the owner and hands out a new DivineChannelEnumerator on each GetEnumerator call.
    /// </summary>
    [Serializable]
    internal sealed class DivineChannelGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Penguin owner;

        public DivineChannelGenerator(Penguin self_)
        {
            owner = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new DivineChannelGenerator.DivineChannelEnumerator(owner);
        }

        /// <summary>
        /// Heals the caster and up to five other same-layer characters nearby, after a 0.2 second
        /// delay that runs only on the local character.
        /// </summary>
        [Serializable]
        internal sealed class DivineChannelEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int level;

            internal int layerMask;

            internal UnityScript.Lang.Array allies;

            /// <summary>
            /// Counts allies handled, including ones without a CharacterControl, so the cap of five
            /// applies to allies tried rather than heals landed.
            /// </summary>
            internal int healedCount;

            internal GameObject ally;

            internal CharacterControl allyControl;

            internal IEnumerator enumerator;

            internal Penguin owner;

            public DivineChannelEnumerator(Penguin self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                if (_state == 1)
                    return false;
                // The start phase adds the timeout and ring effect on every client, and plays a
                // voice under the same pvoice and team rule as the other skills.
                if (_state != 2)
                {
                    owner.mChar.addTimeOut("divineChannel", 600f);
                    if (!owner.divineChannelRingEffect)
                    owner.divineChannelRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof (GameObject));
                    if (owner.divineChannelRingEffect)
                    owner.mChar.createEffect(owner.divineChannelRingEffect, owner.cachedTransform.position, Quaternion.identity);
                    else
                    Debug.LogError("Cannot find divineChannel_ring Effect");
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        if (!owner.divineChannelVoice1)
                        owner.divineChannelVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof (AudioClip));
                        if (owner.divineChannelVoice1)
                        owner.audio.PlayOneShot(owner.divineChannelVoice1, !owner.mChar.isMine ? 0.75f : 1f);
                        else
                        Debug.LogError("Cannot find divineChannel1 voice");
                    }
                    else
                    {
                        if (!owner.divineChannelVoice2)
                        owner.divineChannelVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof (AudioClip));
                        if (owner.divineChannelVoice2)
                        owner.audio.PlayOneShot(owner.divineChannelVoice2, !owner.mChar.isMine ? 0.75f : 1f);
                        else
                        Debug.LogError("Cannot find divineChannel2 voice");
                    }
                    // Remote copies stop here; only the local character waits and then heals.
                    if (!owner.mChar.isMine)
                    {
                        YieldDefault(1);
                        return false;
                    }
                    return Yield(2, new WaitForSeconds(0.2f));
                }
                // Resumed after the wait, with the level blended from the Sheep type level and the
                // character's Lv.
                level = Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
                if (level > owner.mChar.Lv)
                level = Mathf.FloorToInt(0.5f * (level + owner.mChar.Lv));
                if (level > 0)
                {
                    // Heal id 180 with the caster's ActorNr as source. The caster gets level*8
                    // (level 30 gives 240), and each ally below gets half that, 120.
                    owner.mChar.RPC_AddHeal(180, Mathf.FloorToInt(level * 8), 0, 0, 0, 0, owner.mChar.ActorNr);
                    // The mask is only the caster's own layer, so the search returns same-layer
                    // characters.
                    layerMask = 1 << owner.gameObject.layer;
                    allies = Damage.FindAreaTarget(owner.cachedTransform.position, 12f, 4f, layerMask);
                    healedCount = 0;
                    enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(allies);
                    while (enumerator.MoveNext())
                    {
                        object obj = enumerator.Current;
                        if (!(obj is GameObject))
                        obj = RuntimeServices.Coerce(obj, typeof (GameObject));
                        ally = (GameObject) obj;
                        // The caster is skipped here because it was already healed above; after
                        // five allies, the rest are passed over.
                        if (ally != owner.gameObject)
                        if (healedCount < 5)
                        {
                            allyControl = (CharacterControl) ally.GetComponent(typeof (CharacterControl));
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator, ally);
                            if (allyControl)
                            allyControl.RPC_AddHeal(180, Mathf.FloorToInt(level * 4), 0, 0, 0, 0, owner.mChar.ActorNr);
                            healedCount++;
                        }
                    }
                }
                else
                Debug.LogError("Support Skill Error");
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Stores the emotion type, target position and facing direction, and builds a fresh
    /// EmotionEnumerator from them per GetEnumerator call.
    /// </summary>
    [Serializable]
    internal sealed class EmotionGenerator : GenericGenerator<WaitForSeconds>
    {
        internal string eType;

        internal Vector3 mPos;

        internal Vector3 tDir;

        internal Penguin owner;

        public EmotionGenerator(string eType, Vector3 mPos, Vector3 tDir, Penguin self_)
        {
            this.eType = eType;
            this.mPos = mPos;
            this.tDir = tDir;
            owner = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new EmotionGenerator.EmotionEnumerator(eType, mPos, tDir, owner);
        }

        /// <summary>
        /// Plays a penguin emote. Gestures play once and tidy up after 1.2 seconds in state 4.
        /// Poses loop, and for the local character they are polled in states 2 and 3 so movement
        /// input can cancel them.
        /// </summary>
        [Serializable]
        internal sealed class EmotionEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal AudioClip voice;

            internal string voiceType;

            internal string gestureType;

            internal string poseType;

            internal string eType;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal Penguin owner;

            public EmotionEnumerator(string eType, Vector3 mPos, Vector3 tDir, Penguin self_)
            {
                this.eType = eType;
                this.mPos = mPos;
                this.tDir = tDir;
                owner = self_;
            }

            public override bool MoveNext()
            {
                if (_state == 1)
                    return false;
                // State 4 follows a gesture's wait. Only if the character is still in this same
                // emote does it return to standby, refresh actionTime and nPosition, and mark
                // itself finished; if another action took over, it just ends.
                if (_state == 4)
                {
                    if (owner.mChar.actionState == "emotion")
                    if (owner.mChar.myCommand == eType)
                    {
                        owner.mChar.actionState = "standby";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "none";
                        owner.mChar.nPosition = owner.cachedTransform.position;
                        YieldDefault(1);
                    }
                    return false;
                }
                // States 2 and 3 poll a looping pose, ending as soon as the action state or
                // command no longer matches this emote.
                if (_state == 2 || _state == 3)
                {
                    if (owner.mChar.actionState != "emotion" || owner.mChar.myCommand != eType)
                        return false;
                    if (!Chat.ChatActive)
                    if (Input.GetAxisRaw("Vertical") + Input.GetAxisRaw("Horizontal") != 0f)
                    {
                        // Cancels through RPC_emotion0 locally and passes the same name and
                        // arguments, the current position and facing, to ActionEvent.
                        owner.RPC_emotion0(owner.cachedTransform.position, owner.cachedTransform.forward, 0);
                        owner.ActionEvent("RPC_emotion0", owner.cachedTransform.position, owner.cachedTransform.forward, 0);
                        return false;
                    }
                    // Yields no wait object and stays in state 3, so the next call polls again.
                    return YieldDefault(3);
                }
                // The voice requires pvoice on and more than 2 seconds since the last actionTime,
                // which is checked before it is reset below. The character must also be local, or
                // the game code must be 31, or the game type must be above 4 with the character on
                // the local team.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                if (!(Time.time <= owner.mChar.actionTime + 2f))
                if (owner.mChar.isMine || Game.mGameCode == 31 || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
                {
                    voice = null;
                    voiceType = eType;
                    // emo_chat picks chat1 to chat5 at random, since the int Range upper bound is
                    // exclusive. Other types drop their first four characters, so emo_sit loads
                    // sit, which requires eType to be at least four characters long. A clip that
                    // fails to load is skipped without a log.
                    if (voiceType == "emo_chat")
                    voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/chat" + UnityEngine.Random.Range(1, 6), typeof (AudioClip));
                    else
                    voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/" + eType.Substring(4, eType.Length - 4), typeof (AudioClip));
                    if (voice)
                    owner.audio.PlayOneShot(voice);
                }
                // Snaps to the sent position and faces along tDir as passed through Math.vFlat,
                // then marks the character as in this emote, stopped in place.
                owner.transform.position = mPos;
                owner.transform.LookAt(mPos + Math.vFlat(tDir));
                owner.mChar.actionState = "emotion";
                owner.mChar.actionTime = Time.time;
                owner.mChar.myCommand = eType;
                owner.mChar.addTimeOut(eType, 0.3f);
                owner.mChar.vMovement = owner.cachedTransform.forward;
                owner.mChar.moveSpeed = 0f;
                gestureType = eType;
                bool isGesture = true;
                // Hi and wave, ty and bow, and laugh count as one-shot gestures; every other type
                // falls through to the pose handling.
                if (gestureType == "emo_hi" || gestureType == "emo_wave")
                owner.PlayAnimation("wave", 0.2f);
                else
                if (gestureType == "emo_ty" || gestureType == "emo_bow")
                owner.PlayAnimation("bow", 0.2f);
                else
                if (gestureType == "emo_laugh")
                owner.PlayAnimation("laugh", 0.2f);
                else
                isGesture = false;
                if (isGesture)
                {
                    owner.animation.wrapMode = WrapMode.Once;
                    return Yield(4, new WaitForSeconds(1.2f));
                }
                poseType = eType;
                // Each pose type maps to a looping animation. For emo_pose, a matching weapon,
                // armor and accessory set selects its own pose clip; the w_pgn56 and c_all56 set
                // stops animation instead, and any other gear uses plain pose. An unlisted type
                // plays nothing new but still sets Loop below.
                if (poseType == "emo_sit")
                owner.PlayAnimation("sit", 0.2f);
                else
                if (poseType == "emo_sleep")
                owner.PlayAnimation("sleep", 0.2f);
                else
                if (poseType == "emo_cheer")
                owner.PlayAnimation("cheer", 0.2f);
                else
                if (poseType == "emo_beg")
                owner.PlayAnimation("beg", 0.2f);
                else
                if (poseType == "emo_cry")
                owner.PlayAnimation("cry", 0.2f);
                else
                if (poseType == "emo_talk" || poseType == "emo_chat")
                owner.PlayAnimation("talk", 0.2f);
                else
                if (poseType == "emo_pose")
                if (owner.mChar.weapon == "w_pgn5" && owner.mChar.armor == "a_pgn5" && owner.mChar.accessory == "c_pgn5")
                owner.PlayAnimation("pose5", 0.2f);
                else
                if (owner.mChar.armor == "a_pgn15" && owner.mChar.accessory == "c_pgn15")
                owner.PlayAnimation("pose15", 0.2f);
                else
                if (owner.mChar.weapon == "w_pgn25" && owner.mChar.armor == "a_pgn25" && owner.mChar.accessory == "c_pgn25")
                owner.PlayAnimation("pose25", 0.2f);
                else
                if (owner.mChar.weapon == "w_pgn35" && owner.mChar.armor == "a_pgn35" && owner.mChar.accessory == "c_pgn35")
                owner.PlayAnimation("pose35", 0.2f);
                else
                if (owner.mChar.weapon == "w_pgn45" && owner.mChar.armor == "a_pgn45" && owner.mChar.accessory == "c_pgn45")
                owner.PlayAnimation("pose45", 0.2f);
                else
                if (owner.mChar.weapon == "w_pgn58" && owner.mChar.armor == "a_all58" && owner.mChar.accessory == "c_all58")
                owner.PlayAnimation("pose58", 0.2f);
                else
                if (owner.mChar.weapon == "w_pgn65" && owner.mChar.armor == "a_pgn65" && owner.mChar.accessory == "c_pgn65")
                owner.PlayAnimation("pose65", 0.2f);
                else
                if (owner.mChar.weapon == "w_pgn46" && owner.mChar.accessory == "c_all46")
                owner.PlayAnimation("pose46", 0.2f);
                else
                if (owner.mChar.weapon == "w_pgn56" && owner.mChar.accessory == "c_all56")
                owner.animation.Stop();
                else
                if (owner.mChar.weapon == "w_pgn66" && owner.mChar.accessory == "c_all66")
                owner.PlayAnimation("pose66", 0.2f);
                else
                owner.PlayAnimation("pose", 0.2f);
                else
                if (poseType == "emo_battle")
                owner.PlayAnimation("battle", 0.2f);
                else
                if (poseType == "emo_dance")
                owner.PlayAnimation("dance", 0.2f);
                // Remote copies end here with the pose left looping; only the local character
                // waits 0.5 seconds and then polls for cancel.
                owner.animation.wrapMode = WrapMode.Loop;
                if (!owner.mChar.isMine)
                    return false;
                return Yield(2, new WaitForSeconds(0.5f));
            }
        }
    }

    [Serializable]
    internal sealed partial class UseItemGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal int tID;

        internal Penguin owner;

        public UseItemGenerator(Vector3 mPos, Vector3 tDir, int tID, Penguin self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            owner = self_;
        }

        /// <summary>
        /// Each call makes a new UseItemEnumerator, which obtains a new PlayItemEffect routine from
        /// the stored arguments.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new UseItemGenerator.UseItemEnumerator(mPos, tDir, tID, owner);
        }

        // The steps of this item use are written as PlayItemEffect (Penguin.ItemEffect); this runs them
        // step by step.
        [Serializable]
        internal sealed class UseItemEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal IEnumerator routine;

            /// <summary>
            /// The routine is obtained at construction, so it exists before the first MoveNext.
            /// </summary>
            public UseItemEnumerator(Vector3 mPos, Vector3 tDir, int tID, Penguin self_)
            {
                routine = self_.PlayItemEffect(mPos, tDir, tID);
            }

            public override bool MoveNext()
            {
                // Advances the inner routine and hands its Current back as the wait; anything that
                // isn't a WaitForSeconds becomes null through the as cast. When the routine ends,
                // this returns false without setting state 1.
                return routine.MoveNext() && Yield(2, routine.Current as WaitForSeconds);
            }
        }
    }
}

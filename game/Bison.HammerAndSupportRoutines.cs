/*
 * Runs timed Bison skill sequences as coroutine generators: a hammer fired at one target ten
 * times, the delayed impact of a hammer shot, four support skills that use other heroes' voices
 * and effects, and an emote generator. Each outer class stores its arguments and the owning Bison,
 * and GetEnumerator copies them into a fresh Enumerator, so each enumeration restarts from the
 * same inputs. Each MoveNext switches on _state: the default branch runs on the first call, 2
 * resumes after a WaitForSeconds, and 1 means finished. Damage, healing and support-level checks
 * run only where mChar.isMine is true; voices and several effects come before that check, so they
 * play on every client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

public partial class Bison : MonoBehaviour
{
    /// <summary>
    /// Holds the actor number and owner for the ten-shot hammer sequence; enumerating it yields the
    /// waits between shots.
    /// </summary>
    [Serializable]
    internal sealed class GInstruction_443 : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Actor number looked up again in PhotonClient.ActorNrList on every shot, so each shot
        /// uses whatever object that number maps to at that moment.
        /// </summary>
        internal int targetId;

        /// <summary>
        /// The Bison whose mChar, transform and coroutine runner the sequence uses.
        /// </summary>
        internal Bison owner;

        public GInstruction_443(int tID, Bison self_)
        {
            this.targetId = tID;
            this.owner = self_;
        }

        /// <summary>
        /// Returns a new Enumerator on each call, so two enumerations of the same generator run
        /// independently from shot 0.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new GInstruction_443.Enumerator(this.targetId, this.owner);
        }

        /// <summary>
        /// The loop counter and current target are fields because locals would not survive between
        /// MoveNext calls.
        /// </summary>
        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Number of waits already passed: 0 on the first pass, and reaching 10 ends the
            /// sequence.
            /// </summary>
            internal int shot;

            internal UnityEngine.GameObject target;

            internal int targetId;

            internal Bison owner;

            public Enumerator(int tID, Bison self_)
            {
                this.targetId = tID;
                this.owner = self_;
            }

            /// <summary>
            /// Trace: the first call sets shot to 0, fires and waits 1.5 s; each later call
            /// increments shot and repeats, so shots 0 to 9 fire, the ten waits total 15 s, and the
            /// call that sees shot 10 returns false.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    // State 1 is set by YieldDefault when the sequence ends, so any call after the
                    // end returns false at once.
                    case 1:
                        return false;
                    // Resuming after a wait advances the counter before the range check below.
                    case 2:
                        this.shot++;
                        break;
                    default:
                        // Only the client that owns the character runs the shots; on any other
                        // client the first call ends the sequence without yielding a wait.
                        if (!this.owner.mChar.isMine)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        this.shot = 0;
                        break;
                }
                if (this.shot < 10)
                {
                    // A dead owner skips that shot but still waits, so the ten-step timing does
                    // not change.
                    if (this.owner.mChar.hp > 0)
                    {
                        this.target = (UnityEngine.GameObject)PhotonClient.ActorNrList[(object)this.targetId];
                        // A missing or destroyed target skips only this shot; later shots look the
                        // actor up again.
                        if ((bool)(UnityEngine.Object)this.target)
                        {
                            // The fire coroutine starts locally with the target's current position
                            // and the owner's current facing, and the same name and arguments go
                            // to ActionEvent.
                            this.owner.StartCoroutine_Auto(this.owner.RPC_calamityHammer_fire(this.target.transform.position, this.owner.transform.forward, 0));
                            this.owner.ActionEvent("RPC_calamityHammer_fire", this.target.transform.position, this.owner.transform.forward, 0);
                        }
                    }
                    // Yield stores state 2, so the next call takes the branch that increments
                    // shot.
                    return Yield(2, new UnityEngine.WaitForSeconds(1.5f));
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Holds the impact point of one hammer shot; enumeration waits 0.3 s, then spawns the fire
    /// effect and, on the owning client, deals area damage there.
    /// </summary>
    [Serializable]
    internal sealed class GInstruction_444 : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// World position used both for spawning the effect and as the centre of the damage search.
        /// </summary>
        internal UnityEngine.Vector3 hitPos;

        internal Bison owner;

        public GInstruction_444(UnityEngine.Vector3 hitPos, Bison self_)
        {
            this.hitPos = hitPos;
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new GInstruction_444.Enumerator(this.hitPos, this.owner);
        }

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int layerMask;

            /// <summary>
            /// Result of FindAreaTarget, walked once through targetEnumerator.
            /// </summary>
            internal UnityScript.Lang.Array targets;

            internal UnityEngine.GameObject target;

            internal System.Collections.IEnumerator targetEnumerator;

            internal UnityEngine.Vector3 hitPos;

            internal Bison owner;

            public Enumerator(UnityEngine.Vector3 hitPos, Bison self_)
            {
                this.hitPos = hitPos;
                this.owner = self_;
            }

            /// <summary>
            /// The first call only yields the 0.3 s delay; the resumed call does all the work in
            /// one pass and ends, so there is exactly one wait.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        return Yield(2, new UnityEngine.WaitForSeconds(0.3f));
                }
                // The prefab is loaded once and cached on the owner, so later impacts reuse it; if
                // the load fails the field stays empty and the next impact tries again.
                if (!(bool)(UnityEngine.Object)this.owner.calamityHammerFirePrefab)
                {
                    this.owner.calamityHammerFirePrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/calamityHammer_fire", typeof(UnityEngine.GameObject));
                }
                if ((bool)(UnityEngine.Object)this.owner.calamityHammerFirePrefab)
                {
                    UnityEngine.Object.Instantiate((UnityEngine.Object)this.owner.calamityHammerFirePrefab, this.hitPos, UnityEngine.Quaternion.identity);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find calamityHammer_fire effect");
                }
                // Comparing squared length avoids a square root: 400 is 20 squared, so only a
                // camera within 20 units shakes. Example: 15 units gives 225, a shake; 25 units
                // gives 625, none.
                if ((UnityEngine.Camera.main.transform.position - this.hitPos).sqrMagnitude < 400f)
                {
                    // SendMessage finds the receiving method by name, so this string must match
                    // the method name exactly as spelled.
                    UnityEngine.Camera.main.SendMessage("AddCamereShake", 0.1f);
                }
                // Effects above run on every client, but damage is dealt only by the owner so each
                // impact is applied once.
                if (this.owner.mChar.isMine)
                {
                    // Builds the search mask from a fixed constant minus the bit for the owner's
                    // own layer.
                    this.layerMask = 130816 - (1 << this.owner.gameObject.layer);
                    this.targets = Damage.FindAreaTarget(this.hitPos, 1f, 3f, this.layerMask);
                    this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)this.targets);
                    while (this.targetEnumerator.MoveNext())
                    {
                        this.target = (UnityEngine.GameObject)this.targetEnumerator.Current;
                        // Each found target is hit once for attack plus talAdjust(45), with skill
                        // id 444 and the other numeric arguments passed as shown.
                        this.owner.mChar.hit(444, this.target, this.owner.mChar.atk + this.owner.mChar.talAdjust(45), 10, 0, UnityEngine.Vector3.up);
                        UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, (object)this.target);
                    }
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Support skill that hits up to six targets around the owner, one per 0.2 s, with damage
    /// rising for each target processed.
    /// </summary>
    [Serializable]
    internal sealed class GInstruction_445 : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal Bison owner;

        public GInstruction_445(Bison self_)
        {
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new GInstruction_445.Enumerator(this.owner);
        }

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Support level taken from the Wolf type level and limited by the owner's own level.
            /// </summary>
            internal int level;

            internal CameraEffect cameraEffect;

            internal int layerMask;

            internal UnityScript.Lang.Array targets;

            /// <summary>
            /// Counts targets processed, not successful hits; it caps the sequence at six and
            /// scales the damage.
            /// </summary>
            internal int hitCount;

            internal UnityEngine.GameObject target;

            internal UnityEngine.Vector3 hitPoint;

            internal UnityEngine.Vector3 hitDir;

            internal System.Collections.IEnumerator targetEnumerator;

            internal Bison owner;

            public Enumerator(Bison self_)
            {
                this.owner = self_;
            }

            /// <summary>
            /// The default branch sets everything up and falls into the loop; each resumed call
            /// continues the same targetEnumerator, so each target from the single search is
            /// visited at most once and targets that arrive later are never added.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        // The timeout is set on every client, before the ownership check below.
                        this.owner.mChar.addTimeOut("obsidianFang", 600f);
                        // Voices need the "pvoice" preference to be nonzero (an unset key counts
                        // as on through the default 1) and play only for the owner or, when
                        // Game.mGameType is above 4, for clients whose Game.mTeam equals
                        // mOriginalLayer minus 7.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (this.owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.owner.mChar.mOriginalLayer - 7)
                            {
                                // The integer overload of Random.Range excludes the upper bound,
                                // so this picks 0 or 1 and each voice plays about half the time.
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    // The clip is loaded once and cached on the owner; a failed
                                    // load is logged and retried on the next use.
                                    if (!(bool)(UnityEngine.Object)this.owner.obsidianFang1Voice)
                                    {
                                        this.owner.obsidianFang1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(UnityEngine.AudioClip));
                                    }
                                    if ((bool)(UnityEngine.Object)this.owner.obsidianFang1Voice)
                                    {
                                        // The owning client hears the voice at full volume, other
                                        // clients at 0.75.
                                        this.owner.audio.PlayOneShot(this.owner.obsidianFang1Voice, !this.owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find obsidianFang1 voice");
                                    }
                                }
                                else
                                {
                                    if (!(bool)(UnityEngine.Object)this.owner.obsidianFang2Voice)
                                    {
                                        this.owner.obsidianFang2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(UnityEngine.AudioClip));
                                    }
                                    if ((bool)(UnityEngine.Object)this.owner.obsidianFang2Voice)
                                    {
                                        this.owner.audio.PlayOneShot(this.owner.obsidianFang2Voice, !this.owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find obsidianFang2 voice");
                                    }
                                }
                            }
                        }
                        // Non-owners end here after the timeout and voice, so only the owner
                        // computes the level and deals damage.
                        if (!this.owner.mChar.isMine)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        // Example: a type level of 50 with owner Lv 30 gives floor(0.5 × 80) = 40;
                        // a type level of 20 with Lv 30 stays 20; anything above 60 is first
                        // clamped to 60. Averaging applies only when the type level is higher.
                        this.level = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
                        if (this.level > this.owner.mChar.Lv)
                        {
                            this.level = UnityEngine.Mathf.FloorToInt(0.5f * (this.level + this.owner.mChar.Lv));
                        }
                        // The clamp turns negatives into 0, so this catches any unusable level and
                        // ends the skill with a logged error.
                        if (this.level <= 0)
                        {
                            UnityEngine.Debug.LogError("Support Skill Error");
                            YieldDefault(1);
                            return false;
                        }
                        // May be null; the camera ramp below checks it before use.
                        this.cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                        this.layerMask = 130816 - (1 << this.owner.gameObject.layer);
                        this.targets = Damage.FindAreaTarget(this.owner.myTransform.position, 24f, 4f, this.layerMask);
                        this.hitCount = 0;
                        this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)this.targets);
                        break;
                }
                // After six targets the loop keeps draining the enumerator without hitting or
                // yielding, then the coroutine ends in the same call.
                while (this.targetEnumerator.MoveNext())
                {
                    this.target = (UnityEngine.GameObject)this.targetEnumerator.Current;
                    if (this.hitCount < 6)
                    {
                        // With level 40, 0.5 × 40 × (5 + n) gives 100, 120, 140, 160, 180 and 200
                        // for n = 0 to 5. The hit effect and ramp run only when hit returns
                        // nonzero.
                        if (this.owner.mChar.hit(171, this.target, (int)(0.5f * this.level * (5 + this.hitCount)), 0, 0, UnityEngine.Vector3.zero) != 0)
                        {
                            this.hitPoint = default(UnityEngine.Vector3);
                            // The effect point is the collider's bounds centre when there is a
                            // collider, otherwise one unit above the target's origin.
                            if ((bool)(UnityEngine.Object)this.target.collider)
                            {
                                this.hitPoint = this.target.collider.bounds.center;
                                UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, (object)this.target);
                            }
                            else
                            {
                                this.hitPoint = this.target.transform.position + UnityEngine.Vector3.up;
                                UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, (object)this.target);
                            }
                            // One random direction inside the unit sphere is shared by the local
                            // effect call and ActionEvent, so both receive the same values.
                            this.hitDir = UnityEngine.Random.insideUnitSphere;
                            this.owner.RPC_obsidianFang_hit(this.hitPoint, this.hitDir, 0);
                            this.owner.ActionEvent("RPC_obsidianFang_hit", this.hitPoint, this.hitDir, 0);
                            // The white ramp shows only when this Bison is the local player and
                            // the camera has a CameraEffect.
                            if ((bool)(UnityEngine.Object)this.cameraEffect && (UnityEngine.Object)this.owner.gameObject == (UnityEngine.Object)Game.mPlayer)
                            {
                                this.cameraEffect.AddColorRamp("whiteRamp", "zoomMask", 1f, new Vector4(0.07f, 0f, 0.03f, 0f));
                            }
                        }
                        // Incremented even when hit returned 0, and every processed target is
                        // followed by a 0.2 s wait.
                        this.hitCount++;
                        return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
                    }
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Support strike on a single actor: a red ramp, a 0.2 s pause, then a hit effect and
    /// distance-scaled damage.
    /// </summary>
    [Serializable]
    internal sealed class GInstruction_446 : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal int targetId;

        internal Bison owner;

        public GInstruction_446(int tID, Bison self_)
        {
            this.targetId = tID;
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new GInstruction_446.Enumerator(this.targetId, this.owner);
        }

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal UnityEngine.GameObject target;

            internal CameraEffect cameraEffect;

            internal int level;

            /// <summary>
            /// Distance factor between 10 and 40, larger when the target is closer.
            /// </summary>
            internal float power;

            internal CharacterControl targetControl;

            internal int targetId;

            internal Bison owner;

            public Enumerator(int tID, Bison self_)
            {
                this.targetId = tID;
                this.owner = self_;
            }

            /// <summary>
            /// The first call handles timeout, voice, target lookup and ramp, then waits 0.2 s; the
            /// resumed call spawns the effect, deals damage and ends.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        this.owner.mChar.addTimeOut("assassinate", 600f);
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (this.owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.owner.mChar.mOriginalLayer - 7)
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!(bool)(UnityEngine.Object)this.owner.assassinate1Voice)
                                    {
                                        this.owner.assassinate1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(UnityEngine.AudioClip));
                                    }
                                    if ((bool)(UnityEngine.Object)this.owner.assassinate1Voice)
                                    {
                                        this.owner.audio.PlayOneShot(this.owner.assassinate1Voice, !this.owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find assassinate1 voice");
                                    }
                                }
                                else
                                {
                                    if (!(bool)(UnityEngine.Object)this.owner.assassinate2Voice)
                                    {
                                        this.owner.assassinate2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(UnityEngine.AudioClip));
                                    }
                                    if ((bool)(UnityEngine.Object)this.owner.assassinate2Voice)
                                    {
                                        this.owner.audio.PlayOneShot(this.owner.assassinate2Voice, !this.owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find assassinate2 voice");
                                    }
                                }
                            }
                        }
                        // Actor number 0 means no target: the sequence ends after the timeout and
                        // voice.
                        if (this.targetId == 0)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        this.target = (UnityEngine.GameObject)PhotonClient.ActorNrList[(object)this.targetId];
                        if ((bool)(UnityEngine.Object)this.target)
                        {
                            // The red ramp appears only on a client whose local player is either
                            // this Bison or the target.
                            if ((UnityEngine.Object)this.owner.gameObject == (UnityEngine.Object)Game.mPlayer || (UnityEngine.Object)this.target == (UnityEngine.Object)Game.mPlayer)
                            {
                                this.cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                                this.cameraEffect.AddColorRamp("redRamp", "none", 1f, new Vector4(0.1f, 0.1f, 0f, 0f));
                            }
                        }
                        // The target found here is kept for the resumed call and not looked up
                        // again.
                        return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
                }
                // The hit effect spawns on every client where the target still exists after the
                // wait.
                if ((bool)(UnityEngine.Object)this.target)
                {
                    if (!(bool)(UnityEngine.Object)this.owner.assassinateHitPrefab)
                    {
                        this.owner.assassinateHitPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(UnityEngine.GameObject));
                    }
                    if ((bool)(UnityEngine.Object)this.owner.assassinateHitPrefab)
                    {
                        UnityEngine.Object.Instantiate((UnityEngine.Object)this.owner.assassinateHitPrefab, this.target.collider.bounds.center, UnityEngine.Quaternion.identity);
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("Cannot find assassinate_hit Effect");
                    }
                }
                // Only the owner deals damage, and only while alive.
                if (this.owner.mChar.isMine && this.owner.mChar.hp > 0)
                {
                    // Same level rule as the other support skills, using the Cat type level.
                    this.level = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
                    if (this.level > this.owner.mChar.Lv)
                    {
                        this.level = UnityEngine.Mathf.FloorToInt(0.5f * (this.level + this.owner.mChar.Lv));
                    }
                    if (this.level > 0 && (bool)(UnityEngine.Object)this.target)
                    {
                        // Example: a target 15 units away gives 40 minus 15 = 25; 35 units gives
                        // 5, raised to 10; 0 units gives 40.
                        this.power = UnityEngine.Mathf.Clamp(40f - (this.target.transform.position - this.owner.myTransform.position).magnitude, 10f, 40f);
                        this.targetControl = (CharacterControl)this.target.GetComponent(typeof(CharacterControl));
                        if ((bool)(UnityEngine.Object)this.targetControl)
                        {
                            // Damage is 0.5 × level × power, capped at half the target's mhp.
                            // Example: level 40 and power 25 give 500; a target with mhp 800 caps
                            // it at 400.
                            this.owner.mChar.hit(175, this.target, (int)UnityEngine.Mathf.Min(0.5f * this.level * this.power, 0.5f * this.targetControl.mhp), 0, 0, UnityEngine.Vector3.zero);
                        }
                    }
                    else
                    {
                        // Reached when the level is 0 or the target no longer exists, even though
                        // the effect may already have played.
                        UnityEngine.Debug.LogError("Support Skill Error");
                    }
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Support aura around the owner that deals damage every 0.5 s for 24 pulses.
    /// </summary>
    [Serializable]
    internal sealed class GInstruction_447 : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal Bison owner;

        public GInstruction_447(Bison self_)
        {
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new GInstruction_447.Enumerator(this.owner);
        }

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int level;

            /// <summary>
            /// Pulses elapsed; the sequence ends once it reaches 24.
            /// </summary>
            internal int tick;

            internal int layerMask;

            internal UnityScript.Lang.Array targets;

            internal int targetCount;

            internal UnityEngine.GameObject target;

            internal int damage;

            internal System.Collections.IEnumerator targetEnumerator;

            internal Bison owner;

            public Enumerator(Bison self_)
            {
                this.owner = self_;
            }

            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Each resumed call, while the owner is alive, runs a fresh search around
                        // the owner's current position, so the area follows the owner.
                        if (this.owner.mChar.hp > 0)
                        {
                            this.layerMask = 130816 - (1 << this.owner.gameObject.layer);
                            this.targets = Damage.FindAreaTarget(this.owner.myTransform.position, 4f, 4f, this.layerMask);
                            this.targetCount = 0;
                            this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)this.targets);
                            while (this.targetEnumerator.MoveNext())
                            {
                                this.target = (UnityEngine.GameObject)this.targetEnumerator.Current;
                                // Damage falls with squared distance. Example: level 40 at 3 units
                                // gives floor(40 × 0.04 × (40 − 9)) = floor(49.6) = 49; at 0
                                // units, 64.
                                this.damage = UnityEngine.Mathf.FloorToInt(this.level * 0.04f * (40f - (this.target.transform.position - this.owner.myTransform.position).sqrMagnitude));
                                UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, (object)this.target);
                                this.owner.mChar.hit(177, this.target, this.damage, 1, 0, UnityEngine.Vector3.zero);
                                UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, (object)this.target);
                            }
                        }
                        // The tick advances even when the owner is dead, so the duration stays
                        // fixed.
                        this.tick++;
                        break;
                    default:
                        // Timeout, onSupport and the ring effect run on every client before the
                        // ownership check.
                        this.owner.mChar.addTimeOut("mineWalker", 600f);
                        this.owner.onSupport();
                        if (!(bool)(UnityEngine.Object)this.owner.mineWalkerRingPrefab)
                        {
                            this.owner.mineWalkerRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(UnityEngine.GameObject));
                        }
                        if ((bool)(UnityEngine.Object)this.owner.mineWalkerRingPrefab)
                        {
                            this.owner.mChar.createEffect(this.owner.mineWalkerRingPrefab, this.owner.myTransform.position, Quaternion.identity);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find mineWalker_ring Effect");
                        }
                        if (!this.owner.mChar.isMine)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        this.level = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
                        if (this.level > this.owner.mChar.Lv)
                        {
                            this.level = UnityEngine.Mathf.FloorToInt(0.5f * (this.level + this.owner.mChar.Lv));
                        }
                        if (this.level <= 0)
                        {
                            UnityEngine.Debug.LogError("Support Skill Error");
                            YieldDefault(1);
                            return false;
                        }
                        // Trace: the first call waits with tick 0; each resume pulses then
                        // increments, so pulses happen at ticks 0 to 23, 24 in all over 12 s, and
                        // the resume that makes tick 24 ends the coroutine.
                        this.tick = 0;
                        break;
                }
                if (this.tick < 24)
                {
                    return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Support heal: ring effect and voice, then after 0.2 s a heal for the owner and up to five
    /// nearby allies.
    /// </summary>
    [Serializable]
    internal sealed class GInstruction_448 : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal Bison owner;

        public GInstruction_448(Bison self_)
        {
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new GInstruction_448.Enumerator(this.owner);
        }

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int level;

            internal int layerMask;

            internal UnityScript.Lang.Array allies;

            /// <summary>
            /// Counts healed allies other than the owner; the cap is five.
            /// </summary>
            internal int healCount;

            internal UnityEngine.GameObject ally;

            internal CharacterControl allyControl;

            internal System.Collections.IEnumerator allyEnumerator;

            internal Bison owner;

            public Enumerator(Bison self_)
            {
                this.owner = self_;
            }

            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        // Timeout, ring effect and voice run on every client; only the owner goes
                        // on to wait and heal.
                        this.owner.mChar.addTimeOut("divineChannel", 600f);
                        if (!(bool)(UnityEngine.Object)this.owner.divineChannelRingPrefab)
                        {
                            this.owner.divineChannelRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(UnityEngine.GameObject));
                        }
                        if ((bool)(UnityEngine.Object)this.owner.divineChannelRingPrefab)
                        {
                            this.owner.mChar.createEffect(this.owner.divineChannelRingPrefab, this.owner.myTransform.position, Quaternion.identity);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find divineChannel_ring Effect");
                        }
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (this.owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.owner.mChar.mOriginalLayer - 7)
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!(bool)(UnityEngine.Object)this.owner.divineChannel1Voice)
                                    {
                                        this.owner.divineChannel1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(UnityEngine.AudioClip));
                                    }
                                    if ((bool)(UnityEngine.Object)this.owner.divineChannel1Voice)
                                    {
                                        this.owner.audio.PlayOneShot(this.owner.divineChannel1Voice, !this.owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find divineChannel1 voice");
                                    }
                                }
                                else
                                {
                                    if (!(bool)(UnityEngine.Object)this.owner.divineChannel2Voice)
                                    {
                                        this.owner.divineChannel2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(UnityEngine.AudioClip));
                                    }
                                    if ((bool)(UnityEngine.Object)this.owner.divineChannel2Voice)
                                    {
                                        this.owner.audio.PlayOneShot(this.owner.divineChannel2Voice, !this.owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find divineChannel2 voice");
                                    }
                                }
                            }
                        }
                        if (!this.owner.mChar.isMine)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        // The level is computed after this 0.2 s wait, not before it.
                        return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
                }
                // Same level rule as the other support skills, using the Sheep type level.
                this.level = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
                if (this.level > this.owner.mChar.Lv)
                {
                    this.level = UnityEngine.Mathf.FloorToInt(0.5f * (this.level + this.owner.mChar.Lv));
                }
                if (this.level > 0)
                {
                    // The owner heals for level × 8 and each ally for level × 4. Example: level 40
                    // gives 320 to the owner and 160 to each ally.
                    this.owner.mChar.RPC_AddHeal(180, UnityEngine.Mathf.FloorToInt((float)(this.level * 8)), 0, 0, 0, 0, this.owner.mChar.ActorNr);
                    // The mask holds only the owner's own layer, so the search can return the
                    // owner, which the loop skips.
                    this.layerMask = 1 << this.owner.gameObject.layer;
                    this.allies = Damage.FindAreaTarget(this.owner.myTransform.position, 12f, 4f, this.layerMask);
                    this.healCount = 0;
                    this.allyEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)this.allies);
                    while (this.allyEnumerator.MoveNext())
                    {
                        this.ally = (UnityEngine.GameObject)this.allyEnumerator.Current;
                        // The first five entries other than the owner, in the order FindAreaTarget
                        // returns them, get healed; the rest are skipped.
                        if ((UnityEngine.Object)this.ally != (UnityEngine.Object)this.owner.gameObject && this.healCount < 5)
                        {
                            this.allyControl = (CharacterControl)this.ally.GetComponent(typeof(CharacterControl));
                            UnityScript.Lang.UnityRuntimeServices.Update(this.allyEnumerator, (object)this.ally);
                            if ((bool)(UnityEngine.Object)this.allyControl)
                            {
                                this.allyControl.RPC_AddHeal(180, UnityEngine.Mathf.FloorToInt((float)(this.level * 4)), 0, 0, 0, 0, this.owner.mChar.ActorNr);
                            }
                            // Counted even when the ally has no CharacterControl, so such an entry
                            // still uses one of the five places.
                            this.healCount++;
                        }
                    }
                }
                else
                {
                    UnityEngine.Debug.LogError("Support Skill Error");
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    [Serializable]
    internal sealed partial class asf : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Emote type passed through unchanged to each asg built by GetEnumerator.
        /// </summary>
        internal string emoteType;

        internal UnityEngine.Vector3 position;

        internal UnityEngine.Vector3 direction;

        internal Bison owner;

        /// <summary>
        /// Stores the emote type, position, direction and owner for later enumeration.
        /// </summary>
        public asf(string eType, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Bison self_)
        {
            this.emoteType = eType;
            this.position = mPos;
            this.direction = tDir;
            this.owner = self_;
        }

        /// <summary>
        /// Returns a new asg with the same four stored values on each call, so every enumeration
        /// starts from the same inputs.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new asf.asg(this.emoteType, this.position, this.direction, this.owner);
        }

        [Serializable]
        internal sealed partial class asg : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Clip field kept on the enumerator so it persists across calls to MoveNext.
            /// </summary>
            internal UnityEngine.AudioClip emoteVoice;

            internal string skg;

            internal string skh;

            internal string ski;

            internal string emoteType;

            internal UnityEngine.Vector3 position;

            internal UnityEngine.Vector3 direction;

            internal Bison owner;

            /// <summary>
            /// Copies the values from asf into fields so they stay available across resumptions.
            /// </summary>
            public asg(string eType, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Bison self_)
            {
                this.emoteType = eType;
                this.position = mPos;
                this.direction = tDir;
                this.owner = self_;
            }
        }
    }
}

/*
 * Runs Penguin's timed skills as Boo generator coroutines. Each generator class stores its call
 * arguments and returns a fresh enumerator whose MoveNext is a state machine on _state. State 0 is
 * the entry step, states 2 and up are the timed steps, and state 1 is the finished state set by
 * YieldDefault(1). The cast sequences use mChar.actionState and mChar.myCommand as a shared lock:
 * entry requires "attack" with "cast", then claims the skill's own command name, and each later
 * step checks that claim before acting. Effects and voices are loaded from Resources on first use
 * and cached on the Penguin, and only the owner applies damage or status.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class Penguin : MonoBehaviour
{
    internal sealed partial class bsk : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Holds the comet strike arguments. Each enumeration starts a fresh bsl with the same
        /// values.
        /// </summary>
        public bsk(Vector3 mPos, Vector3 tDir, int sLv, Penguin self_)
        {
            this.zkq = mPos;
            this.zkr = tDir;
            this.zks = sLv;
            this.zkt = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Penguin.bsk.bsl(this.zkq, this.zkr, this.zks, this.zkt);
        }

        /// <summary>
        /// Per-run state of the comet strike. Because the loop values are fields, they persist
        /// across MoveNext calls, and within one call they are overwritten for each target in turn.
        /// </summary>
        [System.Serializable]
        internal sealed class bsl : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal int damage;
            internal GameObject target;
            internal float falloff;
            internal IEnumerator enumerator;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int sLv;
            internal Penguin self;

            public bsl(Vector3 mPos, Vector3 tDir, int sLv, Penguin self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.sLv = sLv;
                this.self = self_;
            }

            /// <summary>
            /// On the first call, _state is 0, so the switch is skipped and the effect block below
            /// runs, then yields into state 2. State 2 deals the damage and finishes, and state 1
            /// only reports that the run is over.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    // Once finished, a further MoveNext repeats no step and just ends the
                    // enumeration.
                    case 1:
                        return false;
                    case 2:
                        // Damage is applied only on the owning client so each hit is dealt once
                        // across the network.
                        if (self.mChar.isMine)
                        {
                            // 130816 sets bits 8 through 16. Subtracting the caster's own layer
                            // bit leaves the other layers in that range, so the caster's side is
                            // not hit. This only holds when the caster's layer is one of bits 8 to
                            // 16; otherwise the subtraction borrows and corrupts the mask.
                            this.layerMask = 130816 - (1 << self.gameObject.layer);
                            // The 9 passed here is the same radius that the falloff below divides
                            // by, so the two must change together or the falloff range stops
                            // matching the search area.
                            this.targets = Damage.FindAreaTarget(this.mPos, 9f, 4f, this.layerMask);
                            // The base is computed once per strike, before the loop, and the int
                            // cast truncates it. For example, int_1 = 101 gives (int)126.25 = 126,
                            // and every target's falloff then scales that 126.
                            this.damage = (int)(1.25f * self.int_1);
                            // The targets come back as an untyped UnityScript Array, so each
                            // element is read as object through this enumerator and converted to
                            // GameObject inside the loop.
                            this.enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.enumerator.MoveNext())
                            {
                                object c = this.enumerator.Current;
                                // Only an element that is not already a GameObject goes through
                                // Boo's Coerce. The explicit cast after it throws if the coerced
                                // value is still not a GameObject.
                                if (!(c is GameObject))
                                    c = Boo.Lang.Runtime.RuntimeServices.Coerce(c, typeof(GameObject));
                                this.target = (GameObject)c;
                                // Damage falls off linearly from full at the centre to half at the
                                // 9-unit search radius, e.g. a target 4.5 units away gets 1 -
                                // 0.5*0.5 = 0.75 of the base. Targets beyond 9 units, if
                                // FindAreaTarget returns any, would get less than half, and the
                                // result goes negative past 18.
                                this.falloff = 1f - 0.5f * ((this.target.transform.position - this.mPos).magnitude / 9f);
                                // Update hands the loop variable back to the enumerator. Since
                                // target is not reassigned inside the loop, it passes the same
                                // object it just read.
                                UnityScript.Lang.UnityRuntimeServices.Update(this.enumerator, (object)this.target);
                                // The hit id is offset by the skill level, so level 1 sends 243
                                // and level 3 sends 245. Base damage 1.25 * int_1 is floored after
                                // the falloff, e.g. int_1 = 100 at 0.75 falloff deals
                                // FloorToInt(125 * 0.75) = 93.
                                self.mChar.hit(242 + this.sLv, this.target, Mathf.FloorToInt(this.damage * this.falloff), 0, 0, Vector3.zero);
                                UnityScript.Lang.UnityRuntimeServices.Update(this.enumerator, (object)this.target);
                            }
                        }
                        // Moves the generator into its finished state so any further MoveNext
                        // returns false.
                        this.YieldDefault(1);
                        return false;
                }
                // State 0 shows the comet effect on every client at once, and the area damage
                // follows 0.6 s later in state 2.
                if (!(bool)self.giantCometEffect)
                    self.giantCometEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/giantComet");
                // Unity's bool conversion treats a null or destroyed object as false. A failed
                // Resources.Load therefore leaves the cache empty, and the next strike tries the
                // load again instead of keeping a bad reference.
                if ((bool)self.giantCometEffect)
                    GameObject.Instantiate(self.giantCometEffect, this.mPos, Quaternion.LookRotation(this.tDir));
                else
                    Debug.LogError("Cannot find giantComet Effect");
                // Yield stores 2 as the next state and gives Unity a 0.6 s wait. The coroutine
                // runner then calls MoveNext again, which lands in case 2.
                return this.Yield(2, new WaitForSeconds(0.6f));
            }
        }
    }

    /// <summary>
    /// Frost ring sequence: the effect and voice play at mPos, then the owner chills targets within
    /// the area.
    /// </summary>
    [System.Serializable]
    internal sealed class bsm : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Penguin self;

        public bsm(Vector3 mPos, Penguin self_)
        {
            this.mPos = mPos;
            this.self = self_;
        }

        /// <summary>
        /// Each call builds a new bsn from the stored values, so enumerating the same bsm twice
        /// replays the ring, the voice and the chill.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new bsn(this.mPos, this.self);
        }

        [System.Serializable]
        internal sealed class bsn : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal GameObject target;
            internal CharacterControl targetControl;
            internal IEnumerator enumerator;
            internal Vector3 mPos;
            internal Penguin self;

            public bsn(Vector3 mPos, Penguin self_)
            {
                this.mPos = mPos;
                this.self = self_;
            }

            /// <summary>
            /// Follows the same shape as the comet strike: entry work below the switch, the
            /// owner-only status step in case 2, and state 1 as the finished state.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (self.mChar.isMine)
                        {
                            // The mask is built the same way as the comet's, so the chill skips
                            // the caster's own layer.
                            this.layerMask = 130816 - (1 << self.gameObject.layer);
                            // The search is centred on mPos with a 5-unit radius, tighter than the
                            // comet's 9, and frost is applied at full strength with no distance
                            // falloff.
                            this.targets = Damage.FindAreaTarget(this.mPos, 5f, 3f, this.layerMask);
                            this.enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.enumerator.MoveNext())
                            {
                                object c = this.enumerator.Current;
                                if (!(c is GameObject))
                                    c = Boo.Lang.Runtime.RuntimeServices.Coerce(c, typeof(GameObject));
                                this.target = (GameObject)c;
                                // GetComponent returns null for a target without CharacterControl.
                                // The bool check below skips such targets rather than throwing.
                                this.targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                UnityScript.Lang.UnityRuntimeServices.Update(this.enumerator, (object)this.target);
                                if ((bool)this.targetControl)
                                    this.targetControl.RPC_AddStatus("frost", 1, self.mChar.chaAdjust(2), 0, self.mChar.ActorNr);
                            }
                        }
                        this.YieldDefault(1);
                        return false;
                }
                // State 0 spawns the ring effect and voice at once. The chill is applied 0.1 s
                // later, and only by the owner.
                if (!(bool)self.frostSpikeRingEffect)
                    self.frostSpikeRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/frostSpike_ring", typeof(GameObject));
                // The ring spawns unrotated at mPos, because this sequence captures no direction.
                if ((bool)self.frostSpikeRingEffect)
                    GameObject.Instantiate(self.frostSpikeRingEffect, this.mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find frostSpike_ring Effect");
                // The pvoice pref defaults to 1, so voices play unless it is stored as 0. The team
                // test compares Game.mTeam with the caster's original layer minus 7, so a caster
                // on layer 9 matches team 2.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
                        if (!(Time.time <= self.frostSpikeVoiceTime))
                        {
                            // The frost voice has a 12 s cooldown kept on the Penguin, shared by
                            // every ring it casts. For example, rings at t=10 and t=15 give one
                            // voice (the next is allowed after 22), and a ring at t=22.5 speaks
                            // again.
                            self.frostSpikeVoiceTime = Time.time + 12f;
                            // Random.Range with int arguments excludes the upper bound. It returns
                            // 0 or 1 with equal odds, which picks one of the two clips.
                            if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!(bool)self.frostSpikeVoice1)
                                    self.frostSpikeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/frostSpike1", typeof(AudioClip));
                                if ((bool)self.frostSpikeVoice1)
                                    self.GetComponent<AudioSource>().PlayOneShot(self.frostSpikeVoice1, !self.mChar.isMine ? 0.75f : 1f);
                                else
                                    Debug.LogError("Cannot find frostSpike1 voice");
                            }
                            else
                            {
                                if (!(bool)self.frostSpikeVoice2)
                                    self.frostSpikeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/frostSpike2", typeof(AudioClip));
                                if ((bool)self.frostSpikeVoice2)
                                    self.GetComponent<AudioSource>().PlayOneShot(self.frostSpikeVoice2, !self.mChar.isMine ? 0.75f : 1f);
                                else
                                    Debug.LogError("Cannot find frostSpike2 voice");
                            }
                        }
                return this.Yield(2, new WaitForSeconds(0.1f));
            }
        }
    }

    /// <summary>
    /// Snowball sequence: a cast pose and voice, then after 0.4 s the effect on target tID, then a
    /// return to standby after another 0.4 s.
    /// </summary>
    public virtual IEnumerator RPC_snowBall_cast(Vector3 mPos, Vector3 tDir, int tID) { return new SnowBallCastGenerator(mPos, tDir, tID, this).GetEnumerator(); }

    /// <summary>
    /// Stores the cast arguments, including the target actor number tID, so each enumeration
    /// restarts the snowball sequence from its entry check.
    /// </summary>
    [System.Serializable]
    internal sealed class SnowBallCastGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int tID;
        internal Penguin self;

        public SnowBallCastGenerator(Vector3 mPos, Vector3 tDir, int tID, Penguin self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.self = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Penguin.SnowBallCastGenerator.SnowBallCastEnumerator(this.mPos, this.tDir, this.tID, this.self);
        }

        [System.Serializable]
        internal sealed class SnowBallCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameObject target;
            internal CharacterControl targetControl;
            internal int snowManLevel;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int tID;
            internal Penguin self;

            public SnowBallCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, Penguin self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.self = self_;
            }

            /// <summary>
            /// The states run in order: 0 claims the action and poses the caster, 2 spawns effects
            /// and applies the snowball, 3 releases the action, and 1 marks the end.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Each step re-checks that the caster is still performing this ability and
                        // stops silently if it was interrupted during the wait.
                        if (((self.mChar.actionState != "attack" || self.mChar.myCommand != "snowBall")))
                        {
                            // An interrupted run ends here without touching actionState, because
                            // the command that replaced this one now owns it.
                            return false;
                        }
                        // The flash is placed one unit up and one unit ahead in the caster's local
                        // frame. For example, a caster at the origin facing +Z gets it at (0,1,1).
                        UnityEngine.Object.Instantiate(self.castEffect, self.cachedTransform.position + self.cachedTransform.TransformDirection(0f, 1f, 1f), self.cachedTransform.rotation);
                        // The target is looked up by actor number in the shared Photon list, so
                        // tID must be an actor number rather than a view id.
                        object c = PhotonClient.ActorNrList[tID];
                        if (!(c is GameObject))
                            c = Boo.Lang.Runtime.RuntimeServices.Coerce(c, typeof(GameObject));
                        this.target = (GameObject)c;
                        // A missing or destroyed target skips both the effect and the status. The
                        // sequence still yields into state 3, so the caster is released on
                        // schedule.
                        if ((bool)target)
                        {
                            targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                            if ((bool)targetControl)
                            {
                                if (!(bool)self.snowBallCastEffect)
                                    self.snowBallCastEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/snowBall_cast", typeof(GameObject));
                                if ((bool)self.snowBallCastEffect)
                                    targetControl.createEffect(self.snowBallCastEffect, target.transform.position, target.transform.rotation);
                                else
                                    Debug.LogError("Cannot find snowBall_cast");
                                if (self.mChar.isMine)
                                {
                                    // Only the owner applies the status. The snowball takes the
                                    // snowman level and remaining time, with a value of 150 per
                                    // level, e.g. level 2 gives 300. A target without snowman only
                                    // gets a message.
                                    this.snowManLevel = targetControl.getStatusLv("snowMan");
                                    if (this.snowManLevel > 0)
                                        targetControl.RPC_AddStatus("snowBall", this.snowManLevel, (int)targetControl.getStatusTime("snowMan"), 150 * this.snowManLevel, self.mChar.ActorNr);
                                    else
                                        Camera.main.SendMessage("newGameMessage", "Can only cast on snowman");
                                }
                            }
                        }
                        // This second 0.4 s wait makes the whole snowball 0.8 s from entry to
                        // standby.
                        return this.Yield(3, new WaitForSeconds(0.4f));
                    // Case 3 runs once, after the effect step. If the caster was interrupted
                    // there, this step still checks ownership before releasing anything.
                    case 3:
                        // The action is returned to standby only if no other command took over
                        // during the 0.4 s wait.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "snowBall")
                        {
                            // Release restores standby, stamps actionTime with the release time,
                            // clears the command, and sets nPosition to where the caster stands.
                            // After the entry step, that position is mPos unless something else
                            // moved the caster.
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            self.mChar.nPosition = self.cachedTransform.position;
                            // YieldDefault(1) runs only on the release path. When another command
                            // took over, the method returns false and _state stays at 3.
                            this.YieldDefault(1);
                        }
                        return false;
                }
                // The sequence starts only from the generic "cast" command, then claims the action
                // as "snowBall" so later steps can detect interruption.
                if (((self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")))
                {
                    return false;
                }
                // actionState is already attack at this point. Rewriting actionTime restamps when
                // this skill began, and the switch from cast to snowBall is the claim that the
                // later steps test.
                self.mChar.actionState = "attack";
                self.mChar.actionTime = Time.time;
                self.mChar.myCommand = "snowBall";
                // The caster is snapped to the mPos passed in, overriding its local position
                // before it turns to face tDir.
                self.transform.position = this.mPos;
                // vFlat is applied to the direction before LookAt, presumably to keep the caster
                // upright by facing a point on the same height.
                self.transform.LookAt(this.mPos + Math.vFlat(this.tDir));
                // Rewind restarts cast3 from its first frame even if the clip was already playing.
                // The wrapMode set just after lets it stop at its end instead of looping.
                self.GetComponent<Animation>().Rewind();
                self.PlayAnimation("cast3", 0f);
                self.GetComponent<Animation>().wrapMode = WrapMode.Once;
                self.mChar.vMovement = self.cachedTransform.forward;
                // The caster is rooted in place for the cast. Facing is stored as vMovement so the
                // character keeps its orientation.
                self.mChar.moveSpeed = 0f;
                // Voice lines play only when enabled in prefs, and only for the owner or, in game
                // types above 4, for allies on the same team. Other players hear them at 0.75
                // volume.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!(bool)self.snowBallVoice1)
                                self.snowBallVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/snowBall1", typeof(AudioClip));
                            if ((bool)self.snowBallVoice1)
                                self.GetComponent<AudioSource>().PlayOneShot(self.snowBallVoice1, !self.mChar.isMine ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find snowBall1 voice");
                        }
                        else
                        {
                            if (!(bool)self.snowBallVoice2)
                                self.snowBallVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/snowBall2", typeof(AudioClip));
                            if ((bool)self.snowBallVoice2)
                                self.GetComponent<AudioSource>().PlayOneShot(self.snowBallVoice2, !self.mChar.isMine ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find snowBall2 voice");
                        }
                // After 0.4 s, case 2 runs, and its interrupt check comes before any effect.
                return this.Yield(2, new WaitForSeconds(0.4f));
            }
        }
    }

    /// <summary>
    /// Rift sequence: a cast pose, then the ring effect, then the self buff, then standby, each
    /// step 0.2 to 0.4 s apart.
    /// </summary>
    public virtual IEnumerator RPC_cosmicRift_cast(Vector3 mPos, Vector3 tDir, int tID) { return new CosmicRiftCastGenerator(mPos, tDir, this).GetEnumerator(); }

    /// <summary>
    /// Uses the same capture-and-replay pattern as the snowball, but without a target.
    /// RPC_cosmicRift_cast accepts tID and does not pass it on.
    /// </summary>
    [System.Serializable]
    internal sealed class CosmicRiftCastGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal Penguin self;

        public CosmicRiftCastGenerator(Vector3 mPos, Vector3 tDir, Penguin self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new CosmicRiftCastEnumerator(this.mPos, this.tDir, this.self);
        }

        [System.Serializable]
        internal sealed class CosmicRiftCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal Penguin self;

            public CosmicRiftCastEnumerator(Vector3 mPos, Vector3 tDir, Penguin self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self = self_;
            }

            /// <summary>
            /// The states run in order: 0 claims the action as cosmicRift, 2 spawns the cast and
            /// ring effects, 3 adds the self status on the owner, 4 releases the action, and 1 is
            /// finished. Entry to release takes 0.4 + 0.2 + 0.2 = 0.8 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Every timed step repeats the ownership check, so an interrupt stops the
                        // rest of the sequence. For example, if the command changes during the 0.2
                        // s before case 3, no status is added and no release happens here.
                        if (((self.mChar.actionState != "attack" || self.mChar.myCommand != "cosmicRift")))
                        {
                            return false;
                        }
                        // The cast flash uses the same placement as the snowball's, one unit up
                        // and ahead in the caster's frame.
                        UnityEngine.Object.Instantiate(self.castEffect, self.cachedTransform.position + self.cachedTransform.TransformDirection(0f, 1f, 1f), self.cachedTransform.rotation);
                        if (!(bool)self.cosmicRiftRingEffect)
                            self.cosmicRiftRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/cosmicRift_ring", typeof(GameObject));
                        if ((bool)self.cosmicRiftRingEffect)
                            self.mChar.createEffect(self.cosmicRiftRingEffect, self.cachedTransform.position, self.cachedTransform.rotation);
                        else
                            Debug.LogError("Cannot find cosmicRift_ring Effect");
                        // Case 3, 0.2 s later, adds the status.
                        return this.Yield(3, new WaitForSeconds(0.2f));
                    case 3:
                        if (((self.mChar.actionState != "attack" || self.mChar.myCommand != "cosmicRift")))
                        {
                            return false;
                        }
                        if (self.mChar.isMine)
                            self.mChar.RPC_AddStatus("cosmicRift", 5, self.mChar.chaAdjust(12), 0, self.mChar.ActorNr);
                        // Another 0.2 s passes before case 4 tries to release the action.
                        return this.Yield(4, new WaitForSeconds(0.2f));
                    case 4:
                        // The release happens only if cosmicRift still holds the action after the
                        // final wait. Otherwise the run ends with the newer command left in place.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "cosmicRift")
                        {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            self.mChar.nPosition = self.cachedTransform.position;
                            this.YieldDefault(1);
                        }
                        return false;
                }
                if (((self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")))
                {
                    return false;
                }
                // Entry mirrors the snowball cast: the same cast gate, snap and facing, cast3 pose
                // and voice rules, with cosmicRift as the claimed command.
                self.mChar.actionState = "attack";
                self.mChar.actionTime = Time.time;
                self.mChar.myCommand = "cosmicRift";
                self.transform.position = this.mPos;
                self.transform.LookAt(this.mPos + Math.vFlat(this.tDir));
                self.GetComponent<Animation>().Rewind();
                self.PlayAnimation("cast3", 0f);
                self.GetComponent<Animation>().wrapMode = WrapMode.Once;
                self.mChar.vMovement = self.cachedTransform.forward;
                self.mChar.moveSpeed = 0f;
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!(bool)self.cosmicRiftVoice1)
                                self.cosmicRiftVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/cosmicRift1", typeof(AudioClip));
                            if ((bool)self.cosmicRiftVoice1)
                                self.GetComponent<AudioSource>().PlayOneShot(self.cosmicRiftVoice1, !self.mChar.isMine ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find cosmicRift1 voice");
                        }
                        else
                        {
                            if (!(bool)self.cosmicRiftVoice2)
                                self.cosmicRiftVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/cosmicRift2", typeof(AudioClip));
                            if ((bool)self.cosmicRiftVoice2)
                                self.GetComponent<AudioSource>().PlayOneShot(self.cosmicRiftVoice2, !self.mChar.isMine ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find cosmicRift2 voice");
                        }
                // The cast pose lasts 0.4 s before case 2.
                return this.Yield(2, new WaitForSeconds(0.4f));
            }
        }
    }

    /// <summary>
    /// Channelled field: after the cast it runs every fixed update until cancelled or interrupted,
    /// draining mana every 2 s.
    /// </summary>
    public virtual IEnumerator RPC_cosmicFriday_cast(Vector3 mPos, Vector3 tDir, int tID) { return new CosmicFridayCastGenerator(mPos, tDir, this).GetEnumerator(); }

    /// <summary>
    /// The generator is typed over YieldInstruction rather than WaitForSeconds because the channel
    /// also yields WaitForFixedUpdate, which is not a WaitForSeconds.
    /// </summary>
    [System.Serializable]
    internal sealed class CosmicFridayCastGenerator : Boo.Lang.GenericGenerator<YieldInstruction>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal Penguin self;

        public CosmicFridayCastGenerator(Vector3 mPos, Vector3 tDir, Penguin self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self = self_;
        }

        public override System.Collections.Generic.IEnumerator<YieldInstruction> GetEnumerator()
        {
            return new CosmicFridayCastEnumerator(this.mPos, this.tDir, this.self);
        }

        [System.Serializable]
        internal sealed class CosmicFridayCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<YieldInstruction>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Holds the spawned field instance so that teardown in UpdateChannel can message it.
            /// It stays null when the field asset failed to load.
            /// </summary>
            internal GameObject fieldEffect;
            /// <summary>
            /// The Time.time value at or after which the next drain-and-apply tick may run.
            /// </summary>
            internal float nextTickTime;
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal GameObject target;
            internal CharacterControl targetControl;
            internal IEnumerator enumerator;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal Penguin self;

            public CosmicFridayCastEnumerator(Vector3 mPos, Vector3 tDir, Penguin self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self = self_;
            }

            /// <summary>
            /// The states run in order: 0 claims the action as cosmicFriday, 2 starts the channel
            /// visuals and makes the first poll, 3 is re-entered on every fixed update through
            /// UpdateChannel, and 1 is finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (((self.mChar.actionState != "attack" || self.mChar.myCommand != "cosmicFriday")))
                        {
                            return false;
                        }
                        UnityEngine.Object.Instantiate(self.castEffect, self.cachedTransform.position + self.cachedTransform.TransformDirection(0f, 1f, 1f), self.cachedTransform.rotation);
                        // The channel animation replaces cast3 as soon as the 0.4 s cast pose
                        // ends.
                        self.PlayAnimation("cosmicFriday", 0f);
                        // The loop mode keeps the channel animation running until the channel
                        // ends, replacing the one-shot cast animation.
                        self.GetComponent<Animation>().wrapMode = WrapMode.Loop;
                        if (!(bool)self.cosmicFridayRingEffect)
                            self.cosmicFridayRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/cosmicFriday_ring", typeof(GameObject));
                        if ((bool)self.cosmicFridayRingEffect)
                            self.mChar.createEffect(self.cosmicFridayRingEffect, self.cachedTransform.position, self.cachedTransform.rotation);
                        else
                            Debug.LogError("Cannot find cosmicFriday_ring Effect");
                        // Cleared first so the teardown check later sees null when the effect
                        // asset failed to load.
                        this.fieldEffect = null;
                        // Unlike the ring, this instance is kept in fieldEffect so it can be told
                        // to end when the channel stops.
                        if (!(bool)self.cosmicFridayEffect)
                            self.cosmicFridayEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/cosmicFriday", typeof(GameObject));
                        if ((bool)self.cosmicFridayEffect)
                        {
                            this.fieldEffect = (GameObject)UnityEngine.Object.Instantiate(self.cosmicFridayEffect, self.cachedTransform.position, self.cachedTransform.rotation);
                            if ((bool)this.fieldEffect)
                                this.fieldEffect.SendMessage("InitCosmicFriday", self.mChar.ActorNr);
                        }
                        else
                            Debug.LogError("Cannot find cosmicFriday_ring Effect");
                        // A zero start makes the first drain and apply tick happen immediately.
                        this.nextTickTime = 0f;
                        // Case 2 calls UpdateChannel directly, so an owner who is moving or has
                        // under 25 mana cancels in this same step, before any fixed-update wait.
                        return this.UpdateChannel();
                    case 3:
                        // Each fixed update lands here and polls again. There is no fixed end
                        // time, so the channel lasts until it is cancelled or the action is taken
                        // over.
                        return this.UpdateChannel();
                }
                if (((self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")))
                {
                    return false;
                }
                self.mChar.actionState = "attack";
                self.mChar.actionTime = Time.time;
                self.mChar.myCommand = "cosmicFriday";
                self.transform.position = this.mPos;
                self.transform.LookAt(this.mPos + Math.vFlat(this.tDir));
                self.GetComponent<Animation>().Rewind();
                self.PlayAnimation("cast3", 0f);
                self.GetComponent<Animation>().wrapMode = WrapMode.Once;
                self.mChar.vMovement = self.cachedTransform.forward;
                self.mChar.moveSpeed = 0f;
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!(bool)self.cosmicFridayVoice1)
                                self.cosmicFridayVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/cosmicFriday1", typeof(AudioClip));
                            if ((bool)self.cosmicFridayVoice1)
                                self.GetComponent<AudioSource>().PlayOneShot(self.cosmicFridayVoice1, !self.mChar.isMine ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find cosmicFriday1 voice");
                        }
                        else
                        {
                            if (!(bool)self.cosmicFridayVoice2)
                                self.cosmicFridayVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/cosmicFriday2", typeof(AudioClip));
                            if ((bool)self.cosmicFridayVoice2)
                                self.GetComponent<AudioSource>().PlayOneShot(self.cosmicFridayVoice2, !self.mChar.isMine ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find cosmicFriday2 voice");
                        }
                return this.Yield(2, new WaitForSeconds(0.4f));
            }

            /// <summary>
            /// Polls the channel once. While this skill owns the action, it checks the cancel
            /// rules, runs a tick when one is due, and yields the next fixed update. Otherwise it
            /// ends the field and the coroutine.
            /// </summary>
            private bool UpdateChannel()
            {
                // Only the owner checks input and mana. Other clients just keep polling until the
                // action state they see changes.
                if (((self.mChar.actionState == "attack" && self.mChar.myCommand == "cosmicFriday")))
                {
                    if (self.mChar.isMine)
                        if (!Chat.ChatActive && (Input.GetAxisRaw("Vertical") != 0f || Input.GetAxisRaw("Horizontal") != 0f) || self.mChar.mp < 25)
                        {
                            // RPC_cosmicFriday_cancel is called directly on this Penguin. The same
                            // call is broadcast through ActionEvent only when PhotonClient is
                            // initialized, so without a connection only the direct call runs.
                            self.RPC_cosmicFriday_cancel(self.cachedTransform.position, self.cachedTransform.forward, 0);
                            if (PhotonClient.IsInitialized())
                                self.ActionEvent("RPC_cosmicFriday_cancel", self.cachedTransform.position, self.cachedTransform.forward, 0);
                        }
                        else if (!(this.nextTickTime > Time.time))
                        {
                            // Ticks run every 2 seconds. nextTickTime starts at 0, so the first
                            // tick fires on the first update of the channel.
                            this.nextTickTime = Time.time + 2f;
                            // Each tick costs 25 mana, or 20 with skill 414. The cancel check
                            // above runs first, so a tick never starts with less than 25 mana.
                            self.mChar.mp = self.mChar.mp - (!self.mChar.hasSkill(414) ? 25 : 20);
                            // Unlike the strike and ring masks, this selects only the caster's own
                            // layer, so the field's status goes to the caster's side rather than
                            // to foes.
                            this.layerMask = 1 << self.gameObject.layer;
                            // The field is centred on the caster's current position rather than
                            // mPos, with a 3-unit radius.
                            this.targets = Damage.FindAreaTarget(self.cachedTransform.position, 3f, 3f, this.layerMask);
                            this.enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.enumerator.MoveNext())
                            {
                                object c = this.enumerator.Current;
                                if (!(c is GameObject))
                                    c = Boo.Lang.Runtime.RuntimeServices.Coerce(c, typeof(GameObject));
                                this.target = (GameObject)c;
                                this.targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                UnityScript.Lang.UnityRuntimeServices.Update(this.enumerator, (object)this.target);
                                if ((bool)this.targetControl)
                                    this.targetControl.RPC_AddStatus("cosmicFriday", 5, 3, 0, self.mChar.ActorNr);
                            }
                        }
                    // While channelling, the generator re-enters state 3 every fixed update. The
                    // channel is polled each physics step, and ticks are gated by nextTickTime.
                    return this.Yield(3, new WaitForFixedUpdate());
                }
                // This runs once the command is no longer cosmicFriday, whether cancelled here or
                // interrupted elsewhere, so the field effect is told to tear itself down.
                if ((bool)this.fieldEffect)
                    this.fieldEffect.SendMessage("DestroyCosmicFriday");
                // Only reset to standby if this ability still owns the action state. Another
                // command that replaced it is left untouched.
                if (self.mChar.actionState == "attack" && self.mChar.myCommand == "cosmicFriday")
                {
                    self.mChar.actionState = "standby";
                    self.mChar.actionTime = Time.time;
                    self.mChar.myCommand = "none";
                    self.mChar.nPosition = self.cachedTransform.position;
                    this.YieldDefault(1);
                }
                // Returning false ends the coroutine, so the teardown message is sent once per
                // channel.
                return false;
            }
        }
    }

    [System.Serializable]
    internal sealed partial class bsv : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Holds the Penguin given to the constructor, which is passed to each new bsw.
        /// </summary>
        internal Penguin zmr;

        public bsv(Penguin self_)
        {
            this.zmr = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Every enumeration starts a fresh bsw bound to the same Penguin.
            return new Penguin.bsv.bsw(this.zmr);
        }

        [System.Serializable]
        internal sealed partial class bsw : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int zms;
            internal CameraEffect zmt;
            internal int zmu;
            internal UnityScript.Lang.Array zmv;
            internal int zmw;
            internal GameObject zmx;
            internal Vector3 zmy;
            internal Vector3 zmz;
            internal IEnumerator zna;
            internal Penguin znb;

            /// <summary>
            /// Only the Penguin is set here. The other fields start at their C# defaults: 0 for
            /// ints, null for references and zero for the vectors.
            /// </summary>
            public bsw(Penguin self_)
            {
                this.znb = self_;
            }
        }
    }
}

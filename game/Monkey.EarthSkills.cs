/*
 * Runs the Monkey hero's earth skills as Boo generator coroutines. Each nested generator stores
 * its arguments and hands out a fresh enumerator, whose MoveNext steps through numbered states
 * separated by WaitForSeconds delays. The EarthPulse, StoneHammerCast, Buiten and RunicSand
 * routines set the shared CharacterControl pair actionState "attack" and a skill-specific
 * myCommand. After each wait they recheck that pair, so a cast that has been overridden stops, and
 * at the end they return the character to "standby". Target searches and damage run only on the
 * owning client (isMine), which also broadcasts RPC-named ActionEvent calls, while other clients
 * play the same animations, voices and effects. Voice clips and effect prefabs are loaded from
 * Resources on first use and cached in Monkey fields.
 */
using System;

public partial class Monkey : UnityEngine.MonoBehaviour
{
    internal sealed partial class EarthPulseGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal sealed partial class EarthPulseEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Runs the earth pulse cast. The entry step locks the character in place and consumes
            /// any summoned helper, then 4 s later plays the voice. After another 1 s the owner
            /// fires, and 2.5 s after that the character returns to standby: 7.5 s from start to
            /// finish.
            /// </summary>
            public override bool MoveNext()
            {
                // States 2 to 4 resume after a wait. Any state not listed, including a fresh
                // enumerator's initial one, falls out of the switch into the entry code below it.
                switch (this._state)
                {
                    // State 1 is the finished state, so further MoveNext calls do nothing and end
                    // the coroutine.
                    case 1:
                        return false;

                    case 2:
                        // If something else has replaced the attack or the command during the 4 s
                        // wait, the cast is treated as interrupted and the coroutine ends with no
                        // voice and no fire.
                        if ((this.monkey.characterControl.actionState != "attack") || (this.monkey.characterControl.myCommand != "earthPulse"))
                        {
                            return false;
                        }
                        // The voice plays only when the "pvoice" preference is not 0 (it defaults
                        // to 1 when unset) and Game.mGameType is above 4.
                        if ((UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) && (Game.mGameType > 4))
                        {
                            // The caster's original layer minus 7 must equal Game.mTeam, so this
                            // voice is heard only on clients whose team value matches the
                            // caster's.
                            if (Game.mTeam == (this.monkey.characterControl.mOriginalLayer - 7))
                            {
                                // The clip is loaded once and kept on the Monkey, so later casts
                                // reuse it instead of calling Resources.Load again.
                                if (!(this.monkey.earthPulseVoice))
                                {
                                    this.monkey.earthPulseVoice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/earthPulse", typeof(UnityEngine.AudioClip));
                                }
                                if (this.monkey.earthPulseVoice)
                                {
                                    // The owner hears its own voice at full volume (1); every
                                    // other client plays it at 0.75.
                                    this.monkey.audio.PlayOneShot(this.monkey.earthPulseVoice, !this.monkey.characterControl.isMine ? 0.75f : 1f);
                                }
                                else
                                {
                                    UnityEngine.Debug.LogError("Cannot find earthPulse voice");
                                }
                            }
                        }
                        // Waits 1 s and resumes in state 3.
                        return this.Yield(3, new UnityEngine.WaitForSeconds(1f));

                    case 3:
                        // The cast state is checked again after the 1 s wait, so an interruption
                        // in that window also cancels the fire.
                        if ((this.monkey.characterControl.actionState != "attack") || (this.monkey.characterControl.myCommand != "earthPulse"))
                        {
                            return false;
                        }
                        // Only the owning client creates the shot; remote clients get it through
                        // the ActionEvent broadcast below.
                        if (this.monkey.characterControl.isMine)
                        {
                            // The fire point is the caster's position plus 1 unit up and 5 units
                            // ahead, converted from local to world space. A caster at the origin
                            // facing +Z fires from (0, 1, 5).
                            this.firePos = this.monkey.myTransform.position + this.monkey.myTransform.TransformDirection(0f, 1f, 5f);
                            // The shot is fired locally first. It is then sent by ActionEvent with
                            // the same position, forward vector and 0 only when PhotonClient
                            // reports it is initialized, so offline play still fires.
                            this.monkey.RPC_earthPulse_fire(this.firePos, this.monkey.myTransform.forward, 0);
                            if (PhotonClient.IsInitialized())
                            {
                                this.monkey.ActionEvent("RPC_earthPulse_fire", this.firePos, this.monkey.myTransform.forward, 0);
                            }
                        }
                        // The CameraEffect component is fetched on every client, but the blur
                        // below is applied only when this Monkey is the local player's object.
                        this.cameraEffect = (CameraEffect) UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                        if (this.monkey.gameObject == Game.mPlayer)
                        {
                            this.cameraEffect.AddMotionBlur(6f, 4f, 4f, new UnityEngine.Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new UnityEngine.Vector4(0.1f, 0f, 0f, 0.1f));
                        }
                        // Holds the attack state 2.5 s longer, then resumes in state 4 to release
                        // the character.
                        return this.Yield(4, new UnityEngine.WaitForSeconds(2.5f));

                    case 4:
                        // The character is reset only if it is still in this cast. A newer action
                        // that took over is left as it is, and the coroutine ends either way.
                        if ((this.monkey.characterControl.actionState == "attack") && (this.monkey.characterControl.myCommand == "earthPulse"))
                        {
                            this.monkey.characterControl.actionState = "standby";
                            this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                            this.monkey.characterControl.myCommand = "none";
                            // nPosition is set to where the character now stands, so nothing keeps
                            // pulling it back toward an older position after the cast.
                            this.monkey.characterControl.nPosition = this.monkey.myTransform.position;
                            this.YieldDefault(1);
                        }
                        return false;
                }
                // The entry step has no precondition. It overwrites whatever action was running
                // and sets the attack and command that the later states check.
                this.monkey.characterControl.actionState = "attack";
                this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                this.monkey.characterControl.myCommand = "earthPulse";
                // Starts the "titanicEarthPulse" timeout with 240 passed through agiAdjust, so the
                // final length depends on that method.
                this.monkey.characterControl.addTimeOut("titanicEarthPulse", this.monkey.characterControl.agiAdjust(240f));
                // The character is snapped to the given position and turned toward the direction
                // flattened by Math.vFlat, so it does not tilt up or down.
                this.monkey.myTransform.position = this.position;
                this.monkey.myTransform.LookAt(this.position + Math.vFlat(this.direction));
                // Rewinding first makes the animation start from its beginning even if it was
                // already playing.
                this.monkey.animation.Rewind();
                this.monkey.PlayAnimation("earthPulse", 0.2f);
                this.monkey.animation.wrapMode = UnityEngine.WrapMode.Once;
                // vMovement points forward and moveSpeed is 0, so the character faces ahead but
                // stays in place for the whole cast.
                this.monkey.characterControl.vMovement = this.monkey.myTransform.forward;
                this.monkey.characterControl.moveSpeed = 0f;
                // Adds the "noForce" status to the caster, with its own ActorNr passed as the
                // source.
                this.monkey.characterControl.RPC_AddStatus("noForce", 1, 7, 0, this.monkey.characterControl.ActorNr);
                if ((UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) && (Game.mGameType > 4))
                {
                    if (Game.mTeam == (this.monkey.characterControl.mOriginalLayer - 7))
                    {
                        if (!(this.monkey.unsummonVoice))
                        {
                            this.monkey.unsummonVoice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/unsummon", typeof(UnityEngine.AudioClip));
                        }
                        if (this.monkey.unsummonVoice)
                        {
                            this.monkey.audio.PlayOneShot(this.monkey.unsummonVoice, !this.monkey.characterControl.isMine ? 0.75f : 1f);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find unsummon voice");
                        }
                    }
                }
                // If a summoned helper exists, its damage is harvested before it is unsummoned.
                // earthPulseDamage becomes 35% of the helper's hp, clamped to 1..1999. For example, hp 1000
                // gives 350, hp 10000 gives 1999, and hp 0 gives 1. A helper with no
                // CharacterControl gives 250.
                if (this.monkey.summonObject)
                {
                    // The helper's CharacterControl is read before it is unsummoned, so its
                    // current hp is still available for the damage formula.
                    this.summonControl = (CharacterControl) this.monkey.summonObject.GetComponent(typeof(CharacterControl));
                    if (this.summonControl)
                    {
                        // earthPulseDamage is the per-wave damage later dealt by EarthPulseHitEnumerator.
                        this.monkey.earthPulseDamage = (int) UnityEngine.Mathf.Clamp((0.35f * this.summonControl.hp), 1f, 1999f);
                    }
                    else
                    {
                        this.monkey.earthPulseDamage = 250;
                    }
                    // The helper is told to unsummon by SendMessage only after its hp has been
                    // read. Doing this earlier would lose the value the damage depends on.
                    this.monkey.summonObject.SendMessage("unsummon");
                }
                // The reference is cleared whether or not a helper existed. Without a helper,
                // earthPulseDamage keeps whatever value it already had.
                this.monkey.summonObject = null;
                // The ring effect prefab is loaded once and cached on the Monkey. It is spawned at
                // the caster's position and rotation through createEffect.
                if (!(this.monkey.earthPulseRingEffect))
                {
                    this.monkey.earthPulseRingEffect = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/earthPulse_ring");
                }
                if (this.monkey.earthPulseRingEffect)
                {
                    this.monkey.characterControl.createEffect(this.monkey.earthPulseRingEffect, this.monkey.myTransform.position, this.monkey.myTransform.rotation);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find earthPulse_ring Effect");
                }
                // Waits 4 s and resumes in state 2, where the voice plays if the cast is still
                // active.
                return this.Yield(2, new UnityEngine.WaitForSeconds(4f));
            }
        }
    }

    /// <summary>
    /// Holds the impact point and the caster for one earth pulse impact. GetEnumerator builds a new
    /// enumerator each time, so one generator can be run more than once and each run keeps its own
    /// wave count.
    /// </summary>
    [Serializable]
    internal sealed class EarthPulseHitGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 hitPos;
        internal Monkey self_;

        public EarthPulseHitGenerator(UnityEngine.Vector3 hitPos, Monkey self_)
        {
            this.hitPos = hitPos;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new EarthPulseHitEnumerator(this.hitPos, this.self_);
        }

        [Serializable]
        internal sealed class EarthPulseHitEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// wave counts the damage rings already applied. It starts at 0 and the loop stops once
            /// it reaches 5.
            /// </summary>
            internal int wave;
            /// <summary>
            /// The layer mask is rebuilt each wave from the caster's current layer.
            /// </summary>
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal UnityEngine.GameObject target;
            internal System.Collections.IEnumerator targetEnumerator;
            internal UnityEngine.Vector3 hitPos;
            internal Monkey self_;

            public EarthPulseHitEnumerator(UnityEngine.Vector3 hitPos, Monkey self_)
            {
                this.hitPos = hitPos;
                this.self_ = self_;
            }

            /// <summary>
            /// Plays the impact visuals once on every client. On the owner it then runs five damage
            /// waves, 0.2 s apart, whose radius grows by 1 each wave.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;

                    case 2:
                        // The caster's own layer bit is subtracted from a fixed mask, so the area
                        // search leaves out the caster's layer.
                        this.targetMask = 130816 - (1 << this.self_.gameObject.layer);
                        // The search radius is wave + 1: wave 0 uses 1 and wave 4 uses 5, with 6
                        // as the other fixed argument. The earliest wave, at 0.2 s, covers only
                        // targets next to the impact point.
                        this.targets = Damage.FindAreaTarget(this.hitPos, (float) (this.wave + 1), 6f, this.targetMask);
                        this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                        while (this.targetEnumerator.MoveNext())
                        {
                            this.target = (UnityEngine.GameObject) this.targetEnumerator.Current;
                            // Each target takes earthPulseDamage damage with a flattened knockback direction.
                            // A target caught by several waves is hit once per wave.
                            this.self_.characterControl.hit(334, this.target, this.self_.earthPulseDamage, 10, 0, Math.vFlat((this.hitPos - this.target.transform.position)).normalized);
                            // The UnityScript runtime's Update call pairs with the GetEnumerator
                            // call above to walk the UnityScript Array.
                            UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, this.target);
                        }
                        // The wave count is advanced after all its targets are hit, and the break
                        // leads to the shared check below, which decides whether another wave
                        // follows.
                        this.wave++;
                        break;

                    default:
                        // The camera shakes when the caster is the local player, or when the main
                        // camera is within 40 units of the impact (squared distance below 1600). A
                        // camera 30 units away shakes (900); one 50 units away does not (2500).
                        if ((this.self_.gameObject == Game.mPlayer) || (UnityEngine.Camera.main.transform.position - this.hitPos).sqrMagnitude < 1600f)
                        {
                            UnityEngine.Camera.main.SendMessage("AddCamereShake", 3);
                        }
                        if (!(this.self_.earthPulseHitEffect))
                        {
                            this.self_.earthPulseHitEffect = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/earthPulse_hit", typeof(UnityEngine.GameObject));
                        }
                        if (this.self_.earthPulseHitEffect)
                        {
                            // The hit effect is spawned with a fixed Euler rotation of 270, 90, 0
                            // at the impact point.
                            UnityEngine.Object.Instantiate(this.self_.earthPulseHitEffect, this.hitPos, UnityEngine.Quaternion.Euler(270f, 90f, 0f));
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find earthPulse_hit Effect");
                        }
                        // Non-owners stop here after the visuals, so they never search for targets
                        // or deal damage.
                        if (!this.self_.characterControl.isMine)
                        {
                            this.YieldDefault(1);
                            return false;
                        }
                        // Only the owner reaches this point. It sets wave to 0, and the check
                        // below then schedules the first wave 0.2 s later.
                        this.wave = 0;
                        break;
                }
                // With wave below 5 it waits 0.2 s and runs the next wave in state 2. Waves 0 to 4
                // therefore land at 0.2, 0.4, 0.6, 0.8 and 1.0 s after the impact.
                if (this.wave < 5)
                {
                    return this.Yield(2, new UnityEngine.WaitForSeconds(0.2f));
                }
                this.YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Holds the target actor number, the skill level and the caster for one stone hammer cast.
    /// Each GetEnumerator call creates a new enumerator with these values.
    /// </summary>
    [Serializable]
    internal sealed class StoneHammerCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// tID is looked up in PhotonClient.ActorNrList. A value of 0 makes the cast play its
        /// animation without firing.
        /// </summary>
        internal int tID;
        internal int sLv;
        internal Monkey self_;

        public StoneHammerCastGenerator(int tID, int sLv, Monkey self_)
        {
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new StoneHammerCastEnumerator(this.tID, this.sLv, this.self_);
        }

        [Serializable]
        internal sealed class StoneHammerCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal UnityEngine.GameObject targetObject;
            internal int tID;
            internal int sLv;
            internal Monkey self_;

            public StoneHammerCastEnumerator(int tID, int sLv, Monkey self_)
            {
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// Turns an ongoing "cast" command into a stone hammer. After 0.3 s a cast flash
            /// appears, after 0.1 s more the owner fires at the target, and 0.4 s later the
            /// character returns to standby: 0.8 s in all.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;

                    case 2:
                        // If the command has changed during the 0.3 s windup, the cast is dropped
                        // before any effect appears.
                        if ((this.self_.characterControl.actionState != "attack") || (this.self_.characterControl.myCommand != "stoneHammer"))
                        {
                            return false;
                        }
                        // The cast flash appears 1 unit up and 1 unit ahead of the caster, facing
                        // the same way.
                        UnityEngine.Object.Instantiate(this.self_.castEffect_fire, this.self_.myTransform.position + this.self_.myTransform.TransformDirection(0f, 1f, 1f), this.self_.myTransform.rotation);
                        return this.Yield(3, new UnityEngine.WaitForSeconds(0.1f));

                    case 3:
                        if ((this.self_.characterControl.actionState != "attack") || (this.self_.characterControl.myCommand != "stoneHammer"))
                        {
                            return false;
                        }
                        // The hammer is fired only by the owner, and only when a target actor
                        // number was given.
                        if (this.self_.characterControl.isMine && (this.tID != 0))
                        {
                            // If the actor number has no live object, nothing is fired, but the
                            // cast still runs its remaining wait.
                            this.targetObject = (UnityEngine.GameObject) PhotonClient.ActorNrList[this.tID];
                            if (this.targetObject)
                            {
                                // The owner starts the fire coroutine directly at the target's
                                // current position. The same data goes to other clients only while
                                // PhotonClient is initialized.
                                this.self_.StartCoroutine_Auto(this.self_.RPC_stoneHammer_fire(this.targetObject.transform.position, this.self_.myTransform.forward, this.tID, this.sLv));
                                if (PhotonClient.IsInitialized())
                                {
                                    // The event name carries the skill level as a suffix: level 2
                                    // sends "RPC_stoneHammer_fire2".
                                    this.self_.ActionEvent("RPC_stoneHammer_fire" + this.sLv, this.targetObject.transform.position, this.self_.myTransform.forward, this.tID);
                                }
                            }
                        }
                        // Keeps the cast pose 0.4 s longer, then resumes in state 4 to release the
                        // character.
                        return this.Yield(4, new UnityEngine.WaitForSeconds(0.4f));

                    case 4:
                        // The character is released only if the stone hammer command is still
                        // active; a newer action is not overwritten.
                        if ((this.self_.characterControl.actionState == "attack") && (this.self_.characterControl.myCommand == "stoneHammer"))
                        {
                            this.self_.characterControl.actionState = "standby";
                            this.self_.characterControl.actionTime = UnityEngine.Time.time;
                            this.self_.characterControl.myCommand = "none";
                            this.self_.characterControl.nPosition = this.self_.myTransform.position;
                            this.YieldDefault(1);
                        }
                        return false;
                }
                // The routine starts only if the character is already in attack with the "cast"
                // command; otherwise it ends at once without changing anything.
                if ((this.self_.characterControl.actionState != "attack") || (this.self_.characterControl.myCommand != "cast"))
                {
                    return false;
                }
                this.self_.characterControl.actionState = "attack";
                this.self_.characterControl.actionTime = UnityEngine.Time.time;
                this.self_.characterControl.myCommand = "stoneHammer";
                this.self_.PlayAnimation("cast3", 0.2f);
                this.self_.animation.wrapMode = UnityEngine.WrapMode.Once;
                // moveSpeed is 0, so the caster cannot move during the cast; vMovement is left
                // unchanged here.
                this.self_.characterControl.moveSpeed = 0f;
                if ((UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) && (Game.mGameType > 4))
                {
                    if (Game.mTeam == (this.self_.characterControl.mOriginalLayer - 7))
                    {
                        if (!(this.self_.stoneHammerVoice))
                        {
                            this.self_.stoneHammerVoice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/stoneHammer", typeof(UnityEngine.AudioClip));
                        }
                        if (this.self_.stoneHammerVoice)
                        {
                            this.self_.audio.PlayOneShot(this.self_.stoneHammerVoice, !this.self_.characterControl.isMine ? 0.75f : 1f);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find stoneHammer voice");
                        }
                    }
                }
                // Waits 0.3 s, then checks the command again in state 2 before showing the cast
                // flash.
                return this.Yield(2, new UnityEngine.WaitForSeconds(0.3f));
            }
        }
    }

    /// <summary>
    /// Holds the impact point, skill level and caster for one stone hammer impact. Each
    /// GetEnumerator call builds a new enumerator from these.
    /// </summary>
    [Serializable]
    internal sealed class StoneHammerFireGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 mPos;
        internal int sLv;
        internal Monkey self_;

        public StoneHammerFireGenerator(UnityEngine.Vector3 mPos, int sLv, Monkey self_)
        {
            this.mPos = mPos;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new StoneHammerFireEnumerator(this.mPos, this.sLv, this.self_);
        }

        [Serializable]
        internal sealed class StoneHammerFireEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal UnityEngine.GameObject effect;
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal int damage;
            internal int effectValue;
            internal UnityEngine.GameObject target;
            internal System.Collections.IEnumerator targetEnumerator;
            internal UnityEngine.Vector3 mPos;
            internal int sLv;
            internal Monkey self_;

            public StoneHammerFireEnumerator(UnityEngine.Vector3 mPos, int sLv, Monkey self_)
            {
                this.mPos = mPos;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// Shows the hammer effect at once on every client. After 1 s it shakes the local
            /// player's camera, and on the owner it damages everything within a level-based radius.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;

                    case 2:
                        if (this.self_.gameObject == Game.mPlayer)
                        {
                            // The shake strength grows with level: 0.2 + 0.2 × sLv, so level 2
                            // gives 0.6.
                            UnityEngine.Camera.main.SendMessage("AddCamereShake", 0.2f + (0.2f * this.sLv));
                        }
                        if (this.self_.characterControl.isMine)
                        {
                            this.targetMask = 130816 - (1 << this.self_.gameObject.layer);
                            // The radius is 1 + 0.5 × sLv, so level 2 covers 2 units around the
                            // impact point.
                            this.targets = Damage.FindAreaTarget(this.mPos, 1f + (0.5f * this.sLv), 6f, this.targetMask);
                            // The base damage before talAdjust is 25 × sLv + 20, plus 30 when the
                            // character has skill 0x1bb. Level 2 gives 70, or 100 with that skill.
                            this.damage = this.self_.characterControl.talAdjust((this.sLv * 0x19) + 20 + (!this.self_.characterControl.hasSkill(0x1bb) ? 0 : 30));
                            // The effect value is 10 × sLv + 10, plus 10 with skill 0x1bb. Level 2
                            // gives 30, or 40 with that skill.
                            this.effectValue = (this.sLv * 10) + 10 + (!this.self_.characterControl.hasSkill(0x1bb) ? 0 : 10);
                            this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.targetEnumerator.MoveNext())
                            {
                                this.target = (UnityEngine.GameObject) this.targetEnumerator.Current;
                                // The hit code is 340 + sLv. Each target for which hit returns
                                // non-zero adds 1 to the caster's sp, so three such targets add 3.
                                if (this.self_.characterControl.hit(340 + this.sLv, this.target, this.damage, this.effectValue, 0, UnityEngine.Vector3.zero) != 0)
                                {
                                    this.self_.characterControl.sp = this.self_.characterControl.sp + 1;
                                }
                            }
                        }
                        // The impact is a single strike, so the coroutine finishes right after the
                        // damage pass.
                        this.YieldDefault(1);
                        return false;
                }
                // The hammer prefab is loaded once and cached on the Monkey. If loading fails, an
                // error is logged and the damage step still runs after the wait.
                if (!(this.self_.stoneHammerEffect))
                {
                    this.self_.stoneHammerEffect = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/stoneHammer");
                }
                if (this.self_.stoneHammerEffect)
                {
                    this.effect = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.self_.stoneHammerEffect, this.mPos, UnityEngine.Quaternion.identity);
                    // The effect size grows with level: 0.75 + 0.25 × sLv, so level 1 is 1.0 and
                    // level 3 is 1.5.
                    this.effect.transform.localScale = UnityEngine.Vector3.one * (0.75f + (0.25f * this.sLv));
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find stoneHammer effect");
                }
                // The damage and shake come 1 s after the effect appears, in state 2.
                return this.Yield(2, new UnityEngine.WaitForSeconds(1f));
            }
        }
    }

    /// <summary>
    /// Holds the skill level and caster for one buiten cast. Each GetEnumerator call creates a new
    /// enumerator with these values.
    /// </summary>
    [Serializable]
    internal sealed class BuitenGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal int sLv;
        internal Monkey self_;

        public BuitenGenerator(int sLv, Monkey self_)
        {
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new BuitenEnumerator(this.sLv, this.self_);
        }

        [Serializable]
        internal sealed class BuitenEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal UnityEngine.Vector3 spawnPos;
            internal int sLv;
            internal Monkey self_;

            public BuitenEnumerator(int sLv, Monkey self_)
            {
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// Turns an ongoing "cast" command into a buiten cast. After 0.3 s a cast flash
            /// appears, after 0.1 s more the owner creates the summon, and 0.4 s later the
            /// character returns to standby.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;

                    case 2:
                        // If the command has changed during the 0.3 s windup, the cast ends before
                        // the flash.
                        if ((this.self_.characterControl.actionState != "attack") || (this.self_.characterControl.myCommand != "buiten"))
                        {
                            return false;
                        }
                        UnityEngine.Object.Instantiate(this.self_.castEffect_fire, this.self_.myTransform.position + this.self_.myTransform.TransformDirection(0f, 1f, 1f), this.self_.myTransform.rotation);
                        return this.Yield(3, new UnityEngine.WaitForSeconds(0.1f));

                    case 3:
                        if ((this.self_.characterControl.actionState != "attack") || (this.self_.characterControl.myCommand != "buiten"))
                        {
                            return false;
                        }
                        if (this.self_.characterControl.isMine)
                        {
                            // Math.getSpawnPos is asked for a spot based on the point 2 units in
                            // front of the caster.
                            this.spawnPos = Math.getSpawnPos(this.self_.myTransform.position + (2f * this.self_.transform.forward));
                            // A zero vector is treated as "no spot found", and the caster's own
                            // position is used instead.
                            if (this.spawnPos == UnityEngine.Vector3.zero)
                            {
                                this.spawnPos = this.self_.myTransform.position;
                            }
                            // The local RPC_buiten_create call and its broadcast both run only
                            // while PhotonClient is initialized, so nothing is created when that
                            // check fails.
                            if (PhotonClient.IsInitialized())
                            {
                                this.self_.RPC_buiten_create(this.spawnPos, this.self_.transform.forward, 1, this.sLv);
                                // The event name carries the skill level as a suffix, as in the
                                // stone hammer cast, and 0 is sent as the last argument.
                                this.self_.ActionEvent("RPC_buiten_create" + this.sLv, this.spawnPos, this.self_.myTransform.forward, 0);
                            }
                        }
                        return this.Yield(4, new UnityEngine.WaitForSeconds(0.4f));

                    case 4:
                        // The character is released only if the buiten command is still active; a
                        // newer action is not overwritten.
                        if ((this.self_.characterControl.actionState == "attack") && (this.self_.characterControl.myCommand == "buiten"))
                        {
                            this.self_.characterControl.actionState = "standby";
                            this.self_.characterControl.actionTime = UnityEngine.Time.time;
                            this.self_.characterControl.myCommand = "none";
                            this.self_.characterControl.nPosition = this.self_.myTransform.position;
                            this.YieldDefault(1);
                        }
                        return false;
                }
                // Like the stone hammer cast, this needs the character already in attack with
                // "cast", and it ends without changes otherwise.
                if ((this.self_.characterControl.actionState != "attack") || (this.self_.characterControl.myCommand != "cast"))
                {
                    return false;
                }
                this.self_.characterControl.actionState = "attack";
                this.self_.characterControl.actionTime = UnityEngine.Time.time;
                this.self_.characterControl.myCommand = "buiten";
                // Unlike the stone hammer cast, moveSpeed is not changed here.
                this.self_.PlayAnimation("cast3", 0.2f);
                this.self_.animation.wrapMode = UnityEngine.WrapMode.Once;
                if ((UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) && (Game.mGameType > 4))
                {
                    if (Game.mTeam == (this.self_.characterControl.mOriginalLayer - 7))
                    {
                        if (!(this.self_.buitenVoice))
                        {
                            this.self_.buitenVoice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/buiten", typeof(UnityEngine.AudioClip));
                        }
                        if (this.self_.buitenVoice)
                        {
                            this.self_.audio.PlayOneShot(this.self_.buitenVoice, !this.self_.characterControl.isMine ? 0.75f : 1f);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find buiten voice");
                        }
                    }
                }
                // Waits 0.3 s, then checks the command again in state 2 before showing the cast
                // flash.
                return this.Yield(2, new UnityEngine.WaitForSeconds(0.3f));
            }
        }
    }

    /// <summary>
    /// Holds the position, direction and caster for one runic sand cast. Each GetEnumerator call
    /// creates a new enumerator with these values.
    /// </summary>
    [Serializable]
    internal sealed class RunicSandGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 mPos;
        internal UnityEngine.Vector3 tDir;
        internal Monkey self_;

        public RunicSandGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Monkey self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new RunicSandEnumerator(this.mPos, this.tDir, this.self_);
        }

        [Serializable]
        internal sealed class RunicSandEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal CameraEffect cameraEffect;
            internal UnityEngine.Vector3 mPos;
            internal UnityEngine.Vector3 tDir;
            internal Monkey self_;

            public RunicSandEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Monkey self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            /// <summary>
            /// Runs runic sand. The entry step snaps the caster into place and starts the cast.
            /// After 0.3 s the owner turns the caster's sp into a status and sp is cleared; 0.3 s
            /// later the character returns to standby.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 1:
                        return false;

                    case 2:
                        if ((this.self_.characterControl.actionState != "attack") || (this.self_.characterControl.myCommand != "runicSand"))
                        {
                            return false;
                        }
                        if (this.self_.characterControl.isMine)
                        {
                            // The status value is a fifth of the current sp, rounded down: sp 37
                            // gives 7, and sp below 5 gives 0.
                            this.self_.characterControl.RPC_AddStatus("runicSand", 1, UnityEngine.Mathf.FloorToInt(this.self_.characterControl.sp * 0.2f), 0, this.self_.characterControl.ActorNr);
                            // These odd-named Monkey fields are set only on the owner: a flag, the
                            // current position, and a time 0.2 s from now.
                            this.self_.bool_1 = true;
                            this.self_.vector3_1 = this.self_.myTransform.position;
                            this.self_.float_4 = UnityEngine.Time.time + 0.2f;
                        }
                        // sp is cleared on every client after the owner has read it for the
                        // status. Reversing the order would always give a status value of 0.
                        this.self_.characterControl.sp = 0;
                        if (this.self_.gameObject == Game.mPlayer)
                        {
                            this.cameraEffect = (CameraEffect) UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            if (this.cameraEffect)
                            {
                                this.cameraEffect.AddMotionBlur(6f, 3f, 3f, new UnityEngine.Vector4(0.5f, 0.7f, 0f, 0f), "speedMask", new UnityEngine.Vector4(0f, 0.1f, 0f, 0.2f));
                            }
                        }
                        // Waits 0.3 s and releases the character in state 3.
                        return this.Yield(3, new UnityEngine.WaitForSeconds(0.3f));

                    case 3:
                        if ((this.self_.characterControl.actionState == "attack") && (this.self_.characterControl.myCommand == "runicSand"))
                        {
                            this.self_.characterControl.actionState = "standby";
                            this.self_.characterControl.actionTime = UnityEngine.Time.time;
                            this.self_.characterControl.myCommand = "none";
                            // Remote copies also copy the current transform into nPosition,
                            // oPosition and nDirection, so they stay where the cast left them.
                            if (!this.self_.characterControl.isMine)
                            {
                                this.self_.characterControl.nPosition = this.self_.myTransform.position;
                                this.self_.characterControl.oPosition = this.self_.myTransform.position;
                                this.self_.characterControl.nDirection = this.self_.myTransform.forward;
                            }
                        }
                        // Unlike the other casts, this finishes in state 1 whether or not the
                        // command was still "runicSand".
                        this.YieldDefault(1);
                        return false;
                }
                // There is no precondition; any current action is replaced by the runic sand
                // attack.
                this.self_.characterControl.actionState = "attack";
                this.self_.characterControl.actionTime = UnityEngine.Time.time;
                this.self_.characterControl.myCommand = "runicSand";
                // Starts the "runicSand" timeout with 180 passed through agiAdjust.
                this.self_.characterControl.addTimeOut("runicSand", this.self_.characterControl.agiAdjust(180f));
                // The caster is moved to the given position and turned toward the flattened
                // direction, so every client starts the cast from the same pose.
                this.self_.myTransform.position = this.mPos;
                this.self_.myTransform.LookAt(this.mPos + Math.vFlat(this.tDir));
                this.self_.animation.Rewind();
                this.self_.PlayAnimation("runicCast", 0.1f);
                this.self_.animation.wrapMode = UnityEngine.WrapMode.Once;
                this.self_.characterControl.vMovement = this.self_.myTransform.forward;
                this.self_.characterControl.moveSpeed = 0f;
                if ((UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) && (Game.mGameType > 4))
                {
                    if (Game.mTeam == (this.self_.characterControl.mOriginalLayer - 7))
                    {
                        if (!(this.self_.runicSandVoice))
                        {
                            this.self_.runicSandVoice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/runicSand", typeof(UnityEngine.AudioClip));
                        }
                        if (this.self_.runicSandVoice)
                        {
                            this.self_.audio.PlayOneShot(this.self_.runicSandVoice, !this.self_.characterControl.isMine ? 0.75f : 1f);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find runicSand voice");
                        }
                    }
                }
                // Waits 0.3 s, then checks the cast is still active in state 2 before converting
                // sp.
                return this.Yield(2, new UnityEngine.WaitForSeconds(0.3f));
            }
        }
    }

    [Serializable]
    internal sealed partial class LavuCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// The constructor argument sLv is stored here as skillLevel and passed on to every
        /// enumerator it creates.
        /// </summary>
        internal int skillLevel;
        internal Monkey self;

        public LavuCastGenerator(int sLv, Monkey self_)
        {
            this.skillLevel = sLv;
            this.self = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator from the stored level and Monkey, so separate runs do
        /// not share progress.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new LavuCastEnumerator(this.skillLevel, this.self);
        }

        [Serializable]
        internal sealed partial class LavuCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal UnityEngine.Vector3 spawnPos;
            internal int duration;
            internal int shakeCount;
            internal int skillLevel;
            internal Monkey self;

            /// <summary>
            /// The enumerator starts from the generator's skill level and Monkey; its other fields
            /// start at their default values.
            /// </summary>
            public LavuCastEnumerator(int sLv, Monkey self_)
            {
                this.skillLevel = sLv;
                this.self = self_;
            }
        }
    }
}

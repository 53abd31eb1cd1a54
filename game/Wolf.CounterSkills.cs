/*
 * Runs three of the wolf's skills as Boo generator coroutines. Each generator stores the cast
 * position, direction, skill level and owning Wolf, and GetEnumerator builds a fresh state-machine
 * enumerator from those values. On its first MoveNext, each enumerator puts mChar into "attack"
 * with its own command name, snaps and turns the transform, starts the animation, and then yields
 * WaitForSeconds steps. Each later state first checks that actionState and myCommand still match
 * before acting. Only the owning client (isMine) searches for and damages targets, while clients
 * end the skill by returning to "standby". Counter1 watches hp during its window and, when it
 * drops, stores the loss in mCounterDmg, which Counter2 multiplies by the skill level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Wolf : MonoBehaviour
{
    internal sealed partial class ArtCancelGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The generator keeps the cast position and facing it was given, so every enumerator it
        /// hands out starts from the same values.
        /// </summary>
        internal Vector3 position;
        internal Vector3 direction;
        internal int skillLevel;
        internal Wolf wolf;
        public ArtCancelGenerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
        {
            this.position = mPos;
            this.direction = tDir;
            this.skillLevel = sLv;
            this.wolf = self_;
        }
        /// <summary>
        /// Each call returns a new enumerator in its initial state, so one generator can be started
        /// more than once and each run keeps its own targets and timers.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Wolf.ArtCancelGenerator.ArtCancelEnumerator(this.position, this.direction, this.skillLevel, this.wolf);
        }
        internal sealed partial class ArtCancelEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Scratch fields used by the owner's hit loop in state 2.
            /// </summary>
            internal CameraEffect cameraEffect;
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal GameObject target;
            internal Vector3 hitPoint;
            internal CharacterControl targetControl;
            internal IEnumerator targetEnumerator;
            internal Vector3 position;
            internal Vector3 direction;
            internal int skillLevel;
            internal Wolf wolf;
            public ArtCancelEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
            {
                this.position = mPos;
                this.direction = tDir;
                this.skillLevel = sLv;
                this.wolf = self_;
            }
            /// <summary>
            /// Resumes according to _state. Any state not listed, as on the first call, falls past
            /// the switch into the start-up code. State 2 runs the hit check after 0.6 s, state 3
            /// ends the skill 0.4 s later, and state 1 means finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // If anything changed the action or command during the 0.6 s wait, the
                        // skill was interrupted, so it stops without dealing damage or touching
                        // the newer state.
                        if (this.wolf.mChar.actionState != "attack" || this.wolf.mChar.myCommand != "artCancel")
                        {
                            return false;
                        }
                        // Ends the forward slide that start-up set to speed 10.
                        this.wolf.mChar.moveSpeed = 0f;
                        if (this.wolf.mChar.isMine)
                        {
                            // Takes the fixed layer mask and subtracts the bit for the wolf's own
                            // layer, so when that bit is in the mask, characters on the wolf's
                            // layer are left out of the search.
                            this.targetMask = 130816 - (1 << this.wolf.gameObject.layer);
                            // All search sizes scale with rangeMod, and the origin sits rangeMod
                            // units behind the wolf. For example, with rangeMod 1.5 the three 3s
                            // become 4.5, the 2 becomes 3, and the origin starts 1.5 units back.
                            this.targets = Damage.FindRecTarget(this.wolf.mTransform.position - this.wolf.mChar.rangeMod * this.wolf.mTransform.forward, this.wolf.mTransform.forward, 3f * this.wolf.mChar.rangeMod, 3f * this.wolf.mChar.rangeMod, 3f * this.wolf.mChar.rangeMod, 2f * this.wolf.mChar.rangeMod, this.targetMask);
                            this.targetEnumerator = this.targets.GetEnumerator();
                            while (this.targetEnumerator.MoveNext())
                            {
                                object obj = this.targetEnumerator.Current;
                                // Entries that are not already GameObjects go through Boo's
                                // runtime coercion before the cast.
                                if (!(obj is GameObject))
                                {
                                    obj = RuntimeServices.Coerce(obj, typeof(GameObject));
                                }
                                this.target = (GameObject)obj;
                                // Damage is 0.4*atk plus talAdjust(20 + 5*(skillLevel + skill bonus)).
                                // For example, with skillLevel 2 and skill 0x1a7 learned, talAdjust gets
                                // 20 + 5*3 = 35. The effect id 321+skillLevel is per skill level.
                                // Follow-up runs only when hit reports nonzero.
                                if (this.wolf.mChar.hit(321 + this.skillLevel, this.target, (int)(0.4f * this.wolf.mChar.atk + this.wolf.mChar.talAdjust(20 + 5 * (this.skillLevel + ((!this.wolf.mChar.hasSkill(0x1a7)) ? 0 : 1)))), 0, 0, 0.5f * this.wolf.mTransform.forward) != 0)
                                {
                                    // The hit point is the spot on the target's collider bounds
                                    // closest to a point 1.5 units above the wolf.
                                    this.hitPoint = this.target.collider.ClosestPointOnBounds(this.wolf.mTransform.position + 1.5f * Vector3.up);
                                    // Plays the hit locally first, then sends the same call with
                                    // the same arguments through ActionEvent.
                                    this.wolf.RPC_artCancel_hit(this.hitPoint, this.wolf.mTransform.forward, 0);
                                    this.wolf.ActionEvent("RPC_artCancel_hit", this.hitPoint, this.wolf.mTransform.forward, 0);
                                    // sp rises by one for each target the hit registers on, so
                                    // striking three targets adds 3.
                                    this.wolf.mChar.sp++;
                                    // Fetches the target's CharacterControl and adds the artCancel
                                    // status, tagged with this character's ActorNr.
                                    this.targetControl = (CharacterControl)this.target.GetComponent(typeof(CharacterControl));
                                    this.targetControl.RPC_AddStatus("artCancel", 1, 1, 0, this.wolf.mChar.ActorNr);
                                }
                            }
                        }
                        // Waits a further 0.4 s, so the whole skill lasts about 1 s from start-up.
                        return Yield(3, new WaitForSeconds(0.4f));
                    case 3:
                        // Returns to standby only if this skill still owns the action state. A
                        // newer action that replaced it is left alone.
                        if (this.wolf.mChar.actionState == "attack" && this.wolf.mChar.myCommand == "artCancel")
                        {
                            this.wolf.mChar.actionState = "standby";
                            this.wolf.mChar.actionTime = Time.time;
                            this.wolf.mChar.myCommand = "none";
                            // On other clients, aligns nPosition, oPosition and nDirection with
                            // where the skill left the transform.
                            if (!this.wolf.mChar.isMine)
                            {
                                this.wolf.mChar.nPosition = this.wolf.mTransform.position;
                                this.wolf.mChar.oPosition = this.wolf.mTransform.position;
                                this.wolf.mChar.nDirection = this.wolf.mTransform.forward;
                            }
                        }
                        // Marks the enumerator finished, so a later MoveNext lands in case 1 and
                        // returns false.
                        YieldDefault(1);
                        return false;
                }
                // Start-up claims the action state and stamps actionTime before anything else.
                // Later states compare actionState and myCommand against these values to detect an
                // interruption.
                this.wolf.mChar.actionState = "attack";
                this.wolf.mChar.actionTime = Time.time;
                this.wolf.mChar.myCommand = "artCancel";
                // The artCancel timeout of agiAdjust(60) is added only when getDoubleArt is true.
                if (this.wolf.getDoubleArt())
                {
                    this.wolf.mChar.addTimeOut("artCancel", this.wolf.mChar.agiAdjust(60f));
                }
                // Snaps to the passed-in position and faces the given direction after Math.vFlat,
                // so the move starts from that pose rather than from wherever the wolf currently
                // stands.
                this.wolf.mTransform.position = this.position;
                this.wolf.mTransform.LookAt(this.position + Math.vFlat(this.direction));
                // Rewinding before playing makes a repeated cast restart the clip from its start,
                // and WrapMode.Once stops the clip at its end.
                this.wolf.animation.Rewind();
                this.wolf.PlayAnimation("artCancel", 0.2f);
                this.wolf.animation.wrapMode = WrapMode.Once;
                this.wolf.mChar.vMovement = this.wolf.mTransform.forward;
                // Clears lock statuses indexed by 2*skillLevel plus 1 if skill 0x1a7 is learned, so
                // higher levels and the skill free more locks.
                this.wolf.mChar.removeLockStatus(this.skillLevel * 2 + ((!this.wolf.mChar.hasSkill(0x1a7)) ? 0 : 1));
                // Slides along vMovement at speed 10 until state 2 sets it to zero.
                this.wolf.mChar.moveSpeed = 10f;
                // Voices play only when the pvoice preference is nonzero, and a missing preference
                // counts as 1. They also play only for the owner or, when mGameType is above 4,
                // for a character whose mOriginalLayer minus 7 equals mTeam.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                {
                    if (this.wolf.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.wolf.mChar.mOriginalLayer - 7)
                    {
                        // Random.Range with ints excludes its upper bound, so this picks clip 1 or
                        // clip 2 with even odds. Other clients hear the voice at 0.75 volume.
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            // Clips load from Resources once and are cached on the Wolf. A failed
                            // load logs an error and skips the sound, and because the field stays
                            // null, the next cast tries the load again.
                            if (!this.wolf.artCancelVoice1)
                            {
                                this.wolf.artCancelVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/artCancel1", typeof(AudioClip));
                            }
                            if (this.wolf.artCancelVoice1)
                            {
                                this.wolf.audio.PlayOneShot(this.wolf.artCancelVoice1, (!this.wolf.mChar.isMine) ? 0.75f : 1f);
                            }
                            else
                            {
                                Debug.LogError("Cannot find artCancel1 voice");
                            }
                        }
                        else
                        {
                            if (!this.wolf.artCancelVoice2)
                            {
                                this.wolf.artCancelVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/artCancel2", typeof(AudioClip));
                            }
                            if (this.wolf.artCancelVoice2)
                            {
                                this.wolf.audio.PlayOneShot(this.wolf.artCancelVoice2, (!this.wolf.mChar.isMine) ? 0.75f : 1f);
                            }
                            else
                            {
                                Debug.LogError("Cannot find artCancel2 voice");
                            }
                        }
                    }
                }
                // Dust and ring are plain instantiations, while the slide goes through
                // mChar.createEffect. Both loaded prefabs are cached on the Wolf the same way as
                // the voices.
                UnityEngine.Object.Instantiate(this.wolf.dust_forward, this.wolf.mTransform.position, this.wolf.mTransform.rotation);
                if (!this.wolf.artCancelSlideEffect)
                {
                    this.wolf.artCancelSlideEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/artCancel_slide", typeof(GameObject));
                }
                if (this.wolf.artCancelSlideEffect)
                {
                    this.wolf.mChar.createEffect(this.wolf.artCancelSlideEffect, this.wolf.mTransform.position, this.wolf.mTransform.rotation);
                }
                else
                {
                    Debug.LogError("Cannot find artCancel_slide effect");
                }
                if (!this.wolf.artCancelRingEffect)
                {
                    this.wolf.artCancelRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/artCancel_ring", typeof(GameObject));
                }
                if (this.wolf.artCancelRingEffect)
                {
                    UnityEngine.Object.Instantiate(this.wolf.artCancelRingEffect, this.wolf.mTransform.position, this.wolf.mTransform.rotation);
                }
                else
                {
                    Debug.LogError("Cannot find artCancel_ring effect");
                }
                // Motion blur is added only on the client whose local player object is this wolf.
                if (this.wolf.gameObject == Game.mPlayer)
                {
                    this.cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                    this.cameraEffect.AddMotionBlur(5f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0f, 0.4f));
                }
                // Waits through 0.6 s of slide before state 2 checks for hits.
                return Yield(2, new WaitForSeconds(0.6f));
            }
        }
    }

    /// <summary>
    /// Counter stance that holds for up to 0.8 s after actionTime and launches the counter strike
    /// if the owner loses hp in that time.
    /// </summary>
    [Serializable]
    internal sealed class Counter1Generator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;
        internal Vector3 direction;
        internal int skillLevel;
        internal Wolf wolf;
        public Counter1Generator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
        {
            this.position = mPos;
            this.direction = tDir;
            this.skillLevel = sLv;
            this.wolf = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Wolf.Counter1Generator.Counter1Enumerator(this.position, this.direction, this.skillLevel, this.wolf);
        }

        [Serializable]
        internal sealed class Counter1Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// The hp value when the stance begins. Any drop below it during the window counts as a
            /// hit taken.
            /// </summary>
            internal int startHp;
            internal Vector3 position;
            internal Vector3 direction;
            internal int skillLevel;
            internal Wolf wolf;
            public Counter1Enumerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
            {
                this.position = mPos;
                this.direction = tDir;
                this.skillLevel = sLv;
                this.wolf = self_;
            }
            /// <summary>
            /// States 2 and 3 both poll through WaitForCounter. State 2 runs once, 0.2 s in, and
            /// first zeroes moveSpeed if the stance is still active.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (this.wolf.mChar.actionState == "attack" && this.wolf.mChar.myCommand == "counter1")
                        {
                            this.wolf.mChar.moveSpeed = 0f;
                        }
                        return this.WaitForCounter();
                    case 3:
                        return this.WaitForCounter();
                }
                this.wolf.mChar.actionState = "attack";
                this.wolf.mChar.actionTime = Time.time;
                this.wolf.mChar.myCommand = "counter1";
                this.wolf.mTransform.position = this.position;
                this.wolf.mTransform.LookAt(this.position + Math.vFlat(this.direction));
                this.wolf.animation.Rewind();
                this.wolf.PlayAnimation("counter1", 0f);
                this.wolf.animation.wrapMode = WrapMode.Once;
                this.wolf.mChar.vMovement = this.wolf.mTransform.forward;
                // moveSpeed stays at -1 until state 2 replaces it with 0.
                this.wolf.mChar.moveSpeed = -1f;
                this.startHp = this.wolf.mChar.hp;
                // The first 0.2 s pass before any hp check, but the 0.8 s window is measured from
                // the actionTime stamped above, so these 0.2 s count toward it.
                return Yield(2, new WaitForSeconds(0.2f));
            }
            /// <summary>
            /// Polls once per frame by yielding null into state 3 until 0.8 s after actionTime. The
            /// enumerator ends early if the stance is replaced or the counter fires, and otherwise
            /// resets to standby once the window closes.
            /// </summary>
            private bool WaitForCounter()
            {
                // Compares against mChar.actionTime, so anything that restamps actionTime while
                // the command is still counter1 also moves the end of the window.
                if (Time.time < this.wolf.mChar.actionTime + 0.8f)
                {
                    if (this.wolf.mChar.actionState == "attack" && this.wolf.mChar.myCommand == "counter1")
                    {
                        // Only the owner checks hp, so other clients keep polling until the window
                        // closes. For example, startHp 500 and hp 460 give mCounterDmg 40.
                        if (this.wolf.mChar.isMine && this.wolf.mChar.hp < this.startHp)
                        {
                            this.wolf.mCounterDmg = this.startHp - this.wolf.mChar.hp;
                            // Starts the counter2 coroutine locally. If the Photon client is
                            // initialised, it also sends an event named "RPC_counter2" followed by
                            // the skill level, for example "RPC_counter22" at level 2.
                            this.wolf.StartCoroutine_Auto(this.wolf.RPC_counter2(this.wolf.mTransform.position, this.wolf.mTransform.forward, 0, this.skillLevel));
                            if (PhotonClient.IsInitialized())
                            {
                                this.wolf.ActionEvent("RPC_counter2" + this.skillLevel, this.wolf.mTransform.position, this.wolf.mTransform.forward, 0);
                            }
                        }
                        else
                        {
                            return YieldDefault(3);
                        }
                    }
                    // Reached after the counter fires or when another action has replaced the
                    // stance. In both cases the enumerator ends without resetting the action
                    // state, leaving it to whatever took over.
                    return false;
                }
                // The window has closed with no counter, so the wolf returns to standby if the
                // stance is still current.
                if (this.wolf.mChar.actionState == "attack" && this.wolf.mChar.myCommand == "counter1")
                {
                    this.wolf.mChar.actionState = "standby";
                    this.wolf.mChar.actionTime = Time.time;
                    this.wolf.mChar.myCommand = "none";
                    if (!this.wolf.mChar.isMine)
                    {
                        this.wolf.mChar.nPosition = this.wolf.mTransform.position;
                        this.wolf.mChar.oPosition = this.wolf.mTransform.position;
                        this.wolf.mChar.nDirection = this.wolf.mTransform.forward;
                    }
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Counter strike that dashes through nearby characters with collisions switched off, damages
    /// those in front once, then restores collisions and returns to standby. Its steps are spaced
    /// 0.1, 0.2, 0.1 and 0.3 s apart.
    /// </summary>
    [Serializable]
    internal sealed class Counter2Generator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;
        internal Vector3 direction;
        internal int skillLevel;
        internal Wolf wolf;
        public Counter2Generator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
        {
            this.position = mPos;
            this.direction = tDir;
            this.skillLevel = sLv;
            this.wolf = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Wolf.Counter2Generator.Counter2Enumerator(this.position, this.direction, this.skillLevel, this.wolf);
        }

        [Serializable]
        internal sealed class Counter2Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// The characters found at start-up whose collisions with the wolf are disabled. State
            /// 4 walks the same list to re-enable them.
            /// </summary>
            internal int passMask;
            internal UnityScript.Lang.Array passedTargets;
            internal GameObject passedTarget;
            internal IEnumerator passEnumerator;
            internal int hitMask;
            internal UnityScript.Lang.Array hitTargets;
            internal GameObject hitTarget;
            internal CharacterControl hitControl;
            internal Vector3 hitPoint;
            internal IEnumerator hitEnumerator;
            internal GameObject releasedTarget;
            internal IEnumerator releaseEnumerator;
            internal Vector3 position;
            internal Vector3 direction;
            internal int skillLevel;
            internal Wolf wolf;
            public Counter2Enumerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
            {
                this.position = mPos;
                this.direction = tDir;
                this.skillLevel = sLv;
                this.wolf = self_;
            }
            /// <summary>
            /// State 2 starts the dash, 3 hits on the owner's client, 4 stops and restores
            /// collisions, 5 ends the skill, and 1 means finished. Any other state runs start-up.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (this.wolf.mChar.actionState == "attack" && this.wolf.mChar.myCommand == "counter2")
                        {
                            // The dash begins 0.1 s in at speed 9 and lasts until state 4, about
                            // 0.3 s later.
                            this.wolf.mChar.moveSpeed = 9f;
                        }
                        return Yield(3, new WaitForSeconds(0.2f));
                    case 3:
                        if (this.wolf.mChar.actionState == "attack" && this.wolf.mChar.myCommand == "counter2" && this.wolf.mChar.isMine)
                        {
                            // Built the same way as ArtCancel's target mask, subtracting the
                            // wolf's own layer bit from the same fixed value.
                            this.hitMask = 130816 - (1 << this.wolf.gameObject.layer);
                            // The origin sits 2·rangeMod behind the wolf along transform.forward.
                            // With rangeMod 1, it starts 2 units back and the sizes are 2, 2, 5
                            // and 3.
                            this.hitTargets = Damage.FindRecTarget(this.wolf.mTransform.position - 2f * this.wolf.mChar.rangeMod * this.wolf.transform.forward, this.wolf.mTransform.forward, 2f * this.wolf.mChar.rangeMod, 2f * this.wolf.mChar.rangeMod, 5f * this.wolf.mChar.rangeMod, 3f * this.wolf.mChar.rangeMod, this.hitMask);
                            this.hitEnumerator = this.hitTargets.GetEnumerator();
                            while (this.hitEnumerator.MoveNext())
                            {
                                object obj2 = this.hitEnumerator.Current;
                                if (!(obj2 is GameObject))
                                {
                                    obj2 = RuntimeServices.Coerce(obj2, typeof(GameObject));
                                }
                                this.hitTarget = (GameObject)obj2;
                                this.hitControl = (CharacterControl)this.hitTarget.GetComponent(typeof(CharacterControl));
                                // Targets without a CharacterControl are skipped, so they get
                                // neither damage nor a hit effect.
                                if (this.hitControl)
                                {
                                    // Damage is 0.5·atk plus skillLevel times the hp lost during
                                    // the stance, under effect id 330+skillLevel. For example, atk
                                    // 80, skillLevel 3 and mCounterDmg 40 give 40 + 120 = 160.
                                    this.hitControl.RPC_AddEffectDamage(330 + this.skillLevel, (int)(0.5f * this.wolf.mChar.atk + this.skillLevel * this.wolf.mCounterDmg), 0, 0, Vector3.zero, this.wolf.mChar.ActorNr);
                                    this.hitPoint = this.hitTarget.collider.ClosestPointOnBounds(this.wolf.mTransform.position + 1.5f * Vector3.up);
                                    this.wolf.RPC_counter_hit(this.hitPoint, this.wolf.mTransform.forward, 0);
                                    this.wolf.ActionEvent("RPC_counter_hit", this.hitPoint, this.wolf.mTransform.forward, 0);
                                }
                            }
                        }
                        // Waits 0.1 s more before stopping the dash.
                        return Yield(4, new WaitForSeconds(0.1f));
                    case 4:
                        if (this.wolf.mChar.actionState == "attack" && this.wolf.mChar.myCommand == "counter2")
                        {
                            this.wolf.mChar.moveSpeed = 0f;
                        }
                        // Runs on every client and whether or not the skill is still active, so
                        // collisions switched off at start-up are switched back on even if another
                        // action replaced this one.
                        this.releaseEnumerator = this.passedTargets.GetEnumerator();
                        while (this.releaseEnumerator.MoveNext())
                        {
                            object obj3 = this.releaseEnumerator.Current;
                            if (!(obj3 is GameObject))
                            {
                                obj3 = RuntimeServices.Coerce(obj3, typeof(GameObject));
                            }
                            this.releasedTarget = (GameObject)obj3;
                            // Skips entries destroyed since start-up, as well as the wolf itself.
                            if (this.releasedTarget && this.wolf.gameObject != this.releasedTarget)
                            {
                                Physics.IgnoreCollision(this.wolf.gameObject.collider, this.releasedTarget.collider, false);
                            }
                        }
                        // Holds still for 0.3 s before the final check.
                        return Yield(5, new WaitForSeconds(0.3f));
                    case 5:
                        // Returns to standby only if counter2 is still the current command.
                        if (this.wolf.mChar.actionState == "attack" && this.wolf.mChar.myCommand == "counter2")
                        {
                            this.wolf.mChar.actionState = "standby";
                            this.wolf.mChar.actionTime = Time.time;
                            this.wolf.mChar.myCommand = "none";
                            if (!this.wolf.mChar.isMine)
                            {
                                this.wolf.mChar.nPosition = this.wolf.mTransform.position;
                                this.wolf.mChar.oPosition = this.wolf.mTransform.position;
                                this.wolf.mChar.nDirection = this.wolf.mTransform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                }
                // Start-up claims the action state first, so every later step can tell whether it
                // was interrupted.
                this.wolf.mChar.actionState = "attack";
                this.wolf.mChar.actionTime = Time.time;
                this.wolf.mChar.myCommand = "counter2";
                // The counter timeout is agiAdjust(30) and is added only when getDoubleArt is
                // true.
                if (this.wolf.getDoubleArt())
                {
                    this.wolf.mChar.addTimeOut("counter", this.wolf.mChar.agiAdjust(30f));
                }
                this.wolf.mTransform.position = this.position;
                this.wolf.mTransform.LookAt(this.position + Math.vFlat(this.direction));
                this.wolf.animation.Rewind();
                this.wolf.PlayAnimation("counter2", 0f);
                this.wolf.animation.wrapMode = WrapMode.Once;
                this.wolf.mChar.vMovement = this.wolf.mTransform.forward;
                // moveSpeed stays at -1 until state 2 replaces it with 9 to start the dash.
                this.wolf.mChar.moveSpeed = -1f;
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                {
                    if (this.wolf.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.wolf.mChar.mOriginalLayer - 7)
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!this.wolf.counterVoice1)
                            {
                                this.wolf.counterVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/counter1", typeof(AudioClip));
                            }
                            if (this.wolf.counterVoice1)
                            {
                                this.wolf.audio.PlayOneShot(this.wolf.counterVoice1, (!this.wolf.mChar.isMine) ? 0.75f : 1f);
                            }
                            else
                            {
                                Debug.LogError("Cannot find counter1 voice");
                            }
                        }
                        else
                        {
                            if (!this.wolf.counterVoice2)
                            {
                                this.wolf.counterVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/counter2", typeof(AudioClip));
                            }
                            if (this.wolf.counterVoice2)
                            {
                                this.wolf.audio.PlayOneShot(this.wolf.counterVoice2, (!this.wolf.mChar.isMine) ? 0.75f : 1f);
                            }
                            else
                            {
                                Debug.LogError("Cannot find counter2 voice");
                            }
                        }
                    }
                }
                // Unlike the hit masks, passMask does not subtract the wolf's layer bit. The loop
                // below skips the wolf by comparing GameObjects instead.
                this.passMask = 130818;
                // Searches from the wolf's current position with fixed sizes that do not scale
                // with rangeMod.
                this.passedTargets = Damage.FindRecTarget(this.wolf.mTransform.position, this.wolf.mTransform.forward, 1f, 1f, 4f, 2f, this.passMask);
                this.passEnumerator = this.passedTargets.GetEnumerator();
                // Runs on every client, unlike the owner-only hit search, so each client lets the
                // wolf pass through the characters its own search finds.
                while (this.passEnumerator.MoveNext())
                {
                    object obj = this.passEnumerator.Current;
                    if (!(obj is GameObject))
                    {
                        obj = RuntimeServices.Coerce(obj, typeof(GameObject));
                    }
                    this.passedTarget = (GameObject)obj;
                    if (this.passedTarget && this.wolf.gameObject != this.passedTarget)
                    {
                        // Turns off collision between the wolf and this character until state 4
                        // turns it back on.
                        Physics.IgnoreCollision(this.wolf.gameObject.collider, this.passedTarget.collider, true);
                    }
                }
                // The first wait is 0.1 s, before the dash speed is set.
                return Yield(2, new WaitForSeconds(0.1f));
            }
        }
    }

    [Serializable]
    internal sealed partial class FeralStrikeGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Holds the arguments for the FeralStrikeEnumerator enumerator.
        /// </summary>
        internal Vector3 position;
        /// <summary>
        /// The same argument set the other generators carry. Each enumerator GetEnumerator builds
        /// receives its own copy.
        /// </summary>
        internal Vector3 direction;
        internal int skillLevel;
        internal Wolf wolf;
        public FeralStrikeGenerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
        {
            this.position = mPos;
            this.direction = tDir;
            this.skillLevel = sLv;
            this.wolf = self_;
        }
        /// <summary>
        /// Builds a new enumerator on every call, so each run starts from its initial state with
        /// these arguments.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Wolf.FeralStrikeGenerator.FeralStrikeEnumerator(this.position, this.direction, this.skillLevel, this.wolf);
        }

        [Serializable]
        internal sealed partial class FeralStrikeEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// The pass, release and hit fields use the same names Counter2Enumerator gives to its
            /// collision-ignore, collision-restore and damage loops.
            /// </summary>
            internal int passMask;
            internal UnityScript.Lang.Array passedTargets;
            internal GameObject passedTarget;
            internal IEnumerator passEnumerator;
            /// <summary>
            /// Same type ArtCancelEnumerator uses to hold the main camera's CameraEffect.
            /// </summary>
            internal CameraEffect cameraEffect;
            internal GameObject releasedTarget;
            internal IEnumerator releaseEnumerator;
            internal int hitMask;
            internal UnityScript.Lang.Array hitTargets;
            internal GameObject hitTarget;
            internal Vector3 hitPoint;
            internal IEnumerator hitEnumerator;
            internal Vector3 position;
            internal Vector3 direction;
            internal int skillLevel;
            internal Wolf wolf;
            /// <summary>
            /// Stores the four arguments as given. The working fields above keep their default
            /// values until something sets them.
            /// </summary>
            public FeralStrikeEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_)
            {
                this.position = mPos;
                this.direction = tDir;
                this.skillLevel = sLv;
                this.wolf = self_;
            }
        }
    }
}

/*
 * Runs the Monkey hero's fire skills as timed coroutines. Each generator captures the cast
 * arguments and builds a fresh enumerator whose MoveNext is a hand-written state machine keyed on
 * _state, yielding a WaitForSeconds between stages. The first call puts the hero into the "attack"
 * action under the skill's command name, plays the animation and an optional voice line, and for
 * every skill except Ja also sets the pose and stops movement. Most later stages check that
 * actionState and myCommand still name the skill and stop or skip their work if another action
 * replaced them. Damage, status and summon work runs only where characterControl.isMine holds,
 * while visual effects and the return to "standby" are not limited that way. Blazing Arrow starts
 * a separate hit coroutine, and landed fire hits raise sp, which Runic Flame reads and clears.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class Monkey : MonoBehaviour
{
    internal sealed partial class SkyCrimsonGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal sealed partial class SkyCrimsonEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Three stages. The start block after the switch enters the attack and waits 0.3 s.
            /// Case 2 asks the summoned companion to cast and waits another 0.3 s. Case 3 returns
            /// the hero to standby.
            /// </summary>
            public override bool MoveNext()
            {
                // Yield records the stage to resume at in _state and returns the wait. Case 1 is
                // the finished state set by YieldDefault(1), so any call after the end returns
                // false.
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // If another command has replaced skyCrimson during the first wait, the
                        // coroutine ends here without touching the companion or the action state.
                        if (this.monkey.characterControl.actionState != "attack" || this.monkey.characterControl.myCommand != "skyCrimson")
                        {
                            return false;
                        }
                        // Only the owning copy drives the companion, and only when one is
                        // summoned. Otherwise this stage just waits and falls through to the
                        // reset.
                        if (this.monkey.characterControl.isMine && this.monkey.summonObject != null)
                        {
                            this.summonControl = this.monkey.summonObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
                            // The companion must have Type "Phoenix4". Any other companion gets an
                            // on-screen message through the main camera's newGameMessage handler
                            // and does not cast.
                            if (this.summonControl.Type != "Phoenix4")
                            {
                                UnityEngine.Camera.main.SendMessage("newGameMessage", "SkyCrimson can only be used with Phoenix4");
                            }
                            else if (this.summonControl.hp > 0 && (this.summonControl.actionState == "standby" || this.summonControl.actionState == "run" || this.summonControl.actionState == "attack"))
                            {
                                // Reached only for a living companion (hp above zero) in standby,
                                // run or attack. The cast runs on the local Phoenix as a
                                // coroutine, and the same name, position, forward and trailing 0
                                // are also passed to ActionEvent.
                                this.phoenix = this.monkey.summonObject.GetComponent(typeof(Phoenix)) as Phoenix;
                                this.phoenix.StartCoroutine_Auto(this.phoenix.RPC_skyCrimson(this.monkey.summonObject.transform.position, this.monkey.summonObject.transform.forward, 0));
                                this.phoenix.ActionEvent("RPC_skyCrimson", this.monkey.summonObject.transform.position, this.monkey.summonObject.transform.forward, 0);
                            }
                            else
                            {
                                UnityEngine.Camera.main.SendMessage("newGameMessage", "Phoenix is not ready");
                            }
                        }
                        // The hero's own timing does not depend on whether the companion cast: it
                        // waits 0.3 s in every branch.
                        return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                    case 3:
                        // Resets only if this skill still owns the action, so a newer command is
                        // not overwritten. nPosition is aligned with the current transform
                        // position.
                        if (this.monkey.characterControl.actionState == "attack" && this.monkey.characterControl.myCommand == "skyCrimson")
                        {
                            this.monkey.characterControl.actionState = "standby";
                            this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                            this.monkey.characterControl.myCommand = "none";
                            this.monkey.characterControl.nPosition = this.monkey.myTransform.position;
                            YieldDefault(1);
                        }
                        return false;
                }
                // Start block, reached when _state matches none of the cases, which happens on the
                // first MoveNext. Writing actionState, actionTime and myCommand here is what lets
                // the later stages recognise the skill as still running.
                this.monkey.characterControl.actionState = "attack";
                this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                this.monkey.characterControl.myCommand = "skyCrimson";
                // Registers a time-out under the command name. The base value 120 is passed
                // through agiAdjust first.
                this.monkey.characterControl.addTimeOut("skyCrimson", this.monkey.characterControl.agiAdjust(120f));
                // Snaps the hero to the passed position and turns it to face position plus
                // Math.vFlat(direction), so the skill starts from the arguments rather than the
                // current transform.
                this.monkey.myTransform.position = this.position;
                this.monkey.myTransform.LookAt(this.position + Math.vFlat(this.direction));
                // Rewind restarts the animation state from its beginning, and WrapMode.Once makes
                // the clip play a single time instead of looping.
                this.monkey.gameObject.animation.Rewind();
                this.monkey.PlayAnimation("summonAttack", 0.2f);
                this.monkey.gameObject.animation.wrapMode = WrapMode.Once;
                // Movement points forward but speed is zero, so the hero stands still for the
                // cast.
                this.monkey.characterControl.vMovement = this.monkey.myTransform.forward;
                this.monkey.characterControl.moveSpeed = 0f;
                // A voice line plays only when the pvoice preference is nonzero (1 when unset),
                // Game.mGameType is above 4, and Game.mTeam equals mOriginalLayer minus 7. The
                // clip is loaded once and cached on the Monkey, and a missing clip logs an error
                // on each cast. The owning copy plays it at volume 1, others at 0.75.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == (this.monkey.characterControl.mOriginalLayer - 7))
                {
                    if (this.monkey.skyCrimsonVoice == null)
                    {
                        this.monkey.skyCrimsonVoice = UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/skyCrimson", typeof(AudioClip)) as AudioClip;
                    }
                    if (this.monkey.skyCrimsonVoice != null)
                    {
                        this.monkey.gameObject.audio.PlayOneShot(this.monkey.skyCrimsonVoice, (!this.monkey.characterControl.isMine ? 0.75f : 1f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find skyCrimson voice");
                    }
                }
                // First wait: 0.3 s before the companion is asked to cast.
                return Yield(2, new UnityEngine.WaitForSeconds(0.3f));
            }
        }
    }


    /// <summary>
    /// Captures the cast position, direction and Monkey. Each GetEnumerator call builds a new
    /// enumerator from them, so every enumeration starts again from the start block.
    /// </summary>
    [System.Serializable]
    internal sealed class BlazingArrowGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal Monkey monkey;
        
        public BlazingArrowGenerator(Vector3 mPos, Vector3 tDir, Monkey self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.monkey = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new BlazingArrowGenerator.BlazingArrowEnumerator(this.mPos, this.tDir, this.monkey);
        }

        [System.Serializable]
        internal sealed class BlazingArrowEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Kept as a field because stage 2 looks the component up and stage 3 reuses it after a
            /// yield.
            /// </summary>
            internal CameraEffect cameraEffect;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal Monkey monkey;
            
            public BlazingArrowEnumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.monkey = self_;
            }
            /// <summary>
            /// Timeline: the start block waits 1 s. Stage 2 spawns the effect and a blur, then
            /// waits 2 s. Stage 3 launches the hit coroutine and a second blur, then waits 0.8 s.
            /// Stage 4 returns to standby, about 3.8 s after the cast.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Stops if the action was replaced during the 1 s wait, so no effect, blur
                        // or hits follow.
                        if (this.monkey.characterControl.actionState != "attack" || this.monkey.characterControl.myCommand != "blazingArrow")
                        {
                            return false;
                        }
                        // The effect prefab is loaded from Resources on first use and cached on
                        // the Monkey, so later casts skip the load. A missing prefab logs an error
                        // and the skill continues without it.
                        if (this.monkey.blazingArrowEffect == null)
                        {
                            this.monkey.blazingArrowEffect = UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/blazingArrow", typeof(GameObject)) as GameObject;
                        }
                        if (this.monkey.blazingArrowEffect != null)
                        {
                            UnityEngine.Object.Instantiate(this.monkey.blazingArrowEffect, this.monkey.myTransform.position, this.monkey.myTransform.rotation);
                        }
                        else
                        {
                            Debug.LogError("Cannot find blazingArrow Effect");
                        }
                        // The blur goes only to the local player's own view: the camera component
                        // must exist and this Monkey must be Game.mPlayer.
                        this.cameraEffect = UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
                        if (this.cameraEffect != null && this.monkey.gameObject == Game.mPlayer)
                        {
                            this.cameraEffect.AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "zoomMask", new Vector4(0f, 0.3f, 0.2f, 1f));
                        }
                        // 2 s wind-up before the arrow is released.
                        return Yield(3, new UnityEngine.WaitForSeconds(2f));
                    case 3:
                        // A second state check guards the release itself, so an action replaced
                        // during the wind-up never starts the hit coroutine.
                        if (this.monkey.characterControl.actionState != "attack" || this.monkey.characterControl.myCommand != "blazingArrow")
                        {
                            return false;
                        }
                        // The arrow damage runs as its own coroutine (BlazingArrowFireGenerator/BlazingArrowFireEnumerator below), so the
                        // recovery wait here runs in parallel with its 12 hit steps.
                        this.monkey.StartCoroutine_Auto(this.monkey.blazingArrow_fire(this.monkey.myTransform.position, this.monkey.myTransform.forward));
                        // Reuses the component found in stage 2. This blur passes larger first
                        // three arguments and speedMask instead of zoomMask.
                        if (this.cameraEffect != null && this.monkey.gameObject == Game.mPlayer)
                        {
                            this.cameraEffect.AddMotionBlur(8f, 4f, 4f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.2f, 0.3f, 0.5f));
                        }
                        // 0.8 s recovery before the action is handed back.
                        return Yield(4, new UnityEngine.WaitForSeconds(0.8f));
                    case 4:
                        // Stage 4 arrives while the hit coroutine still has steps left (12 × 0.15
                        // s = 1.8 s against 0.8 s here). Those steps do not recheck the action
                        // state, so they keep landing after this reset.
                        if (this.monkey.characterControl.actionState == "attack" && this.monkey.characterControl.myCommand == "blazingArrow")
                        {
                            this.monkey.characterControl.actionState = "standby";
                            this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                            this.monkey.characterControl.myCommand = "none";
                            this.monkey.characterControl.nPosition = this.monkey.myTransform.position;
                            YieldDefault(1);
                        }
                        return false;
                }
                // Same entry sequence as Sky Crimson, under the command blazingArrow, with an
                // agiAdjust(120) time-out.
                this.monkey.characterControl.actionState = "attack";
                this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                this.monkey.characterControl.myCommand = "blazingArrow";
                this.monkey.characterControl.addTimeOut("blazingArrow", this.monkey.characterControl.agiAdjust(120f));
                this.monkey.myTransform.position = this.mPos;
                this.monkey.myTransform.LookAt(this.mPos + Math.vFlat(this.tDir));
                this.monkey.gameObject.animation.Rewind();
                this.monkey.PlayAnimation("blazingArrow", 0.2f);
                this.monkey.gameObject.animation.wrapMode = WrapMode.Once;
                this.monkey.characterControl.vMovement = this.monkey.myTransform.forward;
                this.monkey.characterControl.moveSpeed = 0f;
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == (this.monkey.characterControl.mOriginalLayer - 7))
                {
                    if (this.monkey.blazingArrowVoice == null)
                    {
                        this.monkey.blazingArrowVoice = UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/blazingArrow", typeof(AudioClip)) as AudioClip;
                    }
                    if (this.monkey.blazingArrowVoice != null)
                    {
                        this.monkey.gameObject.audio.PlayOneShot(this.monkey.blazingArrowVoice, (!this.monkey.characterControl.isMine ? 0.75f : 1f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find blazingArrow voice");
                    }
                }
                // Any active companion is unsummoned at the start of the arrow. The arrow's final
                // step can summon a new one only while summonObject is null.
                if (this.monkey.summonObject != null)
                {
                    this.monkey.summonObject.SendMessage("unsummon");
                }
                this.monkey.summonObject = null;
                // 1 s before the effect stage.
                return Yield(2, new UnityEngine.WaitForSeconds(1f));
            }
        }
    }

    /// <summary>
    /// Carries the origin and direction read at release in stage 3 of Blazing Arrow, so the hit
    /// line stays where it was fired even if the hero moves afterwards.
    /// </summary>
    [System.Serializable]
    internal sealed class BlazingArrowFireGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal Monkey monkey;
        
        public BlazingArrowFireGenerator(Vector3 mPos, Vector3 tDir, Monkey self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.monkey = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each enumeration gets its own step counter starting from the start block.
            return new BlazingArrowFireGenerator.BlazingArrowFireEnumerator(this.mPos, this.tDir, this.monkey);
        }

        [System.Serializable]
        internal sealed class BlazingArrowFireEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// step counts completed hit stages, from 0 to 12. This and the other fields hold
            /// values across yields, which plain locals in MoveNext could not.
            /// </summary>
            internal int step;
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal GameObject target;
            internal CharacterControl targetControl;
            internal int burnDamage;
            internal System.Collections.IEnumerator enumerator;
            internal Vector3 spawnPos;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal Monkey monkey;
            
            public BlazingArrowFireEnumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.monkey = self_;
            }

            /// <summary>
            /// The start block runs only on the owning copy and only while the arrow action is
            /// active, so other copies never deal these hits. It sets step to 0 and lets
            /// YieldNextStep schedule stage 2, which then repeats once per step.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // The mask is the fixed constant with the caster's own layer bit
                        // subtracted, so the search leaves out objects on the caster's layer. It
                        // is recomputed on every step.
                        this.layerMask = 130816 - (1 << this.monkey.gameObject.layer);
                        // Each step searches further along the captured direction. The centre is
                        // mPos + (3 × step + 2) × tDir, so with a unit-length tDir step 0 is 2
                        // units out, step 1 is 5 and step 11 is 35. The values 3.5 and 3 are
                        // passed to FindAreaTarget as given.
                        this.targets = Damage.FindAreaTarget(this.mPos + (this.step * 3 + 2) * this.tDir, 3.5f, 3f, this.layerMask);
                        this.enumerator = UnityRuntimeServices.GetEnumerator(this.targets);
                        while (this.enumerator.MoveNext())
                        {
                            object current = this.enumerator.Current;
                            // Array entries are untyped, so anything not already a GameObject is
                            // coerced through the Boo runtime before the cast.
                            if (!(current is GameObject))
                            {
                                current = RuntimeServices.Coerce(current, typeof(GameObject));
                            }
                            this.target = (GameObject) current;
                            // A nonzero return from hit counts as a landed hit, and only then do
                            // burn, sp gain and FireRune follow. The id 234 and the damage
                            // talAdjust(120) are passed as given.
                            if (this.monkey.characterControl.hit(234, this.target, this.monkey.characterControl.talAdjust(120), 0, 0, Vector3.zero) != 0)
                            {
                                this.targetControl = this.target.GetComponent(typeof(CharacterControl)) as CharacterControl;
                                UnityRuntimeServices.Update(this.enumerator, this.target);
                                // Burn strength comes from Damage.getDebuff with base 8 and both
                                // sides' cha values. It is computed even when the burn is then
                                // skipped.
                                this.burnDamage = Damage.getDebuff(8f, this.monkey.characterControl.cha, this.targetControl.cha);
                                // A target that already has burn keeps its existing burn. It is
                                // not refreshed or stacked.
                                if (!this.targetControl.hasStatus("burn"))
                                {
                                    this.targetControl.RPC_AddStatus("burn", 4, this.burnDamage, 0, this.monkey.characterControl.ActorNr);
                                }
                                // Each landed hit on each target adds 1 sp and calls FireRune, so
                                // one step that hits three targets gives 3 sp.
                                this.monkey.characterControl.sp += 1;
                                this.monkey.FireRune();
                            }
                        }
                        // Incremented after the hits, so the next step's centre lies 3 units
                        // further along tDir.
                        this.step++;
                        return YieldNextStep();
                }
                // Ends at once on non-owning copies, or if the arrow action is no longer active
                // when the coroutine starts.
                if (!this.monkey.characterControl.isMine || this.monkey.characterControl.actionState != "attack" || this.monkey.characterControl.myCommand != "blazingArrow")
                {
                    return false;
                }
                this.step = 0;
                return YieldNextStep();
            }

            /// <summary>
            /// While step is below 12, this schedules another 0.15 s wait into stage 2, giving 12
            /// hit stages (steps 0 to 11) over about 1.8 s. After the last step it may summon a
            /// phoenix, then marks the enumerator finished.
            /// </summary>
            private bool YieldNextStep()
            {
                if (this.step < 12)
                {
                    return Yield(2, new UnityEngine.WaitForSeconds(0.15f));
                }
                // The roll happens only when no companion exists, which Blazing Arrow's start
                // block arranges by clearing summonObject. Random.Range with int bounds returns 0
                // to 99, so if lckAdjust(24) returns 24 the chance is 24 in 100.
                if (this.monkey.summonObject == null && UnityEngine.Random.Range(0, 100) < this.monkey.characterControl.lckAdjust(24))
                {
                    // The phoenix position is taken from Math.getSpawnPos applied to a point 2
                    // units behind the original cast position along tDir.
                    this.spawnPos = Math.getSpawnPos(this.mPos - (2f * this.tDir));
                    // Creation happens only with an initialized PhotonClient. The local
                    // RPC_phoenix_create call gets 1 and 4, and ActionEvent receives the name
                    // RPC_phoenix_create4 with the same position and direction.
                    if (PhotonClient.IsInitialized())
                    {
                        this.monkey.RPC_phoenix_create(this.spawnPos, this.tDir, 1, 4);
                        this.monkey.ActionEvent("RPC_phoenix_create4", this.spawnPos, this.tDir, 0);
                    }
                }
                // State 1 makes any further MoveNext return false.
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Also captures the skill level, which sets the pulse count, the damage and the blur tint.
    /// </summary>
    [System.Serializable]
    internal sealed class FlashFireGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int skillLevel;
        internal Monkey monkey;
        
        public FlashFireGenerator(Vector3 mPos, Vector3 tDir, int sLv, Monkey self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.skillLevel = sLv;
            this.monkey = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new FlashFireGenerator.FlashFireEnumerator(this.mPos, this.tDir, this.skillLevel, this.monkey);
        }

        [System.Serializable]
        internal sealed class FlashFireEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal CameraEffect cameraEffect;
            /// <summary>
            /// pulse counts completed damage pulses. The total is skillLevel × 2.
            /// </summary>
            internal int pulse;
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal int damage;
            internal GameObject target;
            internal System.Collections.IEnumerator enumerator;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int skillLevel;
            internal Monkey monkey;
            
            public FlashFireEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Monkey self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.skillLevel = sLv;
                this.monkey = self_;
            }

            /// <summary>
            /// Timeline for skill level 2: the start block waits 0.3 s, stage 2 adds the blur and
            /// schedules the first pulse, stage 3 runs 4 pulses 0.3 s apart, then stage 4 ends the
            /// skill after 0.2 s, about 1.7 s in all. At skill level 0 no pulse runs and stage 2
            /// goes straight to the end wait.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (this.monkey.characterControl.actionState != "attack" || this.monkey.characterControl.myCommand != "flashFire")
                        {
                            return false;
                        }
                        if (this.monkey.gameObject == Game.mPlayer)
                        {
                            this.cameraEffect = UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
                            // The blur tint scales with skillLevel: level 1 gives (0, 0.4, 0.4,
                            // 0.2) and level 2 gives (0, 0.6, 0.8, 0.2).
                            this.cameraEffect.AddMotionBlur(8f, 4f, 4f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.2f + (this.skillLevel * 0.2f), this.skillLevel * 0.4f, 0.2f));
                        }
                        // Counting restarts at zero here, so the first call to YieldNextPulse
                        // compares 0 with skillLevel × 2.
                        this.pulse = 0;
                        return YieldNextPulse();
                    case 3:
                        if (this.monkey.characterControl.actionState != "attack" || this.monkey.characterControl.myCommand != "flashFire")
                        {
                            return false;
                        }
                        // Each pulse spawns the flash effect through createEffect on any copy
                        // where the action is still active. The prefab is loaded without a type
                        // argument, cast to GameObject and cached.
                        if (this.monkey.flashFireEffect == null)
                        {
                            this.monkey.flashFireEffect = UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/flashFire") as GameObject;
                        }
                        if (this.monkey.flashFireEffect != null)
                        {
                            this.monkey.characterControl.createEffect(this.monkey.flashFireEffect, this.monkey.myTransform.position, this.monkey.myTransform.rotation);
                        }
                        else
                        {
                            Debug.LogError("Cannot find flashFire Effect");
                        }
                        // Targeting and damage happen only on the owning copy. The search is
                        // centred on the hero's current position rather than the captured mPos,
                        // and both size arguments are scaled by rangeMod.
                        if (this.monkey.characterControl.isMine)
                        {
                            this.layerMask = 130816 - (1 << this.monkey.gameObject.layer);
                            this.targets = Damage.FindAreaTarget(this.monkey.myTransform.position, 5f * this.monkey.characterControl.rangeMod, 3f * this.monkey.characterControl.rangeMod, this.layerMask);
                            // Damage before talAdjust is 8 + 8 × skillLevel, plus 10 when skill
                            // 442 is owned. For example, level 2 with it gives 8 + 16 + 10 = 34.
                            // It is computed once per pulse and used for every target.
                            this.damage = this.monkey.characterControl.talAdjust(8 + (this.skillLevel * 8) + ((!this.monkey.characterControl.hasSkill(442)) ? 0 : 10));
                            this.enumerator = UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.enumerator.MoveNext())
                            {
                                object current = this.enumerator.Current;
                                if (!(current is GameObject))
                                {
                                    current = RuntimeServices.Coerce(current, typeof(GameObject));
                                }
                                this.target = (GameObject) current;
                                // The hit id is 240 plus the skill level, so each level passes a
                                // different id. Landed hits add sp and call FireRune as in Blazing
                                // Arrow.
                                if (this.monkey.characterControl.hit(240 + this.skillLevel, this.target, this.damage, 0, 0, Vector3.zero) != 0)
                                {
                                    this.monkey.characterControl.sp += 1;
                                    this.monkey.FireRune();
                                }
                            }
                        }
                        // Advanced after the pulse's hits so YieldNextPulse sees the finished
                        // count.
                        this.pulse++;
                        return YieldNextPulse();
                    case 4:
                        if (this.monkey.characterControl.actionState == "attack" && this.monkey.characterControl.myCommand == "flashFire")
                        {
                            this.monkey.characterControl.actionState = "standby";
                            this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                            this.monkey.characterControl.myCommand = "none";
                            // Only a non-owning copy copies the current transform into nPosition,
                            // oPosition and nDirection. The owner leaves them unchanged.
                            if (!this.monkey.characterControl.isMine)
                            {
                                this.monkey.characterControl.nPosition = this.monkey.myTransform.position;
                                this.monkey.characterControl.oPosition = this.monkey.myTransform.position;
                                this.monkey.characterControl.nDirection = this.monkey.myTransform.forward;
                            }
                        }
                        // Runs whether or not the reset happened, so the enumerator is marked
                        // finished in both cases.
                        YieldDefault(1);
                        return false;
                }
                // Same entry as the other skills, with a time-out base of 60 passed through
                // agiAdjust.
                this.monkey.characterControl.actionState = "attack";
                this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                this.monkey.characterControl.myCommand = "flashFire";
                this.monkey.characterControl.addTimeOut("flashFire", this.monkey.characterControl.agiAdjust(60f));
                this.monkey.myTransform.position = this.mPos;
                this.monkey.myTransform.LookAt(this.mPos + Math.vFlat(this.tDir));
                this.monkey.gameObject.animation.Rewind();
                this.monkey.PlayAnimation("flashFire", 0.2f);
                this.monkey.gameObject.animation.wrapMode = WrapMode.Once;
                this.monkey.characterControl.vMovement = this.monkey.myTransform.forward;
                this.monkey.characterControl.moveSpeed = 0f;
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == (this.monkey.characterControl.mOriginalLayer - 7))
                {
                    if (this.monkey.flashFireVoice == null)
                    {
                        this.monkey.flashFireVoice = UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/flashFire", typeof(AudioClip)) as AudioClip;
                    }
                    if (this.monkey.flashFireVoice != null)
                    {
                        this.monkey.gameObject.audio.PlayOneShot(this.monkey.flashFireVoice, (!this.monkey.characterControl.isMine ? 0.75f : 1f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find flashFire voice");
                    }
                }
                // Besides the voice, the start block spawns the ring effect once at cast, before
                // any pulse effect.
                if (this.monkey.flashFireRingEffect == null)
                {
                    this.monkey.flashFireRingEffect = UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/flashFire_ring", typeof(GameObject)) as GameObject;
                }
                if (this.monkey.flashFireRingEffect != null)
                {
                    this.monkey.characterControl.createEffect(this.monkey.flashFireRingEffect, this.monkey.myTransform.position, this.monkey.myTransform.rotation);
                }
                else
                {
                    Debug.LogError("Cannot find flashFire_ring Effect");
                }
                // 0.3 s before stage 2 adds the blur and starts counting pulses.
                return Yield(2, new UnityEngine.WaitForSeconds(0.3f));
            }

            /// <summary>
            /// Picks the next stage from the pulse count: below skillLevel × 2 it waits 0.3 s for
            /// another pulse in stage 3, otherwise it waits 0.2 s into stage 4. Both stage 2 and
            /// every pulse call it, so this is the only place that decides when pulses stop.
            /// </summary>
            private bool YieldNextPulse()
            {
                if (this.pulse >= this.skillLevel * 2)
                {
                    return Yield(4, new UnityEngine.WaitForSeconds(0.2f));
                }
                return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
            }
        }
    }

    /// <summary>
    /// Only the skill level is captured. This cast keeps the hero's current position and facing
    /// instead of snapping to passed arguments.
    /// </summary>
    [System.Serializable]
    internal sealed class JaCastGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal int skillLevel;
        internal Monkey monkey;
        
        public JaCastGenerator(int sLv, Monkey self_)
        {
            this.skillLevel = sLv;
            this.monkey = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new JaCastGenerator.JaCastEnumerator(this.skillLevel, this.monkey);
        }

        [System.Serializable]
        internal sealed class JaCastEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal Vector3 spawnPos;
            internal int skillLevel;
            internal Monkey monkey;
            
            public JaCastEnumerator(int sLv, Monkey self_)
            {
                this.skillLevel = sLv;
                this.monkey = self_;
            }
            /// <summary>
            /// Timeline: the start block waits 0.3 s, stage 2 shows the flash effect then waits 0.1
            /// s, stage 3 spawns the summon then waits 0.4 s, and stage 4 returns to standby.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (this.monkey.characterControl.actionState != "attack" || this.monkey.characterControl.myCommand != "ja")
                        {
                            return false;
                        }
                        // castEffect_fire is instantiated 1 unit up and 1 unit forward in the
                        // hero's local axes (TransformDirection), with the hero's rotation.
                        UnityEngine.Object.Instantiate(this.monkey.castEffect_fire, this.monkey.myTransform.position + this.monkey.myTransform.TransformDirection(0f, 1f, 1f), this.monkey.myTransform.rotation);
                        return Yield(3, new UnityEngine.WaitForSeconds(0.1f));
                    case 3:
                        if (this.monkey.characterControl.actionState != "attack" || this.monkey.characterControl.myCommand != "ja")
                        {
                            return false;
                        }
                        // Only the owning copy creates the summon.
                        if (this.monkey.characterControl.isMine)
                        {
                            // The spawn point starts 2 units in front of the hero. If
                            // Math.getSpawnPos returns Vector3.zero, it falls back to the hero's
                            // own position.
                            this.spawnPos = Math.getSpawnPos(this.monkey.myTransform.position + (2f * this.monkey.transform.forward));
                            if (this.spawnPos == Vector3.zero)
                            {
                                this.spawnPos = this.monkey.myTransform.position;
                            }
                            // With an initialized PhotonClient, RPC_ja_create runs locally with 1
                            // and the skill level, and ActionEvent gets a name ending in the
                            // level: level 3 gives RPC_ja_create3.
                            if (PhotonClient.IsInitialized())
                            {
                                this.monkey.RPC_ja_create(this.spawnPos, this.monkey.transform.forward, 1, this.skillLevel);
                                this.monkey.ActionEvent("RPC_ja_create" + this.skillLevel, this.spawnPos, this.monkey.myTransform.forward, 0);
                            }
                        }
                        return Yield(4, new UnityEngine.WaitForSeconds(0.4f));
                    case 4:
                        if (this.monkey.characterControl.actionState == "attack" && this.monkey.characterControl.myCommand == "ja")
                        {
                            this.monkey.characterControl.actionState = "standby";
                            this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                            this.monkey.characterControl.myCommand = "none";
                            this.monkey.characterControl.nPosition = this.monkey.myTransform.position;
                            YieldDefault(1);
                        }
                        return false;
                }
                // Ja does not start an action of its own. It continues one already in attack with
                // command cast, and does nothing otherwise. Renaming the command to ja is what the
                // later stages check. Unlike the other skills there is no time-out, Rewind, move
                // or turn here.
                if (this.monkey.characterControl.actionState != "attack" || this.monkey.characterControl.myCommand != "cast")
                {
                    return false;
                }
                this.monkey.characterControl.actionState = "attack";
                this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                this.monkey.characterControl.myCommand = "ja";
                // cast3 blends in over 0.2 s and plays once.
                this.monkey.PlayAnimation("cast3", 0.2f);
                this.monkey.gameObject.animation.wrapMode = WrapMode.Once;
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == (this.monkey.characterControl.mOriginalLayer - 7))
                {
                    if (this.monkey.jaVoice == null)
                    {
                        this.monkey.jaVoice = UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/ja", typeof(AudioClip)) as AudioClip;
                    }
                    if (this.monkey.jaVoice != null)
                    {
                        this.monkey.gameObject.audio.PlayOneShot(this.monkey.jaVoice, (!this.monkey.characterControl.isMine ? 0.75f : 1f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find ja voice");
                    }
                }
                // 0.3 s before the flash effect stage.
                return Yield(2, new UnityEngine.WaitForSeconds(0.3f));
            }
        }
    }

    /// <summary>
    /// Turns the sp built up by fire hits into a runicFlame status on the caster.
    /// </summary>
    [System.Serializable]
    internal sealed class RunicFlameGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal Monkey monkey;
        
        public RunicFlameGenerator(Vector3 mPos, Vector3 tDir, Monkey self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.monkey = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new RunicFlameGenerator.RunicFlameEnumerator(this.mPos, this.tDir, this.monkey);
        }

        [System.Serializable]
        internal sealed class RunicFlameEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal CameraEffect cameraEffect;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal Monkey monkey;
            
            public RunicFlameEnumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.monkey = self_;
            }

            /// <summary>
            /// Two waits of 0.3 s: stage 2 spends sp, and stage 3 ends the action.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (this.monkey.characterControl.actionState != "attack" || this.monkey.characterControl.myCommand != "runicFlame")
                        {
                            return false;
                        }
                        if (this.monkey.characterControl.isMine)
                        {
                            // The status value is a fifth of sp rounded down: sp 37 gives 7 and sp
                            // 4 gives 0. The 1 and the caster's ActorNr are passed to
                            // RPC_AddStatus as given.
                            this.monkey.characterControl.RPC_AddStatus("runicFlame", 1, Mathf.FloorToInt(this.monkey.characterControl.sp * 0.2f), 0, this.monkey.characterControl.ActorNr);
                            // bool_0, lastRunicFlamePosition and nextRunicFlameTime (0.2 s ahead)
                            // are set on the owner alongside the status.
                            this.monkey.bool_0 = true;
                            this.monkey.lastRunicFlamePosition = this.monkey.myTransform.position;
                            this.monkey.nextRunicFlameTime = UnityEngine.Time.time + 0.2f;
                        }
                        // sp is cleared on every copy that reaches this stage, not only the owner.
                        // Clearing must come after the status value is read from sp.
                        this.monkey.characterControl.sp = 0;
                        // The blur goes only to the local player, and only if the camera has a
                        // CameraEffect component.
                        if (this.monkey.gameObject == Game.mPlayer)
                        {
                            this.cameraEffect = UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
                            if (this.cameraEffect != null)
                            {
                                this.cameraEffect.AddMotionBlur(6f, 3f, 3f, new Vector4(0.5f, 0.7f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0f, 0.2f));
                            }
                        }
                        return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                    case 3:
                        if (this.monkey.characterControl.actionState == "attack" && this.monkey.characterControl.myCommand == "runicFlame")
                        {
                            this.monkey.characterControl.actionState = "standby";
                            this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                            this.monkey.characterControl.myCommand = "none";
                            // Non-owning copies align nPosition, oPosition and nDirection with the
                            // transform, as in Flash Fire.
                            if (!this.monkey.characterControl.isMine)
                            {
                                this.monkey.characterControl.nPosition = this.monkey.myTransform.position;
                                this.monkey.characterControl.oPosition = this.monkey.myTransform.position;
                                this.monkey.characterControl.nDirection = this.monkey.myTransform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                }
                this.monkey.characterControl.actionState = "attack";
                this.monkey.characterControl.actionTime = UnityEngine.Time.time;
                this.monkey.characterControl.myCommand = "runicFlame";
                // The time-out base here is 180 before agiAdjust. The runicCast animation blends
                // in over 0.1 s instead of 0.2 s.
                this.monkey.characterControl.addTimeOut("runicFlame", this.monkey.characterControl.agiAdjust(180f));
                this.monkey.myTransform.position = this.mPos;
                this.monkey.myTransform.LookAt(this.mPos + Math.vFlat(this.tDir));
                this.monkey.gameObject.animation.Rewind();
                this.monkey.PlayAnimation("runicCast", 0.1f);
                this.monkey.gameObject.animation.wrapMode = WrapMode.Once;
                this.monkey.characterControl.vMovement = this.monkey.myTransform.forward;
                this.monkey.characterControl.moveSpeed = 0f;
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == (this.monkey.characterControl.mOriginalLayer - 7))
                {
                    if (this.monkey.runicFlameVoice == null)
                    {
                        this.monkey.runicFlameVoice = UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/runicFlame", typeof(AudioClip)) as AudioClip;
                    }
                    if (this.monkey.runicFlameVoice != null)
                    {
                        this.monkey.gameObject.audio.PlayOneShot(this.monkey.runicFlameVoice, (!this.monkey.characterControl.isMine ? 0.75f : 1f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find runicFlame voice");
                    }
                }
                // 0.3 s before sp is spent.
                return Yield(2, new UnityEngine.WaitForSeconds(0.3f));
            }
        }
    }
}

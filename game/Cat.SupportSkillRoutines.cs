/*
 * Runs several of the Cat character's skills as step-by-step generator routines that Unity
 * advances between yields. Each generator stores the call arguments and builds a fresh enumerator
 * from them on every GetEnumerator, so each run keeps its own state. Each enumerator's MoveNext
 * switches on _state: state 0 runs the setup, states 2 and 3 resume after a wait, and state 1 or
 * any other value ends the routine. The routines share patterns: a long timeout, effects and voice
 * clips loaded once and cached on the Cat, a level taken from CharacterData, and damage or healing
 * applied only on the owning client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using static TTOEffects;
using UnityEngine;
using UnityScript.Lang;

public partial class Cat : MonoBehaviour
{
    internal sealed partial class SupportFireGenerator : GenericGenerator<YieldInstruction>
    {
        /// <summary>
        /// Position the character is snapped to when the barrage starts.
        /// </summary>
        internal Vector3 mPos;
        /// <summary>
        /// Aim direction; only its flattened form is used, to turn the character.
        /// </summary>
        internal Vector3 tDir;
        internal Cat self_;

        /// <summary>
        /// Only stores the arguments; nothing runs until the enumerator from GetEnumerator is
        /// advanced.
        /// </summary>
        public SupportFireGenerator(Vector3 mPos, Vector3 tDir, Cat self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        public override IEnumerator<YieldInstruction> GetEnumerator()
        {
            // A new enumerator per call, so two runs of the same generator never share shot timers
            // or cannon choices.
            return new Cat.SupportFireGenerator.SupportFireEnumerator(mPos, tDir, self_);
        }

        internal sealed partial class SupportFireEnumerator : GenericGeneratorEnumerator<YieldInstruction>, IEnumerator
        {
            /// <summary>
            /// Loop counter for the cannon-placement raycasts, kept as a field like the other
            /// locals of the routine.
            /// </summary>
            internal int i;
            internal RaycastHit groundHit;
            /// <summary>
            /// Time.time at or after which the next shot may fire; FireTick moves it forward after
            /// each shot.
            /// </summary>
            internal float nextShotTime;
            /// <summary>
            /// Shots fired so far in this run; every sixth shot charges sp.
            /// </summary>
            internal int shotCount;
            internal int cannonIndex;
            internal GameObject cannon;
            internal Vector3 firePos;
            internal Vector3 fireDir;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal Cat self_;

            public SupportFireEnumerator(Vector3 mPos, Vector3 tDir, Cat self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            /// <summary>
            /// Setup runs once from state 0, then yields a one-second wait that resumes in state 2
            /// to start the looping phase. State 3 is the per-fixed-update firing loop.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 0:
                        break;
                    case 2:
                        // If anything changed the action or command during the one-second wind-up,
                        // the skill ends before any shot is fired.
                        if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "supportFire")
                            return false;
                        self_.PlayAnimation("supportFire2", 0f);
                        self_.animation.wrapMode = WrapMode.Loop;
                        // The first shot comes a quarter second after the loop starts, not at
                        // once.
                        nextShotTime = Time.time + 0.25f;
                        shotCount = 0;
                        return FireTick();
                    case 3:
                        return FireTick();
                    default:
                        return false;
                }
                // The mChar fields set here are what FireTick and the state-2 resume check; once
                // another action overwrites them, the routine stops at its next step.
                self_.mChar.actionState = "attack";
                self_.mChar.myCommand = "supportFire";
                self_.mChar.actionTime = Time.time;
                // The timeout length goes through agiAdjust, so the stated 240 is not the final
                // value.
                self_.mChar.addTimeOut("supportFire", self_.mChar.agiAdjust(240f));
                self_.transform_0.position = mPos;
                // vFlat is applied to tDir before LookAt, so the turn target is built from a
                // flattened copy of tDir rather than the raw direction.
                self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
                self_.PlayAnimation("supportFire1", 0f);
                self_.animation.wrapMode = WrapMode.Once;
                // Facing is locked in and speed set to zero, so the character stays put while the
                // cannons fire.
                self_.mChar.vMovement = self_.transform_0.forward;
                self_.mChar.moveSpeed = 0f;
                // The ring prefab is loaded on first use and cached on the Cat; a failed load is
                // logged and the skill goes on without the ring.
                if (!(bool)self_.supportFireRingEffect)
                    self_.supportFireRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/supportFire_ring", typeof(GameObject));
                if ((bool)self_.supportFireRingEffect)
                    self_.mChar.createEffect(self_.supportFireRingEffect, self_.transform_0.position, self_.transform_0.rotation);
                else
                    Debug.LogError("Cannot find supportFire_ring effect");
                // The voice plays only if the pvoice preference is nonzero and the caster is the
                // local character, or the game type is above 4 and Game.mTeam equals the caster's
                // original layer minus 7. One of two clips is picked at random, at volume 1 for
                // the owner and 0.75 for others.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!(bool)self_.audioClip_69)
                                self_.audioClip_69 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/supportFire1", typeof(AudioClip));
                            if ((bool)self_.audioClip_69)
                                self_.audio.PlayOneShot(self_.audioClip_69, (!self_.mChar.isMine) ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find  supportFire1 voice");
                        }
                        else
                        {
                            if (!(bool)self_.supportFireVoice2)
                                self_.supportFireVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/supportFire2", typeof(AudioClip));
                            if ((bool)self_.supportFireVoice2)
                                self_.audio.PlayOneShot(self_.supportFireVoice2, (!self_.mChar.isMine) ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find  supportFire2 voice");
                        }
                // A fresh array on each cast; FireTick picks cannons from it by index, and that
                // index is also sent in the fire RPC.
                self_.supportFireCannons = new UnityScript.Lang.Array();
                for (i = 1; i <= 6; i++)
                {
                    groundHit = default(RaycastHit);
                    // Six probes from local x offsets i*3-10.5, that is -7.5, -4.5, -1.5, 1.5, 4.5
                    // and 7.5, each 2 up and 2 behind, cast 4 units downward with layer mask 5.
                    // Only probes that hit get a cannon, so the array holds between zero and six
                    // entries.
                    if (Physics.Raycast(self_.transform.position + self_.transform.TransformDirection(i * 3 - 10.5f, 2f, -2f), -1f * Vector3.up, out groundHit, 4f, 5))
                    {
                        if (!(bool)self_.supportFireCannonEffect)
                            self_.supportFireCannonEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/supportFire_cannon", typeof(GameObject));
                        if ((bool)self_.supportFireCannonEffect)
                            self_.supportFireCannons.Add(self_.mChar.createEffect(self_.supportFireCannonEffect, groundHit.point, self_.transform.rotation));
                        else
                            Debug.LogError("Cannot find supportFire_cannon effect");
                    }
                }
                // Waits one second, then resumes in state 2.
                return Yield(2, new WaitForSeconds(1f));
            }

            /// <summary>
            /// Shared body of states 2 and 3; returns false to end the routine or yields a
            /// fixed-update wait to run again.
            /// </summary>
            private bool FireTick()
            {
                if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "supportFire")
                    return false;
                // Only the owner fires, spends sp or cancels; on other clients the routine just
                // keeps yielding until the action state changes.
                if (self_.mChar.isMine)
                {
                    // Firing goes on while there is no movement input, or chat is open, and sp is
                    // at least 6. Any movement key, or sp below 6, cancels the skill.
                    if ((Chat.ChatActive || (Input.GetAxisRaw("Vertical") == 0f && Input.GetAxisRaw("Horizontal") == 0f)) && self_.mChar.sp >= 6)
                    {
                        // Between shots this block is skipped but the routine still yields, so it
                        // polls every fixed update until the timer expires.
                        if (!(nextShotTime > Time.time))
                        {
                            // Range(24, 36) with ints gives 24 to 35, so shots come every 0.24 to
                            // 0.35 seconds.
                            nextShotTime = Time.time + 0.01f * (float)UnityEngine.Random.Range(24, 36);
                            if (self_.supportFireCannons.length > 0)
                            {
                                // Random cannon each shot; a cannon can repeat. With no cannons
                                // placed, no projectile is fired, but the shot still counts.
                                cannonIndex = UnityEngine.Random.Range(0, self_.supportFireCannons.length);
                                object obj = self_.supportFireCannons[cannonIndex];
                                if (!(obj is GameObject))
                                    obj = (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
                                cannon = (GameObject)obj;
                                if ((bool)cannon)
                                {
                                    // Muzzle point is 1 up and 3 forward in the cannon's own
                                    // space.
                                    firePos = cannon.transform.position + cannon.transform.TransformDirection(0f, 1f, 3f);
                                    // Landing point is 24 to 47 units (Range(0, 24) yields 0–23)
                                    // ahead along the caster's forward; getTrajectoryVector turns
                                    // that into a launch vector, with 30 as its third argument.
                                    fireDir = Math.getTrajectoryVector(firePos, firePos + (float)(24 + UnityEngine.Random.Range(0, 24)) * self_.transform.forward, 30f);
                                    // Applied locally first, then relayed through ActionEvent only
                                    // while the Photon client is initialized.
                                    self_.RPC_supportFire_fire(firePos, fireDir, cannonIndex);
                                    if (PhotonClient.IsInitialized())
                                        self_.ActionEvent("RPC_supportFire_fire", firePos, fireDir, cannonIndex);
                                }
                                else
                                    Debug.LogError(Boo.Lang.Runtime.RuntimeServices.op_Addition("Missing Cannon", cannonIndex));
                            }
                            shotCount++;
                            // sp is charged on shots 6, 12, 18 and so on: 6 if skill 404 is
                            // present, otherwise 12.
                            if (shotCount % 6 == 0)
                                self_.mChar.sp = self_.mChar.sp - ((!self_.mChar.hasSkill(404)) ? 12 : 6);
                            // The camera shakes each time the shot timer fires, even when no
                            // cannon fired.
                            Camera.main.SendMessage("AddCamereShake", 0.1f);
                        }
                    }
                    else
                    {
                        // Cancel path: the stop RPC is run locally with the current pose and
                        // relayed when Photon is up, then the routine ends.
                        self_.RPC_supportFire0(self_.transform_0.position, self_.transform_0.forward, 0);
                        if (PhotonClient.IsInitialized())
                            self_.ActionEvent("RPC_supportFire0", self_.transform_0.position, self_.transform_0.forward, 0);
                        return false;
                    }
                }
                // Resumes in state 3 on the next physics step.
                return Yield(3, new WaitForFixedUpdate());
            }
        }
    }

    /// <summary>
    /// Plays the obsidianFang voice, then on the owner hits nearby enemies one at a time, 0.2
    /// seconds apart, with damage rising per hit.
    /// </summary>
    [Serializable]
    internal sealed class ObsidianFangGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Cat self;

        public ObsidianFangGenerator(Cat self_)
        {
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Cat.ObsidianFangGenerator.ObsidianFangEnumerator(self);
        }

        [Serializable]
        internal sealed class ObsidianFangEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Effective skill level: CharacterData's level, clamped to 0–60 and pulled toward the
            /// caster's own level when higher.
            /// </summary>
            internal int level;

            internal CameraEffect cameraEffect;

            /// <summary>
            /// Layer mask of possible targets: a fixed mask minus the caster's own layer bit.
            /// </summary>
            internal int targetMask;

            internal UnityScript.Lang.Array targets;

            /// <summary>
            /// Number of targets handled so far; each takes a 0.2 second step, up to six.
            /// </summary>
            internal int hitCount;

            internal GameObject target;

            internal Vector3 hitPoint;

            internal Vector3 hitDirection;

            /// <summary>
            /// Enumerator over targets, kept as a field so NextHit can pick up where it stopped
            /// after each wait.
            /// </summary>
            internal IEnumerator targetEnumerator;

            internal Cat self;

            public ObsidianFangEnumerator(Cat self_)
            {
                self = self_;
            }

            /// <summary>
            /// State 0 sets up and takes the first hit; state 2 resumes after each 0.2 second wait
            /// to take the next one.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 0:
                        break;
                    case 2:
                        return NextHit();
                    default:
                        return false;
                }
                // The timeout and voice run on every client; the level, targets and hits below run
                // only on the owner.
                self.mChar.addTimeOut("obsidianFang", 600f);
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!(bool)self.obsidianFangVoice1)
                                self.obsidianFangVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(AudioClip));
                            if ((bool)self.obsidianFangVoice1)
                                self.audio.PlayOneShot(self.obsidianFangVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find obsidianFang1 voice");
                        }
                        else
                        {
                            if (!(bool)self.obsidianFangVoice2)
                                self.obsidianFangVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(AudioClip));
                            if ((bool)self.obsidianFangVoice2)
                                self.audio.PlayOneShot(self.obsidianFangVoice2, (!self.mChar.isMine) ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find obsidianFang2 voice");
                        }
                if (self.mChar.isMine)
                {
                    // Example: type level 40 and caster Lv 20 give floor(0.5 × 60) = 30; a type
                    // level at or below Lv is used as is.
                    level = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
                    if (level > self.mChar.Lv)
                        level = Mathf.FloorToInt(0.5f * (float)(level + self.mChar.Lv));
                    if (level > 0)
                    {
                        cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                        targetMask = 130816 - (1 << self.gameObject.layer);
                        // Targets are collected once at cast time, so anyone entering the radius
                        // later is not hit.
                        targets = Damage.FindAreaTarget(self.transform_0.position, 24f, 4f, targetMask);
                        hitCount = 0;
                        targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                        return NextHit();
                    }
                    else
                        Debug.LogError("Support Skill Error");
                }
                // Non-owners, and owners at level 0, finish right after the voice.
                YieldDefault(1);
                return false;
            }

            /// <summary>
            /// Takes the next target, yields 0.2 seconds and returns true. Once six targets are
            /// done, the rest are run through with no hits and the routine ends.
            /// </summary>
            private bool NextHit()
            {
                while (targetEnumerator.MoveNext())
                {
                    object current = targetEnumerator.Current;
                    if (!(current is GameObject))
                        current = (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                    target = (GameObject)current;
                    // hitCount goes up for every target reached, even if hit returns 0, so six
                    // targets are used up whether or not they took damage.
                    if (hitCount < 6)
                    {
                        // Damage is 0.5 × level × (5 + hitCount), truncated: at level 30 the first
                        // hit deals 75 and the sixth deals 150.
                        if (self.mChar.hit(171, target, (int)(0.5f * (float)level * (float)(5 + hitCount)), 0, 0, Vector3.zero) != 0)
                        {
                            hitPoint = default(Vector3);
                            // Hit point is the collider's bounds center, or one unit above the
                            // pivot when there is no collider.
                            if ((bool)target.collider)
                            {
                                hitPoint = target.collider.bounds.center;
                                UnityRuntimeServices.Update(targetEnumerator, target);
                            }
                            else
                            {
                                hitPoint = target.transform.position + Vector3.up;
                                UnityRuntimeServices.Update(targetEnumerator, target);
                            }
                            // Only a random direction for the hit effect; it is sent with the RPC.
                            hitDirection = UnityEngine.Random.insideUnitSphere;
                            self.RPC_obsidianFang_hit(hitPoint, hitDirection, 0);
                            // Unlike support fire, this relay does not check
                            // PhotonClient.IsInitialized first.
                            self.ActionEvent("RPC_obsidianFang_hit", hitPoint, hitDirection, 0);
                            // The screen tint applies only when the caster is the local player's
                            // object.
                            if ((bool)cameraEffect && self.gameObject == Game.mPlayer)
                                cameraEffect.AddColorRamp("whiteRamp", "zoomMask", 1f, new Vector4(0.07f, 0f, 0.03f, 0f));
                        }
                        hitCount++;
                        return Yield(2, new WaitForSeconds(0.2f));
                    }
                }
                // Reached when the targets run out, including an empty list on the first call.
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Plays the assassinate voice and, given a target actor, tints the screen, waits 0.2 seconds
    /// and then strikes it with damage that falls off with distance.
    /// </summary>
    [Serializable]
    internal sealed class AssassinateGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Actor number of the target; 0 means no target, and the routine ends after the voice.
        /// </summary>
        internal int tID;

        internal Cat self;

        public AssassinateGenerator(int tID, Cat self_)
        {
            this.tID = tID;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Cat.AssassinateGenerator.AssassinateEnumerator(tID, self);
        }

        [Serializable]
        internal sealed class AssassinateEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameObject target;

            internal CameraEffect cameraEffect;

            internal int level;

            internal float distanceFactor;

            internal CharacterControl targetControl;

            internal int tID;

            internal Cat self;

            public AssassinateEnumerator(int tID, Cat self_)
            {
                this.tID = tID;
                self = self_;
            }

            /// <summary>
            /// State 0 handles the voice, target lookup and tint; state 2 runs Strike once and
            /// ends.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 0:
                        break;
                    case 2:
                        Strike();
                        YieldDefault(1);
                        return false;
                    default:
                        return false;
                }
                // The timeout and voice always run, even with no target.
                self.mChar.addTimeOut("assassinate", 600f);
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!(bool)self.assassinateVoice1)
                                self.assassinateVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(AudioClip));
                            if ((bool)self.assassinateVoice1)
                                self.audio.PlayOneShot(self.assassinateVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find assassinate1 voice");
                        }
                        else
                        {
                            if (!(bool)self.assassinateVoice2)
                                self.assassinateVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(AudioClip));
                            if ((bool)self.assassinateVoice2)
                                self.audio.PlayOneShot(self.assassinateVoice2, (!self.mChar.isMine) ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find assassinate2 voice");
                        }
                if (tID != 0)
                {
                    // Looks up the target's object by actor number in ActorNrList; the result is
                    // coerced to GameObject when it is not one already.
                    object obj = PhotonClient.ActorNrList[tID];
                    if (!(obj is GameObject))
                        obj = (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
                    target = (GameObject)obj;
                    if ((bool)target)
                    {
                        // The red tint shows only on the screens of the caster and the target.
                        if (self.gameObject == Game.mPlayer || target == Game.mPlayer)
                        {
                            cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddColorRamp("redRamp", "none", 1f, new Vector4(0.1f, 0.1f, 0f, 0f));
                        }
                    }
                    // The strike comes 0.2 seconds later, even if the lookup found nothing; Strike
                    // checks the target again.
                    return Yield(2, new WaitForSeconds(0.2f));
                }
                YieldDefault(1);
                return false;
            }

            /// <summary>
            /// Spawns the hit effect on every client where the target still exists, then applies
            /// damage on the owner only.
            /// </summary>
            private void Strike()
            {
                if ((bool)target)
                {
                    // Uses Instantiate directly rather than mChar.createEffect, unlike the other
                    // effects here.
                    if (!(bool)self.assassinateHitEffect)
                        self.assassinateHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(GameObject));
                    if ((bool)self.assassinateHitEffect)
                        UnityEngine.Object.Instantiate(self.assassinateHitEffect, target.collider.bounds.center, Quaternion.identity);
                    else
                        Debug.LogError("Cannot find assassinate_hit Effect");
                }
                // A caster whose hp dropped to 0 during the wait deals no damage.
                if (self.mChar.isMine && self.mChar.hp > 0)
                {
                    level = Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
                    // Same level rule as the other skills, with the Cat type level.
                    if (level > self.mChar.Lv)
                        level = Mathf.FloorToInt(0.5f * (float)(level + self.mChar.Lv));
                    // The error log also covers a target that was destroyed during the wait, not
                    // only level 0.
                    if (level > 0 && (bool)target)
                    {
                        // Closer is stronger: a target 5 units away gives 35, and from 30 units
                        // out it bottoms at 10. At level 30 and 5 units the damage is 525, capped
                        // at half the target's mhp.
                        distanceFactor = Mathf.Clamp(40f - (target.transform.position - self.transform_0.position).magnitude, 10f, 40f);
                        targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                        if ((bool)targetControl)
                            self.mChar.hit(175, target, (int)Mathf.Min(0.5f * (float)level * distanceFactor, 0.5f * (float)targetControl.mhp), 0, 0, Vector3.zero);
                    }
                    else
                        Debug.LogError("Support Skill Error");
                }
            }
        }
    }

    /// <summary>
    /// Spawns a ring and, on the owner, deals area damage around the caster every half second for
    /// 24 pulses.
    /// </summary>
    [Serializable]
    internal sealed class MineWalkerGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Cat self;

        public MineWalkerGenerator(Cat self_)
        {
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Cat.MineWalkerGenerator.MineWalkerEnumerator(self);
        }

        [Serializable]
        internal sealed class MineWalkerEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int level;

            /// <summary>
            /// Pulses done so far; NextTick stops at 24.
            /// </summary>
            internal int tick;

            internal int targetMask;

            internal UnityScript.Lang.Array targets;

            internal GameObject target;

            internal int damage;

            internal IEnumerator targetEnumerator;

            internal Cat self;

            public MineWalkerEnumerator(Cat self_)
            {
                self = self_;
            }

            /// <summary>
            /// State 0 sets up and waits; state 2 runs one damage pulse and schedules the next.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 0:
                        break;
                    case 2:
                        return Tick();
                    default:
                        return false;
                }
                // onSupport, the timeout and the ring run on all clients; only the owner goes on
                // to deal damage.
                self.mChar.addTimeOut("mineWalker", 600f);
                self.onSupport();
                if (!(bool)self.mineWalkerRingEffect)
                    self.mineWalkerRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(GameObject));
                if ((bool)self.mineWalkerRingEffect)
                    self.mChar.createEffect(self.mineWalkerRingEffect, self.transform_0.position, Quaternion.identity);
                else
                    Debug.LogError("Cannot find mineWalker_ring Effect");
                if (self.mChar.isMine)
                {
                    // Level uses the Mole type level, clamped and averaged the same way as the
                    // other skills.
                    level = Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
                    if (level > self.mChar.Lv)
                        level = Mathf.FloorToInt(0.5f * (float)(level + self.mChar.Lv));
                    if (level > 0)
                    {
                        // Each pulse follows a half-second wait, so the first damage lands 0.5
                        // seconds after the cast and the last about 12 seconds after it.
                        tick = 0;
                        return NextTick();
                    }
                    Debug.LogError("Support Skill Error");
                }
                YieldDefault(1);
                return false;
            }

            /// <summary>
            /// One pulse: damages everything in range if the caster is alive, then counts the tick
            /// either way.
            /// </summary>
            private bool Tick()
            {
                if (self.mChar.hp > 0)
                {
                    // Mask and targets are rebuilt each pulse, so the area moves with the caster
                    // and picks up new enemies.
                    targetMask = 130816 - (1 << self.gameObject.layer);
                    targets = Damage.FindAreaTarget(self.transform_0.position, 4f, 4f, targetMask);
                    targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                    while (targetEnumerator.MoveNext())
                    {
                        object current = targetEnumerator.Current;
                        if (!(current is GameObject))
                            current = (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                        target = (GameObject)current;
                        // Damage uses squared distance: level 30 at 2 units gives floor(30 × 0.04
                        // × (40 − 4)) = 43. Past about 6.3 units the factor goes negative.
                        damage = Mathf.FloorToInt((float)level * 0.04f * (40f - (target.transform.position - self.transform_0.position).sqrMagnitude));
                        UnityRuntimeServices.Update(targetEnumerator, target);
                        self.mChar.hit(177, target, damage, 1, 0, Vector3.zero);
                        UnityRuntimeServices.Update(targetEnumerator, target);
                    }
                }
                // Counted even while dead, so the 24-pulse span is not extended.
                tick++;
                return NextTick();
            }

            /// <summary>
            /// Yields the next half-second wait until 24 pulses are done, then ends.
            /// </summary>
            private bool NextTick()
            {
                if (tick < 24)
                    return Yield(2, new WaitForSeconds(0.5f));
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Plays the divineChannel ring and voice and, on the owner, heals the caster and nearby allies
    /// after 0.2 seconds.
    /// </summary>
    [Serializable]
    internal sealed class DivineChannelGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Cat self;

        public DivineChannelGenerator(Cat self_)
        {
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Cat.DivineChannelGenerator.DivineChannelEnumerator(self);
        }

        [Serializable]
        internal sealed class DivineChannelEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int level;

            internal int allyMask;

            internal UnityScript.Lang.Array allies;

            /// <summary>
            /// Counts other allies reached in Heal; at most five are processed.
            /// </summary>
            internal int healedCount;

            internal GameObject ally;

            internal CharacterControl allyControl;

            internal IEnumerator allyEnumerator;

            internal Cat self;

            public DivineChannelEnumerator(Cat self_)
            {
                self = self_;
            }

            /// <summary>
            /// State 0 runs effects and voice; the owner waits 0.2 seconds and resumes in state 2
            /// to heal once, and every other client ends at once.
            /// </summary>
            public override bool MoveNext()
            {
                switch (this._state)
                {
                    case 0:
                        break;
                    case 2:
                        Heal();
                        YieldDefault(1);
                        return false;
                    default:
                        return false;
                }
                self.mChar.addTimeOut("divineChannel", 600f);
                if (!(bool)self.divineChannelRingEffect)
                    self.divineChannelRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(GameObject));
                if ((bool)self.divineChannelRingEffect)
                    self.mChar.createEffect(self.divineChannelRingEffect, self.transform_0.position, Quaternion.identity);
                else
                    Debug.LogError("Cannot find divineChannel_ring Effect");
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!(bool)self.divineChannelVoice1)
                                self.divineChannelVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(AudioClip));
                            if ((bool)self.divineChannelVoice1)
                                self.audio.PlayOneShot(self.divineChannelVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find divineChannel1 voice");
                        }
                        else
                        {
                            if (!(bool)self.divineChannelVoice2)
                                self.divineChannelVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(AudioClip));
                            if ((bool)self.divineChannelVoice2)
                                self.audio.PlayOneShot(self.divineChannelVoice2, (!self.mChar.isMine) ? 0.75f : 1f);
                            else
                                Debug.LogError("Cannot find divineChannel2 voice");
                        }
                // Only the owner goes on to Heal; other clients stop after the effects.
                if (self.mChar.isMine)
                    return Yield(2, new WaitForSeconds(0.2f));
                YieldDefault(1);
                return false;
            }

            /// <summary>
            /// Heals the caster for level × 8 and up to five other allies within 12 units for level
            /// × 4 each; at level 30 that is 240 and 120.
            /// </summary>
            private void Heal()
            {
                level = Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
                if (level > self.mChar.Lv)
                    level = Mathf.FloorToInt(0.5f * (float)(level + self.mChar.Lv));
                if (level > 0)
                {
                    // The self-heal runs before the ally search and does not count toward the
                    // five.
                    self.mChar.RPC_AddHeal(180, Mathf.FloorToInt((float)(level * 8)), 0, 0, 0, 0, self.mChar.ActorNr);
                    // Mask of only the caster's own layer, so it finds allies rather than enemies.
                    allyMask = 1 << self.gameObject.layer;
                    allies = Damage.FindAreaTarget(self.transform_0.position, 12f, 4f, allyMask);
                    healedCount = 0;
                    allyEnumerator = UnityRuntimeServices.GetEnumerator(allies);
                    while (allyEnumerator.MoveNext())
                    {
                        object current = allyEnumerator.Current;
                        if (!(current is GameObject))
                            current = (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                        ally = (GameObject)current;
                        // The caster is skipped by object identity; once five others are counted,
                        // the rest are enumerated but not healed.
                        if (ally != self.gameObject && healedCount < 5)
                        {
                            allyControl = (CharacterControl)ally.GetComponent(typeof(CharacterControl));
                            UnityRuntimeServices.Update(allyEnumerator, ally);
                            if ((bool)allyControl)
                                allyControl.RPC_AddHeal(180, Mathf.FloorToInt((float)(level * 4)), 0, 0, 0, 0, self.mChar.ActorNr);
                            // Counted even when the ally has no CharacterControl, so such an
                            // object still takes one of the five slots.
                            healedCount++;
                        }
                    }
                }
                else
                    Debug.LogError("Support Skill Error");
            }
        }
    }

    [Serializable]
    internal sealed partial class EmotionGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Stored as given and passed unchanged to each new EmotionEnumerator.
        /// </summary>
        internal string eType;

        internal Vector3 mPos;

        internal Vector3 tDir;

        internal Cat self;

        public EmotionGenerator(string eType, Vector3 mPos, Vector3 tDir, Cat self_)
        {
            this.eType = eType;
            this.mPos = mPos;
            this.tDir = tDir;
            self = self_;
        }

        /// <summary>
        /// Copies eType, mPos, tDir and the Cat into a new enumerator, so each run starts from the
        /// same arguments.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Cat.EmotionGenerator.EmotionEnumerator(eType, mPos, tDir, self);
        }

        [Serializable]
        internal sealed partial class EmotionEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal AudioClip emotionVoice;

            internal string tos;

            internal string tot;

            internal string tou;

            internal string eType;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal Cat self_;

            /// <summary>
            /// Only stores the four arguments; the other fields start as null.
            /// </summary>
            public EmotionEnumerator(string eType, Vector3 mPos, Vector3 tDir, Cat self_)
            {
                this.eType = eType;
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }
        }
    }
}

/*
 * Runs the cat hero's first two normal attacks as timed coroutines. Each generator class stores
 * its arguments and hands out a fresh enumerator whose MoveNext steps through numbered states,
 * yielding WaitForSeconds between the animation, lunge, hit and recovery phases. All of them read
 * and write the owning Cat's mChar action state, speed and command, and they cache effects, sounds
 * and voices on the Cat after the first Resources.Load. A phase ends the attack as soon as
 * actionState leaves "attack", and only the client that owns the cat (isMine) finds targets, deals
 * damage and broadcasts hit events. The second attack is timed against the actionTime the first
 * one stamps, and it takes over myCommand so the first one's cleanup leaves it alone.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class Cat : MonoBehaviour
{
    internal sealed partial class NAttack1Coroutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Start position, aim direction and acting cat for the first attack. GetEnumerator copies
        /// all three into each new enumerator.
        /// </summary>
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal Cat self_;

        public NAttack1Coroutine(Vector3 mPos, Vector3 tDir, Cat self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        /// <summary>
        /// Returns a new enumerator on each call, so every run of the attack starts in the initial
        /// state with its own fields instead of sharing progress with an earlier run.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new NAttack1Enumerator(mPos, tDir, self_);
        }

        internal sealed partial class NAttack1Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Working fields for the hit phase. They live on the enumerator so their values
            /// persist between MoveNext calls, though only state 4 fills them.
            /// </summary>
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal int damage;
            internal Vector3 hitPoint;
            internal int hiddenBladeDamage;
            internal GameObject target;
            internal CharacterControl targetControl;
            internal System.Collections.IEnumerator targetEnumerator;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal Cat self_;

            public NAttack1Enumerator(Vector3 mPos, Vector3 tDir, Cat self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            /// <summary>
            /// Each call resumes at _state, which the previous Yield set, and the default branch
            /// handles the first call. The waits between phases are 0.1, 0.1, 0.2 and 0.2 seconds,
            /// so state 5 runs about 0.6 seconds after the start. Every middle state returns false
            /// if actionState is no longer "attack", which stops the attack once something else
            /// changes the cat's action.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        // State 1 is the finished state set by YieldDefault in state 5, so any
                        // later MoveNext call just reports the end.
                        return false;
                    case 2:
                        if (self_.mChar.actionState != "attack")
                            return false;
                        // The dust prefab is loaded once and cached on the Cat, where NAttack2
                        // reuses it. If loading fails, an error is logged and the attack goes on
                        // without the effect.
                        if (!self_.nAttackDustEffect)
                            self_.nAttackDustEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/nAttack_dust", typeof(GameObject));
                        if (self_.nAttackDustEffect)
                            Object.Instantiate(self_.nAttackDustEffect, self_.transform_0.position + self_.transform_0.TransformDirection(-0.1f, 0f, -0.25f), self_.transform_0.rotation);
                        else
                            Debug.LogError("Cannot find nAttack_dust Effect");
                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        if (self_.mChar.actionState != "attack")
                            return false;
                        // Lunge phase: speed rises from 3 to 9 for this 0.2 second window, and
                        // state 4 then drops it to 0.
                        self_.mChar.moveSpeed = 9f;
                        // The swing sound plays on the owning client, and in game types above
                        // eDuel it plays on every client.
                        if (self_.mChar.isMine || Game.mGameType > EnumPVP.eDuel)
                        {
                            if (!self_.nAttack1Sound)
                                self_.nAttack1Sound = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Sounds/nAttack1", typeof(AudioClip));
                            if (self_.nAttack1Sound)
                                self_.audio.PlayOneShot(self_.nAttack1Sound);
                            else
                                Debug.LogError("Cannot find nAttack1_fx sound");
                        }
                        // The voice needs the pvoice preference (default 1) plus either ownership
                        // or, above eDuel, the local team matching the team computed from
                        // mOriginalLayer.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            if (self_.mChar.isMine || Game.mGameType > EnumPVP.eDuel && Game.mTeam == self_.mChar.mOriginalLayer - 7)
                            {
                                if (!self_.nAttack1Voice)
                                    self_.nAttack1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nAttack1", typeof(AudioClip));
                                if (self_.nAttack1Voice)
                                    self_.audio.PlayOneShot(self_.nAttack1Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                else
                                    Debug.LogError("Cannot find  nAttack1 voice");
                            }
                        return Yield(4, new WaitForSeconds(0.2f));
                    case 4:
                        if (self_.mChar.actionState != "attack")
                            return false;
                        self_.mChar.moveSpeed = 0f;
                        // Starts from a fixed layer mask and subtracts the bit of the cat's own
                        // layer, so the search below leaves out that layer.
                        layerMask = 130816 - (1 << self_.gameObject.layer);
                        targets = null;
                        // Base damage is half of atk, truncated. For example, atk 75 gives 37, and
                        // with weapon w_cat59 that becomes floor(0.75 × 37) = 27.
                        damage = (int) (0.5f * self_.mChar.atk);
                        hitPoint = new Vector3();
                        // Only the owning client searches for and damages targets. Other clients
                        // only step through the timing and effects, and they learn of hits through
                        // the ActionEvent broadcasts below.
                        if (self_.mChar.isMine)
                        {
                            // The search origin sits one rangeMod behind the cat, and every size
                            // is scaled by rangeMod. With rangeMod 1.2 the origin is 1.2 units
                            // back and the sizes are 1.2, 1.2, 3.6 and 2.4.
                            targets = Damage.FindRecTarget(self_.transform_0.position - self_.mChar.rangeMod * self_.transform_0.forward, self_.transform_0.forward, 1f * self_.mChar.rangeMod, 1f * self_.mChar.rangeMod, 3f * self_.mChar.rangeMod, 2f * self_.mChar.rangeMod, layerMask);
                            if (self_.mChar.weapon == "w_cat59")
                                damage = Mathf.FloorToInt(0.75f * (damage));
                            // Read once per swing. A value of 0 turns off the hidden blade branch
                            // for every target in this swing.
                            hiddenBladeDamage = self_.getHiddenBladeDmg();
                            targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                target = (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(targetEnumerator.Current, typeof(GameObject));
                                // Targets without a CharacterControl get neither kind of hit.
                                targetControl = (CharacterControl) target.GetComponent(typeof(CharacterControl));
                                UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                if (targetControl)
                                {
                                    // A hidden blade needs a non-structure target, nonzero bonus
                                    // damage, a Type outside the listed ones, and cat and target
                                    // rotations within 45 degrees of each other, or 75 with
                                    // HiddenFocus. At 60 degrees a cat without HiddenFocus falls
                                    // through to the normal hit, while a HiddenFocus cat lands the
                                    // hidden blade.
                                    if (targetControl.Race != eRace.Structure && hiddenBladeDamage != 0 && targetControl.Type != "Buiten1" && targetControl.Type != "Buiten2" && targetControl.Type != "Buiten3" && targetControl.Type != "Buiten4" && targetControl.Type != "ManaVortex")
                                        if (!(Quaternion.Angle(self_.transform_0.rotation, target.transform.rotation) >= 45 + (!self_.mChar.hasSkill(SkillID.HiddenFocus) ? 0 : 30)))
                                        {
                                            // Damage here is the reduced base plus the full bonus.
                                            // When hit returns 0 the loop moves on, so a failed
                                            // hidden blade never falls back to a normal hit on
                                            // that target.
                                            if (self_.mChar.hit(SkillID.HiddenBlade, target, damage + hiddenBladeDamage, 1, 0, 0.5f * self_.transform_0.forward) == 0)
                                            {
                                                continue;
                                            }
                                            // Effect point: the target's bounds center after
                                            // Math.vFlat, offset upward by the cat's height plus
                                            // one.
                                            hitPoint = Math.vFlat(target.collider.bounds.center) + new Vector3(0f, self_.transform.position.y + 1f, 0f);
                                            UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                            // The effect plays locally first, and the same call is
                                            // then sent as an action event only while the Photon
                                            // client is initialized, so offline play still shows
                                            // it.
                                            self_.RPC_hiddenBlade_hit(hitPoint, self_.transform_0.forward, 0);
                                            if (PhotonClient.IsInitialized())
                                                self_.ActionEvent("RPC_hiddenBlade_hit", hitPoint, self_.transform_0.forward, 0);
                                            self_.mChar.sp += 1;
                                            // The HiddenBlade message only appears when this cat
                                            // is the local player's object.
                                            if (self_.gameObject == Game.mPlayer)
                                                ((Component) Camera.main).SendMessage("newGameMessage", "HiddenBlade!");
                                            self_.OpenWound(target);
                                            UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                            continue;
                                        }
                                    // The normal hit passes damage through getCritPlus. On success
                                    // it plays the hit effect, starts onNormalAttackHit as a
                                    // separate coroutine and calls OpenWound on the target.
                                    if (self_.mChar.hit(SkillID.NormalAttack, target, self_.getCritPlus(damage), 1, 0, 0.5f * self_.transform_0.forward) != 0)
                                    {
                                        hitPoint = Math.vFlat(target.collider.bounds.center) + new Vector3(0f, self_.transform.position.y + 1f, 0f);
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                        self_.RPC_nAttack_hit(hitPoint, self_.transform_0.forward, 0);
                                        if (PhotonClient.IsInitialized())
                                            self_.ActionEvent("RPC_nAttack_hit", hitPoint, self_.transform_0.forward, 0);
                                        self_.StartCoroutine_Auto(self_.onNormalAttackHit(target));
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                        // A normal hit adds 1 sp, or 2 with w_cat59. A hidden
                                        // blade hit above adds 1.
                                        self_.mChar.sp += 1;
                                        if (self_.mChar.weapon == "w_cat59")
                                            self_.mChar.sp += 1;
                                        self_.OpenWound(target);
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                    }
                                }
                            }
                        }
                        return Yield(5, new WaitForSeconds(0.2f));
                    case 5:
                        // Returns the cat to standby only if it is still in this attack. If
                        // another command such as nAttack2 has replaced myCommand, that command
                        // keeps the state. actionTime is restamped, and NAttack2 measures its
                        // start delay from actionTime.
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "nAttack1")
                        {
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            // For cats not owned on this client, nPosition, oPosition and
                            // nDirection are set to the current transform so they agree with where
                            // the attack ended.
                            if (!self_.mChar.isMine)
                            {
                                self_.mChar.nPosition = self_.transform_0.position;
                                self_.mChar.oPosition = self_.transform_0.position;
                                self_.mChar.nDirection = self_.transform_0.forward;
                            }
                        }
                        // Moves to state 1, so any further MoveNext call returns false.
                        YieldDefault(1);
                        return false;
                    default:
                        // First call: claims the action, stamps the actionTime that NAttack2
                        // measures from, snaps the cat to mPos, faces it along the flattened tDir
                        // and starts it moving forward at speed 3.
                        self_.mChar.actionState = "attack";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "nAttack1";
                        self_.mChar.addTimeOut("nAttack", 1.5f);
                        self_.transform_0.position = mPos;
                        self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
                        self_.PlayAnimation("nAttack1", 0f);
                        self_.animation.wrapMode = WrapMode.Once;
                        self_.mChar.vMovement = self_.transform_0.forward;
                        self_.mChar.moveSpeed = 3f;
                        return Yield(2, new WaitForSeconds(0.1f));
                }
            }
        }
    }

    /// <summary>
    /// Generator for the second attack. Unlike NAttack1 it carries no start position, so the cat
    /// attacks from wherever it stands.
    /// </summary>
    [Serializable]
    internal sealed class NAttack2Coroutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 direction;
        internal Cat owner;

        public NAttack2Coroutine(Vector3 tDir, Cat self_)
        {
            direction = tDir;
            owner = self_;
        }

        /// <summary>
        /// As with NAttack1, each enumeration gets fresh state.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new NAttack2Enumerator(direction, owner);
        }

        [Serializable]
        internal sealed class NAttack2Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal int damage;
            internal Vector3 hitPoint;
            internal int hiddenBladeDamage;
            internal GameObject target;
            internal CharacterControl targetControl;
            internal System.Collections.IEnumerator targetEnumerator;
            internal Vector3 direction;
            internal Cat owner;

            public NAttack2Enumerator(Vector3 tDir, Cat self_)
            {
                direction = tDir;
                owner = self_;
            }

            /// <summary>
            /// States run in this order: default waits until 0.6 seconds after actionTime; 2 plays
            /// the animation and turns the cat; 3 lunges at speed 7 for 0.3 seconds with dust and
            /// sound; 4 resolves hits; 5 returns to standby after a further 0.2 seconds.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (owner.mChar.actionState != "attack")
                            return false;
                        owner.PlayAnimation("nAttack2", 0.1f);
                        owner.animation.wrapMode = WrapMode.Once;
                        owner.mChar.moveSpeed = 0f;
                        owner.mChar.addTimeOut("nAttack", 1.5f);
                        // A zero direction keeps the current facing and vMovement. Any other
                        // direction turns the cat toward its flattened form and points movement
                        // that way.
                        if (direction != Vector3.zero)
                        {
                            owner.transform_0.LookAt(owner.transform_0.position + Math.vFlat(direction));
                            owner.mChar.vMovement = owner.transform_0.forward;
                        }
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            if (owner.mChar.isMine || Game.mGameType > EnumPVP.eDuel && Game.mTeam == owner.mChar.mOriginalLayer - 7)
                            {
                                if (!owner.nAttack2Voice)
                                    owner.nAttack2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nAttack2", typeof(AudioClip));
                                if (owner.nAttack2Voice)
                                    owner.audio.PlayOneShot(owner.nAttack2Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                else
                                    Debug.LogError("Cannot find nAttack2 voice");
                            }
                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        if (owner.mChar.actionState != "attack")
                            return false;
                        owner.mChar.moveSpeed = 7f;
                        if (!owner.nAttackDustEffect)
                            owner.nAttackDustEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/nAttack_dust", typeof(GameObject));
                        if (owner.nAttackDustEffect)
                            Object.Instantiate(owner.nAttackDustEffect, owner.transform_0.position + owner.transform_0.TransformDirection(-0.4f, 0f, 0f), owner.transform_0.rotation);
                        else
                            Debug.LogError("Cannot find nAttack_dust Effect");
                        if (owner.mChar.isMine || Game.mGameType > EnumPVP.eDuel)
                        {
                            if (!owner.nAttack2Sound)
                                owner.nAttack2Sound = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Sounds/nAttack2", typeof(AudioClip));
                            if (owner.nAttack2Sound)
                                owner.audio.PlayOneShot(owner.nAttack2Sound);
                            else
                                Debug.LogError("Cannot find nAttack2_fx sound");
                        }
                        return Yield(4, new WaitForSeconds(0.3f));
                    case 4:
                        if (owner.mChar.actionState != "attack")
                            return false;
                        owner.mChar.moveSpeed = 0f;
                        // Same hit setup as NAttack1 state 4: the mask without the cat's own
                        // layer, half of atk, the w_cat59 cut, and a search area scaled by
                        // rangeMod.
                        layerMask = 130816 - (1 << owner.gameObject.layer);
                        targets = null;
                        damage = (int) (0.5f * owner.mChar.atk);
                        hitPoint = new Vector3();
                        if (owner.mChar.isMine)
                        {
                            targets = Damage.FindRecTarget(owner.transform_0.position - owner.mChar.rangeMod * owner.transform_0.forward, owner.transform_0.forward, 1f * owner.mChar.rangeMod, 1f * owner.mChar.rangeMod, 3f * owner.mChar.rangeMod, 2f * owner.mChar.rangeMod, layerMask);
                            if (owner.mChar.weapon == "w_cat59")
                                damage = Mathf.FloorToInt(0.75f * (damage));
                            hiddenBladeDamage = owner.getHiddenBladeDmg();
                            targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                target = (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(targetEnumerator.Current, typeof(GameObject));
                                targetControl = (CharacterControl) target.GetComponent(typeof(CharacterControl));
                                UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                if (targetControl)
                                {
                                    // Only structures are excluded here, with no Type checks. The
                                    // angle rule is the same 45 or 75 degrees.
                                    if (targetControl.Race != eRace.Structure && hiddenBladeDamage != 0)
                                        if (!(Quaternion.Angle(owner.transform_0.rotation, target.transform.rotation) >= 45 + (!owner.mChar.hasSkill(SkillID.HiddenFocus) ? 0 : 30)))
                                        {
                                            // Uses HiddenBlade2. On success it shows the effect,
                                            // adds 1 sp and the message, and goes to the next
                                            // target without onNormalAttackHit or OpenWound.
                                            if (owner.mChar.hit(SkillID.HiddenBlade2, target, damage + hiddenBladeDamage, 1, 0, 0.5f * owner.transform_0.forward) == 0)
                                            {
                                                continue;
                                            }
                                            hitPoint = Math.vFlat(target.collider.bounds.center) + new Vector3(0f, owner.transform.position.y + 1f, 0f);
                                            UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                            owner.RPC_hiddenBlade_hit(hitPoint, owner.transform_0.forward, 0);
                                            if (PhotonClient.IsInitialized())
                                                owner.ActionEvent("RPC_hiddenBlade_hit", hitPoint, owner.transform_0.forward, 0);
                                            owner.mChar.sp += 1;
                                            if (owner.gameObject == Game.mPlayer)
                                                ((Component) Camera.main).SendMessage("newGameMessage", "HiddenBlade!");
                                            continue;
                                        }
                                    // Normal hit path as in NAttack1, using NormalAttack2 as the
                                    // skill.
                                    if (owner.mChar.hit(SkillID.NormalAttack2, target, owner.getCritPlus(damage), 1, 0, 0.5f * owner.transform_0.forward) != 0)
                                    {
                                        hitPoint = Math.vFlat(target.collider.bounds.center) + new Vector3(0f, owner.transform.position.y + 1f, 0f);
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                        owner.RPC_nAttack_hit(hitPoint, owner.transform_0.forward, 0);
                                        if (PhotonClient.IsInitialized())
                                            owner.ActionEvent("RPC_nAttack_hit", hitPoint, owner.transform_0.forward, 0);
                                        owner.StartCoroutine_Auto(owner.onNormalAttackHit(target));
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                        owner.mChar.sp += 1;
                                        if (owner.mChar.weapon == "w_cat59")
                                            owner.mChar.sp += 1;
                                        owner.OpenWound(target);
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                    }
                                }
                            }
                        }
                        return Yield(5, new WaitForSeconds(0.2f));
                    case 5:
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack2")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform_0.position;
                                owner.mChar.oPosition = owner.transform_0.position;
                                owner.mChar.nDirection = owner.transform_0.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        // Takes over actionState and myCommand at once, so when NAttack1's state 5
                        // runs it sees myCommand "nAttack2" and leaves the cat in the attack.
                        owner.mChar.actionState = "attack";
                        owner.mChar.myCommand = "nAttack2";
                        // actionTime is not restamped, so the wait counts from the previous stamp.
                        // If NAttack1 started 0.2 seconds ago, actionTime - Time.time + 0.6 gives
                        // 0.4, which lines this attack up with the point where NAttack1's final
                        // state runs.
                        return Yield(2, new WaitForSeconds(owner.mChar.actionTime - Time.time + 0.6f));
                }
            }
        }
    }

    [Serializable]
    internal sealed partial class NAttack3Coroutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Direction and cat for the third attack, copied into each enumerator by GetEnumerator.
        /// </summary>
        internal Vector3 tDir;
        internal Cat self_;

        public NAttack3Coroutine(Vector3 tDir, Cat self_)
        {
            this.tDir = tDir;
            this.self_ = self_;
        }

        /// <summary>
        /// Returns a new enumerator on each call, so separate runs keep separate state.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new NAttack3Enumerator(tDir, self_);
        }

        [Serializable]
        internal sealed partial class NAttack3Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Per-run fields kept on the enumerator so their values survive between MoveNext
            /// calls.
            /// </summary>
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal CharacterControl targetControl;
            internal int damage;
            internal Vector3 hitPoint;
            internal int hiddenBladeDamage;
            internal GameObject firstTarget;
            internal System.Collections.IEnumerator firstEnumerator;
            internal GameObject secondTarget;
            internal System.Collections.IEnumerator secondEnumerator;
            internal Vector3 tDir;
            internal Cat self_;

            /// <summary>
            /// Only captures the arguments; every other field starts at its default value.
            /// </summary>
            public NAttack3Enumerator(Vector3 tDir, Cat self_)
            {
                this.tDir = tDir;
                this.self_ = self_;
            }
        }
    }
}

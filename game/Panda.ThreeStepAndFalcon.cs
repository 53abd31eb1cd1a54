/*
 * Runs two timed Panda melee skills as generator coroutines that yield WaitForSeconds, plus a
 * wrapper that steps through qiStrike1. Each generator stores the caller's position, direction,
 * level and Panda, and each GetEnumerator call builds a fresh enumerator from them. MoveNext
 * switches on _state. The default branch starts the action: it sets the character's attack state
 * and command, places and turns the Panda, and plays animation, voice and effect. Later states
 * change move speed and, on the owning client only, find targets and hit them. Every timed state
 * first checks that the matching attack command is still current and stops if it is not; the last
 * state returns the character to standby.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using System.Collections;
using System.Collections.Generic;

public partial class Panda : MonoBehaviour {
    internal sealed partial class RPC_threeStepIterator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        /// <summary>
        /// The four fields copy the constructor arguments unchanged, so each GetEnumerator call can
        /// pass them to a new ThreeStepEnumerator; the same generator can be enumerated again and
        /// each run starts from the default state.
        /// </summary>
        internal Vector3 xql;
        internal Vector3 xqm;
        internal int xqn;
        internal Panda xqk;
        public RPC_threeStepIterator(Vector3 mPos, Vector3 tDir, int sLv, Panda self_) {
            xql = mPos;
            xqm = tDir;
            xqn = sLv;
            xqk = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator() {
            return new ThreeStepEnumerator(xql, xqm, xqn, xqk);
        }
        internal sealed partial class ThreeStepEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator {
            /// <summary>
            /// xqo is the spawned effect object; xqp, xqq and xqr are the TrailRenderers on its
            /// child nodes fxNode1 to fxNode3, switched on and off by the timed states.
            /// </summary>
            internal GameObject xqo;
            internal TrailRenderer xqp;
            internal TrailRenderer xqq;
            internal TrailRenderer xqr;
            /// <summary>
            /// Hit bookkeeping shared by the three HitTargets calls: xqs is the last hit position,
            /// xqt counts calls that found at least one target, and xqu is the current damage. All
            /// three are reset in state 3 before the first hit.
            /// </summary>
            internal Vector3 xqs;
            internal int xqt;
            internal int xqu;
            internal CameraEffect xqv;
            /// <summary>
            /// xqw and xqx hold the mask and target list of the latest HitTargets call; xqy/xqz,
            /// xra/xrb and xrc/xrd are the loop variable and enumerator of the first, second and
            /// third hit.
            /// </summary>
            internal int xqw;
            internal UnityScript.Lang.Array xqx;
            internal GameObject xqy;
            internal IEnumerator xqz;
            internal GameObject xra;
            internal IEnumerator xrb;
            internal GameObject xrc;
            internal IEnumerator xrd;
            internal Vector3 xre;
            internal Vector3 xrf;
            internal int xrg;
            internal Panda xrh;
            /// <summary>
            /// xre to xrh hold the same arguments as the generator's fields; the run works only on
            /// this enumerator's own copies.
            /// </summary>
            public ThreeStepEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Panda self_) {
                xre = mPos;
                xrf = tDir;
                xrg = sLv;
                xrh = self_;
            }
            /// <summary>
            /// With every guard passing, the waits are 0.1, 0.3, 0.1, 0.2, 0.1, 0.4, 0.1 and 0.1 s.
            /// The skill therefore ends in standby 1.4 s after it starts, with hits at 0.4 s, 0.7 s
            /// and 1.3 s.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                    // YieldDefault(1) sets state 1 after the last step, so any further MoveNext
                    // reports the run as finished.
                    case 1:
                        return false;
                    case 2:
                        // If another action or command replaced the skill during the wait, the
                        // coroutine ends here without touching speed, trails or the standby reset.
                        if (!IsStepping()) return false;
                        // Forward motion starts here at speed 4; from now until the end, moveSpeed
                        // alternates between moving and 0 for each strike.
                        xrh.mChar.moveSpeed = 4.0F;
                        xqp.enabled = true;
                        return Yield(3, new WaitForSeconds(0.3F));
                    case 3:
                        if (!IsStepping()) return false;
                        xqq.enabled = true;
                        // Reset before the first hit, so the stacking multiplier in HitTargets
                        // starts at 1 on every run.
                        xqs = default(Vector3);
                        xqt = 0;
                        xqu = 0;
                        xqv = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                        // Only the owning client searches for targets and deals damage; other
                        // clients replay only the motion and trails. The first hit is not stacked,
                        // and its mask is the constant minus the bit of the Panda's own layer.
                        if (xrh.mChar.isMine) HitTargets(130816 - (1 << xrh.gameObject.layer), false, ref xqy, ref xqz);
                        return Yield(4, new WaitForSeconds(0.1F));
                    case 4:
                        if (!IsStepping()) return false;
                        xqp.enabled = false;
                        return Yield(5, new WaitForSeconds(0.2F));
                    case 5:
                        if (!IsStepping()) return false;
                        xrh.mChar.moveSpeed = 0.0F;
                        // The second and third hits add layer bits 1 and 2 (values 2 and 4) to the
                        // first hit's mask and are stacked, so with getNineStepsLv above 0 their
                        // damage grows with each earlier call that found targets.
                        if (xrh.mChar.isMine) HitTargets(130816 - (1 << xrh.gameObject.layer) + 2 + 4, true, ref xra, ref xrb);
                        return Yield(6, new WaitForSeconds(0.1F));
                    case 6:
                        if (!IsStepping()) return false;
                        // The Panda moves on at speed 5 between the second and third strikes, then
                        // halts again in state 8.
                        xrh.mChar.moveSpeed = 5.0F;
                        xqq.enabled = false;
                        return Yield(7, new WaitForSeconds(0.4F));
                    case 7:
                        if (!IsStepping()) return false;
                        xqr.enabled = true;
                        return Yield(8, new WaitForSeconds(0.1F));
                    case 8:
                        if (!IsStepping()) return false;
                        xrh.mChar.moveSpeed = 0.0F;
                        if (xrh.mChar.isMine) HitTargets(130816 - (1 << xrh.gameObject.layer) + 2 + 4, true, ref xrc, ref xrd);
                        return Yield(9, new WaitForSeconds(0.1F));
                    case 9:
                        // Standby is restored only while the skill is still current; if something
                        // else took over, its state is left alone, but the coroutine still
                        // finishes.
                        if (IsStepping()) {
                            xrh.mChar.moveSpeed = 0.0F;
                            xrh.mChar.actionState = "standby";
                            xrh.mChar.actionTime = Time.time;
                            xrh.mChar.myCommand = "none";
                            // For copies not owned here, the stored network position, previous
                            // position and direction are set to the transform where the motion
                            // ended.
                            if (!xrh.mChar.isMine) {
                                xrh.mChar.nPosition = xrh.transform.position;
                                xrh.mChar.oPosition = xrh.transform.position;
                                xrh.mChar.nDirection = xrh.transform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        // IsStepping checks the action state and command set here in every later
                        // state; the timeout is registered under the same name with agiAdjust(30).
                        xrh.mChar.actionState = "attack";
                        xrh.mChar.actionTime = Time.time;
                        xrh.mChar.myCommand = "threeSteps";
                        xrh.mChar.addTimeOut("threeSteps", xrh.mChar.agiAdjust(30.0F));
                        // The Panda is moved to the given position and faces along the flattened
                        // direction, so the motion starts from the caller's pose, not from the
                        // local one.
                        xrh.transform.position = xre;
                        xrh.transform.LookAt(xre + Math.vFlat(xrf));
                        xrh.PlayAnimation("threeSteps", 0.2F);
                        xrh.animation.wrapMode = WrapMode.Once;
                        // vMovement takes the new facing while moveSpeed stays 0 until state 2
                        // starts moving.
                        xrh.mChar.vMovement = xrh.transform.forward;
                        xrh.mChar.moveSpeed = 0;
                        // A voice plays only if the pvoice preference (default 1) is non-zero and
                        // either this client owns the Panda or the game type is above 4 and
                        // Game.mTeam equals the original layer minus 7. Voices of Panda copies
                        // owned elsewhere play at 0.75 volume.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (xrh.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == xrh.mChar.mOriginalLayer - 7))) {
                            // A non-zero getNineStepsLv picks one of the two nineStep clips,
                            // otherwise one of the two threeStep clips. Random.Range(0, 2) with
                            // int bounds returns 0 or 1, so each clip has even odds; each clip is
                            // loaded from Resources once and cached on the Panda.
                            if (xrh.getNineStepsLv() != 0) {
                                if (Random.Range(0, 2) == 0) {
                                    if (!xrh.nineStep1Voice) xrh.nineStep1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nineStep1", typeof(AudioClip));
                                    if (xrh.nineStep1Voice) xrh.audio.PlayOneShot(xrh.nineStep1Voice, !xrh.mChar.isMine ? 0.75F : 1F); else Debug.LogError("Cannot find nineStep1 voice");
                                } else {
                                    if (!xrh.nineStep2Voice) xrh.nineStep2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nineStep2", typeof(AudioClip));
                                    if (xrh.nineStep2Voice) xrh.audio.PlayOneShot(xrh.nineStep2Voice, !xrh.mChar.isMine ? 0.75F : 1F); else Debug.LogError("Cannot find nineStep2 voice");
                                }
                            } else if (Random.Range(0, 2) == 0) {
                                if (!xrh.threeStep1Voice) xrh.threeStep1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/threeStep1", typeof(AudioClip));
                                if (xrh.threeStep1Voice) xrh.audio.PlayOneShot(xrh.threeStep1Voice, !xrh.mChar.isMine ? 0.75F : 1F); else Debug.LogError("Cannot find threeStep1 voice");
                            } else {
                                if (!xrh.threeStep2Voice) xrh.threeStep2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/threeStep2", typeof(AudioClip));
                                if (xrh.threeStep2Voice) xrh.audio.PlayOneShot(xrh.threeStep2Voice, !xrh.mChar.isMine ? 0.75F : 1F); else Debug.LogError("Cannot find threeStep2 voice");
                            }
                        }
                        // The prefab is loaded once and cached, spawned rotated by Euler(270, 90,
                        // 0) relative to the Panda, and its three child trails are fetched for the
                        // later states.
                        if (!xrh.threeStepPrefab) xrh.threeStepPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/threeStep");
                        if (xrh.threeStepPrefab) xqo = xrh.mChar.createEffect(xrh.threeStepPrefab, xrh.transform.position, xrh.transform.rotation * Quaternion.Euler(270, 90, 0)); else Debug.LogError("Cannot find threeStep Effect");
                        xqp = (TrailRenderer)xqo.transform.Find("fxNode1").GetComponent(typeof(TrailRenderer));
                        xqq = (TrailRenderer)xqo.transform.Find("fxNode2").GetComponent(typeof(TrailRenderer));
                        xqr = (TrailRenderer)xqo.transform.Find("fxNode3").GetComponent(typeof(TrailRenderer));
                        return Yield(2, new WaitForSeconds(0.1F));
                }
            }

            /// <summary>
            /// Guard for each timed state: true only while the action is attack and the command is
            /// still threeSteps.
            /// </summary>
            private bool IsStepping() {
                return xrh.mChar.actionState == "attack" && xrh.mChar.myCommand == "threeSteps";
            }

            /// <summary>
            /// Finds targets in a rectangle ahead of the Panda sized by rangeMod and hits each one.
            /// Damage is (int)(0.4 × (atk + getFocusedArtDmg()) + talAdjust(3 × level)); for
            /// example atk 100 and focused damage 50 give 60 before the talent term. If stacked and
            /// getNineStepsLv is above 0, damage is multiplied by 1 + xqt, so when both earlier
            /// calls found targets the third hit deals triple.
            /// </summary>
            private void HitTargets(int layers, bool stacked, ref GameObject each, ref IEnumerator enumerator) {
                xqw = layers;
                xqx = Damage.FindRecTarget(xrh.transform.position, xrh.transform.forward, 1.0F * xrh.mChar.rangeMod, 1.0F * xrh.mChar.rangeMod, 1.0F * xrh.mChar.rangeMod, 2.0F * xrh.mChar.rangeMod, xqw);
                xqu = (int)(0.4F * (xrh.mChar.atk + xrh.getFocusedArtDmg()) + xrh.mChar.talAdjust(3 * xrg));
                if (stacked && xrh.getNineStepsLv() > 0) xqu *= 1 + xqt;
                enumerator = UnityRuntimeServices.GetEnumerator(xqx);
                while (enumerator.MoveNext()) {
                    object current = enumerator.Current;
                    if (!(current is GameObject)) current = RuntimeServices.Coerce(current, typeof(GameObject));
                    each = (GameObject)current;
                    // hit receives 200 plus the skill level as its first argument and 0.5 ×
                    // forward as its last; any non-zero result counts as a landed hit.
                    if (xrh.mChar.hit(200 + xrg, each, xqu, 1, 0, 0.5F * xrh.transform.forward) != 0) {
                        // The hit point is the point on the target's collider bounds closest to
                        // one unit above the Panda. It is played locally and, when Photon is
                        // initialized, sent with the same arguments; sp rises by 1 for each landed
                        // hit.
                        xqs = each.collider.ClosestPointOnBounds(xrh.transform.position + Vector3.up);
                        UnityRuntimeServices.Update(enumerator, each);
                        xrh.RPC_threeStep_hit(xqs, xrh.transform.forward, 0);
                        if (PhotonClient.IsInitialized()) xrh.ActionEvent("RPC_threeStep_hit", xqs, xrh.transform.forward, 0);
                        xrh.mChar.sp = xrh.mChar.sp + 1;
                    }
                }
                // Counted when any target was found, even if hit returned 0 for all of them, so
                // combo, xqt and the camera ramp advance at most once per call.
                if (xqx.length > 0) {
                    xrh.ComboPlus();		// Count the number of combo hits.
                    xqt++;
                    if (xrh.getNineStepsLv() > 0)
                        xqv.AddColorRamp("whiteRamp", "lineMask", 1.0f, new Vector4(0.0f, 0.0f, 0.1f, 0.0f));
                }
            }
        }
    }

    /// <summary>
    /// Same structure as the three-step iterator, but its three hits land at 0.3, 0.5 and 0.7 s
    /// while the Panda moves forward at alternating speeds of 8 and 6, and the skill ends after 1.0
    /// s.
    /// </summary>
    [System.Serializable]
    internal sealed class RPC_rushingFalconIterator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int sLv;
        internal Panda self_;
        public RPC_rushingFalconIterator(Vector3 mPos, Vector3 tDir, int sLv, Panda self_) {
            this.mPos = mPos;
            this.tDir = tDir;
            this.sLv = sLv;
            this.self_ = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator() {
            return new RushingFalconEnumerator(mPos, tDir, sLv, self_);
        }
        [System.Serializable]
        internal sealed class RushingFalconEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator {
            /// <summary>
            /// layers is set once in state 3 and reused by all three searches. targets is replaced
            /// before each HitTargets call and stays null on clients that do not own the Panda,
            /// which never call HitTargets.
            /// </summary>
            internal int layers;
            internal Array targets;
            internal Vector3 hitPos;
            internal int damage;
            internal int hitAmount;
            internal CameraEffect cameraEffect;
            /// <summary>
            /// The loop variable and enumerator for each of the three hit stages.
            /// </summary>
            internal GameObject firstEach;
            internal IEnumerator firstEnumerator;
            internal GameObject secondEach;
            internal IEnumerator secondEnumerator;
            internal GameObject thirdEach;
            internal IEnumerator thirdEnumerator;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int sLv;
            internal Panda self_;
            public RushingFalconEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Panda self_) {
                this.mPos = mPos;
                this.tDir = tDir;
                this.sLv = sLv;
                this.self_ = self_;
            }
            public override bool MoveNext() {
                switch (_state) {
                    case 1:
                        return false;
                    case 2:
                        if (!IsRushing()) return false;
                        self_.mChar.moveSpeed = 8.0F;
                        return Yield(3, new WaitForSeconds(0.2F));
                    case 3:
                        if (!IsRushing()) return false;
                        self_.mChar.moveSpeed = 6.0F;
                        // The mask is the constant minus the bit of the Panda's own layer; unlike
                        // the three-step skill, the later hits reuse this same mask.
                        layers = 130816 - (1 << self_.gameObject.layer);
                        targets = null;
                        hitPos = default(Vector3);
                        damage = 0;
                        hitAmount = 0;
                        // hitAmount is reset here before the first hit, so stacking starts at ×1
                        // on each run.
                        cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                        if (self_.mChar.isMine) {
                            // The first search starts half a unit behind the Panda and uses 1.6
                            // and 2.0 for its first and third size arguments, larger than the 1.0
                            // used by the two later searches.
                            targets = Damage.FindRecTarget(self_.transform.position - 0.5F * self_.transform.forward, self_.transform.forward, 1.6F * self_.mChar.rangeMod, 1.0F * self_.mChar.rangeMod, 2.0F * self_.mChar.rangeMod, 2.0F * self_.mChar.rangeMod, layers);
                            HitTargets(false, ref firstEach, ref firstEnumerator);
                        }
                        return Yield(4, new WaitForSeconds(0.2F));
                    case 4:
                        if (!IsRushing()) return false;
                        self_.mChar.moveSpeed = 8.0F;
                        if (self_.mChar.isMine) {
                            targets = Damage.FindRecTarget(self_.transform.position, self_.transform.forward, 1.0F * self_.mChar.rangeMod, 1.0F * self_.mChar.rangeMod, 1.0F * self_.mChar.rangeMod, 2.0F * self_.mChar.rangeMod, layers);
                            HitTargets(true, ref secondEach, ref secondEnumerator);
                        }
                        return Yield(5, new WaitForSeconds(0.2F));
                    case 5:
                        if (!IsRushing()) return false;
                        self_.mChar.moveSpeed = 6.0F;
                        if (self_.mChar.isMine) {
                            targets = Damage.FindRecTarget(self_.transform.position, self_.transform.forward, 1.0F * self_.mChar.rangeMod, 1.0F * self_.mChar.rangeMod, 1.0F * self_.mChar.rangeMod, 2.0F * self_.mChar.rangeMod, layers);
                            HitTargets(true, ref thirdEach, ref thirdEnumerator);
                        }
                        return Yield(6, new WaitForSeconds(0.3F));
                    case 6:
                        if (IsRushing()) {
                            self_.mChar.moveSpeed = 0.0F;
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            if (!self_.mChar.isMine) {
                                self_.mChar.nPosition = self_.transform.position;
                                self_.mChar.oPosition = self_.transform.position;
                                self_.mChar.nDirection = self_.transform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        self_.mChar.actionState = "attack";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "rushingFalcon";
                        self_.mChar.addTimeOut("rushingFalcon", self_.mChar.agiAdjust(30.0F));
                        self_.transform.position = mPos;
                        self_.transform.LookAt(mPos + Math.vFlat(tDir));
                        self_.PlayAnimation("rushingFalcon", 0.2F);
                        self_.animation.wrapMode = WrapMode.Once;
                        self_.mChar.vMovement = self_.transform.forward;
                        self_.mChar.moveSpeed = 0;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))) {
                            if (Random.Range(0, 2) == 0) {
                                if (!self_.rushingFalcon1Voice) self_.rushingFalcon1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/rushingFalcon1", typeof(AudioClip));
                                if (self_.rushingFalcon1Voice) self_.audio.PlayOneShot(self_.rushingFalcon1Voice, !self_.mChar.isMine ? 0.75F : 1F); else Debug.LogError("Cannot find rushingFalcon1 voice");
                            } else {
                                if (!self_.rushingFalcon2Voice) self_.rushingFalcon2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/rushingFalcon2", typeof(AudioClip));
                                if (self_.rushingFalcon2Voice) self_.audio.PlayOneShot(self_.rushingFalcon2Voice, !self_.mChar.isMine ? 0.75F : 1F); else Debug.LogError("Cannot find rushingFalcon2 voice");
                            }
                        }
                        if (!self_.rushingFalconPrefab) self_.rushingFalconPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/rushingFalcon");
                        // Unlike the three-step effect, the spawned object is not kept and uses
                        // the Panda's rotation unchanged.
                        if (self_.rushingFalconPrefab) self_.mChar.createEffect(self_.rushingFalconPrefab, self_.transform.position, self_.transform.rotation); else Debug.LogError("Cannot find rushingFalcon Effect");
                        return Yield(2, new WaitForSeconds(0.1F));
                }
            }

            private bool IsRushing() {
                return self_.mChar.actionState == "attack" && self_.mChar.myCommand == "rushingFalcon";
            }

            /// <summary>
            /// Same hit loop as the three-step version, with damage (int)(0.5 × (atk +
            /// getFocusedArtDmg()) + talAdjust(5 × level)). For example atk 100 and focused damage
            /// 50 give 75 before the talent term. Stacked hits with getNineStepsLv above 0 multiply
            /// by 1 + hitAmount.
            /// </summary>
            private void HitTargets(bool stacked, ref GameObject each, ref IEnumerator enumerator) {
                damage = (int)(0.5F * (self_.mChar.atk + self_.getFocusedArtDmg()) + self_.mChar.talAdjust(sLv * 5));
                if (stacked && self_.getNineStepsLv() > 0) damage *= 1 + hitAmount;
                enumerator = UnityRuntimeServices.GetEnumerator(targets);
                while (enumerator.MoveNext()) {
                    object current = enumerator.Current;
                    if (!(current is GameObject)) current = RuntimeServices.Coerce(current, typeof(GameObject));
                    each = (GameObject)current;
                    // hit receives 202 plus the skill level as its first argument. The hit point
                    // is measured from 1.5 units above the Panda instead of one.
                    if (self_.mChar.hit(202 + sLv, each, damage, 1, 0, 0.5F * self_.transform.forward) != 0) {
                        hitPos = each.collider.ClosestPointOnBounds(self_.transform.position + 1.5F * Vector3.up);
                        UnityRuntimeServices.Update(enumerator, each);
                        self_.RPC_rushingFalcon_hit(hitPos, self_.transform.forward, 0);
                        if (PhotonClient.IsInitialized()) self_.ActionEvent("RPC_rushingFalcon_hit", hitPos, self_.transform.forward, 0);
                        self_.mChar.sp = self_.mChar.sp + 1;
                    }
                }
                // Checks the length of the searched list, not landed hits, so ComboPlus, hitAmount
                // and the ramp advance once per stage that found anything.
                if (targets.length > 0) {
                    self_.ComboPlus();		// Count the number of combo hits.
                    hitAmount++;
                    if (self_.getNineStepsLv() > 0)
                        cameraEffect.AddColorRamp("whiteRamp", "lineMask", 1.0f, new Vector4(0.0f, 0.0f, 0.1f, 0.0f));
                }
            }
        }
    }

    [System.Serializable]
    internal sealed partial class blv : Boo.Lang.GenericGenerator<object> {
        /// <summary>
        /// blv stores the five arguments for qiStrike1, including tID, and builds a fresh blw on
        /// each GetEnumerator call.
        /// </summary>
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int tID;
        internal int sLv;
        internal Panda self_;
        public blv(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_) {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }
        public override IEnumerator<object> GetEnumerator() {
            return new blw(mPos, tDir, tID, sLv, self_);
        }
        [System.Serializable]
        internal sealed partial class blw : Boo.Lang.GenericGeneratorEnumerator<object>, IEnumerator {
            internal GameObject xsh;
            internal Vector3 xsi;
            internal Vector3 xsj;
            internal int xsk;
            internal int xsl;
            internal Panda xsm;
            public blw(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_) {
                xsi = mPos;
                xsj = tDir;
                xsk = tID;
                xsl = sLv;
                xsm = self_;
            }
            /// <summary>
            /// Holds the enumerator returned by qiStrike1; it stays null until the first step.
            /// </summary>
            internal IEnumerator xsn;
            // The body of this coroutine is Panda.qiStrike1 (Panda.QiStrike.cs); this runs it step by step.
            public override bool MoveNext() {
                // Creating it on the first MoveNext delays the qiStrike1 call until the coroutine
                // is first stepped. Each later step passes on its Current through Yield(1, …), and
                // the run ends once the inner enumerator is exhausted.
                if (xsn == null) xsn = xsm.qiStrike1(xsi, xsj, xsk, xsl);
                return xsn.MoveNext() && Yield(1, xsn.Current);
            }
        }
    }
}

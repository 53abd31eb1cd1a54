/*
 * Drives a PvpMount's timed melee attacks as generator state machines. Each MoveNext call runs one
 * step and returns a WaitForSeconds giving the delay before the next step. A sequence claims the
 * character by setting actionState to "attack", snaps the mount to a given position and facing,
 * and starts an animation. Later steps play voices and effects loaded lazily into PvpMount fields,
 * damage targets found by Damage queries, and put the character back to "standby". Only the
 * instance whose mChar.isMine is true deals damage, plays hit effects locally and sends them
 * through ActionEvent. Each GetEnumerator call starts a fresh sequence from its first step.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;

public partial class PvpMount : MonoBehaviour
{
    internal sealed partial class dxd : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class dxe : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Runs the bison charge attack in four timed steps: voice at 0.4 s, effect at 0.7 s,
            /// one area hit at 0.9 s, and release at 1.2 s. The owner, position and direction it
            /// reads are set up by the enclosing generator.
            /// </summary>
            public override bool MoveNext()
            {
                // _state chooses the step to run. Yield(n, wait) stores n as the next state and
                // the wait as Current, then returns true; returning false ends the enumeration.
                switch (_state)
                {
                    // The first call lands here. It takes over the character and starts the
                    // charge; the 1.5 s timeout registered below is longer than the 1.2 s the
                    // whole sequence takes.
                    default:
                        {
                            owner.mChar.actionState = "attack";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "rAttack";
                            owner.mChar.addTimeOut("nAttack", 1.5f);
                            // Snaps to the position the attack was issued from before turning, so
                            // every client starts the charge from the same point and facing.
                            owner.transform.position = position;
                            owner.transform.LookAt(position + Math.vFlat(direction));
                            owner.animation.CrossFade("rAttack", 0.2f);
                            owner.animation.wrapMode = WrapMode.Once;
                            // Copies the new facing into vMovement with speed 8, so the bison
                            // keeps moving forward during the attack instead of standing still.
                            owner.mChar.vMovement = owner.transform.forward;
                            owner.mChar.moveSpeed = 8;
                            return Yield(2, new WaitForSeconds(0.4f));
                        }
                    // State 1 is the finished state set by YieldDefault(1) in the last step. Any
                    // further MoveNext call returns false at once.
                    case 1:
                        return false;
                    case 2:
                        {
                            // Every later step starts with this check. If something else changed
                            // actionState during the wait, the rest of the attack is dropped with
                            // no sound, effect, damage or reset.
                            if (owner.mChar.actionState != "attack")
                                return false;

                            // Voices can be turned off with the "pvoice" preference, which counts
                            // as on when unset. When on, they play for the owner at full volume,
                            // or at 0.75 volume for another character that passes the mGameType
                            // and team test.
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                                if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                                {
                                    // Loads the clip only the first time and caches it on the
                                    // mount. Later attacks reuse the field. If loading fails, the
                                    // error is logged and the attack carries on without sound.
                                    if (!owner.audioClip_4) owner.audioClip_4 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/nAttack1", typeof(AudioClip));
                                    if (owner.audioClip_4) owner.audio.PlayOneShot(owner.audioClip_4, owner.mChar.isMine ? 1 : 0.75f);
                                    else Debug.LogError("Cannot find bison_rAttack voice");
                                }

                            return Yield(3, new WaitForSeconds(0.3f));
                        }
                    case 3:
                        {
                            if (owner.mChar.actionState != "attack")
                                return false;

                            // The effect prefab is cached the same way as the voice clip.
                            // createEffect places the effect at the mount's current position and
                            // rotation, which the forward movement has already carried away from
                            // the start point.
                            if (!owner.bisonRAttackPrefab) owner.bisonRAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bison_rAttack", typeof(GameObject));
                            if (owner.bisonRAttackPrefab) owner.mChar.createEffect(owner.bisonRAttackPrefab, owner.transform.position, owner.transform.rotation);
                            else Debug.LogError("Cannot find rAttack_bison effect");
                            return Yield(4, new WaitForSeconds(0.2f));
                        }
                    case 4:
                        {
                            if (owner.mChar.actionState != "attack")
                                return false;

                            // Only the owning instance finds targets and deals damage. Other
                            // copies get the visible hit effect through the ActionEvent call
                            // below.
                            if (owner.mChar.isMine)
                            {
                                // Removes the bit of the mount's own layer from the fixed mask.
                                // For example, on layer 8, 1 << 8 is 256 and the mask becomes
                                // 130816 − 256 = 130560.
                                layerMask = 130816 - (1 << owner.gameObject.layer);
                                // Builds a new target list on every run of this step. The loop
                                // below walks it with the UnityScript runtime enumerator and turns
                                // each element into a GameObject, either by a direct cast or by
                                // Boo's Coerce.
                                targets = Damage.FindAreaTarget(owner.transform.position, 8f, 3f, layerMask);
                                targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                                while (targetEnumerator.MoveNext())
                                {
                                    object it = targetEnumerator.Current;
                                    target = (GameObject)(it is GameObject ? (GameObject)it : Boo.Lang.Runtime.RuntimeServices.Coerce(it, typeof(GameObject)));
                                    // Damage is 1.6 times atk, with the fraction dropped by the
                                    // int cast. For example, atk 33 gives 52.8, so 52. The effect
                                    // code below runs only when hit returns a non-zero result.
                                    if (owner.mChar.hit(22, target, (int)(1.6f * owner.mChar.atk), 1, 0, Vector3.zero) != 0)
                                    {
                                        // Puts the hit effect at the point on the target's
                                        // collider bounds closest to a spot 2 units above the
                                        // mount.
                                        hitPoint = target.collider.ClosestPointOnBounds(owner.transform.position + 2 * Vector3.up);
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                        // Plays the hit effect on this instance directly.
                                        // ActionEvent then passes the same RPC name and arguments
                                        // on, so other copies can show it too.
                                        owner.RPC_nAttack_bison_hit(hitPoint, owner.transform.forward, 0);
                                        owner.ActionEvent("RPC_nAttack_bison_hit", hitPoint, owner.transform.forward, 0);
                                    }
                                }
                            }

                            // Waits 0.3 s after the hit before releasing the character.
                            return Yield(5, new WaitForSeconds(0.3f));
                        }
                    case 5:
                        {
                            // Resets only if the character is still in this attack and its command
                            // is still "rAttack". A newer action that reused the "attack" state
                            // under another command is left alone.
                            if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "rAttack")
                            {
                                owner.mChar.actionState = "standby";
                                owner.mChar.actionTime = Time.time;
                                owner.mChar.myCommand = "none";
                                // On a copy the local player does not own, nPosition, oPosition
                                // and nDirection are set to where the charge ended. Those stored
                                // values then match the mount's current transform rather than its
                                // pre-attack values.
                                if (!owner.mChar.isMine)
                                {
                                    owner.mChar.nPosition = owner.transform.position;
                                    owner.mChar.oPosition = owner.transform.position;
                                    owner.mChar.nDirection = owner.transform.forward;
                                }
                            }

                            // Moves the enumerator to the finished state, so later MoveNext calls
                            // also return false.
                            YieldDefault(1);
                            return false;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Holds the arguments of one panda normal attack: the start position, the facing direction and
    /// the mount. GetEnumerator turns them into a new Enumerator each time it is called.
    /// </summary>
    [System.Serializable]
    internal sealed class NAttackPandaGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal PvpMount self_;

        public NAttackPandaGenerator(Vector3 mPos, Vector3 tDir, PvpMount self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Enumerator(mPos, tDir, self_);
        }

        [System.Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Counts how many damage steps have run. Step 2 sets it to 0 and step 3 increments it,
            /// so step 3 runs exactly twice.
            /// </summary>
            internal int i;
            /// <summary>
            /// These fields hold the layer mask, the target list and its enumerator, and the
            /// current target and hit point during one run of the damage step.
            /// </summary>
            internal int GamLay;
            internal UnityScript.Lang.Array itFr;
            internal GameObject targetObj;
            internal Vector3 targetPos;
            internal System.Collections.IEnumerator eachIt;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal PvpMount self_;

            public Enumerator(Vector3 mPos, Vector3 tDir, PvpMount self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            /// <summary>
            /// Panda normal attack: the mount stands still, sound and voice play at 0.5 s, damage
            /// ticks at 0.7 s and 0.9 s, and the character is released at 1.3 s. The timeout is 2
            /// s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            self_.mChar.actionState = "attack";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "nAttack";

                            // Sets the movement speed to 0 a few lines below, unlike the charge
                            // attacks, so the panda attacks in place.
                            self_.mChar.addTimeOut("nAttack", 2f);
                            self_.transform.position = mPos;
                            self_.transform.LookAt(mPos + Math.vFlat(tDir));

                            self_.animation.CrossFade("nAttack", 0.2f);
                            self_.animation.wrapMode = WrapMode.Once;

                            self_.mChar.vMovement = self_.transform.forward;
                            self_.mChar.moveSpeed = 0;
                            return Yield(2, new WaitForSeconds(0.5f));
                        }
                    case 1:
                        return false;
                    case 2:
                        {
                            if (self_.mChar.actionState != "attack")
                                return false;

                            // The swing sound plays for every instance and is not affected by the
                            // voice preference. Only the voice below depends on "pvoice" and on
                            // ownership or team.
                            if (!self_.pandaNAttackSound) self_.pandaNAttackSound = (AudioClip)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Sounds/panda_nAttack", typeof(AudioClip));
                            if (self_.pandaNAttackSound) self_.audio.PlayOneShot(self_.pandaNAttackSound);
                            else Debug.LogError("Missing panda_nAttackFx sounds");

                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                                if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                                {
                                    if (!self_.pandaNAttack1Voice) self_.pandaNAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nAttack1", typeof(AudioClip));
                                    if (self_.pandaNAttack1Voice) self_.audio.PlayOneShot(self_.pandaNAttack1Voice, self_.mChar.isMine ? 1 : 0.75f);
                                    else Debug.LogError("Cannot find panda_nAttack_vc voice");

                                }

                            // Resets the tick counter before the first damage step. A new
                            // Enumerator starts at 0 anyway, so this only matters when the counter
                            // was left at another value.
                            i = 0;
                            return Yield(3, new WaitForSeconds(0.2f));
                        }
                    case 3:
                        {
                            if (self_.mChar.actionState != "attack")
                                return false;

                            if (self_.mChar.isMine)
                            {
                                GamLay = 130816 - (1 << self_.gameObject.layer);
                                // Queries a box in front of the mount, using its current position
                                // and forward direction. A target inside the box on both ticks is
                                // hit twice.
                                itFr = Damage.FindRecTarget(self_.transform.position, self_.transform.forward, 1f, 1f, 3f, 3f, GamLay);
                                eachIt = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(itFr);
                                while (eachIt.MoveNext())
                                {
                                    object it = eachIt.Current;
                                    targetObj = (GameObject)(it is GameObject ? (GameObject)it : Boo.Lang.Runtime.RuntimeServices.Coerce(it, typeof(GameObject)));
                                    // Each tick deals atk once, with hit type 1 and a small 0.3
                                    // push along the mount's forward direction. The effect and RPC
                                    // follow only when hit returns non-zero.
                                    if (self_.mChar.hit(1, targetObj, self_.mChar.atk, 1, 0, 0.3f * self_.transform.forward) != 0)
                                    {
                                        targetPos = targetObj.collider.ClosestPointOnBounds(self_.transform.position + 2 * Vector3.up);
                                        UnityScript.Lang.UnityRuntimeServices.Update(eachIt, targetObj);
                                        self_.RPC_nAttack_panda_hit(targetPos, self_.transform.forward, 0);
                                        self_.ActionEvent("RPC_nAttack_panda_hit", targetPos, self_.transform.forward, 0);
                                    }
                                }
                            }

                            // Trace of the counter: the first pass makes i = 1 and waits 0.2 s in
                            // state 3 again; the second pass makes i = 2 and moves to the release
                            // step after 0.4 s.
                            i++;
                            if (i >= 2)
                                return Yield(4, new WaitForSeconds(0.4f));
                            return Yield(3, new WaitForSeconds(0.2f));
                        }
                    case 4:
                        {
                            // Releases the character only if the command is still "nAttack", which
                            // is the command this sequence set at its start.
                            if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "nAttack")
                            {
                                self_.mChar.actionState = "standby";
                                self_.mChar.actionTime = Time.time;
                                self_.mChar.myCommand = "none";
                                if (!self_.mChar.isMine)
                                {
                                    self_.mChar.nPosition = self_.transform.position;
                                    self_.mChar.oPosition = self_.transform.position;
                                    self_.mChar.nDirection = self_.transform.forward;
                                }
                            }

                            YieldDefault(1);
                            return false;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Holds the arguments of one panda charge attack. GetEnumerator turns them into a fresh
    /// Enumerator each time.
    /// </summary>
    [System.Serializable]
    internal sealed class RAttackPandaGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal PvpMount self_;

        public RAttackPandaGenerator(Vector3 mPos, Vector3 tDir, PvpMount self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Enumerator(mPos, tDir, self_);
        }

        [System.Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int i;
            internal int GamLay;
            internal UnityScript.Lang.Array itFr;
            internal GameObject targetObj;
            internal System.Collections.IEnumerator eachIt;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal PvpMount self_;

            public Enumerator(Vector3 mPos, Vector3 tDir, PvpMount self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            /// <summary>
            /// Panda charge: the voice plays at the start, the effect at 0.3 s, area damage ticks
            /// at 0.5 s and 0.7 s, and the character is released at 1.0 s, moving forward at speed
            /// 8 the whole time.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            self_.mChar.actionState = "attack";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "rAttack";

                            self_.mChar.addTimeOut("nAttack", 1.5f);
                            self_.transform.position = mPos;
                            self_.transform.LookAt(mPos + Math.vFlat(tDir));

                            self_.animation.CrossFade("rAttack", 0.2f);
                            self_.animation.wrapMode = WrapMode.Once;

                            self_.mChar.vMovement = self_.transform.forward;
                            self_.mChar.moveSpeed = 8;

                            // Unlike the other sequences, the voice plays in the first step,
                            // before any wait, so it starts together with the animation.
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                                if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                                {
                                    if (!self_.pandaNAttack3Voice) self_.pandaNAttack3Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nAttack3", typeof(AudioClip));
                                    if (self_.pandaNAttack3Voice) self_.audio.PlayOneShot(self_.pandaNAttack3Voice, self_.mChar.isMine ? 1 : 0.75f);
                                    else Debug.LogError("Cannot find panda_rAttack_vc voice");
                                }

                            return Yield(2, new WaitForSeconds(0.3f));
                        }
                    case 1:
                        return false;
                    case 2:
                        {
                            if (self_.mChar.actionState != "attack")
                                return false;

                            if (!self_.pandaRAttackPrefab) self_.pandaRAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/panda_rAttack", typeof(GameObject));
                            if (self_.pandaRAttackPrefab) self_.mChar.createEffect(self_.pandaRAttackPrefab, self_.transform.position, self_.transform.rotation);
                            else Debug.LogError("Cannot find panda_rAttack effect");

                            // The tick counter starts at 0 here. Step 3 runs twice before it moves
                            // to the release step.
                            i = 0;
                            return Yield(3, new WaitForSeconds(0.2f));
                        }
                    case 3:
                        {
                            if (self_.mChar.actionState != "attack")
                                return false;

                            if (self_.mChar.isMine)
                            {
                                GamLay = 130816 - (1 << self_.gameObject.layer);
                                // Finds targets in an area around the mount's current position.
                                // The position moves with the charge, so the second tick can reach
                                // targets the first one missed.
                                itFr = Damage.FindAreaTarget(self_.transform.position, 6f, 3f, GamLay);
                                eachIt = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(itFr);
                                while (eachIt.MoveNext())
                                {
                                    object it = eachIt.Current;
                                    targetObj = (GameObject)(it is GameObject ? (GameObject)it : Boo.Lang.Runtime.RuntimeServices.Coerce(it, typeof(GameObject)));
                                    // Each target takes atk damage on every tick. The result of
                                    // hit is not checked, and this sequence makes no per-target
                                    // effect or ActionEvent call.
                                    self_.mChar.hit(1, targetObj, self_.mChar.atk, 1, 0, Vector3.zero);
                                    UnityScript.Lang.UnityRuntimeServices.Update(eachIt, targetObj);
                                }
                            }

                            // Trace: the first pass makes i = 1 and repeats state 3 after 0.2 s;
                            // the second makes i = 2 and moves to release after 0.3 s.
                            i++;
                            if (i >= 2)
                                return Yield(4, new WaitForSeconds(0.3f));
                            return Yield(3, new WaitForSeconds(0.2f));
                        }
                    case 4:
                        {
                            if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "rAttack")
                            {
                                self_.mChar.actionState = "standby";
                                self_.mChar.actionTime = Time.time;
                                self_.mChar.myCommand = "none";
                                if (!self_.mChar.isMine)
                                {
                                    self_.mChar.nPosition = self_.transform.position;
                                    self_.mChar.oPosition = self_.transform.position;
                                    self_.mChar.nDirection = self_.transform.forward;
                                }
                            }

                            YieldDefault(1);
                            return false;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Holds the arguments of one whale normal attack. GetEnumerator turns them into a new
    /// Enumerator each time.
    /// </summary>
    [System.Serializable]
    internal sealed class NAttackWhaleGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal PvpMount self_;

        public NAttackWhaleGenerator(Vector3 mPos, Vector3 tDir, PvpMount self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Enumerator(mPos, tDir, self_);
        }

        [System.Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int GamLay;
            internal UnityScript.Lang.Array itFr;
            internal GameObject targetObj;
            internal Vector3 targetPos;
            internal System.Collections.IEnumerator eachIt;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal PvpMount self_;

            public Enumerator(Vector3 mPos, Vector3 tDir, PvpMount self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            /// <summary>
            /// Whale normal attack, done in place: voice and effect at 0.4 s, a single damage check
            /// at 0.6 s, release at 0.8 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            self_.mChar.actionState = "attack";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "nAttack";

                            self_.mChar.addTimeOut("nAttack", 1.5f);
                            self_.transform.position = mPos;
                            self_.transform.LookAt(mPos + Math.vFlat(tDir));

                            self_.animation.CrossFade("nAttack", 0.2f);
                            self_.animation.wrapMode = WrapMode.Once;

                            self_.mChar.vMovement = self_.transform.forward;
                            self_.mChar.moveSpeed = 0;
                            return Yield(2, new WaitForSeconds(0.4f));
                        }
                    case 1:
                        return false;
                    case 2:
                        {
                            if (self_.mChar.actionState != "attack")
                                return false;

                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                                if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                                {
                                    if (!self_.whaleNAttack1Voice) self_.whaleNAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/nAttack1", typeof(AudioClip));
                                    if (self_.whaleNAttack1Voice) self_.audio.PlayOneShot(self_.whaleNAttack1Voice, self_.mChar.isMine ? 1 : 0.75f);
                                    else Debug.LogError("Cannot find whale_nAttack voice");
                                }

                            // The swing effect is created in the same step as the voice, 0.2 s
                            // before damage is checked, and it does not depend on the voice
                            // preference.
                            if (!self_.whaleNAttackPrefab) self_.whaleNAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/whale_nAttack", typeof(GameObject));
                            if (self_.whaleNAttackPrefab) self_.mChar.createEffect(self_.whaleNAttackPrefab, self_.transform.position, self_.transform.rotation);
                            else Debug.LogError("Cannot find whale_nAttack effect");

                            return Yield(3, new WaitForSeconds(0.2f));
                        }
                    case 3:
                        {
                            if (self_.mChar.actionState != "attack")
                                return false;

                            if (self_.mChar.isMine)
                            {
                                GamLay = 130816 - (1 << self_.gameObject.layer);
                                // Queries a box in front of the mount that is larger than the
                                // panda's box.
                                itFr = Damage.FindRecTarget(self_.transform.position, self_.transform.forward, 4f, 3f, 4f, 4f, GamLay);
                                eachIt = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(itFr);
                                while (eachIt.MoveNext())
                                {
                                    object it = eachIt.Current;
                                    targetObj = (GameObject)(it is GameObject ? (GameObject)it : Boo.Lang.Runtime.RuntimeServices.Coerce(it, typeof(GameObject)));
                                    // The push is 0.5 times the unit vector from the mount to each
                                    // target, so targets are pushed outward from the whale rather
                                    // than along its facing. If a target sits exactly at the
                                    // mount's position, Unity's normalized returns a zero vector
                                    // and there is no push.
                                    if (self_.mChar.hit(24, targetObj, self_.mChar.atk, 1, 0, 0.5f * (targetObj.transform.position - self_.transform.position).normalized) != 0)
                                    {
                                        targetPos = targetObj.collider.ClosestPointOnBounds(self_.transform.position + 2 * Vector3.up);
                                        UnityScript.Lang.UnityRuntimeServices.Update(eachIt, targetObj);
                                        self_.RPC_nAttack_whale_hit(targetPos, self_.transform.forward, 0);
                                        self_.ActionEvent("RPC_nAttack_whale_hit", targetPos, self_.transform.forward, 0);
                                    }
                                }
                            }

                            return Yield(4, new WaitForSeconds(0.2f));
                        }
                    case 4:
                        {
                            // Releases only while the command is still "nAttack", leaving any
                            // newer command in place.
                            if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "nAttack")
                            {
                                self_.mChar.actionState = "standby";
                                self_.mChar.actionTime = Time.time;
                                self_.mChar.myCommand = "none";
                                if (!self_.mChar.isMine)
                                {
                                    self_.mChar.nPosition = self_.transform.position;
                                    self_.mChar.oPosition = self_.transform.position;
                                    self_.mChar.nDirection = self_.transform.forward;
                                }
                            }

                            YieldDefault(1);
                            return false;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Holds the arguments of one whale charge attack. GetEnumerator turns them into a fresh
    /// Enumerator each time.
    /// </summary>
    [System.Serializable]
    internal sealed class RAttackWhaleGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal PvpMount self_;

        public RAttackWhaleGenerator(Vector3 mPos, Vector3 tDir, PvpMount self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Enumerator(mPos, tDir, self_);
        }

        [System.Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int GamLay;
            internal UnityScript.Lang.Array itFr;
            internal GameObject targetObj;
            internal Vector3 targetPos;
            internal System.Collections.IEnumerator eachIt;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal PvpMount self_;

            public Enumerator(Vector3 mPos, Vector3 tDir, PvpMount self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            /// <summary>
            /// Whale charge, moving at speed 8: voice at the start, effect at 0.5 s, one damage
            /// check at 0.6 s, release at 0.8 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        {
                            self_.mChar.actionState = "attack";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "rAttack";

                            self_.mChar.addTimeOut("nAttack", 1.5f);
                            self_.transform.position = mPos;
                            self_.transform.LookAt(mPos + Math.vFlat(tDir));

                            self_.animation.CrossFade("rAttack", 0.2f);
                            self_.animation.wrapMode = WrapMode.Once;

                            self_.mChar.vMovement = self_.transform.forward;
                            self_.mChar.moveSpeed = 8;

                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                                if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                                {
                                    if (!self_.whaleNAttack3Voice) self_.whaleNAttack3Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/nAttack3", typeof(AudioClip));
                                    if (self_.whaleNAttack3Voice) self_.audio.PlayOneShot(self_.whaleNAttack3Voice, self_.mChar.isMine ? 1 : 0.75f);
                                    else Debug.LogError("Cannot find whale_rAttack voice");
                                }

                            // The longest opening wait of the charges, 0.5 s, so the effect
                            // appears after the whale has already moved forward.
                            return Yield(2, new WaitForSeconds(0.5f));
                        }
                    case 1:
                        return false;
                    case 2:
                        {
                            if (self_.mChar.actionState != "attack")
                                return false;

                            if (!self_.whaleRAttackPrefab) self_.whaleRAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/whale_rAttack", typeof(GameObject));
                            if (self_.whaleRAttackPrefab) self_.mChar.createEffect(self_.whaleRAttackPrefab, self_.transform.position, self_.transform.rotation);
                            else Debug.LogError("Cannot find whale_rAttack effect");

                            // Only 0.1 s passes between the effect and the damage check.
                            return Yield(3, new WaitForSeconds(0.1f));
                        }
                    case 3:
                        {
                            if (self_.mChar.actionState != "attack")
                                return false;

                            if (self_.mChar.isMine)
                            {
                                GamLay = 130816 - (1 << self_.gameObject.layer);
                                // The box starts one unit to the mount's right, because
                                // transform.right is added to the position, and extends along its
                                // forward direction.
                                itFr = Damage.FindRecTarget(self_.transform.position + self_.transform.right, self_.transform.forward, 1.5f, 1.5f, 8f, 4f, GamLay);
                                eachIt = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(itFr);
                                while (eachIt.MoveNext())
                                {
                                    object it = eachIt.Current;
                                    targetObj = (GameObject)(it is GameObject ? (GameObject)it : Boo.Lang.Runtime.RuntimeServices.Coerce(it, typeof(GameObject)));
                                    // Damage is 2.2 times atk, truncated by the int cast. For
                                    // example, atk 10 gives 22, and atk 7 gives 15.4, so 15. The
                                    // push is the full forward vector, stronger than the normal
                                    // attacks' pushes.
                                    if (self_.mChar.hit(2, targetObj, (int)(2.2f * self_.mChar.atk), 1, 0, self_.transform.forward) != 0)
                                    {
                                        targetPos = targetObj.collider.ClosestPointOnBounds(self_.transform.position + 2 * Vector3.up);
                                        UnityScript.Lang.UnityRuntimeServices.Update(eachIt, targetObj);
                                        self_.RPC_nAttack_bison_hit(targetPos, self_.transform.forward, 0);
                                        self_.ActionEvent("RPC_nAttack_bison_hit", targetPos, self_.transform.forward, 0);
                                    }
                                }
                            }

                            return Yield(4, new WaitForSeconds(0.2f));
                        }
                    case 4:
                        {
                            // Releases only if the command is still "rAttack", so a newer command
                            // keeps control.
                            if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "rAttack")
                            {
                                self_.mChar.actionState = "standby";
                                self_.mChar.actionTime = Time.time;
                                self_.mChar.myCommand = "none";
                                if (!self_.mChar.isMine)
                                {
                                    self_.mChar.nPosition = self_.transform.position;
                                    self_.mChar.oPosition = self_.transform.position;
                                    self_.mChar.nDirection = self_.transform.forward;
                                }
                            }

                            YieldDefault(1);
                            return false;
                        }
                }
            }
        }
    }

    [System.Serializable]
    internal sealed partial class KongAttackGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Holds the arguments passed to nAttack1_effect when an enumerator is created.
        /// </summary>
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal PvpMount self_;

        public KongAttackGenerator(Vector3 mPos, Vector3 tDir, PvpMount self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        /// <summary>
        /// Each call builds a new Enumerator, which asks nAttack1_effect for a new iterator. The
        /// sequence therefore restarts on every enumeration.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Enumerator(mPos, tDir, self_);
        }

        // The body is nAttack1_effect (PvpMount.AttackEffects).
        internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator body;

            public Enumerator(Vector3 mPos, Vector3 tDir, PvpMount self_)
            {
                // Asks nAttack1_effect for its iterator once, when the enumerator is built. Every
                // MoveNext after that forwards to this same iterator.
                body = self_.nAttack1_effect(mPos, tDir);
            }

            public override bool MoveNext()
            {
                // Returns false once the inner iterator is done. Otherwise it passes the inner
                // Current on through Yield. An element that is not a WaitForSeconds becomes null
                // through the as cast, and Unity treats a yielded null as a one-frame wait.
                return body.MoveNext() && Yield(2, body.Current as WaitForSeconds);
            }
        }
    }
}

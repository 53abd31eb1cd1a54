/*
 * Runs the Cat's third and fourth normal attacks as timed state machines, and holds the captured
 * arguments for a CAttack1 coroutine. Each attack marks the character as attacking and waits until
 * a fixed time after mChar.actionTime. It then plays the animation, voice and sound, moves the cat
 * forward, and makes two damage sweeps 0.2 seconds apart before putting the character back on
 * standby. mChar.actionState is the shared flag: every resume checks that it is still "attack" and
 * stops the coroutine if something else changed it. Only the owning copy (mChar.isMine) searches
 * for targets and deals damage; other copies only run the animation, movement, audio and timing.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using System.Collections;
using System.Collections.Generic;
public partial class Cat : MonoBehaviour
{
    internal sealed partial class NAttack3Coroutine : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class NAttack3Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Each call resumes at the stage stored in _state and does that stage's work. It then
            /// returns Yield, which hands Unity the next wait and records which stage to run on the
            /// following call. Returning false ends the coroutine. Stages 2 to 5 first check that
            /// actionState is still "attack". If anything changes it during a pending wait, the
            /// rest of the swing is dropped, and no damage or standby reset happens here.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // This is the first resume. It claims the action by writing actionState and
                    // myCommand, then waits until 1.2 seconds after mChar.actionTime. For example,
                    // actionTime 10.0 with Time.time 10.5 gives a 0.7 second wait. An actionTime
                    // 1.2 or more seconds in the past gives a wait of zero or less.
                    default:
                    {
                        self_.mChar.actionState = "attack";
                        self_.mChar.myCommand = "nAttack3";
                        return Yield(2, new WaitForSeconds(self_.mChar.actionTime - Time.time + 1.2f));
                    }
                    case 2:
                    {
                        if (self_.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // The clip plays once. addTimeOut records a 1.5 second entry under the
                        // "nAttack" key.
                        self_.PlayAnimation("nAttack3", 0f);
                        self_.GetComponent<Animation>().wrapMode = WrapMode.Once;
                        self_.mChar.addTimeOut("nAttack", 1.5f);
                        // A zero tDir keeps the current facing. Any other value turns the cat
                        // toward position plus tDir and copies the new forward vector into
                        // vMovement. Unlike the fourth attack, tDir is used here without vFlat.
                        if (tDir != Vector3.zero)
                        {
                            self_.transform_0.LookAt(self_.transform_0.position + tDir);
                            self_.mChar.vMovement = self_.transform_0.forward;
                        }
                        // The "pvoice" preference counts as on when it was never saved, because
                        // the default is 1. With it on, the voice plays for the owner. In game
                        // types above 4, it also plays when Game.mTeam equals mOriginalLayer minus
                        // 7.
                        if ((PlayerPrefs.GetInt("pvoice", 1) != 0) && (self_.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (self_.mChar.mOriginalLayer - 7)))))
                        {
                            // The clip is loaded from Resources only while the cached field is
                            // empty. Later swings reuse it, but a missing asset is looked up again
                            // and logged again on every swing.
                            if (!(bool)self_.nAttack3Voice)
                            {
                                self_.nAttack3Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nAttack3", typeof(AudioClip));
                            }
                            if ((bool)self_.nAttack3Voice)
                            {
                                // Other players' copies play the voice at 0.75 volume; the owner
                                // hears it at full volume.
                                self_.GetComponent<AudioSource>().PlayOneShot(self_.nAttack3Voice, !self_.mChar.isMine ? 0.75f : 1f);
                            }
                            else
                            {
                                Debug.LogError("Cannot find  nAttack3 voice");
                            }
                        }
                        // 0.1 seconds after the animation starts, stage 3 begins the forward step.
                        return Yield(3, new WaitForSeconds(0.1f));
                    }
                    case 3:
                    {
                        if (self_.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // The cat moves at speed 4 during the two strikes. Stage 5 sets the speed
                        // back to 0.
                        self_.mChar.moveSpeed = 4f;
                        // Unlike the voice, the swing sound ignores the "pvoice" preference and
                        // the team test. It plays for the owner, or for every copy when the game
                        // type is above 4.
                        if (self_.mChar.isMine || (Game.mGameType > 4))
                        {
                            if (!(bool)self_.nAttack3Sound)
                            {
                                self_.nAttack3Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Sounds/nAttack3", typeof(AudioClip));
                            }
                            if ((bool)self_.nAttack3Sound)
                            {
                                self_.GetComponent<AudioSource>().PlayOneShot(self_.nAttack3Sound);
                            }
                            else
                            {
                                Debug.LogError("Cannot find nAttack3_fx sound");
                            }
                        }
                        return Yield(4, new WaitForSeconds(0.2f));
                    }
                    case 4:
                    {
                        if (self_.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // The bit for the cat's own layer is subtracted from a fixed mask. The
                        // result is stored on the enumerator, so stage 5 reuses it without
                        // recomputing it.
                        layerMask = 130816 - (1 << self_.gameObject.layer);
                        targets = null;
                        targetControl = null;
                        // First strike: 30% of atk, truncated. With atk 100 this gives 30.
                        damage = (int)(0.3f * self_.mChar.atk);
                        hitPoint = new Vector3();
                        // Hidden blade damage is read once here. Stage 5 reuses this value, so a
                        // change between the two strikes does not affect the second strike.
                        hiddenBladeDamage = self_.getHiddenBladeDmg();
                        // Non-owners leave targets null and never enter the hit loop.
                        if (self_.mChar.isMine)
                        {
                            // The search box starts one rangeMod behind the cat along its forward
                            // vector. Every size argument scales with rangeMod.
                            targets = Damage.FindRecTarget(self_.transform_0.position - (self_.mChar.rangeMod * self_.transform_0.forward), self_.transform_0.forward, (1f * self_.mChar.rangeMod), (1f * self_.mChar.rangeMod), (3f * self_.mChar.rangeMod), (2f * self_.mChar.rangeMod), layerMask);
                            // With this weapon the damage drops to floor(0.75 × damage). For
                            // example, 30 becomes 22, and 40 in stage 5 becomes 30.
                            if (self_.mChar.weapon == "w_cat59")
                            {
                                damage = Mathf.FloorToInt(0.75f * damage);
                            }
                            firstEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                            while (firstEnumerator.MoveNext())
                            {
                                object current = firstEnumerator.Current;
                                // Elements that are not already GameObjects are converted through
                                // the Boo runtime before the cast.
                                if (!(current is GameObject))
                                {
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                }
                                firstTarget = (GameObject)current;
                                targetControl = (CharacterControl)firstTarget.GetComponent(typeof(CharacterControl));
                                UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                // A target without a CharacterControl is skipped entirely and gets
                                // no hit and no wound.
                                if ((bool)targetControl)
                                {
                                    // A hidden blade attempt needs three things: the target is not
                                    // a Structure, the hidden blade damage is nonzero, and the
                                    // facing test below passes. If any of them fails, the target
                                    // gets the ordinary hit instead.
                                    if (targetControl.Race != eRace.Structure && hiddenBladeDamage != 0)
                                    {
                                        // The test passes when the cat's rotation and the target's
                                        // rotation differ by less than 45 degrees, or less than 75
                                        // degrees if the cat has skill 433. This means both face
                                        // nearly the same way.
                                        if (Quaternion.Angle(self_.transform_0.rotation, firstTarget.transform.rotation) < (45 + (!self_.mChar.hasSkill(433) ? 0 : 30)))
                                        {
                                            // A hidden blade hit deals the plain damage plus
                                            // hiddenBladeDamage, with no getCritPlus. A zero
                                            // result from hit moves straight to the next target,
                                            // with no ordinary hit and no wound.
                                            if (self_.mChar.hit(333, firstTarget, damage + hiddenBladeDamage, 1, 0, 0.3f * self_.transform_0.forward) == 0)
                                            {
                                                continue;
                                            }
                                            // The effect point is the value of Math.vFlat on the
                                            // target's collider centre, plus the cat's own height
                                            // and 1.2. Stage 5 uses 0.8 instead.
                                            hitPoint = (Math.vFlat(firstTarget.GetComponent<Collider>().bounds.center) + new Vector3(0f, self_.transform.position.y + 1.2f, 0f));
                                            UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                            // The effect runs locally first. When the Photon
                                            // client is initialized, the same call and arguments
                                            // are also sent by name through ActionEvent.
                                            self_.RPC_hiddenBlade_hit(hitPoint, self_.transform_0.forward, 0);
                                            if (PhotonClient.IsInitialized())
                                            {
                                                self_.ActionEvent("RPC_hiddenBlade_hit", hitPoint, self_.transform_0.forward, 0);
                                            }
                                            // A hidden blade hit adds one sp, with no extra for
                                            // the weapon w_cat59.
                                            self_.mChar.sp = self_.mChar.sp + 1;
                                            if (self_.gameObject == Game.mPlayer)
                                            {
                                                // The "HiddenBlade!" message goes to the main camera
                                                // only when this cat is Game.mPlayer.
                                                Camera.main.SendMessage("newGameMessage", "HiddenBlade!");
                                            }
                                            self_.OpenWound(firstTarget);
                                            UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                            // Skips the ordinary hit, so a target takes at most
                                            // one hit per strike.
                                            continue;
                                        }
                                    }
                                    // The ordinary hit passes the damage through getCritPlus and
                                    // uses hit id 3. Everything after it runs only when hit
                                    // returns a nonzero result.
                                    if (self_.mChar.hit(3, firstTarget, self_.getCritPlus(damage), 1, 0, 0.3f * self_.transform_0.forward) != 0)
                                    {
                                        hitPoint = (Math.vFlat(firstTarget.GetComponent<Collider>().bounds.center) + new Vector3(0f, self_.transform.position.y + 1.2f, 0f));
                                        UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                        self_.RPC_nAttack_hit(hitPoint, self_.transform_0.forward, 0);
                                        if (PhotonClient.IsInitialized())
                                        {
                                            self_.ActionEvent("RPC_nAttack_hit", hitPoint, self_.transform_0.forward, 0);
                                        }
                                        // onNormalAttackHit starts as its own coroutine, so it
                                        // runs alongside this one rather than delaying the loop.
                                        self_.StartCoroutine_Auto(self_.onNormalAttackHit(firstTarget));
                                        UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                        self_.mChar.sp = self_.mChar.sp + 1;
                                        // This weapon gives one extra sp per ordinary hit, so each
                                        // landed hit adds 2 sp in total.
                                        if (self_.mChar.weapon == "w_cat59")
                                        {
                                            self_.mChar.sp = self_.mChar.sp + 1;
                                        }
                                        self_.OpenWound(firstTarget);
                                        UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                    }
                                }
                            }
                        }
                        // The second strike comes 0.2 seconds after the first.
                        return Yield(5, new WaitForSeconds(0.2f));
                    }
                    case 5:
                    {
                        if (self_.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // The cat stops moving before the second strike.
                        self_.mChar.moveSpeed = 0f;
                        if (self_.mChar.isMine)
                        {
                            // Second strike: 40% of atk, truncated. With atk 100 this gives 40.
                            // The targets are searched again with the layerMask from stage 4, so a
                            // target hit by the first strike can be hit again.
                            damage = (int)(0.4f * self_.mChar.atk);
                            targets = Damage.FindRecTarget(self_.transform_0.position - (self_.mChar.rangeMod * self_.transform_0.forward), self_.transform_0.forward, (1f * self_.mChar.rangeMod), (1f * self_.mChar.rangeMod), (3f * self_.mChar.rangeMod), (2f * self_.mChar.rangeMod), layerMask);
                            if (self_.mChar.weapon == "w_cat59")
                            {
                                damage = Mathf.FloorToInt(0.75f * damage);
                            }
                            secondEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                            while (secondEnumerator.MoveNext())
                            {
                                object current = secondEnumerator.Current;
                                if (!(current is GameObject))
                                {
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                }
                                secondTarget = (GameObject)current;
                                targetControl = (CharacterControl)secondTarget.GetComponent(typeof(CharacterControl));
                                UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                if ((bool)targetControl)
                                {
                                    if (targetControl.Race != eRace.Structure && hiddenBladeDamage != 0)
                                    {
                                        if (Quaternion.Angle(self_.transform_0.rotation, secondTarget.transform.rotation) < (45 + (!self_.mChar.hasSkill(433) ? 0 : 30)))
                                        {
                                            if (self_.mChar.hit(333, secondTarget, damage + hiddenBladeDamage, 1, 0, 0.3f * self_.transform_0.forward) == 0)
                                            {
                                                continue;
                                            }
                                            // The second strike's effect point is 0.8 above the
                                            // cat's height, lower than the first strike's 1.2.
                                            hitPoint = (Math.vFlat(secondTarget.GetComponent<Collider>().bounds.center) + new Vector3(0f, self_.transform.position.y + 0.8f, 0f));
                                            UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                            self_.RPC_hiddenBlade_hit(hitPoint, self_.transform_0.forward, 0);
                                            if (PhotonClient.IsInitialized())
                                            {
                                                self_.ActionEvent("RPC_hiddenBlade_hit", hitPoint, self_.transform_0.forward, 0);
                                            }
                                            self_.mChar.sp = self_.mChar.sp + 1;
                                            if (self_.gameObject == Game.mPlayer)
                                            {
                                                Camera.main.SendMessage("newGameMessage", "HiddenBlade!");
                                            }
                                            self_.OpenWound(secondTarget);
                                            UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                            continue;
                                        }
                                    }
                                    if (self_.mChar.hit(3, secondTarget, self_.getCritPlus(damage), 1, 0, 0.3f * self_.transform_0.forward) != 0)
                                    {
                                        hitPoint = (Math.vFlat(secondTarget.GetComponent<Collider>().bounds.center) + new Vector3(0f, self_.transform.position.y + 0.8f, 0f));
                                        UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                        self_.RPC_nAttack_hit(hitPoint, self_.transform_0.forward, 0);
                                        if (PhotonClient.IsInitialized())
                                        {
                                            self_.ActionEvent("RPC_nAttack_hit", hitPoint, self_.transform_0.forward, 0);
                                        }
                                        self_.StartCoroutine_Auto(self_.onNormalAttackHit(secondTarget));
                                        UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                        self_.mChar.sp = self_.mChar.sp + 1;
                                        if (self_.mChar.weapon == "w_cat59")
                                        {
                                            self_.mChar.sp = self_.mChar.sp + 1;
                                        }
                                        self_.OpenWound(secondTarget);
                                        UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                    }
                                }
                            }
                        }
                        // After a final 0.2 seconds the attack ends.
                        return Yield(6, new WaitForSeconds(0.2f));
                    }
                    case 6:
                    {
                        // Standby is restored only if this attack still owns the action. A
                        // different command issued in the meantime is left untouched. actionTime
                        // is set to now, which sets the start time for the next timed attack.
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "nAttack3")
                        {
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            // Non-owner copies set their network target and previous positions,
                            // and their direction, to where the swing left them.
                            if (!self_.mChar.isMine)
                            {
                                self_.mChar.nPosition = self_.transform_0.position;
                                self_.mChar.oPosition = self_.transform_0.position;
                                self_.mChar.nDirection = self_.transform_0.forward;
                            }
                        }
                        // The state moves to 1, so any later MoveNext also returns false.
                        YieldDefault(1);
                        return false;
                    }
                    case 1:
                    {
                        // Stage 1 is the terminal state.
                        return false;
                    }
                }
            }
        }
    }
    [System.Serializable]
    internal sealed class NAttack4Coroutine : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The direction and the Cat are captured once. Each enumerator created below gets its own
        /// copy.
        /// </summary>
        internal Vector3 direction;
        internal Cat self;
        public NAttack4Coroutine(Vector3 tDir, Cat self_)
        {
            direction = tDir;
            self = self_;
        }
        /// <summary>
        /// Each call builds a new enumerator from the captured values, so iterating this object
        /// twice runs the whole attack twice.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Cat.NAttack4Coroutine.NAttack4Enumerator(direction, self);
        }
        [System.Serializable]
        internal sealed class NAttack4Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// These fields keep their values between resumes. The mask, damage and hidden blade
            /// damage set in stage 4 are read again in stage 5.
            /// </summary>
            internal int layerMask;
            internal Array targets;
            internal CharacterControl targetControl;
            internal int damage;
            internal Vector3 hitPosition;
            internal int hiddenBladeDamage;
            internal GameObject firstTarget;
            internal IEnumerator firstEnumerator;
            internal GameObject secondTarget;
            internal IEnumerator secondEnumerator;
            internal Vector3 direction;
            internal Cat self;
            public NAttack4Enumerator(Vector3 tDir, Cat self_)
            {
                direction = tDir;
                self = self_;
            }
            /// <summary>
            /// Follows the same stages as the third attack. The differences are a longer start
            /// delay, a dust effect, faster movement, a wider search box, different damage shares
            /// and hit ids, and a longer final wait.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                    {
                        self.mChar.actionState = "attack";
                        self.mChar.myCommand = "nAttack4";
                        // Waits until 1.7 seconds after actionTime. For example, actionTime 10.0
                        // with Time.time 10.5 gives 1.2 seconds.
                        return Yield(2, new WaitForSeconds(self.mChar.actionTime - Time.time + 1.7f));
                    }
                    case 2:
                    {
                        if (self.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // The clip is started directly on the Animation component, not through
                        // PlayAnimation.
                        self.GetComponent<Animation>().Play("nAttack4");
                        self.GetComponent<Animation>().wrapMode = WrapMode.Once;
                        self.mChar.addTimeOut("nAttack", 1.5f);
                        if (direction != Vector3.zero)
                        {
                            // The direction goes through Math.vFlat before LookAt. vMovement then
                            // takes the resulting forward vector.
                            self.transform_0.LookAt(self.transform_0.position + Math.vFlat(direction));
                            self.mChar.vMovement = self.transform_0.forward;
                        }
                        // The dust prefab is cached after its first load, and a new instance
                        // appears at the cat's position and rotation on every swing.
                        if (!(bool)self.nAttackDustEffect)
                        {
                            self.nAttackDustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/nAttack_dust", typeof(GameObject));
                        }
                        if ((bool)self.nAttackDustEffect)
                        {
                            Object.Instantiate(self.nAttackDustEffect, self.transform_0.position, self.transform_0.rotation);
                        }
                        else
                        {
                            Debug.LogError("Cannot find nAttack_dust Effect");
                        }
                        if ((PlayerPrefs.GetInt("pvoice", 1) != 0) && (self.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (self.mChar.mOriginalLayer - 7)))))
                        {
                            if (!(bool)self.nAttack4Voice)
                            {
                                self.nAttack4Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nAttack4", typeof(AudioClip));
                            }
                            if ((bool)self.nAttack4Voice)
                            {
                                self.GetComponent<AudioSource>().PlayOneShot(self.nAttack4Voice, !self.mChar.isMine ? 0.75f : 1f);
                            }
                            else
                            {
                                Debug.LogError("Cannot find  nAttack4 voice");
                            }
                        }
                        return Yield(3, new WaitForSeconds(0.1f));
                    }
                    case 3:
                    {
                        if (self.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // The fourth attack moves at speed 6 during its strikes, against 4 for the
                        // third.
                        self.mChar.moveSpeed = 6f;
                        if (self.mChar.isMine || (Game.mGameType > 4))
                        {
                            if (!(bool)self.nAttack4Sound)
                            {
                                self.nAttack4Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Sounds/nAttack4", typeof(AudioClip));
                            }
                            if ((bool)self.nAttack4Sound)
                            {
                                self.GetComponent<AudioSource>().PlayOneShot(self.nAttack4Sound);
                            }
                            else
                            {
                                Debug.LogError("Cannot find nAttack4_fx sound");
                            }
                        }
                        return Yield(4, new WaitForSeconds(0.2f));
                    }
                    case 4:
                    {
                        if (self.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        layerMask = 130816 - (1 << self.gameObject.layer);
                        targets = null;
                        targetControl = null;
                        // First strike: 20% of atk, truncated. With atk 100 this gives 20, or
                        // floor(0.75 × 20) = 15 with the weapon w_cat59.
                        damage = (int)(0.2f * self.mChar.atk);
                        hitPosition = new Vector3();
                        hiddenBladeDamage = self.getHiddenBladeDmg();
                        if (self.mChar.isMine)
                        {
                            // The first two size arguments are twice those of the third attack.
                            // The origin is still one rangeMod behind the cat.
                            targets = Damage.FindRecTarget(self.transform_0.position - (self.mChar.rangeMod * self.transform_0.forward), self.transform_0.forward, (2f * self.mChar.rangeMod), (2f * self.mChar.rangeMod), (3f * self.mChar.rangeMod), (2f * self.mChar.rangeMod), layerMask);
                            if (self.mChar.weapon == "w_cat59")
                            {
                                damage = Mathf.FloorToInt(0.75f * damage);
                            }
                            firstEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                            while (firstEnumerator.MoveNext())
                            {
                                object current = firstEnumerator.Current;
                                if (!(current is GameObject))
                                {
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                }
                                firstTarget = (GameObject)current;
                                targetControl = (CharacterControl)firstTarget.GetComponent(typeof(CharacterControl));
                                UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                if ((bool)targetControl)
                                {
                                    // The hidden blade test and the ordinary hit form an if/else
                                    // pair. When the test passes but hit returns zero, no ordinary
                                    // hit is tried.
                                    if (targetControl.Race != eRace.Structure && hiddenBladeDamage != 0
                                        && Quaternion.Angle(self.transform_0.rotation, firstTarget.transform.rotation) < (45 + (!self.mChar.hasSkill(433) ? 0 : 30)))
                                    {
                                        // Hidden blade hits here use id 334, against 333 in the
                                        // third attack. The effect point sits 1.0 above the cat's
                                        // height.
                                        if (self.mChar.hit(334, firstTarget, damage + hiddenBladeDamage, 1, 0, 0.3f * self.transform_0.forward) != 0)
                                        {
                                            hitPosition = (Math.vFlat(firstTarget.GetComponent<Collider>().bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f));
                                            UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                            self.RPC_hiddenBlade_hit(hitPosition, self.transform_0.forward, 0);
                                            if (PhotonClient.IsInitialized())
                                            {
                                                self.ActionEvent("RPC_hiddenBlade_hit", hitPosition, self.transform_0.forward, 0);
                                            }
                                            self.mChar.sp = self.mChar.sp + 1;
                                            if (self.gameObject == Game.mPlayer)
                                            {
                                                Camera.main.SendMessage("newGameMessage", "HiddenBlade!");
                                            }
                                        }
                                    }
                                    else if (self.mChar.hit(3, firstTarget, self.getCritPlus(damage), 1, 0, 0.3f * self.transform_0.forward) != 0)
                                    {
                                        hitPosition = (Math.vFlat(firstTarget.GetComponent<Collider>().bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f));
                                        UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                        self.RPC_nAttack_hit(hitPosition, self.transform_0.forward, 0);
                                        if (PhotonClient.IsInitialized())
                                        {
                                            self.ActionEvent("RPC_nAttack_hit", hitPosition, self.transform_0.forward, 0);
                                        }
                                        self.StartCoroutine_Auto(self.onNormalAttackHit(firstTarget));
                                        UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                        self.mChar.sp = self.mChar.sp + 1;
                                        if (self.mChar.weapon == "w_cat59")
                                        {
                                            self.mChar.sp = self.mChar.sp + 1;
                                        }
                                    }
                                    // The wound is opened for every target with a
                                    // CharacterControl, whether or not a hit landed. In the third
                                    // attack, a wound follows only a landed hit.
                                    self.OpenWound(firstTarget);
                                    UnityRuntimeServices.Update(firstEnumerator, firstTarget);
                                }
                            }
                        }
                        return Yield(5, new WaitForSeconds(0.2f));
                    }
                    case 5:
                    {
                        if (self.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        self.mChar.moveSpeed = 0f;
                        if (self.mChar.isMine)
                        {
                            // Second strike: 60% of atk, truncated. With atk 100 this gives 60, or
                            // 45 with the weapon w_cat59.
                            damage = (int)(0.6f * self.mChar.atk);
                            targets = Damage.FindRecTarget(self.transform_0.position - (self.mChar.rangeMod * self.transform_0.forward), self.transform_0.forward, (2f * self.mChar.rangeMod), (2f * self.mChar.rangeMod), (3f * self.mChar.rangeMod), (2f * self.mChar.rangeMod), layerMask);
                            if (self.mChar.weapon == "w_cat59")
                            {
                                damage = Mathf.FloorToInt(0.75f * damage);
                            }
                            secondEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                            while (secondEnumerator.MoveNext())
                            {
                                object current = secondEnumerator.Current;
                                if (!(current is GameObject))
                                {
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                }
                                secondTarget = (GameObject)current;
                                targetControl = (CharacterControl)secondTarget.GetComponent(typeof(CharacterControl));
                                UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                if ((bool)targetControl)
                                {
                                    // Same test as the first strike. In this strike, though, the
                                    // ordinary hit below uses id 4 instead of 3.
                                    if (targetControl.Race != eRace.Structure && hiddenBladeDamage != 0
                                        && Quaternion.Angle(self.transform_0.rotation, secondTarget.transform.rotation) < (45 + (!self.mChar.hasSkill(433) ? 0 : 30)))
                                    {
                                        if (self.mChar.hit(334, secondTarget, damage + hiddenBladeDamage, 1, 0, 0.3f * self.transform_0.forward) != 0)
                                        {
                                            hitPosition = (Math.vFlat(secondTarget.GetComponent<Collider>().bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f));
                                            UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                            self.RPC_hiddenBlade_hit(hitPosition, self.transform_0.forward, 0);
                                            if (PhotonClient.IsInitialized())
                                            {
                                                self.ActionEvent("RPC_hiddenBlade_hit", hitPosition, self.transform_0.forward, 0);
                                            }
                                            self.mChar.sp = self.mChar.sp + 1;
                                            if (self.gameObject == Game.mPlayer)
                                            {
                                                Camera.main.SendMessage("newGameMessage", "HiddenBlade!");
                                            }
                                        }
                                    }
                                    else if (self.mChar.hit(4, secondTarget, self.getCritPlus(damage), 1, 0, 0.3f * self.transform_0.forward) != 0)
                                    {
                                        hitPosition = (Math.vFlat(secondTarget.GetComponent<Collider>().bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f));
                                        UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                        self.RPC_nAttack_hit(hitPosition, self.transform_0.forward, 0);
                                        if (PhotonClient.IsInitialized())
                                        {
                                            self.ActionEvent("RPC_nAttack_hit", hitPosition, self.transform_0.forward, 0);
                                        }
                                        self.StartCoroutine_Auto(self.onNormalAttackHit(secondTarget));
                                        UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                        self.mChar.sp = self.mChar.sp + 1;
                                        if (self.mChar.weapon == "w_cat59")
                                        {
                                            self.mChar.sp = self.mChar.sp + 1;
                                        }
                                    }
                                    self.OpenWound(secondTarget);
                                    UnityRuntimeServices.Update(secondEnumerator, secondTarget);
                                }
                            }
                        }
                        // The final wait is 0.4 seconds, twice that of the third attack.
                        return Yield(6, new WaitForSeconds(0.4f));
                    }
                    case 6:
                    {
                        // The reset applies only while this attack still owns the action, as in
                        // the third attack.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "nAttack4")
                        {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            if (!self.mChar.isMine)
                            {
                                self.mChar.nPosition = self.transform_0.position;
                                self.mChar.oPosition = self.transform_0.position;
                                self.mChar.nDirection = self.transform_0.forward;
                            }
                        }
                        // The state moves to 1, so any later MoveNext returns false.
                        YieldDefault(1);
                        return false;
                    }
                    case 1:
                    {
                        return false;
                    }
                }
            }
        }
    }
    [System.Serializable]
    internal sealed partial class CAttack1Coroutine : GenericGenerator<YieldInstruction>
    {
        /// <summary>
        /// The arguments are stored so each call to GetEnumerator can pass them to a new
        /// enumerator.
        /// </summary>
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal Cat self_;
        public CAttack1Coroutine(Vector3 mPos, Vector3 tDir, Cat self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }
        /// <summary>
        /// Every enumeration starts from a new enumerator built from the stored arguments.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<YieldInstruction> GetEnumerator()
        {
            return new Cat.CAttack1Coroutine.CAttack1Enumerator(mPos, tDir, self_);
        }
        [System.Serializable]
        internal sealed partial class CAttack1Enumerator : GenericGeneratorEnumerator<YieldInstruction>, System.Collections.IEnumerator
        {
            /// <summary>
            /// These fields belong to the enumerator and keep their values between resumes. The
            /// constructor does not set them, so they start at 0 or null.
            /// </summary>
            internal int statusTime;
            internal float nextStackTime;
            internal int chargeLevel;
            internal int stackCount;
            internal GameObject damagePlusRingEffect;
            internal StatusControl statusControl;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal Cat self_;
            /// <summary>
            /// Only the three captured arguments are copied in. The remaining fields keep their
            /// default values until the enumerator assigns them.
            /// </summary>
            public CAttack1Enumerator(Vector3 mPos, Vector3 tDir, Cat self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }
        }
    }
}

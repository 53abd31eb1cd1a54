/*
 * Runs three of the Wolf character's skills as timed coroutine state machines, and declares the
 * captured data for a fourth. Each MoveNext call runs one step and yields a WaitForSeconds. The
 * step it runs is chosen by the _state value that the previous Yield stored. The first step sets
 * the character's actionState to "attack" and myCommand to the skill name. Each later step checks
 * that pair and stops early if another action replaced it. Only the owning instance (isMine)
 * applies statuses or damage; every instance plays animation, effects, voices and camera blur.
 * Loaded assets are cached on the Wolf so each loads once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Wolf : MonoBehaviour {
    internal sealed partial class HolyArmorGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal sealed partial class HolyArmorEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator {
            /// <summary>
            /// Runs one step per call, with 0.2 s then 0.6 s between steps, so the armor is granted
            /// about 0.2 s after the cast starts and the action ends about 0.8 s after it.
            /// </summary>
            public override bool MoveNext() {
                // State 0 falls to default and starts the cast. State 1 means finished. States 2
                // and 3 are the timed follow-up steps set by the Yield calls below.
                switch (_state) {
                    case 1:
                        return false;
                    case 2:
                        // If anything changed the action or command during the 0.2 s wait, the
                        // cast was interrupted, so the enumerator ends without granting the armor
                        // or resetting state.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "holyArmor") {
                            return false;
                        }
                        // Camera blur is only applied when this Wolf is the local player's own
                        // object, so other players' casts do not blur this screen.
                        if (self.gameObject == Game.mPlayer) {
                            cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddMotionBlur(1.0f, 2.0f, 2.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "burstMask", new Vector4(0.0f, 0.2f, 0.0f, 0.2f));
                        }
                        // Only the owning client grants the status, and only while the current
                        // character data is a Wolf; other clients see the cast but do not apply
                        // it.
                        if (self.mChar.isMine) {
                            if (CharacterData.current.Type == "Wolf") {
                                weaponItem = ItemData.getItemData(CharacterData.current.equipment[1].name);
                                if (weaponItem != null) {
                                    // The armor value is the item's base att[1] plus the equipped
                                    // copy's own att[1]. For example, a base of 40 and a bonus of
                                    // 10 give 50.
                                    weaponAttack = weaponItem.att[1] + CharacterData.current.equipment[1].att[1];
                                    // Written as a negated <= so that zero, negative and NaN
                                    // totals all skip the status. Only a positive sum grants
                                    // armor.
                                    if (!(weaponAttack <= 0f)) {
                                        // The float total is truncated to int, so 50.7 becomes 50.
                                        // chaAdjust(24) supplies the third argument, and ActorNr
                                        // marks this Wolf as the source.
                                        self.mChar.RPC_AddStatus("holyArmor", 5, self.mChar.chaAdjust(24), (int)weaponAttack, self.mChar.ActorNr);
                                    }
                                }
                            }
                        }
                        // Yielding 3 means the next MoveNext runs case 3 after 0.6 s.
                        return Yield(3, new WaitForSeconds(0.6f));
                    case 3:
                        // The action is only returned to standby if it is still this skill, so a
                        // newer action started meanwhile is not overwritten.
                        if ((self.mChar.actionState == "attack") && (self.mChar.myCommand == "holyArmor")) {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            // On non-owning instances, the stored new and old positions and the
                            // direction are set to where the cast left the transform.
                            if (!self.mChar.isMine) {
                                self.mChar.nPosition = self.mTransform.position;
                                self.mChar.oPosition = self.mTransform.position;
                                self.mChar.nDirection = self.mTransform.forward;
                            }
                        }
                        // Marks the enumerator as finished (state 1), so any later MoveNext
                        // returns false at once.
                        YieldDefault(1);
                        return false;
                    default:
                        // Claims the action slot first; every later step compares against these
                        // two strings to detect interruption.
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = Time.time;
                        self.mChar.myCommand = "holyArmor";
                        // The cooldown is skipped only when getDoubleArt() is false and the
                        // character has the checked skill. In every other case the timeout, scaled
                        // by agiAdjust, is set.
                        if (self.getDoubleArt() || !self.mChar.hasSkill(0x1af)) {
                            self.mChar.addTimeOut("holyArmor", self.mChar.agiAdjust(240f));
                        }
                        // Snaps to the cast position and faces along the flattened cast direction,
                        // so every client starts the skill from the same pose.
                        self.mTransform.position = position;
                        self.mTransform.LookAt(position + Math.vFlat(direction));
                        self.animation.Rewind();
                        self.PlayAnimation("darkEdge", 0.2f);
                        self.animation.wrapMode = WrapMode.Once;
                        self.mChar.vMovement = self.mTransform.forward;
                        self.mChar.moveSpeed = 0.0f;
                        // Voices play when the "pvoice" preference is nonzero; it defaults to 1
                        // when unset.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
                            // Voices are heard for the owner, or in game types above 4 when the
                            // local team equals this character's original layer minus 7.
                            if (self.mChar.isMine || (Game.mGameType > 4) && (Game.mTeam == (self.mChar.mOriginalLayer - 7))) {
                                // Random.Range with int bounds excludes the upper bound, so this
                                // yields 0 or 1 and picks either voice with equal chance.
                                if (UnityEngine.Random.Range(0, 2) == 0) {
                                    PlayFirstVoice();
                                } else {
                                    PlaySecondVoice();
                                }
                            }
                        }
                        // The effect is loaded from Resources on first use and kept on the Wolf. A
                        // failed load leaves it null, so the load is retried and the error logged
                        // on each cast.
                        if (!self.holyArmorRingEffect) {
                            self.holyArmorRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/holyArmor_ring", typeof(GameObject));
                        }
                        if (self.holyArmorRingEffect) {
                            self.mChar.createEffect(self.holyArmorRingEffect, self.mTransform.position, self.mTransform.rotation);
                        } else {
                            Debug.LogError("Cannot find holyArmor_ring effect");
                        }
                        // Yielding 2 makes the next MoveNext run case 2 after 0.2 s.
                        return Yield(2, new WaitForSeconds(0.2f));
                }
            }
            /// <summary>
            /// Plays the first voice line, loading and caching the clip on first use. The owner
            /// hears it at full volume and others at 0.75.
            /// </summary>
            private void PlayFirstVoice() {
                if (!self.holyArmorVoice1) {
                    self.holyArmorVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/holyArmor1", typeof(AudioClip));
                }
                if (self.holyArmorVoice1) {
                    // One-shot playback lets the clip overlap other sounds on the same AudioSource
                    // without stopping them.
                    self.audio.PlayOneShot(self.holyArmorVoice1, self.mChar.isMine ? 1f : 0.75f);
                } else {
                    Debug.LogError("Cannot find holyArmor1 voice");
                }
            }
            private void PlaySecondVoice() {
                if (!self.holyArmorVoice2) {
                    self.holyArmorVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/holyArmor2", typeof(AudioClip));
                }
                if (self.holyArmorVoice2) {
                    self.audio.PlayOneShot(self.holyArmorVoice2, self.mChar.isMine ? 1f : 0.75f);
                } else {
                    Debug.LogError("Cannot find holyArmor2 voice");
                }
            }
        }
    }
    /// <summary>
    /// Factory for the art breaker coroutine, which strikes one chosen target. It holds the cast
    /// arguments, and each enumeration gets a fresh state machine built from them.
    /// </summary>
    [Serializable]
    internal sealed class ArtBreakerGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal Vector3 position;
        internal Vector3 direction;
        internal int targetID;
        internal Wolf self;
        /// <summary>
        /// Stores the cast position, direction, target actor number and owning Wolf for later
        /// enumerations.
        /// </summary>
        public ArtBreakerGenerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_) {
            position = mPos;
            direction = tDir;
            targetID = tID;
            self = self_;
        }
        /// <summary>
        /// Each call builds a new enumerator starting at state 0. The Vector3 arguments are copied
        /// as structs, while the Wolf reference is shared.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator() {
            return new Enumerator(position, direction, targetID, self);
        }
        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator {
            /// <summary>
            /// Resolved from the target actor number in the first step and reused in the hit step.
            /// </summary>
            internal GameObject target;
            internal CameraEffect cameraEffect;
            internal CharacterControl targetControl;
            internal Vector3 hitPoint;
            internal Vector3 position;
            internal Vector3 direction;
            internal int targetID;
            internal Wolf self;
            public Enumerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_) {
                position = mPos;
                direction = tDir;
                targetID = tID;
                self = self_;
            }
            /// <summary>
            /// Starts the cast, waits 1.0 s and resolves the hit on the owner. It then waits 0.3 s
            /// and returns to standby, about 1.3 s after the cast starts.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                    case 1:
                        return false;
                    case 2:
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "artBreaker") {
                            return false;
                        }
                        if (self.mChar.isMine && target) {
                            targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                            if (targetControl) {
                                // Compares squared distance to avoid a square root: 900 is 30
                                // squared. A target 25 units away (625) is attacked; one 31 units
                                // away (961) is rejected.
                                if ((target.transform.position - self.mTransform.position).sqrMagnitude > 900.0f) {
                                    // Out of range, the target gets an RPC_AddDamage call with the
                                    // code -81 and no hit position, and the local player is told
                                    // the target is too far.
                                    targetControl.RPC_AddDamage(-81, 0, 0, 0, Vector3.zero, self.mChar.ActorNr);
                                    Camera.main.SendMessage("newGameMessage", "Target too far");
                                } else if (self.mChar.hit(423, target, self.mChar.atk + self.mChar.talAdjust(30), 0, 0, Vector3.zero) != 0) {
                                    // The hit point is the centre of the target collider's bounds;
                                    // it is computed once and shared by the local call and the
                                    // event below.
                                    hitPoint = target.collider.bounds.center;
                                    // The hit handler is run directly on this client, and the same
                                    // name and arguments are passed to ActionEvent.
                                    self.RPC_artBreaker_hit(hitPoint, self.mTransform.forward, 0);
                                    self.ActionEvent("RPC_artBreaker_hit", hitPoint, self.mTransform.forward, 0);
                                    // A landed hit adds exactly one to the caster's sp and gives
                                    // the target a one-step "artCancel" status.
                                    self.mChar.sp = self.mChar.sp + 1;
                                    targetControl.RPC_AddStatus("artCancel", 1, 1, 0, self.mChar.ActorNr);
                                }
                            }
                        }
                        // Case 3 runs after 0.3 s and only returns the action to standby.
                        return Yield(3, new WaitForSeconds(0.3f));
                    case 3:
                        if ((self.mChar.actionState == "attack") && (self.mChar.myCommand == "artBreaker")) {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            if (!self.mChar.isMine) {
                                self.mChar.nPosition = self.mTransform.position;
                                self.mChar.oPosition = self.mTransform.position;
                                self.mChar.nDirection = self.mTransform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        // An actor number of 0 means no target, so the cast ends before touching
                        // action state, cooldown or animation.
                        if (targetID == 0) {
                            return false;
                        }
                        // The target is looked up by actor number; if that object is gone, the
                        // cast ends without starting.
                        target = (GameObject)PhotonClient.ActorNrList[targetID];
                        if (!target) {
                            return false;
                        }
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = Time.time;
                        self.mChar.myCommand = "artBreaker";
                        // Same cooldown rule as the other skills, but the timeout registered here
                        // is "artCancel" with a base of 120 scaled by agiAdjust.
                        if (self.getDoubleArt() || !self.mChar.hasSkill(0x1af)) {
                            self.mChar.addTimeOut("artCancel", self.mChar.agiAdjust(120f));
                        }
                        self.mTransform.position = position;
                        self.mTransform.LookAt(position + Math.vFlat(direction));
                        self.animation.Rewind();
                        self.PlayAnimation("artBreaker", 0.1f);
                        self.animation.wrapMode = WrapMode.Once;
                        self.mChar.vMovement = self.mTransform.forward;
                        self.mChar.moveSpeed = 0.0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
                            if (self.mChar.isMine || (Game.mGameType > 4) && (Game.mTeam == (self.mChar.mOriginalLayer - 7))) {
                                if (UnityEngine.Random.Range(0, 2) == 0) {
                                    PlayFirstVoice();
                                } else {
                                    PlaySecondVoice();
                                }
                            }
                        }
                        if (!self.artBreakerRingEffect) {
                            self.artBreakerRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/artBreaker_ring", typeof(GameObject));
                        }
                        if (self.artBreakerRingEffect) {
                            self.mChar.createEffect(self.artBreakerRingEffect, self.mTransform.position, self.mTransform.rotation);
                        } else {
                            Debug.LogError("Cannot find artBreaker_ring Effect");
                        }
                        // Blur is shown when the local player is either the caster or the target.
                        if (self.gameObject == Game.mPlayer || target == Game.mPlayer) {
                            cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddMotionBlur(5.0f, 2.0f, 2.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "speedMask", new Vector4(0.4f, 0.6f, 0.0f, 0.0f));
                        }
                        // The long 1.0 s wait lets the animation reach its strike before case 2
                        // resolves the hit.
                        return Yield(2, new WaitForSeconds(1.0f));
                }
            }
            /// <summary>
            /// Loads, caches and plays the first voice line, at full volume for the owner and 0.75
            /// for others.
            /// </summary>
            private void PlayFirstVoice() {
                if (!self.artBreakerVoice1) {
                    self.artBreakerVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/artBreaker1", typeof(AudioClip));
                }
                if (self.artBreakerVoice1) {
                    self.audio.PlayOneShot(self.artBreakerVoice1, self.mChar.isMine ? 1f : 0.75f);
                } else {
                    Debug.LogError("Cannot find artBreaker1 voice");
                }
            }
            /// <summary>
            /// Loads, caches and plays the second voice line, with the same volume rule as the
            /// first.
            /// </summary>
            private void PlaySecondVoice() {
                if (!self.artBreakerVoice2) {
                    self.artBreakerVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/artBreaker2", typeof(AudioClip));
                }
                if (self.artBreakerVoice2) {
                    self.audio.PlayOneShot(self.artBreakerVoice2, self.mChar.isMine ? 1f : 0.75f);
                } else {
                    Debug.LogError("Cannot find artBreaker2 voice");
                }
            }
        }
    }
    /// <summary>
    /// Factory for the mirror blade coroutine, which returns damage taken during a short window to
    /// one target. Each enumeration starts a fresh state machine from the stored arguments.
    /// </summary>
    [Serializable]
    internal sealed class MirrorBladeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal Vector3 position;
        internal Vector3 direction;
        internal int targetID;
        internal Wolf self;
        /// <summary>
        /// Stores the cast position, direction, target actor number and owning Wolf for later
        /// enumerations.
        /// </summary>
        public MirrorBladeGenerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_) {
            position = mPos;
            direction = tDir;
            targetID = tID;
            self = self_;
        }
        /// <summary>
        /// Each call returns a new enumerator at state 0, so a cast can be enumerated again from
        /// the start.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator() {
            return new Enumerator(position, direction, targetID, self);
        }
        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator {
            /// <summary>
            /// Caster HP recorded when the mirror appears; the later HP loss from this value
            /// becomes the returned damage.
            /// </summary>
            internal int startHp;
            internal CameraEffect cameraEffect;
            /// <summary>
            /// HP lost between the snapshot in case 2 and the check in case 4, a window of 0.8 s
            /// plus 0.4 s, about 1.2 s.
            /// </summary>
            internal int damage;
            internal GameObject target;
            internal CharacterControl targetControl;
            internal Vector3 hitPoint;
            internal Vector3 position;
            internal Vector3 direction;
            internal int targetID;
            internal Wolf self;
            public Enumerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_) {
                position = mPos;
                direction = tDir;
                targetID = tID;
                self = self_;
            }
            /// <summary>
            /// Steps run 0.2, 0.8, 0.4 and 0.4 s apart: start, mirror and HP snapshot, second
            /// animation, counter hit, then standby.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                    case 1:
                        return false;
                    case 2:
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "mirrorBlade") {
                            return false;
                        }
                        if (!self.mirrorBladeMirrorEffect) {
                            self.mirrorBladeMirrorEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/mirrorBlade_mirror", typeof(GameObject));
                        }
                        if (self.mirrorBladeMirrorEffect) {
                            self.mChar.createEffect(self.mirrorBladeMirrorEffect, self.mTransform.position, self.mTransform.rotation);
                        } else {
                            Debug.LogError("Cannot find mirrorBlade_mirror effect");
                        }
                        // The snapshot is taken on every instance, but only the owner later uses
                        // it.
                        startHp = self.mChar.hp;
                        return Yield(3, new WaitForSeconds(0.8f));
                    case 3:
                        // Each step rechecks the action and command, so an interrupted cast ends
                        // before dealing counter damage.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "mirrorBlade") {
                            return false;
                        }
                        // Switches to the second animation with no crossfade.
                        self.PlayAnimation("mirrorCounter2", 0.0f);
                        self.animation.wrapMode = WrapMode.Once;
                        if (self.gameObject == Game.mPlayer) {
                            cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddColorRamp("whiteRamp", "burstMask", 1.0f, new Vector4(0.4f, 0.0f, 0.2f, 0.2f));
                        }
                        return Yield(4, new WaitForSeconds(0.4f));
                    case 4:
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "mirrorBlade") {
                            return false;
                        }
                        // Only the owner computes and sends the counter damage, using its own HP
                        // values.
                        if (self.mChar.isMine) {
                            // For example, 1200 at the snapshot and 900 now give 300. A net heal
                            // makes this negative, and the clamp below turns it into 0.
                            damage = startHp - self.mChar.hp;
                            // The target is looked up again at hit time, so a target that left
                            // during the window is skipped silently.
                            target = (GameObject)PhotonClient.ActorNrList[targetID];
                            if (target) {
                                targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                if (targetControl) {
                                    // Damage is clamped to the range 0 to 1999, so a loss of 2500
                                    // sends 1999 and a net heal sends 0.
                                    targetControl.RPC_AddEffectDamage(433, Mathf.Clamp(damage, 0, 1999), 0, 0, Vector3.zero, self.mChar.ActorNr);
                                    // The hit point is the spot on the target's bounds closest to
                                    // a point 1.5 units above the caster.
                                    hitPoint = target.collider.ClosestPointOnBounds(self.mTransform.position + 1.5f * Vector3.up);
                                    self.RPC_mirrorBlade_hit(hitPoint, self.mTransform.forward, 0);
                                    self.ActionEvent("RPC_mirrorBlade_hit", hitPoint, self.mTransform.forward, 0);
                                }
                            }
                        }
                        // Case 5 runs after 0.4 s and only restores standby.
                        return Yield(5, new WaitForSeconds(0.4f));
                    case 5:
                        if ((self.mChar.actionState == "attack") && (self.mChar.myCommand == "mirrorBlade")) {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            if (!self.mChar.isMine) {
                                self.mChar.nPosition = self.mTransform.position;
                                self.mChar.oPosition = self.mTransform.position;
                                self.mChar.nDirection = self.mTransform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = Time.time;
                        self.mChar.myCommand = "mirrorBlade";
                        // The same cooldown rule applies, with a timeout of base 120 scaled by
                        // agiAdjust.
                        if (self.getDoubleArt() || !self.mChar.hasSkill(0x1af)) {
                            self.mChar.addTimeOut("mirrorBlade", self.mChar.agiAdjust(120f));
                        }
                        self.mTransform.position = position;
                        self.mTransform.LookAt(position + Math.vFlat(direction));
                        self.animation.Rewind();
                        self.PlayAnimation("mirrorCounter1", 0.0f);
                        self.animation.wrapMode = WrapMode.Once;
                        self.mChar.vMovement = self.mTransform.forward;
                        self.mChar.moveSpeed = 0.0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
                            if (self.mChar.isMine || (Game.mGameType > 4) && (Game.mTeam == (self.mChar.mOriginalLayer - 7))) {
                                if (UnityEngine.Random.Range(0, 2) == 0) {
                                    PlayFirstVoice();
                                } else {
                                    PlaySecondVoice();
                                }
                            }
                        }
                        if (!self.mirrorBladeRingEffect) {
                            self.mirrorBladeRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/mirrorBlade_ring", typeof(GameObject));
                        }
                        if (self.mirrorBladeRingEffect) {
                            self.mChar.createEffect(self.mirrorBladeRingEffect, self.mTransform.position, self.mTransform.rotation);
                        } else {
                            Debug.LogError("Cannot find mirrorBlade_ring effect");
                        }
                        // A short 0.2 s wait before the mirror step; HP changes during it are not
                        // counted in the damage.
                        return Yield(2, new WaitForSeconds(0.2f));
                }
            }
            /// <summary>
            /// Loads, caches and plays the first voice line, at full volume for the owner and 0.75
            /// for others.
            /// </summary>
            private void PlayFirstVoice() {
                if (!self.mirrorBladeVoice1) {
                    self.mirrorBladeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/mirrorBlade1", typeof(AudioClip));
                }
                if (self.mirrorBladeVoice1) {
                    self.audio.PlayOneShot(self.mirrorBladeVoice1, self.mChar.isMine ? 1f : 0.75f);
                } else {
                    Debug.LogError("Cannot find mirrorBlade1 voice");
                }
            }
            /// <summary>
            /// Loads, caches and plays the second voice line, with the same volume rule as the
            /// first.
            /// </summary>
            private void PlaySecondVoice() {
                if (!self.mirrorBladeVoice2) {
                    self.mirrorBladeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/mirrorBlade2", typeof(AudioClip));
                }
                if (self.mirrorBladeVoice2) {
                    self.audio.PlayOneShot(self.mirrorBladeVoice2, self.mChar.isMine ? 1f : 0.75f);
                } else {
                    Debug.LogError("Cannot find mirrorBlade2 voice");
                }
            }
        }
    }
    [Serializable]
    internal sealed partial class FeralAssaultGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal Vector3 position;
        internal Vector3 direction;
        internal Wolf self;
        /// <summary>
        /// Stores the cast position, direction and owning Wolf; unlike the other skills it takes no
        /// target actor number.
        /// </summary>
        public FeralAssaultGenerator(Vector3 mPos, Vector3 tDir, Wolf self_) {
            position = mPos;
            direction = tDir;
            self = self_;
        }
        /// <summary>
        /// Each call returns a fresh enumerator built from copies of the stored vectors and the
        /// shared Wolf reference.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator() {
            return new FeralAssaultEnumerator(position, direction, self);
        }
        [Serializable]
        internal sealed partial class FeralAssaultEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator {
            internal int passMask;
            internal UnityScript.Lang.Array passedTargets;
            internal CameraEffect cameraEffect;
            internal UnityScript.Lang.Array struckTargets;
            internal int tickCount;
            internal int hitMask;
            internal UnityScript.Lang.Array tickTargets;
            internal GameObject tickTarget;
            internal Vector3 tickHitPoint;
            internal System.Collections.IEnumerator tickEnumerator;
            internal GameObject blowTarget;
            internal Vector3 blowHitPoint;
            internal CameraEffect blowCameraEffect;
            internal System.Collections.IEnumerator blowEnumerator;
            internal Vector3 position;
            internal Vector3 direction;
            internal Wolf self;
            /// <summary>
            /// Keeps only the cast arguments; the other fields start at their defaults until the
            /// running steps fill them.
            /// </summary>
            public FeralAssaultEnumerator(Vector3 mPos, Vector3 tDir, Wolf self_) {
                position = mPos;
                direction = tDir;
                self = self_;
            }
        }
    }
}

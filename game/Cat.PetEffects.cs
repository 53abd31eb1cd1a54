/*
 * Runs the cat hero's timed actions as hand-written coroutine enumerators: casting a mount, using
 * a coin, playing a pet's attack effect, starting an icon activation, being knocked out and dying.
 * Each Generator class only stores its arguments and hands a fresh Enumerator to the RPC_ methods
 * at the bottom, which return it for the caller to drive. All but the death enumerator track
 * progress in _state: a first pass does the setup, state 2 or 3 marks a waiting loop or a later
 * stage, and state 1 means finished. The cast-style routines share mChar.actionState and myCommand
 * as a lock and stop as soon as anything else changes those two fields.
 */
using UnityEngine;
using System.Collections;

using Boo.Lang;

public partial class Cat : MonoBehaviour {
    [System.Serializable]
    internal sealed class UseMountGenerator : GenericGenerator<WaitForFixedUpdate> {
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal int mountId;
        internal Cat self;
        public UseMountGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Cat self_) {
            position = mPos;
            direction = tDir;
            mountId = tID;
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForFixedUpdate> GetEnumerator() { return new Cat.UseMountGenerator.UseMountEnumerator(position, direction, mountId, self); }
        [System.Serializable]
        internal sealed class UseMountEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate> {
            internal float castTime;
            internal float endTime;
            internal string mountCode;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal int mountId;
            internal Cat self;
            public UseMountEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Cat self_) {
                position = mPos;
                direction = tDir;
                mountId = tID;
                self = self_;
            }
            /// <summary>
            /// The first call, with state neither 1 nor 2, sets up the cast and then falls into the
            /// check below in the same call. Each later call, in state 2, only repeats that check
            /// once per fixed update. The loop ends, setting state 1 and returning false, on the
            /// first call where actionState is no longer "attack" or myCommand no longer "mount".
            /// </summary>
            public override bool MoveNext() {
                if (_state == 1) {
                    return false;
                }
                if (_state != 2) {
                    // Marking the character as attacking with the "mount" command is what keeps
                    // the loop below alive; any other code that resets either field cancels the
                    // cast.
                    self.mChar.actionState = "attack";
                    self.mChar.actionTime = UnityEngine.Time.time;
                    self.mChar.myCommand = "mount";
                    self.mChar.addTimeOut("mount", 12f);
                    // Snaps the cat to the cast position and turns it toward position offset by
                    // Math.vFlat(direction), so every client starts the cast from the same pose.
                    self.transform_0.position = position;
                    self.transform_0.LookAt(position + Math.vFlat(direction));
                    self.PlayAnimation("battle", 0.2f);
                    self.animation.wrapMode = UnityEngine.WrapMode.Loop;
                    // The movement direction is kept equal to the facing, but speed is zeroed, so
                    // the cat stands still while casting.
                    self.mChar.vMovement = self.transform_0.forward;
                    self.mChar.moveSpeed = 0f;
                    // The base cast of 6 seconds goes through mChar.magAdjust before endTime is
                    // fixed; that result, not 6, drives both the end time and the cast bar.
                    castTime = 6f;
                    castTime = self.mChar.magAdjust(castTime);
                    endTime = UnityEngine.Time.time + castTime;
                    // Only the object that is Game.mPlayer shows the cast bar, so other
                    // characters' casts never draw one on this screen.
                    if (self.gameObject == Game.mPlayer) {
                        self.gameGui.DisplayCastBar(castTime);
                    }
                }
                if (self.mChar.actionState == "attack" && self.mChar.myCommand == "mount") {
                    // Only the owning client finishes the cast; on other clients the loop keeps
                    // waiting until actionState or myCommand is changed elsewhere. Time.time equal
                    // to endTime already counts as finished.
                    if (self.mChar.isMine && !(UnityEngine.Time.time < endTime)) {
                        self.mChar.actionState = "standby";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "none";
                        // Voices play only when the "pvoice" preference is nonzero, with 1 as the
                        // default when it was never set.
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) {
                            // && binds tighter than ||, so this reads: the owner, or a game type
                            // above 4 where Game.mTeam equals mOriginalLayer minus 7.
                            if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7) {
                                // Random.Range with int bounds excludes the upper bound, so this
                                // yields 0 or 1 and picks between the two clips with even odds.
                                if (UnityEngine.Random.Range(0, 2) == 0) {
                                    // The clip is loaded from Resources only the first time and
                                    // cached on the cat; a failed load logs an error, and because
                                    // the field stays null the load is tried again on the next
                                    // cast.
                                    if (self.mountVoice1 == null) {
                                        self.mountVoice1 = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/mount1", typeof(UnityEngine.AudioClip));
                                    }
                                    if (self.mountVoice1 != null) {
                                        // Remote characters' voices play at 0.75 volume, the
                                        // owner's own at full volume.
                                        self.audio.PlayOneShot(self.mountVoice1, !self.mChar.isMine ? 0.75f : 1f);
                                    } else {
                                        UnityEngine.Debug.LogError("Cannot find mount1 voice");
                                    }
                                } else {
                                    if (self.mountVoice2 == null) {
                                        self.mountVoice2 = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/mount2", typeof(UnityEngine.AudioClip));
                                    }
                                    if (self.mountVoice2 != null) {
                                        self.audio.PlayOneShot(self.mountVoice2, !self.mChar.isMine ? 0.75f : 1f);
                                    } else {
                                        UnityEngine.Debug.LogError("Cannot find mount2 voice");
                                    }
                                }
                            }
                        }
                        // The mount id is mapped to a code string; "none" marks an unknown id,
                        // which is logged and sends no mount event, though the cast still ends
                        // normally.
                        mountCode = MountData.getCode(mountId);
                        if (mountCode != "none") {
                            self.mChar.MountEvent(mountCode, self.transform_0.position, self.transform_0.forward);
                        } else {
                            UnityEngine.Debug.LogError("Unknown mount id:" + mountId);
                        }
                    }
                    // Hands a WaitForFixedUpdate to the runner and records state 2, so the check
                    // repeats once per physics step. After the owner ends the cast this still
                    // yields once more; the next call sees standby and finishes.
                    return Yield(2, new UnityEngine.WaitForFixedUpdate());
                }
                YieldDefault(1);
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class UseCoinGenerator : GenericGenerator<WaitForFixedUpdate> {
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal int coinId;
        internal Cat self;
        public UseCoinGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Cat self_) {
            position = mPos;
            direction = tDir;
            coinId = tID;
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForFixedUpdate> GetEnumerator() { return new Cat.UseCoinGenerator.UseCoinEnumerator(position, direction, coinId, self); }
        [System.Serializable]
        internal sealed class UseCoinEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate> {
            internal string coinType;
            internal float endTime;
            internal UnityEngine.Vector3 spawnPosition;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal int coinId;
            internal Cat self;
            public UseCoinEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Cat self_) {
                position = mPos;
                direction = tDir;
                coinId = tID;
                self = self_;
            }
            /// <summary>
            /// As with the mount cast, the first call does the setup and then the shared check, and
            /// later calls in state 2 only repeat the check. Here every client ends the cast when
            /// time runs out, while only the owner spawns anything.
            /// </summary>
            public override bool MoveNext() {
                if (_state == 1) {
                    return false;
                }
                if (_state != 2) {
                    self.mChar.actionState = "attack";
                    self.mChar.actionTime = UnityEngine.Time.time;
                    self.mChar.myCommand = "coin";
                    self.transform_0.position = position;
                    self.transform_0.LookAt(position + Math.vFlat(direction));
                    self.PlayAnimation("battle", 0.2f);
                    self.animation.wrapMode = UnityEngine.WrapMode.Loop;
                    self.mChar.vMovement = self.transform_0.forward;
                    self.mChar.moveSpeed = 0f;
                    // The coin id is turned into a command, and the command into the type string
                    // that is later summoned or queued.
                    coinType = CoinData.getType(CoinData.getCommand(coinId));
                    // The owner only raises the Game.useCoin flag; other clients append the coin
                    // type to Game.useCoinList, one entry per remote use.
                    if (self.mChar.isMine) {
                        Game.useCoin = true;
                    } else {
                        Game.useCoinList.Add((object) coinType);
                    }
                    // The coin cast always lasts 3 seconds; unlike the mount and icon casts it is
                    // not passed through magAdjust.
                    endTime = UnityEngine.Time.time + 3f;
                    if (self.gameObject == Game.mPlayer) {
                        self.gameGui.DisplayCastBar(3f);
                    }
                }
                if (self.mChar.actionState == "attack" && self.mChar.myCommand == "coin") {
                    // With no isMine check here, all clients return the cat to standby once 3
                    // seconds have passed.
                    if (!(UnityEngine.Time.time < endTime)) {
                        self.mChar.actionState = "standby";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "none";
                        if (self.mChar.isMine) {
                            // Asks Math.getSpawnVector for a point starting one unit above the
                            // cat, along a local direction of 3 forward and 1 down turned into
                            // world space. A zero result is taken as no point found and replaced
                            // by the cat's own position.
                            spawnPosition = Math.getSpawnVector(self.transform.position + UnityEngine.Vector3.up, self.transform.TransformDirection(0f, -1f, 3f));
                            if (spawnPosition == UnityEngine.Vector3.zero) {
                                spawnPosition = self.transform.position;
                            }
                            // Summoning happens only on the owner, so one coin use produces one
                            // summon rather than one per client.
                            self.mChar.SummonEvent(coinType, spawnPosition, self.transform.forward);
                        }
                    }
                    return Yield(2, new UnityEngine.WaitForFixedUpdate());
                }
                YieldDefault(1);
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class PetEffectGenerator : GenericGenerator<YieldInstruction> {
        internal UnityEngine.Vector3 position;
        internal int effectId;
        internal Cat self;
        public PetEffectGenerator(UnityEngine.Vector3 mPos, int tID, Cat self_) {
            position = mPos;
            effectId = tID;
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.YieldInstruction> GetEnumerator() { return new Cat.PetEffectGenerator.PetEffectEnumerator(position, effectId, self); }
        [System.Serializable]
        internal sealed class PetEffectEnumerator : GenericGeneratorEnumerator<YieldInstruction> {
            /// <summary>
            /// Each prefab field holds one effect loaded on demand, and only the one matching id
            /// gets filled. layerMask, hitCount, targets and targetControl are reset on the first
            /// pass.
            /// </summary>
            internal int layerMask;
            internal int hitCount;
            internal UnityScript.Lang.Array targets;
            internal CharacterControl targetControl;
            internal int id;
            internal UnityEngine.GameObject punchHitPrefab;
            internal UnityEngine.GameObject fanHitPrefab;
            internal UnityEngine.GameObject bubbleHitPrefab;
            internal UnityEngine.GameObject iceFieldPrefab;
            internal UnityEngine.GameObject awarenessPrefab;
            internal UnityEngine.GameObject lightningPrefab;
            internal UnityEngine.GameObject crystalDropPrefab;
            internal UnityEngine.GameObject thornStrikePrefab;
            internal UnityEngine.GameObject meteoraPrefab;
            internal UnityEngine.GameObject target;
            internal IEnumerator targetEnumerator;
            internal UnityEngine.GameObject earthQuakePrefab;
            internal UnityEngine.GameObject multiStrikePrefab;
            internal UnityEngine.GameObject chaosRayPrefab;
            internal UnityEngine.GameObject chaosRay;
            internal UnityEngine.GameObject chaosTarget;
            internal float nextTickTime;
            internal int tickCount;
            internal BoltEmitter boltEmitter;
            internal UnityEngine.Vector3 position;
            internal int effectId;
            internal Cat self;
            public PetEffectEnumerator(UnityEngine.Vector3 mPos, int tID, Cat self_) {
                position = mPos;
                effectId = tID;
                self = self_;
            }
            /// <summary>
            /// The first pass spawns the effect for effectId. Id 644 then waits one second and
            /// deals area damage in state 2, 647 keeps a beam running in state 3, and every other
            /// id finishes at once.
            /// </summary>
            public override bool MoveNext() {
                if (_state == 1) {
                    return false;
                }
                if (_state == 2) {
                    // The area damage is dealt only by the owner and only when Game.mGameType is
                    // above 4; in every other case the meteor effect is visual only.
                    if (self.mChar.isMine && Game.mGameType > 4) {
                        // Takes the fixed mask minus the bit of the cat's own layer; the chaos
                        // ray's target search uses the same expression.
                        layerMask = 130816 - (1 << self.gameObject.layer);
                        targets = Damage.FindAreaTarget(position, 6f, 3f * self.mChar.rangeMod, layerMask);
                        // targets is a UnityScript Array, so it is walked with the UnityScript
                        // runtime enumerator, and any item that is not already a GameObject is
                        // coerced to one before the cast.
                        targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                        while (targetEnumerator.MoveNext()) {
                            object current = targetEnumerator.Current;
                            if (!(current is UnityEngine.GameObject)) {
                                current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                            }
                            target = (UnityEngine.GameObject) current;
                            // Targets without a CharacterControl take no damage and are passed
                            // over.
                            targetControl = (CharacterControl) target.GetComponent(typeof(CharacterControl));
                            UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                            if (targetControl != null) {
                                // Damage grows by 20 per point of petNumber, for example 40 at 0, 60
                                // at 1 and 100 at 3. The effect id 644 is passed so the receiver
                                // can tell which pet attack hit it.
                                targetControl.RPC_AddDamage(644, 40 + 20 * self.petNumber, 0, 0, UnityEngine.Vector3.zero, self.mChar.ActorNr);
                            }
                        }
                    }
                    YieldDefault(1);
                    return false;
                }
                if (_state != 3) {
                    layerMask = 0;
                    hitCount = 0;
                    targets = null;
                    targetControl = null;
                    // id is a copy of effectId. Each branch loads one prefab from Resources and
                    // spawns it at position, logging an error if it cannot be loaded. An id with
                    // no branch spawns nothing and just ends.
                    id = effectId;
                    if (id == 311) {
                        punchHitPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniPunch_hit", typeof(UnityEngine.GameObject));
                        if (punchHitPrefab != null) {
                            Object.Instantiate(punchHitPrefab, position, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find mMiniPunch_hit effect");
                        }
                    } else if (id == 312) {
                        fanHitPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniFan_hit", typeof(UnityEngine.GameObject));
                        if (fanHitPrefab != null) {
                            Object.Instantiate(fanHitPrefab, position, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find mMiniFan_hit effect");
                        }
                    } else if (id == 313) {
                        bubbleHitPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniBubble_hit", typeof(UnityEngine.GameObject));
                        if (bubbleHitPrefab != null) {
                            Object.Instantiate(bubbleHitPrefab, position, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find mMiniBubble_hit effect");
                        }
                    } else if (id == 411) {
                        iceFieldPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/smallIceField", typeof(UnityEngine.GameObject));
                        if (iceFieldPrefab != null) {
                            Object.Instantiate(iceFieldPrefab, position, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find mSmallIceField effect");
                        }
                    } else if (id == 451) {
                        awarenessPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/smallAwareness", typeof(UnityEngine.GameObject));
                        if (awarenessPrefab != null) {
                            Object.Instantiate(awarenessPrefab, position, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find smallAwareness effect");
                        }
                    } else if (id == 641) {
                        lightningPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniLightning", typeof(UnityEngine.GameObject));
                        if (lightningPrefab != null) {
                            // The lightning effect is spawned 12 units above the target point
                            // instead of at it.
                            Object.Instantiate(lightningPrefab, position + 12f * UnityEngine.Vector3.up, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find mMiniLightning effect");
                        }
                    } else if (id == 642) {
                        crystalDropPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniCrystalDrop", typeof(UnityEngine.GameObject));
                        if (crystalDropPrefab != null) {
                            Object.Instantiate(crystalDropPrefab, position, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find mMiniCrystalDrop effect");
                        }
                    } else if (id == 643) {
                        thornStrikePrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniThornStrike", typeof(UnityEngine.GameObject));
                        if (thornStrikePrefab != null) {
                            Object.Instantiate(thornStrikePrefab, position, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find mMiniThornStrike effect");
                        }
                    } else if (id == 644) {
                        meteoraPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniMeteora", typeof(UnityEngine.GameObject));
                        if (meteoraPrefab != null) {
                            Object.Instantiate(meteoraPrefab, position, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find mMiniMeteora effect");
                        }
                        // The meteor waits one second before its damage. The wait is yielded
                        // whether or not the prefab loaded, so the owner still deals damage even
                        // when the visual is missing.
                        return Yield(2, new UnityEngine.WaitForSeconds(1f));
                    } else if (id == 645) {
                        earthQuakePrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniEarthQuake", typeof(UnityEngine.GameObject));
                        if (earthQuakePrefab != null) {
                            Object.Instantiate(earthQuakePrefab, position, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find mMiniEarthQuake effect");
                        }
                    } else if (id == 646) {
                        multiStrikePrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniMultiStrike", typeof(UnityEngine.GameObject));
                        if (multiStrikePrefab != null) {
                            Object.Instantiate(multiStrikePrefab, position, Quaternion.identity);
                        } else {
                            UnityEngine.Debug.LogError("Cannot find mMiniMultiStrike effect");
                        }
                    } else if (id == 647) {
                        chaosRayPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniChaosRay", typeof(UnityEngine.GameObject));
                        if (chaosRayPrefab != null) {
                            // The ray starts at the pet's position, not at position; position only
                            // serves as the point FindClosestNonDeadTarget searches from.
                            chaosRay = (UnityEngine.GameObject) Object.Instantiate(chaosRayPrefab, self.mChar.mPet.transform.position, Quaternion.identity);
                            chaosTarget = Damage.FindClosestNonDeadTarget(position, 6f, 130816 - (1 << self.gameObject.layer));
                            // The first damage tick comes 0.4 seconds after the ray appears.
                            nextTickTime = UnityEngine.Time.time + 0.4f;
                            tickCount = 0;
                            // The beam's BoltEmitter is aimed only when both the ray and a target
                            // exist; with no target the loop below ends on its first check.
                            if (chaosRay != null && chaosTarget != null) {
                                boltEmitter = (BoltEmitter) chaosRay.GetComponent(typeof(BoltEmitter));
                                if (boltEmitter != null) {
                                    boltEmitter.TargetObject = chaosTarget;
                                }
                            }
                        } else {
                            UnityEngine.Debug.LogError("Cannot find miniChaosRay effect");
                            // If the ray prefab cannot be loaded the routine ends here, before the
                            // tick loop is reached.
                            YieldDefault(1);
                            return false;
                        }
                    }
                    // Every id except 647 ends right after its effect is spawned; 647 falls
                    // straight into the tick loop in the same call.
                    if (id != 647) {
                        YieldDefault(1);
                        return false;
                    }
                }
                // The beam loop lasts while the pet, the ray and the target all exist. Unity's
                // null comparison is also true for destroyed objects, so destroying any one of
                // them ends the loop at the next step.
                if (self.mChar.mPet != null && chaosRay != null && chaosTarget != null) {
                    // Every fixed update the ray follows the pet, one unit above it.
                    chaosRay.transform.position = self.mChar.mPet.transform.position + UnityEngine.Vector3.up;
                    // A tick fires once Time.time goes past nextTickTime, and the next one is
                    // scheduled 0.4 seconds after that moment, so ticks follow frame timing
                    // instead of an exact grid.
                    if (!(UnityEngine.Time.time <= nextTickTime)) {
                        nextTickTime = UnityEngine.Time.time + 0.4f;
                        if (self.mChar.isMine) {
                            targetControl = (CharacterControl) chaosTarget.GetComponent(typeof(CharacterControl));
                            if (targetControl != null) {
                                // Each tick deals 15 plus 5 per point of petNumber, so 25 damage at 2.
                                // Only the owning client sends it, so the effect shown on other
                                // clients never adds a second hit.
                                targetControl.RPC_AddDamage(647, 15 + 5 * self.petNumber, 0, 0, UnityEngine.Vector3.zero, self.mChar.ActorNr);
                            }
                        }
                    }
                    return Yield(3, new UnityEngine.WaitForFixedUpdate());
                }
                YieldDefault(1);
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class ActivateIcon1Generator : GenericGenerator<WaitForFixedUpdate> {
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal int iconId;
        internal Cat self;
        public ActivateIcon1Generator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Cat self_) {
            position = mPos;
            direction = tDir;
            iconId = tID;
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForFixedUpdate> GetEnumerator() { return new Cat.ActivateIcon1Generator.ActivateIcon1Enumerator(position, direction, iconId, self); }
        [System.Serializable]
        internal sealed class ActivateIcon1Enumerator : GenericGeneratorEnumerator<WaitForFixedUpdate> {
            internal float castTime;
            internal float endTime;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal int iconId;
            internal Cat self;
            public ActivateIcon1Enumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Cat self_) {
                position = mPos;
                direction = tDir;
                iconId = tID;
                self = self_;
            }
            /// <summary>
            /// The first pass plays the activation voice, sets up the cast and starts the timer.
            /// After that, in state 2, each fixed update checks that the cast is still the current
            /// action and, on the owner, whether time is up.
            /// </summary>
            public override bool MoveNext() {
                if (_state == 1) {
                    return false;
                }
                if (_state != 2) {
                    self.mChar.actionState = "attack";
                    self.mChar.actionTime = UnityEngine.Time.time;
                    self.mChar.myCommand = "activateIcon";
                    self.transform_0.position = position;
                    self.transform_0.LookAt(position + Math.vFlat(direction));
                    self.PlayAnimation("battle", 0.2f);
                    self.animation.wrapMode = UnityEngine.WrapMode.Loop;
                    self.mChar.vMovement = self.transform_0.forward;
                    self.mChar.moveSpeed = 0f;
                    if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) {
                        if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7) {
                            if (self.activateVoice1 == null) {
                                self.activateVoice1 = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/activate1", typeof(UnityEngine.AudioClip));
                            }
                            if (self.activateVoice1 != null) {
                                self.audio.PlayOneShot(self.activateVoice1, !self.mChar.isMine ? 0.75f : 1f);
                            } else {
                                UnityEngine.Debug.LogError("Cannot find activate1 voice");
                            }
                        }
                    }
                    // The default cast is 12 seconds. An iconId of 100 or more also carries its
                    // own cast time: castTime comes from Math.div(iconId, 100f), and iconId keeps
                    // only its last two digits, so 1507 becomes icon 7. Values below 100 keep the
                    // 12 second default.
                    castTime = 12f;
                    if (iconId >= 100) {
                        castTime = Math.div(iconId, 100f);
                        iconId %= 100;
                    }
                    castTime = self.mChar.magAdjust(castTime);
                    endTime = UnityEngine.Time.time + castTime;
                    if (self.gameObject == Game.mPlayer) {
                        self.gameGui.DisplayCastBar(castTime);
                    }
                }
                if (self.mChar.actionState == "attack" && self.mChar.myCommand == "activateIcon") {
                    // When time is up the owner runs the second stage locally, and sends it on
                    // through ActionEvent only if the Photon client is initialized, so the step
                    // also runs with no network client. This loop does not reset actionState
                    // itself; it ends only once actionState or myCommand changes.
                    if (self.mChar.isMine && !(UnityEngine.Time.time < endTime)) {
                        self.RPC_activateIcon2(self.transform_0.position, self.transform_0.forward, iconId);
                        if (PhotonClient.IsInitialized()) {
                            self.ActionEvent("RPC_activateIcon2", self.transform_0.position, self.transform_0.forward, iconId);
                        }
                    }
                    return Yield(2, new UnityEngine.WaitForFixedUpdate());
                }
                YieldDefault(1);
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class KoGenerator : GenericGenerator<UnityEngine.WaitForSeconds> {
        internal UnityScript.Lang.Array args;
        internal Cat self;
        public KoGenerator(UnityScript.Lang.Array nArray, Cat self_) {
            args = nArray;
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() { return new Cat.KoGenerator.KoEnumerator(args, self); }
        [System.Serializable]
        internal sealed class KoEnumerator : GenericGeneratorEnumerator<WaitForSeconds> {
            internal UnityEngine.Vector3 knockPosition;
            internal UnityEngine.Vector3 knockDirection;
            internal UnityScript.Lang.Array args;
            internal Cat self;
            public KoEnumerator(UnityScript.Lang.Array nArray, Cat self_) {
                args = nArray;
                self = self_;
            }
            /// <summary>
            /// Runs the knockout in three stages: fall and wait 3 seconds, play "getUp" and wait 1
            /// second, then return to standby, about 4 seconds in all. Each later stage first
            /// checks that actionState is still "ko", so a death or other state change during a
            /// wait ends the routine without getting up.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                case 1:
                    return false;
                case 2:
                    if (self.mChar.actionState != "ko") {
                        return false;
                    }
                    self.animation.Play("getUp");
                    self.animation.wrapMode = UnityEngine.WrapMode.Once;
                    return Yield(3, new UnityEngine.WaitForSeconds(1f));
                case 3:
                    if (self.mChar.actionState == "ko") {
                        self.mChar.actionState = "standby";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "none";
                        self.mChar.ko = self.mChar.mko;
                        YieldDefault(1);
                    }
                    return false;
                }
                // A cat that is already knocked out or dead ignores a new knockout, so knockouts
                // never stack or restart the timer.
                if (self.mChar.actionState == "ko" || self.mChar.actionState == "dead") {
                    return false;
                }
                // The array items are unboxed as Vector3; any other type in those slots throws on
                // the cast.
                knockPosition = (UnityEngine.Vector3) args[0];
                knockDirection = (UnityEngine.Vector3) args[1];
                // mChar.ko is held at 0 for the whole knockout; the last stage sets it back to
                // mChar.mko.
                self.mChar.ko = 0;
                self.mChar.actionState = "ko";
                self.mChar.actionTime = UnityEngine.Time.time;
                self.mChar.myCommand = "none";
                self.mChar.vMovement = UnityEngine.Vector3.zero;
                self.mChar.moveSpeed = 0f;
                self.animation.Play("ko");
                self.animation.wrapMode = UnityEngine.WrapMode.Once;
                // The same voice rules as the mount cast: preference on by default, the owner or
                // the matching team in game types above 4, and a random pick between two cached
                // clips.
                if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) {
                    if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7) {
                        if (UnityEngine.Random.Range(0, 2) == 0) {
                            if (self.koVoice1 == null) {
                                self.koVoice1 = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/ko1", typeof(UnityEngine.AudioClip));
                            }
                            if (self.koVoice1 != null) {
                                self.audio.PlayOneShot(self.koVoice1, !self.mChar.isMine ? 0.75f : 1f);
                            } else {
                                UnityEngine.Debug.LogError("Cannot find ko1 voice");
                            }
                        } else {
                            if (self.koVoice2 == null) {
                                self.koVoice2 = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/ko2", typeof(UnityEngine.AudioClip));
                            }
                            if (self.koVoice2 != null) {
                                self.audio.PlayOneShot(self.koVoice2, !self.mChar.isMine ? 0.75f : 1f);
                            } else {
                                UnityEngine.Debug.LogError("Cannot find ko2 voice");
                            }
                        }
                    }
                }
                return Yield(2, new UnityEngine.WaitForSeconds(3f));
            }
        }
    }
    [System.Serializable]
    internal sealed partial class DeadGenerator : GenericGenerator<UnityEngine.WaitForSeconds> {
        /// <summary>
        /// These fields hold the array handed to playDieAnim and the cat that runs it.
        /// </summary>
        internal UnityScript.Lang.Array nArray;
        internal Cat self_;
        public DeadGenerator(UnityScript.Lang.Array nArray, Cat self_) {
            this.nArray = nArray;
            this.self_ = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() { return new Cat.DeadGenerator.DeadEnumerator(nArray, self_); }
        [System.Serializable]
        internal sealed partial class DeadEnumerator : GenericGeneratorEnumerator<WaitForSeconds> {
            internal UnityEngine.Vector3 tvd;
            internal UnityEngine.Vector3 tve;
            internal UnityScript.Lang.Array nArray;
            internal Cat self_;
            public DeadEnumerator(UnityScript.Lang.Array nArray, Cat self_) {
                this.nArray = nArray;
                this.self_ = self_;
            }
            // The body of this coroutine is Cat.playDieAnim (Cat.DeathAndHitEffects.cs); this runs it step by step.
            private System.Collections.IEnumerator routine;
            public override bool MoveNext() {
                if (routine == null) routine = self_.playDieAnim(nArray);
                // Returns false once the wrapped routine ends. Otherwise it passes on the
                // routine's current value, and anything that is not a WaitForSeconds arrives as
                // null.
                return routine.MoveNext() && Yield(2, routine.Current as WaitForSeconds);
            }
        }
    }

    /// <summary>
    /// Each RPC_ method builds a new generator and returns a fresh enumerator, so overlapping calls
    /// keep separate state. Nothing happens until the caller runs the enumerator, for example as a
    /// coroutine.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_useItem(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new UseItemGenerator(mPos, tDir, tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_useMount(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new UseMountGenerator(mPos, tDir, tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_useCoin(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new UseCoinGenerator(mPos, tDir, tID, this).GetEnumerator(); }
    /// <summary>
    /// tDir is accepted but is not passed on to the pet effect.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_petEffect(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new PetEffectGenerator(mPos, tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_activateIcon1(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new ActivateIcon1Generator(mPos, tDir, tID, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_ko(UnityScript.Lang.Array nArray) { return new KoGenerator(nArray, this).GetEnumerator(); }
    public virtual System.Collections.IEnumerator RPC_dead(UnityScript.Lang.Array nArray) { return new DeadGenerator(nArray, this).GetEnumerator(); }
    /// <summary>
    /// Revival does not use the generator pattern and returns RevivePlayerDelay directly.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_revive(UnityScript.Lang.Array nArray) { return RevivePlayerDelay(nArray); }
}

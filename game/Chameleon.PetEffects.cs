/*
 * Runs the Chameleon hero's timed actions as Boo generator coroutines: mounting, using a coin, pet
 * skill effects, activating an icon, being knocked out, and the data for dying. Each outer
 * generator only stores its arguments and the owning Chameleon, and GetEnumerator builds a fresh
 * enumerator whose MoveNext is a small state machine: state 0 does the setup, state 1 means
 * finished, and states 2 and 3 are the continuation steps. The three cast routines write
 * actionState, actionTime and myCommand on self_.mChar, then keep looping only while those still
 * read "attack" plus their own command, so any other action that overwrites them ends the routine.
 * Mounting, coin summons and damage are applied only when mChar.isMine, while animations and hit
 * effects play on every client.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

public partial class Chameleon : MonoBehaviour
{
    /// <summary>
    /// Generator for the mount cast: mPos and tDir set where the hero stands and which way it
    /// faces, and tID is the mount id that MountData.getCode later turns into a mount code.
    /// </summary>
    [System.Serializable]
    internal sealed class UseMountGenerator : GenericGenerator<WaitForFixedUpdate>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int tID;
        internal Chameleon self_;

        public UseMountGenerator(Vector3 mPos, Vector3 tDir, int tID, Chameleon self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.self_ = self_;
        }

        /// <summary>
        /// Each enumeration gets its own MountEnumerator, so the cast timer and state are never
        /// shared between two runs.
        /// </summary>
        public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
        {
            return new MountEnumerator(mPos, tDir, tID, self_);
        }

        /// <summary>
        /// Holds the cast's progress between fixed updates; castTime and endTime are set once
        /// during setup and read on every later tick.
        /// </summary>
        [System.Serializable]
        internal sealed class MountEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate>, IEnumerator
        {
            internal float castTime;
            internal float endTime;
            internal string mountCode;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int tID;
            internal Chameleon self_;

            public MountEnumerator(Vector3 mPos, Vector3 tDir, int tID, Chameleon self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.self_ = self_;
            }

            /// <summary>
            /// Boo's generator runtime starts _state at 0, so the first call takes the default
            /// branch; Yield(2, ...) stores state 2 so later calls skip setup, and YieldDefault(1)
            /// marks the enumerator finished so further calls return false.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        break;

                    // Setup snaps the hero to mPos, faces it along tDir with the direction
                    // flattened by Math.vFlat, and zeroes moveSpeed so the character stands still
                    // in the looping battle pose for the whole cast.
                    default:
                        self_.mChar.actionState = "attack";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "mount";
                        // Registers a 12-second "mount" timeout on the character, separate from
                        // the cast time computed below.
                        self_.mChar.addTimeOut("mount", 12f);
                        self_.myTransform.position = mPos;
                        self_.myTransform.LookAt(mPos + Math.vFlat(tDir));
                        self_.PlayAnimation("battle", 0.2f);
                        self_.animation.wrapMode = WrapMode.Loop;
                        self_.mChar.vMovement = self_.myTransform.forward;
                        self_.mChar.moveSpeed = 0f;
                        // The 6-second base cast goes through magAdjust before the end time is
                        // fixed, so the cast bar and the finish check use the same adjusted value.
                        castTime = 6f;
                        castTime = self_.mChar.magAdjust(castTime);
                        endTime = Time.time + castTime;
                        // Only the locally controlled player's object shows the cast bar; remote
                        // copies of the hero run the same timer without UI.
                        if (self_.gameObject == Game.mPlayer)
                        {
                            self_.gameGui.DisplayCastBar(castTime);
                        }
                        break;
                }

                // The loop continues only while this cast still owns the action state; if anything
                // sets actionState or myCommand to something else, the next tick falls through to
                // YieldDefault(1) and the routine ends.
                if ((self_.mChar.actionState == "attack") && (self_.mChar.myCommand == "mount"))
                {
                    // Only the owning client finishes the cast. On other clients this stays false,
                    // so their loop keeps ticking until actionState or myCommand is changed
                    // elsewhere.
                    if (self_.mChar.isMine && !(Time.time < endTime))
                    {
                        // Resetting to standby before the mount event makes the next tick fail the
                        // check above, so the routine ends one fixed update after the mount.
                        self_.mChar.actionState = "standby";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "none";
                        // Voice lines obey the pvoice preference, which counts as on when it has
                        // never been set.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            // The voice plays for the owner and, when Game.mGameType is above 4,
                            // for clients whose team equals the hero's original layer minus 7; for
                            // example mOriginalLayer 8 matches mTeam 1.
                            if (self_.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (self_.mChar.mOriginalLayer - 7))))
                            {
                                // Random.Range with int bounds excludes the upper bound, so this
                                // picks mount1 or mount2 with equal odds.
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    // Clips are loaded once and cached on the Chameleon, so later
                                    // casts reuse them; a failed load leaves the field empty and
                                    // is retried on the next cast.
                                    if (!self_.mount1Voice)
                                    {
                                        self_.mount1Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/mount1", typeof(AudioClip)) as AudioClip;
                                    }
                                    if (self_.mount1Voice)
                                    {
                                        // Remote heroes' voices play at 0.75 volume, the owner's
                                        // at full volume.
                                        self_.audio.PlayOneShot(self_.mount1Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find mount1 voice");
                                    }
                                }
                                else
                                {
                                    if (!self_.mount2Voice)
                                    {
                                        self_.mount2Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/mount2", typeof(AudioClip)) as AudioClip;
                                    }
                                    if (self_.mount2Voice)
                                    {
                                        self_.audio.PlayOneShot(self_.mount2Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find mount2 voice");
                                    }
                                }
                            }
                        }
                        // MountData.getCode yields "none" for an id it cannot map; in that case no
                        // mount event is sent and the id is logged instead.
                        mountCode = MountData.getCode(tID);
                        if (mountCode != "none")
                        {
                            self_.mChar.MountEvent(mountCode, self_.myTransform.position, self_.myTransform.forward);
                        }
                        else
                        {
                            Debug.LogError(Boo.Lang.Runtime.RuntimeServices.op_Addition("Unknown mount id:", tID));
                        }
                    }
                    // Waits one fixed physics step before checking the cast again.
                    return Yield(2, new WaitForFixedUpdate());
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Generator for the coin action; tID is a coin id that CoinData maps to a command and then to
    /// the type that gets summoned.
    /// </summary>
    [System.Serializable]
    internal sealed class UseCoinGenerator : GenericGenerator<WaitForFixedUpdate>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int tID;
        internal Chameleon self_;

        public UseCoinGenerator(Vector3 mPos, Vector3 tDir, int tID, Chameleon self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
        {
            return new CoinEnumerator(mPos, tDir, tID, self_);
        }

        /// <summary>
        /// coinType is resolved once at setup and reused when the summon fires three seconds later.
        /// </summary>
        [System.Serializable]
        internal sealed class CoinEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate>, IEnumerator
        {
            internal string coinType;
            internal float endTime;
            internal Vector3 spawnPos;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int tID;
            internal Chameleon self_;

            public CoinEnumerator(Vector3 mPos, Vector3 tDir, int tID, Chameleon self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.self_ = self_;
            }

            /// <summary>
            /// Same state layout as the mount cast: default is setup, 2 is a fixed-update tick, 1
            /// is finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        break;

                    default:
                        self_.mChar.actionState = "attack";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "coin";
                        self_.myTransform.position = mPos;
                        self_.myTransform.LookAt(mPos + Math.vFlat(tDir));
                        self_.PlayAnimation("battle", 0.2f);
                        self_.animation.wrapMode = WrapMode.Loop;
                        self_.mChar.vMovement = self_.myTransform.forward;
                        self_.mChar.moveSpeed = 0f;
                        // The coin id goes through two lookups: getCommand turns tID into a
                        // command, and getType turns that command into the summon type.
                        coinType = CoinData.getType(CoinData.getCommand(tID));
                        // The owner only raises the Game.useCoin flag, while remote copies append
                        // the coin type to Game.useCoinList, once per cast on each client.
                        if (self_.mChar.isMine)
                        {
                            Game.useCoin = true;
                        }
                        else
                        {
                            Game.useCoinList.Add(coinType);
                        }
                        // Unlike the mount and icon casts, the 3-second duration is fixed and not
                        // passed through magAdjust.
                        endTime = Time.time + 3f;
                        if (self_.gameObject == Game.mPlayer)
                        {
                            self_.gameGui.DisplayCastBar(3f);
                        }
                        break;
                }

                if ((self_.mChar.actionState == "attack") && (self_.mChar.myCommand == "coin"))
                {
                    // Every client resets to standby when the time is up, so this loop ends on all
                    // clients; only the owner spawns the summon.
                    if (!(Time.time < endTime))
                    {
                        self_.mChar.actionState = "standby";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "none";
                        if (self_.mChar.isMine)
                        {
                            // Asks for a spawn point starting one unit above the hero, along a
                            // direction three units forward and one unit down in the hero's local
                            // frame; TransformDirection rotates that offset into world space.
                            spawnPos = Math.getSpawnVector(self_.transform.position + Vector3.up, self_.transform.TransformDirection(0, -1, 3));
                            // A zero vector is treated as no spawn point found, and the summon
                            // falls back to the hero's own position.
                            if (spawnPos == Vector3.zero)
                            {
                                spawnPos = self_.transform.position;
                            }
                            self_.mChar.SummonEvent(coinType, spawnPos, self_.transform.forward);
                        }
                    }
                    return Yield(2, new WaitForFixedUpdate());
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Plays a pet skill's visual effect chosen by the skill id in tID; ids 644 and 647 also deal
    /// damage in later steps.
    /// </summary>
    [System.Serializable]
    internal sealed class RPC_petEffectRoutine : GenericGenerator<YieldInstruction>
    {
        internal Vector3 mPos;
        internal int tID;
        internal Chameleon self_;

        public RPC_petEffectRoutine(Vector3 mPos, int tID, Chameleon self_)
        {
            this.mPos = mPos;
            this.tID = tID;
            this.self_ = self_;
        }

        public override IEnumerator<YieldInstruction> GetEnumerator()
        {
            return new PetSkillEnumerator(mPos, tID, self_);
        }

        /// <summary>
        /// Each skill's effect prefab has its own field; the chaos-ray fields and nextTickTime
        /// carry the ray between fixed updates.
        /// </summary>
        [System.Serializable]
        internal sealed class PetSkillEnumerator : GenericGeneratorEnumerator<YieldInstruction>, IEnumerator
        {
            internal int layerMask;
            internal int counter;
            internal Array targets;
            internal CharacterControl target;
            internal int skillId;
            internal GameObject punchEffect;
            internal GameObject fanEffect;
            internal GameObject bubbleEffect;
            internal GameObject iceFieldEffect;
            internal GameObject awarenessEffect;
            internal GameObject lightningEffect;
            internal GameObject crystalDropEffect;
            internal GameObject thornStrikeEffect;
            internal GameObject meteoraEffect;
            internal GameObject targetObject;
            internal IEnumerator targetEnumerator;
            internal GameObject earthQuakeEffect;
            internal GameObject multiStrikeEffect;
            internal GameObject chaosRayEffect;
            internal GameObject chaosRay;
            internal GameObject chaosTarget;
            internal float nextTickTime;
            internal int tickCount;
            internal BoltEmitter boltEmitter;
            internal Vector3 mPos;
            internal int tID;
            internal Chameleon self_;

            public PetSkillEnumerator(Vector3 mPos, int tID, Chameleon self_)
            {
                this.mPos = mPos;
                this.tID = tID;
                this.self_ = self_;
            }

            /// <summary>
            /// State 0 picks the effect, state 2 runs the delayed meteor damage, and state 3 keeps
            /// the chaos ray going through UpdateChaosRay; ids with no follow-up finish after the
            /// first call.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    // Reached one second after the 644 meteor effect: only the owner, and only
                    // when Game.mGameType is above 4, deals area damage, and the routine ends
                    // either way.
                    case 2:
                        if (self_.mChar.isMine && (Game.mGameType > 4))
                        {
                            // The caster's own layer bit is subtracted from the base mask so that,
                            // when that layer is part of the mask, the caster's own layer is left
                            // out of the search.
                            layerMask = 130816 - (1 << self_.gameObject.layer);
                            // Passes 6 and 3 × rangeMod to the area search; with rangeMod 1.5 the
                            // second value is 4.5.
                            targets = Damage.FindAreaTarget(mPos, 6f, (3f * self_.mChar.rangeMod), layerMask);
                            // Targets come back as an untyped UnityScript Array, so each element
                            // is coerced to GameObject before GetComponent is called on it.
                            targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                object current = targetEnumerator.Current;
                                if (!(current is GameObject))
                                {
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                }
                                targetObject = (GameObject) current;
                                target = targetObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
                                UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, targetObject);
                                // Hits that carry no CharacterControl are skipped.
                                if (target)
                                {
                                    // Damage scales with petLevel as 40 + 20 × petLevel. For example,
                                    // petLevel = 3 gives 100 damage under skill id 644.
                                    target.RPC_AddDamage(644, 40 + (20 * self_.petLevel), 0, 0, Vector3.zero, self_.mChar.ActorNr);
                                }
                            }
                        }
                        YieldDefault(1);
                        return false;

                    case 3:
                        return UpdateChaosRay();
                }

                // First call: clears the scratch fields, then the if-chain below picks one effect
                // by skill id; an id that matches nothing falls through and finishes with no
                // effect.
                layerMask = 0;
                counter = 0;
                targets = null;
                target = null;
                skillId = tID;
                // Each effect prefab is loaded from Resources on every call rather than cached; a
                // missing prefab is logged and the routine still finishes normally.
                if (skillId == 311)
                {
                    punchEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniPunch_hit", typeof(GameObject)) as GameObject;
                    if (punchEffect)
                    {
                        Instantiate(punchEffect, mPos, Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find mMiniPunch_hit effect");
                    }
                }
                else if (skillId == 312)
                {
                    fanEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniFan_hit", typeof(GameObject)) as GameObject;
                    if (fanEffect)
                    {
                        Instantiate(fanEffect, mPos, Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find mMiniFan_hit effect");
                    }
                }
                else if (skillId == 313)
                {
                    bubbleEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniBubble_hit", typeof(GameObject)) as GameObject;
                    if (bubbleEffect)
                    {
                        Instantiate(bubbleEffect, mPos, Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find mMiniBubble_hit effect");
                    }
                }
                else if (skillId == 411)
                {
                    iceFieldEffect = Resources.Load("GameAssets/Characters/Pet/Effects/smallIceField", typeof(GameObject)) as GameObject;
                    if (iceFieldEffect)
                    {
                        Instantiate(iceFieldEffect, mPos, Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find mSmallIceField effect");
                    }
                }
                else if (skillId == 451)
                {
                    awarenessEffect = Resources.Load("GameAssets/Characters/Pet/Effects/smallAwareness", typeof(GameObject)) as GameObject;
                    if (awarenessEffect)
                    {
                        Instantiate(awarenessEffect, mPos, Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find smallAwareness effect");
                    }
                }
                else if (skillId == 641)
                {
                    lightningEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniLightning", typeof(GameObject)) as GameObject;
                    if (lightningEffect)
                    {
                        // The lightning effect spawns 12 units above mPos, unlike the other hit
                        // effects, which appear at mPos itself.
                        Instantiate(lightningEffect, mPos + ((12f * Vector3.up)), Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find mMiniLightning effect");
                    }
                }
                else if (skillId == 642)
                {
                    crystalDropEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniCrystalDrop", typeof(GameObject)) as GameObject;
                    if (crystalDropEffect)
                    {
                        Instantiate(crystalDropEffect, mPos, Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find mMiniCrystalDrop effect");
                    }
                }
                else if (skillId == 643)
                {
                    thornStrikeEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniThornStrike", typeof(GameObject)) as GameObject;
                    if (thornStrikeEffect)
                    {
                        Instantiate(thornStrikeEffect, mPos, Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find mMiniThornStrike effect");
                    }
                }
                else if (skillId == 644)
                {
                    meteoraEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniMeteora", typeof(GameObject)) as GameObject;
                    if (meteoraEffect)
                    {
                        Instantiate(meteoraEffect, mPos, Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find mMiniMeteora effect");
                    }
                    // The meteor is the only effect with a delayed part: after one second, state 2
                    // applies its area damage.
                    return Yield(2, new WaitForSeconds(1f));
                }
                else if (skillId == 645)
                {
                    earthQuakeEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniEarthQuake", typeof(GameObject)) as GameObject;
                    if (earthQuakeEffect)
                    {
                        Instantiate(earthQuakeEffect, mPos, Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find mMiniEarthQuake effect");
                    }
                }
                else if (skillId == 646)
                {
                    multiStrikeEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniMultiStrike", typeof(GameObject)) as GameObject;
                    if (multiStrikeEffect)
                    {
                        Instantiate(multiStrikeEffect, mPos, Quaternion.identity);
                    }
                    else
                    {
                        Debug.LogError("Cannot find mMiniMultiStrike effect");
                    }
                }
                else if (skillId == 647)
                {
                    chaosRayEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniChaosRay", typeof(GameObject)) as GameObject;
                    if (chaosRayEffect)
                    {
                        // The ray starts at the pet's position and aims at the closest non-dead
                        // target within 6 of mPos, using the same own-layer mask rule as the
                        // meteor.
                        chaosRay = Instantiate(chaosRayEffect, self_.mChar.mPet.transform.position, Quaternion.identity) as GameObject;
                        chaosTarget = Damage.FindClosestNonDeadTarget(mPos, 6f, 130816 - (1 << self_.gameObject.layer));
                        // The first damage tick comes 0.4 seconds after the ray appears.
                        nextTickTime = Time.time + 0.4f;
                        tickCount = 0;
                        // If the ray or the target is missing, no emitter target is set, and
                        // UpdateChaosRay ends the routine on its first check.
                        if (chaosRay && chaosTarget)
                        {
                            boltEmitter = chaosRay.GetComponent(typeof(BoltEmitter)) as BoltEmitter;
                            if (boltEmitter)
                            {
                                boltEmitter.TargetObject = chaosTarget;
                            }
                        }
                        // Runs the first ray update right away instead of waiting a step.
                        return UpdateChaosRay();
                    }
                    // Reached only when the prefab failed to load, since the success path returns
                    // above.
                    Debug.LogError("Cannot find miniChaosRay effect");
                }
                YieldDefault(1);
                return false;
            }

            /// <summary>
            /// Keeps the ray one unit above the pet and deals tick damage; it repeats each fixed
            /// update while the pet, ray and target all exist, and ends with YieldDefault(1) once
            /// any of them is gone, since destroyed Unity objects test false.
            /// </summary>
            private bool UpdateChaosRay()
            {
                if (self_.mChar.mPet && (chaosRay && chaosTarget))
                {
                    chaosRay.transform.position = self_.mChar.mPet.transform.position + Vector3.up;
                    // Ticks are at least 0.4 seconds apart but only checked on fixed updates, so a
                    // tick fires on the first step past nextTickTime and the next one is timed
                    // from that moment.
                    if (Time.time > nextTickTime)
                    {
                        nextTickTime = Time.time + 0.4f;
                        // Only the owner deals damage; other clients just move the ray along with
                        // the pet.
                        if (self_.mChar.isMine)
                        {
                            target = chaosTarget.GetComponent(typeof(CharacterControl)) as CharacterControl;
                            if (target)
                            {
                                // Tick damage is 15 + 5 × petLevel. For example, petLevel = 2 gives 25
                                // damage per tick under skill id 647.
                                target.RPC_AddDamage(647, 15 + (5 * self_.petLevel), 0, 0, Vector3.zero, self_.mChar.ActorNr);
                            }
                        }
                    }
                    return Yield(3, new WaitForFixedUpdate());
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// First stage of icon activation: a channelled cast after which the owner triggers
    /// RPC_activateIcon2 with the icon id.
    /// </summary>
    [System.Serializable]
    internal sealed class RPC_activateIcon1Routine : GenericGenerator<WaitForFixedUpdate>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int tID;
        internal Chameleon self_;

        public RPC_activateIcon1Routine(Vector3 mPos, Vector3 tDir, int tID, Chameleon self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
        {
            return new ActivateIconEnumerator(mPos, tDir, tID, self_);
        }

        [System.Serializable]
        internal sealed class ActivateIconEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate>, IEnumerator
        {
            internal float castTime;
            internal float endTime;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int tID;
            internal Chameleon self_;

            public ActivateIconEnumerator(Vector3 mPos, Vector3 tDir, int tID, Chameleon self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.self_ = self_;
            }

            /// <summary>
            /// Same state layout as the other casts; this one moves and turns self_.transform
            /// directly instead of myTransform.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        break;

                    default:
                        self_.mChar.actionState = "attack";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "activateIcon";
                        self_.transform.position = mPos;
                        self_.transform.LookAt(mPos + Math.vFlat(tDir));
                        // Plays cast2 with a 0.5 blend and loops it for the whole cast.
                        self_.PlayAnimation("cast2", 0.5f);
                        self_.animation.wrapMode = WrapMode.Loop;
                        self_.mChar.vMovement = self_.transform.forward;
                        self_.mChar.moveSpeed = 0f;
                        // Only one activation voice exists, so there is no random pick; the pvoice
                        // and team rules match the mount voice.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (self_.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (self_.mChar.mOriginalLayer - 7))))
                            {
                                if (!self_.activate1Voice)
                                {
                                    self_.activate1Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/activate1", typeof(AudioClip)) as AudioClip;
                                }
                                if (self_.activate1Voice)
                                {
                                    self_.audio.PlayOneShot(self_.activate1Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find activate1 voice");
                                }
                            }
                        }
                        // tID can pack a cast duration with the icon id: values of 100 or more
                        // take castTime from Math.div(tID, 100f) and keep tID % 100 as the id. For
                        // example, tID 815 leaves icon id 15 and replaces the 12-second default
                        // with Math.div(815, 100f).
                        castTime = 12f;
                        if (tID >= 100)
                        {
                            castTime = Math.div(tID, 100f);
                            // The reduced id is what the finish step below sends, so this change
                            // to tID carries over to the second stage.
                            tID %= 100;
                        }
                        // Both the default and the packed duration pass through magAdjust before
                        // the end time is set.
                        castTime = self_.mChar.magAdjust(castTime);
                        endTime = Time.time + castTime;
                        if (self_.gameObject == Game.mPlayer)
                        {
                            self_.gameGui.DisplayCastBar(castTime);
                        }
                        break;
                }

                if ((self_.mChar.actionState == "attack") && (self_.mChar.myCommand == "activateIcon"))
                {
                    // When the owner's cast ends, the second stage runs locally first and is then
                    // sent to other clients through ActionEvent if the Photon client is
                    // initialized; otherwise it stays local.
                    if (self_.mChar.isMine && !(Time.time < endTime))
                    {
                        self_.RPC_activateIcon2(self_.transform.position, self_.transform.forward, tID);
                        if (PhotonClient.IsInitialized())
                        {
                            self_.ActionEvent("RPC_activateIcon2", self_.transform.position, self_.transform.forward, tID);
                        }
                    }
                    // The loop keeps running until actionState or myCommand no longer match this
                    // cast.
                    return Yield(2, new WaitForFixedUpdate());
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Knocks the hero down; nArray carries the hit position and direction.
    /// </summary>
    [System.Serializable]
    internal sealed class RPC_koRoutine : GenericGenerator<WaitForSeconds>
    {
        internal Array nArray;
        internal Chameleon self_;

        public RPC_koRoutine(Array nArray, Chameleon self_)
        {
            this.nArray = nArray;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new KoEnumerator(nArray, self_);
        }

        [System.Serializable]
        internal sealed class KoEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal Vector3 hitPos;
            internal Vector3 hitDir;
            internal Array nArray;
            internal Chameleon self_;

            public KoEnumerator(Array nArray, Chameleon self_)
            {
                this.nArray = nArray;
                this.self_ = self_;
            }

            /// <summary>
            /// Timeline: ko animation, a 3-second wait into state 2, getUp animation, a 1-second
            /// wait into state 3, then back to standby, about 4 seconds in all.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        // If the hero has left the ko state during the wait, the routine stops
                        // without playing getUp.
                        if (self_.mChar.actionState != "ko")
                        {
                            return false;
                        }
                        self_.PlayAnimation("getUp", 0f);
                        self_.animation.wrapMode = WrapMode.Once;
                        return Yield(3, new WaitForSeconds(1f));

                    case 3:
                        // Recovery happens only if the hero is still knocked out after getUp; ko,
                        // zeroed at the start, is restored from mko.
                        if (self_.mChar.actionState == "ko")
                        {
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            self_.mChar.ko = self_.mChar.mko;
                            YieldDefault(1);
                        }
                        return false;
                }

                // A hero already knocked out or dead ignores a new KO, so overlapping KOs do not
                // restart the timer.
                if ((self_.mChar.actionState == "ko") || (self_.mChar.actionState == "dead"))
                {
                    return false;
                }
                // nArray must hold Vector3 values at indices 0 and 1; they are unboxed into hitPos
                // and hitDir.
                hitPos = (Vector3) nArray[0];
                hitDir = (Vector3) nArray[1];
                // Zeroing ko and the movement values stops the character in place for the whole
                // knockdown.
                self_.mChar.ko = 0;
                self_.mChar.actionState = "ko";
                self_.mChar.actionTime = Time.time;
                self_.mChar.myCommand = "none";
                self_.mChar.vMovement = Vector3.zero;
                self_.mChar.moveSpeed = 0f;
                self_.PlayAnimation("ko", 0f);
                self_.animation.wrapMode = WrapMode.Once;
                // Picks ko1 or ko2 with equal odds, under the same pvoice and team rules as the
                // other voices.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                {
                    if (self_.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (self_.mChar.mOriginalLayer - 7))))
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!self_.ko1Voice)
                            {
                                self_.ko1Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/ko1", typeof(AudioClip)) as AudioClip;
                            }
                            if (self_.ko1Voice)
                            {
                                self_.audio.PlayOneShot(self_.ko1Voice, !self_.mChar.isMine ? 0.75f : 1f);
                            }
                            else
                            {
                                Debug.LogError("Cannot find ko1 voice");
                            }
                        }
                        else
                        {
                            if (!self_.ko2Voice)
                            {
                                self_.ko2Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/ko2", typeof(AudioClip)) as AudioClip;
                            }
                            if (self_.ko2Voice)
                            {
                                self_.audio.PlayOneShot(self_.ko2Voice, !self_.mChar.isMine ? 0.75f : 1f);
                            }
                            else
                            {
                                Debug.LogError("Cannot find ko2 voice");
                            }
                        }
                    }
                }
                // Holds the knockdown for 3 seconds before the get-up step in state 2.
                return Yield(2, new WaitForSeconds(3f));
            }
        }
    }

    [System.Serializable]
    internal sealed partial class RPC_deadRoutine : GenericGenerator<WaitForSeconds>
    {
        internal Array mArray;
        internal Chameleon owner;

        /// <summary>
        /// Stores its arguments under the names mArray and owner, and GetEnumerator passes them to
        /// a new DeadEnumerator on each call.
        /// </summary>
        public RPC_deadRoutine(Array nArray, Chameleon self_)
        {
            mArray = nArray;
            owner = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new DeadEnumerator(mArray, owner);
        }

        [System.Serializable]
        internal sealed partial class DeadEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal Vector3 position;
            internal Vector3 direction;
            internal Array mArray;
            internal Chameleon owner;

            /// <summary>
            /// The constructor only stores the array and the Chameleon; it does no work of its own.
            /// </summary>
            public DeadEnumerator(Array nArray, Chameleon self_)
            {
                mArray = nArray;
                owner = self_;
            }
        }
    }
}

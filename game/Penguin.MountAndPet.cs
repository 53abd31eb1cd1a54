using UnityEngine;
using System.Collections;

public partial class Penguin : MonoBehaviour
{
    [System.Serializable]
    internal sealed class MountRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForFixedUpdate>
    {
        internal UnityEngine.Vector3 mPos;

        internal UnityEngine.Vector3 tDir;

        internal int tID;

        internal Penguin self;

        public MountRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Penguin self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            self = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForFixedUpdate> GetEnumerator()
        {
            return new Penguin.MountRoutine.MountEnumerator(mPos, tDir, tID, self);
        }

        [System.Serializable]
        internal sealed class MountEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForFixedUpdate>, System.Collections.IEnumerator
        {
            internal float castTime;

            internal float endTime;

            internal string mountCode;

            internal UnityEngine.Vector3 mPos;

            internal UnityEngine.Vector3 tDir;

            internal int tID;

            internal Penguin self;

            public MountEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Penguin self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                self = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        break;

                    default:
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "mount";
                        // Registers a 12 second timeout for "mount", longer than the 6 second base
                        // cast, as a limit in case the cast never completes.
                        self.mChar.addTimeOut("mount", 12f);
                        self.cachedTransform.position = mPos;
                        self.cachedTransform.LookAt(mPos + Math.vFlat(tDir));
                        self.PlayAnimation("battle", 0.2f);
                        self.animation.wrapMode = UnityEngine.WrapMode.Loop;
                        self.mChar.vMovement = self.cachedTransform.forward;
                        self.mChar.moveSpeed = 0f;
                        castTime = 6f;
                        // The 6 second base goes through magAdjust before both the end time and
                        // the cast bar use it, so the two always match.
                        castTime = self.mChar.magAdjust(castTime);
                        endTime = UnityEngine.Time.time + castTime;
                        // The cast bar is shown only for the local player's own character.
                        if ((UnityEngine.Object) self.gameObject == (UnityEngine.Object) Game.mPlayer)
                        {
                            self.gameGui.DisplayCastBar(castTime);
                        }

                        break;
                }

                // Leaving "attack" or changing myCommand elsewhere, for example through a hit or
                // another action, cancels the cast, and the routine stops without mounting.
                if (self.mChar.actionState == "attack" && self.mChar.myCommand == "mount")
                {
                    // Only the owner finishes the cast and raises the mount event; other clients
                    // keep looping until the owner's state change reaches them.
                    if (self.mChar.isMine && !(UnityEngine.Time.time < endTime))
                    {
                        self.mChar.actionState = "standby";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "none";
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            // Voice lines play for your own hero, or for a teammate in game types
                            // above 4; the team is worked out as the original layer minus 7.
                            if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
                            {
                                // Picks one of the two voice lines with even odds; the upper bound
                                // of the integer Range is exclusive.
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    // Each clip is loaded on first use and then cached on the
                                    // Penguin, shared by all routines.
                                    if (!(bool) self.mountVoice1)
                                    {
                                        self.mountVoice1 =
                                            UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/mount1",
                                                typeof (AudioClip)) as AudioClip;
                                    }

                                    if ((bool) self.mountVoice1)
                                    {
                                        // Voices from other heroes play at 0.75 volume, your own
                                        // at full volume.
                                        self.audio.PlayOneShot(self.mountVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find mount1 voice");
                                    }
                                }
                                else
                                {
                                    if (!(bool) self.mountVoice2)
                                    {
                                        self.mountVoice2 =
                                            UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/mount2",
                                                typeof (AudioClip)) as AudioClip;
                                    }

                                    if ((bool) self.mountVoice2)
                                    {
                                        self.audio.PlayOneShot(self.mountVoice2, (!self.mChar.isMine) ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find mount2 voice");
                                    }
                                }
                            }
                        }

                        // "none" marks an id that MountData does not know; the mount event is
                        // skipped and the error is logged.
                        mountCode = MountData.getCode(tID);
                        if (mountCode != "none")
                        {
                            self.mChar.MountEvent(mountCode, self.cachedTransform.position, self.cachedTransform.forward);
                        }
                        else
                        {
                            Debug.LogError("Unknown mount id:" + tID);
                        }
                    }

                    // Keeps polling once per fixed step in state 2 until the action state or
                    // command changes.
                    return Yield(2, new WaitForFixedUpdate());
                }

                YieldDefault(1);
                return false;
            }
        }
    }

    [System.Serializable]
    internal sealed class CoinRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForFixedUpdate>
    {
        internal UnityEngine.Vector3 mPos;

        internal UnityEngine.Vector3 tDir;

        internal int tID;

        internal Penguin self;

        public CoinRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Penguin self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            self = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForFixedUpdate> GetEnumerator()
        {
            return new Penguin.CoinRoutine.CoinEnumerator(mPos, tDir, tID, self);
        }

        [System.Serializable]
        internal sealed class CoinEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForFixedUpdate>, System.Collections.IEnumerator
        {
            internal string coinType;

            internal float endTime;

            internal UnityEngine.Vector3 spawnPosition;

            internal UnityEngine.Vector3 mPos;

            internal UnityEngine.Vector3 tDir;

            internal int tID;

            internal Penguin self;

            public CoinEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Penguin self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                self = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        break;

                    default:
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "coin";
                        self.cachedTransform.position = mPos;
                        self.cachedTransform.LookAt(mPos + Math.vFlat(tDir));
                        self.PlayAnimation("battle", 0.2f);
                        self.animation.wrapMode = UnityEngine.WrapMode.Loop;
                        self.mChar.vMovement = self.cachedTransform.forward;
                        self.mChar.moveSpeed = 0f;
                        // The coin type is worked out on every client, so a remote player's use
                        // can be recorded in useCoinList.
                        coinType = CoinData.getType(CoinData.getCommand(tID));
                        // The owner sets the useCoin flag, while a remote player's coin is queued
                        // by its type instead.
                        if (self.mChar.isMine)
                        {
                            Game.useCoin = true;
                        }
                        else
                        {
                            Game.useCoinList.Add(coinType);
                        }

                        endTime = UnityEngine.Time.time + 3f;
                        if ((UnityEngine.Object) self.gameObject == (UnityEngine.Object) Game.mPlayer)
                        {
                            self.gameGui.DisplayCastBar(3f);
                        }

                        break;
                }

                if (self.mChar.actionState == "attack" && self.mChar.myCommand == "coin")
                {
                    // Unlike the mount, every client leaves the cast once the fixed 3 seconds are
                    // up, but only the owner summons.
                    if (!(UnityEngine.Time.time < endTime))
                    {
                        self.mChar.actionState = "standby";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "none";
                        if (self.mChar.isMine)
                        {
                            // The spawn point is searched from one unit above the feet, 3 units
                            // forward and 1 unit down in local space.
                            spawnPosition = Math.getSpawnVector(self.transform.position + Vector3.up,
                                self.transform.TransformDirection(0f, -1f, 3f));
                            // Vector3.zero means getSpawnVector found no spot, so the summon falls
                            // back to the hero's own position. A true result of exactly the world
                            // origin would be treated the same way.
                            if (spawnPosition == Vector3.zero)
                            {
                                spawnPosition = self.transform.position;
                            }

                            self.mChar.SummonEvent(coinType, spawnPosition, self.transform.forward);
                        }
                    }

                    return Yield(2, new WaitForFixedUpdate());
                }

                YieldDefault(1);
                return false;
            }
        }
    }

    [System.Serializable]
    internal sealed class PetSkillRoutine : Boo.Lang.GenericGenerator<YieldInstruction>
    {
        internal UnityEngine.Vector3 mPos;

        internal int tID;

        internal Penguin self;

        public PetSkillRoutine(UnityEngine.Vector3 mPos, int tID, Penguin self_)
        {
            this.mPos = mPos;
            this.tID = tID;
            self = self_;
        }

        public override System.Collections.Generic.IEnumerator<YieldInstruction> GetEnumerator()
        {
            return new Penguin.PetSkillRoutine.PetSkillEnumerator(mPos, tID, self);
        }

        [System.Serializable]
        internal sealed class PetSkillEnumerator : Boo.Lang.GenericGeneratorEnumerator<YieldInstruction>, System.Collections.IEnumerator
        {
            internal int layerMask;

            internal int count;

            internal UnityScript.Lang.Array targets;

            internal CharacterControl targetControl;

            internal int skillId;

            internal GameObject punchHitEffect;

            internal GameObject fanHitEffect;

            internal GameObject bubbleHitEffect;

            internal GameObject iceFieldEffect;

            internal GameObject awarenessEffect;

            internal GameObject lightningEffect;

            internal GameObject crystalDropEffect;

            internal GameObject thornStrikeEffect;

            internal GameObject meteoraEffect;

            internal GameObject target;

            internal System.Collections.IEnumerator targetEnumerator;

            internal GameObject earthQuakeEffect;

            internal GameObject multiStrikeEffect;

            internal GameObject chaosRayEffect;

            internal GameObject chaosRay;

            internal GameObject chaosRayTarget;

            internal float nextTickTime;

            internal int tickCount;

            internal BoltEmitter boltEmitter;

            internal UnityEngine.Vector3 mPos;

            internal int tID;

            internal Penguin self;

            public PetSkillEnumerator(UnityEngine.Vector3 mPos, int tID, Penguin self_)
            {
                this.mPos = mPos;
                this.tID = tID;
                self = self_;
            }

            public override bool MoveNext()
            {
                bool tickChaosRay = false;
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        // Reached one second after the skill 644 effect spawns, so the damage
                        // lands with the effect. Only the owner deals it, and only when mGameType
                        // is above 4.
                        if (self.mChar.isMine && Game.mGameType > 4)
                        {
                            // 130816 covers layers 8 to 16; the caster's own layer is removed, so
                            // its side is not hit. This assumes the caster's layer lies in that
                            // range, or the subtraction would clear other bits.
                            layerMask = 130816 - (1 << self.gameObject.layer);
                            // The area is 6 by 3 * rangeMod around mPos; each target found takes
                            // 40 + 20 * petLevel, for example 80 when petLevel is 2.
                            targets = Damage.FindAreaTarget(mPos, 6f, 3f * self.mChar.rangeMod, layerMask);
                            targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                var current = targetEnumerator.Current;
                                if (!(current is GameObject))
                                {
                                    // The UnityScript array is untyped, so each element is coerced
                                    // to GameObject before the cast.
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof (GameObject));
                                }

                                target = (GameObject) current;
                                targetControl = target.GetComponent(typeof (CharacterControl)) as CharacterControl;
                                UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                // Objects without a CharacterControl are skipped rather than
                                // raising an error.
                                if ((bool) targetControl)
                                {
                                    targetControl.RPC_AddDamage(644, 40 + 20 * self.petLevel, 0, 0, Vector3.zero,
                                        self.mChar.ActorNr);
                                }
                            }
                        }

                        break;

                    case 3:
                        tickChaosRay = true;
                        break;

                    default:
                        layerMask = 0;
                        count = 0;
                        targets = null;
                        targetControl = null;
                        skillId = tID;
                        if (skillId == 311)
                        {
                            punchHitEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniPunch_hit",
                                typeof (GameObject)) as GameObject;
                            if ((bool) punchHitEffect)
                            {
                                Instantiate(punchHitEffect, mPos, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find mMiniPunch_hit effect");
                            }
                        }
                        else if (skillId == 312)
                        {
                            fanHitEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniFan_hit",
                                typeof (GameObject)) as GameObject;
                            if ((bool) fanHitEffect)
                            {
                                Instantiate(fanHitEffect, mPos, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find mMiniFan_hit effect");
                            }
                        }
                        else if (skillId == 313)
                        {
                            bubbleHitEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniBubble_hit",
                                typeof (GameObject)) as GameObject;
                            if ((bool) bubbleHitEffect)
                            {
                                Instantiate(bubbleHitEffect, mPos, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find mMiniBubble_hit effect");
                            }
                        }
                        else if (skillId == 411)
                        {
                            iceFieldEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/smallIceField",
                                typeof (GameObject)) as GameObject;
                            if ((bool) iceFieldEffect)
                            {
                                Instantiate(iceFieldEffect, mPos, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find mSmallIceField effect");
                            }
                        }
                        else if (skillId == 451)
                        {
                            awarenessEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/smallAwareness",
                                typeof (GameObject)) as GameObject;
                            if ((bool) awarenessEffect)
                            {
                                Instantiate(awarenessEffect, mPos, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find smallAwareness effect");
                            }
                        }
                        else if (skillId == 641)
                        {
                            lightningEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniLightning",
                                typeof (GameObject)) as GameObject;
                            if ((bool) lightningEffect)
                            {
                                Instantiate(lightningEffect, mPos + 12f * Vector3.up, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find mMiniLightning effect");
                            }
                        }
                        else if (skillId == 642)
                        {
                            crystalDropEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniCrystalDrop",
                                typeof (GameObject)) as GameObject;
                            if ((bool) crystalDropEffect)
                            {
                                Instantiate(crystalDropEffect, mPos, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find mMiniCrystalDrop effect");
                            }
                        }
                        else if (skillId == 643)
                        {
                            thornStrikeEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniThornStrike",
                                typeof (GameObject)) as GameObject;
                            if ((bool) thornStrikeEffect)
                            {
                                Instantiate(thornStrikeEffect, mPos, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find mMiniThornStrike effect");
                            }
                        }
                        else if (skillId == 644)
                        {
                            meteoraEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniMeteora",
                                typeof (GameObject)) as GameObject;
                            if ((bool) meteoraEffect)
                            {
                                Instantiate(meteoraEffect, mPos, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find mMiniMeteora effect");
                            }

                            // Only skill 644 waits before state 2 deals its area damage; every
                            // other id shows its effect and ends at once, or goes on to the beam
                            // loop for 647.
                            return Yield(2, new WaitForSeconds(1f));
                        }
                        else if (skillId == 645)
                        {
                            earthQuakeEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniEarthQuake",
                                typeof (GameObject)) as GameObject;
                            if ((bool) earthQuakeEffect)
                            {
                                Instantiate(earthQuakeEffect, mPos, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find mMiniEarthQuake effect");
                            }
                        }
                        else if (skillId == 646)
                        {
                            multiStrikeEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniMultiStrike",
                                typeof (GameObject)) as GameObject;
                            if ((bool) multiStrikeEffect)
                            {
                                Instantiate(multiStrikeEffect, mPos, UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find mMiniMultiStrike effect");
                            }
                        }
                        else if (skillId == 647)
                        {
                            chaosRayEffect = UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniChaosRay",
                                typeof (GameObject)) as GameObject;
                            if ((bool) chaosRayEffect)
                            {
                                // The beam starts at the pet, so mPet must exist here; when no
                                // target is within 6 units of mPos, the tick loop below ends on
                                // its first check.
                                chaosRay = Instantiate(chaosRayEffect, self.mChar.mPet.transform.position,
                                    UnityEngine.Quaternion.identity) as GameObject;
                                chaosRayTarget = Damage.FindClosestNonDeadTarget(mPos, 6f, 130816 -
                                                                                           (1 <<
                                                                                            self.gameObject.layer));
                                // The first tick is timed from the cast; tickCount is reset but
                                // never read.
                                nextTickTime = UnityEngine.Time.time + 0.4f;
                                tickCount = 0;
                                if ((bool) chaosRay && (bool) chaosRayTarget)
                                {
                                    boltEmitter = chaosRay.GetComponent(typeof (BoltEmitter)) as BoltEmitter;
                                    if ((bool) boltEmitter)
                                    {
                                        boltEmitter.TargetObject = chaosRayTarget;
                                    }
                                }

                                tickChaosRay = true;
                            }
                            else
                            {
                                Debug.LogError("Cannot find miniChaosRay effect");
                            }
                        }

                        break;
                }

                // Runs on the first step for skill 647 and on every later step (state 3); the beam
                // keeps ticking only while the pet, the beam object and its target all still
                // exist, and ends the routine as soon as any of them is destroyed.
                if (tickChaosRay && (bool) self.mChar.mPet && (bool) chaosRay && (bool) chaosRayTarget)
                {
                    chaosRay.transform.position = self.mChar.mPet.transform.position + new Vector3(0f, 1f, 0f);
                    // Damage ticks at most once every 0.4 seconds, counted from the previous tick,
                    // so the first tick comes 0.4 seconds after the cast; each tick deals 15 + 5 *
                    // petLevel, for example 25 when petLevel is 2.
                    if (!(UnityEngine.Time.time <= nextTickTime))
                    {
                        nextTickTime = UnityEngine.Time.time + 0.4f;
                        // Every client moves the beam, but only the owner applies damage, so each
                        // tick is sent once rather than once per client.
                        if (self.mChar.isMine)
                        {
                            targetControl = chaosRayTarget.GetComponent(typeof (CharacterControl)) as CharacterControl;
                            if ((bool) targetControl)
                            {
                                targetControl.RPC_AddDamage(647, 15 + 5 * self.petLevel, 0, 0, Vector3.zero, self.mChar.ActorNr);
                            }
                        }
                    }

                    // State 3 re-enters this method each fixed step with tickChaosRay set,
                    // skipping the setup in the default branch.
                    return Yield(3, new WaitForFixedUpdate());
                }

                YieldDefault(1);
                return false;
            }
        }
    }

    [System.Serializable]
    internal sealed class ActivateIconRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForFixedUpdate>
    {
        internal UnityEngine.Vector3 mPos;

        internal UnityEngine.Vector3 tDir;

        internal int tID;

        internal Penguin self;

        public ActivateIconRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Penguin self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            self = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForFixedUpdate> GetEnumerator()
        {
            return new Penguin.ActivateIconRoutine.ActivateIconEnumerator(mPos, tDir, tID, self);
        }

        [System.Serializable]
        internal sealed class ActivateIconEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForFixedUpdate>,
            System.Collections.IEnumerator
        {
            internal float castTime;

            internal float endTime;

            internal UnityEngine.Vector3 mPos;

            internal UnityEngine.Vector3 tDir;

            internal int tID;

            internal Penguin self;

            public ActivateIconEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Penguin self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                self = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        break;

                    default:
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "activateIcon";
                        self.transform.position = mPos;
                        self.transform.LookAt(mPos + Math.vFlat(tDir));
                        self.PlayAnimation("cAttack2", 0.5f);
                        self.animation.wrapMode = UnityEngine.WrapMode.Loop;
                        self.mChar.vMovement = self.cachedTransform.forward;
                        self.mChar.moveSpeed = 0f;
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (self.mChar.isMine ||
                                Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
                            {
                                if (!(bool) self.activateVoice1)
                                {
                                    self.activateVoice1 =
                                        UnityEngine.Resources.Load(
                                            "GameAssets/Characters/Heroes/Penguin/Voices/activate1",
                                            typeof (AudioClip)) as AudioClip;
                                }

                                if ((bool) self.activateVoice1)
                                {
                                    self.audio.PlayOneShot(self.activateVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find activate1 voice");
                                }
                            }
                        }

                        castTime = 12f;
                        // An id of 100 or more carries its own cast time: the hundreds hold the
                        // time and the rest holds the icon id, so 1503 gives 15.03 seconds and
                        // icon 3, assuming Math.div divides as its use suggests. A lower id keeps
                        // 12 seconds and stays unchanged.
                        if (tID >= 100)
                        {
                            castTime = Math.div(tID, 100f);
                            tID %= 100;
                        }

                        castTime = self.mChar.magAdjust(castTime);
                        endTime = UnityEngine.Time.time + castTime;
                        if ((UnityEngine.Object) self.gameObject == (UnityEngine.Object) Game.mPlayer)
                        {
                            self.gameGui.DisplayCastBar(castTime);
                        }

                        break;
                }

                if (self.mChar.actionState == "attack" && self.mChar.myCommand == "activateIcon")
                {
                    // The owner runs RPC_activateIcon2 locally and, when Photon is set up, sends
                    // the same call to the others, so offline play still works.
                    if (self.mChar.isMine && !(UnityEngine.Time.time < endTime))
                    {
                        // The routine does not reset the state here; it keeps looping until
                        // RPC_activateIcon2 or another action changes actionState or myCommand.
                        self.RPC_activateIcon2(self.cachedTransform.position, self.cachedTransform.forward, tID);
                        if (PhotonClient.IsInitialized())
                        {
                            self.ActionEvent("RPC_activateIcon2", self.cachedTransform.position,
                                self.cachedTransform.forward, tID);
                        }
                    }

                    return Yield(2, new WaitForFixedUpdate());
                }

                YieldDefault(1);
                return false;
            }
        }
    }

    [System.Serializable]
    internal sealed class KnockOutRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal UnityScript.Lang.Array nArray;

        internal Penguin self;

        public KnockOutRoutine(UnityScript.Lang.Array nArray, Penguin self_)
        {
            this.nArray = nArray;
            self = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Penguin.KnockOutRoutine.KnockOutEnumerator(nArray, self);
        }

        [System.Serializable]
        internal sealed class KnockOutEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal UnityEngine.Vector3 hitPosition;

            internal UnityEngine.Vector3 hitDirection;

            internal UnityScript.Lang.Array nArray;

            internal Penguin self;

            public KnockOutEnumerator(UnityScript.Lang.Array nArray, Penguin self_)
            {
                this.nArray = nArray;
                self = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        // After 3 seconds down, the get-up plays only if nothing else, such as
                        // death, has replaced the "ko" state.
                        if (self.mChar.actionState != "ko")
                        {
                            return false;
                        }

                        self.animation.Play("getUp");
                        self.animation.wrapMode = UnityEngine.WrapMode.Clamp;
                        return Yield(3, new WaitForSeconds(1f));

                    case 3:
                        // The state returns to standby only if the hero is still in "ko" after the
                        // one second get-up.
                        if (self.mChar.actionState == "ko")
                        {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = UnityEngine.Time.time;
                            self.mChar.myCommand = "none";
                            self.mChar.ko = self.mChar.mko;
                            YieldDefault(1);
                        }

                        return false;
                }

                // A hero already knocked out or dead ignores a new knock-out, so timers do not
                // stack.
                if (self.mChar.actionState == "ko" || self.mChar.actionState == "dead")
                {
                    return false;
                }

                // nArray must hold the hit position at index 0 and the direction at index 1; both
                // are read but not used in the code shown.
                hitPosition = (Vector3) nArray[0];
                hitDirection = (Vector3) nArray[1];
                // ko is cleared while down and restored to mko on getting up.
                self.mChar.ko = 0;
                self.mChar.actionState = "ko";
                self.mChar.actionTime = UnityEngine.Time.time;
                self.mChar.myCommand = "none";
                self.mChar.vMovement = Vector3.zero;
                self.mChar.moveSpeed = 0f;
                self.animation.Play("ko");
                self.animation.wrapMode = UnityEngine.WrapMode.Clamp;
                if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                {
                    if (self.mChar.isMine ||
                        Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!(bool) self.koVoice1)
                            {
                                self.koVoice1 =
                                    UnityEngine.Resources.Load(
                                        "GameAssets/Characters/Heroes/Penguin/Voices/ko1",
                                        typeof (AudioClip)) as AudioClip;
                            }

                            if ((bool) self.koVoice1)
                            {
                                self.audio.PlayOneShot(self.koVoice1,
                                    (!self.mChar.isMine) ? 0.75f : 1f);
                            }
                            else
                            {
                                Debug.LogError("Cannot find ko1 voice");
                            }
                        }
                        else
                        {
                            if (!(bool) self.koVoice2)
                            {
                                self.koVoice2 =
                                    UnityEngine.Resources.Load(
                                        "GameAssets/Characters/Heroes/Penguin/Voices/ko2",
                                        typeof (AudioClip)) as AudioClip;
                            }

                            if ((bool) self.koVoice2)
                            {
                                self.audio.PlayOneShot(self.koVoice2,
                                    (!self.mChar.isMine) ? 0.75f : 1f);
                            }
                            else
                            {
                                Debug.LogError("Cannot find ko2 voice");
                            }
                        }
                    }
                }

                // The hero stays down for 3 seconds, then gets up for 1, so a knock-out takes 4
                // seconds in all.
                return Yield(2, new WaitForSeconds(3f));
            }
        }
    }

    // Nothing starts this generator and no piece holds the steps of its enumerator.
#if UNPORTED_FRAMEWORK
    [System.Serializable]
    internal sealed partial class ReactionRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal UnityScript.Lang.Array nArray;

        internal Penguin self;

        public ReactionRoutine(UnityScript.Lang.Array nArray, Penguin self_)
        {
            this.nArray = nArray;
            self = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Penguin.ReactionRoutine.ReactionEnumerator(nArray, self);
        }

        [System.Serializable]
        internal sealed partial class ReactionEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal UnityEngine.Vector3 hitPosition;

            internal UnityEngine.Vector3 hitDirection;

            internal UnityScript.Lang.Array nArray;

            internal Penguin self;

            public ReactionEnumerator(UnityScript.Lang.Array nArray, Penguin self_)
            {
                this.nArray = nArray;
                self = self_;
            }
        }
    }
#endif
}

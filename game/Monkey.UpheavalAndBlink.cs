using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Monkey : MonoBehaviour
{
    internal sealed partial class LavuCastGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class LavuCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Each step stops quietly if the cast was interrupted: the state must
                        // still be attack/"lavu".
                        if (self.characterControl.actionState != "attack" || self.characterControl.myCommand != "lavu")
                        {
                            return false;
                        }
                        UnityEngine.Object.Instantiate(self.castEffect_fire, self.myTransform.position + self.myTransform.TransformDirection(0f, 1f, 1f), self.myTransform.rotation);
                        if (self.summonObject)
                        {
                            // Any elemental summoned earlier is told to unsummon before the new
                            // one appears.
                            self.summonObject.SendMessage("unsummon");
                        }
                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        if (self.characterControl.actionState != "attack" || self.characterControl.myCommand != "lavu")
                        {
                            return false;
                        }
                        spawnPos = self.myTransform.position + self.myTransform.TransformDirection(0f, -2f, 3f);
                        if (self.characterControl.isMine)
                        {
                            // Only the owner runs the summon locally and broadcasts it. Other
                            // clients get it through the RPC event.
                            self.RPC_lavu_summon(spawnPos, self.myTransform.forward, skillLevel);
                            if (PhotonClient.IsInitialized())
                            {
                                self.ActionEvent("RPC_lavu_summon", spawnPos, self.myTransform.forward, 0);
                            }
                        }
                        // The duration of the status comes from chaAdjust(60). float_5 and lavuLevel
                        // record when it ends and its level for other skills, such as the upheaval
                        // burn.
                        duration = self.characterControl.chaAdjust(60);
                        if (self.characterControl.isMine)
                        {
                            self.characterControl.RPC_AddStatus("lavu", skillLevel, duration, 0, self.characterControl.ActorNr);
                        }
                        self.float_5 = Time.time + duration;
                        self.lavuLevel = skillLevel;
                        if (!self.lavuRingEffect)
                        {
                            self.lavuRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/lavu_ring");
                        }
                        if (self.lavuRingEffect)
                        {
                            UnityEngine.Object.Instantiate(self.lavuRingEffect, self.myTransform.position + 3f * self.transform.forward, Quaternion.identity);
                        }
                        else
                        {
                            Debug.LogError("Cannot find lavu_ring effect");
                        }
                        if (!self.lavuSummonSound)
                        {
                            self.lavuSummonSound = (AudioClip)Resources.Load("GameAssets/Characters/Elementals/Lavu/Sounds/lavu_summon");
                        }
                        if (self.lavuSummonSound)
                        {
                            self.GetComponent<AudioSource>().PlayOneShot(self.lavuSummonSound);
                        }
                        else
                        {
                            Debug.LogError("Cannot find lavu summon sound");
                        }
                        // This starts 10 shakes, 0.2 s apart, which is about 2 s in total, before
                        // the character returns to standby.
                        shakeCount = 0;
                        return ShakeCamera();
                    case 4:
                        shakeCount++;
                        return ShakeCamera();
                    default:
                        // The default case is the entry point. It runs only if the character is
                        // already in attack with the generic "cast" command.
                        if (self.characterControl.actionState != "attack" || self.characterControl.myCommand != "cast")
                        {
                            return false;
                        }
                        self.characterControl.actionState = "attack";
                        self.characterControl.actionTime = Time.time;
                        self.characterControl.myCommand = "lavu";
                        self.PlayAnimation("cast3", 0.2f);
                        self.GetComponent<Animation>().wrapMode = WrapMode.Once;
                        // Voices play only if enabled, in game types above 4, and for characters
                        // on the local team, where mOriginalLayer - 7 is the team index. Remote
                        // casters play at 0.75 volume.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == self.characterControl.mOriginalLayer - 7)
                        {
                            if (!self.lavuVoice)
                            {
                                self.lavuVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/lavu", typeof(AudioClip));
                            }
                            if (self.lavuVoice)
                            {
                                self.GetComponent<AudioSource>().PlayOneShot(self.lavuVoice, ((!self.characterControl.isMine) ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError("Cannot find lavu voice");
                            }
                        }
                        return Yield(2, new WaitForSeconds(0.3f));
                }
            }

            private bool ShakeCamera()
            {
                // shakeCount counts shakes already done. Only the local player's camera shakes.
                if (shakeCount < 10)
                {
                    if (self.gameObject == Game.mPlayer)
                    {
                        Camera.main.SendMessage("AddCamereShake", 0.2f);
                    }
                    return Yield(4, new WaitForSeconds(0.2f));
                }
                // The character returns to standby only if the lavu command still owns the state.
                if (self.characterControl.actionState == "attack" && self.characterControl.myCommand == "lavu")
                {
                    self.characterControl.actionState = "standby";
                    self.characterControl.actionTime = Time.time;
                    self.characterControl.myCommand = "none";
                    self.characterControl.nPosition = self.myTransform.position;
                    YieldDefault(1);
                }
                return false;
            }
        }
    }

    [Serializable]
    internal sealed class UpheavalGenerator : Boo.Lang.GenericGenerator<WaitForFixedUpdate>
    {
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal Monkey self_;

        public UpheavalGenerator(Vector3 mPos, Vector3 tDir, Monkey self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
        {
            return new UpheavalEnumerator(mPos, tDir, self_);
        }

        [Serializable]
        internal sealed class UpheavalEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForFixedUpdate>, System.Collections.IEnumerator
        {
            internal int castLv;

            internal float lastDamageTime;

            internal float lastEffectTime;

            internal int layer;

            internal UnityScript.Lang.Array units;

            internal GameObject unit;

            internal Vector3 hitPos;

            internal IEnumerator unitIterator;

            internal GameObject target;

            internal CharacterControl cc;

            internal IEnumerator targetIterator;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal Monkey self_;

            public UpheavalEnumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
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
                        self_.characterControl.actionState = "attack";
                        self_.characterControl.actionTime = Time.time;
                        self_.characterControl.myCommand = "upheaval";
                        // The timeout scales with agiAdjust(60); it guards the channel if it is
                        // never ended by the sp check.
                        self_.characterControl.addTimeOut("upheaval", self_.characterControl.agiAdjust(60f));
                        // The position and facing are taken from the caller, so every client
                        // starts the channel at the same spot. vFlat is used so the character does
                        // not pitch up or down.
                        self_.myTransform.position = mPos;
                        self_.myTransform.LookAt(mPos + Math.vFlat(tDir));
                        self_.GetComponent<Animation>().Rewind();
                        self_.PlayAnimation("upheaval", 0.2f);
                        self_.GetComponent<Animation>().wrapMode = WrapMode.Loop;
                        self_.characterControl.vMovement = self_.myTransform.forward;
                        self_.characterControl.moveSpeed = 0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == self_.characterControl.mOriginalLayer - 7)
                        {
                            if (!self_.upheavalVoice)
                            {
                                self_.upheavalVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/upheaval", typeof(AudioClip));
                            }
                            if (self_.upheavalVoice)
                            {
                                self_.GetComponent<AudioSource>().PlayOneShot(self_.upheavalVoice, ((!self_.characterControl.isMine) ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError("Cannot find upheaval voice");
                            }
                        }
                        if (!self_.upheavalRingEffect)
                        {
                            self_.upheavalRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/upheaval_ring", typeof(GameObject));
                        }
                        if (self_.upheavalRingEffect)
                        {
                            self_.characterControl.createEffect(self_.upheavalRingEffect, self_.myTransform.position, Quaternion.identity);
                        }
                        else
                        {
                            Debug.LogError("Cannot find upheaval ring effect");
                        }
                        castLv = self_.getDamageCastLv();
                        lastDamageTime = Time.time + 0.4f;
                        // The first effect and sp pulse come 2 s after the cast starts, then one
                        // every 0.5 s.
                        lastEffectTime = Time.time + 2f;
                        if (self_.summonObject)
                        {
                            self_.summonObject.SendMessage("upheaval");
                        }
                        break;
                }
                // This is the main channel loop. It runs once per fixed update while the character
                // stays in attack/"upheaval", and stops as soon as any other state or command
                // replaces it.
                if (self_.characterControl.actionState == "attack" && self_.characterControl.myCommand == "upheaval")
                {
                    // 130816 is 0x1FF00, a mask of layers 8 through 16; subtracting this
                    // character's own layer bit leaves its own layer out, assuming that layer lies
                    // in the mask.
                    layer = 130816 - (1 << self_.gameObject.layer);
                    units = null;
                    // A tick deals damage only when castLv is above 0 and the 0.4 s interval has
                    // passed. The first tick comes 0.4 s after the cast starts.
                    if (castLv > 0 && !(lastDamageTime >= Time.time))
                    {
                        lastDamageTime = Time.time + 0.4f;
                        if (self_.characterControl.isMine)
                        {
                            units = Damage.FindAreaTarget(self_.myTransform.position, 2f * self_.characterControl.rangeMod, 2f * self_.characterControl.rangeMod, layer);
                            unitIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(units);
                            while (unitIterator.MoveNext())
                            {
                                object current = unitIterator.Current;
                                if (!(current is GameObject))
                                {
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                }
                                unit = (GameObject)current;
                                // The hit id is 2 + castLv and the damage is floor(0.25 * castLv *
                                // atk). For example, castLv 2 with atk 100 gives id 4 and 50
                                // damage. Each unit that is hit gives back 1 sp.
                                if (self_.characterControl.hit(2 + castLv, unit, (int)(0.25f * castLv * self_.characterControl.atk), 1, 0, 0.5f * (unit.transform.position - self_.myTransform.position).normalized) != 0)
                                {
                                    hitPos = unit.GetComponent<Collider>().ClosestPointOnBounds(self_.myTransform.position + Vector3.up);
                                    UnityScript.Lang.UnityRuntimeServices.Update(unitIterator, unit);
                                    self_.RPC_nAttack_hit(hitPos, self_.myTransform.forward, 0);
                                    self_.ActionEvent("RPC_nAttack_hit", hitPos, self_.myTransform.forward, 0);
                                    self_.characterControl.sp = self_.characterControl.sp + 1;
                                    self_.FireRune();
                                }
                            }
                        }
                    }
                    if (!(lastEffectTime >= Time.time))
                    {
                        lastEffectTime = Time.time + 0.5f;
                        if (!self_.upheavalEffect)
                        {
                            self_.upheavalEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/upheaval");
                        }
                        if (self_.upheavalEffect)
                        {
                            UnityEngine.Object.Instantiate(self_.upheavalEffect, self_.myTransform.position, Quaternion.identity);
                        }
                        else
                        {
                            Debug.LogError("Cannot find upheaval effect");
                        }
                        if (self_.characterControl.isMine)
                        {
                            // Each 0.5 s pulse costs 2 sp, or 1 sp with skill 404. Only the owning
                            // client spends sp and deals the burn.
                            self_.characterControl.sp = self_.characterControl.sp - ((!self_.characterControl.hasSkill(404)) ? 2 : 1);
                            // The burn area is much larger than the hit area: 12 by 6 scaled by
                            // rangeMod, against 2 by 2 for the hit ticks.
                            units = Damage.FindAreaTarget(self_.myTransform.position, 12f * self_.characterControl.rangeMod, 6f * self_.characterControl.rangeMod, layer);
                            targetIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(units);
                            while (targetIterator.MoveNext())
                            {
                                object current = targetIterator.Current;
                                if (!(current is GameObject))
                                {
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                }
                                target = (GameObject)current;
                                cc = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                UnityScript.Lang.UnityRuntimeServices.Update(targetIterator, target);
                                if (cc)
                                {
                                    // Burn values scale with lavuLevel, the level stored by the lava
                                    // summon. With lavuLevel = 3 the first value is 70 and the second
                                    // is 7; with lavuLevel = 0 they are 10 and 1.
                                    cc.RPC_AddDamage(1, 20 * self_.lavuLevel + 10, 2 * self_.lavuLevel + 1, 0, Vector3.zero, self_.characterControl.ActorNr);
                                }
                            }
                        }
                        if (self_.gameObject == Game.mPlayer)
                        {
                            Camera.main.SendMessage("AddCamereShake", 0.3f);
                        }
                    }
                    // Once sp is 1 or less, the channel ends through RPC_upheaval0. That routine
                    // changes myCommand to "upheaval0", so the check at the top of the loop fails
                    // on the next fixed update.
                    if (self_.characterControl.sp <= 1)
                    {
                        self_.StartCoroutine_Auto(self_.RPC_upheaval0(self_.myTransform.position, self_.myTransform.forward, 0));
                        if (PhotonClient.IsInitialized())
                        {
                            self_.ActionEvent("RPC_upheaval0", self_.myTransform.position, self_.myTransform.forward, 0);
                        }
                    }
                    return Yield(2, new WaitForFixedUpdate());
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    [Serializable]
    internal sealed class Upheaval0Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;

        internal Monkey self_;

        public Upheaval0Generator(Vector3 mPos, Monkey self_)
        {
            this.mPos = mPos;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Upheaval0Enumerator(mPos, self_);
        }

        [Serializable]
        internal sealed class Upheaval0Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal Vector3 mPos;

            internal Monkey self_;

            public Upheaval0Enumerator(Vector3 mPos, Monkey self_)
            {
                this.mPos = mPos;
                this.self_ = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (self_.characterControl.actionState == "attack" && self_.characterControl.myCommand == "upheaval0")
                        {
                            self_.characterControl.actionState = "standby";
                            self_.characterControl.actionTime = Time.time;
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        self_.characterControl.actionState = "attack";
                        self_.characterControl.actionTime = Time.time;
                        self_.characterControl.myCommand = "upheaval0";
                        self_.characterControl.vMovement = Vector3.zero;
                        self_.myTransform.position = mPos;
                        // This is a short recovery of 0.35 s at a fixed position before returning
                        // to standby; myCommand is left as "upheaval0".
                        self_.PlayAnimation("root", 0.35f);
                        return Yield(2, new WaitForSeconds(0.35f));
                }
            }
        }
    }

    [Serializable]
    internal sealed class MikeBlink1Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal Monkey self_;

        public MikeBlink1Generator(Vector3 mPos, Vector3 tDir, Monkey self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new MikeBlink1Enumerator(mPos, tDir, self_);
        }

        [Serializable]
        internal sealed class MikeBlink1Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal Transform mount;

            internal Vector3 dest;

            internal int layer;

            internal UnityScript.Lang.Array units;

            internal int dam;

            internal int hitTimes;

            internal GameObject unit;

            internal Vector3 hitPos;

            internal IEnumerator unitIterator;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal Monkey self_;

            public MikeBlink1Enumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (self_.characterControl.actionState != "attack")
                        {
                            return false;
                        }
                        if (self_.characterControl.isMine || Game.mGameType > 4)
                        {
                            if (!self_.audioClip_0)
                            {
                                self_.audioClip_0 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Sounds/nAttack1", typeof(AudioClip));
                            }
                            if (self_.audioClip_0)
                            {
                                self_.GetComponent<AudioSource>().PlayOneShot(self_.audioClip_0);
                            }
                            else
                            {
                                Debug.Log("Cannot find nAttack1_fx");
                            }
                        }
                        if (!self_.mikeBlinkPrefab)
                        {
                            self_.mikeBlinkPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/mikeBlink", typeof(GameObject));
                        }
                        if (self_.mikeBlinkPrefab)
                        {
                            self_.gameObject_49 = (GameObject)UnityEngine.Object.Instantiate(self_.mikeBlinkPrefab, mPos + tDir, Quaternion.LookRotation(Math.vFlat(tDir).normalized) * Quaternion.Euler(270f, 90f, 0f));
                            if (self_.gameObject_49)
                            {
                                mount = self_.gameObject_49.transform.Find("mount_Summon");
                                if (mount)
                                {
                                    // The weapon is moved under the effect's mount. resetMikeBlink
                                    // is called on every exit path afterward, presumably to give
                                    // it back.
                                    self_.characterControl.mWep1.transform.parent = mount;
                                    self_.characterControl.mWep1.transform.localPosition = Vector3.zero;
                                    self_.characterControl.mWep1.transform.localRotation = Quaternion.identity;
                                }
                            }
                        }
                        else
                        {
                            Debug.LogError("Cannot find mikeBlink Effect");
                        }
                        return Yield(3, new WaitForSeconds(0.2f));
                    case 3:
                        if (self_.characterControl.actionState != "attack")
                        {
                            // If the action was interrupted while the weapon is mounted on the
                            // effect, it has to be reset before leaving.
                            self_.resetMikeBlink();
                            return false;
                        }
                        if (self_.characterControl.isMine)
                        {
                            dest = Math.vFlat(tDir).normalized;
                            layer = 130816 - (1 << self_.gameObject.layer);
                            // The strike box starts 3 units back from the blink point, along the
                            // flat direction of tDir.
                            units = Damage.FindRecTarget(mPos + tDir - 3f * dest, tDir, 1f, 1f, 4f, 2f, layer);
                            // Damage is 0.5 * atk, or 0.6 * atk with skill 401. With weapon
                            // w_mnk59 it becomes floor(0.75 * dam) over 3 hits, so atk 100 gives
                            // 50, then 37 three times.
                            dam = (int)((0.5f + ((!self_.characterControl.hasSkill(401)) ? 0f : 0.1f)) * self_.characterControl.atk);
                            hitTimes = 1;
                            if (self_.characterControl.weapon == "w_mnk59")
                            {
                                dam = Mathf.FloorToInt(0.75f * dam);
                                hitTimes = 3;
                            }
                            unitIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(units);
                            while (unitIterator.MoveNext())
                            {
                                object current = unitIterator.Current;
                                if (!(current is GameObject))
                                {
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                }
                                unit = (GameObject)current;
                                if (self_.characterControl.hit(401, unit, self_.getCritPlus(dam), hitTimes, 0, 0.5f * self_.myTransform.forward) != 0)
                                {
                                    hitPos = unit.GetComponent<Collider>().ClosestPointOnBounds(self_.myTransform.position + self_.myTransform.TransformDirection(0f, 0.9f, 5f));
                                    UnityScript.Lang.UnityRuntimeServices.Update(unitIterator, unit);
                                    self_.RPC_nAttack_hit(hitPos, dest, 0);
                                    self_.ActionEvent("RPC_nAttack_hit", hitPos, dest, 0);
                                    self_.StartCoroutine_Auto(self_.onNormalAttackHit(unit));
                                    UnityScript.Lang.UnityRuntimeServices.Update(unitIterator, unit);
                                    self_.characterControl.sp = self_.characterControl.sp + 1;
                                    self_.FireRune();
                                }
                            }
                        }
                        return Yield(4, new WaitForSeconds(0.2f));
                    case 4:
                        // When the second stage has not taken over by now, the blink weapon is
                        // reset. If myCommand is "mikeBlink2", this reset is left to that routine.
                        if (self_.characterControl.actionState != "attack" || self_.characterControl.myCommand != "mikeBlink2")
                        {
                            self_.resetMikeBlink();
                        }
                        return Yield(5, new WaitForSeconds(0.5f));
                    case 5:
                        // This only returns to standby while this routine still owns the command.
                        // If another command took over, for example "mikeBlink2", its state stays
                        // as it is.
                        if (self_.characterControl.actionState == "attack" && self_.characterControl.myCommand == "mikeBlink1")
                        {
                            self_.characterControl.actionState = "standby";
                            self_.characterControl.actionTime = Time.time;
                            self_.characterControl.myCommand = "none";
                            if (!self_.characterControl.isMine)
                            {
                                // Remote copies take their current transform as the network
                                // target, so interpolation does not pull them back to a position
                                // from before the blink.
                                self_.characterControl.nPosition = self_.myTransform.position;
                                self_.characterControl.oPosition = self_.myTransform.position;
                                self_.characterControl.nDirection = self_.myTransform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        self_.characterControl.actionState = "attack";
                        self_.characterControl.actionTime = Time.time;
                        self_.characterControl.myCommand = "mikeBlink1";
                        self_.characterControl.addTimeOut("nAttack", 1.5f);
                        self_.myTransform.position = mPos;
                        self_.myTransform.LookAt(mPos + Math.vFlat(tDir));
                        self_.PlayAnimation("nAttack1", 0.2f);
                        self_.GetComponent<Animation>().wrapMode = WrapMode.Once;
                        self_.characterControl.vMovement = self_.myTransform.forward;
                        self_.characterControl.moveSpeed = 0f;
                        // Any blink effect left from an earlier cast is destroyed before a new one
                        // is created.
                        if (self_.gameObject_49)
                        {
                            UnityEngine.Object.Destroy(self_.gameObject_49);
                        }
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == self_.characterControl.mOriginalLayer - 7)
                        {
                            if (!self_.mikeBlinkVoice)
                            {
                                self_.mikeBlinkVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/mikeBlink", typeof(AudioClip));
                            }
                            if (self_.mikeBlinkVoice)
                            {
                                self_.GetComponent<AudioSource>().PlayOneShot(self_.mikeBlinkVoice, ((!self_.characterControl.isMine) ? 0.75f : 1f));
                            }
                            else
                            {
                                Debug.LogError("Cannot find mikeBlink voice");
                            }
                        }
                        return Yield(2, new WaitForSeconds(0.3f));
                }
            }
        }
    }

    [Serializable]
    internal sealed class MikeBlink2Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Monkey self_;

        public MikeBlink2Generator(Monkey self_)
        {
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new MikeBlink2Enumerator(self_);
        }

        [Serializable]
        internal sealed class MikeBlink2Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int layer;

            internal UnityScript.Lang.Array units;

            internal int dam;

            internal int hitTimes;

            internal GameObject unit;

            internal Vector3 hitPos;

            internal IEnumerator unitIterator;

            internal Monkey self_;

            public MikeBlink2Enumerator(Monkey self_)
            {
                this.self_ = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (self_.characterControl.actionState != "attack")
                        {
                            return false;
                        }
                        self_.characterControl.moveSpeed = 0f;
                        self_.characterControl.addTimeOut("nAttack", 1.5f);
                        self_.PlayAnimation("nAttack2", 0.2f);
                        self_.GetComponent<Animation>().wrapMode = WrapMode.Once;
                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        if (self_.characterControl.actionState != "attack")
                        {
                            return false;
                        }
                        if (self_.characterControl.isMine || Game.mGameType > 4)
                        {
                            if (!self_.audioClip_2)
                            {
                                self_.audioClip_2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Sounds/nAttack2", typeof(AudioClip));
                            }
                            if (self_.audioClip_2)
                            {
                                self_.GetComponent<AudioSource>().PlayOneShot(self_.audioClip_2);
                            }
                            else
                            {
                                Debug.Log("Cannot find nAttack2_fx");
                            }
                        }
                        return Yield(4, new WaitForSeconds(0.2f));
                    case 4:
                        if (self_.characterControl.actionState != "attack")
                        {
                            return false;
                        }
                        // The second strike hits only when the first stage's effect still exists,
                        // and the area is centred on that effect instead of on the character.
                        if (self_.characterControl.isMine && self_.gameObject_49 && Game.mGameType > 4)
                        {
                            layer = 130816 - (1 << self_.gameObject.layer);
                            units = Damage.FindAreaTarget(self_.gameObject_49.transform.position, 1f, 3f, layer);
                            dam = (int)((0.5f + ((!self_.characterControl.hasSkill(401)) ? 0f : 0.1f)) * self_.characterControl.atk);
                            hitTimes = 1;
                            if (self_.characterControl.weapon == "w_mnk59")
                            {
                                dam = Mathf.FloorToInt(0.75f * dam);
                                hitTimes = 3;
                            }
                            unitIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(units);
                            while (unitIterator.MoveNext())
                            {
                                object current = unitIterator.Current;
                                if (!(current is GameObject))
                                {
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                }
                                unit = (GameObject)current;
                                // Unlike the first stage, this strike uses hit id 2 instead of
                                // 401.
                                if (self_.characterControl.hit(2, unit, self_.getCritPlus(dam), hitTimes, 0, 0.5f * self_.myTransform.forward) != 0)
                                {
                                    hitPos = unit.GetComponent<Collider>().ClosestPointOnBounds(self_.gameObject_49.transform.position + self_.myTransform.TransformDirection(0f, 0.9f, 5f));
                                    UnityScript.Lang.UnityRuntimeServices.Update(unitIterator, unit);
                                    self_.RPC_nAttack_hit(hitPos, self_.myTransform.forward, 0);
                                    self_.ActionEvent("RPC_nAttack_hit", hitPos, self_.myTransform.forward, 0);
                                    self_.StartCoroutine_Auto(self_.onNormalAttackHit(unit));
                                    UnityScript.Lang.UnityRuntimeServices.Update(unitIterator, unit);
                                    self_.characterControl.sp = self_.characterControl.sp + 1;
                                    self_.FireRune();
                                }
                            }
                        }
                        return Yield(5, new WaitForSeconds(0.2f));
                    case 5:
                        self_.resetMikeBlink();
                        return Yield(6, new WaitForSeconds(0.6f));
                    case 6:
                        if (self_.characterControl.actionState == "attack" && self_.characterControl.myCommand == "mikeBlink2")
                        {
                            self_.characterControl.actionState = "standby";
                            self_.characterControl.actionTime = Time.time;
                            self_.characterControl.myCommand = "none";
                            if (!self_.characterControl.isMine)
                            {
                                self_.characterControl.nPosition = self_.myTransform.position;
                                self_.characterControl.oPosition = self_.myTransform.position;
                                self_.characterControl.nDirection = self_.myTransform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        self_.characterControl.actionState = "attack";
                        // actionTime is not reset here, so the wait below can be measured from
                        // when the previous action started.
                        self_.characterControl.myCommand = "mikeBlink2";
                        // The first wait is counted from the actionTime left by the previous
                        // action, plus 0.5 s. If that action began more than 0.5 s ago, the wait
                        // is zero or negative, and the step runs on the next frame.
                        return Yield(2, new WaitForSeconds(self_.characterControl.actionTime - Time.time + 0.5f));
                }
            }
        }
    }

#if MONKEY_REPEAT // shell of the phoenix-armor attack with no body; RPC_phoenixArmor_nAttack runs nAttack1 (Monkey.PhoenixArmor.cs)
    [Serializable]
    internal sealed partial class bit : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal int dam;

        internal int mod;

        internal Monkey self_;
    }
#endif
}

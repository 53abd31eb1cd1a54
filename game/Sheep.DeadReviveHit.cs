/*
 * Runs the Sheep character's death, revival and normal-attack hit effects as Boo generator state
 * machines that Unity can drive as coroutines. Each MoveNext reads _state: state 0 runs the
 * opening step, state 2 resumes after a wait, and state 1 means finished. The death and revive
 * routines take a position and direction from a two-element array and write a new action state
 * into mChar. They play a one-shot animation and an optional voice, then wait (3 s for death, 1 s
 * for revive). After the wait they check that mChar.actionState is still the one they set, so a
 * change during the wait cancels the follow-up. The hit routine waits one frame, then rolls weapon
 * and accessory chances against the struck CharacterControl.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

public partial class Sheep : MonoBehaviour {
    internal sealed partial class DoRPCDead : GenericGenerator<WaitForSeconds> {
        internal sealed partial class ArrayEventRoutineEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator {
            /// <summary>
            /// Any state other than 1 or 2 performs the kill and yields a 3-second wait as state 2,
            /// and the call after the wait finishes the death. Returning false at once when
            /// actionState is already "dead" keeps a repeated death from resetting the pose, timers
            /// or effects.
            /// </summary>
            public override bool MoveNext() {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Acts only if the character is still "dead" after the wait, so anything
                        // that changed actionState meanwhile, such as the revive routine setting
                        // "revive", skips removal. Non-player characters are destroyed; a player's
                        // object survives, and only the locally owned one tells the main camera
                        // through onDeadPlayer.
                        if (!(acbf.mChar.actionState != "dead"))
                        {
                            if (!acbf.mChar.isPlayer)
                            {
                                UnityEngine.Object.Destroy(acbf.gameObject);
                            }
                            else if (acbf.mChar.isMine)
                            {
                                UnityEngine.Camera.main.SendMessage("onDeadPlayer", acbf.gameObject);
                            }
                            // Marks the routine finished as state 1; when the check above fails,
                            // _state stays 2 and false is returned anyway.
                            YieldDefault(1);
                        }
                        return false;
                }

                if (acbf.mChar.actionState == "dead")
                {
                    return false;
                }
                // acbe must hold a Vector3 position at index 0 and a Vector3 direction at index 1,
                // or these casts throw. The body is snapped there and turned to look along the
                // direction, so direction (1,0,0) faces it toward +X.
                acbc = (Vector3)acbe[0];
                acbd = (Vector3)acbe[1];
                acbf.transform_0.position = acbc;
                acbf.transform_0.LookAt(acbc + acbd);
                // Zeroing hp and movement and clearing myCommand stops the body from moving or
                // acting on a stale command; actionTime records when death began.
                acbf.mChar.hp = 0;
                acbf.mChar.actionState = "dead";
                acbf.mChar.actionTime = Time.time;
                acbf.mChar.myCommand = "none";
                acbf.mChar.vMovement = Vector3.zero;
                acbf.mChar.moveSpeed = 0;
                // Rewind resets the animation time so "ko" starts from its beginning even if it
                // was already playing.
                acbf.animation.Rewind();
                acbf.PlayAnimation("ko", 0);
                acbf.animation.wrapMode = WrapMode.Once;
                // Voices play only when the "pvoice" preference is nonzero, with a missing key
                // counting as 1. The character must also be locally owned or, when Game.mGameType
                // is above 4, pass the team check, which compares Game.mTeam with mOriginalLayer
                // minus 7, so mOriginalLayer 9 matches mTeam 2.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (acbf.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == acbf.mChar.mOriginalLayer - 7))
                {
                    // Integer Random.Range(0, 2) returns 0 or 1, an even choice between the two
                    // clips.
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        // Clips are loaded on first use and cached on the Sheep; a failed load
                        // leaves the field empty, so the next death tries again and logs again.
                        if (!(bool)acbf.dead1Voice)
                        {
                            acbf.dead1Voice = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/dead1", typeof(AudioClip));
                        }
                        if ((bool)acbf.dead1Voice)
                        {
                            // The local character's voice plays at full volume, everyone else's at
                            // 0.75.
                            acbf.audio.PlayOneShot(acbf.dead1Voice, acbf.mChar.isMine ? 1 : 0.75f);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find dead1 voice");
                        }
                    }
                    else
                    {
                        if (!(bool)acbf.dead2Voice)
                        {
                            acbf.dead2Voice = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/dead2", typeof(AudioClip));
                        }
                        if ((bool)acbf.dead2Voice)
                        {
                            acbf.audio.PlayOneShot(acbf.dead2Voice, acbf.mChar.isMine ? 1 : 0.75f);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find dead2 voice");
                        }
                    }
                }
                // The effect prefab is cached the same way and spawned at the body's position and
                // facing after the snap above.
                if (!acbf.deadEffect)
                {
                    acbf.deadEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/deadEffect", typeof(GameObject));
                }
                if ((bool)acbf.deadEffect)
                {
                    UnityEngine.Object.Instantiate(acbf.deadEffect, acbf.transform_0.position, acbf.transform_0.rotation);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find deadEffect Effect");
                }
                // Stores state 2 and hands Unity a 3-second wait; the next MoveNext runs the case
                // 2 follow-up.
                return Yield(2, new WaitForSeconds(3));
            }
        }
    }
    /// <summary>
    /// GetEnumerator returns a fresh reviveIterator over the same array and Sheep, so each
    /// enumeration starts at state 0 and replays the revive from the beginning.
    /// </summary>
    [System.Serializable]
    internal sealed class DoRPCRevive : GenericGenerator<WaitForSeconds> {
        internal UnityScript.Lang.Array nStatus;
        internal Sheep self_;
        public DoRPCRevive(UnityScript.Lang.Array nArray, Sheep self_)
        {
            this.nStatus = nArray;
            this.self_ = self_;
        }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Sheep.DoRPCRevive.reviveIterator(nStatus, self_);
        }
        [System.Serializable]
        internal sealed class reviveIterator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator {
            internal Vector3 startReviewPS;
            internal Vector3 startReviewDir;
            internal UnityScript.Lang.Array nStatus;
            internal Sheep self_;
            public reviveIterator(UnityScript.Lang.Array nArray, Sheep self_)
            {
                this.nStatus = nArray;
                this.self_ = self_;
            }
            /// <summary>
            /// State 0 starts the revive and yields a 1-second wait as state 2. State 2 returns the
            /// character to "standby" only if it is still "revive", so a death during the wait
            /// keeps its state. State 1 ends.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (!(self_.mChar.actionState != "revive"))
                        {
                            // ko is refilled to mko on standing, and only the locally owned
                            // player's object notifies the main camera with onRevivePlayer.
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            self_.mChar.ko = self_.mChar.mko;
                            if (self_.mChar.isPlayer && self_.mChar.isMine)
                            {
                                UnityEngine.Camera.main.SendMessage("onRevivePlayer", self_.gameObject);
                            }
                            YieldDefault(1);
                        }
                        return false;
                }

                // nStatus follows the death array layout, a Vector3 position at index 0 and a
                // direction at index 1; a non-Vector3 element throws here.
                startReviewPS = (Vector3)nStatus[0];
                startReviewDir = (Vector3)nStatus[1];
                // Setting "revive" lets the state 2 check tell whether anything replaced it during
                // the getUp wait; movement is zeroed to hold the body in place.
                self_.mChar.actionState = "revive";
                self_.mChar.actionTime = Time.time;
                self_.mChar.myCommand = "none";
                self_.mChar.vMovement = Vector3.zero;
                self_.mChar.moveSpeed = 0;
                // Same voice gate and volume rule as the death voice, with a single revive clip
                // loaded and cached on first use.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                {
                    if (!(bool)self_.reviveVoice)
                    {
                        self_.reviveVoice = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/revive", typeof(AudioClip));
                    }
                    if ((bool)self_.reviveVoice)
                    {
                        self_.audio.PlayOneShot(self_.reviveVoice, self_.mChar.isMine ? 1 : 0.75f);
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("Cannot find revive voice");
                    }
                }
                // addStatus with "noDamage" is started as its own coroutine on mChar, so it runs
                // alongside this routine rather than being awaited.
                self_.mChar.StartCoroutine_Auto(self_.mChar.addStatus("noDamage", 1, 1, 0, self_.mChar.ActorNr));
                self_.animation.Play("getUp");
                self_.animation.wrapMode = WrapMode.Once;
                return Yield(2, new WaitForSeconds(1));
            }
        }
    }
    /// <summary>
    /// Each GetEnumerator call returns a new onHitIterator for the same hitObject, so the hit
    /// checks run once per enumeration.
    /// </summary>
    [System.Serializable]
    internal sealed class DoOnNormalAttackHit : GenericGenerator<object> {
        internal GameObject hitObject;
        internal Sheep self_;
        public DoOnNormalAttackHit(GameObject hitObject, Sheep self_)
        {
            this.hitObject = hitObject;
            this.self_ = self_;
        }
        public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new Sheep.DoOnNormalAttackHit.onHitIterator(hitObject, self_);
        }
        [System.Serializable]
        internal sealed class onHitIterator : GenericGeneratorEnumerator<object>, IEnumerator {
            internal CharacterControl otherChar;
            internal int lifeDrain;
            internal int manaDrain;
            internal int stamDrain;
            internal string weaponCode;
            internal GameObject ef;
            internal string accCode;
            internal GameObject hitObject;
            internal Sheep self_;

            public onHitIterator(GameObject hitObject, Sheep self_)
            {
                this.hitObject = hitObject;
                this.self_ = self_;
            }

            /// <summary>
            /// State 0 yields a null value and moves to state 2, so under a Unity coroutine the hit
            /// is handled one frame later; state 2 runs the checks, and state 1 returns false.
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
                        return YieldDefault(2);
                }
                // Unity's bool conversion is false for a destroyed hitObject. The target must also
                // have a CharacterControl with hp above 0, so hits on dead or non-character
                // objects do nothing.
                if ((bool)hitObject)
                {
                    otherChar = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
                    if ((bool)otherChar && otherChar.hp > 0)
                    {
                        // The three drain counters restart at zero on every hit; the weapon branch
                        // and the accessory check add to them, and each positive total gets one
                        // roll at the end.
                        lifeDrain = 0;
                        manaDrain = 0;
                        stamDrain = 0;
                        weaponCode = self_.mChar.weapon;
                        // At most one weapon branch matches. Chance branches roll Random.Range(0,
                        // 100), an integer from 0 to 99, and succeed when it is below the
                        // lckAdjust result; a result of 12 lets rolls 0 through 11 succeed, 12 of
                        // 100.
                        if (weaponCode == "w_shp3")
                        {
                            if (UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(12))
                            {
                                otherChar.RPC_AddStatus("happy", 3, 1, 0, self_.mChar.ActorNr);
                                UnityEngine.Camera.main.SendMessage("newGameMessage", "WeaponEffect: happy3");
                            }
                        }
                        else if (weaponCode == "w_shp14")
                        {
                            if (otherChar.isPlayer && UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(14))
                            {
                                // Skipped for non-player targets; like sleep, heavy and plague,
                                // its strength comes from Damage.getDebuff with a base value and
                                // both characters' cha.
                                otherChar.RPC_AddStatus("charm", 1, Damage.getDebuff(3f, self_.mChar.cha, otherChar.cha), self_.mChar.mOriginalLayer, self_.mChar.ActorNr);
                                UnityEngine.Camera.main.SendMessage("newGameMessage", "WeaponEffect: charm1");
                            }
                        }
                        else if (weaponCode == "w_shp15")
                        {
                            if (UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(6))
                            {
                                otherChar.RPC_AddStatus("sleep", 1, Damage.getDebuff(6f, self_.mChar.cha, otherChar.cha), 0, self_.mChar.ActorNr);
                                UnityEngine.Camera.main.SendMessage("newGameMessage", "WeaponEffect: Sleep1!");
                            }
                        }
                        else if (weaponCode == "w_shp19")
                        {
                            if (UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(3))
                            {
                                // This branch acts on the attacker, not the target: a "heal1"
                                // effect plus RPC_AddHeal with 300 as its second argument.
                                self_.mChar.RPC_createEffect("heal1");
                                self_.mChar.RPC_AddHeal(1, 300, 0, 0, 0, 0, self_.mChar.ActorNr);
                                UnityEngine.Camera.main.SendMessage("newGameMessage", "WeaponEffect: heal");
                            }
                        }
                        else if (weaponCode == "w_shp39")
                        {
                            if (UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(12))
                            {
                                otherChar.RPC_AddStatus("artCancel", 1, 1, 0, self_.mChar.ActorNr);
                                UnityEngine.Camera.main.SendMessage("newGameMessage", "WeaponEffect: ArtCancel!");
                            }
                        }
                        else if (weaponCode == "w_shp46")
                            lifeDrain += 12;
                        else if (weaponCode == "w_shp49")
                        {
                            if (UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(6))
                            {
                                otherChar.RPC_AddStatus("heavy", 2, Damage.getDebuff(15f, self_.mChar.cha, otherChar.cha), 0, self_.mChar.ActorNr);
                                UnityEngine.Camera.main.SendMessage("newGameMessage", "WeaponEffect: heavy2!");
                            }
                        }
                        else if (weaponCode == "w_shp56")
                            stamDrain += 12;
                        else if (weaponCode == "w_shp66")
                            manaDrain += 12;
                        else if (weaponCode == "w_shp69")
                        {
                            if (UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(1))
                            {
                                // The revert prefab is loaded on each successful roll, not cached;
                                // the heal with the attacker's own mhp, mmp and mko still runs if
                                // loading fails.
                                ef = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert", typeof(GameObject));
                                if ((bool)ef)
                                {
                                    self_.mChar.createEffect(ef, self_.transform.position, Quaternion.identity);
                                }
                                else
                                {
                                    UnityEngine.Debug.LogError("Cannot find revert Effect");
                                }
                                self_.mChar.RPC_AddHeal(1, self_.mChar.mhp, self_.mChar.mmp, 0, self_.mChar.mko, 0, self_.mChar.ActorNr);
                            }
                        }
                        else if (weaponCode == "w_shp79")
                        {
                            // This roll uses a fixed threshold of 13 without lckAdjust, succeeding
                            // on 13 of 100 values.
                            if (UnityEngine.Random.Range(0, 100) < 13)
                            {
                                otherChar.RPC_AddEffectDamage(1, 666, 0, 0, Vector3.zero, self_.mChar.ActorNr);
                            }
                        }
                        // Accessory bonuses stack with the weapon's: w_shp46 with c_all46 gives
                        // lifeDrain 20 and one roll against lckAdjust(20), while w_shp46 with
                        // c_all56 gives two separate rolls, lifeDrain 12 and stamDrain 8.
                        accCode = self_.mChar.accessory;
                        if (accCode == "c_all46")
                            lifeDrain += 8;
                        else if (accCode == "c_all56")
                            stamDrain += 8;
                        else if (accCode == "c_all66")
                            manaDrain += 8;
                        // A successful lifeDrain roll puts "plague" on the target, passing the
                        // attacker's mOriginalLayer as the charm effect does.
                        if (lifeDrain > 0 && UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(lifeDrain))
                        {
                            otherChar.RPC_AddStatus("plague", 1, Damage.getDebuff(30f, self_.mChar.cha, otherChar.cha), self_.mChar.mOriginalLayer, self_.mChar.ActorNr);
                            UnityEngine.Camera.main.SendMessage("newGameMessage", "WeaponEffect: plague1");
                        }
                        // stamDrain drives the "mpDrain" status and manaDrain the "hpDrain" status
                        // below, each sized from the attacker's own maximum.
                        if (stamDrain > 0 && UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(stamDrain))
                        {
                            // The amount is 2% of the attacker's mmp, floored: mmp 250 gives 5,
                            // and mmp 49 gives 0.
                            otherChar.RPC_AddStatus("mpDrain", 2, 1, Mathf.FloorToInt(0.02f * self_.mChar.mmp), self_.mChar.ActorNr);
                            UnityEngine.Camera.main.SendMessage("newGameMessage", "WeaponEffect: mpDrain2");
                        }
                        if (manaDrain > 0 && UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(manaDrain))
                        {
                            // The amount is 2% of the attacker's mhp, floored: mhp 1000 gives 20.
                            otherChar.RPC_AddStatus("hpDrain", 2, 1, Mathf.FloorToInt(0.02f * self_.mChar.mhp), self_.mChar.ActorNr);
                            UnityEngine.Camera.main.SendMessage("newGameMessage", "WeaponEffect: hpDrain2");
                        }
                    }
                    // State 1 is reached only when hitObject exists; otherwise _state stays 2 and
                    // the method just returns false.
                    YieldDefault(1);
                }
                return false;
            }
        }
    }
}

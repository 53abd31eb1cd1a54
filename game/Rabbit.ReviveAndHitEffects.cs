/*
 * Two coroutines drive a rabbit character's get-up after being put into the revive state and the
 * extra effects it may cause after striking a target. statusCoroutine holds the character still
 * and protected for one second while the get-up animation plays, then returns it to standby.
 * techCoroutine waits a frame and then chooses a proc by the equipped weapon string. Some weapons
 * instead add to three chance counters that the accessory can raise further, and each counter
 * above zero gets its own luck-adjusted roll. Both read and write the shared mChar state.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class Rabbit
{
    /// <summary>
    /// nArray must hold boxed Vector3 values at indices 0 and 1, or the unboxing casts throw
    /// InvalidCastException.
    /// </summary>
    IEnumerator statusCoroutine(Array nArray)
    {
        Vector3 hitPoint = (Vector3)nArray[0];
        Vector3 mHitNormal = (Vector3)nArray[1];
        // Clearing the command, movement vector and speed stops the character in place during the
        // get-up, and a noDamage status is added at the same moment.
        mChar.actionState = "revive";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.vMovement = Vector3.zero;
        mChar.moveSpeed = 0;
        mChar.StartCoroutine(mChar.addStatus("noDamage", 1, 1, 0, mChar.ActorNr));

        animation.Play("getUp");
        animation.wrapMode = WrapMode.Once;
        yield return new WaitForSeconds(1f);
        // The state is checked again after the wait because other code may have changed
        // actionState during that second; only an uninterrupted revive returns to standby and
        // refills ko from mko.
        if (mChar.actionState == "revive")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.ko = mChar.mko;
            if (mChar.isPlayer && mChar.isMine)
                Camera.main.SendMessage("onRevivePlayer", gameObject);
            yield return null;
        }
    }
    IEnumerator techCoroutine(GameObject hitObject)
    {
        // Yielding first makes the effects land one frame after the hit, so hitObject may already
        // be destroyed; Unity's object truth test catches that.
        yield return null;

        if (hitObject)
        {
            CharacterControl targetChar = hitObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
            // Targets without a CharacterControl, or with hp at or below zero, get no effect.
            if (targetChar && targetChar.hp > 0)
            {

                // Counter a feeds the plague roll, b the hpDrain roll and c the mpDrain roll; a
                // matching weapon adds 12 and an accessory adds 8, so w_rab46 with c_all46 makes a
                // base of 20.
                int rabbit_atk_a = 0;
                int rabbit_atk_b = 0;
                int rabbit_atk_c = 0;
                string wpn = mChar.weapon;
                if (wpn == "w_rab3")
                {
                    // Random.Range with ints never returns 100, so the roll passes when the 0–99
                    // result falls below the lckAdjust value built from the base percentage.
                    if (Random.Range(0, 100) < mChar.lckAdjust(12))
                    {
                        targetChar.RPC_AddStatus("happy", 3, 1, 0, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: happy3");
                    }
                }
                else if (wpn == "w_rab14")
                {
                    // Charm can only be applied to player-controlled targets.
                    if (targetChar.isPlayer)
                    {
                        if (Random.Range(0, 100) < mChar.lckAdjust(14))
                        {
                            targetChar.RPC_AddStatus("charm", 1, Damage.getDebuff(3f, mChar.cha, targetChar.cha), mChar.mOriginalLayer, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: charm1");
                        }
                    }
                }
                else if (wpn == "w_rab15")
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(6))
                    {
                        // This branch puts the clear status on the attacker itself, not on the
                        // target.
                        mChar.RPC_AddStatus("clear", 1, mChar.chaAdjust(6), 0, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: clear1!");
                    }
                }
                else if (wpn == "w_rab19")
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(3))
                    {
                        mChar.RPC_createEffect("heal1");
                        // The heal goes to the attacker, with a fixed amount of 300.
                        mChar.RPC_AddHeal(1, 300, 0, 0, 0, 0, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: heal");
                    }
                }
                else if (wpn == "w_rab39")
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(12))
                    {
                        targetChar.RPC_AddStatus("poison", 2, Damage.getDebuff(8f, mChar.cha, targetChar.cha), 0, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: poison2!");
                    }
                }
                else if (wpn == "w_rab46")
                {
                    rabbit_atk_a = rabbit_atk_a + 12;
                }
                else if (wpn == "w_rab49")
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(6))
                    {
                        targetChar.RPC_AddStatus("heavy", 2, Damage.getDebuff(15f, mChar.cha, targetChar.cha), 0, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: heavy2!");
                    }
                }
                else if (wpn == "w_rab56")
                {
                    rabbit_atk_c = rabbit_atk_c + 12;
                }
                else if (wpn == "w_rab66")
                {
                    rabbit_atk_b = rabbit_atk_b + 12;
                }
                else if (wpn == "w_rab69")
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(1))
                    {
                        GameObject dust = Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert", typeof(GameObject)) as GameObject;

                        if (dust) mChar.createEffect(dust, transform.position, Quaternion.identity);
                        else Debug.LogError("Cannot find revert Effect");

                        // On success the attacker is refilled to its maximum hp, mp and ko values.
                        mChar.RPC_AddHeal(1, mChar.mhp, mChar.mmp, 0, mChar.mko, 0, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: Revert!");

                    }
                }
                else if (wpn == "w_rab79")
                {
                    // This chance is a flat 13 percent and skips lckAdjust.
                    if (Random.Range(0, 100) < 13)
                    {
                        targetChar.RPC_AddEffectDamage(1, 666, 0, 0, Vector3.zero, mChar.ActorNr);
                    }
                }

                // The accessory bonus applies whatever branch the weapon took, so an accessory
                // alone can still trigger a plague or drain roll.
                string acc = mChar.accessory;
                if (acc == "c_all46")
                    rabbit_atk_a = rabbit_atk_a + 8;
                else if (acc == "c_all56")
                    rabbit_atk_c = rabbit_atk_c + 8;
                else if (acc == "c_all66")
                    rabbit_atk_b = rabbit_atk_b + 8;

                if (rabbit_atk_a > 0)
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(rabbit_atk_a))
                    {
                        targetChar.RPC_AddStatus("plague", 1, Damage.getDebuff(30f, mChar.cha, targetChar.cha), mChar.mOriginalLayer, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: plague1");
                    }
                }

                if (rabbit_atk_c > 0)
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(rabbit_atk_c))
                    {
                        // The drain amount is 2 percent of the attacker's maximum mp, rounded
                        // down; an mmp of 450 gives 9.
                        targetChar.RPC_AddStatus("mpDrain", 2, 1, Mathf.FloorToInt(0.02f * mChar.mmp), mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: mpDrain2");
                    }
                }

                if (rabbit_atk_b > 0)
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(rabbit_atk_b))
                    {
                        // Same rule against maximum hp; an mhp of 1234 gives 24.
                        targetChar.RPC_AddStatus("hpDrain", 2, 1, Mathf.FloorToInt(0.02f * mChar.mhp), mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: hpDrain2");
                    }
                }
            }

            yield return null;
        }
    }
}

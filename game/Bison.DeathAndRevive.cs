/*
 * Runs Bison's death, revival and on-hit weapon effects as coroutines that read and overwrite the
 * shared mChar state. dead and revive each set actionState, actionTime, myCommand and movement,
 * play an animation and, if allowed, a voice. After a wait, each acts again only if actionState
 * still holds the value it set, so any state change during the wait cancels the follow-up.
 * normalAttack waits one frame, then rolls weapon- and accessory-driven effects against the
 * CharacterControl that was hit. Voice clips and the death effect prefab are loaded from Resources
 * on first use and cached in fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo;
using Boo.Lang;

public partial class Bison : MonoBehaviour
{
    /// <summary>
    /// Coroutine for dying: nArray must hold a Vector3 position at index 0 and a facing direction
    /// at index 1. It returns at once if the character is already dead, so repeated death calls
    /// have no effect.
    /// </summary>
    public IEnumerator dead(UnityScript.Lang.Array nArray)
    {
        if (mChar.actionState != "dead")
        {
            var nVpos = (Vector3) nArray[0];
            var nVdir = (Vector3) nArray[1];
            transform.position = nVpos;
            // Looking at position plus direction turns the model to face along nVdir.
            transform.LookAt(nVpos + nVdir);
            mChar.hp = 0;
            mChar.actionState = "dead";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.vMovement = Vector3.zero;
            mChar.moveSpeed = 0.0f;
            // Rewinding first makes the ko clip start from its first frame, and ClampForever then
            // holds the final pose instead of looping.
            animation.Rewind();
            PlayAnimation("ko", 0f);
            animation.wrapMode = WrapMode.ClampForever;
            // The voice plays only when the pvoice preference is nonzero, which is the default. It
            // also needs the character to be the local one, or a game type above 4 where
            // Game.mTeam equals the original layer minus 7.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            {
                if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7)))
                {
                    // Range(0, 2) on integers returns 0 or 1, so each of the two death voices has
                    // an even chance.
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        // The clip is loaded only while the cached field is empty, so
                        // Resources.Load runs at most once per clip while loading succeeds.
                        if (!dead1Voice)
                        {
                            dead1Voice =
                                (AudioClip)
                                    Resources.Load(
                                        "GameAssets/Characters/Heroes/Bison/Voices/dead1",
                                        typeof(AudioClip));
                        }
                        if (dead1Voice)
                        {
                            // The local character hears the voice at full volume and others at
                            // 0.75.
                            audio.PlayOneShot(dead1Voice, !mChar.isMine ? 0.75f : 1f);
                        }
                        else
                        {
                            Debug.LogError("Cannot find dead1 voice");
                        }
                    }
                    else
                    {
                        if (!dead2Voice)
                        {
                            dead2Voice =
                                (AudioClip)
                                    Resources.Load(
                                        "GameAssets/Characters/Heroes/Bison/Voices/dead2",
                                        typeof(AudioClip));
                        }
                        if (dead2Voice)
                        {
                            audio.PlayOneShot(dead2Voice, !mChar.isMine ? 0.75f : 1f);
                        }
                        else
                        {
                            Debug.LogError("Cannot find dead2 voice");
                        }
                    }
                }
            }
            if (!deadEffectPrefab)
            {
                deadEffectPrefab =
                    (GameObject)
                        Resources.Load(
                            "GameAssets/Characters/Heroes/Bison/Effects/deadEffect");
            }
            if (deadEffectPrefab)
            {
                // The effect spawns one unit behind the character, because transform.forward has
                // unit length, and takes the character's rotation.
                Instantiate(deadEffectPrefab, transform.position - transform.forward, transform.rotation);
            }
            else
            {
                Debug.LogError("Effect deadEffect not found");
            }
            // Only the owning client triggers this skill. It runs the RPC locally first and
            // broadcasts through ActionEvent only when the Photon client is initialized.
            if (mChar.isMine && mChar.hasSkill(261))
            {
                RPC_restingGlory(transform.position, transform.forward, 0);
                if (PhotonClient.IsInitialized())
                {
                    ActionEvent("RPC_restingGlory", transform.position, transform.forward, 0);
                }
            }
            // The recheck after three seconds matters: if revive or anything else changed
            // actionState during the wait, neither the destroy nor the camera message happens.
            yield return new WaitForSeconds(3f);
            if (mChar.actionState == "dead")
            {
                // Non-player characters are removed. A player's own copy notifies the main camera,
                // and remote player copies are left in place.
                if (!mChar.isPlayer)
                {
                    UnityEngine.Object.Destroy(gameObject);
                }
                else if (mChar.isMine)
                {
                    Camera.main.SendMessage("onDeadPlayer", gameObject);
                }
            }
            yield break;
        }
        yield break;
    }

    /// <summary>
    /// Coroutine for getting up. Unlike dead it has no guard on the current state, and it reads the
    /// two Vector3 entries without moving the transform.
    /// </summary>
    public IEnumerator revive(UnityScript.Lang.Array nArray)
    {
        var nVpos = (Vector3) nArray[0];
        var nVdir = (Vector3) nArray[1];
        mChar.actionState = "revive";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.vMovement = Vector3.zero;
        mChar.moveSpeed = 0.0f;
        // Starts a noDamage status on mChar with the same arguments addStatus takes elsewhere. It
        // is given this character's ActorNr.
        mChar.StartCoroutine_Auto(mChar.addStatus("noDamage", 1, 1, 0, (mChar.ActorNr))) ;
        animation.Play("getUp");
        animation.wrapMode = WrapMode.ClampForever;

        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7)))
        {
            if (!reviveVoice)
            {
                reviveVoice = (AudioClip)
                        Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/revive", typeof(AudioClip));
            }
            if (reviveVoice)
            {
                audio.PlayOneShot(reviveVoice, (mChar.isMine) ? 1f : 0.75f);
            }
            else
            {
                Debug.LogError("Cannot find revive voice");
            }
        }

        // One second later the character returns to standby, but only if actionState is still
        // revive.
        WaitForSeconds s = new WaitForSeconds(1f);
        yield return s;

        if (mChar.actionState == "revive")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // ko is refilled to its maximum, mko.
            mChar.ko = mChar.mko;

            // 플레이어의 경우, 마이라인 메시지 전달
            if (mChar.isPlayer && mChar.isMine)
            {
                Camera.main.SendMessage("onRevivePlayer", gameObject);
            }
        }
    }

    /// <summary>
    /// Coroutine run for a normal hit. The first yield defers the effect rolls by one frame.
    /// </summary>
    public IEnumerator normalAttack(GameObject hitObject)
    {
        yield return null;
        
        // 플레이어 무기옵션 효과적용
        if (hitObject)
        {
            var cc = (CharacterControl) hitObject.GetComponent(typeof (CharacterControl));
            if (cc && cc.hp > 0)
            {
                // These three counters collect percentage bonuses from the weapon and the
                // accessory. They drive the plague, mpDrain and hpDrain rolls below.
                var pWeopAtt = 0;
                var pWeopAff = 0;
                var pWeopBlk = 0;
                string weapon = mChar.weapon;
                switch (weapon)
                {
                    case "w_bsn3":
                        // Range(0, 100) yields 0 to 99, so the check passes with the percentage
                        // lckAdjust returns. For example, a result of 12 passes 12 times in 100.
                        if (UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(12))
                        {
                            cc.RPC_AddStatus("happy", 3 , 1, 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: happy3");
                        }
                        break;
                    case "w_bsn14":
                        // This charm roll applies only when the target is a player.
                        if (cc.isPlayer && (UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(14)))
                        {
                            cc.RPC_AddStatus("charm", 1, Damage.getDebuff(3f, mChar.cha, cc.cha), mChar.mOriginalLayer, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: charm1");
                        }
                        break;
                    case "w_bsn15":
                        if (UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(6))
                        {
                            cc.RPC_AddStatus("confuse", 1, Damage.getDebuff(15f, mChar.cha, cc.cha), 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: confuse1");
                        }
                        break;
                    case "w_bsn19":
                        if (UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(3))
                        {
                            mChar.RPC_createEffect("heal1");
                            // Heals this character, not the target.
                            mChar.RPC_AddHeal(1, 300, 0, 0, 0, 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: heal");
                        }
                        break;
                    case "w_bsn39":
                        if (UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(12))
                        {
                            cc.RPC_AddStatus("frost", 1, mChar.chaAdjust(2), 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: frost1");
                        }
                        break;
                    case "w_bsn46":
                        pWeopAff += 12;
                        break;
                    case "w_bsn49":
                        if (UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(6))
                        {
                            cc.RPC_AddStatus("heavy", 2, Damage.getDebuff(15f, mChar.cha, cc.cha), 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: heavy2!");
                        }
                        break;
                    case "w_bsn56":
                        pWeopBlk += 12;
                        break;
                    case "w_bsn66":
                        pWeopAtt += 12;
                        break;
                    case "w_bsn69":
                        if (UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(1))
                        {
                            // Loads the revert effect on every proc without caching it, and still
                            // heals even if the prefab is missing.
                            var effectPrefab69 = (GameObject)
                                    Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert", typeof (GameObject));
                            if (effectPrefab69)
                            {
                                mChar.createEffect(effectPrefab69, transform.position, Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find revert Effect");
                            }
                            // Passes the full mhp, mmp and mko values to RPC_AddHeal.
                            mChar.RPC_AddHeal(1, mChar.mhp, mChar.mmp, 0, mChar.mko, 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: Revert!");
                        }
                        break;
                    case "w_bsn79":
                        // This chance is a flat 13 percent and, unlike the others, does not go
                        // through lckAdjust.
                        if (UnityEngine.Random.Range(0, 100) < 13)
                        {
                            cc.RPC_AddEffectDamage(1, 666, 0, 0, Vector3.zero, mChar.ActorNr);
                        }
                        break;
                }
                var aOption = mChar.accessory;
                // Accessory bonuses stack with weapon bonuses. For example, w_bsn46 with c_all46
                // gives pWeopAff 20, so the plague roll uses lckAdjust(20).
                switch (aOption)
                {
                    case "c_all46":
                        pWeopAff += 8;
                        break;

                    case "c_all56":
                        pWeopBlk += 8;
                        break;

                    case "c_all66":
                        pWeopAtt += 8;
                        break;
                }

                // Each accumulated bonus is rolled on its own, so one hit can apply plague,
                // mpDrain and hpDrain together.
                if (pWeopAff > 0 && UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(pWeopAff))
                {
                    cc.RPC_AddStatus("plague", 1, Damage.getDebuff(30f, mChar.cha, cc.cha), mChar.mOriginalLayer, mChar.ActorNr);
                    Camera.main.SendMessage("newGameMessage", "WeaponEffect: plague1");
                }
                if (pWeopBlk > 0 && UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(pWeopBlk))
                {
                    // The drain amount is 2 percent of this character's own maximum mp, floored.
                    // For example, mmp 1250 gives 25.
                    cc.RPC_AddStatus("mpDrain", 2, 1, Mathf.FloorToInt(0.02f * mChar.mmp), mChar.ActorNr) ;
                    Camera.main.SendMessage("newGameMessage", "WeaponEffect: mpDrain2");
                }
                if (pWeopAtt > 0 && UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(pWeopAtt))
                {
                    // Same rule on maximum hp. For example, mhp 3000 gives 60, and mhp 49 gives 0.
                    cc.RPC_AddStatus("hpDrain", 2, 1, Mathf.FloorToInt(0.02f* mChar.mhp), mChar.ActorNr) ;
                    Camera.main.SendMessage("newGameMessage", "WeaponEffect: hpDrain2");
                }
            }
        }
        yield break;
    }
}

/*
 * Runs the penguin hero's death, revival and on-hit weapon effects as coroutines that take their
 * arguments through messages. onDeath and onRevive set mChar's action state, clear its command and
 * movement, play an animation and an optional voice, then wait. After the wait each checks that
 * the state is unchanged before finishing, so a later state change during the wait cancels the
 * follow-up. onAttackOnce waits one frame, then rolls chances from the equipped weapon and
 * accessory to apply statuses, heals or damage to the hit character or to the attacker itself.
 */
using UnityEngine;
using System.Collections;

public partial class Penguin : MonoBehaviour
{
    /// <summary>
    /// nArray[0] is the position and nArray[1] a direction. The whole body is skipped if the
    /// character is already dead, so a repeated death message neither replays the knockout nor
    /// restarts the timer.
    /// </summary>
    IEnumerator onDeath(UnityScript.Lang.Array nArray)
    {
        if (mChar.actionState != "dead")
        {
            Vector3 nPosition = (Vector3)nArray[0];
            Vector3 nLookAt = (Vector3)nArray[1];
            transform.position = nPosition;
            // LookAt takes a world point, so the direction is added to the position; e.g. position
            // (1,0,1) and direction (0,0,1) face the point (1,0,2).
            transform.LookAt(nPosition + nLookAt);
            mChar.hp = 0;
            mChar.actionState = "dead";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.vMovement = Vector3.zero;
            mChar.moveSpeed = 0;
            // Rewind restarts the ko clip from its first frame, and WrapMode.Once makes it play a
            // single time.
            animation.Rewind();
            animation.Play("ko");
            animation.wrapMode = WrapMode.Once;
            // Voices default to on when the pvoice key has never been saved.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            {
                // A voice plays for the local character or, when mGameType is above 4, for a
                // character whose original layer minus 7 equals the local team; e.g. team 1
                // matches layer 8.
                if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
                {
                    // Integer Range(0,2) returns 0 or 1, so each death clip is picked with even
                    // odds.
                    if (Random.Range(0, 2) == 0)
                    {
                        // Clips are loaded on first use and cached in the field; voices of other
                        // characters play at 0.75 volume.
                        if (deadVoice1 == null)
                            deadVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/dead1", typeof(AudioClip));
                        if (deadVoice1 != null)
                            audio.PlayOneShot(deadVoice1, !mChar.isMine ? 0.75f : 1);
                        else
                            Debug.LogError("Cannot find dead1 voice");
                    }
                    else
                    {
                        if (deadVoice2 == null)
                            deadVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/dead2", typeof(AudioClip));
                        if (deadVoice2 != null)
                            audio.PlayOneShot(deadVoice2, !mChar.isMine ? 0.75f : 1);
                        else
                            Debug.LogError("Cannot find dead2 voice");
                    }
                }
            }
            if (deadEffect)
                Instantiate(deadEffect, cachedTransform.position, cachedTransform.rotation);
            // The state is checked again after 3 seconds, so a revive that arrives during the wait
            // keeps the body and skips the camera message.
            yield return new WaitForSeconds(3);
            if (mChar.actionState == "dead")
            {
                // Only the local player's death notifies the main camera; other players' objects
                // stay in the scene.
                if (!mChar.isPlayer)//get rid of the dead body of a monster
                    Destroy(gameObject);
                else if (mChar.isMine)
                    Camera.main.SendMessage("onDeadPlayer", gameObject);
                yield return null;
            }
        }
    }

    /// <summary>
    /// Unlike onDeath, this has no state guard, so it runs from any state.
    /// </summary>
    IEnumerator onRevive(UnityScript.Lang.Array nArray)
    {
        Vector3 nPosition = (Vector3)nArray[0];
        Vector3 nLookAt = (Vector3)nArray[1];
        mChar.actionState = "revive";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.vMovement = Vector3.zero;
        mChar.moveSpeed = 0;
        // Starts a noDamage status through mChar's own addStatus coroutine, tagged with the
        // attacker's ActorNr.
        mChar.StartCoroutine(mChar.addStatus("noDamage", 1, 1, 0, mChar.ActorNr));
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                if (reviveVoice == null)
                    reviveVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/revive", typeof(AudioClip));
                if (reviveVoice != null)
                    audio.PlayOneShot(reviveVoice, !mChar.isMine ? 0.75f : 1);
                else
                    Debug.LogError("Cannot find revive voice");
            }
        }
        animation.Play("getUp");
        animation.wrapMode = WrapMode.Once;
        // Returns to standby after one second only if nothing changed the state meanwhile; a death
        // during the wait leaves the character dead.
        yield return new WaitForSeconds(1);
        if (mChar.actionState == "revive")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // Resets ko to mko, and only the local player's camera is told about the revive.
            mChar.ko = mChar.mko;
            if (mChar.isPlayer && mChar.isMine)
                Camera.main.SendMessage("onRevivePlayer", gameObject);
            yield return null;
        }
    }

    /// <summary>
    /// The frame delay means the hit object may be destroyed by the time it is read; Unity's bool
    /// check on hitObject and cc catches that. Effects apply only to a target with hp above 0.
    /// </summary>
    IEnumerator onAttackOnce(GameObject hitObject)
    {
        yield return null;
        if (hitObject)
        {
            CharacterControl cc = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
            if (cc && cc.hp > 0)
            {
                // Plague, mana drain and health drain chances from the weapon and accessory are
                // summed before one roll each; e.g. w_pgn46 with c_all46 gives 20, which is then
                // passed to lckAdjust.
                int nPlague = 0, nManaDrain = 0, nHealthDrain = 0;
                string weapon = mChar.weapon;
                if (weapon == "w_pgn3")
                {
                    // Integer Range(0,100) returns 0 to 99, so comparing it with n gives an n
                    // percent chance, here after lckAdjust changes the base value.
                    if (Random.Range(0, 100) < mChar.lckAdjust(12))
                    {
                        cc.RPC_AddStatus("happy", 3, 1, 0, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: happy3");
                    }
                }
                else if (weapon == "w_pgn14")
                {
                    // Only player targets can be charmed by this weapon.
                    if (cc.isPlayer && Random.Range(0, 100) < mChar.lckAdjust(14))
                    {
                        cc.RPC_AddStatus("charm", 1, Damage.getDebuff(3, mChar.cha, cc.cha), mChar.mOriginalLayer, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: charm1");
                    }
                }
                else if (weapon == "w_pgn15")
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(6))
                    {
                        cc.RPC_AddStatus("manaBurn", 1, 1, 25, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: manaBurn!");
                    }
                }
                else if (weapon == "w_pgn19")
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(3))
                    {
                        // This heal goes on the attacker, not the target.
                        mChar.RPC_createEffect("heal1");
                        mChar.RPC_AddHeal(1, 300, 0, 0, 0, 0, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: heal");
                    }
                }
                else if (weapon == "w_pgn39")
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(12))
                    {
                        mChar.RPC_AddStatus("talUp", 2, mChar.chaAdjust(12), 20, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: +20 tal!");
                    }
                }
                else if (weapon == "w_pgn46")
                    nPlague += 12;
                else if (weapon == "w_pgn49")
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(6))
                    {
                        cc.RPC_AddStatus("heavy", 2, Damage.getDebuff(15, mChar.cha, cc.cha), 0, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: heavy2!");
                    }
                }
                else if (weapon == "w_pgn56")
                    nManaDrain += 12;
                else if (weapon == "w_pgn66")
                    nHealthDrain += 12;
                else if (weapon == "w_pgn69")
                {
                    if (Random.Range(0, 100) < mChar.lckAdjust(1))
                    {
                        GameObject nEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert", typeof(GameObject));
                        if (nEffect != null)
                            mChar.createEffect(nEffect, transform.position, Quaternion.identity);
                        else
                            Debug.LogError("Cannot find revert Effect");
                        // Passes mChar's own mhp, mmp and mko to RPC_AddHeal on the attacker, at a
                        // 1 percent base chance.
                        mChar.RPC_AddHeal(1, mChar.mhp, mChar.mmp, 0, mChar.mko, 0, mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage", "WeaponEffect: Revert!");
                    }
                }
                else if (weapon == "w_pgn79")
                {
                    // A fixed 13 percent chance, not changed by lckAdjust.
                    if (Random.Range(0, 100) < 13)
                        cc.RPC_AddEffectDamage(1, 666, 0, 0, Vector3.zero, mChar.ActorNr);
                }
                string accessory = mChar.accessory;
                if (accessory == "c_all46")
                    nPlague += 8;
                else if (accessory == "c_all56")
                    nManaDrain += 8;
                else if (accessory == "c_all66")
                    nHealthDrain += 8;

                // The && short-circuits, so no random number is drawn when the summed chance is
                // zero.
                if (nPlague > 0 && Random.Range(0, 100) < mChar.lckAdjust(nPlague))
                {
                    cc.RPC_AddStatus("plague", 1, Damage.getDebuff(30, mChar.cha, cc.cha), mChar.mOriginalLayer, mChar.ActorNr);
                    Camera.main.SendMessage("newGameMessage", "WeaponEffect: plague1");
                }
                if (nManaDrain > 0 && Random.Range(0, 100) < mChar.lckAdjust(nManaDrain))
                {
                    // The drain amount is 2 percent of the attacker's mmp, rounded down; e.g. mmp
                    // 450 gives 9.
                    cc.RPC_AddStatus("mpDrain", 2, 1, Mathf.FloorToInt(0.02f * mChar.mmp), mChar.ActorNr);
                    Camera.main.SendMessage("newGameMessage", "WeaponEffect: mpDrain2");
                }
                if (nHealthDrain > 0 && Random.Range(0, 100) < mChar.lckAdjust(nHealthDrain))
                {
                    cc.RPC_AddStatus("hpDrain", 2, 1, Mathf.FloorToInt(0.02f * mChar.mhp), mChar.ActorNr);
                    Camera.main.SendMessage("newGameMessage", "WeaponEffect: hpDrain2");
                }
            }
            yield return null;
        }
    }
}

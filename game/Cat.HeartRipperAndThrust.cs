/*
 * Three coroutines run the Cat hero's timed skill moves: a lunge that can hand off to a second
 * stage next to a chosen target, a backward thrust that strikes twice, and a backflip that passes
 * through nearby objects. Each one claims mChar by setting actionState to "attack" and myCommand
 * to its own name. After every wait it checks both fields and quits if another action has replaced
 * them. Only the owning instance (isMine) picks targets and deals damage, then mirrors the visible
 * result through RPC_ methods and, when PhotonClient is initialized, ActionEvent. On a normal
 * finish each returns mChar to "standby", and non-owned copies also reset their networked position
 * and direction to where they stand.
 */
using UnityEngine;
using System.Collections;
using System;
public partial class Cat : MonoBehaviour
{
    /// <summary>
    /// Runs the opening stage under the command name "heartRipper1": it snaps to tPos, dashes for
    /// 0.2 s and then stops. For the owner it looks up the target by actor number and starts
    /// RPC_heartRipper2 at a point beside it. Uncancelled, the whole run takes about 0.9 s.
    /// </summary>
    IEnumerator heartRipper2(Vector3 tPos, Vector3 tDir, int target, int sLv)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "heartRipper1";
        // Registers the "heartRipper" timeout with the value agiAdjust gives for 60, so the value
        // depends on the character's agility adjustment.
        mChar.addTimeOut("heartRipper", mChar.agiAdjust(60));

        transform.position = tPos;
        transform.LookAt(tPos + Math.vFlat(tDir));
        PlayAnimation("heartRipper1", 0);
        animation.wrapMode = WrapMode.Once;
        // Only moveSpeed changes in the later phases, so the movement direction fixed here is
        // reused by every speed step.
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;

        // The voice plays when "pvoice" is nonzero or unset, which defaults to 1. It also needs
        // the character to be owned, or a game type above 4 with Game.mTeam equal to
        // mOriginalLayer minus 7; && binds tighter than ||. Random.Range(0, 2) on ints returns 0
        // or 1, so each clip has an even chance. Other players' voices play at 0.75 volume.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!heartRipperVoice1)
                        heartRipperVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/heartRipper1", typeof(AudioClip));
                    if (heartRipperVoice1)
                        audio.PlayOneShot(heartRipperVoice1, mChar.isMine ? 1.0f : 0.75f);
                    else
                        Debug.LogError("Cannot find  heartRipper1 voice");
                }
                else
                {
                    if (!heartRipperVoice2)
                        heartRipperVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/heartRipper2", typeof(AudioClip));
                    if (heartRipperVoice2)
                        audio.PlayOneShot(heartRipperVoice2, mChar.isMine ? 1.0f : 0.75f);
                    else
                        Debug.LogError("Cannot find  heartRipper2 voice");
                }

        yield return new WaitForSeconds(0.2f);
        // This is the cancellation guard. If anything changed the state or command during the
        // wait, the coroutine ends without touching mChar, leaving the new action in charge.
        if (mChar.actionState != "attack" || mChar.myCommand != "heartRipper1")
            yield break;
        mChar.moveSpeed = 5;
        yield return new WaitForSeconds(0.2f);

        if (mChar.actionState != "attack" || mChar.myCommand != "heartRipper1")
            yield break;
        mChar.moveSpeed = 0;

        if (mChar.isMine)
        {
            // "as" yields null when the entry is not a GameObject, and Unity's bool test on tNPC
            // also fails for a destroyed object. In either case stage two is skipped.
            var tNPC = (PhotonClient.ActorNrList[target] as GameObject);
            if (tNPC)
            {
                // Steps back from the target's position along this character's facing by its
                // collider's x half-extent. With an extent of 0.5, the point is half a unit toward
                // this side.
                tPos = tNPC.transform.position - transform.forward * tNPC.collider.bounds.extents.x;
                tPos = Math.getSpawnPos(tPos);
                // A zero result from getSpawnPos is treated as "no usable spot", and stage two
                // does not start.
                if (tPos != Vector3.zero)
                {
                    tDir = Math.vFlat(tPos - transform.position).normalized;
                    StartCoroutine_Auto(RPC_heartRipper2(tPos, tDir, target, sLv));
                    if (PhotonClient.IsInitialized())
                        ActionEvent("RPC_heartRipper2" + sLv, tPos, tDir, target);
                }
            }
        }
        yield return new WaitForSeconds(0.5f);

        // If the started RPC_heartRipper2 has changed actionState or myCommand by now, this guard
        // ends the coroutine without resetting to standby.
        if (mChar.actionState != "attack" || mChar.myCommand != "heartRipper1")
            yield break;
        mChar.actionState = "standby";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";

        if (!mChar.isMine)
        {
            mChar.nPosition = transform.position;
            mChar.oPosition = transform.position;
            mChar.nDirection = transform.forward;
        }
    }
    /// <summary>
    /// Faces away from tDir and moves at -10 for 0.2 s. The owner then strikes the area behind the
    /// character twice, 0.4 s apart, with a slow drift in between. Uncancelled, it takes about 1.0
    /// s.
    /// </summary>
    IEnumerator reverseThrust(Vector3 tPos, Vector3 tDir, int sLv)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "reverseThrust";
        mChar.addTimeOut("reverseThrust", mChar.agiAdjust(45));

        transform.position = tPos;
        // The character looks opposite to tDir, and the negative moveSpeed set later moves it
        // against its own facing.
        transform.LookAt(tPos + Math.vFlat(-tDir));
        PlayAnimation("reverseThrust", 0);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;

        yield return new WaitForSeconds(0.1f);
        if (mChar.actionState != "attack" || mChar.myCommand != "reverseThrust")
            yield break;

        mChar.moveSpeed = -10;
        if (!reverseThrustEffect)
            reverseThrustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/reverseThrust", typeof(GameObject));
        if (reverseThrustEffect)
            mChar.createEffect(reverseThrustEffect, transform.position, transform.rotation * Quaternion.Euler(270, 90, 0));
        else
            Debug.LogError("Cannot find reverseThrust Effect");

        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!reverseThrustVoice1)
                        reverseThrustVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/reverseThrust1", typeof(AudioClip));
                    if (reverseThrustVoice1)
                        audio.PlayOneShot(reverseThrustVoice1, mChar.isMine ? 1.0f : 0.75f);
                    else
                        Debug.LogError("Cannot find  reverseThrust1 voice");
                }
                else
                {
                    if (!reverseThrustVoice2)
                        reverseThrustVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/reverseThrust2", typeof(AudioClip));
                    if (reverseThrustVoice2)
                        audio.PlayOneShot(reverseThrustVoice2, mChar.isMine ? 1.0f : 0.75f);
                    else
                        Debug.LogError("Cannot find  reverseThrust2 voice");
                }

        yield return new WaitForSeconds(0.2f);
        if (mChar.actionState != "attack" || mChar.myCommand != "reverseThrust")
            yield break;

        mChar.moveSpeed = 0;

        // Clears this object's own layer bit from 130816 before the search. On layer 8 that gives
        // 130816 - 256 = 130560.
        int tID = 130816 - (1 << gameObject.layer);
        UnityScript.Lang.Array tTarget = null;
        
        int tDmg = 0;
        CharacterControl tChar = null;
        bool doBackStab = false;
        if (mChar.isMine)
        {
            // The search runs along -forward, the side the character has its back to. Every size
            // argument is multiplied by rangeMod.
            tTarget = Damage.FindRecTarget(transform.position, -transform.forward, 1.0f * mChar.rangeMod, 1.0f * mChar.rangeMod, 3.0f * mChar.rangeMod, 2.0f * mChar.rangeMod, tID);
            foreach (GameObject tNPC in tTarget)
            {
                // Damage is half of atk plus talAdjust(10 * sLv), truncated to int. With atk 100
                // and sLv 2 this is 50 + talAdjust(20). It is recomputed for each target so an
                // earlier doubling does not carry over.
                tDmg = (int)(0.5f * mChar.atk + mChar.talAdjust(10 * sLv));
                doBackStab = false;
                //if the character has the passive skill "Backstab", check the angle between the damage target and me
                if (mChar.hasSkill(413))
                    if (Quaternion.Angle(transform.rotation, tNPC.transform.rotation) > 135)
                    {
                        tChar = (CharacterControl)tNPC.GetComponent(typeof(CharacterControl));
                        // The bonus is refused when the target has no CharacterControl, is of race
                        // Structure, or has one of the listed Type names.
                        if (tChar && tChar.Race != eRace.Structure && tChar.Type != "Buiten1" && tChar.Type != "Buiten2" && tChar.Type != "Buiten3" && tChar.Type != "Buiten4" && tChar.Type != "ManaVortex")
                        {
                            tDmg *= 2;
                            doBackStab = true;
                        }
                    }
                // The effects, the sp gain and OpenWound follow only when hit returns nonzero.
                if (mChar.hit(312 + sLv, tNPC, tDmg, 5 * sLv, 0, Vector3.zero) != 0)
                {
                    // The effect point is the spot on the target's bounds closest to one unit
                    // above this character.
                    var tPoint = tNPC.collider.ClosestPointOnBounds(transform.position + Vector3.up);
                    if (doBackStab)
                    {
                        RPC_backStab_hit(tPoint, transform.forward, 0);
                        if (PhotonClient.IsInitialized())
                            ActionEvent("RPC_backStab_hit", tPoint, transform.forward, 0);
                        Camera.main.SendMessage("newGameMessage", "BackStab!");
                    }
                    else
                    {
                        RPC_reverseThrust_hit(tPoint, transform.forward, 0);
                        if (PhotonClient.IsInitialized())
                            ActionEvent("RPC_reverseThrust_hit", tPoint, transform.forward, 0);
                    }
                    // sp rises by one for each target that is hit, per pass.
                    mChar.sp++;
                    OpenWound(tNPC);
                }
            }
        }
        yield return new WaitForSeconds(0.4f);
        if (mChar.actionState != "attack" || mChar.myCommand != "reverseThrust")
            yield break;

        mChar.moveSpeed = 1;

        if (mChar.isMine)
        {
            // The second pass repeats the first search and damage, so a target still in the area
            // can be hit twice and add two sp.
            tTarget = Damage.FindRecTarget(transform.position, -transform.forward, 1.0f * mChar.rangeMod, 1.0f * mChar.rangeMod, 3.0f * mChar.rangeMod, 2.0f * mChar.rangeMod, tID);
            foreach (GameObject tNPC in tTarget)
            {
                tDmg = (int)(0.5f * mChar.atk + mChar.talAdjust(10 * sLv));
                doBackStab = false;
                //if the character has the passive skill "Backstab", check the angle between the damage target and me
                if (mChar.hasSkill(413))
                    if (Quaternion.Angle(transform.rotation, tNPC.transform.rotation) > 135)
                    {
                        tChar = (CharacterControl)tNPC.GetComponent(typeof(CharacterControl));
                        if (tChar && tChar.Race != eRace.Structure && tChar.Type != "Buiten1" && tChar.Type != "Buiten2" && tChar.Type != "Buiten3" && tChar.Type != "Buiten4" && tChar.Type != "ManaVortex")
                        {
                            tDmg *= 2;
                            doBackStab = true;
                        }
                    }
                if (mChar.hit(312 + sLv, tNPC, tDmg, 5 * sLv, 0, Vector3.zero) != 0)
                {
                    var tPoint = tNPC.collider.ClosestPointOnBounds(transform.position + Vector3.up);
                    if (doBackStab)
                    {
                        RPC_backStab_hit(tPoint, transform.forward, 0);
                        if (PhotonClient.IsInitialized())
                            ActionEvent("RPC_backStab_hit", tPoint, transform.forward, 0);
                        Camera.main.SendMessage("newGameMessage", "BackStab!");
                    }
                    else
                    {
                        RPC_reverseThrust_hit(tPoint, transform.forward, 0);
                        if (PhotonClient.IsInitialized())
                            ActionEvent("RPC_reverseThrust_hit", tPoint, transform.forward, 0);
                    }
                    mChar.sp++;
                    OpenWound(tNPC);
                }
            }
        }

        yield return new WaitForSeconds(0.2f);
        if (mChar.actionState != "attack" || mChar.myCommand != "reverseThrust")
            yield break;
        mChar.moveSpeed = 0;
        yield return new WaitForSeconds(0.1f);

        // Reaching standby still needs the command to be unchanged after the last wait.
        if (mChar.actionState == "attack" && mChar.myCommand == "reverseThrust")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";

            if (!mChar.isMine)
            {
                mChar.nPosition = transform.position;
                mChar.oPosition = transform.position;
                mChar.nDirection = transform.forward;
            }
        }
    }

    /// <summary>
    /// Faces away from tDir and moves forward at increasing speed. For 0.4 s it disables collisions
    /// with everything found in the area ahead. Unlike the other moves, the search and collision
    /// changes run on every copy, not just the owner.
    /// </summary>
    IEnumerator backflip(Vector3 mPos, Vector3 tDir, int sLv)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "backflip";
        mChar.addTimeOut("backflip", mChar.agiAdjust(15));

        transform.position = mPos;
        transform.LookAt(mPos - Math.vFlat(tDir));
        PlayAnimation("backflip", 0);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;

        // The argument is twice the skill level plus one when skill 423 is present. For sLv 2 with
        // that skill, this passes 5.
        mChar.removeLockStatus(sLv * 2 + (mChar.hasSkill(423) ? 1 : 0));

        // The backflip sound plays only for the owner, at full volume, apart from the random voice
        // below.
        if (mChar.isMine)
        {
            if (!backflipSound)
                backflipSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Sounds/backflip", typeof(AudioClip));
            if (backflipSound)
                audio.PlayOneShot(backflipSound);
            else
                Debug.LogError("Cannot find backflip_fx sound");
        }

        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!backflipVoice1)
                        backflipVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/backflip1", typeof(AudioClip));
                    if (backflipVoice1)
                        audio.PlayOneShot(backflipVoice1, mChar.isMine ? 1.0f : 0.75f);
                    else
                        Debug.LogError("Cannot find  backflip1 voice");
                }
                else
                {
                    if (!backflipVoice2)
                        backflipVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/backflip2", typeof(AudioClip));
                    if (backflipVoice2)
                        audio.PlayOneShot(backflipVoice2, mChar.isMine ? 1.0f : 0.75f);
                    else
                        Debug.LogError("Cannot find  backflip2 voice");
                }

        yield return new WaitForSeconds(0.15f);
        if (mChar.actionState != "attack" || mChar.myCommand != "backflip")
            yield break;
        
        mChar.moveSpeed = 4;
        yield return new WaitForSeconds(0.25f);

        if (mChar.actionState != "attack" || mChar.myCommand != "backflip")
            yield break;

        // Speed grows with level: sLv 3 gives 6 + 12 = 18.
        mChar.moveSpeed = 6 + 4 * sLv;

        var tID = 130818; // 130818 = 131072 - 254
        // This mask does not remove the own layer bit, so the loop below must skip this object
        // itself.
        var tTarget = Damage.FindRecTarget(transform.position, transform.forward, 1.0f, 1.0f, 4.0f, 2.0f, tID);
        foreach (GameObject tNPC in tTarget)
        {
            if (tNPC && gameObject != tNPC)
            {
                Physics.IgnoreCollision(gameObject.collider, tNPC.collider, true);
            }
        }

        yield return new WaitForSeconds(0.4f);
        // Collisions are restored before the cancellation check, so a move cancelled during the
        // 0.4 s still turns them back on. Targets destroyed in the meantime fail the bool test and
        // are skipped.
        foreach (GameObject tNPC in tTarget)
        {
            if (tNPC && gameObject != tNPC)
            {
                Physics.IgnoreCollision(gameObject.collider, tNPC.collider, false);
            }
        }

        if (mChar.actionState != "attack" || mChar.myCommand != "backflip")
            yield break;
        mChar.moveSpeed = 0;
        yield return new WaitForSeconds(0.1f);

        if (mChar.actionState == "attack" && mChar.myCommand == "backflip")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";

            if (!mChar.isMine)
            {
                mChar.nPosition = transform.position;
                mChar.oPosition = transform.position;
                mChar.nDirection = transform.forward;
            }
        }
    }
    
}

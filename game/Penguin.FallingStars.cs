/*
 * Runs the Penguin's manaBurn and fallingStars skills as Unity coroutines: a cast coroutine
 * freezes the caster, plays the cast animation and an optional voice line, then waits and
 * re-checks that actionState is still "attack" and myCommand still names the skill, so any change
 * to either in the meantime cancels the rest. When the cast survives, the owning client
 * (mChar.isMine) starts the fire coroutines locally and, when Photon is initialized, sends them as
 * events with the skill level appended to the name. After a short pause the owner either spends
 * one multiCast level to cast again or returns the character to "standby". The fire coroutines
 * show effects on every client that runs them, but only the owner adds statuses or deals damage.
 * State is shared through mChar, the voice-time fields, lazily loaded clip and effect fields, and
 * the dmg field, which fallingStars sets and its fire coroutine reads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Penguin : MonoBehaviour
{
    //===========================
    // Photon RPC implementations
    //===========================
    
       
    public virtual IEnumerator RPC_manaBurn_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return RPC_manaBurn(mPos, tDir, tID, sLv); }

    // manaBurn skill
    IEnumerator RPC_manaBurn(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // state change
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        // This command string is the token re-checked after every yield; if anything changes it or
        // actionState during the waits, the remaining steps are skipped.
        mChar.myCommand = "manaBurn";
        // Snapping to the sent position and direction makes every client start the cast from the
        // same place and facing.
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        // Rewinding before a WrapMode.Once play restarts the clip from its first frame on a
        // repeated cast instead of leaving it at its end.
        animation.Rewind();
        PlayAnimation("cast3", 0f);
        animation.wrapMode = WrapMode.Once;
        // set player to stop
        mChar.vMovement = transform.forward;
        // Zero speed holds the caster in place for the cast, while vMovement keeps the facing
        // direction.
        mChar.moveSpeed = 0f;

        // casting voice
        if ((PlayerPrefs.GetInt("pvoice", 1) != 0) && (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == mChar.mOriginalLayer - 7))))
        {
            // manaBurnVoiceTime is the time until which manaBurn's own voice lines are suppressed.
            if (Time.time > manaBurnVoiceTime)
            {
                // A manaBurn cast within 3 seconds of the last voiced one falls to the else branch
                // below and plays the multiCast clip instead.
                manaBurnVoiceTime = Time.time + 3f;
                // Skill 432 swaps both voice lines to manaSurge, matching the effect swap in
                // RPC_manaBurn_fire.
                if (mChar.hasSkill(432))
                {
                    // The int overload of Random.Range excludes its upper bound, so this is a
                    // 50/50 pick between 0 and 1.
                    if (Random.Range(0, 2) == 0)
                    {
                        // Each clip is loaded on first use and cached in its field, so
                        // Resources.Load runs at most once per clip while it keeps succeeding.
                        if (manaSurgeVoice1 == null)
                            manaSurgeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/manaSurge1", typeof(AudioClip));
                        // The caster's own voice plays at full volume, everyone else's at 0.75.
                        if (manaSurgeVoice1)
                            audio.PlayOneShot(manaSurgeVoice1, mChar.isMine ? 1f : 0.75f);
                        else
                            Debug.LogError("Cannot find manaSurge1 voice");
                        }
                    else
                    {
                        if (manaSurgeVoice2 == null)
                            manaSurgeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/manaSurge2", typeof(AudioClip));
                        if (manaSurgeVoice2)
                            audio.PlayOneShot(manaSurgeVoice2, mChar.isMine ? 1f : 0.75f);
                        else
                            Debug.LogError("Cannot find manaSurge2 voice");
                    }
                }    
                else
                {                        
                    if (Random.Range(0, 2) == 0)
                    {
                        if (manaBurnVoice1 == null)
                            manaBurnVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/manaBurn1", typeof(AudioClip));
                        if (manaBurnVoice1)
                            audio.PlayOneShot(manaBurnVoice1, mChar.isMine ? 1f : 0.75f);
                        else
                            Debug.LogError("Cannot find manaBurn1 voice");
                        }
                    else
                    {
                        if (manaBurnVoice2 == null)
                            manaBurnVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/manaBurn2", typeof(AudioClip));
                        if (manaBurnVoice2)
                            audio.PlayOneShot(manaBurnVoice2, mChar.isMine ? 1f : 0.75f);
                        else
                            Debug.LogError("Cannot find manaBurn2 voice");
                    }
                }
            }
            else
            {
                // audioClip_11 is shared with fallingStars, so it is loaded once for both skills.
                if (audioClip_11 == null)
                    audioClip_11 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/multiCast", typeof(AudioClip));
                if (audioClip_11)
                    audio.PlayOneShot(audioClip_11, mChar.isMine ? 1f : 0.75f);
                else
                    Debug.LogError("Cannot find multiCast voice");
            }
        }
        

        // A 0.4 s wind-up; a move or other command given during it cancels the cast.
        yield return new WaitForSeconds(0.4f);

        // implement
        if ((mChar.actionState.Equals("attack")) && (mChar.myCommand.Equals("manaBurn")))
        {
            // cast effect
            Instantiate(castEffect, transform.position + transform.TransformDirection(0f, 1f, 1f), transform.rotation);

            // find target
            GameObject tPrefab = null;
            // The is-check leaves tPrefab null for a missing or non-GameObject entry, which then
            // skips both the fire and the multi-cast.
            if (PhotonClient.ActorNrList[tID] is GameObject)
                tPrefab = (GameObject)PhotonClient.ActorNrList[tID];

            // fire effect
            if ((tPrefab) && (mChar.isMine))
            {
                // Only the owner starts the fire here; with sLv 3 the event name sent is
                // "RPC_manaBurn_fire3".
                StartCoroutine(RPC_manaBurn_fire(tPrefab.transform.position, transform.forward, tID, sLv));

                // Photon RPC call
                if (PhotonClient.IsInitialized())
                    ActionEvent("RPC_manaBurn_fire" + sLv, tPrefab.transform.position, transform.forward, tID);
            }

            // A further 0.1 s before deciding between multi-cast and ending the cast.
            yield return new WaitForSeconds(0.1f);

            // see if we neew to implement multi-cast            
            if ((mChar.actionState.Equals("attack")) && (mChar.myCommand.Equals("manaBurn")))
            {
                // A multiCast level is consumed here and the status is removed once reduceStatusLv
                // reports zero left; the recast aims at the target's current position.
                if ((mChar.isMine) && (tPrefab) && (mChar.getStatusLv("multiCast") > 0))
                {
                    // remove status
                    if (mChar.reduceStatusLv("multiCast", 1) == 0)
                        mChar.RPC_RemoveStatus("multiCast");
                
                    // RPC call
                    RPC_manaBurn_multiCast(transform.position, Math.vFlat(tPrefab.transform.position - transform.position), tID, sLv);

                    // Photon RPC call
                    if (PhotonClient.IsInitialized())
                        ActionEvent("RPC_manaBurn_cast" + sLv, transform.position, Math.vFlat(tPrefab.transform.position - transform.position), tID);
                    // Leaving here skips the standby reset below, so the follow-up cast keeps
                    // control of the action state.
                    yield break;
                }
                // implement
                else
                    yield return new WaitForSeconds(0.3f);
            }            

            // Without multi-cast the cast ends 0.8 s after it began (0.4 + 0.1 + 0.3), if it was
            // not interrupted.
            if ((mChar.actionState.Equals("attack")) && (mChar.myCommand.Equals("manaBurn")))
            {
                // end casting
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                mChar.nPosition = transform.position;
            }
        }
    }

    // manaBurn effect
    IEnumerator RPC_manaBurn_fire(int tID, int sLv)
    {
        // find target
        GameObject tPrefab = PhotonClient.ActorNrList[tID] as GameObject;

        // The as-cast yields null for a missing or non-GameObject entry, and then nothing is shown
        // or applied.
        if (tPrefab)
        {
            // find target's character control
            CharacterControl tChar = (CharacterControl)tPrefab.GetComponent(typeof(CharacterControl));

            if (tChar)
            {
                // Skill 432 selects the manaSurge effect; either effect is created through the
                // target's createEffect at its position.
                if (mChar.hasSkill(432))
                {
                    // manaSurge effect
                    if (manaSurgeEffect == null)
                        manaSurgeEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/manaSurge", typeof(GameObject));
                    if (manaSurgeEffect)
                        tChar.createEffect(manaSurgeEffect, tPrefab.transform.position, tPrefab.transform.rotation);
                    else
                        Debug.LogError("Cannot find manaSurge Effect");
                }
                // manaBurn effect
                else
                {
                    if (gameObject_10 == null)
                        gameObject_10 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/manaBurn", typeof(GameObject));
                    if (gameObject_10)
                        tChar.createEffect(gameObject_10, tPrefab.transform.position, tPrefab.transform.rotation);
                    else
                        Debug.LogError("Cannot find manaBurn Effect");
                }

                // The status lands 0.3 s after the effect appears.
                yield return new WaitForSeconds(0.3f);

                // calculate manaBurn time
                int tTime = 20 * sLv + 5;
                // Duration starts at 20*sLv+5; with skill 432 the level rises by 2 and a tenth of
                // the caster's mp, floored, is added: sLv 3 and mp 120 give 65+12 = 77 at level 5.
                if (mChar.hasSkill(432))
                {
                    sLv += 2;
                    tTime += Mathf.FloorToInt(0.1f * mChar.mp);
                }

                // manaBurn status
                if (mChar.isMine) {
                    // Only the owner adds the status, so it is applied once, tagged with the
                    // caster's ActorNr.
                    tChar.RPC_AddStatus("manaBurn", sLv, 1, tTime, mChar.ActorNr);

                }
            }
        }
    }
  
    // fallingStars skill
    IEnumerator RPC_fallingStars(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // state change
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "fallingStars";
        // The timeout is registered at cast start, so it holds even if the cast is interrupted
        // later.
        mChar.addTimeOut("fallingStars", mChar.agiAdjust(30f));
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        animation.Rewind();
        PlayAnimation("cast4", 0f);
        animation.wrapMode = WrapMode.Once;
        // set player to stop
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0f;

        // casting voice        
        if ((PlayerPrefs.GetInt("pvoice", 1) != 0) && (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == mChar.mOriginalLayer - 7))))
        {
            if (Time.time > fallingStarVoiceTime)
            {
                // Voiced fallingStars casts are spaced at least 12 seconds apart; sooner casts use
                // the multiCast clip.
                fallingStarVoiceTime = Time.time + 12f;
                if (Random.Range(0, 2) == 0)
                {
                    if (fallingStarVoice1 == null)
                        fallingStarVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/fallingStar1", typeof(AudioClip));
                    if (fallingStarVoice1)
                        audio.PlayOneShot(fallingStarVoice1, mChar.isMine ? 1f : 0.75f);
                    else
                        Debug.LogError("Cannot find fallingStar1 voice");
                    }
                else
                {
                    if (fallingStarVoice2 == null)
                        fallingStarVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/fallingStar2", typeof(AudioClip));
                    if (fallingStarVoice2)
                        audio.PlayOneShot(fallingStarVoice2, mChar.isMine ? 1f : 0.75f);
                    else
                        Debug.LogError("Cannot find fallingStar2 voice");
                }
            }
            else
            {
                if (audioClip_11 == null)
                    audioClip_11 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/multiCast", typeof(AudioClip));
                if (audioClip_11)
                    audio.PlayOneShot(audioClip_11, mChar.isMine ? 1f : 0.75f);
                else
                    Debug.LogError("Cannot find multiCast voice");
            }
        }

        // multiCast ability
        if ((mChar.isMine) && (mChar.hasSkill(431)) && (!mChar.hasStatus("multiCast")) && (Random.Range(0, 100) < mChar.lckAdjust(12)))
        {
            // Reached only on the owner with skill 431, no multiCast status and a 0-99 roll under
            // lckAdjust(12), e.g. a 12% chance if that returns 12; multiCastEffect is not lazily
            // loaded, so it shows only if already set.
            if (multiCastEffect)
                mChar.createEffect(multiCastEffect, transform.position, transform.rotation);
            // This level is what the check after the hits spends to cast again.
            mChar.RPC_AddStatus("multiCast", 1, 3, 0, mChar.ActorNr);
        }

        // adjust damage
        int tSLv = (int)mChar.getStatusValue("focusIntellect");
        // Every client reads the focusIntellect value into dmg, but only the owner removes the
        // status.
        if (mChar.isMine)
            mChar.RPC_RemoveStatus("focusIntellect");
        // Example: sLv 2 with focusIntellect 20 gives talAdjust(45) * 1.2; the dmg field is read
        // by RPC_fallingStars_fire 0.6 s after each star, so a newer cast overwrites it.
        dmg = (int)(mChar.talAdjust(15 + 15 * sLv) * (1f + 0.01f * tSLv));

        // casting
        if (gameObject_12 == null)
            gameObject_12 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/fallingStar_ring", typeof(GameObject));
        if (gameObject_12)
            mChar.createEffect(gameObject_12, transform.position, transform.rotation);
        else
            Debug.LogError("Cannot find fallingStar_ring Effect");            
        // The ring shows during a 0.4 s wind-up that an interruption cancels.
        yield return new WaitForSeconds(0.4f);

        // implement
        if ((mChar.actionState.Equals("attack")) && (mChar.myCommand.Equals("fallingStars")))
        {
            // motion blur
            if (gameObject == Game.mPlayer)
            {
                // Motion blur is added only when this Penguin is Game.mPlayer.
                CameraEffect  cEffect = (CameraEffect)(Camera.main.gameObject.GetComponent(typeof(CameraEffect)));
                cEffect.AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0.0f, 0.1f, 0.0f, 0.2f));                
            }

            // implement on targets
            if (mChar.isMine)
            {
                // target layer
                int tLayer = 130816 - (1 << gameObject.layer);

                // target
                int iRange = Mathf.FloorToInt((mChar.hasSkill(442) ? 1.5f : 1f) * (8 + sLv * 4));
                // The mask subtracts the caster's own layer bit from a fixed mask; radius is
                // floor((1.5 with skill 442, else 1) * (8 + 4*sLv)), e.g. sLv 3 gives 20, or 30
                // with 442, centred on the cast start position.
                UnityScript.Lang.Array tList = Damage.FindAreaTarget(mPos, iRange, 6f, tLayer);

                // hit target
                int tNumber = 0;
                // tNumber counts only live targets with a CharacterControl, capping stars at 5, or
                // 10 with skill 442, in list order.
                foreach (object _o_170 in tList)
                {                    
                    // Elements that are not already GameObjects are converted through the Boo
                    // runtime before use.
                    GameObject tTarget = _o_170 is GameObject ? (GameObject)_o_170 : (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(_o_170, typeof(GameObject));
                    CharacterControl tChar = (CharacterControl)tTarget.GetComponent(typeof(CharacterControl));
                    
                    if ((tChar) && (tChar.hp > 0))
                    {
                        if (tNumber < (mChar.hasSkill(442) ? 10 : 5))
                        {
                            tNumber++;
                            // giant Stars skill
                            // 442 (*juhap*radiantStars) Increase area of fallingStars and double numbers on target
                            if (mChar.hasSkill(442))
                            {
                                // Each selected target gets its own fire coroutine plus a matching
                                // event, so up to 10 events may go out in one cast.
                                StartCoroutine(RPC_giantStars_fire(tTarget.transform.position, transform.forward, tID, sLv));
                                
                                // Photon RPC call
                                if (PhotonClient.IsInitialized())
                                    ActionEvent("RPC_giantStars_fire" + sLv, tTarget.transform.position, transform.forward, tID);
                            }
                            // fallingStars
                            else
                            {
                                StartCoroutine(RPC_fallingStars_fire(tTarget.transform.position, transform.forward, tID, sLv));
                                
                                
                                // Photon RPC call
                                if (PhotonClient.IsInitialized())
                                    ActionEvent("RPC_fallingStars_fire" + sLv, tTarget.transform.position, transform.forward, tID);
                            }
                        }
                    }
                }
            }

            // 0.2 s more before the multi-cast decision, 0.6 s after the cast began.
            yield return new WaitForSeconds(0.2f);
            
            // see if we neew to implement multi-cast            
            if ((mChar.actionState.Equals("attack")) && (mChar.myCommand.Equals("fallingStars")))
            {
                // Unlike manaBurn, this multi-cast needs no target; taking it skips the standby
                // reset in the else branch.
                if ((mChar.isMine) && (mChar.getStatusLv("multiCast") > 0))
                {
                    // remove status
                    if (mChar.reduceStatusLv("multiCast", 1) == 0)
                        mChar.RPC_RemoveStatus("multiCast");
                
                    // RPC call                    
                    RPC_fallingStars_multiCast(transform.position, transform.forward, tID, sLv);

                    // Photon RPC call
                    if (PhotonClient.IsInitialized())
                        ActionEvent("RPC_fallingStars" + sLv, transform.position, transform.forward, tID);

                }
                // implement
                else if ((mChar.actionState.Equals("attack")) && (mChar.myCommand.Equals("fallingStars")))
                {
                    // end casting
                    mChar.actionState = "standby";
                    mChar.actionTime = Time.time;
                    mChar.myCommand = "none";
                    mChar.nPosition = transform.position;
                }
            }
        }
    }
    
    
    // fallingStars effect
    IEnumerator RPC_fallingStars_fire(Vector3 mPos, int sLv)
    {
        // Every client running this spawns the star at mPos with no rotation.
        if (gameObject_13 == null)
            gameObject_13 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/fallingStar", typeof(GameObject));
        if (gameObject_13)
            Instantiate(gameObject_13, mPos, Quaternion.identity);
        else
            Debug.LogError("Cannot find fallingStar Effect");

        // Damage is applied 0.6 s after the star appears.
        yield return new WaitForSeconds(0.6f);

        // update damage
        if (mChar.isMine)
        {
            // target layer
            int tLayer = 130816 - (1 << gameObject.layer);

            // Only the owner deals damage, to each object found in a 2 by 4 area around mPos using
            // the same layer mask as the cast; the first hit argument is 240+sLv, e.g. 243 at
            // level 3.
            UnityScript.Lang.Array tList = Damage.FindAreaTarget(mPos, 2f, 4f, tLayer);
            foreach (object _o_172 in tList)
            {
                GameObject tTarget = _o_172 is GameObject ? (GameObject)_o_172 : (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(_o_172, typeof(GameObject));
                mChar.hit(240 + sLv, tTarget, dmg, 0, 0, Vector3.zero);
            }
        }        
    }
}

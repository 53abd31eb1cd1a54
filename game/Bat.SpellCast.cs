/*
 * Runs the bat hero's channelled spell cast, from wind-up through release. r_cast1 first looks up
 * a cast time and cooldown for the spell name, starts the cooldown, and puts mChar into the
 * "attack"/"cast" state. It then plays a timed wind-up with a cast ring and, on the owning client,
 * an optional voice line. The coroutine stops at any step where actionState or myCommand has
 * changed. Once the cast time has passed, the owning client starts the spell's own coroutine
 * locally and sends the same name through ActionEvent, or falls back to CastWithoutTarget when
 * there is no target. Any active illusions cast and release alongside it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Bat : MonoBehaviour
{
    /// <summary>
    /// Spell names that can trigger the massCast status when they are released; nightmare,
    /// mirageOrb, shadowIllusion, hateTransfer, swap, mindControl, mimic and the fixed-time spells
    /// are not in the list.
    /// </summary>
    private static readonly string[] massCastSkills =
    {
        "phantomBane", "dissolute", "corruption", "curse", "doom", "blind",
        "confusion", "dreamDazzle", "phantasmBlast", "charm", "shame"
    };

    /// <summary>
    /// mPos and tDir set where the bat stands and faces at the start, tID is the target's actor
    /// number with 0 meaning no target, sLv is the spell level and sName picks the spell.
    /// </summary>
    public IEnumerator r_cast1(Vector3 mPos, Vector3 tDir, int tID, int sLv, string sName)
    {
        // Fallback values for any sName that matches no case below: a 3 second cast and a 15
        // second cooldown.
        float castTime = 3f;
        int coolDown = 15;
        int shadowMasteryLv = getShadowMasteryLv();
        switch (sName)
        {
            case "phantomBane":
                // Level scales the cast time linearly, e.g. sLv 2 gives 1.5 + 0.5 * 2 = 2.5
                // seconds before magAdjust.
                castTime = 1.5f + 0.5f * sLv;
                // Any shadow mastery level above zero removes the cooldown entirely for
                // phantomBane, dissolute, corruption, curse and doom; without it these use the
                // listed seconds.
                coolDown = shadowMasteryLv <= 0 ? 30 : 0;
                break;
            case "dissolute":
                castTime = 1f + 0.5f * sLv;
                coolDown = shadowMasteryLv <= 0 ? 60 : 0;
                break;
            case "corruption":
                castTime = 2 + sLv;
                coolDown = shadowMasteryLv <= 0 ? 60 : 0;
                break;
            case "curse":
                castTime = 2 + sLv;
                coolDown = shadowMasteryLv <= 0 ? 120 : 0;
                break;
            case "nightmare":
                castTime = 3 + sLv;
                // Unlike the other shadow spells, nightmare keeps its 180 second cooldown
                // regardless of shadow mastery.
                coolDown = 180;
                break;
            case "doom":
                castTime = 3 + sLv;
                coolDown = shadowMasteryLv <= 0 ? 180 : 0;
                break;
            case "mirageOrb":
                castTime = 1f + 0.5f * sLv;
                coolDown = 30;
                break;
            case "shadowIllusion":
                castTime = 2 + sLv;
                coolDown = 60;
                break;
            case "blind":
                castTime = 1f + 0.5f * sLv;
                coolDown = 30;
                break;
            case "confusion":
                castTime = 1f + 0.5f * sLv;
                coolDown = 45;
                break;
            case "hateTransfer":
                castTime = 1 + sLv;
                coolDown = 60;
                break;
            case "swap":
                castTime = 3f;
                coolDown = 30;
                break;
            case "dreamDazzle":
                castTime = 2 + sLv;
                coolDown = 90;
                break;
            case "phantasmBlast":
                castTime = 2 + sLv;
                coolDown = 90;
                break;
            case "charm":
                castTime = 3 + sLv;
                coolDown = 120;
                break;
            case "mindControl":
                // Grows fastest with level, e.g. sLv 3 gives 1 + 3 * 3 = 10 seconds.
                castTime = 1 + 3 * sLv;
                coolDown = 120;
                break;
            case "mimic":
                castTime = 4 + 2 * sLv;
                coolDown = 360;
                break;
            case "shame":
                // This spell and the three below ignore sLv for both cast time and cooldown.
                castTime = 4f;
                coolDown = 60;
                break;
            case "darkStalker":
                castTime = 9f;
                coolDown = 120;
                break;
            case "paranoia":
                castTime = 7f;
                coolDown = 150;
                break;
            case "shatteringDream":
                castTime = 5f;
                coolDown = 130;
                break;
        }
        // Only the channel time is scaled here; the cooldown goes through agiAdjust separately on
        // the addTimeOut line.
        castTime = mChar.magAdjust(castTime);

        // These three fields are what every later wait re-checks, so anything that changes
        // actionState or myCommand cancels the cast at the next step.
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "cast";
        // The cooldown starts now, at the beginning of the wind-up, so it still runs if the cast
        // is later interrupted.
        mChar.addTimeOut(sName, mChar.agiAdjust((float)coolDown));
        myTransform.position = mPos;
        // vFlat is applied to the direction before LookAt so the bat turns only horizontally.
        myTransform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("cast1", 0.2f);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = myTransform.forward;
        // Movement is zeroed while facing stays set, so the character stands still during the
        // first part of the wind-up.
        mChar.moveSpeed = 0f;

        // Voice lines depend on the "pvoice" preference, which counts as on when it has never been
        // set.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            // Plays for the owner's own character, or, when mGameType is above 4, for a character
            // whose mOriginalLayer minus 7 equals mTeam.
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                // Integer Random.Range excludes its upper bound, so this yields 0 or 1 and picks
                // each clip half the time.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    // The clip is loaded once on first use and cached in the field for later
                    // casts.
                    if (!cast1Voice) cast1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/cast1", typeof(AudioClip));
                    // The owner hears the line at full volume; other listeners get 0.75.
                    if (cast1Voice) audio.PlayOneShot(cast1Voice, mChar.isMine ? 1f : 0.75f);
                    else Debug.LogError("Cannot find cast1 voice");
                }
                else
                {
                    if (!cast2Voice) cast2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/cast2", typeof(AudioClip));
                    if (cast2Voice) audio.PlayOneShot(cast2Voice, mChar.isMine ? 1f : 0.75f);
                    else Debug.LogError("Cannot find cast2 voice");
                }
            }
        }

        Bat_illusion illusion1 = null;
        Bat_illusion illusion2 = null;
        // Only the owning client drives the illusions: each one starts its cast locally and is
        // mirrored to other clients with the same position, facing and target.
        if (mChar.isMine)
        {
            if (firstIllusion)
            {
                illusion1 = (Bat_illusion)firstIllusion.GetComponent(typeof(Bat_illusion));
                illusion1.StartCoroutine_Auto(illusion1.RPC_cast1(firstIllusion.transform.position, firstIllusion.transform.forward, tID));
                if (PhotonClient.IsInitialized()) illusion1.ActionEvent("RPC_cast1", firstIllusion.transform.position, firstIllusion.transform.forward, tID);
            }
            if (secondIllusion)
            {
                illusion2 = (Bat_illusion)secondIllusion.GetComponent(typeof(Bat_illusion));
                illusion2.StartCoroutine_Auto(illusion2.RPC_cast1(secondIllusion.transform.position, secondIllusion.transform.forward, tID));
                if (PhotonClient.IsInitialized()) illusion2.ActionEvent("RPC_cast1", secondIllusion.transform.position, secondIllusion.transform.forward, tID);
            }
        }

        // The wind-up runs in three timed steps of 0.2, 0.3 and 0.2 seconds, with a cancel check
        // after each wait.
        yield return new WaitForSeconds(0.2f);
        if (mChar.actionState != "attack" || mChar.myCommand != "cast") yield break;

        // Between 0.2 and 0.5 seconds moveSpeed is -1 rather than 0, then it returns to 0 for the
        // last step.
        mChar.moveSpeed = -1f;
        // Any ring left from an earlier cast is destroyed first, so only one ring exists per bat.
        if (castRingInstance) Destroy(castRingInstance);
        castRingInstance = (GameObject)Instantiate(castRing, myTransform.position, Quaternion.Euler(270f, 90f, 0f));
        EffectControl ringEffect = (EffectControl)castRingInstance.GetComponent(typeof(EffectControl));
        // The ring's EffectControl is given this bat's gameObject.
        ringEffect.InitEffectControl(gameObject);

        yield return new WaitForSeconds(0.3f);
        if (mChar.actionState != "attack" || mChar.myCommand != "cast") yield break;

        mChar.moveSpeed = 0f;

        yield return new WaitForSeconds(0.2f);
        if (mChar.actionState != "attack" || mChar.myCommand != "cast") yield break;

        // The channel pose loops, as does the ring's "root" animation, until the state changes.
        PlayAnimation("cast2", 0f);
        animation.wrapMode = WrapMode.Loop;
        castRingInstance.animation.Play("root");
        castRingInstance.animation.wrapMode = WrapMode.Loop;
        // The end time is taken after the 0.7 second wind-up, so the whole cast lasts 0.7 seconds
        // plus the adjusted castTime, e.g. 3.2 seconds for a 2.5 second channel.
        float castEndTime = Time.time + castTime;
        // The cast bar is shown only when this bat is the local player object.
        if (Game.mPlayer && gameObject == Game.mPlayer) gameGui.DisplayCastBar(castTime);

        GameObject target = null;
        CharacterControl targetChar = null;
        Vector3 targetPos = default(Vector3);
        // The target is looked up by actor number; with tID 0 target and targetChar stay null and
        // the spell later goes down the no-target path.
        if (tID != 0) target = (GameObject)PhotonClient.ActorNrList[tID];
        if (target) targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));

        // Each pass runs once per frame. The loop has no exit of its own after the spell fires; it
        // ends only when actionState or myCommand is changed elsewhere.
        while (mChar.actionState == "attack" && mChar.myCommand == "cast")
        {
            // The bat keeps turning toward the target during the channel, using the target's
            // ground position at the bat's own height so it never tilts; a self-target is skipped
            // and targetPos stays at its default.
            if (target && target != gameObject)
            {
                targetPos = Math.vFlat(target.transform.position) + Vector3.up * transform.position.y;
                myTransform.LookAt(targetPos);
            }

            // Only the owner releases the spell; other clients only keep the facing updated and
            // get the spell through ActionEvent.
            if (mChar.isMine && !(Time.time < castEndTime))
            {
                // The massCast roll needs skill 431 and no existing massCast status. Range(0, 100)
                // gives 0 to 99, so if lckAdjust(12) returns 12 the chance is 12 in 100.
                if (mChar.hasSkill(431) && !mChar.hasStatus("massCast") && UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(12))
                {
                    // The status is applied only for the listed spells, and before the spell below
                    // is released in the same frame.
                    if (System.Array.IndexOf(massCastSkills, sName) >= 0)
                    {
                        if (massCastEffect) mChar.createEffect(massCastEffect, myTransform.position, myTransform.rotation);
                        mChar.RPC_AddStatus("massCast", 1, 3, 0, mChar.ActorNr);
                    }
                }

                // Each case runs the spell locally and sends the same call through ActionEvent.
                // The level is added to the event name rather than passed as an argument, e.g.
                // curse at sLv 2 is sent as "RPC_curse_cast2".
                switch (sName)
                {
                    case "phantomBane":
                        if (target)
                        {
                            // The direction is the vector from the bat to the flattened target
                            // position computed earlier in this frame.
                            StartCoroutine_Auto(RPC_phantomBane_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_phantomBane_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "dissolute":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_dissolute_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_dissolute_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "corruption":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_corruption_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_corruption_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "curse":
                        if (target)
                        {
                            // Curse passes the bat's forward vector instead of the vector to the
                            // target; that vector is still used by the facing code above.
                            StartCoroutine_Auto(RPC_curse_cast(myTransform.position, myTransform.forward, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_curse_cast" + sLv, myTransform.position, myTransform.forward, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "nightmare":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_nightmare_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_nightmare_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "doom":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_doom_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_doom_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "mirageOrb":
                        // MirageOrb and shadowIllusion need no target and always fire along the
                        // bat's current facing.
                        StartCoroutine_Auto(RPC_mirageOrb_cast(myTransform.position, myTransform.forward, tID, sLv));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_mirageOrb_cast" + sLv, myTransform.position, myTransform.forward, tID);
                        break;
                    case "shadowIllusion":
                        StartCoroutine_Auto(RPC_shadowIllusion_cast(myTransform.position, myTransform.forward, tID, sLv));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_shadowIllusion_cast" + sLv, myTransform.position, myTransform.forward, tID);
                        break;
                    case "blind":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_blind_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_blind_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "confusion":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_confusion_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_confusion_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "hateTransfer":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_hateTransfer_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_hateTransfer_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "swap":
                        if (target)
                        {
                            // Swap takes no level, and its event name always carries the fixed
                            // suffix "1".
                            StartCoroutine_Auto(RPC_swap_cast(myTransform.position, targetPos - myTransform.position, tID));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_swap_cast1", myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "dreamDazzle":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_dreamDazzle_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_dreamDazzle_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "phantasmBlast":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_phantasmBlast_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_phantasmBlast_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "charm":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_charm_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_charm_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "mindControl":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_mindControl_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_mindControl_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "mimic":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_mimic_cast(myTransform.position, targetPos - myTransform.position, tID, sLv));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_mimic_cast" + sLv, myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "shame":
                        if (target)
                        {
                            // Shame, darkStalker, paranoia and shatteringDream take no level, so
                            // their event names have no suffix.
                            StartCoroutine_Auto(RPC_shame_cast(myTransform.position, targetPos - myTransform.position, tID));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_shame_cast", myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "darkStalker":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_darkStalker_cast(myTransform.position, targetPos - myTransform.position, tID));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_darkStalker_cast", myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "paranoia":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_paranoia_cast(myTransform.position, targetPos - myTransform.position, tID));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_paranoia_cast", myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                    case "shatteringDream":
                        if (target)
                        {
                            StartCoroutine_Auto(RPC_shatteringDream_cast(myTransform.position, targetPos - myTransform.position, tID));
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_shatteringDream_cast", myTransform.position, targetPos - myTransform.position, tID);
                        }
                        else CastWithoutTarget(tID);
                        break;
                }

                // The illusions captured at the start release only after the bat's own spell, each
                // from its own current position and facing, with the bat's target ID.
                if (illusion1)
                {
                    illusion1.StartCoroutine_Auto(illusion1.RPC_cast2(firstIllusion.transform.position, firstIllusion.transform.forward, tID));
                    if (PhotonClient.IsInitialized()) illusion1.ActionEvent("RPC_cast2", firstIllusion.transform.position, firstIllusion.transform.forward, tID);
                }
                if (illusion2)
                {
                    illusion2.StartCoroutine_Auto(illusion2.RPC_cast2(secondIllusion.transform.position, secondIllusion.transform.forward, tID));
                    if (PhotonClient.IsInitialized()) illusion2.ActionEvent("RPC_cast2", secondIllusion.transform.position, secondIllusion.transform.forward, tID);
                }
            }
            // Waits one frame so the loop re-checks the state and re-aims once per frame.
            yield return null;
        }
    }

    // Falls back to the basic cast when the spell has no valid target.
    private void CastWithoutTarget(int tID)
    {
        // The basic cast runs from the bat's current position and facing, keeping the original
        // tID, and is mirrored like the spells above.
        RPC_cast0(myTransform.position, myTransform.forward, tID);
        if (PhotonClient.IsInitialized()) ActionEvent("RPC_cast0", myTransform.position, myTransform.forward, tID);
    }
}

/*
 * Turns skill and normal-attack input for the locally owned character into actions. doSkill takes
 * an array holding a skill name, an aim point and a target object. It checks confusion, action
 * state and the armor statuses, works out a tier level from the skill name and starts the matching
 * RPC_ routine. doNormalAttack picks a basic attack, a blink, an armor attack or a combo follow-up
 * from the current status, command and time since characterControl.actionTime. Each action runs
 * locally and, when PhotonClient is initialized, is also passed to ActionEvent with the same
 * position, direction and target actor number; a refused skill hands its cost back through
 * returnMPSP.
 */
using UnityEngine;
using System;

public partial class Monkey : MonoBehaviour
{
    /// <summary>
    /// Reads skillArray as [skill name, aim point as Vector3, target object]. Index 0 is coerced to
    /// string and index 2 to GameObject through the Boo runtime when they are not already that
    /// type. The long chain below compares skillName exactly, so a name that is not listed falls
    /// through to the final branch, where it is only logged.
    /// </summary>
    public virtual void doSkill(UnityScript.Lang.Array skillArray)
    {
        // Only the copy whose characterControl.isMine is set issues skills; on any other copy of
        // the character this call does nothing.
        if ((characterControl.isMine ? true : false))
        {
            // Confusion can make a skill fail. Random.Range with int bounds returns 0 to 99, so
            // the failure chance is (level × 6 + 6) percent: at confuse level 1 a roll below 12
            // fails (12 percent), and at level 3 a roll below 24 fails (24 percent).
            if ((characterControl.hasStatus("confuse") && UnityEngine.Random.Range(0, 100) < characterControl.getStatusLv("confuse") * 6 + 6 ? true : false))
            {
                // On a failed roll no skill routine starts; instead RPC_AddDamage is called on
                // this character, passing its own ActorNr as the last argument.
                characterControl.RPC_AddDamage(-87, 0, 0, 0, Vector3.zero, characterControl.ActorNr);
                object confusedSkill = skillArray[0];
                // The failed skill still goes on cooldown: the key returned by
                // SkillData.getSkillCD gets a fixed timeout of 30 through addTimeOut.
                characterControl.addTimeOut(SkillData.getSkillCD(confusedSkill is string ? (string)confusedSkill : (string)Boo.Lang.Runtime.RuntimeServices.Coerce(confusedSkill, typeof(string))), 30f);
            }
            else
            {
                object rawSkillName = skillArray[0];
                // skillName alone selects the branch below, and returnMPSP uses it to look up the
                // cost to refund.
                string skillName = (rawSkillName is string ? (string)rawSkillName : (string)Boo.Lang.Runtime.RuntimeServices.Coerce(rawSkillName, typeof(string)));
                // Index 1 is unboxed straight to Vector3, so a null or non-Vector3 value throws
                // here before any branch runs.
                var targetPoint = (Vector3)skillArray[1];
                // direction is Math.vFlat applied to the offset from this character to
                // targetPoint, then normalized. Several branches replace it with
                // myTransform.forward when there is no usable target.
                var direction = (
                        Math.vFlat(
                            (targetPoint - myTransform.position))).normalized;
                object rawTarget = skillArray[2];
                var targetObject = (rawTarget is GameObject ? (GameObject)rawTarget : (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(rawTarget, typeof(GameObject)));
                // targetControl stays null and targetActorNr stays 0 when there is no target
                // object or it has no CharacterControl; the branches below treat 0 as having no
                // target actor.
                CharacterControl targetControl = null;
                int targetActorNr = 0;
                // Unity's object truth test is false for a destroyed GameObject as well as for
                // null.
                if (targetObject)
                {
                    targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                }
                if (targetControl)
                {
                    targetActorNr = targetControl.ActorNr;
                }
                // Skills start only from the standby, run or emotion states; in any other action
                // state the call ends with no cast, no message and no refund.
                if ((characterControl.actionState == "standby" || characterControl.actionState == "run" || characterControl.actionState == "emotion" ? true : false))
                {
                    // level starts at 1; tiered branches raise it from the digit at the end of the
                    // skill name.
                    System.Int32 level = 1;
                    // summonControl is the CharacterControl on summonObject, or null when there is
                    // no summon; the Phoenix4 and Gadina4 checks below read its Type.
                    CharacterControl summonControl = null;
                    if (summonObject)
                    {
                        summonControl = (CharacterControl)summonObject.GetComponent(typeof(CharacterControl));
                    }
                    // While the fireAvatar or earthForm status is on, no skill in the chain is
                    // cast: the text goes to the main camera's newGameMessage handler and
                    // returnMPSP gives back the skill's cost.
                    if (characterControl.hasStatus("fireAvatar"))
                    {
                        Camera.main.SendMessage("newGameMessage", "Cannot use skill with Phoenix Armor");
                        returnMPSP(skillName);
                    }
                    else if (characterControl.hasStatus("earthForm"))
                    {
                        Camera.main.SendMessage("newGameMessage", "Cannot use skill with Gadina Armor");
                        returnMPSP(skillName);
                    }
                    else if (skillName == "mnk_summonAttack")
                    {
                        // Needs both a summon and a target actor; if either is missing nothing
                        // happens and no cost is returned.
                        if ((summonObject && targetActorNr != 0 ? true : false))
                        {
                            // The routine runs locally as a coroutine first; ActionEvent then
                            // carries the same name and arguments for other clients when
                            // PhotonClient is initialized.
                            StartCoroutine(RPC_summonAttack(myTransform.position, direction, targetActorNr));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_summonAttack", myTransform.position, direction, targetActorNr);
                            }
                        }
                    }
                    else if (skillName == "mnk_summonDefense")
                    {
                        // Summon defense, unsummon and release share one shape: each needs
                        // summonObject, passes 0 as the target actor and does nothing without a
                        // summon.
                        if (summonObject)
                        {
                            StartCoroutine(RPC_summonDefense(myTransform.position, direction, 0));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_summonDefense", myTransform.position, direction, 0);
                            }
                        }
                    }
                    else if (skillName == "mnk_unsummon")
                    {
                        if (summonObject)
                        {
                            StartCoroutine(RPC_unsummon(myTransform.position, direction, 0));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_unsummon", myTransform.position, direction, 0);
                            }
                        }
                    }
                    else if (skillName == "mnk_summonRelease")
                    {
                        if (summonObject)
                        {
                            StartCoroutine(RPC_summonRelease(myTransform.position, direction, 0));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_summonRelease", myTransform.position, direction, 0);
                            }
                        }
                    }
                    else if (skillName == "mnk_instantCast1" || skillName == "mnk_instantCast2")
                    {
                        // Only two tiers exist here: instantCast2 raises level to 2.
                        if (skillName == "mnk_instantCast2")
                        {
                            level++;
                        }
                        // RPC_instantCast is called directly here rather than through
                        // StartCoroutine, unlike most routines in this chain.
                        RPC_instantCast(myTransform.position, direction, targetActorNr, level);
                        if (PhotonClient.IsInitialized())
                        {
                            // Boo's op_Addition joins the prefix and the level, so the event name
                            // carries the tier, for example RPC_instantCast with level 2.
                            ActionEvent((
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_instantCast", level)), myTransform.position, direction, targetActorNr);
                        }
                    }
                    else if (skillName == "mnk_fireBall1" || skillName == "mnk_fireBall2" || skillName == "mnk_fireBall3" || skillName == "mnk_fireBall4")
                    {
                        // The three tests add up to the tier digit. fireBall1 passes none and
                        // stays 1; fireBall2 passes only the middle test for 2; fireBall3 passes
                        // the first two for 3; fireBall4 passes all three for 4. phoenix,
                        // flashFire, ja, groundLock, gadina, stoneHammer and buitenHouHou use the
                        // same pattern.
                        if ((skillName == "mnk_fireBall3" || skillName == "mnk_fireBall4"))
                        {
                            level++;
                        }
                        if ((skillName == "mnk_fireBall2" || skillName == "mnk_fireBall3" || skillName == "mnk_fireBall4"))
                        {
                            level++;
                        }
                        if (skillName == "mnk_fireBall4")
                        {
                            level++;
                        }
                        // With no target object, no target actor, or the character targeting
                        // itself, the fireball goes straight along myTransform.forward instead of
                        // toward targetPoint.
                        if (((!targetObject) || targetActorNr == 0 || targetObject == gameObject ? true : false))
                        {
                            direction = myTransform.forward;
                        }
                        // RPC_cast takes a short skill key (here fireBall) plus the level; many
                        // branches below reuse it with their own keys.
                        StartCoroutine(RPC_cast("fireBall", myTransform.position, direction, targetActorNr, level));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent((
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_fireBall", level)), myTransform.position, direction, targetActorNr);
                        }
                    }
                    else if (skillName == "mnk_phoenix1" || skillName == "mnk_phoenix2" || skillName == "mnk_phoenix3" || skillName == "mnk_phoenix4")
                    {
                        if ((skillName == "mnk_phoenix3" || skillName == "mnk_phoenix4"))
                        {
                            level++;
                        }
                        if ((skillName == "mnk_phoenix2" || skillName == "mnk_phoenix3" || skillName == "mnk_phoenix4"))
                        {
                            level++;
                        }
                        if (skillName == "mnk_phoenix4")
                        {
                            level++;
                        }
                        // Phoenix always casts along myTransform.forward with target actor 0, so
                        // the aim point and target are ignored.
                        StartCoroutine(RPC_cast("phoenix", myTransform.position, myTransform.forward, 0, level));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent((
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_phoenix", level)), myTransform.position, myTransform.forward, 0);
                        }
                    }
                    else if (skillName == "mnk_skyCrimson1")
                    {
                        // Needs a summon whose Type is exactly Phoenix4; any other summon, or
                        // none, gets a message and a refund.
                        if ((summonControl && summonControl.Type == "Phoenix4" ? true : false))
                        {
                            StartCoroutine(RPC_skyCrimson(myTransform.position, myTransform.forward, 0));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_skyCrimson", myTransform.position, myTransform.forward, 0);
                            }
                        }
                        else
                        {
                            Camera.main.SendMessage("newGameMessage", "That skill need Phoenix4");
                            returnMPSP(skillName);
                        }
                    }
                    else if (skillName == "mnk_blazingArrow1")
                    {
                        // Unlike skyCrimson, this branch also requires the Phoenix4 summon's hp to
                        // be above 0.
                        if ((summonControl && summonControl.hp > 0 && summonControl.Type == "Phoenix4" ? true : false))
                        {
                            // Only a missing or self target falls back to forward; a target object
                            // without a CharacterControl still aims at targetPoint.
                            if (((!targetObject) || targetObject == gameObject ? true : false))
                            {
                                direction = myTransform.forward;
                            }
                            StartCoroutine(RPC_blazingArrow(myTransform.position, direction, 0));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_blazingArrow", myTransform.position, direction, 0);
                            }
                        }
                        else
                        {
                            Camera.main.SendMessage("newGameMessage", "That skill need Phoenix4");
                            returnMPSP(skillName);
                        }
                    }
                    else if (skillName == "mnk_flashFire1" || skillName == "mnk_flashFire2" || skillName == "mnk_flashFire3" || skillName == "mnk_flashFire4")
                    {
                        if ((skillName == "mnk_flashFire3" || skillName == "mnk_flashFire4"))
                        {
                            level++;
                        }
                        if ((skillName == "mnk_flashFire2" || skillName == "mnk_flashFire3" || skillName == "mnk_flashFire4"))
                        {
                            level++;
                        }
                        if (skillName == "mnk_flashFire4")
                        {
                            level++;
                        }
                        // The level goes straight to RPC_flashFire rather than through RPC_cast;
                        // the cast uses forward and target actor 0.
                        StartCoroutine(RPC_flashFire(myTransform.position, myTransform.forward, 0, level));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent((
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_flashFire", level)), myTransform.position, myTransform.forward, 0);
                        }
                    }
                    else if (skillName == "mnk_ja1" || skillName == "mnk_ja2" || skillName == "mnk_ja3" || skillName == "mnk_ja4")
                    {
                        if ((skillName == "mnk_ja3" || skillName == "mnk_ja4"))
                        {
                            level++;
                        }
                        if ((skillName == "mnk_ja2" || skillName == "mnk_ja3" || skillName == "mnk_ja4"))
                        {
                            level++;
                        }
                        if (skillName == "mnk_ja4")
                        {
                            level++;
                        }
                        // ja is cast through RPC_cast with the key ja, straight ahead and with no
                        // target actor.
                        StartCoroutine(RPC_cast("ja", myTransform.position, myTransform.forward, 0, level));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent((
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_ja", level)), myTransform.position, myTransform.forward, 0);
                        }
                    }
                    else if (skillName == "mnk_runicFlame1")
                    {
                        // A single-tier skill with no summon or target requirement.
                        StartCoroutine(RPC_runicFlame(myTransform.position, myTransform.forward, 0));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_runicFlame", myTransform.position, myTransform.forward, 0);
                        }
                    }
                    else if (skillName == "mnk_worldIgnition1" || skillName == "mnk_worldIgnition2")
                    {
                        // The level is set before the target check. Without a target actor the
                        // method returns here, so nothing is cast.
                        if (skillName == "mnk_worldIgnition2")
                        {
                            level++;
                        }
                        if (targetActorNr == 0)
                        {
                            return;
                        }
                        // There is no forward fallback here: by this point a target actor exists,
                        // so the aimed direction is used.
                        StartCoroutine(RPC_cast("worldIgnition", myTransform.position, direction, targetActorNr, level));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent((
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_worldIgnition", level)), myTransform.position, direction, targetActorNr);
                        }
                    }
                    else if (skillName == "mnk_groundLock1" || skillName == "mnk_groundLock2" || skillName == "mnk_groundLock3" || skillName == "mnk_groundLock4")
                    {
                        if ((skillName == "mnk_groundLock3" || skillName == "mnk_groundLock4"))
                        {
                            level++;
                        }
                        if ((skillName == "mnk_groundLock2" || skillName == "mnk_groundLock3" || skillName == "mnk_groundLock4"))
                        {
                            level++;
                        }
                        if (skillName == "mnk_groundLock4")
                        {
                            level++;
                        }
                        // Same early return as worldIgnition when there is no target actor.
                        if (targetActorNr == 0)
                        {
                            return;
                        }
                        StartCoroutine(RPC_cast("groundLock", myTransform.position, direction, targetActorNr, level));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent((
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_groundLock", level)), myTransform.position, direction, targetActorNr);
                        }
                    }
                    else if (skillName == "mnk_gadina1" || skillName == "mnk_gadina2" || skillName == "mnk_gadina3" || skillName == "mnk_gadina4")
                    {
                        if ((skillName == "mnk_gadina3" || skillName == "mnk_gadina4"))
                        {
                            level++;
                        }
                        if ((skillName == "mnk_gadina2" || skillName == "mnk_gadina3" || skillName == "mnk_gadina4"))
                        {
                            level++;
                        }
                        if (skillName == "mnk_gadina4")
                        {
                            level++;
                        }
                        // gadina is cast through RPC_cast with the key gadina, straight ahead and
                        // with target actor 0.
                        StartCoroutine(RPC_cast("gadina", myTransform.position, myTransform.forward, 0, level));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent((
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_gadina", level)), myTransform.position, myTransform.forward, 0);
                        }
                    }
                    else if (skillName == "mnk_planetBreaker1")
                    {
                        // Needs a Gadina4 summon. Only a missing target falls back to forward, so
                        // targeting oneself still aims at targetPoint.
                        if ((summonControl && summonControl.Type == "Gadina4" ? true : false))
                        {
                            if ((!targetObject))
                            {
                                direction = myTransform.forward;
                            }
                            StartCoroutine(RPC_planetBreaker(myTransform.position, direction, 0));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_planetBreaker", myTransform.position, direction, 0);
                            }
                        }
                        else
                        {
                            Camera.main.SendMessage("newGameMessage", "That skill need Gadina4");
                            returnMPSP(skillName);
                        }
                    }
                    else if (skillName == "mnk_titanicEarthPulse1")
                    {
                        if ((summonControl && summonControl.Type == "Gadina4" ? true : false))
                        {
                            // Forward is used when there is no target, the target is this
                            // character, or the autoAimSkill preference is 0. GetInt returns the
                            // default 1 when the key is unset, so aiming toward the target is on
                            // unless it has been turned off.
                            if (((!targetObject) || targetObject == gameObject || PlayerPrefs.GetInt(
                                    "autoAimSkill", 1) == 0 ? true : false))
                            {
                                direction = myTransform.forward;
                            }
                            StartCoroutine(RPC_earthPulse(myTransform.position, direction, 0));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_earthPulse", myTransform.position, direction, 0);
                            }
                        }
                        else
                        {
                            Camera.main.SendMessage("newGameMessage", "That skill need Gadina4");
                            returnMPSP(skillName);
                        }
                    }
                    else if (skillName == "mnk_stoneHammer1" || skillName == "mnk_stoneHammer2" || skillName == "mnk_stoneHammer3" || skillName == "mnk_stoneHammer4")
                    {
                        if ((skillName == "mnk_stoneHammer3" || skillName == "mnk_stoneHammer4"))
                        {
                            level++;
                        }
                        if ((skillName == "mnk_stoneHammer2" || skillName == "mnk_stoneHammer3" || skillName == "mnk_stoneHammer4"))
                        {
                            level++;
                        }
                        if (skillName == "mnk_stoneHammer4")
                        {
                            level++;
                        }
                        // Same early return as the other targeted RPC_cast skills: without a
                        // target actor nothing is cast.
                        if (targetActorNr == 0)
                        {
                            return;
                        }
                        StartCoroutine(RPC_cast("stoneHammer", myTransform.position, direction, targetActorNr, level));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent((
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_stoneHammer", level)), myTransform.position, direction, targetActorNr);
                        }
                    }
                    else if (skillName == "mnk_buitenHouHou1" || skillName == "mnk_buitenHouHou2" || skillName == "mnk_buitenHouHou3" || skillName == "mnk_buitenHouHou4")
                    {
                        if ((skillName == "mnk_buitenHouHou3" || skillName == "mnk_buitenHouHou4"))
                        {
                            level++;
                        }
                        if ((skillName == "mnk_buitenHouHou2" || skillName == "mnk_buitenHouHou3" || skillName == "mnk_buitenHouHou4"))
                        {
                            level++;
                        }
                        if (skillName == "mnk_buitenHouHou4")
                        {
                            level++;
                        }
                        // The RPC_cast key here is the short form buiten, which also names the
                        // event below.
                        StartCoroutine(RPC_cast("buiten", myTransform.position, myTransform.forward, 0, level));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent((
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_buiten", level)), myTransform.position, myTransform.forward, 0);
                        }
                    }
                    else if (skillName == "mnk_runicSand1")
                    {
                        // A single-tier skill with no requirements, cast straight ahead.
                        StartCoroutine(RPC_runicSand(myTransform.position, myTransform.forward, 0));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_runicSand", myTransform.position, myTransform.forward, 0);
                        }
                    }
                    else if (skillName == "mnk_lavu1" || skillName == "mnk_lavu2")
                    {
                        // lavu2 raises level to 2 before the summon check.
                        if (skillName == "mnk_lavu2")
                        {
                            level++;
                        }
                        // Needs a summon whose eMonSummonType is gadina or buiten. Any other
                        // summon type, or no summon, gets the message and a refund.
                        if (summonObject && (eMonSummonType == eMonkeySummonType.gadina || eMonSummonType == eMonkeySummonType.buiten))
                        {
                            StartCoroutine(RPC_cast("lavu", myTransform.position, myTransform.forward, 0, level));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent((
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                            "RPC_lavu", level)), myTransform.position, myTransform.forward, 0);
                            }
                        }
                        else
                        {
                            Camera.main.SendMessage("newGameMessage", "Lavu need Gadina or Buiten sacrifice!");
                            returnMPSP(skillName);
                        }
                    }
                    else if (skillName == "mnk_instantBlaze5")
                    {
                        if (summonControl && summonControl.Type == "Phoenix4")
                        {
                            // Requires a Phoenix4 summon; it casts along forward but still passes
                            // the target actor.
                            StartCoroutine(RPC_instantBlaze(myTransform.position, myTransform.forward, targetActorNr));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_instantBlaze", myTransform.position, myTransform.forward, targetActorNr);
                            }
                        }
                        else
                        {
                            Camera.main.SendMessage("newGameMessage", "That skill need Phoenix4");
                            returnMPSP(skillName);
                        }
                    }
                    else if (skillName == "mnk_earthGuard5")
                    {
                        // Needs a Gadina4 summon. Only a missing target switches direction to
                        // forward, and the target actor is passed on.
                        if (summonControl && summonControl.Type == "Gadina4")
                        {
                            if (!targetObject)
                            {
                                direction = myTransform.forward;
                            }
                            StartCoroutine(RPC_earthGuard(myTransform.position, direction, targetActorNr));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_earthGuard", myTransform.position, direction, targetActorNr);
                            }
                        }
                        else
                        {
                            Camera.main.SendMessage("newGameMessage", "That skill need Gadina4");
                            returnMPSP(skillName);
                        }
                    }
                    else if (skillName == "mnk_summonSoul5")
                    {
                        // Without a target actor nothing happens. With one, targetObject is known
                        // to be non-null, because targetActorNr is only set from its
                        // CharacterControl.
                        if (targetActorNr != 0)
                        {
                            if (!summonObject)
                            {
                                Camera.main.SendMessage("newGameMessage", "That skill require summon");
                                returnMPSP(skillName);
                            }
                            else if (targetObject.tag != "Player")
                            {
                                Camera.main.SendMessage("newGameMessage", "Can only be used on player");
                                returnMPSP(skillName);
                            }
                            else
                            {
                                StartCoroutine(RPC_summonSoul(myTransform.position, direction, targetActorNr));
                                if (PhotonClient.IsInitialized())
                                {
                                    ActionEvent("RPC_summonSoul", myTransform.position, direction, targetActorNr);
                                }
                            }
                        }
                    }
                    else if (skillName == "mnk_fireAvatar5")
                    {
                        // The level is fixed at 5. The event name RPC_phoenixArmor differs from
                        // the RPC_cast key fireAvatar, which is the status that blocks further
                        // skills above.
                        if (summonControl && summonControl.Type == "Phoenix4")
                        {
                            StartCoroutine(RPC_cast("fireAvatar", myTransform.position, direction, targetActorNr, 5));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_phoenixArmor", myTransform.position, direction, targetActorNr);
                            }
                        }
                        else
                        {
                            Camera.main.SendMessage("newGameMessage", "That skill need Phoenix4");
                            returnMPSP(skillName);
                        }
                    }
                    else if (skillName == "mnk_earthForm5")
                    {
                        // Same shape as fireAvatar5, but it needs Gadina4, uses the key earthForm
                        // and sends the event RPC_gadinaArmor.
                        if (summonControl && summonControl.Type == "Gadina4")
                        {
                            StartCoroutine(RPC_cast("earthForm", myTransform.position, direction, targetActorNr, 5));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_gadinaArmor", myTransform.position, direction, targetActorNr);
                            }
                        }
                        else
                        {
                            Camera.main.SendMessage("newGameMessage", "That skill need Gadina4");
                            returnMPSP(skillName);
                        }
                    }
                    else if (skillName == "mnk_volcanicEruption5")
                    {
                        // Without a target actor nothing happens. With one, targetControl is
                        // non-null for the same reason as in summonSoul.
                        if (targetActorNr != 0)
                        {
                            // A Structure target always passes; any other race passes only when
                            // its recieveGravity is true.
                            if (targetControl.Race != eRace.Structure && !targetControl.recieveGravity)
                            {
                                Camera.main.SendMessage("newGameMessage", "Can only used on ground target");
                                returnMPSP(skillName);
                            }
                            else
                            {
                                StartCoroutine(RPC_cast("volcanicEruption", myTransform.position, direction, targetActorNr, 5));
                                if (PhotonClient.IsInitialized())
                                {
                                    ActionEvent("RPC_volcanicEruption", myTransform.position, direction, targetActorNr);
                                }
                            }
                        }
                    }
                    else if (skillName == "mnk_summonGaos5")
                    {
                        // Checks the current character's total count of item m_spo5; below 1 it
                        // gets the message and a refund, otherwise the cast goes ahead at level 5.
                        if (CharacterData.current.getItemTotalNum("m_spo5") < 1)
                        {
                            Camera.main.SendMessage("newGameMessage", "Require Volcanic Heart.");
                            returnMPSP(skillName);
                        }
                        else
                        {
                            StartCoroutine(RPC_cast("summonGaos", myTransform.position, myTransform.forward, 0, 5));
                            if (PhotonClient.IsInitialized())
                            {
                                ActionEvent("RPC_summonGaos", myTransform.position, myTransform.forward, 0);
                            }
                        }
                    }
                    else if (skillName == "sup_obsidianFang")
                    {
                        // None of the sup_ branches check a summon, status or target here. Each
                        // runs its routine along forward with targetActorNr; some are started as
                        // coroutines and others are called directly.
                        StartCoroutine(RPC_obsidianFang(myTransform.position, myTransform.forward, targetActorNr));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_obsidianFang", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_stunningGround")
                    {
                        // Called directly rather than started as a coroutine, as are
                        // psalmOfEnergy, seaAegis, zephyrLore, replenishment, elementalBound,
                        // astralShift and bloodCarnage below.
                        RPC_stunningGround(myTransform.position, myTransform.forward, targetActorNr);
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_stunningGround", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_psalmOfEnergy")
                    {
                        RPC_psalmOfEnergy(myTransform.position, myTransform.forward, targetActorNr);
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_psalmOfEnergy", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_seaAegis")
                    {
                        RPC_seaAegis(myTransform.position, myTransform.forward, targetActorNr);
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_seaAegis", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_assassinate")
                    {
                        StartCoroutine(RPC_assassinate(myTransform.position, myTransform.forward, targetActorNr));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_assassinate", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_zephyrLore")
                    {
                        RPC_zephyrLore(myTransform.position, myTransform.forward, targetActorNr);
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_zephyrLore", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_mineWalker")
                    {
                        StartCoroutine(RPC_mineWalker(myTransform.position, myTransform.forward, targetActorNr));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_mineWalker", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_replenishment")
                    {
                        RPC_replenishment(myTransform.position, myTransform.forward, targetActorNr);
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_replenishment", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_elementalBound")
                    {
                        RPC_elementalBound(myTransform.position, myTransform.forward, targetActorNr);
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_elementalBound", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_divineChannel")
                    {
                        StartCoroutine(RPC_divineChannel(myTransform.position, myTransform.forward, targetActorNr));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_divineChannel", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_astralShift")
                    {
                        RPC_astralShift(myTransform.position, myTransform.forward, targetActorNr);
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_astralShift", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else if (skillName == "sup_bloodCarnage")
                    {
                        RPC_bloodCarnage(myTransform.position, myTransform.forward, targetActorNr);
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_bloodCarnage", myTransform.position, myTransform.forward, targetActorNr);
                        }
                    }
                    else
                    {
                        // An unmatched name is logged as an error, with no cast and no refund.
                        Debug.LogError("unknown skill :" + skillName);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Gives back the SP and MP that SkillData lists for skillName. With skill 404 the SP amount is
    /// halved, and with skill 414 the MP amount is cut to 80 percent; both are rounded up with
    /// Mathf.CeilToInt.
    /// </summary>
    public virtual void returnMPSP(string skillName)
    {
        int buffer_0 = SkillData.getSkillSP(skillName);
        int buffer_1 = SkillData.getSkillMP(skillName);
        if (characterControl.hasSkill(404))
        {
            // CeilToInt rounds toward positive infinity, so a negative SP value shrinks in size:
            // -7 × 0.5 = -3.5 becomes -3.
            buffer_0 = Mathf.CeilToInt(0.5f * buffer_0);
        }
        if (characterControl.hasSkill(414))
        {
            // For example, MP 25 becomes 20, and MP 11 gives 8.8, which rounds up to 9.
            buffer_1 = Mathf.CeilToInt(0.8f * buffer_1);
        }
        // SP comes back only when the listed SP value is negative, and the amount added is its
        // absolute value (-3 adds 3). A zero or positive SP value gives nothing back.
        if (buffer_0 < 0)
        {
            characterControl.sp = characterControl.sp + Mathf.Abs(buffer_0);
        }
        // MP comes back only for a positive listed value; zero or negative values are skipped.
        if (buffer_1 > 0)
        {
            characterControl.mp = characterControl.mp + buffer_1;
        }
    }

    /// <summary>
    /// Reads targetArray as [aim point, target object] and picks one attack by priority: the
    /// special game code, then the fireAvatar status, then the earthForm status, then fireKeep,
    /// blink or basic attack, and combo follow-ups while an attack is already playing. Like
    /// doSkill, it acts only on the owning client and mirrors each routine through ActionEvent when
    /// PhotonClient is initialized.
    /// </summary>
    public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
    {
        if ((characterControl.isMine ? true : false))
        {
            // When Game.mGameCode is 967, the normal attack only uses item f_wtb1, and targetArray
            // is never read.
            if (Game.mGameCode == 967)
            {
                // An isTimeOut result of 0 counts as the nAttack cooldown having run out;
                // addTimeOut then starts a new one of 1, so the item is used at most once per
                // timeout.
                if ((characterControl.isTimeOut("nAttack") == 0f))
                {
                    useItem("f_wtb1");
                    characterControl.addTimeOut("nAttack", 1f);
                }
            }
            else
            {
                // Index 0 is unboxed to Vector3 and throws if it holds null or another type.
                var targetPoint = (Vector3)targetArray[0];
                var direction = (Math.vFlat((targetPoint - myTransform.position))).normalized;
                object rawTarget = targetArray[1];
                // The target object is coerced as in doSkill; the following lines derive
                // targetActorNr the same way, 0 meaning no target actor.
                var targetObject = (rawTarget is GameObject ? (GameObject)rawTarget : (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(rawTarget, typeof(GameObject)));
                CharacterControl targetControl = null;
                if (targetObject)
                {
                    targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                }
                int targetActorNr = 0;
                if (targetControl)
                {
                    targetActorNr = targetControl.ActorNr;
                }
                // Fire armor replaces every other attack while the fireAvatar status is on.
                if (characterControl.hasStatus("fireAvatar"))
                {
                    // Needs an expired nAttack timeout and a standby or run state; otherwise the
                    // press is dropped.
                    if ((characterControl.isTimeOut("nAttack") == 0f && (characterControl.actionState == "standby" || characterControl.actionState == "run") ? true : false))
                    {
                        // direction is reset here to the raw, unnormalized offset to targetPoint,
                        // so its length is the distance.
                        direction = targetPoint - myTransform.position;
                        // A point closer than 3 units (squared length below 9) is replaced by 3
                        // times the normalized vFlat result plus Vector3.up. An offset 2 units
                        // long (sqrMagnitude 4) takes this path; one exactly 3 units long (9)
                        // keeps the raw offset.
                        if ((direction.sqrMagnitude < 9f ? true : false))
                        {
                            direction = 3f * Math.vFlat(direction).normalized + Vector3.up;
                        }
                        StartCoroutine(RPC_phoenixArmor_nAttack(myTransform.position, direction, targetActorNr));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_phoenixArmor_nAttack", myTransform.position, direction, targetActorNr);
                        }
                    }
                }
                else
                {
                    // Earth armor runs a three-step chain. Step 1 starts from standby or run with
                    // an expired nAttack timeout; step 2 needs command gAttack1 with the time
                    // between 0.3 and 0.8 after actionTime; step 3 needs gAttack2 with the time
                    // between 1.1 and 1.7 after actionTime.
                    if (characterControl.hasStatus("earthForm"))
                    {
                        if (characterControl.actionState == "standby" || characterControl.actionState == "run")
                        {
                            if ((characterControl.isTimeOut("nAttack") == 0f))
                            {
                                StartCoroutine(RPC_gadinaArmor_nAttack1(myTransform.position, direction, targetActorNr));
                                if (PhotonClient.IsInitialized())
                                {
                                    ActionEvent("RPC_gadinaArmor_nAttack1", myTransform.position, direction, targetActorNr);
                                }
                            }
                        }
                        else
                        {
                            if ((
                                characterControl.actionState == "attack" && characterControl.myCommand == "gAttack1" ? true : false))
                            {
                                // Both bounds are strict, so a press at exactly actionTime + 0.3
                                // is ignored. A press outside this window while gAttack1 plays
                                // does nothing, because the gAttack2 test sits in the else branch.
                                if ((UnityEngine.Time.time > characterControl.actionTime + 0.3f && UnityEngine.Time.time < (
                                            characterControl.actionTime + 0.8f)))
                                {
                                    StartCoroutine(RPC_gadinaArmor_nAttack2(myTransform.position, direction, targetActorNr));
                                    if (PhotonClient.IsInitialized())
                                    {
                                        ActionEvent("RPC_gadinaArmor_nAttack2", myTransform.position, direction, targetActorNr);
                                    }
                                }
                            }
                            else
                            {
                                // Example: with actionTime 10, only a press after 11.1 and before
                                // 11.7 moves on from gAttack2 to step 3.
                                if (((
                                characterControl.actionState == "attack" && characterControl.myCommand == "gAttack2" ? true : false) && UnityEngine.Time.time > characterControl.actionTime + 
                                    1.1f && UnityEngine.Time.time < (
                                        characterControl.actionTime + 1.7f)))
                                {
                                    StartCoroutine(RPC_gadinaArmor_nAttack3(myTransform.position, direction, targetActorNr));
                                    if (PhotonClient.IsInitialized())
                                    {
                                        ActionEvent("RPC_gadinaArmor_nAttack3", myTransform.position, direction, targetActorNr);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without armor, standby or run starts a new attack; any other state can
                        // only continue a combo.
                        if (characterControl.actionState == "standby" || characterControl.actionState == "run")
                        {
                            // An active fireKeep status comes before the basic attack and skips
                            // the nAttack timeout check; its level is passed to RPC_fireKeep_cast.
                            if (characterControl.getStatusLv("fireKeep") > 0)
                            {
                                // Like the fire armor attack, this passes the raw, unnormalized
                                // offset to targetPoint as the direction.
                                StartCoroutine(RPC_fireKeep_cast(myTransform.position, targetPoint - myTransform.position, targetActorNr, characterControl.getStatusLv(
                                            "fireKeep")));
                                if (PhotonClient.IsInitialized())
                                {
                                    ActionEvent("RPC_fireKeep_cast", myTransform.position, targetPoint - myTransform.position, targetActorNr);
                                }
                                // Each fireKeep attack reduces the status: a value above 1 drops
                                // straight to 1, and a value of 1 or below removes the status.
                                // Starting from sValue 3, one attack sets it to 1 and the next
                                // removes fireKeep.
                                var fireKeepStatus = characterControl.getStatus("fireKeep");
                                if (fireKeepStatus.sValue > 1f)
                                {
                                    fireKeepStatus.sValue = 1f;
                                }
                                else
                                {
                                    characterControl.RPC_RemoveStatus("fireKeep");
                                }
                            }
                            else
                            {
                                if (characterControl.isTimeOut("nAttack") == 0f)
                                {
                                    // A blink replaces the basic attack only when skill 401 is
                                    // owned, a target object exists, Game.mGameType is above 4,
                                    // the target is on a different layer from this character, and
                                    // it is more than 12 units away (squared distance above 144).
                                    System.Boolean useBlink = false;
                                    if ((characterControl.hasSkill(401) && targetObject && Game.mGameType > 4 && targetObject.layer != this.gameObject.layer ? true : false))
                                    {
                                        if (
                                        ((
                                            targetObject.transform.position - myTransform.position).sqrMagnitude > 144f))
                                        {
                                            // The blink direction is the raw offset to the target
                                            // object's position, not the normalized direction
                                            // toward the aim point.
                                            direction = targetObject.transform.position - myTransform.position;
                                            useBlink = true;
                                        }
                                    }
                                    if ((useBlink ? true : false))
                                    {
                                        StartCoroutine(RPC_mikeBlink1(myTransform.position, direction, targetActorNr));
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_mikeBlink1", myTransform.position, direction, targetActorNr);
                                        }
                                    }
                                    else
                                    {
                                        // The basic first hit; the combo branch below can only
                                        // follow it while command nAttack1 is playing.
                                        StartCoroutine(RPC_nAttack1(myTransform.position, direction, targetActorNr));
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_nAttack1", myTransform.position, direction, targetActorNr);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // While an attack is playing, a press can continue the combo: nAttack1
                            // leads to nAttack2 and mikeBlink1 leads to mikeBlink2. Each needs
                            // skill 101 and a press before actionTime + 0.5; the nAttack timeout
                            // is not checked here.
                            if ((
                            characterControl.actionState == "attack" && characterControl.myCommand == "nAttack1" ? true : false))
                            {
                                // Example: with actionTime 4.0, a press at 4.4 continues the
                                // combo, while a press at 4.5 or later does nothing because the
                                // bound is strict.
                                if (characterControl.hasSkill(101) && UnityEngine.Time.time < (
                                    characterControl.actionTime + 0.5f))
                                {
                                    StartCoroutine(RPC_nAttack2(myTransform.position, direction, targetActorNr));
                                    if (PhotonClient.IsInitialized())
                                    {
                                        ActionEvent("RPC_nAttack2", myTransform.position, direction, targetActorNr);
                                    }
                                }
                            }
                            else
                            {
                                // The same 0.5 window and skill 101 rule let a blink opener be
                                // followed by its second blink step.
                                if ((characterControl.actionState == "attack" && characterControl.myCommand == "mikeBlink1" && characterControl.hasSkill(101) && UnityEngine.Time.time < (
                                    characterControl.actionTime + 0.5f)))
                                {
                                    StartCoroutine(RPC_mikeBlink2(myTransform.position, direction, targetActorNr));
                                    if (PhotonClient.IsInitialized())
                                    {
                                        ActionEvent("RPC_mikeBlink2", myTransform.position, direction, targetActorNr);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

/*
 * Turns a skill request into a cast for the locally owned mole character, and gives back MP and SP
 * when a cast is refused. doSkill reads a skill name, an aim point and a target object from
 * skillArray. It then checks confusion and the action state, maps the name's trailing digit to a
 * level, and picks a direction. It runs the matching local RPC_ handler and then, when
 * PhotonClient is initialized, passes the same arguments to ActionEvent. Refused casts show a
 * message through Camera.main and call returnMPSP. The fields fireBarrageTime, bombardmentTime,
 * firstTimeNuke, laterTimeNuke and warFactoryMachine carry state between calls.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class Mole : MonoBehaviour
{
    /// <summary>
    /// Handles one cast request. skillArray is read by position: index 0 is coerced to the skill
    /// name, index 1 is cast straight to Vector3, and index 2 is coerced to a GameObject that may
    /// be null. The method acts only when mChar.isMine, and runs the local handler before the
    /// mirrored ActionEvent. Among the branches here, only fire barrage and bombardment subtract MP
    /// and SP themselves; the others change cost only through returnMPSP when they refuse.
    /// </summary>
    public virtual void doSkill(UnityScript.Lang.Array skillArray)
    {
        // Copies of the character that this client does not own fall straight through, so they
        // produce no confusion roll, no cost change and no event.
        if (mChar.isMine)
        {
            // Random.Range with int arguments gives 0 to 99, so the chance to fail is (level*6+6)
            // in 100. At confuse level 2 the threshold is 18, so rolls 0 to 17 fail (18%). The
            // roll only happens when the status is present, because && stops at a false left side.
            if (mChar.hasStatus("confuse") && UnityEngine.Random.Range(0, 100) < mChar.getStatusLv("confuse") * 6 + 6)
            {
                // The failed roll goes through mChar.RPC_AddDamage with the fixed first argument
                // shown, zero values, Vector3.zero and mChar's own ActorNr.
                mChar.RPC_AddDamage(-87, 0, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
                // The name is coerced here separately because this branch returns before the
                // shared coercion further down.
                object coerced0 = skillArray[0];
                if (!(coerced0 is string))
                {
                    coerced0 = Boo.Lang.Runtime.RuntimeServices.Coerce(coerced0, typeof(string));
                }
                // What SkillData.getSkillCD returns for this skill is handed to addTimeOut with
                // 30f, and the method returns. No handler runs, no event is sent and no cost is
                // refunded on a confused failure.
                mChar.addTimeOut(SkillData.getSkillCD((string)coerced0), 30f);
                return;
            }

            // The Boo runtime's Coerce converts the element only when it is not already a string;
            // a string is used as it is.
            object coerced1 = skillArray[0];
            if (!(coerced1 is string))
            {
                coerced1 = Boo.Lang.Runtime.RuntimeServices.Coerce(coerced1, typeof(string));
            }
            string skillName = (string)coerced1;
            // This is a direct unboxing cast, unlike the coercions at indexes 0 and 2. A value at
            // index 1 that is not a Vector3 throws InvalidCastException, and a null throws
            // NullReferenceException.
            Vector3 targetPosition = (Vector3)skillArray[1];
            // The direction runs from this mole toward the aim point, passed through Math.vFlat
            // and then normalized. If the two points coincide, Unity's normalized returns
            // Vector3.zero. Many branches below replace this with transform.forward.
            Vector3 direction = Math.vFlat(targetPosition - transform.position).normalized;
            object coerced2 = skillArray[2];
            if (!(coerced2 is GameObject))
            {
                coerced2 = Boo.Lang.Runtime.RuntimeServices.Coerce(coerced2, typeof(GameObject));
            }
            GameObject target = (GameObject)coerced2;
            // When there is no target, or the target has no CharacterControl, targetChar stays
            // null and targetId stays 0. Branches that pass targetId then send 0.
            CharacterControl targetChar = null;
            int targetId = 0;
            if (target != null)
            {
                targetChar = target.GetComponent<CharacterControl>();
            }
            if (targetChar != null)
            {
                targetId = targetChar.ActorNr;
            }
            // Casting goes ahead only from these three states. In any other state the call ends
            // with no message, no handler and no refund.
            if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
            {
                // level starts at 1 and each tiered branch raises it from the name's trailing
                // digit. For example, "mol_mine3" gives 3, while names ending in 1 keep the
                // default.
                int level = 1;
                if (skillName == "mol_reload2" || skillName == "mol_reload1")
                {
                    if (skillName == "mol_reload2")
                    {
                        level = 2;
                    }
                    // RPC_reload is called directly, not started through StartCoroutine_Auto as
                    // most handlers below are.
                    RPC_reload(transform.position, transform.forward, 0, level);
                    if (PhotonClient.IsInitialized())
                    {
                        // Each ActionEvent call repeats the arguments of the local handler call
                        // above it. The event name comes from the Boo runtime's addition of a
                        // string and an int, which appends the level: "RPC_reload" with level 2
                        // gives "RPC_reload2".
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_reload", level), transform.position, transform.forward, 0);
                    }
                }
                else if (skillName == "mol_mine4" || skillName == "mol_mine3" || skillName == "mol_mine2" || skillName == "mol_mine1")
                {
                    // Tiers are tested from the highest down; "mol_mine1" matches none of these
                    // tests and keeps level 1.
                    if (skillName == "mol_mine4")
                    {
                        level = 4;
                    }
                    else if (skillName == "mol_mine3")
                    {
                        level = 3;
                    }
                    else if (skillName == "mol_mine2")
                    {
                        level = 2;
                    }
                    // The mine handler runs as a coroutine at the mole's own position and facing,
                    // with targetId 0.
                    StartCoroutine_Auto(RPC_mine(transform.position, transform.forward, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_mine", level), transform.position, transform.forward, 0);
                    }
                }
                else if (skillName == "mol_mortarShot2" || skillName == "mol_mortarShot1")
                {
                    if (skillName == "mol_mortarShot2")
                    {
                        level = 2;
                    }
                    // Mortar shot needs a target object. Without one the method returns before the
                    // handler or event runs, and this branch refunds nothing. A target without
                    // CharacterControl passes this test but sends targetId 0.
                    if (target == null)
                    {
                        return;
                    }
                    // Uses the aim direction from skillArray[1] as it stands; there is no auto-aim
                    // fallback in this branch.
                    StartCoroutine_Auto(RPC_mortarShot(transform.position, direction, targetId, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_mortarShot", level), transform.position, direction, targetId);
                    }
                }
                else if (skillName == "mol_bunker2" || skillName == "mol_bunker1")
                {
                    if (skillName == "mol_bunker2")
                    {
                        level = 2;
                    }
                    // The bunker is placed from the mole's own position and facing, so the aim
                    // point and target are ignored.
                    StartCoroutine_Auto(RPC_bunker(transform.position, transform.forward, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_bunker", level), transform.position, transform.forward, 0);
                    }
                }
                else if (skillName == "mol_tnt4" || skillName == "mol_tnt3" || skillName == "mol_tnt2" || skillName == "mol_tnt1")
                {
                    if (skillName == "mol_tnt4")
                    {
                        level = 4;
                    }
                    else if (skillName == "mol_tnt3")
                    {
                        level = 3;
                    }
                    else if (skillName == "mol_tnt2")
                    {
                        level = 2;
                    }
                    // Direction falls back to straight ahead in three cases: there is no target,
                    // the target is this mole, or the autoAimSkill preference is 0.
                    // PlayerPrefs.GetInt returns the default 1 when the key is missing, so
                    // auto-aim stays on until it is set to 0. The same test recurs in several
                    // branches below.
                    if (target == null || target == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
                    {
                        direction = transform.forward;
                    }
                    // TNT always sends targetId 0, so only the direction carries the aim.
                    StartCoroutine_Auto(RPC_tnt(transform.position, direction, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_tnt", level), transform.position, direction, 0);
                    }
                }
                else if (skillName == "mol_stunMine2" || skillName == "mol_stunMine1")
                {
                    if (skillName == "mol_stunMine2")
                    {
                        level = 2;
                    }
                    // Like the plain mine, the stun mine ignores the aim and target.
                    StartCoroutine_Auto(RPC_stunMine(transform.position, transform.forward, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_stunMine", level), transform.position, transform.forward, 0);
                    }
                }
                else if (skillName == "mol_stunGrenade2" || skillName == "mol_stunGrenade1")
                {
                    if (skillName == "mol_stunGrenade2")
                    {
                        level = 2;
                    }
                    if (target == null || target == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
                    {
                        direction = transform.forward;
                    }
                    // Unlike TNT, the stun grenade also passes targetId alongside the direction.
                    StartCoroutine_Auto(RPC_stunGrenade(transform.position, direction, targetId, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_stunGrenade", level), transform.position, direction, targetId);
                    }
                }
                else if (skillName == "mol_flameTurret3" || skillName == "mol_flameTurret2" || skillName == "mol_flameTurret1")
                {
                    if (skillName == "mol_flameTurret3")
                    {
                        level = 3;
                    }
                    else if (skillName == "mol_flameTurret2")
                    {
                        level = 2;
                    }
                    // The turret faces the aim direction, or transform.forward under the fallback
                    // test, and sends targetId 0.
                    if (target == null || target == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
                    {
                        direction = transform.forward;
                    }
                    StartCoroutine_Auto(RPC_flameTurret(transform.position, direction, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_flameTurret", level), transform.position, direction, 0);
                    }
                }
                else if (skillName == "mol_fireBarrage2" || skillName == "mol_fireBarrage1")
                {
                    if (skillName == "mol_fireBarrage2")
                    {
                        level = 2;
                    }
                    // Mana and SP are deducted here only while fireBarrageTime is zero. The refund below
                    // checks the same flag, so a cost is only returned when it was taken in this
                    // call.
                    if (fireBarrageTime == 0f)
                    {
                        // MP is subtracted as SkillData gives it. The SP figure counts as a cost
                        // only when it is negative, and its absolute value is taken off: an SP of
                        // -10 removes 10 SP. A zero or positive SP figure changes nothing here.
                        mChar.mp -= SkillData.getSkillMP(skillName);
                        if (SkillData.getSkillSP(skillName) < 0)
                        {
                            mChar.sp -= Mathf.Abs(SkillData.getSkillSP(skillName));
                        }
                    }
                    // The spawn point is chosen in priority order: near the target, then under the
                    // mouse cursor, then 12 units ahead. Vector3.zero stands for "no usable point"
                    // throughout this branch.
                    Vector3 spawnPosition = default(Vector3);
                    if (target != null && target != gameObject)
                    {
                        // The point is one direction length back from the target along direction,
                        // which is one unit when direction is normalized. If Math.getSpawnPos
                        // returns zero, the raw point is used, so this path only ends at zero if
                        // that point is itself zero.
                        spawnPosition = Math.getSpawnPos(target.transform.position - direction);
                        if (spawnPosition == Vector3.zero)
                        {
                            spawnPosition = target.transform.position - direction;
                        }
                    }
                    else if (Input.mousePosition.y > 0.2f * Screen.height)
                    {
                        // This branch is reached only when the cursor is above the bottom fifth of
                        // the screen. Input.mousePosition counts y from the bottom, so on a
                        // 1080-pixel-high screen the cursor must be above 216. A zero result from
                        // Math.getScreenPosition is not passed on to getSpawnPos, so a miss stays
                        // zero.
                        spawnPosition = Math.getScreenPosition(Input.mousePosition);
                        if (spawnPosition != Vector3.zero)
                        {
                            spawnPosition = Math.getSpawnPos(spawnPosition);
                        }
                        // The direction is recomputed to point at the chosen spawn point instead
                        // of the original aim point.
                        direction = Math.vFlat(spawnPosition - transform.position);
                    }
                    else
                    {
                        // The last resort is a point 12 units along transform.forward, passed
                        // through getSpawnPos. It has no raw fallback, so a zero result cancels
                        // the cast below.
                        spawnPosition = Math.getSpawnPos(transform.position + transform.forward * 12f);
                        direction = transform.forward;
                    }
                    if (spawnPosition == Vector3.zero)
                    {
                        // SendMessage defaults to requiring a receiver, so Unity logs an error if
                        // no component on the main camera has a newGameMessage method.
                        Camera.main.SendMessage("newGameMessage", "Cannot find target position for FireBarrage");
                        if (fireBarrageTime != 0f)
                        {
                            return;
                        }
                        returnMPSP(skillName);
                        return;
                    }
                    // The handler and the event both get the spawn point, not the mole's position,
                    // as their origin.
                    StartCoroutine_Auto(RPC_fireBarrage(spawnPosition, direction, targetId, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_fireBarrage", level), spawnPosition, direction, targetId);
                    }
                }
                else if (skillName == "mol_bombardment2" || skillName == "mol_bombardment1")
                {
                    if (skillName == "mol_bombardment2")
                    {
                        level = 2;
                    }
                    // This follows the fire barrage rules, but is gated by bombardmentTime.
                    if (bombardmentTime == 0f)
                    {
                        mChar.mp -= SkillData.getSkillMP(skillName);
                        if (SkillData.getSkillSP(skillName) < 0)
                        {
                            mChar.sp -= Mathf.Abs(SkillData.getSkillSP(skillName));
                        }
                    }
                    // The spawn point is picked by the same three-step search as fire barrage,
                    // with the same zero sentinel.
                    Vector3 spawnPosition = default(Vector3);
                    if (target != null && target != gameObject)
                    {
                        spawnPosition = Math.getSpawnPos(target.transform.position - direction);
                        if (spawnPosition == Vector3.zero)
                        {
                            spawnPosition = target.transform.position - direction;
                        }
                    }
                    else if (Input.mousePosition.y > 0.2f * (float)Screen.height)
                    {
                        spawnPosition = Math.getScreenPosition(Input.mousePosition);
                        if (spawnPosition != Vector3.zero)
                        {
                            spawnPosition = Math.getSpawnPos(spawnPosition);
                        }
                        // Unlike the matching fire barrage step, this recomputed direction is
                        // normalized.
                        direction = Math.vFlat(spawnPosition - transform.position).normalized;
                    }
                    else
                    {
                        spawnPosition = Math.getSpawnPos(transform.position + transform.forward * 12f);
                        direction = transform.forward;
                    }
                    // As above, a zero position stops the cast and returns MP/SP only when bombardmentTime
                    // was zero.
                    if (spawnPosition == Vector3.zero)
                    {
                        Camera.main.SendMessage("newGameMessage", "Cannot find target position for Bombardment");
                        if (bombardmentTime != 0f)
                        {
                            return;
                        }
                        returnMPSP(skillName);
                        return;
                    }
                    // As with fire barrage, the spawn point replaces the mole's position as the
                    // origin for both handler and event.
                    StartCoroutine_Auto(RPC_bombardment(spawnPosition, direction, targetId, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_bombardment", level), spawnPosition, direction, targetId);
                    }
                }
                else if (skillName == "mol_timeNuke2" || skillName == "mol_timeNuke1")
                {
                    if (skillName == "mol_timeNuke2")
                    {
                        level = 2;
                    }
                    // The nuke is placed at the mole's own position. This method does not set
                    // firstTimeNuke or laterTimeNuke, which detonate checks.
                    StartCoroutine_Auto(RPC_timeNuke(transform.position, transform.forward, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_timeNuke", level), transform.position, transform.forward, 0);
                    }
                }
                else if (skillName == "mol_detonate1")
                {
                    // Detonation proceeds if either firstTimeNuke or laterTimeNuke still exists.
                    // The cost is returned only when both are null.
                    if (firstTimeNuke == null && laterTimeNuke == null)
                    {
                        // The refund goes through returnMPSP, which may scale the amounts by
                        // mChar's skills 404 and 414.
                        Camera.main.SendMessage("newGameMessage", "Cannot find TimeNuke to detonate");
                        returnMPSP(skillName);
                    }
                    else
                    {
                        // Detonate passes level, which is still the default 1 because this branch
                        // never raises it.
                        StartCoroutine_Auto(RPC_detonate(transform.position, transform.forward, 0, level));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_detonate", level), transform.position, transform.forward, 0);
                        }
                    }
                }
                else if (skillName == "mol_autoGyroGun4" || skillName == "mol_autoGyroGun3" || skillName == "mol_autoGyroGun2" || skillName == "mol_autoGyroGun1")
                {
                    if (skillName == "mol_autoGyroGun4")
                    {
                        level = 4;
                    }
                    else if (skillName == "mol_autoGyroGun3")
                    {
                        level = 3;
                    }
                    else if (skillName == "mol_autoGyroGun2")
                    {
                        level = 2;
                    }
                    // Before placing a gun, the code searches around the mole with
                    // Damage.FindAreaTarget using 5f and 3f and the mask 1 << gameObject.layer.
                    // Only objects on this mole's own layer are found.
                    UnityScript.Lang.Array nearbyTargets = Damage.FindAreaTarget(transform.position, 5f, 3f, 1 << gameObject.layer);
                    bool tooClose = false;
                    // The array is walked with the UnityScript enumerator, and each element is
                    // coerced to GameObject as it is read.
                    IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(nearbyTargets);
                    while (enumerator.MoveNext())
                    {
                        object current = enumerator.Current;
                        if (!(current is GameObject))
                        {
                            current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                        }
                        GameObject nearbyObject = (GameObject)current;
                        CharacterControl nearbyChar = nearbyObject.GetComponent<CharacterControl>();
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator, nearbyObject);
                        // A hit needs a CharacterControl whose Type is one of the four AutoGyroGun
                        // strings, so any tier blocks any other. The loop does not stop at the
                        // first hit, but one hit is enough to set tooClose.
                        if ((nearbyChar != null) && (nearbyChar.Type == "AutoGyroGun1" || nearbyChar.Type == "AutoGyroGun2" || nearbyChar.Type == "AutoGyroGun3" || nearbyChar.Type == "AutoGyroGun4"))
                        {
                            tooClose = true;
                        }
                    }
                    if (tooClose)
                    {
                        // A refused gun shows a message, refunds through returnMPSP and returns
                        // before the handler or event.
                        Camera.main.SendMessage("newGameMessage", "Cannot create close to another AutoGyroGun");
                        returnMPSP(skillName);
                        return;
                    }
                    // The gun is built by RPC_assemble1 with the kind "autoGyroGun" and the level.
                    // The event uses its own name, "RPC_autoGyroGun" plus the level, rather than
                    // "RPC_assemble1".
                    StartCoroutine_Auto(RPC_assemble1("autoGyroGun", transform.position, transform.forward, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_autoGyroGun", level), transform.position, transform.forward, 0);
                    }
                }
                else if (skillName == "mol_barrelBot4" || skillName == "mol_barrelBot3" || skillName == "mol_barrelBot2" || skillName == "mol_barrelBot1")
                {
                    if (skillName == "mol_barrelBot4")
                    {
                        level = 4;
                    }
                    else if (skillName == "mol_barrelBot3")
                    {
                        level = 3;
                    }
                    else if (skillName == "mol_barrelBot2")
                    {
                        level = 2;
                    }
                    // Barrel bots use the same RPC_assemble1 path and event naming as the gyro
                    // gun, but have no spacing check.
                    StartCoroutine_Auto(RPC_assemble1("barrelBot", transform.position, transform.forward, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_barrelBot", level), transform.position, transform.forward, 0);
                    }
                }
                else if (skillName == "mol_megaPunch2" || skillName == "mol_megaPunch1")
                {
                    if (skillName == "mol_megaPunch2")
                    {
                        level = 2;
                    }
                    // Both mega melee skills use the auto-aim fallback test and send targetId 0.
                    if (target == null || target == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
                    {
                        direction = transform.forward;
                    }
                    StartCoroutine_Auto(RPC_megaPunch(transform.position, direction, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_megaPunch", level), transform.position, direction, 0);
                    }
                }
                else if (skillName == "mol_megaHammer2" || skillName == "mol_megaHammer1")
                {
                    if (skillName == "mol_megaHammer2")
                    {
                        level = 2;
                    }
                    if (target == null || target == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
                    {
                        direction = transform.forward;
                    }
                    StartCoroutine_Auto(RPC_megaHammer(transform.position, direction, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_megaHammer", level), transform.position, direction, 0);
                    }
                }
                else if (skillName == "mol_chopper3" || skillName == "mol_chopper2" || skillName == "mol_chopper1")
                {
                    if (skillName == "mol_chopper3")
                    {
                        level = 3;
                    }
                    else if (skillName == "mol_chopper2")
                    {
                        level = 2;
                    }
                    // Chopper follows the same aim rule and sends targetId 0.
                    if (target == null || target == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
                    {
                        direction = transform.forward;
                    }
                    StartCoroutine_Auto(RPC_chopper(transform.position, direction, 0, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_chopper", level), transform.position, direction, 0);
                    }
                }
                else if (skillName == "mol_missile4" || skillName == "mol_missile3" || skillName == "mol_missile2" || skillName == "mol_missile1")
                {
                    if (skillName == "mol_missile4")
                    {
                        level = 4;
                    }
                    else if (skillName == "mol_missile3")
                    {
                        level = 3;
                    }
                    else if (skillName == "mol_missile2")
                    {
                        level = 2;
                    }
                    // Missile always fires along transform.forward, not the aim direction, and
                    // carries the aim only through targetId. targetId is 0 when the target has no
                    // CharacterControl.
                    StartCoroutine_Auto(RPC_missile(transform.position, transform.forward, targetId, level));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_missile", level), transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "mol_synchroMole2" || skillName == "mol_synchroMole1")
                {
                    if (skillName == "mol_synchroMole2")
                    {
                        level = 2;
                    }
                    // Synchro mole's handler is called directly rather than as a coroutine, and it
                    // receives targetId.
                    RPC_synchroMole(transform.position, transform.forward, targetId, level);
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_synchroMole", level), transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "mol_kingKaiser1")
                {
                    // The cast needs at least one "m_kbt1" in CharacterData.current's items. This
                    // branch only reads the count and removes nothing. The handler and event take
                    // no level argument.
                    if (CharacterData.current.getItemTotalNum("m_kbt1") < 1)
                    {
                        Camera.main.SendMessage("newGameMessage", "Require Kaiser Battery.");
                        returnMPSP(skillName);
                    }
                    else
                    {
                        StartCoroutine_Auto(RPC_kingKaiser(transform.position, transform.forward, 0));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_kingKaiser", transform.position, transform.forward, 0);
                        }
                    }
                }
                else if (skillName == "mol_advanceRepair5")
                {
                    // A repair target must have CharacterControl, and its Race must be Robots or
                    // Structure; other races are refused with a refund.
                    if (target != null && targetChar != null)
                    {
                        if (targetChar.Race != eRace.Robots && targetChar.Race != eRace.Structure)
                        {
                            Camera.main.SendMessage("newGameMessage", "Can only target robot and structure.");
                            returnMPSP(skillName);
                        }
                        else
                        {
                            // Reach is computed from the target's CharacterController radius, so
                            // that component is needed before the distance test.
                            UnityEngine.CharacterController targetController = target.GetComponent<UnityEngine.CharacterController>();
                            if (targetController != null)
                            {
                                // Reach is measured from myTransform to the target's edge. For
                                // example, 3.2 units apart with radius 1.5 gives 1.7, which is
                                // under 2, so the repair is allowed.
                                if ((target.transform.position - myTransform.position).magnitude - targetController.radius >= 2f)
                                {
                                    Camera.main.SendMessage("newGameMessage", "Target too far");
                                    returnMPSP(skillName);
                                }
                                else
                                {
                                    // This branch uses myTransform instead of transform, both here
                                    // and in the reach test. It passes the aim direction with no
                                    // auto-aim fallback.
                                    StartCoroutine_Auto(RPC_advanceRepair(myTransform.position, direction, targetId));
                                    if (PhotonClient.IsInitialized())
                                    {
                                        ActionEvent("RPC_advanceRepair", myTransform.position, direction, targetId);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (skillName == "mol_napalm5")
                {
                    if (target != null)
                    {
                        // Napalm needs a target object and keeps the aim direction as it is; there
                        // is no fallback to transform.forward.
                        StartCoroutine_Auto(RPC_napalm(transform.position, direction, targetId));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_napalm", transform.position, direction, targetId);
                        }
                    }
                }
                else if (skillName == "mol_grenadeCluster5")
                {
                    if (target == null || target == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
                    {
                        direction = transform.forward;
                    }
                    // Grenade cluster and flame carnival use the auto-aim fallback and also pass
                    // targetId.
                    StartCoroutine_Auto(RPC_grenadeCluster(transform.position, direction, targetId));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_grenadeCluster", transform.position, direction, targetId);
                    }
                }
                else if (skillName == "mol_flameCarnival5")
                {
                    if (target == null || target == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
                    {
                        direction = transform.forward;
                    }
                    StartCoroutine_Auto(RPC_flameCarnival(transform.position, direction, targetId));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_flameCarnival", transform.position, direction, targetId);
                    }
                }
                else if (skillName == "mol_megaDrill5")
                {
                    if (target == null || target == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
                    {
                        direction = transform.forward;
                    }
                    // Mega drill uses the fallback aim but sends targetId 0.
                    StartCoroutine_Auto(RPC_megaDrill(transform.position, direction, 0));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_megaDrill", transform.position, direction, 0);
                    }
                }
                else if (skillName == "mol_barrelCannon5")
                {
                    // Barrel cannon has no target check and no fallback; it always uses the aim
                    // direction and targetId.
                    StartCoroutine_Auto(RPC_barrelCannon(transform.position, direction, targetId));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_barrelCannon", transform.position, direction, targetId);
                    }
                }
                else if (skillName == "mol_warFactory5")
                {
                    if (target == null || target == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
                    {
                        direction = transform.forward;
                    }
                    // warFactoryMachine cycles 1 to 5 across casts, so each cast builds the next machine in
                    // order. It wraps from 5 back to 1, and if warFactoryMachine starts at 0, the first cast
                    // gives sawMachine.
                    warFactoryMachine++;
                    if (warFactoryMachine > 5)
                    {
                        warFactoryMachine = 1;
                    }
                    // Each case runs the handler for one machine and mirrors it with its own event
                    // name. Because warFactoryMachine is kept between 1 and 5, exactly one case
                    // runs per cast.
                    switch (warFactoryMachine)
                    {
                    case 1:
                        StartCoroutine_Auto(RPC_sawMachine(transform.position, direction, targetId));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_sawMachine", transform.position, direction, targetId);
                        }
                        break;
                    case 2:
                        StartCoroutine_Auto(RPC_bazooka(transform.position, direction, targetId));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_bazooka", transform.position, direction, targetId);
                        }
                        break;
                    case 3:
                        StartCoroutine_Auto(RPC_teslaCoil(transform.position, direction, targetId));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_teslaCoil", transform.position, direction, targetId);
                        }
                        break;
                    case 4:
                        StartCoroutine_Auto(RPC_rollerMachine(transform.position, direction, targetId));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_rollerMachine", transform.position, direction, targetId);
                        }
                        break;
                    case 5:
                        StartCoroutine_Auto(RPC_cartBomb(transform.position, direction, targetId));
                        if (PhotonClient.IsInitialized())
                        {
                            ActionEvent("RPC_cartBomb", transform.position, direction, targetId);
                        }
                        break;
                    }
                }
                else if (skillName == "mol_warCapital5")
                {
                    // War capital is built through RPC_assemble1 with a fixed level of 5. Its
                    // event name has no level suffix.
                    StartCoroutine_Auto(RPC_assemble1("warCapital", transform.position, transform.forward, 0, 5));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_warCapital", transform.position, transform.forward, 0);
                    }
                }
                else if (skillName == "sup_obsidianFang")
                {
                    // The sup_ skills share one pattern: origin at transform.position, facing
                    // transform.forward, and targetId passed through. Some handlers start as
                    // coroutines and others, like RPC_stunningGround below, are called directly.
                    StartCoroutine_Auto(RPC_obsidianFang(transform.position, transform.forward, targetId));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_obsidianFang", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_stunningGround")
                {
                    // Called directly rather than through StartCoroutine_Auto.
                    RPC_stunningGround(transform.position, transform.forward, targetId);
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_stunningGround", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_psalmOfEnergy")
                {
                    RPC_psalmOfEnergy(transform.position, transform.forward, targetId);
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_psalmOfEnergy", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_seaAegis")
                {
                    RPC_seaAegis(transform.position, transform.forward, targetId);
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_seaAegis", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_assassinate")
                {
                    StartCoroutine_Auto(RPC_assassinate(transform.position, transform.forward, targetId));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_assassinate", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_zephyrLore")
                {
                    RPC_zephyrLore(transform.position, transform.forward, targetId);
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_zephyrLore", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_mineWalker")
                {
                    StartCoroutine_Auto(RPC_mineWalker(transform.position, transform.forward, targetId));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_mineWalker", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_replenishment")
                {
                    RPC_replenishment(transform.position, transform.forward, targetId);
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_replenishment", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_elementalBound")
                {
                    RPC_elementalBound(transform.position, transform.forward, targetId);
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_elementalBound", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_divineChannel")
                {
                    StartCoroutine_Auto(RPC_divineChannel(transform.position, transform.forward, targetId));
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_divineChannel", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_astralShift")
                {
                    RPC_astralShift(transform.position, transform.forward, targetId);
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_astralShift", transform.position, transform.forward, targetId);
                    }
                }
                else if (skillName == "sup_bloodCarnage")
                {
                    RPC_bloodCarnage(transform.position, transform.forward, targetId);
                    if (PhotonClient.IsInitialized())
                    {
                        ActionEvent("RPC_bloodCarnage", transform.position, transform.forward, targetId);
                    }
                }
                else
                {
                    // An unmatched name only logs an error. No handler runs, no event is sent and
                    // no cost is refunded.
                    UnityEngine.Debug.LogError("unknown skill :" + skillName);
                }
            }
        }
    }

    /// <summary>
    /// Gives back a skill's cost after a refused cast, using the SkillData figures scaled by two of
    /// mChar's skills. The refund is recomputed here rather than taken from any amount subtracted
    /// earlier.
    /// </summary>
    public virtual void returnMPSP(string skillName)
    {
        // SP counts as a cost when negative and MP when positive, the same sign rules doSkill uses
        // when it subtracts them.
        int skillsp = SkillData.getSkillSP(skillName);
        int skillmp = SkillData.getSkillMP(skillName);
        if (mChar.hasSkill(404))
        {
            // Skill 404 halves the SP figure, and Mathf.CeilToInt rounds toward positive infinity.
            // For example, -7 becomes ceil(-3.5) = -3, so 3 SP is returned instead of 7.
            skillsp = Mathf.CeilToInt(0.5f * skillsp);
        }
        if (mChar.hasSkill(414))
        {
            // Skill 414 scales MP to 80%, rounded up: 25 gives 20, and 12 gives ceil(9.6) = 10.
            skillmp = Mathf.CeilToInt(0.8f * skillmp);
        }
        // Only a negative SP figure and a positive MP figure are refunded. Zero, or the opposite
        // sign, gives nothing back.
        if (skillsp < 0)
        {
            mChar.sp += Mathf.Abs(skillsp);
        }
        if (skillmp > 0)
        {
            mChar.mp += skillmp;
        }
    }
}

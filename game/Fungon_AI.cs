/*
 * Drives a non-player creature each frame through a timed sequence of behaviour steps or, on
 * copies not owned locally, steers it toward a position supplied over the network. AIControl
 * zeroes stateTimeOffset and then calls step methods in order. Each step acts only while the time
 * since stateStartTime lies inside its own window, then adds its duration to the offset, so the
 * call order lays the steps end to end. AI_resetTimer, called last, restarts the sequence once
 * elapsed time passes the summed durations. Creatures that are not alert idle, patrol and scan for
 * enemies; once a target exists they select a target, pause and attack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[System.Serializable]
public class Fungon_AI : MonoBehaviour
{
    private CharacterControl myControl;
    private Fungon myFungon;
    /// <summary>
    /// Name of the step that last began; steps compare against it so their entry setup runs once
    /// per pass, and AI_resetTimer sets it back to "none".
    /// </summary>
    public string AI_state = "none";
    /// <summary>
    /// Start of the current pass; steps move it backwards either to shorten their window at random
    /// or to jump straight to its end.
    /// </summary>
    private float stateStartTime;
    /// <summary>
    /// Running sum of the durations of steps already called this frame, so each step knows where
    /// its window begins.
    /// </summary>
    private float stateTimeOffset;
    /// <summary>
    /// Earliest Time.time at which AI_visionCheck may scan again.
    /// </summary>
    private float nextVisionTime;

    public virtual void Awake()
    {
        // Caches the sibling components that every later method reads and writes.
        myControl = (CharacterControl)GetComponent(typeof(CharacterControl));
        myFungon = (Fungon)GetComponent(typeof(Fungon));
    }

    public virtual void Update()
    {
        // The AI runs only in the Normal or Hold game state, and not while the character is
        // directly controlled.
        if ((Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
            && !myControl.isControlled) AIControl();
    }

    public virtual void AIControl()
    {
        float mSpeed;
        float rSpeed;

        stateTimeOffset = 0f;
        if (myControl.isMine)
        {
            if (myControl.actionState == "standby" || myControl.actionState == "run")
            {
                if (myControl.isAlert == false)
                {
                    // Idle covers seconds 0–4 and patrol 4–5 before the reset. The random
                    // shortening on entry makes idle last 2–4 s and patrol 0.75–1 s.
                    AI_idle(4f, 2f);
                    AI_patrol(1f, 0.25f);
                    AI_resetTimer();
                    AI_visionCheck();
                    // A target found by the scan starts the alert sequence on the next frame,
                    // timed from now.
                    if (myControl.myAttackTarget)
                    {
                        myControl.isAlert = true;
                        stateStartTime = Time.time;
                    }
                }
                else
                {
                    // Alert sequence: select covers 0–1, idle 1–3 and attack 3–9. selectTarget
                    // jumps the clock to the end of its window on entry, so idle begins the
                    // following frame.
                    AI_selectTarget(1f, 0f);
                    AI_idle(2f, 1f);
                    AI_attack(6f, 0f);
                    AI_resetTimer();
                }

            }
        }
        else
        {
            if (myControl.actionState == "standby" || myControl.actionState == "run")
            {
                mSpeed = myControl.moveSpeed;
                rSpeed = myControl.runSpeed;
                Vector3 vDir;
                Vector3 mDirection = Vector3.zero;
                // Movement is driven only when the CFlags bit with value 4 is set. Without it the
                // direction stays zero and the speed is written back unchanged.
                if (((int)myControl.CFlags & 4) != 0)
                {
                    vDir = Vector3.Scale(myControl.nPosition - transform.position, new Vector3(1f, 0f, 1f));
                    // Lerp clamps its t, so speed grows with horizontal distance and caps at
                    // 1.2×run from 1 unit; at 0.5 units it is 0.6×run.
                    mSpeed = Mathf.Lerp(0f, rSpeed * 1.2f, vDir.magnitude);
                    // 1.2·run·d ≤ 0.1·run when d ≤ 1/12 unit; that small gap is closed by snapping
                    // to the network position.
                    if (mSpeed <= 0.1f * rSpeed)
                    {
                        mSpeed = 0f;
                        transform.position = myControl.nPosition;
                    }
                    if (vDir != Vector3.zero)
                    {
                        mDirection = vDir.normalized;
                        transform.rotation = Quaternion.LookRotation(mDirection);
                        animation.CrossFade("run", 0.2f);
                        animation.wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        mDirection = transform.forward;
                        animation.CrossFade("root", 0.2f);
                        animation.wrapMode = WrapMode.Loop;
                    }
                }
                myControl.vMovement = mDirection;
                myControl.moveSpeed = mSpeed;
            }
        }
    }

    /// <summary>
    /// Holds the creature still for up to mTime seconds. On entry it clears the destination and
    /// moves the clock back by up to rTimer, which shortens the window.
    /// </summary>
    public virtual void AI_idle(float mTime, float rTimer)
    {
        if (Time.time - stateStartTime >= stateTimeOffset)
        {
            if (Time.time - stateStartTime < stateTimeOffset + mTime)
            {
                if (AI_state != "idle")
                {
                    AI_state = "idle";
                    stateStartTime -= Random.Range(0f, rTimer);
                    myControl.vDirection = Vector3.zero;
                    myControl.vMovement = transform.forward;
                    myControl.actionState = "standby";
                }
                // Eases speed toward zero at a rate of 4×deltaTime. At 0.02 s per frame that
                // removes 8% per frame, until speed drops under 10% of runSpeed and snaps to 0.
                myControl.moveSpeed = Mathf.Lerp(myControl.moveSpeed, 0f, 4f * Time.deltaTime);
                if (myControl.moveSpeed < 0.1f * myControl.runSpeed)
                {
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                    myControl.moveSpeed = 0f;
                }
            }
        }
        stateTimeOffset += mTime;
    }

    /// <summary>
    /// Runs toward a random point for up to mTime seconds, picked once on entry, with the same
    /// random shortening as idle.
    /// </summary>
    public virtual void AI_patrol(float mTime, float rTimer)
    {
        if (Time.time - stateStartTime >= stateTimeOffset)
        {
            if (Time.time - stateStartTime < stateTimeOffset + mTime)
            {
                if (AI_state != "patrol")
                {
                    AI_state = "patrol";
                    stateStartTime -= Random.Range(0f, rTimer);
                    // The point lies within 10 horizontal units of mOriginalPosition. The y value
                    // is then flattened to the creature's height, so it faces and moves along the
                    // ground.
                    myControl.vDirection = myControl.mOriginalPosition + 10f * Random.onUnitSphere;
                    myControl.vDirection.y = transform.position.y;
                    myControl.vMovement = (myControl.vDirection - transform.position).normalized;
                    transform.rotation = Quaternion.LookRotation(myControl.vMovement);
                    myControl.actionState = "run";
                    animation.Play("run");
                    animation.wrapMode = WrapMode.Loop;
                }
                myControl.moveSpeed = Mathf.Lerp(myControl.moveSpeed, myControl.runSpeed, 4f * Time.deltaTime);
            }
        }
        stateTimeOffset += mTime;
    }

    /// <summary>
    /// Queries the hate list for a target and faces it. Its window is consumed at once, so it
    /// behaves as a single-frame step.
    /// </summary>
    public virtual void AI_selectTarget(float mTime, float rTimer)
    {
        GameObject picked;
        CharacterControl cControl;
        if (Time.time - stateStartTime >= stateTimeOffset)
        {
            if (Time.time - stateStartTime < stateTimeOffset + mTime)
            {
                if (AI_state != "selectTarget")
                {
                    AI_state = "selectTarget";
                    // Sets elapsed time to offset + mTime, the end of this window, so the next
                    // step's window is already open.
                    stateStartTime = Time.time - mTime - stateTimeOffset;
                    myControl.vDirection = Vector3.zero;
                    myControl.vMovement = transform.forward;
                    myControl.actionState = "standby";
                    myControl.myAttackTarget = myControl.getHateTarget(5, 50);
                    // With no target the creature drops its alert and patrols around where it now
                    // stands. The return skips the offset addition, so later steps this frame are
                    // timed from offset zero.
                    if (!myControl.myAttackTarget)
                    {
                        myControl.isAlert = false;
                        stateStartTime = Time.time;
                        myControl.myAttackTarget = null;
                        myControl.mOriginalPosition = transform.position;
                        return;
                    }
                    else
                    {
                        picked = myControl.myAttackTarget;
                        cControl = (CharacterControl)picked.GetComponent(typeof(CharacterControl));
                        // A dead target also ends the alert. The clock restarts, so the next frame
                        // begins the idle sequence.
                        if (cControl.hp <= 0)
                        {
                            myControl.isAlert = false;
                            stateStartTime = Time.time;
                            myControl.myAttackTarget = null;
                        }
                        else
                        {
                            myControl.vDirection = picked.transform.position;
                            myControl.vDirection.y = transform.position.y;
                            myControl.vMovement = (myControl.vDirection - transform.position).normalized;
                            transform.rotation = Quaternion.LookRotation(myControl.vMovement);
                        }
                    }

                }
            }
        }
        stateTimeOffset += mTime;
    }

    /// <summary>
    /// Attacks or chases the current target for up to mTime seconds. A launched attack ends the
    /// window early so the sequence restarts.
    /// </summary>
    public virtual void AI_attack(float mTime, float rTimer)
    {
        GameObject picked;
        CharacterControl cControl;
        Vector3 distance;
        int target;
        float vDist;
        if (Time.time - stateStartTime >= stateTimeOffset)
        {
            if (Time.time - stateStartTime < stateTimeOffset + mTime)
            {
                if (!myControl.myAttackTarget)
                {
                    // Without a target the window ends at once, and AI_resetTimer restarts the
                    // sequence on the next frame.
                    stateStartTime = Time.time - mTime - stateTimeOffset;
                    return;
                }
                else
                {
                    picked = myControl.myAttackTarget;
                    cControl = (CharacterControl)picked.GetComponent(typeof(CharacterControl));
                    distance = picked.transform.position - transform.position;
                    target = 0;
                    if (cControl) target = cControl.ActorNr;
                    // Distance is measured to the target's collider edge along x. Example: 6 units
                    // to the centre with extents.x 1.5 gives 4.5, which falls in the ranged band.
                    vDist = distance.magnitude - picked.collider.bounds.extents.x;
                    // Each attack needs its isTimeOut name to return 0. A target in range whose
                    // attack is cooling down falls through to the chase branch.
                    if ((vDist > 3f && vDist < 5f) && myControl.isTimeOut("nAttack") == 0f)
                    {
                        stateStartTime = Time.time - mTime - stateTimeOffset;
                        // The attack plays locally and, when the Photon client is initialized, is
                        // also sent as an action event. The ranged attack passes 0 as target, and
                        // the close attack passes the ActorNr.
                        myFungon.StartCoroutine_Auto(myFungon.RPC_nAttack(transform.position, distance, 0));
                        if (PhotonClient.IsInitialized()) myFungon.ActionEvent("RPC_nAttack", transform.position, distance, 0);
                    }
                    else if (vDist < 3f && myControl.isTimeOut("cAttack") == 0f)
                    {
                        stateStartTime = Time.time - mTime - stateTimeOffset;
                        myFungon.StartCoroutine_Auto(myFungon.RPC_cAttack(transform.position, distance, target));
                        if (PhotonClient.IsInitialized()) myFungon.ActionEvent("RPC_cAttack", transform.position, distance, target);
                    }
                    else
                    {
                        // Chases the target: the creature faces it and eases toward runSpeed each
                        // frame.
                        AI_state = "attack";
                        myControl.vDirection = picked.transform.position;
                        myControl.vDirection.y = transform.position.y;
                        myControl.vMovement = (myControl.vDirection - transform.position).normalized;
                        transform.rotation = Quaternion.LookRotation(myControl.vMovement);
                        myControl.actionState = "run";
                        animation.Play("run");
                        animation.wrapMode = WrapMode.Loop;
                        myControl.moveSpeed = Mathf.Lerp(myControl.moveSpeed, myControl.runSpeed, 4f * Time.deltaTime);
                    }

                }
            }
        }
        stateTimeOffset += mTime;
    }

    /// <summary>
    /// Uses a strict comparison. After a step jumps to the end of its window, elapsed equals the
    /// offset, so the reset fires on the next frame, not this one.
    /// </summary>
    public virtual void AI_resetTimer()
    {
        if (Time.time - stateStartTime > stateTimeOffset)
        {
            AI_state = "none";
            stateStartTime = Time.time;
        }
    }

    /// <summary>
    /// Scans for enemies at most once every 1–2 seconds and sets an attack target. A valid enemy
    /// becomes the target if it is close or inside the view cone.
    /// </summary>
    public virtual void AI_visionCheck()
    {
        Array enemies;
        CharacterControl _cControl = null;
        GameObject obj;
        bool valid;
        eRace race;
        float angle;
        if (!(nextVisionTime > Time.time))
        {
            // Random spacing, so creatures do not all scan on the same frame.
            nextVisionTime = Time.time + Random.Range(1f, 2f);
            enemies = Hate.findEnemies(transform.position, 32f, gameObject.layer);
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(enemies);
            while (enumerator.MoveNext())
            {
                object coerced = enumerator.Current;
                if (!(coerced is GameObject)) coerced = Boo.Lang.Runtime.RuntimeServices.Coerce(coerced, typeof(GameObject));
                obj = (GameObject)coerced;
                _cControl = (CharacterControl)obj.GetComponent(typeof(CharacterControl));
                UnityRuntimeServices.Update(enumerator, obj);
                valid = true;
                race = myControl.Race;
                // Race filter. Tails ignore Plants and Structure; Plants ignore Elementals; Bugs
                // ignore Elementals and Robots; Elementals ignore Plants, Bugs and Structure;
                // Structure ignores Plants. Robots and other races accept every race.
                if (race == eRace.Tails)
                {
                    if ((_cControl.Race == eRace.Plants) || (_cControl.Race == eRace.Structure))
                    {
                        valid = false;
                    }
                }
                else if (race == eRace.Plants)
                {
                    if (_cControl.Race == eRace.Elementals)
                    {
                        valid = false;
                    }
                }
                else if (race == eRace.Bugs)
                {
                    if ((_cControl.Race == eRace.Elementals) || (_cControl.Race == eRace.Robots))
                    {
                        valid = false;
                    }
                }
                else if (race != eRace.Robots)
                {
                    if (race == eRace.Elementals)
                    {
                        if ((_cControl.Race == eRace.Plants) || ((_cControl.Race == eRace.Bugs) || (_cControl.Race == eRace.Structure)))
                        {
                            valid = false;
                        }
                    }
                    else if (race == eRace.Structure)
                    {
                        if (_cControl.Race == eRace.Plants)
                        {
                            valid = false;
                        }
                    }
                }
                // Besides the race filter, a candidate must be alive, accept targeting, and have
                // neither an "invisible" nor a "blend" status.
                if (((((valid && (_cControl.hp > 0)) && _cControl.recieveTarget) && (_cControl.getStatus("invisible") == null)) && (_cControl.getStatus("blend") == null)))
                {
                    // Within 12 units (144 squared) facing is ignored. Beyond that, up to the
                    // 32-unit scan radius, the enemy must lie within 60° of forward.
                    if (((obj.transform.position - transform.position).sqrMagnitude < 12 * 12))
                    {
                        // Each qualifying enemy overwrites the target and gains 5 hate, so the
                        // last one in the enumeration wins.
                        myControl.myAttackTarget = obj;
                        UnityRuntimeServices.Update(enumerator, obj);
                        myControl.addHate(_cControl.ActorNr, 5);
                    }
                    else
                    {
                        angle = Vector3.Angle(transform.forward, obj.transform.position - transform.position);
                        UnityRuntimeServices.Update(enumerator, obj);
                        if ((angle < 60 && _cControl.hp > 0))
                        {
                            myControl.myAttackTarget = obj;
                            UnityRuntimeServices.Update(enumerator, obj);
                            myControl.addHate(_cControl.ActorNr, 5);
                        }
                    }
                    // Checks the stored target, which can also be one left over from earlier; any
                    // target raises the alert and restarts the clock.
                    if (myControl.myAttackTarget)
                    {
                        myControl.isAlert = true;
                        stateStartTime = Time.time;
                    }
                }
            }
        }
    }

    public virtual void Main() { }
}

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Runs one non-player Shade2 character. The owning client steps it through a timed cycle of idle,
/// patrol, target selection and attack. Every other client eases its copy toward the networked
/// position. It starts from AI_state "none" so the first phase to run does its entry setup.
/// </summary>
[System.Serializable]
public class Shade2AI : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake. It holds the movement, animation-state, target and network fields that
    /// every method here reads and writes.
    /// </summary>
    private CharacterControl characterControl;
    /// <summary>
    /// Used only by AI_attack, which starts the attack locally and broadcasts it.
    /// </summary>
    private Shade2 shade2;
    /// <summary>
    /// Each phase method does its one-time entry setup only when this differs from its own name.
    /// AI_resetTimer sets it back to "none" so the next cycle enters its phases again.
    /// </summary>
    public string AI_state;
    /// <summary>
    /// Start of the current cycle; elapsed phase time is Time.time minus this. Phases move it
    /// backwards to skip ahead, and AI_resetTimer or a new alert sets it to now.
    /// </summary>
    private float stateStartTime;
    /// <summary>
    /// Sum of the window lengths of the phases already called this frame. AIControl zeroes it each
    /// frame, so the call order there defines the schedule.
    /// </summary>
    private float phaseOffset;
    /// <summary>
    /// Limits AI_visionCheck to one enemy scan per second.
    /// </summary>
    private float lastVisionCheck;
    public Shade2AI()
    {
        this.AI_state = "none";
    }
    public virtual void Awake()
    {
        this.characterControl = (CharacterControl)this.GetComponent(typeof(CharacterControl));
        this.shade2 = (Shade2)this.GetComponent(typeof(Shade2));
    }
    public virtual void Update()
    {
        // The AI only acts in these two game states, and only while nothing else has set
        // isControlled.
        if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
        {
            if (!this.characterControl.isControlled)
            {
                this.AIControl();
            }
        }
    }
    public virtual void AIControl()
    {
        // Each phase call claims the window [phaseOffset, phaseOffset + mTime) of elapsed time and
        // then adds mTime. Unalerted, that gives idle 0–3 s, patrol 3–5 s and a reset after 5 s.
        // Alerted, it gives select 0–1, idle 1–3, patrol 3–5, attack 5–9 and a reset after 9.
        this.phaseOffset = 0f;
        // Only the owning client runs the decision cycle. The else branch only replays networked
        // movement.
        if (this.characterControl.isMine)
        {
            if (this.characterControl.actionState == "standby" || this.characterControl.actionState == "run")
            {
                if (this.characterControl.isAlert == false)
                {
                    this.AI_idle(3f, 1f);
                    this.AI_patrol(2f, 0.25f);
                    // AI_resetTimer runs after the last phase of each list, so phaseOffset already
                    // holds the full cycle length it compares against.
                    this.AI_resetTimer();
                    this.AI_visionCheck();
                    // Any target held here switches to the alert cycle, not only one the scan just
                    // found. The timer restarts so that cycle begins with AI_selectTarget.
                    if (this.characterControl.myAttackTarget)
                    {
                        this.characterControl.isAlert = true;
                        this.stateStartTime = Time.time;
                    }
                }
                else
                {
                    this.AI_selectTarget(1f, 0f);
                    this.AI_idle(2f, 1f);
                    this.AI_patrol(2f, 1f);
                    this.AI_attack(4f, 0f);
                    this.AI_resetTimer();
                }
            }
        }
        else
        {
            if (this.characterControl.actionState == "standby" || this.characterControl.actionState == "run")
            {
                // The networked copy is moving and its reported position has changed.
                if (this.characterControl.nSpeed != 0f && this.characterControl.nPosition != this.characterControl.oPosition)
                {
                    // Aims ahead of the networked position by a tenth of runSpeed along the
                    // reported direction. With runSpeed 10, the aim point is 1 unit ahead.
                    Vector3 targetPosition = this.characterControl.nPosition + 0.1f * this.characterControl.runSpeed * this.characterControl.nDirection;
                    Vector3 direction = Math.vFlat(targetPosition - this.transform.position).normalized;
                    float distance = Math.vFlat(targetPosition - this.transform.position).magnitude;
                    // With runSpeed 10: beyond 10 units the copy snaps to nPosition. Between 1 and
                    // 10 it runs at up to 11 so it can close the gap. Under 1 unit it eases to a
                    // stop.
                    if (distance > this.characterControl.runSpeed)
                    {
                        this.transform.position = this.characterControl.nPosition;
                    }
                    else if (distance > 0.1f * this.characterControl.runSpeed)
                    {
                        this.characterControl.moveSpeed = Mathf.Lerp(this.characterControl.moveSpeed, 1.1f * this.characterControl.runSpeed, 10f * Time.deltaTime);
                        this.characterControl.vDirection = direction;
                        this.characterControl.vMovement = direction;
                        // If the new direction is within 90° of the current facing, it turns
                        // smoothly. A sharper reversal turns at once.
                        if (Vector3.Dot(this.transform.forward, direction) > 0f)
                        {
                            this.transform.rotation = Quaternion.LookRotation(Vector3.Slerp(this.transform.forward, direction, 10f * Time.deltaTime));
                        }
                        else
                        {
                            this.transform.rotation = Quaternion.LookRotation(direction);
                        }
                        this.animation.CrossFade("run", 0.2f);
                        this.animation.wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        this.characterControl.moveSpeed = Mathf.Lerp(this.characterControl.moveSpeed, 0f, 5f * Time.deltaTime);
                        this.characterControl.vDirection = direction;
                        this.characterControl.vMovement = direction;
                        this.animation.CrossFade("root", 0.5f);
                        this.animation.wrapMode = WrapMode.Loop;
                    }
                }
                else
                {
                    // The peer has stopped, but the copy still has speed, so it walks the
                    // remaining gap to nPosition.
                    if (this.characterControl.moveSpeed != 0f)
                    {
                        Vector3 offset = Math.vFlat(this.characterControl.nPosition - this.transform.position);
                        float sqrDistance = offset.sqrMagnitude;
                        // The squared distance is compared with runSpeed itself. With runSpeed 10,
                        // the snap happens beyond about 3.16 units. The 0.01 threshold below means
                        // a gap under 0.1 units counts as arrived.
                        if (sqrDistance > this.characterControl.runSpeed)
                        {
                            this.transform.position = this.characterControl.nPosition;
                        }
                        else if (sqrDistance > 0.01f)
                        {
                            // Within 1 unit it closes in at speed 1; farther away it moves at
                            // runSpeed.
                            if (sqrDistance <= 1f)
                            {
                                this.characterControl.moveSpeed = Mathf.Lerp(this.characterControl.moveSpeed, 1f, 10f * Time.deltaTime);
                            }
                            else
                            {
                                this.characterControl.moveSpeed = Mathf.Lerp(this.characterControl.moveSpeed, this.characterControl.runSpeed, 10f * Time.deltaTime);
                            }
                            this.characterControl.vMovement = offset;
                            this.characterControl.vDirection = offset;
                            this.transform.rotation = Quaternion.LookRotation(Vector3.Slerp(this.transform.forward, offset, 10f * Time.deltaTime));
                            this.animation.CrossFade("run", 0.2f);
                            this.animation.wrapMode = WrapMode.Loop;
                        }
                        else
                        {
                            // On arrival it stops and faces the last heading stored in vDirection.
                            this.characterControl.vMovement = offset;
                            this.characterControl.moveSpeed = 0f;
                            this.transform.rotation = Quaternion.LookRotation(this.characterControl.vDirection);
                            this.animation.CrossFade("root", 0.2f);
                            this.animation.wrapMode = WrapMode.Loop;
                        }
                    }
                    else
                    {
                        this.animation.CrossFade("root", 0.2f);
                        this.animation.wrapMode = WrapMode.Loop;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Runs only inside its window. On entry it clears the heading and drops to standby, then slows
    /// down each frame.
    /// </summary>
    public virtual void AI_idle(float mTime, float rTimer)
    {
        if (Time.time - this.stateStartTime >= this.phaseOffset)
        {
            if (Time.time - this.stateStartTime < this.phaseOffset + mTime)
            {
                if (this.AI_state != "idle")
                {
                    this.AI_state = "idle";
                    // Moves the cycle start back by a random amount up to rTimer. That shortens
                    // this phase and shifts all later windows earlier. For example, with mTime 3
                    // and a draw of 0.6, idle lasts 2.4 s.
                    this.stateStartTime -= UnityEngine.Random.Range(0f, rTimer);
                    this.characterControl.vDirection = Vector3.zero;
                    this.characterControl.vMovement = this.transform.forward;
                    this.characterControl.actionState = "standby";
                }
                this.characterControl.moveSpeed = Mathf.Lerp(this.characterControl.moveSpeed, 0f, 4f * Time.deltaTime);
                // Once speed falls below 10% of runSpeed, it is forced to 0 and the root animation
                // plays.
                if (this.characterControl.moveSpeed < 0.1f * this.characterControl.runSpeed)
                {
                    this.animation.CrossFade("root", 0.2f);
                    this.animation.wrapMode = WrapMode.Loop;
                    this.characterControl.moveSpeed = 0f;
                }
            }
        }
        // Added even outside the window, so later phases keep their slots.
        this.phaseOffset += mTime;
    }
    /// <summary>
    /// On entry it picks a wander point, faces it and starts running. It then accelerates toward
    /// runSpeed for the rest of the window.
    /// </summary>
    public virtual void AI_patrol(float mTime, float rTimer)
    {
        if (Time.time - this.stateStartTime >= this.phaseOffset)
        {
            if (Time.time - this.stateStartTime < this.phaseOffset + mTime)
            {
                if (this.AI_state != "patrol")
                {
                    this.AI_state = "patrol";
                    this.stateStartTime -= UnityEngine.Random.Range(0f, rTimer);
                    // vDirection holds a world point here, not a direction. The point lies 10
                    // units from mOriginalPosition in a random 3D direction. After flattening to
                    // this height it is at most 10 units away horizontally, and vMovement is the
                    // unit heading toward it.
                    this.characterControl.vDirection = this.characterControl.mOriginalPosition + 10f * UnityEngine.Random.onUnitSphere;
                    this.characterControl.vDirection.y = this.transform.position.y;
                    this.characterControl.vMovement = (this.characterControl.vDirection - this.transform.position).normalized;
                    this.transform.rotation = Quaternion.LookRotation(this.characterControl.vMovement);
                    this.characterControl.actionState = "run";
                    this.animation.Play("run");
                    this.animation.wrapMode = WrapMode.Loop;
                }
                this.characterControl.moveSpeed = Mathf.Lerp(this.characterControl.moveSpeed, this.characterControl.runSpeed, 4f * Time.deltaTime);
            }
        }
        this.phaseOffset += mTime;
    }
    /// <summary>
    /// Picks the target and faces it. The phase lasts one frame.
    /// </summary>
    public virtual void AI_selectTarget(float mTime, float rTimer)
    {
        if (!(Time.time - this.stateStartTime < this.phaseOffset))
        {
            if (!(Time.time - this.stateStartTime >= this.phaseOffset + mTime))
            {
                if (this.AI_state != "selectTarget")
                {
                    this.AI_state = "selectTarget";
                    // Puts elapsed time at the end of this window. phaseOffset is 0 at this call,
                    // so elapsed becomes 1 and AI_idle's window opens in this same frame.
                    this.stateStartTime = Time.time - mTime - this.phaseOffset;
                    this.characterControl.vDirection = Vector3.zero;
                    this.characterControl.vMovement = this.transform.forward;
                    this.characterControl.actionState = "standby";
                    this.characterControl.myAttackTarget = this.characterControl.getHateTarget(15, 40);
                    // With no target, alert mode ends, the timer restarts and the current spot
                    // becomes the new patrol centre. The early return leaves phaseOffset at 0, so
                    // the following AI_idle call sees elapsed 0 and idles at once.
                    if (!this.characterControl.myAttackTarget)
                    {
                        this.characterControl.isAlert = false;
                        this.stateStartTime = Time.time;
                        this.characterControl.myAttackTarget = null;
                        this.characterControl.mOriginalPosition = this.transform.position;
                        return;
                    }
                    GameObject target = this.characterControl.myAttackTarget;
                    CharacterControl targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                    // A dead target is dropped and the timer restarts. Because isAlert is now
                    // false, the next frame runs the unalerted cycle from its start.
                    if (targetControl.hp <= 0)
                    {
                        this.characterControl.isAlert = false;
                        this.stateStartTime = Time.time;
                        this.characterControl.myAttackTarget = null;
                    }
                    else
                    {
                        // Faces the target on the horizontal plane only.
                        this.characterControl.vDirection = target.transform.position;
                        this.characterControl.vDirection.y = this.transform.position.y;
                        this.characterControl.vMovement = (this.characterControl.vDirection - this.transform.position).normalized;
                        this.transform.rotation = Quaternion.LookRotation(this.characterControl.vMovement);
                    }
                }
            }
        }
        this.phaseOffset += mTime;
    }
    /// <summary>
    /// Attack window; during it the AI either attacks, backs off, waits or closes in.
    /// </summary>
    public virtual void AI_attack(float mTime, float rTimer)
    {
        if (!(Time.time - this.stateStartTime < this.phaseOffset))
        {
            if (!(Time.time - this.stateStartTime >= this.phaseOffset + mTime))
            {
                // With no target, elapsed is pushed to the window's end. The return skips adding
                // mTime, so phaseOffset stays at 5 and AI_resetTimer in this frame sees elapsed 9
                // > 5 and starts a new cycle.
                if (!this.characterControl.myAttackTarget)
                {
                    this.stateStartTime = Time.time - mTime - this.phaseOffset;
                    return;
                }
                GameObject target = this.characterControl.myAttackTarget;
                CharacterControl targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                Vector3 toTarget = target.transform.position - this.transform.position;
                // Stays 0 when the target has no CharacterControl.
                int actorNr = 0;
                if (targetControl)
                {
                    actorNr = targetControl.ActorNr;
                }
                // Distance to the edge of the target's collider along its x extent. A target 10
                // units away with extent 1 gives 9.
                float distance = toTarget.magnitude - target.collider.bounds.extents.x;
                // Within 30 units, and when isTimeOut("nAttack") returns 0, it ends the window and
                // runs RPC_nAttack locally as a coroutine. It also sends the same action when
                // PhotonClient is initialized.
                if (distance < 30f && this.characterControl.isTimeOut("nAttack") == 0f)
                {
                    this.stateStartTime = Time.time - mTime - this.phaseOffset;
                    this.shade2.StartCoroutine_Auto(this.shade2.RPC_nAttack(this.transform.position, toTarget, actorNr));
                    if (PhotonClient.IsInitialized())
                    {
                        this.shade2.ActionEvent("RPC_nAttack", this.transform.position, toTarget, actorNr);
                    }
                }
                else
                {
                    // Reached when no attack fired this frame. Inside 6 units it backs away, from
                    // 6 to 30 it stands still, and beyond 30 it runs in.
                    this.AI_state = "attack";
                    if (distance < 6f)
                    {
                        this.characterControl.vDirection = target.transform.position;
                        this.characterControl.vDirection.y = this.transform.position.y;
                        // Self minus target gives a heading away from the target.
                        this.characterControl.vMovement = (this.transform.position - this.characterControl.vDirection).normalized;
                        this.transform.rotation = Quaternion.LookRotation(this.characterControl.vMovement);
                        this.characterControl.actionState = "run";
                        this.animation.Play("run");
                        this.animation.wrapMode = WrapMode.Loop;
                        this.characterControl.moveSpeed = Mathf.Lerp(this.characterControl.moveSpeed, this.characterControl.runSpeed, 4f * Time.deltaTime);
                    }
                    else
                    {
                        if (distance < 30f)
                        {
                            this.characterControl.actionState = "standby";
                            this.animation.Play("root");
                            this.animation.wrapMode = WrapMode.Loop;
                            this.characterControl.moveSpeed = Mathf.Lerp(this.characterControl.moveSpeed, 0f, 4f * Time.deltaTime);
                        }
                        else
                        {
                            this.characterControl.vDirection = target.transform.position;
                            this.characterControl.vDirection.y = this.transform.position.y;
                            this.characterControl.vMovement = (this.characterControl.vDirection - this.transform.position).normalized;
                            this.transform.rotation = Quaternion.LookRotation(this.characterControl.vMovement);
                            this.characterControl.actionState = "run";
                            this.animation.Play("run");
                            this.animation.wrapMode = WrapMode.Loop;
                            this.characterControl.moveSpeed = Mathf.Lerp(this.characterControl.moveSpeed, this.characterControl.runSpeed, 4f * Time.deltaTime);
                        }
                    }
                }
            }
        }
        this.phaseOffset += mTime;
    }
    /// <summary>
    /// Scans nearby enemies, filters them by race and state, then marks sighted ones as the attack
    /// target and adds hate.
    /// </summary>
    public virtual void AI_visionCheck()
    {
        // Throttles the scan to at most once per second of game time.
        if (this.lastVisionCheck + 1f <= Time.time)
        {
            this.lastVisionCheck = Time.time;
            UnityScript.Lang.Array enemies = Hate.findEnemies(this.transform.position, 30f, this.gameObject.layer);
            CharacterControl enemyControl = null;
            IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(enemies);
            while (enumerator.MoveNext())
            {
                object current = enumerator.Current;
                if (!(current is GameObject))
                {
                    // Converts each element that is not already a GameObject to one before
                    // casting.
                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                }
                GameObject enemy = (GameObject)current;
                enemyControl = (CharacterControl)enemy.GetComponent(typeof(CharacterControl));
                UnityScript.Lang.UnityRuntimeServices.Update(enumerator, enemy);
                // Race filter. Tails skip Plants and Structure. Plants target nothing. Bugs skip
                // Elementals and Robots. Robots target all. Elementals skip Plants, Bugs and
                // Structure. Structure skips Plants. Any other race targets all.
                bool canTarget = true;
                eRace race = this.characterControl.Race;
                if (race == eRace.Tails)
                {
                    if (enemyControl.Race == eRace.Plants || enemyControl.Race == eRace.Structure)
                    {
                        canTarget = false;
                    }
                }
                else
                {
                    if (race == eRace.Plants)
                    {
                        canTarget = false;
                    }
                    else
                    {
                        if (race == eRace.Bugs)
                        {
                            if (enemyControl.Race == eRace.Elementals || enemyControl.Race == eRace.Robots)
                            {
                                canTarget = false;
                            }
                        }
                        else
                        {
                            if (race == eRace.Robots)
                            {
                                canTarget = true;
                            }
                            else
                            {
                                if (race == eRace.Elementals)
                                {
                                    if (enemyControl.Race == eRace.Plants || enemyControl.Race == eRace.Bugs || enemyControl.Race == eRace.Structure)
                                    {
                                        canTarget = false;
                                    }
                                }
                                else
                                {
                                    if (race == eRace.Structure)
                                    {
                                        if (enemyControl.Race == eRace.Plants)
                                        {
                                            canTarget = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The enemy must also be alive, have recieveTarget set, and carry neither an
                // "invisible" nor a "blend" status.
                if (canTarget && enemyControl.hp > 0 && enemyControl.recieveTarget && enemyControl.getStatus("invisible") == null && enemyControl.getStatus("blend") == null)
                {
                    // A squared distance of 400 is 20 units. Closer enemies are noticed from any
                    // direction; farther ones only within 60° of facing.
                    if ((enemy.transform.position - this.transform.position).sqrMagnitude < 400f)
                    {
                        this.characterControl.isAlert = true;
                        this.stateStartTime = Time.time;
                        // The loop does not stop at a match. Every qualifying enemy gets 5 hate,
                        // and the last one in the array becomes the target.
                        this.characterControl.myAttackTarget = enemy;
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator, enemy);
                        this.characterControl.addHate(enemyControl.ActorNr, 5);
                    }
                    else
                    {
                        float angle = Vector3.Angle(this.transform.forward, enemy.transform.position - this.transform.position);
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator, enemy);
                        if (angle < 60f && enemyControl.hp > 0)
                        {
                            this.characterControl.isAlert = true;
                            this.stateStartTime = Time.time;
                            this.characterControl.myAttackTarget = enemy;
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator, enemy);
                            this.characterControl.addHate(enemyControl.ActorNr, 5);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Ends the cycle once elapsed time passes the summed windows. It must be called last so
    /// phaseOffset holds that full sum.
    /// </summary>
    public virtual void AI_resetTimer()
    {
        if (Time.time - this.stateStartTime > this.phaseOffset)
        {
            this.AI_state = "none";
            this.stateStartTime = Time.time;
        }
    }
}

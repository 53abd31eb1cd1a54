/*
 * Drives a non-player penguin each frame through a timed behaviour schedule, acting on the
 * CharacterControl on the same object. On the owning client, a calm penguin cycles through idle
 * and patrol while a vision check looks for enemies. Once it has a target it turns alert and
 * cycles through select-target, idle and attack, starting the IcePenguin1 attack locally and also
 * over Photon. On other clients it only steers its copy toward the networked position. The
 * schedule works through the shared timerStart and timerOffset: each behaviour owns a slot of
 * elapsed time after the ones called before it, so the call order in AIControl fixes the timeline.
 */
using System;

[Serializable]
public class IcePenguin1_AI : UnityEngine.MonoBehaviour
{
    private CharacterControl myControl;

    private IcePenguin1 penguin;

    /// <summary>
    /// Name of the behaviour now running; the slot methods compare against it so their setup runs
    /// only on entry, and AI_resetTimer sets it back to "none" when a cycle ends.
    /// </summary>
    public string AI_state = "none";

    /// <summary>
    /// Time the current behaviour cycle began; slot methods shift it back or forward to shorten a
    /// slot or jump past it.
    /// </summary>
    private float timerStart;

    /// <summary>
    /// Running sum of the slot lengths already claimed this frame, so it marks where the next
    /// caller's slot begins.
    /// </summary>
    private float timerOffset;

    /// <summary>
    /// Time of the last enemy scan, which limits AI_visionCheck to one scan per second.
    /// </summary>
    private float lastVisionCheck;

    public virtual void Awake()
    {
        // Both components are expected on this object; later methods use them without null checks.
        myControl = (CharacterControl)GetComponent(typeof(CharacterControl));
        penguin = (IcePenguin1)GetComponent(typeof(IcePenguin1));
    }

    public virtual void Update()
    {
        // AI runs only in the Normal and Hold game states, and only while the character isn't
        // under direct control.
        if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
            if (!myControl.isControlled)
                AIControl();
    }

    public virtual void AIControl()
    {
        // Each frame rebuilds the slot layout from zero, and the calls below claim consecutive
        // slots in the order they are made.
        timerOffset = 0f;
        if (myControl.isMine)
        {
            // Calm cycle: idle for elapsed 0–2 s, patrol for 2–5 s, then AI_resetTimer restarts
            // the cycle once elapsed passes 5 s.
            if (myControl.actionState == "standby" || myControl.actionState == "run")
                if (!myControl.isAlert)
                {
                    AI_idle(2f, 1f);
                    AI_patrol(3f, 1f);
                    AI_resetTimer();
                    AI_visionCheck();
                    // Entering alert restarts the cycle, so the alert schedule begins at its first
                    // slot on the next frame.
                    if (myControl.myAttackTarget)
                    {
                        myControl.isAlert = true;
                        timerStart = UnityEngine.Time.time;
                    }
                }
                else
                {
                    // Alert cycle: select a target for elapsed 0–1 s, idle for 1–3 s, attack for
                    // 3–13 s, then reset.
                    AI_selectTarget(1f, 0f);
                    AI_idle(2f, 1f);
                    AI_attack(10f, 0f);
                    AI_resetTimer();
                }
        }
        else if (myControl.actionState == "standby" || myControl.actionState == "run")
        {
            // A remote copy only moves toward myControl.nPosition on the horizontal plane when
            // flag bit 4 is set; otherwise it leaves vMovement at zero and keeps moveSpeed
            // unchanged.
            float moveSpeed = myControl.moveSpeed;
            float runSpeed = myControl.runSpeed;
            UnityEngine.Vector3 forward = UnityEngine.Vector3.zero;
            if (((int)myControl.CFlags & 4) == 4)
            {
                UnityEngine.Vector3 vector2 = UnityEngine.Vector3.Scale(myControl.nPosition - transform.position, new UnityEngine.Vector3(1f, 0f, 1f));
                // Lerp clamps its factor to 0–1, so speed is 1.2 × runSpeed at one unit or more
                // and shrinks with distance; at 0.5 units it is 0.6 × runSpeed.
                moveSpeed = UnityEngine.Mathf.Lerp(0f, runSpeed * 1.2f, vector2.magnitude);
                // Below 0.1 × runSpeed, which means closer than about 0.083 units, the copy snaps
                // onto the target position and stops.
                if (!(moveSpeed > 0.1f * runSpeed))
                {
                    moveSpeed = 0f;
                    transform.position = myControl.nPosition;
                }
                if (vector2 != UnityEngine.Vector3.zero)
                {
                    forward = vector2.normalized;
                    transform.rotation = UnityEngine.Quaternion.LookRotation(forward);
                    animation.CrossFade("run", 0.2f);
                    animation.wrapMode = UnityEngine.WrapMode.Loop;
                }
                else
                {
                    forward = transform.forward;
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = UnityEngine.WrapMode.Loop;
                }
            }
            myControl.vMovement = forward;
            myControl.moveSpeed = moveSpeed;
        }
    }

    public virtual void AI_idle(float mTime, float rTimer)
    {
        // Runs only while elapsed time lies inside this slot, [timerOffset, timerOffset + mTime).
        if (!(UnityEngine.Time.time - timerStart < timerOffset) && !(UnityEngine.Time.time - timerStart >= timerOffset + mTime))
        {
            if (AI_state != "idle")
            {
                AI_state = "idle";
                // Moving timerStart back by a random 0–rTimer seconds makes elapsed jump ahead, so
                // the slot lasts between mTime − rTimer and mTime; a draw of 0.6 leaves idle 1.4
                // of its 2 s.
                timerStart -= UnityEngine.Random.Range(0f, rTimer);
                myControl.vDirection = UnityEngine.Vector3.zero;
                myControl.vMovement = transform.forward;
                myControl.actionState = "standby";
            }
            // Speed eases toward zero each frame; once it falls under 10% of runSpeed it is set to
            // 0 and the root animation plays.
            myControl.moveSpeed = UnityEngine.Mathf.Lerp(myControl.moveSpeed, 0f, 4f * UnityEngine.Time.deltaTime);
            if (!(myControl.moveSpeed >= 0.1f * myControl.runSpeed))
            {
                animation.CrossFade("root", 0.2f);
                animation.wrapMode = UnityEngine.WrapMode.Loop;
                myControl.moveSpeed = 0f;
            }
        }
        // The slot is claimed whether or not it ran, so later calls get the slot that follows.
        timerOffset += mTime;
    }

    public virtual void AI_patrol(float mTime, float rTimer)
    {
        if (!(UnityEngine.Time.time - timerStart < timerOffset) && !(UnityEngine.Time.time - timerStart >= timerOffset + mTime))
        {
            if (AI_state != "patrol")
            {
                AI_state = "patrol";
                timerStart -= UnityEngine.Random.Range(0f, rTimer);
                // Picks a point 10 units from the home position in a random 3D direction, then
                // flattens it to the penguin's height, so the horizontal distance is at most 10.
                myControl.vDirection = myControl.mOriginalPosition + 10f * UnityEngine.Random.onUnitSphere;
                myControl.vDirection.y = transform.position.y;
                myControl.vMovement = (myControl.vDirection - transform.position).normalized;
                transform.rotation = UnityEngine.Quaternion.LookRotation(myControl.vMovement);
                myControl.actionState = "run";
                animation.Play("run");
                animation.wrapMode = UnityEngine.WrapMode.Loop;
            }
            // Speed eases toward runSpeed for the rest of the slot, while the heading stays as set
            // on entry.
            myControl.moveSpeed = UnityEngine.Mathf.Lerp(myControl.moveSpeed, myControl.runSpeed, 4f * UnityEngine.Time.deltaTime);
        }
        timerOffset += mTime;
    }

    public virtual void AI_selectTarget(float mTime, float rTimer)
    {
        // The state check makes this run only once per cycle.
        if (!(UnityEngine.Time.time - timerStart < timerOffset) && !(UnityEngine.Time.time - timerStart >= timerOffset + mTime) && AI_state != "selectTarget")
        {
            AI_state = "selectTarget";
            // Sets elapsed to timerOffset + mTime, the end of this slot, so the idle slot after it
            // starts at once.
            timerStart = UnityEngine.Time.time - mTime - timerOffset;
            myControl.vDirection = UnityEngine.Vector3.zero;
            myControl.vMovement = transform.forward;
            myControl.actionState = "standby";
            // If no target is found, alert ends, the calm cycle restarts and the current spot
            // becomes the new patrol centre.
            myControl.myAttackTarget = myControl.getHateTarget(12, 36);
            if (!myControl.myAttackTarget)
            {
                myControl.isAlert = false;
                timerStart = UnityEngine.Time.time;
                myControl.myAttackTarget = null;
                myControl.mOriginalPosition = transform.position;
                // Returning here skips the timerOffset update below, so the idle and attack calls
                // later in this frame are measured from zero.
                return;
            }
            else
            {
                UnityEngine.GameObject gameObject = myControl.myAttackTarget;
                CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                // A dead target also ends alert, but here the patrol centre is kept and the slot
                // is still claimed.
                if (characterControl.hp <= 0)
                {
                    myControl.isAlert = false;
                    timerStart = UnityEngine.Time.time;
                    myControl.myAttackTarget = null;
                }
                else
                {
                    // Otherwise the penguin turns to face the target on the horizontal plane.
                    myControl.vDirection = gameObject.transform.position;
                    myControl.vDirection.y = transform.position.y;
                    myControl.vMovement = (myControl.vDirection - transform.position).normalized;
                    transform.rotation = UnityEngine.Quaternion.LookRotation(myControl.vMovement);
                }
            }
        }
        timerOffset += mTime;
    }

    public virtual void AI_attack(float mTime, float rTimer)
    {
        if (!(UnityEngine.Time.time - timerStart < timerOffset) && !(UnityEngine.Time.time - timerStart >= timerOffset + mTime))
        {
            // Without a target the attack slot is skipped by jumping elapsed to its end.
            if (!myControl.myAttackTarget)
            {
                timerStart = UnityEngine.Time.time - mTime - timerOffset;
                return;
            }
            UnityEngine.GameObject obj = myControl.myAttackTarget;
            UnityEngine.Vector3 vector = obj.transform.position - transform.position;
            UnityEngine.Bounds bounds2;
            // Distance to the target's position less its collider's x extent, a rough gap to its
            // surface.
            float num = vector.magnitude - obj.collider.bounds.extents.x;
            // Attacks when the gap is under 24 and the "nAttack" timeout returns 0. Firing also
            // jumps elapsed to the end of the slot, so AI_resetTimer restarts the alert cycle on
            // the next frame and a new target is selected.
            if (!(num >= 24f) && myControl.isTimeOut("nAttack") == 0f)
            {
                timerStart = UnityEngine.Time.time - mTime - timerOffset;
                IcePenguin1 icePenguin = penguin;
                IcePenguin1 obj2 = penguin;
                UnityEngine.Vector3 position = transform.position;
                bounds2 = obj.collider.bounds;
                // The attack is started locally, aimed at the target's bounds centre, and then
                // sent to other clients when Photon is running.
                icePenguin.StartCoroutine_Auto(obj2.RPC_nAttack(position, bounds2.center - transform.position, 0));
                if (PhotonClient.IsInitialized())
                {
                    penguin.ActionEvent("RPC_nAttack", transform.position, obj.collider.bounds.center - transform.position, 0);
                }
            }
            else if (!(num <= 24f))
            {
                // Beyond 24 the penguin runs straight at the target.
                AI_state = "attack";
                myControl.vDirection = obj.transform.position;
                myControl.vDirection.y = transform.position.y;
                myControl.vMovement = (myControl.vDirection - transform.position).normalized;
                transform.rotation = UnityEngine.Quaternion.LookRotation(myControl.vMovement);
                myControl.actionState = "run";
                animation.Play("run");
                animation.wrapMode = UnityEngine.WrapMode.Loop;
                myControl.moveSpeed = UnityEngine.Mathf.Lerp(myControl.moveSpeed, myControl.runSpeed, 4f * UnityEngine.Time.deltaTime);
            }
            else if (!(num >= 6f))
            {
                // Closer than 6 while the attack is not ready, it runs directly away, toward the
                // target's position mirrored through its own.
                AI_state = "attack";
                myControl.vDirection = transform.position - vector;
                myControl.vDirection.y = transform.position.y;
                myControl.vMovement = (myControl.vDirection - transform.position).normalized;
                transform.rotation = UnityEngine.Quaternion.LookRotation(myControl.vMovement);
                myControl.actionState = "run";
                animation.Play("run");
                animation.wrapMode = UnityEngine.WrapMode.Loop;
                myControl.moveSpeed = UnityEngine.Mathf.Lerp(myControl.moveSpeed, myControl.runSpeed, 4f * UnityEngine.Time.deltaTime);
            }
            else
            {
                // Between 6 and 24 while the attack is not ready, or at exactly 24, it faces
                // forward and slows to a stop.
                AI_state = "attack";
                myControl.vDirection = transform.forward;
                myControl.vMovement = transform.forward;
                myControl.actionState = "standby";
                animation.CrossFade("root");
                animation.wrapMode = UnityEngine.WrapMode.Loop;
                myControl.moveSpeed = UnityEngine.Mathf.Lerp(myControl.moveSpeed, 0f, 4f * UnityEngine.Time.deltaTime);
            }
        }
        timerOffset += mTime;
    }

    public virtual void AI_resetTimer()
    {
        // Ends the cycle once elapsed passes the sum of the slots claimed this frame; in the calm
        // cycle, after 5 s AI_state goes back to "none" and the first slot starts again.
        if (!(UnityEngine.Time.time - timerStart <= timerOffset))
        {
            AI_state = "none";
            timerStart = UnityEngine.Time.time;
        }
    }

    public virtual void AI_visionCheck()
    {
        if (!(lastVisionCheck + 1f > UnityEngine.Time.time))
        {
            lastVisionCheck = UnityEngine.Time.time;
            // Candidate enemies within radius 24, found by Hate.findEnemies using this object's
            // layer.
            UnityScript.Lang.Array array = Hate.findEnemies(transform.position, 24f, this.gameObject.layer);
            CharacterControl characterControl = null;
            for (System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array); enumerator.MoveNext();)
            {
                UnityEngine.GameObject gameObject = (UnityEngine.GameObject)enumerator.Current;
                characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                bool flag = true;
                // Ignores any candidate more than 12 units above or below.
                if (!(UnityEngine.Mathf.Abs(transform.position.y - gameObject.transform.position.y) <= 12f))
                {
                    flag = false;
                }
                else
                {
                    // Race rules: Plants notice nobody; Tails ignore Plants and Structure; Bugs
                    // ignore Elementals and Robots; Elementals ignore Plants, Bugs and Structure;
                    // Structure ignores Plants; Robots and any other race accept all.
                    eRace race = myControl.Race;
                    if (race != eRace.Tails)
                    {
                        if (race == eRace.Plants)
                        {
                            flag = false;
                        }
                        else if (race != eRace.Bugs)
                        {
                            if (race != eRace.Robots)
                            {
                                if (race == eRace.Elementals)
                                {
                                    if (characterControl.Race == eRace.Plants || characterControl.Race == eRace.Bugs || characterControl.Race == eRace.Structure)
                                    {
                                        flag = false;
                                    }
                                }
                                else if (race == eRace.Structure && characterControl.Race == eRace.Plants)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                        else if (characterControl.Race == eRace.Elementals || characterControl.Race == eRace.Robots)
                        {
                            flag = false;
                        }
                    }
                    else if (characterControl.Race == eRace.Plants || characterControl.Race == eRace.Structure)
                    {
                        flag = false;
                    }
                }
                // Counts only living candidates that accept targeting and have no "invisible" or
                // "blend" status.
                if (flag && characterControl.hp > 0 && characterControl.recieveTarget && characterControl.getStatus("invisible") == null && characterControl.getStatus("blend") == null)
                {
                    // Within 12 units (squared distance 144) a candidate is noticed from any
                    // direction; farther out, only within 60° of where the penguin faces.
                    if (!((gameObject.transform.position - transform.position).sqrMagnitude >= 144f))
                    {
                        myControl.isAlert = true;
                        timerStart = UnityEngine.Time.time;
                        // Each match overwrites the target, so the last match in the list wins,
                        // and each match adds 5 hate for that actor.
                        myControl.myAttackTarget = gameObject;
                        myControl.addHate(characterControl.ActorNr, 5);
                    }
                    else
                    {
                        float num = UnityEngine.Vector3.Angle(transform.forward, gameObject.transform.position - transform.position);
                        if (!(num >= 60f) && characterControl.hp > 0)
                        {
                            myControl.isAlert = true;
                            timerStart = UnityEngine.Time.time;
                            myControl.myAttackTarget = gameObject;
                            myControl.addHate(characterControl.ActorNr, 5);
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}

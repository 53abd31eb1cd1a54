/*
 * Runs a creature's AI each frame while the game is in the Normal or Hold state and no player
 * controls it. On the owning client, routines share a time-sliced schedule. Each AI_ routine
 * claims the next window of mTime seconds after stateStartTime, counted by the running
 * stateTimeOffset, so calling them in order plays them in sequence, and AI_resetTimer restarts the
 * cycle once every window has passed. Vision checks move the creature from its idle cycle into an
 * alert cycle of target selection, pause and attack. On other clients it only steers the transform
 * toward the networked position and picks the run or idle animation.
 */
using UnityEngine;

[System.Serializable]
public class Deadbeagle_AI : MonoBehaviour
{
    CharacterControl characterControl;

    Deadbeagle deadbeagle;

    /// <summary>
    /// Name of the routine whose window is active; comparing against it runs each routine's entry
    /// block once per window.
    /// </summary>
    public string AI_state = "none";

    /// <summary>
    /// Time the current cycle began; elapsed time Time.time - stateStartTime decides which
    /// routine's window is active.
    /// </summary>
    private float stateStartTime;

    /// <summary>
    /// Running total of the window lengths already scheduled this frame; it is reset to zero at the
    /// top of AIControl.
    /// </summary>
    private float stateTimeOffset;

    /// <summary>
    /// Earliest time the next vision scan may run, so scans are spread out rather than done every
    /// frame.
    /// </summary>
    private float nextVisionCheckTime;

    public virtual void Awake()
    {
        characterControl = (CharacterControl) this.GetComponent(typeof(CharacterControl));
        deadbeagle = (Deadbeagle) this.GetComponent(typeof(Deadbeagle));
    }

    public virtual void Update()
    {
        // AI runs only in these two game states, and only while no player is steering the
        // character.
        if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
        {
            if (!characterControl.isControlled)
                AIControl();
        }
    }

    public virtual void AIControl()
    {
        // Restart the window sum so the calls below lay out their windows from zero in call order.
        stateTimeOffset = 0f;
        if (characterControl.isMine)
        {
            if (characterControl.actionState == "standby" || characterControl.actionState == "run")
            {
                if (!characterControl.isAlert)
                {
                    // Idle cycle: one 3 s idle window, then reset, with a vision scan each frame
                    // (throttled inside) that can switch to alert.
                    AI_idle(3f, 1f);
                    AI_resetTimer();
                    AI_visionCheck();
                    // Unity object truthiness, so a destroyed target counts as no target.
                    if ((bool) characterControl.myAttackTarget)
                    {
                        characterControl.isAlert = true;
                        stateStartTime = Time.time;
                    }
                }
                else
                {
                    // Alert cycle windows: select target [0,1), idle [1,2), attack [2,8), and the
                    // reset once 8 s have passed.
                    AI_selectTarget(1f, 0f);
                    AI_idle(1f, 1f);
                    AI_attack(6f, 1f);
                    AI_resetTimer();
                }
            }
        }
        else
        {
            // Remote copy: only smooth the transform toward the owner's reported position.
            if (characterControl.actionState == "standby" || characterControl.actionState == "run")
            {
                // The owner reports movement, so chase a point led ahead of nPosition along
                // nDirection.
                if (characterControl.nSpeed != 0f && characterControl.nPosition != characterControl.oPosition)
                {
                    // Lead of 0.1 * runSpeed; with runSpeed 6 the aim point is 0.6 units ahead.
                    Vector3 v = characterControl.nPosition + 0.1f * characterControl.runSpeed * characterControl.nDirection;
                    Vector3 v2 = Math.vFlat(v - this.transform.position).normalized;
                    float mag = Math.vFlat(v - this.transform.position).magnitude;
                    // With runSpeed 6: farther than 6 units snaps to nPosition, 0.6 to 6 runs at
                    // 1.1 * runSpeed to catch up, closer eases to a stop.
                    if (mag > characterControl.runSpeed)
                        this.transform.position = characterControl.nPosition;
                    else if (mag > 0.1f * characterControl.runSpeed)
                    {
                        characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 1.1f * characterControl.runSpeed, 10f * Time.deltaTime);
                        characterControl.vDirection = v2;
                        characterControl.vMovement = v2;
                        // Turn smoothly when the aim point is ahead, but face it at once when it
                        // lies behind.
                        if (Vector3.Dot(this.transform.forward, v2) > 0f)
                            this.transform.rotation = Quaternion.LookRotation(Vector3.Slerp(this.transform.forward, v2, 10f * Time.deltaTime));
                        else
                            this.transform.rotation = Quaternion.LookRotation(v2);
                        this.animation.CrossFade("run", 0.2f);
                        this.animation.wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 0f, 5f * Time.deltaTime);
                        characterControl.vDirection = v2;
                        characterControl.vMovement = v2;
                        this.animation.CrossFade("root", 0.5f);
                        this.animation.wrapMode = WrapMode.Loop;
                    }
                }
                else if (characterControl.moveSpeed != 0f)
                {
                    Vector3 v3 = Math.vFlat(characterControl.nPosition - this.transform.position);
                    float mag2 = v3.sqrMagnitude;
                    // Compares squared distance with runSpeed itself; with runSpeed 9 this snaps
                    // when more than 3 units away.
                    if (mag2 > characterControl.runSpeed)
                        this.transform.position = characterControl.nPosition;
                    else if (mag2 > 0.01f)
                    {
                        // Beyond 1 unit approach at runSpeed, between 0.1 and 1 unit at speed 1.
                        if (mag2 > 1f)
                            characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 10f * Time.deltaTime);
                        else
                            characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 1f, 10f * Time.deltaTime);
                        characterControl.vMovement = v3;
                        characterControl.vDirection = v3;
                        this.transform.rotation = Quaternion.LookRotation(Vector3.Slerp(this.transform.forward, v3, 10f * Time.deltaTime));
                        this.animation.CrossFade("run", 0.2f);
                        this.animation.wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        // Within 0.1 units stop dead and face the last stored direction.
                        characterControl.vMovement = v3;
                        characterControl.moveSpeed = 0f;
                        this.transform.rotation = Quaternion.LookRotation(characterControl.vDirection);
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

    /// <summary>
    /// Holds still during its window; entering the window sets standby, then speed decays each
    /// frame until below 10% of runSpeed, where it is zeroed and the idle animation plays.
    /// </summary>
    public virtual void AI_idle(float mTime, float rTimer)
    {
        if (Time.time - stateStartTime >= stateTimeOffset && Time.time - stateStartTime < stateTimeOffset + mTime)
        {
            if (AI_state != "idle")
            {
                AI_state = "idle";
                // Shifts the clock back by up to rTimer to vary timing; entering idle(3,1) at
                // elapsed 0 with a roll of 0.4 leaves about 2.6 s of idle.
                stateStartTime -= Random.Range(0f, rTimer);
                characterControl.vDirection = Vector3.zero;
                characterControl.vMovement = this.transform.forward;
                characterControl.actionState = "standby";
            }
            characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 0f, 4f * Time.deltaTime);
            if (characterControl.moveSpeed < 0.1f * characterControl.runSpeed)
            {
                this.animation.CrossFade("root", 0.2f);
                this.animation.wrapMode = WrapMode.Loop;
                characterControl.moveSpeed = 0f;
            }
        }
        // Advance the window sum even when inactive, so later routines' windows start after this
        // one.
        stateTimeOffset += mTime;
    }

    /// <summary>
    /// Walks toward a random point on a 10-unit sphere around mOriginalPosition, flattened to this
    /// creature's height, accelerating toward runSpeed for the window.
    /// </summary>
    public virtual void AI_patrol(float mTime, float rTimer)
    {
        if (Time.time - stateStartTime >= stateTimeOffset && Time.time - stateStartTime < stateTimeOffset + mTime)
        {
            if (AI_state != "patrol")
            {
                AI_state = "patrol";
                stateStartTime -= Random.Range(0f, rTimer);
                characterControl.vDirection = characterControl.mOriginalPosition + 10f * Random.onUnitSphere;
                characterControl.vDirection.y = this.transform.position.y;
                characterControl.vMovement = (characterControl.vDirection - this.transform.position).normalized;
                this.transform.rotation = Quaternion.LookRotation(characterControl.vMovement);
                characterControl.actionState = "run";
                this.animation.Play("run");
                this.animation.wrapMode = WrapMode.Loop;
            }
            characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 4f * Time.deltaTime);
        }
        stateTimeOffset += mTime;
    }

    /// <summary>
    /// Picks the highest-hate target once, in a single frame, and faces it; without a usable target
    /// it drops alert.
    /// </summary>
    public virtual void AI_selectTarget(float mTime, float rTimer)
    {
        if (Time.time - stateStartTime >= stateTimeOffset && Time.time - stateStartTime < stateTimeOffset + mTime)
        {
            if (AI_state != "selectTarget")
            {
                AI_state = "selectTarget";
                // Set elapsed to the end of this window; with offset 0 and mTime 1 elapsed becomes
                // 1, so the next frame goes straight to the following window.
                stateStartTime = Time.time - mTime - stateTimeOffset;
                characterControl.vDirection = Vector3.zero;
                characterControl.vMovement = this.transform.forward;
                characterControl.actionState = "standby";
                characterControl.myAttackTarget = characterControl.getHateTarget(5, 50);
                if (!characterControl.myAttackTarget)
                {
                    // No target: leave alert, restart the clock and remember the current spot as
                    // home.
                    characterControl.isAlert = false;
                    stateStartTime = Time.time;
                    characterControl.myAttackTarget = null;
                    characterControl.mOriginalPosition = this.transform.position;
                    // Returning skips the offset increment, so in this frame the following idle
                    // call sees its window start at zero and runs at once.
                    return;
                }
                else
                {
                    GameObject gameObject = characterControl.myAttackTarget;
                    CharacterControl character = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
                    // A target without a living CharacterControl is dropped and alert ends.
                    if (character != null && character.hp > 0)
                    {
                        characterControl.vDirection = gameObject.transform.position;
                        characterControl.vDirection.y = this.transform.position.y;
                        characterControl.vMovement = (characterControl.vDirection - this.transform.position).normalized;
                        this.transform.rotation = Quaternion.LookRotation(characterControl.vMovement);
                    }
                    else
                    {
                        characterControl.isAlert = false;
                        stateStartTime = Time.time;
                        characterControl.myAttackTarget = null;
                    }
                }
            }
        }
        stateTimeOffset += mTime;
    }

    /// <summary>
    /// Within its window it chases the target, waits out the cooldown, or strikes once in range.
    /// </summary>
    public virtual void AI_attack(float mTime, float rTimer)
    {
        if (Time.time - stateStartTime >= stateTimeOffset && Time.time - stateStartTime < stateTimeOffset + mTime)
        {
            if (!characterControl.myAttackTarget)
            {
                // No target: jump elapsed to the window's end; the skipped increment lets
                // AI_resetTimer restart the cycle this frame.
                stateStartTime = Time.time - mTime - stateTimeOffset;
                return;
            }
            else
            {
                GameObject gameObject = characterControl.myAttackTarget;
                Vector3 v = Math.vFlat(gameObject.transform.position - this.transform.position);
                // Distance is measured to the target's edge by subtracting its collider's
                // half-width on x.
                float dist = v.magnitude - gameObject.collider.bounds.extents.x;
                // A zero from isTimeOut("nAttack") is treated as the attack being ready.
                if (dist < 1f && characterControl.isTimeOut("nAttack") == 0f)
                {
                    // Striking ends the window so the cycle resets right after; the attack runs
                    // locally and is also sent through ActionEvent when PhotonClient is
                    // initialized.
                    stateStartTime = Time.time - mTime - stateTimeOffset;
                    deadbeagle.StartCoroutine(deadbeagle.RPC_nAttack(this.transform.position, v, 0));
                    if (PhotonClient.IsInitialized())
                        deadbeagle.ActionEvent("RPC_nAttack", this.transform.position, v, 0);
                }
                else if (characterControl.isTimeOut("nAttack") == 0f)
                {
                    AI_state = "attack";
                    characterControl.vDirection = gameObject.transform.position;
                    characterControl.vDirection.y = this.transform.position.y;
                    characterControl.vMovement = (characterControl.vDirection - this.transform.position).normalized;
                    this.transform.rotation = Quaternion.LookRotation(characterControl.vMovement);
                    characterControl.actionState = "run";
                    this.animation.Play("run");
                    this.animation.wrapMode = WrapMode.Loop;
                    characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 4f * Time.deltaTime);
                }
                else
                {
                    // On cooldown: keep facing the target but stand and slow down.
                    AI_state = "attack";
                    characterControl.vDirection = gameObject.transform.position;
                    characterControl.vDirection.y = this.transform.position.y;
                    characterControl.vMovement = (characterControl.vDirection - this.transform.position).normalized;
                    this.transform.rotation = Quaternion.LookRotation(characterControl.vMovement);
                    characterControl.actionState = "standby";
                    this.animation.CrossFade("root");
                    this.animation.wrapMode = WrapMode.Loop;
                    characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 0f, 4f * Time.deltaTime);
                }
            }
        }
        stateTimeOffset += mTime;
    }

    /// <summary>
    /// Once elapsed exceeds the total of all windows laid out this frame, clear the state and start
    /// a new cycle.
    /// </summary>
    public virtual void AI_resetTimer()
    {
        if (Time.time - stateStartTime > stateTimeOffset)
        {
            AI_state = "none";
            stateStartTime = Time.time;
        }
    }

    public virtual void AI_visionCheck()
    {
        if (nextVisionCheckTime <= Time.time)
        {
            // Next scan in 1 to 2 s, randomized per creature.
            nextVisionCheckTime = Time.time + Random.Range(1f, 2f);
            // Candidates within 32 units, filtered by this creature's layer inside findEnemies.
            UnityScript.Lang.Array enemies = Hate.findEnemies(this.transform.position, 32f, this.gameObject.layer);
            CharacterControl character_ = null;
            foreach (GameObject gameObject in enemies)
            {
                character_ = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
                bool isFoe = true;
                // Race table: Plants are never hostile, Robots always are, and other races spare
                // the listed kinds; races not listed stay hostile.
                switch (characterControl.Race)
                {
                    case eRace.Tails:
                        if (character_.Race == eRace.Plants || character_.Race == eRace.Structure)
                            isFoe = false;
                        break;
                    case eRace.Plants:
                        isFoe = false;
                        break;
                    case eRace.Bugs:
                        if (character_.Race == eRace.Elementals || character_.Race == eRace.Robots)
                            isFoe = false;
                        break;
                    case eRace.Robots:
                        isFoe = true;
                        break;
                    case eRace.Elementals:
                        if (character_.Race == eRace.Plants || character_.Race == eRace.Bugs || character_.Race == eRace.Structure)
                            isFoe = false;
                        break;
                    case eRace.Structure:
                        if (character_.Race == eRace.Plants)
                            isFoe = false;
                        break;
                }
                // Skip dead, untargetable, invisible or blended candidates.
                if (isFoe && character_.hp > 0 && character_.recieveTarget && character_.getStatus("invisible") == null && character_.getStatus("blend") == null)
                {
                    // Within 12 units (144 is 12 squared) a candidate is spotted from any
                    // direction; farther ones only inside a 60-degree cone ahead.
                    if ((gameObject.transform.position - this.transform.position).sqrMagnitude < 144f)
                    {
                        // Each spotted candidate overwrites the target and adds 5 hate, so the
                        // last one spotted in the list becomes the target.
                        characterControl.myAttackTarget = gameObject;
                        characterControl.addHate(character_.ActorNr, 5);
                    }
                    else
                    {
                        float ang = Vector3.Angle(this.transform.forward, gameObject.transform.position - this.transform.position);
                        if (ang < 60f && character_.hp > 0)
                        {
                            characterControl.myAttackTarget = gameObject;
                            characterControl.addHate(character_.ActorNr, 5);
                        }
                    }
                    // Holding any target turns on alert and restarts the clock, so AIControl runs
                    // the alert cycle from its first window.
                    if ((bool) characterControl.myAttackTarget)
                    {
                        characterControl.isAlert = true;
                        stateStartTime = Time.time;
                    }
                }
            }
        }
    }
}

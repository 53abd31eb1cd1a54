/*
 * Drives one monster character's behaviour each frame, either as the owner's local AI or as a
 * smoothed replica of a remote character. Owned characters run a timed sequence of steps:
 * timerStart marks when the cycle began and timerOffset, reset to zero every frame, is advanced by
 * each step's duration. A step acts only while the elapsed time falls in its own window.
 * AI_resetTimer restarts the cycle once the last window has passed. Calm characters idle, patrol
 * and look for prey; alert ones pick a hated target, pause and then attack or chase it. Replicas
 * instead steer toward the networked position in CharacterControl.
 */
using UnityEngine;
using Boo.Lang.Runtime;
[System.Serializable()]
public class Vizie2AI : MonoBehaviour {
    private CharacterControl characterControl;
    private Vizie2 vizie2;
    /// <summary>
    /// Name of the step currently running; each step checks it to run its setup only once, and
    /// AI_resetTimer sets it back to "none".
    /// </summary>
    public string AI_state = "none";
    private float timerStart = 0f;
    private float timerOffset = 0f;
    private float nextVisionCheck = 0f;
    public virtual void Awake() {
        characterControl = ((CharacterControl)(this.GetComponent(typeof(CharacterControl))));
        vizie2 = ((Vizie2)(this.GetComponent(typeof(Vizie2))));
    }
    public virtual void Update() {
        // AI runs only in the Normal or Hold game states, and never while the character is under
        // direct control.
        if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold) if (!characterControl.isControlled) AIControl();
    }
    public virtual void AIControl() {
        // Each step below adds its duration to this, so the call order decides the windows: calm
        // gives idle 0–3 s and patrol 3–6 s; alert gives selectTarget 0–1 s, idle 1–4 s and attack
        // 4–8 s.
        timerOffset = 0f;
        if (characterControl.isMine) {
            if (characterControl.actionState == "standby" || characterControl.actionState == "run") if (!characterControl.isAlert) {
                AI_idle(3f, 1f);
                AI_patrol(3f, 1f);
                AI_resetTimer();
                // The timer is reset before the vision check, so a target found here starts the
                // alert cycle from the current time.
                AI_visionCheck();
                if (((bool)characterControl.myAttackTarget)) {
                    characterControl.isAlert = true;
                    // Restarting the clock makes the alert branch's selectTarget window open on
                    // the next frame.
                    timerStart = Time.time;
                }
            }else {
                AI_selectTarget(1f, 0f);
                AI_idle(3f, 1f);
                AI_attack(4f, 0f);
                AI_resetTimer();
            }
        }else if (characterControl.actionState == "standby" || characterControl.actionState == "run") {
            Vector3 relativeDest;
            Vector3 relativeDir;
            float distanceDest;
            if (characterControl.nSpeed != 0f && characterControl.nPosition != characterControl.oPosition) {
                // Aims slightly ahead of the networked position; with runSpeed 6 the lead is 0.6
                // units along nDirection.
                relativeDest = characterControl.nPosition + 0.1f * characterControl.runSpeed * characterControl.nDirection;
                relativeDir = Math.vFlat((relativeDest - this.transform.position)).normalized;
                distanceDest = Math.vFlat((relativeDest - this.transform.position)).magnitude;
                // With runSpeed 6 the copy snaps if more than 6 units away, runs if more than 0.6,
                // and otherwise slows to a stop.
                if (distanceDest > characterControl.runSpeed) {
                    this.transform.position = characterControl.nPosition;
                }else if (distanceDest > 0.1f * characterControl.runSpeed) {
                    characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 1.1f * characterControl.runSpeed, 10 * Time.deltaTime);
                    characterControl.vDirection = relativeDir;
                    characterControl.vMovement = relativeDir;
                    // Within 90 degrees of the current facing the turn is smoothed, otherwise the
                    // character turns at once.
                    if (Vector3.Dot(this.transform.forward, relativeDir) > 0) this.transform.rotation = Quaternion.LookRotation(Vector3.Slerp(this.transform.forward, relativeDir, 10 * Time.deltaTime));else this.transform.rotation = Quaternion.LookRotation(relativeDir);
                    this.animation.CrossFade("run", 0.2f);
                    this.animation.wrapMode = WrapMode.Loop;
                }else {
                    characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 0, 5 * Time.deltaTime);
                    characterControl.vDirection = relativeDir;
                    characterControl.vMovement = relativeDir;
                    this.animation.CrossFade("root", 0.5f);
                    this.animation.wrapMode = WrapMode.Loop;
                }
            }else if (characterControl.moveSpeed != 0f) {
                Vector3 destDistance = Math.vFlat((characterControl.nPosition - this.transform.position));
                float destRange2 = destDistance.sqrMagnitude;
                // This compares a squared distance with runSpeed, so with runSpeed 9 the snap
                // happens beyond 3 units; 0.01 and 1 below stand for 0.1 and 1 unit.
                if (destRange2 > characterControl.runSpeed) {
                    this.transform.position = characterControl.nPosition;
                }else if (destRange2 > 0.01f) {
                    if (destRange2 > 1) characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 10 * Time.deltaTime);else characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 1, 10 * Time.deltaTime);
                    characterControl.vMovement = destDistance;
                    characterControl.vDirection = destDistance;
                    this.transform.rotation = Quaternion.LookRotation(Vector3.Slerp(this.transform.forward, destDistance, 10 * Time.deltaTime));
                    this.animation.CrossFade("run", 0.2f);
                    this.animation.wrapMode = WrapMode.Loop;
                }else {
                    characterControl.vMovement = destDistance;
                    characterControl.moveSpeed = 0;
                    this.transform.rotation = Quaternion.LookRotation(characterControl.vDirection);
                    this.animation.CrossFade("root", 0.2f);
                    this.animation.wrapMode = WrapMode.Loop;
                }
            }else {
                this.animation.CrossFade("root", 0.2f);
                this.animation.wrapMode = WrapMode.Loop;
            }
        }
    }
    /// <summary>
    /// Halts the character for its window and settles into the root animation once speed falls
    /// below a tenth of runSpeed.
    /// </summary>
    public virtual void AI_idle(float mTime, float rTimer) {
        if (((Time.time - timerStart) < timerOffset) || ((Time.time - timerStart) >= (timerOffset + mTime))) {
        }else {
            if (AI_state != "idle") {
                AI_state = "idle";
                // Moving timerStart back shortens the window: a 0.4 s draw leaves a 3 s idle
                // lasting 2.6 s.
                timerStart -= Random.Range(0f, rTimer);
                characterControl.vDirection = Vector3.zero;
                characterControl.vMovement = this.transform.forward;
                characterControl.actionState = "standby";
            }
            characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 0, 4 * Time.deltaTime);
            if (characterControl.moveSpeed < (0.1f * characterControl.runSpeed)) {
                this.animation.CrossFade("root", 0.2f);
                this.animation.wrapMode = WrapMode.Loop;
                characterControl.moveSpeed = 0f;
            }
        }
        // Runs whether or not the window matched, so later steps keep their fixed positions in the
        // cycle.
        timerOffset += mTime;
    }
    public virtual void AI_patrol(float mTime, float rTimer) {
        if (((Time.time - timerStart) < timerOffset) || ((Time.time - timerStart) >= (timerOffset + mTime))) {
        }else {
            if (AI_state != "patrol") {
                AI_state = "patrol";
                timerStart -= Random.Range(0f, rTimer);
                // Picks a point up to 10 units from the home position, levelled to the character's
                // height; vDirection holds that point here, and vMovement the unit direction to
                // it.
                characterControl.vDirection = (characterControl.mOriginalPosition + 10f * Random.onUnitSphere);
                characterControl.vDirection.y = this.transform.position.y;
                characterControl.vMovement = (characterControl.vDirection - this.transform.position).normalized;
                this.transform.rotation = Quaternion.LookRotation(characterControl.vMovement);
                characterControl.actionState = "run";
                this.animation.Play("run");
                this.animation.wrapMode = WrapMode.Loop;
            }
            characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 4 * Time.deltaTime);
        }
        timerOffset += mTime;
    }
    /// <summary>
    /// Picks the target and, on entry, sets timerStart so the elapsed time is already at the end of
    /// its window; with timerOffset 0 and mTime 1, the idle step's 1–4 s window begins in the same
    /// frame.
    /// </summary>
    public virtual void AI_selectTarget(float mTime, float rTimer) {
        if (((Time.time - timerStart) >= timerOffset) && ((Time.time - timerStart) < (timerOffset + mTime))) {
            if (AI_state != "selectTarget") {
                AI_state = "selectTarget";
                timerStart = ((Time.time - mTime) - timerOffset);
                characterControl.vDirection = Vector3.zero;
                characterControl.vMovement = this.transform.forward;
                characterControl.actionState = "standby";
                characterControl.myAttackTarget = characterControl.getHateTarget(5, 50);
                // Without a target the character calms down and makes its current spot the new
                // patrol centre; returning here skips the offset increment, so the idle step that
                // follows in this frame measures its window from zero.
                if (!((bool)characterControl.myAttackTarget)) {
                    characterControl.isAlert = false;
                    timerStart = Time.time;
                    characterControl.myAttackTarget = null;
                    characterControl.mOriginalPosition = this.transform.position;
                    return;
                }
                GameObject thisTarget = characterControl.myAttackTarget;
                CharacterControl targetControl = ((CharacterControl)(thisTarget.GetComponent(typeof(CharacterControl))));
                // A dead target also ends the alert; the elapsed time drops to zero, below every
                // later window, until the next frame runs the calm branch.
                if (targetControl.hp <= 0) {
                    characterControl.isAlert = false;
                    timerStart = Time.time;
                    characterControl.myAttackTarget = null;
                }else {
                    characterControl.vDirection = thisTarget.transform.position;
                    characterControl.vDirection.y = this.transform.position.y;
                    characterControl.vMovement = (characterControl.vDirection - this.transform.position).normalized;
                    this.transform.rotation = Quaternion.LookRotation(characterControl.vMovement);
                }
            }
        }
        timerOffset += mTime;
    }
    /// <summary>
    /// Strikes a target in reach when the nAttack timer reports zero, otherwise runs toward it for
    /// the rest of the 4 s window.
    /// </summary>
    public virtual void AI_attack(float mTime, float rTimer) {
        if (((Time.time - timerStart) < timerOffset) || ((Time.time - timerStart) >= (timerOffset + mTime))) {
        }else {
            if (!((bool)characterControl.myAttackTarget)) {
                // Without a target the window is skipped to its end; the cycle resets on the next
                // frame, once the elapsed time passes the final offset.
                timerStart = ((Time.time - mTime) - timerOffset);
                return;
            }
            GameObject thisTarget = characterControl.myAttackTarget;
            Vector3 attackDist = (thisTarget.transform.position - this.transform.position);
            // Subtracts the target's half-width on x to approximate distance to its edge: 4 units
            // away with extents.x 1.5 gives 2.5, which is within the 3-unit reach.
            float dist = (attackDist.magnitude - thisTarget.collider.bounds.extents.x);
            if (dist < 3f && characterControl.isTimeOut("nAttack") == 0) {
                // After starting an attack the window is jumped to its end, so each cycle makes at
                // most one strike attempt.
                timerStart = ((Time.time - mTime) - timerOffset);
                this.vizie2.StartCoroutine_Auto(this.vizie2.RPC_nAttack(this.transform.position, attackDist, 0));
                // The attack runs locally first and is sent as an event to others only when the
                // Photon client is initialized.
                if(PhotonClient.IsInitialized()) this.vizie2.ActionEvent("RPC_nAttack",this.transform.position,attackDist,0);
            }else {
                AI_state = "attack";
                characterControl.vDirection = thisTarget.transform.position;
                characterControl.vDirection.y = this.transform.position.y;
                characterControl.vMovement = (characterControl.vDirection - this.transform.position).normalized;
                this.transform.rotation = Quaternion.LookRotation(characterControl.vMovement);
                characterControl.actionState = "run";
                this.animation.Play("run");
                this.animation.wrapMode = WrapMode.Loop;
                characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 4 * Time.deltaTime);
            }
        }
        timerOffset += mTime;
    }
    public virtual void AI_resetTimer() {
        // Strictly greater, so the reset happens on the first frame after the last window, not on
        // its boundary.
        if (((Time.time - timerStart) > timerOffset)) {
            AI_state = "none";
            timerStart = Time.time;
        }
    }
    public virtual void AI_visionCheck() {
        // Scans at most once every 1 to 2 seconds, chosen at random each time.
        if (nextVisionCheck > Time.time) {
            return;
        }
        nextVisionCheck = (Time.time + Random.Range(1f, 2f));
        CharacterControl victimControl = null;
               	// Candidates come from Hate.findEnemies within 32 units on this object's layer;
               	// each entry is coerced to a GameObject through the Boo runtime.
               	foreach (var enemy in Hate.findEnemies(this.transform.position, (32), this.gameObject.layer)) {
                    	GameObject gameObject = ((GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(enemy,typeof(GameObject)));
                    	victimControl = ((CharacterControl)(gameObject.GetComponent(typeof(CharacterControl))));
                    	var canAttack = true;
                       	// Races not listed here may attack anything; Plants never attack, and
                       	// Robots have no exclusions.
                       	switch(characterControl.Race){
                   case eRace.Tails:
                             if ((victimControl.Race == eRace.Plants) || (victimControl.Race == eRace.Structure)) {
                            canAttack = false;
                        }
                   break;
                case eRace.Plants:
                        canAttack = false;
                   break;
                case eRace.Bugs:
                       if ((victimControl.Race == eRace.Elementals) || (victimControl.Race == eRace.Robots)) {
                            canAttack = false;
                        }
                   break;
                case eRace.Robots:
                   break;
                case eRace.Elementals:
                       if ((((victimControl.Race == eRace.Plants) || (victimControl.Race == eRace.Bugs)) || (victimControl.Race == eRace.Structure))) {
                            canAttack = false;
                        }
                   break;
                case eRace.Structure:
                       if (victimControl.Race == eRace.Plants) {
                            canAttack = false;
                        }
                   break;
                       }if ((canAttack && ((victimControl.hp > 0) && (victimControl.recieveTarget && ((victimControl.getStatus("invisible") == null) && (victimControl.getStatus("blend") == null)))))) {
                            // Within 12 units a target is noticed from any direction; farther away
                            // it must be within 60 degrees of the facing.
                            if ((gameObject.transform.position - this.transform.position).sqrMagnitude < 12*12) {
                        characterControl.myAttackTarget = gameObject;
                        // The loop does not stop at the first match, so each qualifying enemy adds
                        // hate and the last one found becomes the target.
                        characterControl.addHate(victimControl.ActorNr, 5);
                       }else {
                        var tempFloat = Vector3.Angle(this.transform.forward, (gameObject.transform.position - this.transform.position));
                        if ((tempFloat < 60 && victimControl.hp > 0 )) {
                            characterControl.myAttackTarget = gameObject;
                            characterControl.addHate(victimControl.ActorNr, 5);
                        }
                       }
                            // This also fires if a target was already set before the scan, so any
                            // existing target turns the alert on and restarts the clock.
                            if (((bool)characterControl.myAttackTarget)) {
                        characterControl.isAlert = true;
                        timerStart = Time.time;
                       }
                    }
        	}
    }
}

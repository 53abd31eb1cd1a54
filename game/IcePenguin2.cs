/*
 * Runs one character type on top of its CharacterControl: movement from local input or from
 * network positions, knock-out and death, and three attacks. A local action starts its coroutine
 * at once and also goes out as Photon event 74 through ActionEvent. onActionEvent decodes that
 * event on other clients and replays the same coroutine only on copies that are not local. Each
 * attack coroutine sets actionState "attack" and myCommand, waits, and goes on only while both
 * still hold, so a ko or death in the meantime cancels the rest. Damage and status effects are
 * applied only where isMine is true.
 */
using System.Collections;

[System.Serializable]
public class IcePenguin2 : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Fetched in Awake and used by every method; all state shared with other scripts (action
	/// state, hp, ko, movement, network position) is read and written through it.
	/// </summary>
	public CharacterControl mChar;
	/// <summary>
	/// Prefab for the normal-attack projectile; when it is unassigned, RPC_nAttack_fire spawns
	/// nothing.
	/// </summary>
	public UnityEngine.GameObject nAttack_fire;
	public UnityEngine.GameObject nAttack_hit;
	public UnityEngine.GameObject arcticWind;
	/// <summary>
	/// Prefab for the blast effect; when it is unassigned, the damage in RPC_frozenBlast_fire still
	/// runs, only the visual is skipped.
	/// </summary>
	public UnityEngine.GameObject frozenBlast;

	public IcePenguin2() {
	}

    /// <summary>
    /// Sets a neutral state before Start and Update run, because both read mChar right away.
    /// </summary>
    public virtual void Awake() {
        mChar = this.GetComponent(typeof(CharacterControl)) as CharacterControl;
        mChar.actionState = "standby";
        mChar.actionTime = UnityEngine.Time.time;
        mChar.myCommand = "none";
    }

    public virtual void Start() {
        // Game type 99 forces local ownership, so everything gated on isMine runs here.
        if ((Game.mGameType == 99)) mChar.isMine = true;
		// The status coroutine is started on the CharacterControl, so it belongs to that component
		// rather than to this script.
		if (mChar) mChar.StartCoroutine_Auto(mChar.addStatus("iceShield", 4, 300, 800, mChar.ActorNr));
    }

    public virtual void Update() {
        // Only a controlled character that is in standby or run gets movement handling; attack, ko
        // and dead states freeze it here.
        if (mChar.isControlled) {
            if (((mChar.actionState == "standby") || (mChar.actionState == "run"))) {
                PlayerControl();
            }
        }
        // Only the owner starts death and broadcasts it. A non-owned copy sets hp back to 1, which
        // keeps this branch from firing again on every frame.
        if (mChar.hp <= 0 && (mChar.actionState != "dead")) {
            if (mChar.isMine) {
                StartCoroutine_Auto(RPC_dead(new UnityScript.Lang.Array(this.transform.position, this.transform.forward)));
                if (PhotonClient.IsInitialized()) mChar.DeadEvent();
            } else {
                mChar.hp = 1;
            }
        } else if ((mChar.hp > 0) && ((mChar.ko <= 0) && ((mChar.actionState != "ko") && (mChar.actionState != "dead"))) ){
            if (mChar.isMine) {
                StartCoroutine_Auto(RPC_ko(new UnityScript.Lang.Array(this.transform.position, this.transform.forward)));
                if (PhotonClient.IsInitialized()) mChar.KoEvent();
            } else {
                mChar.ko = 1;
            }
        }
    }

    /// <summary>
    /// Packs an action into event 74. Positions are scaled by 50 and directions by 200, then sent
    /// as 16-bit values. For example x = 12.34 becomes 617 and comes back as 12.34 after the 0.02
    /// factor in onActionEvent. Only about ±655 units of position and ±163 of direction fit the
    /// 16-bit range.
    /// </summary>
    public virtual void ActionEvent(string ActionName, UnityEngine.Vector3 nPos, UnityEngine.Vector3 tPos, int tID) {
        if (PhotonClient.IsInitialized()) {
        int actCode = (int)0;
        switch (ActionName) {
        case "RPC_nAttack": actCode = 1; break;
        case "RPC_nAttack_fire": actCode = 2; break;
        case "RPC_nAttack_hit": actCode = -1; break;
        case "RPC_arcticWind": actCode = 11; break;
        case "RPC_arcticWind_fire": actCode = -11; break;
        case "RPC_frozenBlast": actCode = 21; break;
        case "RPC_frozenBlast_fire": actCode = -21; break;
        // An unknown name only logs; the event is still sent with code 0, which the receiver logs
        // as an unknown code.
        default: UnityEngine.Debug.Log(("Unknown Action Name:" + ActionName)); break; }
        int px = UnityEngine.Mathf.RoundToInt(nPos.x * 50); int py = UnityEngine.Mathf.RoundToInt(nPos.y * 50); int pz = UnityEngine.Mathf.RoundToInt(nPos.z * 50);
        int tx = UnityEngine.Mathf.RoundToInt( 200*tPos.x); int ty = UnityEngine.Mathf.RoundToInt( 200*tPos.y); int tz = UnityEngine.Mathf.RoundToInt( 200*tPos.z);
        // The byte keys 120, 122–124, 126–128 and 129 must match the ones read in onActionEvent.
        System.Collections.Hashtable evData = new System.Collections.Hashtable(); 
        evData.Add ((byte)120, PhotonClient.cInt16(actCode));
        evData.Add ((byte)122, PhotonClient.cInt16(px)); evData.Add ((byte)123, PhotonClient.cInt16(py)); evData.Add ((byte)124, PhotonClient.cInt16(pz)); 
        evData.Add ((byte)126, PhotonClient.cInt16(tx)); evData.Add ((byte)127, PhotonClient.cInt16(ty)); evData.Add ((byte)128, PhotonClient.cInt16(tz));
        evData.Add ((byte)129, PhotonClient.cInt16(tID));
        PhotonClient.SendEvent(mChar.ActorNr,(byte)(74),evData, true, true);
        }
    }

    /// <summary>
    /// Reverses ActionEvent: 0.02 and 0.005 undo the ×50 and ×200 scaling. Each case is skipped
    /// when isMine is true, so the sender does not replay an action it has already run locally.
    /// </summary>
    public virtual void onActionEvent(System.Collections.Hashtable evData) {
        int actCode = System.Convert.ToInt32(evData[(byte)120]); 
        UnityEngine.Vector3 nPos = 0.02f * new UnityEngine.Vector3( System.Convert.ToSingle(evData[(byte)122]), System.Convert.ToSingle(evData[(byte)123]), System.Convert.ToSingle(evData[(byte)124]));
        UnityEngine.Vector3 tDir = 0.005f * new UnityEngine.Vector3( System.Convert.ToSingle(evData[(byte)126]), System.Convert.ToSingle(evData[(byte)127]), System.Convert.ToSingle(evData[(byte)128]));
        int tID = System.Convert.ToInt32(evData[(byte)129]);
        switch (actCode) {
        case 1: if (!(mChar.isMine)) StartCoroutine_Auto(RPC_nAttack(nPos, tDir, tID)); break;
        case 2: if (!(mChar.isMine)) RPC_nAttack_fire(nPos, tDir, tID); break;
        case -1: if (!(mChar.isMine)) RPC_nAttack_hit(nPos, tDir, tID); break;
        case 11: if (!(mChar.isMine)) StartCoroutine_Auto(RPC_arcticWind(nPos, tDir, tID)); break;
        case -11: if (!(mChar.isMine)) StartCoroutine_Auto(RPC_arcticWind_fire(nPos, tDir, tID)); break;
        case 21: if (!(mChar.isMine)) StartCoroutine_Auto(RPC_frozenBlast(nPos, tDir, tID)); break;
        case -21: if (!(mChar.isMine)) StartCoroutine_Auto(RPC_frozenBlast_fire(nPos, tDir, tID)); break;
        default: UnityEngine.Debug.Log(("Unknown Action Code:" + actCode)); break; }
    }

    /// <summary>
    /// Works out a speed and direction for this frame and writes them to mChar at the end. Speed
    /// starts from the current mChar.moveSpeed, so each Lerp smooths over frames instead of
    /// restarting.
    /// </summary>
    public virtual void PlayerControl() {
        // Variables
        float speed = mChar.moveSpeed;
        float speedLimit = mChar.runSpeed;
        UnityEngine.Vector3 iDirection,cDirection,tDirection;
        tDirection = UnityEngine.Vector3.zero; float tqMagnitude = 0; 

        if (mChar.isMine) {
      
            // Bit 0x0004 of CFlags gates all input-driven movement for the local character. When
            // it is clear, only the falling check below can change the animation.
            int FlagMoveForward = (int)mChar.CFlags & 0x0004;

            if ( FlagMoveForward != 0) {

            // Cameral Flatten
            cDirection = UnityEngine.Camera.main.transform.TransformDirection( UnityEngine.Vector3.forward );
            // The camera's forward is flattened onto the ground plane, so looking up or down does
            // not tilt the direction of movement.
            cDirection.y = 0; cDirection = cDirection.normalized;
            // Input Direction
            iDirection = UnityEngine.Input.GetAxisRaw( "Vertical" ) * cDirection + UnityEngine.Input.GetAxisRaw( "Horizontal" ) * new UnityEngine.Vector3( cDirection.z, 0, -cDirection.x);
            iDirection = iDirection.normalized;
            tDirection = iDirection;

            // Move
            if ((Game.mGameState == eGameState.Normal)) {
                // Open chat or a held LeftAlt suppresses movement even when there is input.
                if ( (iDirection != UnityEngine.Vector3.zero) && !Chat.ChatActive && !UnityEngine.Input.GetKey( UnityEngine.KeyCode.LeftAlt) )
                { 
                    mChar.actionState = "run"; 
                    // Each frame speed moves a 4×deltaTime fraction of the way toward runSpeed,
                    // clamped to 0–12. At 60 fps that is about 6.7% of the gap per frame.
                    speed = UnityEngine.Mathf.Lerp(speed, UnityEngine.Mathf.Clamp(speedLimit,0,12), 4 * UnityEngine.Time.deltaTime); 
                    // Turn gameObject
                    this.transform.rotation = UnityEngine.Quaternion.LookRotation(iDirection);
                    this.animation.Play("run"); this.animation.wrapMode = UnityEngine.WrapMode.Loop;
                } else  { 
                    mChar.actionState = "standby"; 
                    // Speed decays and snaps to 0 once it drops below 10% of runSpeed; with
                    // runSpeed 8 the cut-off is 0.8.
                    speed = UnityEngine.Mathf.Lerp(speed, 0, 4*UnityEngine.Time.deltaTime); if (speed < 0.1f * speedLimit) speed = 0;      
                    this.animation.CrossFade("root",0.2f); this.animation.wrapMode = UnityEngine.WrapMode.Loop; }
            } else {
                // Outside the Normal game state the character decelerates to a stop in the same
                // way as with no input.
                mChar.actionState = "standby"; 
                speed = UnityEngine.Mathf.Lerp(speed, 0, 4*UnityEngine.Time.deltaTime); if (speed < 0.1f * speedLimit) speed = 0;
                this.animation.CrossFade("root",0.2f); this.animation.wrapMode = UnityEngine.WrapMode.Loop; } 

           } else if (mChar.verticalSpeed < -9.18f) { 
                speed = UnityEngine.Mathf.Lerp(speed, 0, 4*UnityEngine.Time.deltaTime);
                this.animation.CrossFade("falling",0.2f); this.animation.wrapMode = UnityEngine.WrapMode.Loop; } 
        } else {
        // For a copy driven by the network, the direction points at the received nPosition and is
        // left unnormalized. Its length is the remaining distance, and that vector is also what
        // goes into vMovement.
        tDirection = Math.vFlat( mChar.nPosition - this.transform.position); // Target Direction
        tqMagnitude = tDirection.sqrMagnitude;
        if (mChar.nSpeed != 0)
        {
        // A squared distance is compared with runSpeed directly; with runSpeed 6 a copy snaps once
        // it is more than about 2.45 units away. Controlled characters are never snapped here.
        if (tqMagnitude > speedLimit) { 
            if (!(mChar.isControlled)) this.transform.position = mChar.nPosition; else { } // Teleport
          } else if (tqMagnitude > 0.01f) { 
          // Beyond 1 unit the copy catches up at 1.2× runSpeed; closer in, it eases toward the
          // sender's nSpeed.
          if (tqMagnitude > 1f) speed = UnityEngine.Mathf.Lerp(speed, 1.2f*speedLimit, 10f * UnityEngine.Time.deltaTime); else speed = UnityEngine.Mathf.Lerp(speed,mChar.nSpeed, 10f * UnityEngine.Time.deltaTime);
          // Because tDirection keeps its length, this dot test mixes angle and distance: at 1 unit
          // it passes within 60°, and farther away it passes at wider angles. When it passes the
          // turn is smoothed; otherwise the copy faces the target at once.
          if (UnityEngine.Vector3.Dot(this.transform.forward,tDirection) > 0.5f) this.transform.rotation = UnityEngine.Quaternion.LookRotation(UnityEngine.Vector3.Slerp(this.transform.forward,tDirection,10f*UnityEngine.Time.deltaTime));
               else this.transform.rotation = UnityEngine.Quaternion.LookRotation(tDirection);
          this.animation.Play("run"); this.animation.wrapMode = UnityEngine.WrapMode.Loop;
          } else {
          if (UnityEngine.Time.time > mChar.nSpeed+0.3f) {
          speed = UnityEngine.Mathf.Lerp(speed, 0, 4 * UnityEngine.Time.deltaTime); if (speed < 0.01f) speed = 0;
          this.transform.rotation = UnityEngine.Quaternion.LookRotation(mChar.nDirection);
          this.animation.CrossFade("root",0.2f); this.animation.wrapMode = UnityEngine.WrapMode.Loop;
            } }
         } else {
         
         // With nSpeed 0 the branch uses the speed carried over from earlier frames, so a copy
         // still in motion keeps closing the gap.
         if (speed != 0) {
         if (tqMagnitude > speedLimit) { 
            if (!(mChar.isControlled)) this.transform.position = mChar.nPosition; else { } // Teleport
          } else if (tqMagnitude > 0.01f) { 
          this.transform.rotation = UnityEngine.Quaternion.LookRotation(UnityEngine.Vector3.Slerp(this.transform.forward,tDirection,10f*UnityEngine.Time.deltaTime));
          // Beyond about 0.32 units (squared 0.1) the speed aims at runSpeed, and nearer at 1, so
          // the copy settles onto the target.
          if (tqMagnitude > 0.1f) speed = UnityEngine.Mathf.Lerp(speed,speedLimit, 10f * UnityEngine.Time.deltaTime); else speed = UnityEngine.Mathf.Lerp(speed,1, 10f * UnityEngine.Time.deltaTime);
          this.animation.CrossFade("run",0.5f); this.animation.wrapMode = UnityEngine.WrapMode.Loop;
          } else {
          this.transform.rotation = UnityEngine.Quaternion.LookRotation(mChar.nDirection);
          speed = 0;
          this.animation.CrossFade("root",0.2f); this.animation.wrapMode = UnityEngine.WrapMode.Loop;
          }
          } else if (mChar.verticalSpeed < -9.18f) {
          speed = UnityEngine.Mathf.Lerp(speed, 0, 4 * UnityEngine.Time.deltaTime);
          this.animation.CrossFade("falling",0.2f); this.animation.wrapMode = UnityEngine.WrapMode.Loop;
          } else {
          this.animation.CrossFade("root",0.2f); this.animation.wrapMode = UnityEngine.WrapMode.Loop;
          }
         }
        } 
        // Written on every call, including the branches that leave speed unchanged.
        mChar.vMovement = tDirection; mChar.moveSpeed = speed; // Set Movement
    }

    /// <summary>
    /// targetArray holds the target position at index 0 and a possibly null GameObject at index 1;
    /// without a CharacterControl on it the target id stays 0.
    /// </summary>
    public virtual void doNormalAttack(UnityScript.Lang.Array targetArray) {
        if (mChar.isMine) {
            UnityEngine.Vector3 targetPosition = (UnityEngine.Vector3)targetArray[0];
            UnityEngine.Vector3 hitDirection = targetPosition - this.transform.position;
            UnityEngine.GameObject t_obj = targetArray[1] as UnityEngine.GameObject;
            CharacterControl t_char = null;
            int t_id = 0; 
            if (t_obj) t_char = t_obj.GetComponent(typeof(CharacterControl)) as CharacterControl; 
            if (t_char) t_id = t_char.ActorNr;

            if (((mChar.actionState == "standby") || (mChar.actionState == "run"))) {
                // A zero from isTimeOut is taken as ready; RPC_nAttack itself then sets a cooldown
                // of 2 through addTimeOut.
                if (mChar.isTimeOut("nAttack") == 0) {
                StartCoroutine_Auto(RPC_nAttack(this.transform.position,hitDirection,0));
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack",this.transform.position,hitDirection,t_id);
            }}
        }
    }

    /// <summary>
    /// Chooses the skill by flat distance. A target within 6 units (squared under 36) gets
    /// arcticWind if it is ready: 5 units gives 25 and arcticWind, 7 units gives 49 and
    /// frozenBlast. A close target while arcticWind is cooling down also falls through to
    /// frozenBlast.
    /// </summary>
    public virtual void doBeginCharge(UnityScript.Lang.Array targetArray) {
        if (mChar.isMine) {

            // Position
            UnityEngine.Vector3 targetPosition = (UnityEngine.Vector3)targetArray[0];
            UnityEngine.Vector3 targetVector = Math.vFlat(targetPosition - this.transform.position);

            // TargetCharacter
            UnityEngine.GameObject t_obj = targetArray[1] as UnityEngine.GameObject;
            CharacterControl t_char = null;
            int t_id = 0; 
            if (t_obj) t_char = t_obj.GetComponent(typeof(CharacterControl)) as CharacterControl; 
            if (t_char) t_id = t_char.ActorNr;

            if ((mChar.actionState == "standby") || (mChar.actionState == "run")) {
            if ((targetVector.sqrMagnitude < 36) && (mChar.isTimeOut("arcticWind") == 0)) {
                StartCoroutine_Auto(RPC_arcticWind(this.transform.position,targetVector,t_id));
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_arcticWind",this.transform.position,targetVector,t_id);
            } else if (mChar.isTimeOut("frozenBlast") == 0) {
                StartCoroutine_Auto(RPC_frozenBlast(this.transform.position,targetVector,t_id));
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_frozenBlast",this.transform.position,targetVector,t_id);
            }}
        }
    }

    public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray) {
    }

    /// <summary>
    /// Runs on the owner and on replaying copies alike. Snapping to mPos first lines remote copies
    /// up with the sender before the animation plays.
    /// </summary>
    public virtual IEnumerator RPC_nAttack(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        this.mChar.actionState = "attack"; this.mChar.actionTime = UnityEngine.Time.time; this.mChar.myCommand = "nAttack"; 
        this.mChar.addTimeOut("nAttack",2); 
        this.transform.position = mPos; this.transform.LookAt(mPos + Math.vFlat(tDir)); // Direction
        this.animation.CrossFade("nAttack"); this.animation.wrapMode = UnityEngine.WrapMode.Once;
        this.mChar.vMovement = this.transform.forward; 
        this.mChar.moveSpeed = 0;

        UnityEngine.WaitForSeconds xTime = new UnityEngine.WaitForSeconds(0.5f); yield return xTime;
        // Going on only while state and command are unchanged lets a ko or death during the 0.5 s
        // wind-up cancel the shot.
        if (this.mChar.actionState == "attack" && (this.mChar.myCommand == "nAttack")) {
            if (this.mChar.isMine) {
                // The muzzle is offset (0.5, 0.75, 0.5) in local space. Taking the same offset off
                // tDir keeps the aim point unchanged: mirePosition + mireDirection equals mPos +
                // tDir.
                UnityEngine.Vector3 mirePosition = mPos + this.transform.TransformDirection(0.5f,0.75f,0.5f);
                UnityEngine.Vector3 mireDirection = tDir - this.transform.TransformDirection(0.5f,0.75f,0.5f);
                RPC_nAttack_fire(mirePosition,mireDirection,0);
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_fire",mirePosition,mireDirection,0); 
            }
            // Recovery time before the character returns to standby.
            yield return new UnityEngine.WaitForSeconds(0.3f);
        }

        if (this.mChar.actionState == "attack" && (this.mChar.myCommand == "nAttack")) {
            this.mChar.actionState = "standby"; this.mChar.actionTime = UnityEngine.Time.time; this.mChar.myCommand = "none";
            // Remote copies reset their network target to where the attack left them, so
            // PlayerControl does not pull them back toward a stale position.
            if (this.mChar.isMine == false) { this.mChar.nPosition = this.transform.position; this.mChar.oPosition = this.transform.position; this.mChar.nDirection = this.transform.forward; } 
        yield break;
        }
        yield break;
    }

    public virtual void RPC_nAttack_fire(UnityEngine.Vector3 firePos, UnityEngine.Vector3 fireDir, int targetID) {
        if (nAttack_fire) {
            // The rotation turns the prefab's forward axis onto fireDir; the projectile is then
            // given the caster's actor number.
            UnityEngine.GameObject nAttackObject = (UnityEngine.GameObject) UnityEngine.Object.Instantiate( nAttack_fire, firePos, UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.forward,fireDir) );
            // Send master clientId
            ProjectileControl pc = nAttackObject.GetComponent(typeof(ProjectileControl)) as ProjectileControl;
            pc.Init(this.mChar.ActorNr);
        }
    }

    public virtual void RPC_nAttack_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) {
        if (nAttack_hit) {
            // The hit effect takes the caster's rotation, not hitDir.
            UnityEngine.Object.Instantiate(nAttack_hit, hitPos, this.transform.rotation);
        }
    }

    public virtual IEnumerator RPC_arcticWind(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        this.mChar.actionState = "attack"; this.mChar.actionTime = UnityEngine.Time.time; this.mChar.myCommand = "arcticWind"; 
        // Sets a cooldown of 6 that doBeginCharge checks before choosing this skill.
        this.mChar.addTimeOut("arcticWind",6); 
        this.transform.position = mPos; this.transform.LookAt(mPos + Math.vFlat(tDir)); // Direction
        this.animation.CrossFade("cast",0.2f); this.animation.wrapMode = UnityEngine.WrapMode.Once;
        this.mChar.vMovement = this.transform.forward; 
        this.mChar.moveSpeed = 0;

        UnityEngine.WaitForSeconds xTime = new UnityEngine.WaitForSeconds(0.5f); yield return xTime;
        if (this.mChar.actionState == "attack" && (this.mChar.myCommand == "arcticWind")) {
            if (this.mChar.isMine) {
                // Only the owner starts the fire phase; other copies get it from event -11.
                StartCoroutine_Auto(RPC_arcticWind_fire(this.transform.position,this.transform.forward,0));
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_arcticWind_fire",this.transform.position,this.transform.forward,0); 
            }
            yield return new UnityEngine.WaitForSeconds(0.3f);
        }

        if (this.mChar.actionState == "attack" && (this.mChar.myCommand == "arcticWind")) {
            this.mChar.actionState = "standby"; this.mChar.actionTime = UnityEngine.Time.time; this.mChar.myCommand = "none";
            if (this.mChar.isMine == false) { this.mChar.nPosition = this.transform.position; this.mChar.oPosition = this.transform.position; this.mChar.nDirection = this.transform.forward; } 
        yield break;
        }
        yield break;
    }

    /// <summary>
    /// The visual is created on every copy, but damage runs only on the owner. That happens in 4
    /// pulses 0.2 s apart, with each box query moved on by q×fireDir. Since fireDir is the caster's
    /// forward, the centres are 0, 1, 2 and 3 units ahead.
    /// </summary>
    public virtual IEnumerator RPC_arcticWind_fire(UnityEngine.Vector3 firePos, UnityEngine.Vector3 fireDir, int targetID) {
        if (arcticWind) mChar.createEffect(arcticWind,firePos, UnityEngine.Quaternion.LookRotation(fireDir)); else UnityEngine.Debug.LogError("Missing arcticWind effect");
        if (mChar.isMine) {
            int q;
        for(q=0;q<4;q++) { 
            yield return new UnityEngine.WaitForSeconds(0.2f); 

            // 0x1ff00 sets bits 8 to 16; subtracting the caster's own layer bit removes that layer
            // when it lies in that range.
            int _layerMask = 0x1ff00 - (1 << base.gameObject.layer);
            UnityScript.Lang.Array xTarget = Damage.FindRecTarget(firePos + q*fireDir,fireDir,2f,2.5f,4f,3f, _layerMask);
            foreach (UnityEngine.GameObject t_obj in xTarget) {
                // A nonzero result from hit counts as a landed hit, and only then is frost added
                // to the target.
                if (mChar.hit(1,t_obj, mChar.talAdjust(45),1,0,0.5f*this.transform.forward)!=0) {
                CharacterControl t_char = t_obj.GetComponent(typeof(CharacterControl)) as CharacterControl; 
                if (t_char) t_char.RPC_AddStatus("frost",1, mChar.chaAdjust(2), 0, mChar.ActorNr);
                }
            }
        }
        yield break; 
        }
        yield break;
    }

    public virtual IEnumerator RPC_frozenBlast(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        this.mChar.actionState = "attack"; this.mChar.actionTime = UnityEngine.Time.time; this.mChar.myCommand = "frozenBlast"; 
        this.mChar.addTimeOut("frozenBlast",6); 
        this.transform.position = mPos; this.transform.LookAt(mPos + Math.vFlat(tDir)); // Direction
        this.animation.CrossFade("cast",0.1f); this.animation.wrapMode = UnityEngine.WrapMode.Once;
        this.mChar.vMovement = this.transform.forward; 
        this.mChar.moveSpeed = 0;

        UnityEngine.WaitForSeconds xTime = new UnityEngine.WaitForSeconds(0.5f); yield return xTime;
         if (this.mChar.actionState == "attack" && (this.mChar.myCommand == "frozenBlast")) {
            if (this.mChar.isMine) {
              // With a target id whose object is found, the blast lands on that target's current
              // position. With no id it lands on the aimed point mPos + tDir. With an id whose
              // object is missing, nothing is fired.
              if (tID != 0) {
              UnityEngine.GameObject tObject = PhotonClient.ActorNrList[tID] as UnityEngine.GameObject;
              if (tObject) {
              StartCoroutine_Auto(RPC_frozenBlast_fire(tObject.transform.position,this.transform.forward,tID)); // Target
              if (PhotonClient.IsInitialized()) ActionEvent("RPC_frozenBlast_fire",tObject.transform.position,this.transform.forward,tID); 
              } } else {
              StartCoroutine_Auto(RPC_frozenBlast_fire(mPos+tDir,this.transform.forward,tID)); // Target
              if (PhotonClient.IsInitialized()) ActionEvent("RPC_frozenBlast_fire",mPos+tDir,this.transform.forward,tID); }            
            }
            // Recovery time before the character returns to standby.
            yield return new UnityEngine.WaitForSeconds(0.3f);
        }

        if (this.mChar.actionState == "attack" && (this.mChar.myCommand == "frozenBlast")) {
            this.mChar.actionState = "standby"; this.mChar.actionTime = UnityEngine.Time.time; this.mChar.myCommand = "none";
            if (this.mChar.isMine == false) { this.mChar.nPosition = this.transform.position; this.mChar.oPosition = this.transform.position; this.mChar.nDirection = this.transform.forward; } 
        yield break;
        }
        yield break;
    }

    /// <summary>
    /// The effect appears on every copy at once; after a 1 s delay the owner alone queries the area
    /// and applies damage, then adds ice to each target that was hit.
    /// </summary>
    public virtual IEnumerator RPC_frozenBlast_fire(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        if (frozenBlast) UnityEngine.Object.Instantiate(frozenBlast,mPos,UnityEngine.Quaternion.identity);
        yield return new UnityEngine.WaitForSeconds(1);
        if (mChar.isMine) {
            // Same layer selection as in arcticWind: layers 8 to 16 without the caster's own
            // layer.
            int _layerMask = 0x1ff00 - (1 << base.gameObject.layer);
            UnityScript.Lang.Array xTarget = Damage.FindAreaTarget(mPos, 3, 3.0f,_layerMask);
            foreach ( UnityEngine.GameObject t_obj in xTarget) {
                if (mChar.hit(1,t_obj, mChar.talAdjust(40),2,0,UnityEngine.Vector3.zero)!=0) {
                    CharacterControl t_char = t_obj.GetComponent(typeof(CharacterControl)) as CharacterControl; 
                    if (t_char) t_char.RPC_AddStatus("ice",3, mChar.chaAdjust(3), 0, mChar.ActorNr);
                }
            }
        }
        yield break;
    }

    /// <summary>
    /// Sets ko to 0, plays ko for 3 s and getUp for 1 s, then restores ko to mko. If the state
    /// leaves "ko" during either wait, for example through death, the coroutine ends without
    /// restoring anything.
    /// </summary>
    public virtual IEnumerator RPC_ko(UnityScript.Lang.Array nArray) {
        if ((mChar.actionState != "ko") && (mChar.actionState != "dead")) {
        UnityEngine.Vector3 mPos = (UnityEngine.Vector3) nArray[0]; UnityEngine.Vector3 mDir = (UnityEngine.Vector3) nArray[1];
        mChar.ko = 0; mChar.actionState = "ko"; mChar.actionTime = UnityEngine.Time.time; mChar.myCommand = "none";
        mChar.vMovement = UnityEngine.Vector3.zero; mChar.moveSpeed = 0; 
        this.animation.Play ("ko"); this.animation.wrapMode = UnityEngine.WrapMode.Once;
        UnityEngine.WaitForSeconds xTime = new UnityEngine.WaitForSeconds(3); yield return xTime;
        if (mChar.actionState == "ko") {
        this.animation.Play("getUp"); this.animation.wrapMode = UnityEngine.WrapMode.Once;
        yield return new UnityEngine.WaitForSeconds(1f);
        }
        if (mChar.actionState == "ko") {
        mChar.actionState = "standby"; mChar.actionTime = UnityEngine.Time.time; mChar.myCommand = "none";
        mChar.ko = mChar.mko;
        }
        }
        yield break;
    }

    public virtual void Main() {
    }

    /// <summary>
    /// Snaps to the given position and facing so every copy falls in the same place. Rewind
    /// restarts the ko clip even if a knock-out already had it playing.
    /// </summary>
    public virtual IEnumerator RPC_dead(UnityScript.Lang.Array nArray) {
        if ((mChar.actionState != "dead")) {
        UnityEngine.Vector3 mPos = (UnityEngine.Vector3) nArray[0]; UnityEngine.Vector3 mDir = (UnityEngine.Vector3) nArray[1];
        this.transform.position = mPos; this.transform.LookAt(mPos + mDir);
        mChar.hp = 0; mChar.actionState = "dead"; mChar.actionTime = UnityEngine.Time.time; mChar.myCommand = "none";
        mChar.vMovement = UnityEngine.Vector3.zero; mChar.moveSpeed = 0; 
        this.animation.Rewind(); this.animation.Play ("ko"); this.animation.wrapMode = UnityEngine.WrapMode.Once;
        UnityEngine.WaitForSeconds xTime = new UnityEngine.WaitForSeconds(3); yield return xTime;
        // After 3 s a non-player character is destroyed. A local player instead sends onDeadPlayer
        // to the main camera, and a remote player's copy is left as it is.
        if (mChar.actionState == "dead") {
        if (!(mChar.isPlayer)) UnityEngine.Object.Destroy (this.gameObject);
          else if (mChar.isMine) UnityEngine.Camera.main.SendMessage("onDeadPlayer",this.gameObject);
        }}
        yield break;
    }

}

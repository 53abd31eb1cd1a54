/*
 * Drives a computer-run Vizie1 character each frame, but only while the game is in Normal or Hold
 * state and nothing else controls it. On the owning client, AIControl runs a time-sliced schedule.
 * Each AI_ behavior claims the next slot after mTimer: idle then patrol when calm, or target
 * selection then attack when alert. AI_resetTimer restarts the cycle once every slot has passed,
 * and AI_visionCheck switches from calm to alert by picking a visible hostile target. On other
 * clients the character instead steers toward the networked position nPosition, and snaps to it
 * when too far behind.
 */
using UnityEngine;

[System.Serializable]
public class Vizie1AI: MonoBehaviour {
	private CharacterControl characterControl;
	private Vizie1 vizie1;
	
	public string AI_state; // for Debugging
	
	/// <summary>
	/// Start time of the current behavior cycle; moving it back shortens the active slot, and
	/// setting it to now restarts the cycle.
	/// </summary>
	private float mTimer;
	/// <summary>
	/// Running end offset of the slots claimed so far this frame; AIControl zeroes it and each
	/// behavior adds its mTime, so the call order defines the schedule.
	/// </summary>
	private float my_mTimer;
	
	private float mVisionCheck; // 시야에 적이 없어도 계속 체크하도록..
	
	// Constructor
	public Vizie1AI(){
		AI_state = "none";
	}
	
	// Use this for initialization
	public virtual void Awake (){
		characterControl = (CharacterControl) GetComponent( typeof(CharacterControl) );	
		vizie1 = (Vizie1) GetComponent( typeof(Vizie1) );	
	}
	
	// Update is called once per frame
	public virtual void Update (){
		if ( Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold )
			if( !characterControl.isControlled ) AIControl();	
	}
	
	public virtual void AIControl (){
		// Zeroed every frame so the calls below rebuild the slot layout: idle 0–3 s, patrol 3–6 s,
		// reset after 6 s when calm; selectTarget 0–1 s, attack 1–6 s when alert.
		my_mTimer = 0;
		if( characterControl.isMine ) { // 초기인식은 로컬플레이어만
			if( characterControl.actionState == "standby" || characterControl.actionState == "run") { 
				if( !characterControl.isAlert ){	
					AI_idle(3f, 1f);	
					AI_patrol(3f, 1f);
					AI_resetTimer();
					AI_visionCheck();	
					if(characterControl.myAttackTarget) {
						characterControl.isAlert = true;
						mTimer = Time.time;
					}
				}
				else{			
					AI_selectTarget(1f, 0f);
					AI_attack(5f, 0f);	
					AI_resetTimer();
				}				
			}			
		}
		else {
			// Remote copy: it follows the last received position instead of running the schedule.
			if( characterControl.actionState == "standby" || characterControl.actionState == "run") { 
				if( characterControl.nSpeed!=0 && characterControl.nPosition!=characterControl.oPosition ){
					// Leads the received position by 0.1 × runSpeed along nDirection; with
					// runSpeed 6 and a unit direction the aim point sits 0.6 units ahead.
					Vector3 predictPosition = characterControl.nPosition + 1*0.1f*characterControl.runSpeed*characterControl.nDirection;
					Vector3 vTarget = (Math.vFlat(predictPosition - transform.position)).normalized;   
					float vDist = (Math.vFlat(predictPosition - transform.position)).magnitude;       
					// With runSpeed 6, a flat distance beyond 6 teleports, 0.6 to 6 chases at 1.1
					// × runSpeed so it can catch up, and under 0.6 eases to a stop.
					if( vDist > characterControl.runSpeed ){  
						transform.position = characterControl.nPosition; 
					}
					else if( vDist > 0.1f*characterControl.runSpeed ){   
						 characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 1.1f*characterControl.runSpeed, 10*Time.deltaTime);	
						 characterControl.vDirection =  vTarget; 
						 characterControl.vMovement =  vTarget; 
						// Turns smoothly when the aim point is within 90° of forward, otherwise
						// faces it at once.
						if( Vector3.Dot(transform.forward, vTarget) > 0f) 
							transform.rotation = Quaternion.LookRotation( Vector3.Slerp(transform.forward, vTarget, 10*Time.deltaTime) );
						else
							transform.rotation = Quaternion.LookRotation( vTarget );
			    		animation.CrossFade("run",0.2f);
			    		animation.wrapMode=WrapMode.Loop;	
				    }
				    else{
						 characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 0f, 5*Time.deltaTime);	
						 characterControl.vDirection =  vTarget; 
						 characterControl.vMovement =  vTarget; 
			    		animation.CrossFade("root",0.5f);	    	
			    		animation.wrapMode=WrapMode.Loop;	
					}
				}
				else if( characterControl.moveSpeed!=0 ){   
					Vector3 vTarget = Math.vFlat(characterControl.nPosition-transform.position); 
					// Squared distance, so the thresholds below are squared too: with runSpeed 6
					// it snaps beyond about 2.45 units, runs at runSpeed beyond 1 unit, moves at
					// speed 1 down to 0.1 units, then stops.
					float vDist = vTarget.sqrMagnitude;      
					if( vDist > characterControl.runSpeed ){
						transform.position = characterControl.nPosition; 
					}
					else if( vDist > 0.01f){
						if( vDist > 1f) characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 10*Time.deltaTime);
				    	else characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 1f, 10*Time.deltaTime); // 쫙 뻗어서 가도록..
					    characterControl.vMovement =  vTarget;	    
					    characterControl.vDirection =  vTarget;	    
					    transform.rotation = Quaternion.LookRotation( Vector3.Slerp(transform.forward, vTarget,10*Time.deltaTime) );
					    animation.CrossFade("run",0.2f);	    
					    animation.wrapMode=WrapMode.Loop;	
					}
					else{
						// Close enough: stop and face the last received direction.
						characterControl.vMovement =  vTarget;
						characterControl.moveSpeed = 0;	
						transform.rotation = Quaternion.LookRotation( characterControl.vDirection );
			    		animation.CrossFade("root",0.2f);	    
			    		animation.wrapMode=WrapMode.Loop;	
					}
				}
				else{
		    		// A remote character that is not moving stays in the rest animation.
		    		animation.CrossFade("root",0.2f);	    
		    		animation.wrapMode=WrapMode.Loop;	
				}
			}
		}
	}

	/// <summary>
	/// Active while the elapsed time since mTimer lies in [my_mTimer, my_mTimer + mTime). The entry
	/// code runs once per cycle because AI_state changes on the first frame. Subtracting up to
	/// rTimer seconds moves the schedule ahead and shortens this slot.
	/// </summary>
	public virtual void AI_idle(float mTime, float rTimer) {
		if( Time.time-mTimer >= my_mTimer && Time.time-mTimer < my_mTimer+mTime ) {				
			if( AI_state != "idle" ){
				AI_state = "idle"; 
				mTimer -= Random.Range(0, rTimer);
	    		characterControl.vDirection = Vector3.zero;
	    		characterControl.vMovement = transform.forward;
	    		characterControl.actionState = "standby";
			}	
		    // Decelerates each frame; below 10 % of runSpeed it switches to the rest animation and
		    // zeroes the speed.
		    characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 0f, 4*Time.deltaTime);	
		    if( (characterControl.moveSpeed < 0.1f*characterControl.runSpeed) ) {
		    	animation.CrossFade("root",0.2f);	    
		    	animation.wrapMode=WrapMode.Loop;
				characterControl.moveSpeed = 0f;
			}
		}
		// Claims its slot whether or not it ran, so later behaviors start after it.
		my_mTimer += mTime;
	}
	
	public virtual void AI_patrol( float mTime, float rTimer) {
		if( Time.time-mTimer >= my_mTimer && Time.time-mTimer < my_mTimer+mTime ) {				
			if( AI_state != "patrol" ){
				AI_state = "patrol"; 
				mTimer -= Random.Range(0, rTimer);
				// Here vDirection holds a destination point: a random spot up to 10 units from
				// mOriginalPosition, flattened to the character's own height.
				characterControl.vDirection = characterControl.mOriginalPosition + 10*Random.onUnitSphere;				 
				characterControl.vDirection.y = transform.position.y;
				characterControl.vMovement = (characterControl.vDirection - transform.position).normalized;
				transform.rotation = Quaternion.LookRotation( characterControl.vMovement );				
				characterControl.actionState = "run";
				animation.Play("run");
		    	animation.wrapMode=WrapMode.Loop;                  
			}					  
			characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 4*Time.deltaTime);	
		}
		my_mTimer += mTime;
	}
	
	public virtual void AI_selectTarget( float mTime, float rTimer) {
		if( Time.time-mTimer >= my_mTimer && Time.time-mTimer < my_mTimer+mTime ) {
    		if( AI_state != "selectTarget" ){ // 한번만 실행
    			AI_state = "selectTarget";
				// With my_mTimer 0 and mTime 1 this sets the elapsed time to exactly 1, so
				// selection lasts one frame and the attack slot begins next.
				mTimer = Time.time - mTime- my_mTimer;    
	    		characterControl.vDirection = Vector3.zero;
	    		characterControl.vMovement = transform.forward;
	    		characterControl.actionState = "standby";
				characterControl.myAttackTarget = characterControl.getHateTarget(5, 50);
	   			// No hated target: leave alert and make the current spot the new patrol centre.
	   			if(!characterControl.myAttackTarget) {
					characterControl.isAlert = false; 
					mTimer = Time.time;
					characterControl.myAttackTarget = null;
					characterControl.mOriginalPosition = transform.position;
					return;
				}			
				GameObject target = characterControl.myAttackTarget;
				CharacterControl tCharacterControl  =  (CharacterControl) target.GetComponent( typeof(CharacterControl) );	
				// A dead target also ends the alert, but mOriginalPosition is kept.
				if( tCharacterControl.hp <= 0) {
					characterControl.isAlert = false; 
					mTimer = Time.time;
					characterControl.myAttackTarget = null;
				}			
	   			else {
					characterControl.vDirection = target.transform.position;
					characterControl.vDirection.y = transform.position.y;
					characterControl.vMovement = (characterControl.vDirection - transform.position).normalized;
					transform.rotation = Quaternion.LookRotation( characterControl.vMovement );		
				}		
			}
		}
		my_mTimer += mTime;
	}
	
	public virtual void AI_attack( float mTime, float rTimer) {
		if( Time.time-mTimer >= my_mTimer && Time.time-mTimer < my_mTimer+mTime ) {
			// Target lost: jump the elapsed time to the slot end so AI_resetTimer can restart the
			// cycle.
			if( !characterControl.myAttackTarget ) {
				mTimer = Time.time - mTime- my_mTimer;    
				return;		
			}
			GameObject target = characterControl.myAttackTarget;
			Vector3 vtarget = (target.transform.position- transform.position);
			// Approximates the distance to the target's surface by subtracting half the width of
			// its collider bounds.
			float d = vtarget.magnitude - target.collider.bounds.extents.x; // 적정거리
			
	    	// In range and the nAttack timer reports zero: attack and end the slot. With my_mTimer
	    	// 1 and mTime 5 the elapsed time becomes 6, equal to the total, so the reset waits for
	    	// a later frame and the next cycle re-selects a target.
	    	if( d < 3f && characterControl.isTimeOut("nAttack") == 0f ) { 
				mTimer = Time.time - mTime- my_mTimer; 
				// Plays the attack locally, then sends it to other clients through the Photon
				// event when the client is initialized.
				vizie1.StartCoroutine_Auto(vizie1.RPC_nAttack( transform.position, vtarget, 0));            
				if(PhotonClient.IsInitialized())
					vizie1.ActionEvent("RPC_nAttack", transform.position, vtarget, 0);       
			}
			else {		
				// Otherwise chase: face the target on the flat plane and accelerate toward
				// runSpeed.
				AI_state = "attack";
				characterControl.vDirection = target.transform.position;
				characterControl.vDirection.y = transform.position.y;
				characterControl.vMovement = (characterControl.vDirection - transform.position).normalized;
				transform.rotation = Quaternion.LookRotation( characterControl.vMovement );				
				characterControl.actionState = "run";
				animation.Play("run");
		    	animation.wrapMode=WrapMode.Loop;
		    	characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 4*Time.deltaTime);	
			}
		}
		my_mTimer += mTime;
	}

	public virtual void AI_resetTimer(){
		// Strictly greater, so a slot pushed exactly to the end waits one more frame.
		if( Time.time - mTimer > my_mTimer){   // 상태 변화 후 모든 구간이 지나면 타이머를 리셋한다.
			AI_state = "none";
			mTimer = Time.time; 
		}
	}	
	
	public virtual void AI_visionCheck(){
		if( mVisionCheck <= Time.time) {
			// A random spacing of 1–2 s spreads the scans across frames and characters.
			mVisionCheck = Time.time + Random.Range(1f,2f);
			UnityScript.Lang.Array list = Hate.findEnemies(transform.position, 32, this.gameObject.layer); // 32m
			CharacterControl target = null;
			foreach( GameObject enemy in list) {
				target = (CharacterControl) enemy.GetComponent(typeof(CharacterControl));
				
				bool isEnemy = true;
				// Plants attack nothing and Robots attack every race; each other race skips only
				// the races listed. Any race not matched here stays hostile.
				switch(characterControl.Race)
				{
				case eRace.Tails:
					if( target.Race == eRace.Plants ||target.Race == eRace.Structure)
						isEnemy = false;
					break;
				case eRace.Plants:
					isEnemy = false;
					break;
				case eRace.Bugs:
					if( target.Race == eRace.Elementals ||target.Race == eRace.Robots)
						isEnemy = false;
					break;
				case eRace.Robots:
					isEnemy = true;
					break;
				case eRace.Elementals:
					if( target.Race == eRace.Plants ||target.Race == eRace.Bugs ||target.Race == eRace.Structure)
						isEnemy = false;
					break;
				case eRace.Structure:
					if( target.Race == eRace.Plants)
						isEnemy = false;
					break;
				}	
				
				// Skips dead targets, targets not accepting targeting, and invisible or blended
				// ones.
				if(isEnemy && target.hp > 0 && target.recieveTarget)
				if( target.getStatus("invisible") == null &&  
					target.getStatus("blend") == null 
				) {	
				
				// Within 12 units (144 squared) an enemy is seen in any direction; farther out,
				// only inside 60° of forward.
				if( (enemy.transform.position - transform.position).sqrMagnitude < 144) {	
					// Each qualifying enemy overwrites the previous one, so the last in list order
					// wins, though each one adds 5 hate.
					characterControl.myAttackTarget = enemy;
					characterControl.addHate(target.ActorNr, 5);
				}
				else{
					float angle = Vector3.Angle( transform.forward, enemy.transform.position- transform.position);
					if( angle < 60 && target.hp > 0) {	
						characterControl.myAttackTarget = enemy;
						characterControl.addHate(target.ActorNr, 5);
					}
				}	
				// Once a target is set, enter alert and restart the schedule at the selection
				// slot.
				if(characterControl.myAttackTarget) {
					characterControl.isAlert = true;
					mTimer = Time.time;
				}	
				
				}
			}			
		}
	}
}

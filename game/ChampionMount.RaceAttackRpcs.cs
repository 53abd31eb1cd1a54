/*
 * Turns the local player's mount attack input into per-mount attack routines. Each routine runs
 * here first and, when the Photon client is initialized, is also sent through ActionEvent under
 * the same method name and arguments. doNormalAttack picks a running ("rAttack") or normal
 * ("nAttack") variant from the current move speed, then dispatches on mMountType. doBeginCharge
 * and doReleaseCharge form a pair around the shared chargeStartTime field: begin refuses while it
 * is nonzero, and release turns the time elapsed since it into whole charged seconds. The RPC_*
 * coroutines return enumerators of per-mount routine objects for StartCoroutine, and the *_hit and
 * *_fire methods load their prefab from Resources on first use, cache it in a field and
 * instantiate it.
 */
using UnityEngine;
using System.Collections;

public partial class ChampionMount : MonoBehaviour {
	
	/// <summary>
	/// targetArray holds the target point at index 0 and an optional GameObject at index 1. Guards
	/// run in this order: ownership, game type, target parsing, action state, then cooldown.
	/// </summary>
	public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
	{
		// Only the owning instance starts and broadcasts attacks; any other instance returns here.
		if(!mChar.isMine){
			return;
		}
		
		// Game types below 4 refuse mount attacks and show a message through the camera's
		// "newGameMessage" handler.
		if(Game.mGameType<4)
		{
			Camera.main.SendMessage("newGameMessage","Cannot do normal attack here");
			return;
		}
		

		// Index 0 is unboxed straight to Vector3, so it must hold one. tDir is the raw offset from
		// this mount to the target, keeping its length; unlike the charge methods it is neither
		// flattened nor normalized.
		Vector3 targetPos = (Vector3)targetArray[0];
		Vector3 tDir = targetPos-this.transform.position;
		
		// The "as" cast gives null for anything that is not a GameObject. tID then stays 0 when
		// there is no object or it has no CharacterControl, so 0 means "no actor".
		GameObject tObj = targetArray[1] as GameObject;
		
		CharacterControl chrCtrl = null;
		int  tID = 0;
		
		if(tObj)
			chrCtrl = tObj.GetComponent(typeof(CharacterControl)) as CharacterControl;
		if(chrCtrl)
			tID = chrCtrl.ActorNr;
		
		// Attacks start only from the "standby" or "run" action states; any other state is ignored
		// without a message.
		if( mChar.actionState != "standby" && mChar.actionState != "run" ){
			return;
		}
		
		// A nonzero result means the nAttack timer is still running. The running-attack branch
		// below is gated by this same timer.
		if(mChar.isTimeOut(SkillName.nAttack)!=0){
			return;
		}
		
		// Speed splits into three bands. With runSpeed 10: speed 3 (at most 4) gives a normal
		// attack, speed 6 (above 4, at most 8) is refused with a message, and speed 9 (above 8)
		// gives a running attack.
		if(mChar.moveSpeed > mChar.runSpeed*0.4f){
			if(mChar.moveSpeed <= mChar.runSpeed*0.8f){
				Camera.main.SendMessage("newGameMessage","Not enough speed to run attack");
				return;
			}
			
			// Each case starts the coroutine locally, then broadcasts the same name and arguments.
			// The string passed to ActionEvent must match the method name exactly.
			switch(mMountType){
				case eMountType.Wolf:
					StartCoroutine( RPC_rAttack_wolf(this.transform.position, this.transform.forward, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_wolf", this.transform.position, this.transform.forward, tID);
					break;
					
				case eMountType.Bison:
					StartCoroutine( RPC_rAttack_bison(this.transform.position, this.transform.forward, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_bison", this.transform.position, this.transform.forward, tID);
					break;
					
				case eMountType.Panda:
					StartCoroutine( RPC_rAttack_panda(this.transform.position, this.transform.forward, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_panda", this.transform.position, this.transform.forward, tID);
					break;
				case eMountType.Whale:
					StartCoroutine( RPC_rAttack_whale(this.transform.position, this.transform.forward, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_whale", this.transform.position, this.transform.forward, tID);
					break;
				case eMountType.Cat:
					// A negative dot product means the target lies more than 90 degrees from
					// forward. The break skips the attack, and the return below still prevents a
					// normal attack.
					if(Vector3.Dot(this.transform.forward, tDir) < 0){
						Camera.main.SendMessage("newGameMessage","Can only attack front target");
						break;
					}
					// If the picked object is this mount itself, the aim becomes a point 12 units
					// straight ahead and the ID is cleared, so the routine gets a targetless
					// forward attack.
					if(tObj == this.gameObject){
						tDir = 12*this.transform.forward;
						tID = 0;
					}
					// Cat passes the target offset tDir rather than transform.forward, unlike the
					// wolf, bison, panda and whale cases.
					StartCoroutine( RPC_rAttack_cat(this.transform.position, tDir, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_cat", this.transform.position, tDir, tID);
					break;
				case eMountType.Chameleon:
					// The chameleon's running attack needs another actor: an empty pick (tID 0) or
					// a self pick is refused before the facing test.
					if(tID == 0 || tObj == this.gameObject){
						Camera.main.SendMessage("newGameMessage","No target selected");
						break;
					}
					if(Vector3.Dot(this.transform.forward, tDir) < 0){
						Camera.main.SendMessage("newGameMessage","Can only attack front target");
						break;
					}
					StartCoroutine( RPC_rAttack_chameleon(this.transform.position, this.transform.forward, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_chameleon", this.transform.position, this.transform.forward, tID);
					break;
				case eMountType.Rabbit:
					// Rabbit measures against the left side (-right). A negative dot product puts
					// the target on the right half, which is refused.
					if(Vector3.Dot(-this.transform.right, tDir) < 0){
						Camera.main.SendMessage("newGameMessage","Can only attack left target");
						break;
					}
					if(tObj == this.gameObject){
						// A self pick is replaced by a point 12 units to the left, matching the
						// left-only rule above.
						tDir = -12*this.transform.right;
						tID = 0;
					}
					StartCoroutine( RPC_rAttack_rabbit(this.transform.position, tDir, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_rabbit", this.transform.position, tDir, tID);
					break;
				case eMountType.Mole:
					// Mole passes tDir and tID without any facing check. RPC_rAttack_mole ignores
					// both and uses only mPos.
					StartCoroutine( RPC_rAttack_mole(this.transform.position, tDir, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_mole", this.transform.position, tDir, tID);
					break;
				case eMountType.Monkey:
					StartCoroutine( RPC_rAttack_monkey(this.transform.position, this.transform.forward, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_monkey", this.transform.position, this.transform.forward, tID);
					break;
				case eMountType.Sheep:
					StartCoroutine( RPC_rAttack_sheep(this.transform.position, this.transform.forward, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_sheep", this.transform.position, this.transform.forward, tID);
					break;
				case eMountType.Penguin:
					StartCoroutine( RPC_rAttack_penguin(this.transform.position, this.transform.forward, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_penguin", this.transform.position, this.transform.forward, tID);
					break;
				case eMountType.Bat:
					StartCoroutine( RPC_rAttack_bat(this.transform.position, this.transform.forward, tID) );
					
					if( PhotonClient.IsInitialized() )
						ActionEvent("RPC_rAttack_bat", this.transform.position, this.transform.forward, tID);
					break;
			}
			// Returning here keeps a running attack from also falling through into the
			// normal-attack switch below.
			return;
		}
	
		// Normal attacks: Wolf, Bison, Panda, Whale, Cat and Monkey aim along transform.forward
		// with no direction check, while the other mounts check facing and pass tDir.
		switch(mMountType){
			case eMountType.Wolf:
				StartCoroutine( RPC_nAttack_wolf(this.transform.position, this.transform.forward, tID) );
				
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_wolf", this.transform.position, this.transform.forward, tID);
				break;
				
			case eMountType.Bison:
				StartCoroutine( RPC_nAttack_bison(this.transform.position, this.transform.forward, tID) );
				
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_bison", this.transform.position, this.transform.forward, tID);
				break;
				
			case eMountType.Panda:
				StartCoroutine( RPC_nAttack_panda(this.transform.position, this.transform.forward, tID) );
				
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_panda", this.transform.position, this.transform.forward, tID);
				break;
			case eMountType.Whale:
				StartCoroutine( RPC_nAttack_whale(this.transform.position, this.transform.forward, tID) );
				
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_whale", this.transform.position, this.transform.forward, tID);
				break;
			case eMountType.Cat:
				StartCoroutine( RPC_nAttack_cat(this.transform.position, this.transform.forward, tID) );
				
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_cat", this.transform.position, this.transform.forward, tID);
				break;
			case eMountType.Chameleon:
				// Same front-half test as the running chameleon, but with no empty-target refusal:
				// tID 0 is allowed and is passed to the routine.
				if(Vector3.Dot(this.transform.forward, tDir) < 0){
					Camera.main.SendMessage("newGameMessage","Can only attack front target");
					break;
				}
				if(tObj == this.gameObject){
					tDir = 12*this.transform.forward;
					tID = 0;
				}
				StartCoroutine(RPC_nAttack_chameleon(this.transform.position, tDir, tID));
				
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_chameleon", this.transform.position, tDir, tID);
				break;
				
			case eMountType.Rabbit:
				// can only shoot the left...
				if(Vector3.Dot(-this.transform.right, tDir) < 0){
					Camera.main.SendMessage("newGameMessage","Can only attack left target");
					break;
				}
				if(tObj == this.gameObject){
					tDir = -12*this.transform.right;
					tID = 0;
				}
				StartCoroutine(RPC_nAttack_rabbit(this.transform.position, tDir, tID));
				
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_rabbit", this.transform.position, tDir, tID);
				break;
			case eMountType.Mole:
				 
				// Vector3.Angle never exceeds 180 degrees, so the 60-degree limit allows a
				// 120-degree cone around forward, measured against the Math.vFlat form of tDir.
				if(Vector3.Angle(this.transform.forward,Math.vFlat(tDir)) > 60f ){
					Camera.main.SendMessage("newGameMessage","Can only attack front target");
					break;
				}
				if(tObj == this.gameObject){
					// A self pick becomes a point 6 units ahead for the mole, half the 12 units
					// used by the other mounts.
					tDir = 6*this.transform.forward;
					tID = 0;
				}
				StartCoroutine(RPC_nAttack_mole(this.transform.position, tDir, tID));
				
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_mole", this.transform.position, tDir, tID);
				
				break;
			case eMountType.Monkey:
				StartCoroutine(RPC_nAttack_monkey(this.transform.position, this.transform.forward, tID));
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_monkey", this.transform.position, this.transform.forward, tID);
				break;
			case eMountType.Sheep:
				// Sheep allows up to 90 degrees, the whole front half. It does no self
				// substitution, so a self pick passes the mount's own ActorNr, which
				// RPC_nAttack_sheep_fire then treats as no target.
				if(Vector3.Angle(this.transform.forward,Math.vFlat(tDir)) > 90f ){
					Camera.main.SendMessage("newGameMessage","Can only attack front target");
					break;
				}
				StartCoroutine(RPC_nAttack_sheep(this.transform.position, tDir, tID));
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_sheep", this.transform.position, tDir, tID);
				break;
				
			case eMountType.Penguin:
				// Penguin uses the same 60-degree cone as the mole, with a 12-unit self-pick
				// fallback.
				if(Vector3.Angle(this.transform.forward,Math.vFlat(tDir)) > 60f ){
					Camera.main.SendMessage("newGameMessage","Can only attack front target");
					break;
				}
				if(tObj == this.gameObject){
					tDir = 12*this.transform.forward;
					tID = 0;
				}
				
				StartCoroutine( RPC_nAttack_penguin(this.transform.position, tDir, tID) );
				
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_penguin", this.transform.position, tDir, tID);
				break;
			case eMountType.Bat:
				// Bat repeats the penguin's rule: a 60-degree cone and a 12-unit forward point on
				// a self pick.
				if(Vector3.Angle(this.transform.forward,Math.vFlat(tDir)) > 60f ){
					Camera.main.SendMessage("newGameMessage","Can only attack front target");
					break;
				}
				if(tObj == this.gameObject){
					tDir = 12*this.transform.forward;
					tID = 0;
				}
				StartCoroutine( RPC_nAttack_bat(this.transform.position, tDir, tID) );
				
				if( PhotonClient.IsInitialized() )
					ActionEvent("RPC_nAttack_bat", this.transform.position, tDir, tID);
				break;
				
		}
			
	}
	
	/// <summary>
	/// Begins a charged attack with the same ownership, game-type and action-state guards as
	/// doNormalAttack, but behind its own cAttack timer.
	/// </summary>
	public virtual void doBeginCharge(UnityScript.Lang.Array targetArray)
	{
		if(!mChar.isMine){
			return;
		}
		
		if(Game.mGameType<4)
		{
			Camera.main.SendMessage("newGameMessage","Cannot do charge attack here");
			return;
		}
		
		
		// A nonzero chargeStartTime means a charge is already under way, so a repeated begin is
		// ignored.
		if(chargeStartTime != 0f){
			// charging
			return;
		}
		

		Vector3 targetPos = (Vector3)targetArray[0];
		// The direction here is the Math.vFlat form of the target offset, normalized to length 1,
		// so distance to the target is dropped.
		Vector3 tDir = Math.vFlat(targetPos-this.transform.position).normalized;
		
		GameObject tObj = targetArray[1] as GameObject;
		
		CharacterControl chrCtrl = null;
		int  tID = 0;
		
		if(tObj)
			chrCtrl = tObj.GetComponent(typeof(CharacterControl)) as CharacterControl;
		if(chrCtrl)
			tID = chrCtrl.ActorNr;
		
		if( mChar.actionState != "standby" && mChar.actionState != "run" ){
			return;
		}
		
		// The charge uses its own cAttack timer, separate from nAttack, and reports a timeout
		// instead of failing silently.
		if(mChar.isTimeOut(SkillName.cAttack)!=0){
			Camera.main.SendMessage("newGameMessage","Charged Attack Timeout.");
			return;
		}
		
		Camera.main.SendMessage("newGameMessage","Charging...");
		// RPC_cAttack1 is called directly rather than through StartCoroutine; the same call is
		// then broadcast.
		RPC_cAttack1(this.transform.position, tDir, tID);
		
		if( PhotonClient.IsInitialized() )
			ActionEvent("RPC_cAttack1", this.transform.position, tDir, tID);

	}
	
	/// <summary>
	/// Ends a charge. It is refused silently in low game types, and it depends on chargeStartTime
	/// being positive.
	/// </summary>
	public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray)
	{
		if(!mChar.isMine){
			return;
		}
		
		if(Game.mGameType<4)
		{
			return;
		}
		

		Vector3 targetPos = (Vector3)targetArray[0];
		Vector3 tDir = Math.vFlat(targetPos-this.transform.position).normalized;
		GameObject tObj = targetArray[1] as GameObject;
		
		CharacterControl chrCtrl = null;
		if(tObj)
			chrCtrl = tObj.GetComponent(typeof(CharacterControl)) as CharacterControl;
		
		if( mChar.actionState != "standby" && mChar.actionState != "run" ){
			return;
		}
		
		// A chargeStartTime of zero or less means no charge is in progress, so a release has
		// nothing to end.
		if(chargeStartTime <= 0){
			return;
		}
		
		// Whole seconds charged, floored and then clamped to the range 0 to 5. With a start at
		// 10.0, releasing at 12.7 gives floor(2.7) = 2, and releasing at 17.3 gives 7, clamped to
		// 5.
		int cTime = (int)Mathf.Clamp(Mathf.Floor(Time.time-chargeStartTime), 0, 5);
		
		// Less than one full second cancels the charge: RPC_cAttack0 runs with ID 0 and is
		// broadcast like the other calls.
		if(cTime < 1){
			Camera.main.SendMessage("newGameMessage","Charge canceled: not enough charged time");
			RPC_cAttack0(this.transform.position, this.transform.forward, 0);

			if( PhotonClient.IsInitialized() )
				ActionEvent("RPC_cAttack0", this.transform.position, this.transform.forward, 0);
			
			return;
		}
		
		Camera.main.SendMessage("newGameMessage","Charge Attack!");
		
		// The charged-seconds count travels in the third argument, the slot that carries a target
		// ID elsewhere.
		StartCoroutine( RPC_cAttack2(this.transform.position, this.transform.forward, cTime) );
		
		if( PhotonClient.IsInitialized() )
			ActionEvent("RPC_cAttack2", this.transform.position, this.transform.forward, cTime);
		

	}
	
	// WOLF
	public virtual IEnumerator RPC_nAttack_wolf(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Each RPC_* coroutine builds a routine object from its arguments and returns its
		// enumerator; the wolf's normal attack does not pass tID on.
		return new NAttackWolfGenerator(mPos, tDir, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_rAttack_wolf(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new RAttackWolfRoutine(mPos, tDir, this).GetEnumerator();
	}
	
	public virtual void RPC_nAttack_wolf_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		// The prefab is loaded once and cached in the field. If loading fails, every later call
		// tries again and logs an error.
		if(!wolfNAttackHitPrefab)
			wolfNAttackHitPrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/wolf_nAttack_hit", typeof(GameObject));
		if(wolfNAttackHitPrefab){
			Instantiate(wolfNAttackHitPrefab, hitPos, this.transform.rotation);
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
		// Hit sounds are throttled to one per 0.2 seconds. Hits at 1.00, 1.05 and 1.25 play sound
		// at 1.00 and 1.25 only, because the first sets nextWolfHitSoundTime to 1.20.
		if (nextWolfHitSoundTime < Time.time)
		{
			nextWolfHitSoundTime = Time.time + 0.2f;
			if (!audioClip_2)
			{
				audioClip_2 = (AudioClip)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Sounds/wolf_nAttack_hit", typeof(AudioClip));
			}
			if (audioClip_2)
			{
				// The clip is cached in audioClip_2 after its first load, just like the prefab
				// above.
				audio.PlayOneShot(audioClip_2, 1f);
			}
			else
			{
				Debug.LogError("Missing wolf_nAttack_hitFx sounds");
			}
		}
	}
	
	// BISON
	public virtual IEnumerator RPC_nAttack_bison(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Bison routines take position, direction and this mount, but no target ID.
		return new NAttackBisonGenerator(mPos, tDir, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_rAttack_bison(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new RAttackBisonGenerator(mPos, tDir, this).GetEnumerator();
	}

	public virtual void RPC_nAttack_bison_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!bisonNAttackHitPrefab)
			bisonNAttackHitPrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bison_nAttack_hit", typeof(GameObject));
		if(bisonNAttackHitPrefab){
			Instantiate(bisonNAttackHitPrefab, hitPos, this.transform.rotation);
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
		// Bison keeps its own throttle field, so wolf and bison hit sounds never block each other.
		if (nextBisonHitSoundTime < Time.time)
		{
			nextBisonHitSoundTime = Time.time + 0.2f;
			if (!bisonNAttackHitSound)
			{
				bisonNAttackHitSound = (AudioClip)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Sounds/bison_nAttack_hit", typeof(AudioClip));
			}
			if (bisonNAttackHitSound)
			{
				audio.PlayOneShot(bisonNAttackHitSound, 1f);
			}
			else
			{
				Debug.LogError("Missing bison_nAttack_hitFx sounds");
			}
		}
	}
	
	// PANDA
	public virtual IEnumerator RPC_nAttack_panda(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttackPandaGenerator(mPos, tDir, this).GetEnumerator();
	}
	
	public virtual void RPC_nAttack_panda_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!pandaNAttackHitPrefab)
			pandaNAttackHitPrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/panda_nAttack_hit");
		if(pandaNAttackHitPrefab){
			Instantiate(pandaNAttackHitPrefab, hitPos, this.transform.rotation);
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}
	
	public virtual IEnumerator RPC_rAttack_panda(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new RAttackPandaGenerator(mPos, tDir, this).GetEnumerator();
	}
	
	// WHALE
	
	public virtual IEnumerator RPC_nAttack_whale(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The whale routine likewise drops tID.
		return new NAttackWhaleGenerator(mPos, tDir, this).GetEnumerator();
	}
	
	public virtual void RPC_nAttack_whale_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!whaleNAttackHitPrefab)
			whaleNAttackHitPrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/whale_nAttack_hit");
		if(whaleNAttackHitPrefab){
			Instantiate(whaleNAttackHitPrefab, hitPos, this.transform.rotation);
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}
	
	public virtual IEnumerator RPC_rAttack_whale(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new RAttackWhaleGenerator(mPos, tDir, this).GetEnumerator();
	}
	
	// CAT
	public virtual IEnumerator RPC_nAttack_cat(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttackCatGenerator(mPos, tDir, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_rAttack_cat(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The cat's running routine is the only cat routine that takes the target ID.
		return new RAttackCatGenerator(mPos, tDir, tID, this).GetEnumerator();
	}

	public virtual void RPC_rAttack_cat_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!catRAttackHitPrefab)
			catRAttackHitPrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/cat_rAttack_hit");
		if(catRAttackHitPrefab){
			Instantiate(catRAttackHitPrefab, hitPos, this.transform.rotation);
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}
	
	// CHAMELEON
	public virtual IEnumerator RPC_nAttack_chameleon(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Both chameleon routines receive tID, which may be 0 for the normal attack.
		return new NAttackChameleonGenerator(mPos, tDir, tID, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_rAttack_chameleon(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new RAttackChameleonGenerator(mPos, tDir, tID, this).GetEnumerator();
	}
	
	public virtual void RPC_nAttack_chameleon_fire(Vector3 firePos, Vector3 fireDir, int tID)
	{
		if(!chameleonNAttackFirePrefab)
			chameleonNAttackFirePrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/chameleon_nAttack_fire");
		
		if(chameleonNAttackFirePrefab)
		{
			// The projectile faces along fireDir and is tagged with the owner's ActorNr. Its life
			// is a fixed 0.8, while the mole and sheep scale life by rangeMod.
			GameObject proj = (GameObject)Instantiate(chameleonNAttackFirePrefab, firePos, Quaternion.LookRotation(fireDir) );
			ProjectileControl projControl = (ProjectileControl)proj.GetComponent(typeof(ProjectileControl));
			projControl.Init(mChar.ActorNr);
			projControl.life = 0.8f;
			
			PvpMount_chameleon_nAttack projScript = proj.GetComponent(typeof(PvpMount_chameleon_nAttack)) as PvpMount_chameleon_nAttack;
			if(projScript){
				// The projectile script is handed this mount's GameObject.
				projScript.Init(this.gameObject);
			}
				
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}
	
	public virtual void RPC_nAttack_chameleon_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!chameleonNAttackHitPrefab)
			chameleonNAttackHitPrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/chameleon_nAttack_hit");
		if(chameleonNAttackHitPrefab){
			Instantiate(chameleonNAttackHitPrefab, hitPos, this.transform.rotation);
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}
	
	// RABBIT
	public virtual IEnumerator RPC_nAttack_rabbit(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Rabbit attacks are built by ProtoMount routine objects rather than rabbit-specific ones.
		return new ProtoMountNAttackRoutine(mPos, tDir, tID, this).GetEnumerator();
	}
	
	public virtual void RPC_nAttack_rabbit_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!rabbitNAttackHitPrefab)
			rabbitNAttackHitPrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/rabbit_nAttack_hit");
		if(rabbitNAttackHitPrefab){
			Instantiate(rabbitNAttackHitPrefab, hitPos, this.transform.rotation);
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}
	
	public virtual IEnumerator RPC_rAttack_rabbit(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new ProtoMountRAttackRoutine(mPos, tDir, tID, this).GetEnumerator();
	}
	
	// MOLE
	public virtual IEnumerator RPC_nAttack_mole(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttackMoleRoutine(mPos, tDir, tID, this).GetEnumerator();
	}
	
	public virtual void RPC_nAttack_mole_fire(Vector3 firePos, Vector3 fireDir, int tID)
	{
		if(!moleNAttackFirePrefab)
			moleNAttackFirePrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/mole_nAttack_fire");
		
		if(moleNAttackFirePrefab)
		{
			
			// The mole's projectile is rotated along Math.getTrajectoryVector toward the point
			// fireDir away from firePos, with 15 as the third argument.
			Quaternion projRot = Quaternion.LookRotation(Math.getTrajectoryVector(firePos, firePos+fireDir, 15f));
			GameObject proj = (GameObject)Instantiate(moleNAttackFirePrefab, firePos, projRot);
			ProjectileControl projControl = (ProjectileControl)proj.GetComponent(typeof(ProjectileControl));
			projControl.Init(mChar.ActorNr);
			// Life scales with rangeMod: with rangeMod 1.2 it becomes 12.
			projControl.life = 10*mChar.rangeMod;
				
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}
	
	
	public virtual void RPC_nAttack_mole_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!moleNAttackHitPrefab)
			moleNAttackHitPrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/mole_nAttack_hit");
		if(moleNAttackHitPrefab){
			Instantiate(moleNAttackHitPrefab, hitPos, this.transform.rotation);
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}
	
	public virtual IEnumerator RPC_rAttack_mole(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Only mPos reaches the mole's running routine; tDir and tID are ignored.
		return new RAttackMoleRoutine(mPos, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_rAttack_mole_fire(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		// This coroutine also keeps only the position; hitDir and hitID are unused.
		return new RAttackMoleFireRoutine(hitPos, this).GetEnumerator();
	}

	// MONKEY
	public virtual IEnumerator RPC_nAttack_monkey(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Monkey routines take only the position and this mount.
		return new NAttackMonkeyRoutine(mPos, this).GetEnumerator();
	}
	
	public virtual void RPC_nAttack_monkey_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!monkeyNAttackHitPrefab)
			monkeyNAttackHitPrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/monkey_nAttack_hit");
		if(monkeyNAttackHitPrefab){
			Instantiate(monkeyNAttackHitPrefab, hitPos, this.transform.rotation);
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}
	
	public virtual IEnumerator RPC_rAttack_monkey(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new RAttackMonkeyRoutine(mPos, this).GetEnumerator();
	}
	
	// SHEEP
	public virtual IEnumerator RPC_nAttack_sheep(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttackSheepRoutine(mPos, tDir, tID, this).GetEnumerator();
	}
	
	public virtual void RPC_nAttack_sheep_fire(Vector3 firePos, Vector3 fireDir, int tID)
	{
		if(!sheepNAttackFirePrefab)
			sheepNAttackFirePrefab =  (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/sheep_nAttack_fire", typeof(GameObject));
		
		if(sheepNAttackFirePrefab)
		{
			GameObject proj = (GameObject)Instantiate(sheepNAttackFirePrefab, firePos, Quaternion.LookRotation(fireDir) );
			ProjectileControl projControl = (ProjectileControl)proj.GetComponent(typeof(ProjectileControl));
			projControl.Init(mChar.ActorNr);
			projControl.life = 5*mChar.rangeMod;
			
			GameObject scriptTObj = null;
			// A target object is looked up in PhotonClient.ActorNrList only for a nonzero ID other
			// than this mount's own. Otherwise null reaches Init; for example, a self pick from
			// doNormalAttack arrives with the own ActorNr and gets null.
			if( tID != 0 && tID!=mChar.ActorNr ){
				scriptTObj = PhotonClient.ActorNrList[tID] as GameObject;
			}
			
			PvpMount_sheep_nAttack projScript = (PvpMount_sheep_nAttack) proj.GetComponent(typeof(PvpMount_sheep_nAttack));
			if(projScript){
				projScript.Init(scriptTObj);
			}
				
		}else{
			Debug.LogError("Cannot find sheep_nAttack_fire effect");
		}
	}
	
	public virtual void RPC_nAttack_sheep_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!sheepNAttackHitPrefab)
			sheepNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/sheep_nAttack_hit", typeof(GameObject));
		if(sheepNAttackHitPrefab){
			Instantiate(sheepNAttackHitPrefab, hitPos, this.transform.rotation);
		}else{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}
	
	public virtual IEnumerator RPC_rAttack_sheep(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The sheep's running routine takes no target ID, unlike its normal attack.
		return new RAttackSheepGenerator(mPos, tDir, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_nAttack_penguin(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Penguin routines take no target ID, so a self-pick reset of tID to 0 has no effect on
		// them.
		return new NAttackPenguinGenerator(mPos, tDir, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_rAttack_penguin(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new RAttackPenguinGenerator(mPos, tDir, this).GetEnumerator();
	}
	
	
}

/*
 * Coroutines here play the mole, monkey and sheep mount attacks. Each one marks mChar as attacking
 * under a command name, snaps to the given position, sets movement, and may play a voice line. It
 * then advances in timed waits and stops as soon as actionState is no longer "attack". Damage and
 * projectile firing run only on the owning client (isMine); fire calls are applied locally and
 * then replayed elsewhere through ActionEvent. Clips and prefabs are loaded from Resources on
 * first use and cached in fields, and a clean finish returns the character to "standby".
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class ChampionMount : MonoBehaviour
{
	/// <summary>
	/// Fires a shot at the actor that tID indexes in PhotonClient.ActorNrList; mPos+tDir is the
	/// fallback aim point when that entry gives no object.
	/// </summary>
	public virtual IEnumerator nAttack_mole(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "nAttack";
		// The timeout is registered under the "nAttack" key, which every attack in this file also
		// uses, including the rAttack ones.
		mChar.addTimeOut("nAttack",1f);
		transform.position = mPos;
		animation.CrossFade("nAttack",0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		// Voices play while the pvoice pref is nonzero (an unset pref reads as 1). They are heard
		// by the owner, or in game types above 4 by players whose Game.mTeam equals the original
		// layer minus 7, at volume 1 for the owner and 0.75 otherwise.
		if(PlayerPrefs.GetInt("pvoice",1) != 0)
			if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer -7)
				if(Random.Range(0,2) == 1){
					// The clip is cached after the first successful load; if it is missing, the
					// load is retried and the error logged on every attack.
					if(!moleNAttack1Voice) moleNAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/nAttack1",typeof(AudioClip));
					if(moleNAttack1Voice)
						audio.PlayOneShot(moleNAttack1Voice,mChar.isMine? 1 : 0.75f);
					else
						Debug.LogError("Cannot find mole_nAttack1 voice");
				}
				else{
					if(!moleNAttack2Voice) moleNAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/nAttack2",typeof(AudioClip));
					if(moleNAttack2Voice)
						audio.PlayOneShot(moleNAttack2Voice,mChar.isMine? 1 : 0.75f);
					else
						Debug.LogError("Cannot find mole_nAttack2 voice");
				}
		// The shot leaves 0.4 s into the attack, and the standby reset follows 0.2 s later.
		yield return new WaitForSeconds(0.4f);
		if(mChar.actionState == "attack") {
			if(mChar.isMine && Game.mGameType > 4){
				GameObject actorClient = (GameObject)PhotonClient.ActorNrList[tID];
				Vector3 enemyPos = mPos+tDir;
				// A null or destroyed actor object tests false, leaving the aim point at
				// mPos+tDir.
				if(actorClient) enemyPos = actorClient.collider.bounds.center;
				
				// The default muzzle offset is rotated into world space. If the weapon has a child
				// named firePoint, its offset from this transform replaces the default.
				Vector3 firePos = transform.TransformDirection(new Vector3(0.2f,2.7f,0.32f));
				Transform firePoint = Math.findChildObject(mChar.mWep1.transform,"firePoint");
				if(firePoint) firePos = firePoint.position-transform.position;
				
				Vector3 iPos = transform.position+firePos;
				// iDir is left unnormalized. Example: mount at the origin facing +z with the
				// default offset, and an enemy centered at (0,1,5), gives iDir = (-0.2,-1.7,4.68).
				Vector3 iDir = enemyPos-transform.position-firePos;
				// The shot is applied locally first, then broadcast only when the Photon client is
				// initialized.
				RPC_nAttack_mole_fire(iPos,iDir,0);
				if ( PhotonClient.IsInitialized() ) ActionEvent( "RPC_nAttack_mole_fire", iPos,iDir, 0 );
			}
			yield return new WaitForSeconds(0.2f);
		}
		if(mChar.actionState != "attack") yield break;
		// The command check keeps this from resetting an attack that replaced this one during a
		// wait.
		if(mChar.actionState == "attack" && mChar.myCommand == "nAttack"){
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// Remote copies get their position and direction targets set to where the attack left
			// the mount.
			if(!mChar.isMine){
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
	
	/// <summary>
	/// A mole dash: the mount keeps moving forward at speed 9 while it fires.
	/// </summary>
	public virtual IEnumerator rAttack_mole(Vector3 mPos)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "rAttack";
		mChar.addTimeOut("nAttack",0.5f);
		
		transform.position = mPos;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 9;
		if(PlayerPrefs.GetInt("pvoice",1) != 0 && ( ( mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer -7 ))))
		{
			if(!moleCastVoice) moleCastVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/cast",typeof(AudioClip));
			if(moleCastVoice)
				audio.PlayOneShot(moleCastVoice,mChar.isMine? 1 : 0.75f);
			else
				Debug.LogError("Cannot find mole_rAttack voice");
		}
		yield return new WaitForSeconds(0.1f);
		// Stops here if the attack was interrupted during the 0.1 s wait.
		if(mChar.actionState != "attack") yield break;
		if(mChar.actionState == "attack") {
			if(mChar.isMine && Game.mGameType > 4){
				StartCoroutine(RPC_rAttack_mole_fire(transform.position,transform.forward,0));
				if ( PhotonClient.IsInitialized() ) ActionEvent( "RPC_rAttack_mole_fire", transform.position, transform.forward, 0 );
			}
			yield return new WaitForSeconds(0.1f);
		}
		if(mChar.actionState == "attack" && mChar.myCommand == "rAttack"){
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if(!mChar.isMine){
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
	
	/// <summary>
	/// Spawns the burst effect, waits 1 s, then spawns the hit effect and deals area damage at
	/// hitPos.
	/// </summary>
	public virtual IEnumerator RPC_rAttack_mole_fire(Vector3 hitPos)
	{
		if(!moleRAttackFirePrefab) moleRAttackFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/mole_rAttack_fire");
		if(moleRAttackFirePrefab)
			Instantiate(moleRAttackFirePrefab,hitPos,Quaternion.Euler(270,90,0));
		else
			Debug.LogError("Cannot find mole_rAttack_fire effect");
		yield return new WaitForSeconds(1);
		if(!moleRAttackHitPrefab) moleRAttackHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/mole_rAttack_hit");
		if(moleRAttackHitPrefab)
			Instantiate(moleRAttackHitPrefab,hitPos,Quaternion.identity);
		else
			Debug.LogError("Cannot find mole_rAttack_hit effect");
		if(mChar.isMine){
			// 130816 sets the bits for layers 8 through 16; this object's own layer bit is then
			// subtracted from that mask.
			int layerMask = 130816-(1<<(gameObject.layer));
			// The area is centered half a unit below hitPos.
			Array targetList = Damage.FindAreaTarget(hitPos-0.5f*Vector3.up,4,3f,layerMask);
			foreach(GameObject target in targetList){
				// Damage is 1.5 × atk truncated to an int (atk 25 gives 37). The push direction
				// runs from the hit point to the target, flattened and normalized.
				mChar.hit(1,target,(int)(1.5f*mChar.atk),1,0,Math.vFlat(target.transform.position-hitPos).normalized);
			}
		}
	}
	
	public virtual IEnumerator nAttack_monkey(Vector3 mPos)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "nAttack";
		mChar.addTimeOut("nAttack",1.5f);
		transform.position = mPos;
		animation.CrossFade("nAttack",0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		yield return new WaitForSeconds(0.2f);
		if(mChar.actionState != "attack") yield break;
		
		// This sound plays for every viewer, unlike the voice below, which needs the allied-team
		// check and is never gated on isMine alone.
		if(!monkeyNAttackSound) monkeyNAttackSound = (AudioClip)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Sounds/monkey_nAttack",typeof(AudioClip));
		if(monkeyNAttackSound)
			audio.PlayOneShot(monkeyNAttackSound,1);
		else
			Debug.LogError("Missing monkey_nAttackFx sounds");
		if(PlayerPrefs.GetInt("pvoice",1) != 0 && Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer -7)
		{
			if(!monkeyNAttack1Voice) monkeyNAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/nAttack1",typeof(AudioClip));
			if(monkeyNAttack1Voice)
				audio.PlayOneShot(monkeyNAttack1Voice,mChar.isMine? 1 : 0.75f);
			else
				Debug.LogError("Cannot find monkey_nAttack voice");
		}
		
		yield return new WaitForSeconds(0.2f);
		if(mChar.actionState != "attack") yield break;

		// Two strikes land at 0.6 s and 0.8 s, each preceded by its own interruption check.
		for(int i = 0; i < 2; i++){
			yield return new WaitForSeconds(0.2f);
			if(mChar.actionState != "attack") yield break;
			if(mChar.isMine){
				int layerMask = 130816-(1<<(gameObject.layer));
				// Targets are searched in a box starting at the mount and extending along its
				// facing.
				Array targetList = Damage.FindRecTarget(transform.position,transform.forward,1,1,3,3,layerMask);
				foreach(GameObject target in targetList){
					// Each strike deals 0.7 × atk (atk 25 gives 17). The hit effect appears only
					// when hit returns nonzero, at the target's bounds point nearest to 2 units
					// above the mount.
					if(mChar.hit(1,target,(int)(0.7f*mChar.atk),1,0,0.3f*transform.forward) != 0){
						Vector3 iPos = target.collider.ClosestPointOnBounds(transform.position+2*Vector3.up);
						RPC_nAttack_monkey_hit(iPos,transform.forward,0);
						// This broadcast does not check PhotonClient.IsInitialized, unlike the
						// other fire events.
						ActionEvent("RPC_nAttack_monkey_hit",iPos,transform.forward,0);
					}
				}	
			}
		}
		yield return new WaitForSeconds(0.2f);
	
		if(mChar.actionState == "attack" && mChar.myCommand == "nAttack"){
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if(!mChar.isMine){
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
	
	/// <summary>
	/// A monkey spin: it moves forward at speed 9 and pulses area damage around itself.
	/// </summary>
	public virtual IEnumerator rAttack_monkey(Vector3 mPos)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "rAttack";
		// The 5 s timeout covers the 1.3 s run of the spin.
		mChar.addTimeOut("nAttack",5f);
		transform.position = mPos;
		animation.CrossFade("rAttack",0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 9;
		yield return new WaitForSeconds(0.3f);
		
		if(mChar.actionState != "attack") yield break;
		if(!monkeyRAttackPrefab) monkeyRAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/monkey_rAttack",typeof(GameObject));
		if(monkeyRAttackPrefab)
			mChar.createEffect(monkeyRAttackPrefab,transform.position,transform.rotation);
		else
			Debug.LogError("Cannot find monkey_rAttack effect");
		if(PlayerPrefs.GetInt("pvoice",1) != 0 && Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer -7)
		{
			if(!monkeyCastVoice) monkeyCastVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/cast",typeof(AudioClip));
			if(monkeyCastVoice)
				audio.PlayOneShot(monkeyCastVoice,mChar.isMine? 1 : 0.75f);
			else
				Debug.LogError("Cannot find monkey_rAttack voice");
		}
		
		// Five pulses land at 0.5 s through 1.3 s. Each pulse searches around the current
		// position, so the area travels with the mount.
		for(int i = 0; i < 5; i++){
			yield return new WaitForSeconds(0.2f);
			if(mChar.actionState != "attack") yield break;
			if(mChar.isMine){
				int layerMask = 130816-(1<<(gameObject.layer));
				Array targetList = Damage.FindAreaTarget(transform.position,6,3f,layerMask);
				foreach(GameObject target in targetList){
					// Each pulse deals talAdjust(30) with a zero push direction.
					mChar.hit(1,target,mChar.talAdjust(30),1,0,Vector3.zero);
				}
			}
		}
		if(mChar.actionState == "attack" && mChar.myCommand == "rAttack"){
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if(!mChar.isMine){
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
	
	/// <summary>
	/// The aim point is fixed from the arguments before any wait, so later movement does not change
	/// it.
	/// </summary>
	public virtual IEnumerator nAttack_sheep(Vector3 mPos, Vector3 tDir, int tID)
	{
		Vector3 enemyPos = mPos+tDir;
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "nAttack";
		// The 3 s timeout exceeds the 1.8 s run of this attack.
		mChar.addTimeOut("nAttack",3f);
		transform.position = mPos;
		animation.CrossFade("nAttack",0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		yield return new WaitForSeconds(0.3f);
		if(mChar.actionState != "attack") yield break;
		
		if(PlayerPrefs.GetInt("pvoice",1) != 0 && ( ( mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer -7 ))))
		{
			if(!sheepNAttack1Voice) sheepNAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/nAttack1",typeof(AudioClip));
			if(sheepNAttack1Voice)
				audio.PlayOneShot(sheepNAttack1Voice,mChar.isMine? 1 : 0.75f);
			else
				Debug.LogError("Cannot find sheep_nAttack voice");
		}
		
		if(!sheepNAttackPrefab) sheepNAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/sheep_nAttack",typeof(GameObject));
		if(sheepNAttackPrefab)
			mChar.createEffect(sheepNAttackPrefab,transform.position,transform.rotation);
		else
			Debug.LogError("Cannot find sheep_nAttack effect");
		// The projectile leaves at 1.2 s: the 0.3 s windup plus this 0.9 s wait.
		yield return new WaitForSeconds(0.9f);
		if(mChar.actionState != "attack") yield break;
		if(mChar.isMine && Game.mGameType >= 5){
			// The shot starts 3 units above the starting position mPos, not above where the mount
			// is now.
			Vector3 iPos = mPos+3*Vector3.up;
			Vector3 iDir = (enemyPos - iPos).normalized;
			RPC_nAttack_sheep_fire(iPos,transform.forward,tID);
			// The shot is sent with the mount's forward direction and the target id tID.
			if ( PhotonClient.IsInitialized() ) ActionEvent( "RPC_nAttack_sheep_fire", iPos, transform.forward, tID );
		}
		yield return new WaitForSeconds(0.6f);
		
		if(mChar.actionState == "attack" && mChar.myCommand == "nAttack"){
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if(!mChar.isMine){
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
}

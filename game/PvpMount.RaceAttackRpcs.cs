/*
 * Drives the attacks of a PvP mount. doNormalAttack runs only on the owning client: it checks
 * action state, game type, the nAttack timer and the aim, picks a normal or a run attack from the
 * current speed, starts the matching per-mount coroutine, and, when PhotonClient is initialized,
 * hands ActionEvent that coroutine's name and the same three arguments. Each coroutine turns the
 * mount, cross-fades mChar.aniNormalAttack, aims trigger objects from nAttackTriggerList or
 * rAttackTriggerList and calls Init on their attack components. It raises mChar.isInAttack, and
 * for several mounts mChar.isInvincible, only around that step. Branches on mChar.isNetworkActor
 * let one coroutine aim either from local data or with random spread. The _hit and _fire methods
 * load a prefab from Resources once into a cached field, then spawn a hit effect or a projectile
 * driven by ProjectileControl.
 */
using UnityEngine;
using System.Collections;

public partial class PvpMount : MonoBehaviour
{
	#region // Mount Functions
	
	/// <summary>
	/// targetArray must hold a Vector3 aim point at index 0 and a GameObject, which may be null, at
	/// index 1; the casts throw if the types differ. tDir runs from the mount to that point and is
	/// not normalized, so its length is the distance to the point.
	/// </summary>
	public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
	{
		// Only the instance whose mChar.isMine is set starts attacks; every other instance returns
		// without doing anything.
		if(!mChar.isMine) return;
		
		Vector3 tPos = (Vector3) targetArray[0];
		Vector3 tDir = tPos - transform.position;
		
		GameObject target = (GameObject) targetArray[1];
		CharacterControl targetChar = null;
		int targetID = 0;
		if(target) targetChar = (CharacterControl) target.GetComponent(typeof(CharacterControl));
		else Debug.Log(target);
		// targetID stays 0 when there is no target object or it has no CharacterControl. The
		// coroutines treat 0 as "no target" and skip the actor lookup.
		if(targetChar) targetID = targetChar.ActorNr;	
		
		// Attacks start only from the standby or run action states; any other state ignores the
		// input without a message.
		if(mChar.actionState == "standby" || mChar.actionState == "run")
		{
			// Game types below 4 refuse the attack with a message and never reach the timer or
			// speed checks.
			if(Game.mGameType < 4)
				Camera.main.SendMessage("newGameMessage", "Cannot do normal attack here");
			else
			{
				// A positive value from isTimeOut for the nAttack key ends the call here with no
				// message.
				if(mChar.isTimeOut("nAttack") > 0) return;
				// Speed picks the attack. With runSpeed 10, a moveSpeed of 3 (at most 4) gives a
				// normal attack, 6 (above 4, at most 8) only shows a message, and 9 (above 8)
				// gives a run attack.
				if(mChar.moveSpeed <= 0.4f * mChar.runSpeed)
				{
					// Each case starts the coroutine locally first, then gives ActionEvent the
					// name of that coroutine with the same position, direction and targetID.
					// Mounts without an aim check pass transform.forward instead of tDir.
					switch(mMountType)
					{
					case eMountType.Wolf:
						StartCoroutine(RPC_nAttack_wolf(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_wolf",transform.position,transform.forward,targetID);
					break;
					case eMountType.Bison:
						StartCoroutine(RPC_nAttack_bison(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_bison",transform.position,transform.forward,targetID);
					break;
					case eMountType.Panda:
						StartCoroutine(RPC_nAttack_panda(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_panda",transform.position,transform.forward,targetID);
					break;
					case eMountType.Whale:
						StartCoroutine(RPC_nAttack_whale(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_whale",transform.position,transform.forward,targetID);
					break;
					case eMountType.Cat:
						StartCoroutine(RPC_nAttack_cat(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_cat",transform.position,transform.forward,targetID);
					break;
					case eMountType.Chameleon:
						// A negative dot product means the aim point lies behind the mount. For
						// example, forward (0,0,1) and tDir (0,0,-3) give -3, and the attack is
						// refused.
						if(Vector3.Dot(transform.forward,tDir) < 0)
							Camera.main.SendMessage("newGameMessage", "Can only attack front target");
						else
						{
							// Aiming at the mount itself becomes a straight shot: tDir is set to
							// 12 units along forward, and targetID is cleared so that no actor is
							// looked up.
							if(target == gameObject)
							{
								tDir = 12 * transform.forward;
								targetID = 0;
							}
							StartCoroutine(RPC_nAttack_chameleon(transform.position,tDir,targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_chameleon",transform.position,tDir,targetID);
						}
					break;
					case eMountType.Rabbit:
						// The rabbit attacks to its left, since -transform.right is its left side.
						// A point on the right gives a negative dot product and is refused.
						if(Vector3.Dot(-transform.right,tDir) < 0)
							Camera.main.SendMessage("newGameMessage", "Can only attack left target");
						else
						{
							if(target == gameObject)
							{
								// A self-target becomes a shot 12 units straight to the left.
								tDir = -12 * transform.right;
								targetID = 0;
							}
							StartCoroutine(RPC_nAttack_rabbit(transform.position,tDir,targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_rabbit",transform.position,tDir,targetID);
						}
					break;
					case eMountType.Mole:
						// The mole uses an angle cone rather than a half-space. Anything more than
						// 60 degrees from forward, measured against Math.vFlat of tDir, is
						// refused.
						if(Vector3.Angle(transform.forward,Math.vFlat(tDir)) > 60f)
							Camera.main.SendMessage("newGameMessage", "Can only attack front target");
						else
						{
							if(target == gameObject)
							{
								// The mole's self-target shot is shorter than the others, at 6
								// units.
								tDir = 6 * transform.forward;
								targetID = 0;
							}
							StartCoroutine(RPC_nAttack_mole(transform.position,tDir,targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_mole",transform.position,tDir,targetID);
						}
					break;
					case eMountType.Monkey:
						StartCoroutine(RPC_nAttack_monkey(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_monkey",transform.position,transform.forward,targetID);
					break;
					case eMountType.Sheep:
						// The sheep allows a wider 90 degree cone and has no self-target case, so
						// tDir and targetID are passed on unchanged.
						if(Vector3.Angle(transform.forward,Math.vFlat(tDir)) > 90f)
							Camera.main.SendMessage("newGameMessage", "Can only attack front target");
						else
						{
							StartCoroutine(RPC_nAttack_sheep(transform.position,tDir,targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_sheep",transform.position,tDir,targetID);
						}
					break;
					case eMountType.Penguin:
						// The penguin and the bat share the mole's 60 degree cone and the 12 unit
						// self-target shot.
						if(Vector3.Angle(transform.forward,Math.vFlat(tDir)) > 60f)
							Camera.main.SendMessage("newGameMessage", "Can only attack front target");
						else
						{
							if(target == gameObject)
							{
								tDir = 12 * transform.forward;
								targetID = 0;
							}
							StartCoroutine(RPC_nAttack_penguin(transform.position,tDir,targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_penguin",transform.position,tDir,targetID);
						}
					break;
					case eMountType.Bat:
						if(Vector3.Angle(transform.forward,Math.vFlat(tDir)) > 60f)
							Camera.main.SendMessage("newGameMessage", "Can only attack front target");
						else
						{
							if(target == gameObject)
							{
								tDir = 12 * transform.forward;
								targetID = 0;
							}
							StartCoroutine(RPC_nAttack_bat(transform.position,tDir,targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_bat",transform.position,tDir,targetID);
						}
					break;
					}			
				}
				else if(mChar.moveSpeed <= 0.8f * mChar.runSpeed)
				{
					// Speeds between 40% and 80% of runSpeed allow neither attack; the player only
					// gets this message.
					Camera.main.SendMessage("newGameMessage", "Not enough speed to run attack");
				}
				else // Run attack
				{				
					// Run attacks use their own coroutines. Cat, chameleon and rabbit repeat an
					// aim check here, while the other mounts go straight ahead.
					switch(mMountType)
					{
					case eMountType.Wolf:
						StartCoroutine(RPC_rAttack_wolf(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_wolf",transform.position,transform.forward,targetID);
					break;
					case eMountType.Bison:
						StartCoroutine(RPC_rAttack_bison(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_bison",transform.position,transform.forward,targetID);
					break;
					case eMountType.Panda:
						StartCoroutine(RPC_rAttack_panda(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_panda",transform.position,transform.forward,targetID);
					break;
					case eMountType.Whale:
						StartCoroutine(RPC_rAttack_whale(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_whale",transform.position,transform.forward,targetID);
					break;
					case eMountType.Cat:						
						// The cat's run attack has a front check and a self-target case, which its
						// normal attack does not have.
						if(Vector3.Dot(transform.forward,tDir) < 0)
							Camera.main.SendMessage("newGameMessage", "Can only attack front target");
						else
						{
							if(target == gameObject)
							{
								tDir = 12 * transform.forward;
								targetID = 0;
							}
							StartCoroutine(RPC_rAttack_cat(transform.position,tDir,targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_cat",transform.position,tDir,targetID);
						}
					break;
					case eMountType.Chameleon:
						// The chameleon's run attack needs a selected actor. A targetID of 0
						// passes only when the clicked object is the mount itself.
						if(targetID == 0 && target != gameObject) 
							Camera.main.SendMessage("newGameMessage", "No target selected");
						else
						{
							if(Vector3.Dot(transform.forward,tDir) < 0)
								Camera.main.SendMessage("newGameMessage", "Can only attack front target");
							else
							{
								// After the checks, the chameleon's run attack still passes
								// transform.forward rather than tDir.
								StartCoroutine(RPC_rAttack_chameleon(transform.position,transform.forward,targetID));
								if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_chameleon",transform.position,transform.forward,targetID);
							}
						}
					break;
					case eMountType.Rabbit:
						if(Vector3.Dot(-transform.right,tDir) < 0)
							Camera.main.SendMessage("newGameMessage", "Can only attack left target");
						else
						{
							if(target == gameObject)
							{
								tDir = -12 * transform.right;
								targetID = 0;
							}
							StartCoroutine(RPC_rAttack_rabbit(transform.position,tDir,targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_rabbit",transform.position,tDir,targetID);
						}
					break;
					case eMountType.Mole:
						// The mole's run attack has no angle or target check and passes the raw,
						// unnormalized tDir.
						StartCoroutine(RPC_rAttack_mole(transform.position,tDir,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_mole",transform.position,tDir,targetID);
					break;
					case eMountType.Monkey:
						StartCoroutine(RPC_rAttack_monkey(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_monkey",transform.position,transform.forward,targetID);
					break;
					case eMountType.Sheep:
						StartCoroutine(RPC_rAttack_sheep(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_sheep",transform.position,transform.forward,targetID);
					break;
					case eMountType.Penguin:
						StartCoroutine(RPC_rAttack_penguin(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_penguin",transform.position,transform.forward,targetID);
					break;
					case eMountType.Bat:
						StartCoroutine(RPC_rAttack_bat(transform.position,transform.forward,targetID));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_rAttack_bat",transform.position,transform.forward,targetID);
					break;
					}
				}
			}
		}

	}

	/// <summary>
	/// Charged attacks are not offered here: doBeginCharge only reports that through
	/// newGameMessage, and doReleaseCharge does nothing. Both are virtual, so a subclass can
	/// override them.
	/// </summary>
	public virtual void doBeginCharge(UnityScript.Lang.Array targetArray)
	{
		Camera.main.SendMessage("newGameMessage", "This character cannot use charged attack");
	}
	
	public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray)
	{
	
	}

	#endregion

	#region // Wolf
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_wolf(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The raw tDir is assigned here; doNormalAttack passes transform.forward for the wolf, so
		// the facing does not change.
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.18f);
		// Every coroutine in this class clears isInvincible at its start. Mounts that later set it
		// to 1 clear it again at their end.
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.1f);

		// For a non-network actor, each trigger is turned along Math.vFlat of the vector from that
		// trigger to mPos, the position captured when the attack began. An extra 0.05 s wait
		// follows.
		if(!mChar.isNetworkActor)
		{
			for(int i=0;i<nAttackTriggerList.Length;i++)
			{
				nAttackTriggerList[i].transform.forward = Math.vFlat(mPos - nAttackTriggerList[i].transform.position);
			}
			yield return new WaitForSeconds(0.05f);
		}
		else
		{
			// For a network actor, with a chance of about 0.8 (Random.value above 0.2), each
			// trigger gets its own random yaw within plus or minus 15 degrees around
			// Math.vFlat(tDir). Otherwise the triggers keep their last facing.
			if(Random.value>0.2f)
			{
				for(int i=0;i<nAttackTriggerList.Length;i++)
				{
					Quaternion tRot = Quaternion.AngleAxis(Random.Range(-15f, 15f),Vector3.up);
					nAttackTriggerList[i].transform.forward =  tRot*Math.vFlat(tDir);
				}
			}
		}

		// isInAttack is 1 only while the triggers initialize, plus a short tail. For a local wolf
		// with three triggers, it rises at 0.1 + 0.05 = 0.15 s and falls at 0.15 + 3 × 0.04 + 0.05
		// = 0.32 s.
		mChar.isInAttack = 1;
		// Every trigger in nAttackTriggerList is fired in turn.
		int trigId = nAttackTriggerList.Length;
		for(int i=0;i<trigId;i++)
		{
			// Each trigger must carry a PvpMount_wolf_nAttack component, because the result of
			// GetComponent is used without a check.
			nAttackTriggerList[i].GetComponent<PvpMount_wolf_nAttack>().Init(mChar);
			yield return new WaitForSeconds(0.04f);
		}		
		yield return new WaitForSeconds(0.05f);
		mChar.isInAttack = 0;
	}

	/// <summary>
	/// Spawns the hit effect at hitPos with the mount's rotation. The prefab is loaded once and
	/// kept in wolfNAttackHitPrefab; a failed load is tried again on the next hit and logs an error
	/// each time.
	/// </summary>
	public virtual void RPC_nAttack_wolf_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!wolfNAttackHitPrefab)
			wolfNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/wolf_nAttack_hit",typeof(GameObject));
		if(wolfNAttackHitPrefab) 
			Instantiate(wolfNAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");

		// Sound effect, reduce number of effects
		if(nextWolfHitSoundTime < Time.time)			
		{
			// Hit sounds are limited to one per 0.2 s. Hits at 1.00, 1.05 and 1.25 s play at 1.00,
			// skip 1.05 (the next allowed time is 1.20) and play at 1.25. The time advances even
			// when the clip cannot be loaded.
			nextWolfHitSoundTime = Time.time + 0.2f;
			if(!wolfNAttackHitSound)
				wolfNAttackHitSound = (AudioClip) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Sounds/wolf_nAttack_hit",typeof(AudioClip));
			if(wolfNAttackHitSound) audio.PlayOneShot(wolfNAttackHitSound,1f);
			else Debug.LogError("Missing wolf_nAttack_hitFx sounds");
		}
	}

	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_wolf(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Run attacks face Math.vFlat(tDir). Each run trigger gets an explicit rotation through
		// Init instead of having its transform turned.
		transform.forward = Math.vFlat(tDir);
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.12f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.05f);

		// Setup Trigger Directon
		mChar.isInAttack = 1;
		for(int i=0;i<rAttackTriggerList.Length;i++)
		{	
			Quaternion tRot = transform.rotation;
			// Local actors aim each trigger with LookRotation toward mPos; network actors hand
			// every trigger the mount's current rotation.
			if(!mChar.isNetworkActor)
				tRot = Quaternion.LookRotation(Math.vFlat(mPos - rAttackTriggerList[i].transform.position));

			rAttackTriggerList[i].GetComponent<PvpMount_wolf_rAttack>().Init(mChar,tRot);
			// Triggers fire 0.05 s apart, so with n triggers isInAttack stays 1 for about n × 0.05
			// + 0.05 s.
			yield return new WaitForSeconds(0.05f);
		}		
		yield return new WaitForSeconds(0.05f);
		mChar.isInAttack = 0;
	}
	#endregion
	#region // Bison
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_bison(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.forward = tDir;
		// CrossFade without a fade length uses Unity's default fade time, so the bison's blend is
		// slower than those given explicitly elsewhere.
		mChar.animation.CrossFade(mChar.aniNormalAttack);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.05f);

		if(!mChar.isNetworkActor)
		{
			// Locally, only trigger 0 is aimed at mPos. The loop below still initializes every
			// trigger, and the others keep the facing they already had.
			nAttackTriggerList[0].transform.forward = Math.vFlat(mPos - nAttackTriggerList[0].transform.position);
			yield return new WaitForSeconds(0.05f);
		}
		else
		{
			if(Random.value>0.2f)
			{
				for(int i=0;i<nAttackTriggerList.Length;i++)
					nAttackTriggerList[i].transform.forward = Quaternion.AngleAxis(Random.Range(-15f, 15f),Vector3.up) * Math.vFlat(tDir);
			}
		}

		mChar.isInAttack = 1;
		// Bison fires all triggers, as wolf does.
		for(int i=0;i<nAttackTriggerList.Length;i++)
		{
			nAttackTriggerList[i].GetComponent<PvpMount_bison_nAttack>().Init(mChar);
			yield return new WaitForSeconds(0.04f);
		}		
		yield return new WaitForSeconds(0.05f);
		mChar.isInAttack = 0;
	}

	/// <summary>
	/// Uses the same one-time prefab load, effect and 0.2 s sound limit as the wolf hit. Its own
	/// cached fields and timestamp keep the two mounts' sound limits separate.
	/// </summary>
	public virtual void RPC_nAttack_bison_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!bisonNAttackHitPrefab)
			bisonNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bison_nAttack_hit",typeof(GameObject));
		if(bisonNAttackHitPrefab) 
			Instantiate(bisonNAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
		
		// Sound effect, reduce number of effects
		if(nextBisonHitSoundTime < Time.time)			
		{
			nextBisonHitSoundTime = Time.time + 0.2f;
			if(!bisonNAttackHitSound)
				bisonNAttackHitSound = (AudioClip) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Sounds/bison_nAttack_hit",typeof(AudioClip));
			if(bisonNAttackHitSound) audio.PlayOneShot(bisonNAttackHitSound,1f);
			else Debug.LogError("Missing bison_nAttack_hitFx sounds");
		}
	}

	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_bison(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.forward = Math.vFlat(tDir);
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.12f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.05f);

		// Setup Trigger Directon
		mChar.isInAttack = 1;
		// Uses the same per-trigger rotation scheme as the wolf run attack, through
		// PvpMount_bison_rAttack.
		for(int i=0;i<rAttackTriggerList.Length;i++)
		{	
			Quaternion tRot = transform.rotation;
			if(!mChar.isNetworkActor)
				tRot = Quaternion.LookRotation(Math.vFlat(mPos - rAttackTriggerList[i].transform.position));

			rAttackTriggerList[i].GetComponent<PvpMount_bison_rAttack>().Init(mChar,tRot);
			yield return new WaitForSeconds(0.05f);
		}	
		yield return new WaitForSeconds(0.05f);
		mChar.isInAttack = 0;
	}
	#endregion
	#region // Panda
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_panda(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.15f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.05f);

		GameObject target = null;

		// Only a non-network actor looks up the target in PhotonClient.ActorNrList. A tID of 0, or
		// the mount's own ActorNr, leaves target null and shows a message.
		if(!mChar.isNetworkActor)
		{
			if(tID != 0 && tID != mChar.ActorNr)
				target = (GameObject) PhotonClient.ActorNrList[tID];

			if(target)
			{
				tDir = Math.vFlat(target.transform.position - transform.position);		
				yield return new WaitForSeconds(0.05f);
			}
			else
			{
				Camera.main.SendMessage("newGameMessage","No target selected");
			}
		}
		else
		{
			if(Random.value>0.2f)
			{
				for(int i=0;i<nAttackTriggerList.Length;i++)
					nAttackTriggerList[i].transform.forward = Quaternion.AngleAxis(Random.Range(-15f, 15f),Vector3.up) * Math.vFlat(tDir);
			}
		}

		mChar.isInAttack = 1;
		// The panda's strike needs a resolved target. Without one, no trigger is initialized, yet
		// isInAttack still goes to 1 and back over 0.1 s. Network actors never resolve a target in
		// this coroutine, so they never reach Init.
		if(target)
		{
			nAttackTriggerList[0].GetComponent<PvpMount_panda_nAttack>().Init(mChar,target);
			yield return new WaitForSeconds(0.05f);
		}		
		yield return new WaitForSeconds(0.05f);
		mChar.isInAttack = 0;
	}

	/// <summary>
	/// Resources.Load is called without a type here, so the cast relies on the asset at this path
	/// being a GameObject. The panda has no hit sound.
	/// </summary>
	public virtual void RPC_nAttack_panda_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!pandaNAttackHitPrefab)
			pandaNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/panda_nAttack_hit");
		if(pandaNAttackHitPrefab) 
			Instantiate(pandaNAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}

	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_panda(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.forward = Math.vFlat(tDir);
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.12f);
		mChar.isInvincible = 0;
		// The panda's run attack waits 0.1 s before aiming, where wolf, bison and whale wait 0.05
		// s. The per-trigger rotation then works as in the wolf run attack.
		yield return new WaitForSeconds(0.1f);

		// Setup Trigger Directon
		mChar.isInAttack = 1;
		for(int i=0;i<rAttackTriggerList.Length;i++)
		{	
			Quaternion tRot = transform.rotation;
			if(!mChar.isNetworkActor)
				tRot = Quaternion.LookRotation(Math.vFlat(mPos - rAttackTriggerList[i].transform.position));

			rAttackTriggerList[i].GetComponent<PvpMount_panda_rAttack>().Init(mChar,tRot);
			yield return new WaitForSeconds(0.05f);
		}	
		yield return new WaitForSeconds(0.05f);
		mChar.isInAttack = 0;
	}
	#endregion
	#region // Whale
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_whale(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.15f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.05f);

		// The whale has no network-actor branch, so network actors fire with the triggers'
		// existing facing.
		if(!mChar.isNetworkActor)
		{
			for(int i=0;i<nAttackTriggerList.Length;i++)
				nAttackTriggerList[i].transform.forward = Math.vFlat(mPos - nAttackTriggerList[i].transform.position);

			yield return new WaitForSeconds(0.05f);
		}

		mChar.isInAttack = 1;
		// Whale triggers fire 0.05 s apart, where the wolf and bison use 0.04 s.
		for(int i=0;i<nAttackTriggerList.Length;i++)
		{
			nAttackTriggerList[i].GetComponent<PvpMount_whale_nAttack>().Init(mChar);
			yield return new WaitForSeconds(0.05f);
		}		
		yield return new WaitForSeconds(0.05f);
		mChar.isInAttack = 0;
	}

	public virtual void RPC_nAttack_whale_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!whaleNAttackHitPrefab)
			whaleNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/whale_nAttack_hit");
		if(whaleNAttackHitPrefab) 
			Instantiate(whaleNAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}

	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_whale(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.forward = Math.vFlat(tDir);
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.12f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.05f);

		// Setup Trigger Directon
		mChar.isInAttack = 1;
		for(int i=0;i<rAttackTriggerList.Length;i++)
		{	
			Quaternion tRot = transform.rotation;
			if(!mChar.isNetworkActor)
				tRot = Quaternion.LookRotation(Math.vFlat(mPos - rAttackTriggerList[i].transform.position));

			rAttackTriggerList[i].GetComponent<PvpMount_whale_rAttack>().Init(mChar,tRot);
			yield return new WaitForSeconds(0.05f);
		}	
		yield return new WaitForSeconds(0.05f);
		mChar.isInAttack = 0;
	}
	#endregion
	#region // Cat
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_cat(Vector3 mPos, Vector3 tDir, int tID)
	{		
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.12f);
		mChar.isInvincible = 0;
		// The cat winds up for 0.15 s before aiming, longer than the wolf's 0.1 s.
		yield return new WaitForSeconds(0.15f);

		if(!mChar.isNetworkActor)
		{			
			for(int i=0;i<nAttackTriggerList.Length;i++)
				nAttackTriggerList[i].transform.forward = Math.vFlat(mPos - nAttackTriggerList[i].transform.position);

			yield return new WaitForSeconds(0.04f);
		}

		mChar.isInAttack = 1;
		for(int i=0;i<nAttackTriggerList.Length;i++)
		{
			nAttackTriggerList[i].GetComponent<PvpMount_cat_nAttack>().Init(mChar);
			yield return new WaitForSeconds(0.05f);
		}		
		yield return new WaitForSeconds(0.05f);
		mChar.isInAttack = 0;
	}
	
	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_cat(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The cat's run attack faces the raw tDir from doNormalAttack, which is 12 units forward
		// when the mount targeted itself.
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.12f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.3f);

		// Local actors point the triggers along the mount's forward, then wait 0.2 s. With the 0.3
		// s wind-up, the first Init comes at 0.5 s.
		if(!mChar.isNetworkActor)
		{
			for(int i=0;i<nAttackTriggerList.Length;i++)
				nAttackTriggerList[i].transform.forward = transform.forward;
			yield return new WaitForSeconds(0.2f);
		}

		mChar.isInAttack = 1;
		for(int i=0;i<nAttackTriggerList.Length;i++)
		{
			// The run attack drives the nAttackTriggerList objects through their
			// PvpMount_cat_rAttack component, so these triggers need that component as well.
			nAttackTriggerList[i].GetComponent<PvpMount_cat_rAttack>().Init(mChar);
			yield return new WaitForSeconds(0.05f);
		}		
		yield return new WaitForSeconds(0.05f);
		mChar.isInAttack = 0;
	}	

	/// <summary>
	/// Spawns the cat's run-attack hit effect at hitPos, loading the prefab once into
	/// catRAttackHitPrefab. There is no sound.
	/// </summary>
	public virtual void RPC_rAttack_cat_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!catRAttackHitPrefab)
			catRAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/cat_rAttack_hit");
		if(catRAttackHitPrefab) 
			Instantiate(catRAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}
	#endregion
	#region // Chameleon
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_chameleon(Vector3 mPos, Vector3 tDir, int tID)
	{				
		GameObject target = null;		
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.14f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.3f);
		
		// A tID of 0 comes from a self-target or from having no target. The mount's own ActorNr is
		// skipped as well, so the mount never becomes its own target.
		if(tID != 0 && tID != mChar.ActorNr)
			target = (GameObject) PhotonClient.ActorNrList[tID];
		if(target)
		{
			tDir = Math.vFlat(target.transform.position - transform.position);
			// The turn is a weighted blend with an unnormalized tDir. Forward (0,0,1) and a target
			// 10 units to the right give 0.3 × (10,0,0) + 0.7 × (0,0,1) = (3,0,0.7), about 77
			// degrees toward the target, because transform.forward keeps only the direction.
			transform.forward = 0.3f * Math.vFlat(tDir) + 0.7f * transform.forward;
			yield return new WaitForSeconds(0.05f);
		}
		else
		{
			Camera.main.SendMessage("newGameMessage", "Target not found");
		}
		
		// Local triggers copy the blended facing. Network triggers get the random spread around
		// tDir, which is the flat direction to the target when one was found.
		if(!mChar.isNetworkActor)
		{
			for(int i=0;i<nAttackTriggerList.Length;i++)
				nAttackTriggerList[i].transform.forward = transform.forward;
		}
		else
		{
			if(Random.value>0.2f)
			{
				for(int i=0;i<nAttackTriggerList.Length;i++)
					nAttackTriggerList[i].transform.forward = Quaternion.AngleAxis(Random.Range(-15f, 15f),Vector3.up) * Math.vFlat(tDir);
			}
		}
		yield return new WaitForSeconds(0.05f);

		// The mount is invincible only while its triggers fire, plus 0.05 s, and the coroutine
		// ends with both flags back at 0.
		mChar.isInvincible = 1;
		mChar.isInAttack = 1;
		for(int i=0;i<nAttackTriggerList.Length;i++)
		{
			nAttackTriggerList[i].GetComponent<PvpMount_chameleon_nAttack>().Init(mChar);
			yield return new WaitForSeconds(0.05f);
		}
		yield return new WaitForSeconds(0.05f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}

	/// <summary>
	/// Spawns the chameleon projectile facing fireDir. ProjectileControl gets the owner's ActorNr
	/// and a fixed life of 0.8 that, unlike the mole, sheep and penguin projectiles, does not scale
	/// with rangeMod. The prefab must carry ProjectileControl, while PvpMount_chameleon_nAttack is
	/// optional and receives this mount's GameObject.
	/// </summary>
	public virtual void RPC_nAttack_chameleon_fire(Vector3 firePos, Vector3 fireDir, int tID)
	{
		if(!chameleonNAttackFirePrefab)
			chameleonNAttackFirePrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/chameleon_nAttack_fire");
		if(chameleonNAttackFirePrefab) 
		{
			GameObject fx = (GameObject) Instantiate(chameleonNAttackFirePrefab,firePos,Quaternion.LookRotation(fireDir));
			ProjectileControl fxc = (ProjectileControl) fx.GetComponent(typeof(ProjectileControl));
			fxc.Init(mChar.ActorNr);
			fxc.life = 0.8f;
			PvpMount_chameleon_nAttack fxm = (PvpMount_chameleon_nAttack) fx.GetComponent(typeof(PvpMount_chameleon_nAttack));
			if(fxm) fxm.Init(gameObject);
		}
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}

	/// <summary>
	/// Spawns the chameleon hit effect at hitPos, loading the prefab once into
	/// chameleonNAttackHitPrefab.
	/// </summary>
	public virtual void RPC_nAttack_chameleon_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!chameleonNAttackHitPrefab)
			chameleonNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/chameleon_nAttack_hit");
		if(chameleonNAttackHitPrefab) 
			Instantiate(chameleonNAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}

	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_chameleon(Vector3 mPos, Vector3 tDir, int tID)
	{			
	    // Follows the same flow as the chameleon normal attack, with a 0.25 s wind-up and no
	    // network spread branch. It uses PvpMount_chameleon_rAttack on the nAttackTriggerList
	    // objects.
	    GameObject target = null;		
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.14f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.25f);
		
		if(tID != 0 && tID != mChar.ActorNr)
			target = (GameObject) PhotonClient.ActorNrList[tID];
	    if(target)
		{
			tDir = Math.vFlat(target.transform.position - transform.position);
			transform.forward = 0.3f * Math.vFlat(tDir) + 0.7f * transform.forward;
			yield return new WaitForSeconds(0.05f);
		}
		else
		{
			Camera.main.SendMessage("newGameMessage", "Target not found");
		}

		if(!mChar.isNetworkActor)
		{
			for(int i=0;i<nAttackTriggerList.Length;i++)
				nAttackTriggerList[i].transform.forward = transform.forward;
		}
		
		yield return new WaitForSeconds(0.05f);

		mChar.isInvincible = 1;
		mChar.isInAttack = 1;
		for(int i=0;i<nAttackTriggerList.Length;i++)
		{
			nAttackTriggerList[i].GetComponent<PvpMount_chameleon_rAttack>().Init(mChar);
			yield return new WaitForSeconds(0.05f);
		}		
		yield return new WaitForSeconds(0.05f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}	
	#endregion
	#region // Rabbit
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_rabbit(Vector3 mPos, Vector3 tDir, int tID)
	{
		GameObject target = null;
		// tDir points to the rabbit's left here (12 units left for a self-target), so the mount
		// turns sideways before the strike.
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.1f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.1f);
		
		if(tID != 0 && tID != mChar.ActorNr)
			target = (GameObject) PhotonClient.ActorNrList[tID];
		if(target)
		{
			tDir = Math.vFlat(target.transform.position - transform.position);
			// The blend works as in the chameleon: 30% of the flat, unnormalized target direction
			// plus 70% of the current facing.
			transform.forward = 0.3f * Math.vFlat(tDir) + 0.7f * transform.forward;
			yield return new WaitForSeconds(0.05f);
		}
		else
		{
			Camera.main.SendMessage("newGameMessage", "Target not found");
		}
		
		if(!mChar.isNetworkActor)
		{
			for(int i=0;i<nAttackTriggerList.Length;i++)
				nAttackTriggerList[i].transform.forward = transform.forward;
		}
		yield return new WaitForSeconds(0.05f);

		mChar.isInvincible = 1;
		mChar.isInAttack = 1;
		// Only trigger 0 is used, and invincibility and isInAttack last just 0.05 s after its
		// Init.
		nAttackTriggerList[0].GetComponent<PvpMount_rabbit_nAttack>().Init(mChar);
		yield return new WaitForSeconds(0.05f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}

	/// <summary>
	/// Spawns the rabbit hit effect at hitPos, loading the prefab once into rabbitNAttackHitPrefab.
	/// </summary>
	public virtual void RPC_nAttack_rabbit_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!rabbitNAttackHitPrefab)
			rabbitNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/rabbit_nAttack_hit");
		if(rabbitNAttackHitPrefab) 
			Instantiate(rabbitNAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}
	
	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_rabbit(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The run attack ignores tDir and faces -mChar.yAxis2d.
		transform.forward = -mChar.yAxis2d;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.12f);
		mChar.isInvincible = 0;

	    bool targetFound = false;
		yield return new WaitForSeconds(0.25f);
		
		if(!mChar.isNetworkActor)
		{			
			RaycastHit hit;
			Vector3 tPos = transform.position+transform.up;
			// A fan of 17 rays, from -40 to +40 degrees in 5 degree steps, 8 units long and
			// starting one unit above the mount, tests only the Player layer. tRot is rebuilt from
			// transform.rotation at each step, so after a hit changes the facing, the remaining
			// rays sweep from the new heading.
			for(int a=-40;a<=40;a+=5)
			{	
				Quaternion tRot = transform.rotation;
				tRot *= (Quaternion.Euler(0,a,0));
				if(Physics.Raycast(tPos,tRot*Vector3.forward,out hit, 8f, 1<<LayerMask.NameToLayer("Player")))			
				{
					// Each hit blends 30% of the surface normal into the facing and waits 0.05 s,
					// so several hits turn the mount several times.
					transform.forward = 0.3f * hit.normal + 0.7f * transform.forward;
					targetFound = true;
					yield return new WaitForSeconds(0.05f);
				}			
			}		
			if(!targetFound) 
				Camera.main.SendMessage("newGameMessage", "Target not found");
			yield return new WaitForSeconds(0.05f);
		}

		// Network actors skip the scan entirely and fire rAttackTriggerList[0] after the 0.25 s
		// wind-up.
		mChar.isInvincible = 1;
		mChar.isInAttack = 1;
		rAttackTriggerList[0].GetComponent<PvpMount_rabbit_rAttack>().Init(mChar);
		yield return new WaitForSeconds(0.05f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}
	#endregion
	#region // Mole
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_mole(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.forward = tDir;
		// The attack animation is split into _start and _end clips, and the end clip is queued to
		// play after the start clip.
		mChar.animation.CrossFade(mChar.aniNormalAttack+"_start",0.1f);
		mChar.animation.CrossFadeQueued(mChar.aniNormalAttack+"_end",0.4f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.4f);
		
		GameObject target = null;
		if(tID != 0 && tID != mChar.ActorNr)
			target = (GameObject) PhotonClient.ActorNrList[tID];
		if(target)
		{
			// Unlike the other mounts, the mole keeps tDir as it is and only adjusts the facing
			// toward the target.
			transform.forward = 0.3f * Math.vFlat(target.transform.position - transform.position) + 0.7f * transform.forward;
			yield return new WaitForSeconds(0.05f);
		}
		else
		{
			Camera.main.SendMessage("newGameMessage", "Target not found");
		}
		
		// Locally, only trigger 0 is aimed, and it copies the blended facing.
		if(!mChar.isNetworkActor) 
            nAttackTriggerList[0].transform.forward = transform.forward;
		yield return new WaitForSeconds(0.05f);
		
		mChar.isInvincible = 1;
		mChar.isInAttack = 1;
		nAttackTriggerList[0].GetComponent<PvpMount_mole_nAttack>().Init(mChar);
		yield return new WaitForSeconds(0.05f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}

	/// <summary>
	/// Spawns the mole projectile at firePos. Its rotation comes from Math.getTrajectoryVector
	/// between firePos and firePos + fireDir, with 15 as the third argument. Its life scales with
	/// rangeMod; for example, rangeMod 1.5 gives 10 × 1.5 = 15.
	/// </summary>
	public virtual void RPC_nAttack_mole_fire(Vector3 firePos, Vector3 fireDir, int tID)
	{
		if(!moleNAttackFirePrefab)
			moleNAttackFirePrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/mole_nAttack_fire");
		if(moleNAttackFirePrefab) 
		{
			Quaternion fireRot = Quaternion.LookRotation(Math.getTrajectoryVector(firePos,firePos+fireDir,15));
			GameObject fx = (GameObject) Instantiate(moleNAttackFirePrefab,firePos,fireRot);
			ProjectileControl fxc = (ProjectileControl) fx.GetComponent(typeof(ProjectileControl));
			fxc.Init(mChar.ActorNr);
			fxc.life = 10f * mChar.rangeMod;
		}
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}
	
	/// <summary>
	/// Spawns the mole hit effect at hitPos, loading the prefab once into moleNAttackHitPrefab.
	/// </summary>
	public virtual void RPC_nAttack_mole_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!moleNAttackHitPrefab)
			moleNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/mole_nAttack_hit");
		if(moleNAttackHitPrefab) 
			Instantiate(moleNAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}

	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_mole(Vector3 mPos, Vector3 tDir, int tID)
	{
		// triggerID fixes the mole's run attack to rAttackTriggerList[0].
		int triggerID = 0;
		// The mount turns 20% of the way toward tDir. tDir is unnormalized, so a distant aim point
		// pulls harder than a near one.
		transform.forward = 0.2f * tDir + 0.8f * transform.forward;
		mChar.animation.CrossFade(mChar.aniNormalAttack+"_start");
		mChar.animation.CrossFadeQueued(mChar.aniNormalAttack+"_end");
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.2f);
		
		// Invincibility starts at 0.2 s, before isInAttack, and lasts through the 0.3 s aim wait
		// until 0.05 s after Init, about 0.35 s in all.
		mChar.isInvincible = 1;

		// Network Update triggerdir
		if(mChar.isNetworkActor)
		{
            // Network actors point the trigger along the blended facing; local actors snap the
            // mount to the full tDir first.
            rAttackTriggerList[triggerID].transform.forward = transform.forward;
		}
		
		// Local Update triggerdir to target
		else
		{
			transform.forward = tDir;
            rAttackTriggerList[triggerID].transform.forward = transform.forward;
		}
		yield return new WaitForSeconds(0.3f);
		
		mChar.isInAttack = 1;
		rAttackTriggerList[triggerID].GetComponent<PvpMount_mole_rAttack>().Init(mChar);
		yield return new WaitForSeconds(0.05f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}

	/// <summary>
	/// Spreads five projectiles at -30, -15, 0, +15 and +30 degrees of yaw around hitDir, each with
	/// a life of 3 × rangeMod. The prefab is cached in nAttack_hit_fx. As an iterator, this body
	/// runs only when the returned enumerator is driven, for example by StartCoroutine.
	/// </summary>
	public virtual IEnumerator RPC_rAttack_mole_fire(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!nAttack_hit_fx)
			nAttack_hit_fx = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/mole_rAttack_fire");
		if(nAttack_hit_fx) 
		{
			for(int a=-30; a<=30; a+=15)
			{
				GameObject fx = (GameObject) Instantiate(nAttack_hit_fx,hitPos,Quaternion.LookRotation(Quaternion.Euler(0,a,0)*hitDir));
				ProjectileControl fxc = (ProjectileControl) fx.GetComponent(typeof(ProjectileControl));
				fxc.Init(mChar.ActorNr);
				fxc.life = 3f * mChar.rangeMod;
			}
			yield return 0;
		}
		else
		{
			Debug.LogError("Cannot find nAttack_hit effect");
		}

		yield return 0;
	}
	#endregion
	#region // Monkey
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_monkey(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.14f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.3f);
		
		GameObject target = null;
		if(tID != 0 && tID != mChar.ActorNr)
			target = (GameObject) PhotonClient.ActorNrList[tID];
		if(target)
		{
			tDir = Math.vFlat(target.transform.position - transform.position);
			transform.forward = 0.3f * Math.vFlat(tDir) + 0.7f * transform.forward;
			yield return new WaitForSeconds(0.05f);
		}
		else
		{
			Camera.main.SendMessage("newGameMessage", "Target not found");
		}
		
		// Locally, trigger 0 copies the facing before the three strikes.
		if(!mChar.isNetworkActor)
			nAttackTriggerList[0].transform.forward = transform.forward;

		yield return new WaitForSeconds(0.05f);
		
		mChar.isInvincible = 1;
		mChar.isInAttack = 1;
			
		// Trigger 0 is moved to three local positions and re-initialized at each, 0.15 s apart:
		// centre (0,0,1.75), then left (-1.5,0,1.5), then right (1.5,0,1.5). The right position
		// stays set after the coroutine, and the next call moves the trigger back to the centre
		// before its first Init.
		nAttackTriggerList[0].transform.localPosition = new Vector3(0,0,1.75f);
		nAttackTriggerList[0].GetComponent<PvpMount_monkey_nAttack>().Init(mChar);
		yield return new WaitForSeconds(0.15f);
		nAttackTriggerList[0].transform.localPosition = new Vector3(-1.5f,0,1.5f);
		nAttackTriggerList[0].GetComponent<PvpMount_monkey_nAttack>().Init(mChar);
		yield return new WaitForSeconds(0.15f);
		nAttackTriggerList[0].transform.localPosition = new Vector3(+1.5f,0,1.5f);
		nAttackTriggerList[0].GetComponent<PvpMount_monkey_nAttack>().Init(mChar);
			
		yield return new WaitForSeconds(0.15f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}

	/// <summary>
	/// Spawns the monkey hit effect at hitPos, loading the prefab once into monkeyNAttackHitPrefab.
	/// </summary>
	public virtual void RPC_nAttack_monkey_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!monkeyNAttackHitPrefab)
			monkeyNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/monkey_nAttack_hit");
		if(monkeyNAttackHitPrefab) 
			Instantiate(monkeyNAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}
	
	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_monkey(Vector3 mPos, Vector3 tDir, int tID)
	{		
		// The run attack turns 40% of the way toward tDir, which is transform.forward as passed by
		// doNormalAttack.
		transform.forward = 0.4f * tDir + 0.6f * transform.forward;
		mChar.animation.CrossFade(mChar.aniNormalAttack);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.2f);
		
		mChar.isInvincible = 1;

		// Only a network actor turns trigger 0 here; for a local actor the trigger keeps its own
		// facing.
		if(mChar.isNetworkActor)
			rAttackTriggerList[0].transform.forward = transform.forward;

		yield return new WaitForSeconds(0.3f);
		mChar.isInAttack = 1;
		rAttackTriggerList[0].GetComponent<PvpMount_monkey_rAttack>().Init(mChar);
		yield return new WaitForSeconds(0.05f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}
	#endregion
	#region // Sheep
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_sheep(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.12f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.1f);
		
		GameObject target = null;
		if(tID != 0 && tID != mChar.ActorNr)
			target = (GameObject) PhotonClient.ActorNrList[tID];
		if(target)
		{
			tDir = Math.vFlat(target.transform.position - transform.position);		
			yield return new WaitForSeconds(0.05f);
		}
		else
		{
			Camera.main.SendMessage("newGameMessage", "No target selected");
		}

		// Local actors aim trigger 0 along tDir. That is the flat direction to the target when one
		// was found, and otherwise the tDir passed in.
		if(!mChar.isNetworkActor)
			nAttackTriggerList[0].transform.forward = tDir;

		yield return new WaitForSeconds(0.05f);
		
		mChar.isInvincible = 1;
		// Without a target, isInvincible is set and cleared with no yield in between, and
		// isInAttack is never raised.
		if(target)
		{
			mChar.isInAttack = 1;
			nAttackTriggerList[0].GetComponent<PvpMount_sheep_nAttack>().Init(mChar,target);
			yield return new WaitForSeconds(0.05f);
		}
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}

	/// <summary>
	/// The sheep projectile lives 5 × rangeMod. When it has PvpMount_sheep_nAttack, that component
	/// receives the actor looked up from tID; a tID of 0 or the mount's own ActorNr passes null.
	/// </summary>
	public virtual void RPC_nAttack_sheep_fire(Vector3 firePos, Vector3 fireDir, int tID)
	{
		if(!sheepNAttackFirePrefab)
			sheepNAttackFirePrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/sheep_nAttack_fire",typeof(GameObject));
		if(sheepNAttackFirePrefab) 
		{
			GameObject fx = (GameObject) Instantiate(sheepNAttackFirePrefab,firePos,Quaternion.LookRotation(fireDir));
			ProjectileControl fxc = (ProjectileControl) fx.GetComponent(typeof(ProjectileControl));
			fxc.Init(mChar.ActorNr);
			fxc.life = 5f * mChar.rangeMod;
			
			GameObject target = null;
			if(tID != 0 && tID != mChar.ActorNr)
				target = (GameObject) PhotonClient.ActorNrList[tID];
			
	        PvpMount_sheep_nAttack fxm = (PvpMount_sheep_nAttack) fx.GetComponent(typeof(PvpMount_sheep_nAttack));
	        if(fxm) fxm.Init(target);
		}
		else
			Debug.LogError("Cannot find sheep_nAttack_fire effect");
	}

	/// <summary>
	/// Spawns the sheep hit effect at hitPos, loading the prefab once into sheepNAttackHitPrefab.
	/// </summary>
	public virtual void RPC_nAttack_sheep_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!sheepNAttackHitPrefab)
			sheepNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/sheep_nAttack_hit",typeof(GameObject));
		if(sheepNAttackHitPrefab) 
			Instantiate(sheepNAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}

	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_sheep(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The sheep's run attack always gets transform.forward from doNormalAttack, so this faces
		// Math.vFlat of the mount's own heading.
		transform.forward = Math.vFlat(tDir);

		mChar.animation.CrossFade(mChar.aniNormalAttack,0.15f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.1f);
		
		if(!mChar.isNetworkActor)
			rAttackTriggerList[0].transform.forward = transform.forward;

		yield return new WaitForSeconds(0.05f);

		mChar.isInvincible = 1;
		mChar.isInAttack = 1;
		rAttackTriggerList[0].GetComponent<PvpMount_sheep_rAttack>().Init(mChar);
		yield return new WaitForSeconds(0.05f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}
	#endregion
	#region // Penguin
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_penguin(Vector3 mPos, Vector3 tDir, int tID)
	{		
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.16f);
		mChar.isInvincible = 0;
		// The penguin has the longest normal-attack wind-up here, 0.5 s.
		yield return new WaitForSeconds(0.5f);
		
		GameObject target = null;
		if(tID != 0 && tID != mChar.ActorNr)
			target = (GameObject) PhotonClient.ActorNrList[tID];
		if(target)
		{
			tDir = Math.vFlat(target.transform.position - transform.position);
			transform.forward = 0.3f * Math.vFlat(tDir) + 0.7f * transform.forward;
			yield return new WaitForSeconds(0.05f);
		}
		else
		{
			Camera.main.SendMessage("newGameMessage", "Target not found");
		}
		
		// Locally, every trigger copies the blended facing before they fire 0.05 s apart.
		if(!mChar.isNetworkActor)
		for(int i=0;i<nAttackTriggerList.Length;i++)
			nAttackTriggerList[i].transform.forward = transform.forward;

		yield return new WaitForSeconds(0.05f);
		
		mChar.isInvincible = 1;
		mChar.isInAttack = 1;
		for(int i=0;i<nAttackTriggerList.Length;i++)
		{
			nAttackTriggerList[i].GetComponent<PvpMount_penguin_nAttack>().Init(mChar);
			yield return new WaitForSeconds(0.05f);
		}		
		yield return new WaitForSeconds(0.05f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}

	/// <summary>
	/// The rotation uses FromToRotation from Vector3.forward rather than LookRotation, so the
	/// projectile's roll is not tied to world up. Its life is 1.4 × rangeMod.
	/// </summary>
	public virtual void RPC_nAttack_penguin_fire(Vector3 firePos, Vector3 fireDir, int targetID)
	{
		if(!penguinNAttackFirePrefab)
			penguinNAttackFirePrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/penguin_nAttack_fire",typeof(GameObject));
		if(penguinNAttackFirePrefab) 
		{    
			GameObject fx = (GameObject) Instantiate(penguinNAttackFirePrefab,firePos,Quaternion.FromToRotation(Vector3.forward,fireDir));
			ProjectileControl fxc = (ProjectileControl) fx.GetComponent(typeof(ProjectileControl));
			fxc.Init(mChar.ActorNr);
			fxc.life = 1.4f * mChar.rangeMod;
		}
		else
			Debug.LogError("Cannot find penguin_nAttack_fire effect");
	}

	/// <summary>
	/// Spawns the penguin hit effect at hitPos, loading the prefab once into
	/// penguinNAttackHitPrefab.
	/// </summary>
	public virtual void RPC_nAttack_penguin_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!penguinNAttackHitPrefab)
			penguinNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/penguin_nAttack_hit",typeof(GameObject));
		if(penguinNAttackHitPrefab) 
			Instantiate(penguinNAttackHitPrefab,hitPos,transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}

	//// Run Attack ////
	public virtual IEnumerator RPC_rAttack_penguin(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Runs the same 17-ray Player-layer scan as the rabbit's run attack, starting from
		// -mChar.yAxis2d.
		transform.forward = -mChar.yAxis2d;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.1f);
		mChar.isInvincible = 0;

		bool targetFound = false;
		yield return new WaitForSeconds(0.25f);
		
		if(!mChar.isNetworkActor)
		{			
			RaycastHit hit;
			Vector3 tPos = transform.position+transform.up;
			for(int a=-40;a<=40;a+=5)
			{	
				Quaternion tRot = transform.rotation;
				tRot *= (Quaternion.Euler(0,a,0));
				if(Physics.Raycast(tPos,tRot*Vector3.forward,out hit, 8f, 1<<LayerMask.NameToLayer("Player")))			
				{
					transform.forward = 0.3f * hit.normal + 0.7f * transform.forward;
					targetFound = true;
					yield return new WaitForSeconds(0.05f);
				}			
			}		
			// When a target is found, nAttackTriggerList[0] is turned to the new facing; the
			// strike below uses rAttackTriggerList[0].
			if(!targetFound) 
				Camera.main.SendMessage("newGameMessage", "Target not found");
			else
				nAttackTriggerList[0].transform.forward = transform.forward;
			yield return new WaitForSeconds(0.05f);
		}

		mChar.isInvincible = 1;
		mChar.isInAttack = 1;
		rAttackTriggerList[0].GetComponent<PvpMount_penguin_rAttack>().Init(mChar);
		yield return new WaitForSeconds(0.05f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}
	#endregion
	#region // Bat
	//// Normal Attack ////
	public virtual IEnumerator RPC_nAttack_bat(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.forward = tDir;
		mChar.animation.CrossFade(mChar.aniNormalAttack,0.1f);
		mChar.isInvincible = 0;
		yield return new WaitForSeconds(0.2f);
		
		GameObject target = null;
		if(tID != 0 && tID != mChar.ActorNr)
			target = (GameObject) PhotonClient.ActorNrList[tID];
		if(target)
		{
			tDir = Math.vFlat(target.transform.position - transform.position);
			// The bat blends half and half. Forward (0,0,1) and a target 4 units to the right give
			// (2,0,0.5), about 76 degrees toward it.
			transform.forward = 0.5f * Math.vFlat(tDir) + 0.5f * transform.forward;
			yield return new WaitForSeconds(0.05f);
		}
		else
		{
			Camera.main.SendMessage("newGameMessage", "Target not found");
		}
		
		if(!mChar.isNetworkActor)
		for(int i=0;i<nAttackTriggerList.Length;i++)
			nAttackTriggerList[i].transform.forward = transform.forward;

		yield return new WaitForSeconds(0.05f);

		mChar.isInvincible = 1;
		mChar.isInAttack = 1;
		// All triggers are initialized in the same frame with no wait between them, and a single
		// 0.1 s window then ends the attack.
		for(int i=0;i<nAttackTriggerList.Length;i++)
		{
			nAttackTriggerList[i].GetComponent<PvpMount_bat_nAttack>().Init(mChar);
		}		
		yield return new WaitForSeconds(0.1f);
		mChar.isInvincible = 0;
		mChar.isInAttack = 0;
	}

	#endregion
}

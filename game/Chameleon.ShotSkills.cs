/*
 * Three coroutines run Chameleon's skill actions. Each puts mChar into the "attack" state under a
 * command name, snaps position and facing, plays an animation and an optional voice line, then
 * moves through timed waits. After each wait it checks that actionState is still "attack" and
 * myCommand still names the skill, and skips the remaining steps if another action has replaced
 * it. Only the copy where mChar.isMine applies statuses or hits; the other copies play the effects
 * and, at the end, copy the transform into nPosition, oPosition and nDirection. The weapon
 * renderers on mWep2 are hidden during the release and shown again afterwards unless an
 * "invisible" status is present.
 */
using UnityEngine;
using System.Collections;

public partial class Chameleon : MonoBehaviour {

/// <summary>
/// Locks a target with a needle status; tID selects that target in PhotonClient.ActorNrList.
/// </summary>
IEnumerator doNeedlePrison(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir , int tID , int sLv){
		// The "as" cast yields null for a non-GameObject entry, and Unity's bool test also fails
		// for a destroyed object, so in either case the coroutine does nothing, not even the
		// animation.
		var owner = PhotonClient.ActorNrList[tID] as GameObject;
		if(owner){
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "needlePrison";
			mChar.addTimeOut("needlePrison",mChar.agiAdjust(60));
			transform.position = mPos;
			transform.LookAt(mPos+Math.vFlat(tDir));
			PlayAnimation("needlePrison",0);
			animation.wrapMode = WrapMode.Once;
			mChar.vMovement = transform.forward;
			mChar.moveSpeed = 0;

			// The voice plays when the "pvoice" preference is non-zero, and an unset preference
			// counts as 1. Because && binds tighter than ||, it is heard by the owner, or by
			// teammates (Game.mTeam equal to mOriginalLayer-7) when Game.mGameType is above 4;
			// non-owners hear it at 0.75 volume.
			if(PlayerPrefs.GetInt("pvoice",1) != 0){
				if(mChar.isMine || Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7){
					// The integer overload of Random.Range excludes its upper bound, so it returns
					// 0 or 1 and each voice line has an even chance.
					if(Random.Range(0,2)==0){
						// Each clip is loaded once and cached in its field; later casts reuse it.
						if(!needlePrison1Voice)
							needlePrison1Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/needlePrison1",typeof(AudioClip)) as AudioClip;
						if(needlePrison1Voice)
						audio.PlayOneShot(needlePrison1Voice,!mChar.isMine?0.75f:1f);
					else
						Debug.LogError("Cannot find needlePrison1 voice");
					}
					else{
						if(!needlePrison2Voice)
							needlePrison2Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/needlePrison2",typeof(AudioClip)) as AudioClip;
						if(needlePrison2Voice)
						audio.PlayOneShot(needlePrison2Voice,!mChar.isMine?0.75f:1f);
						else
						Debug.LogError("Cannot find needlePrison2 voice");
					}
				}
			}
			// Skill 422 upgrades the prison: the ring effect, an area lock around the target, and
			// +2 on the debuff sub-level.
			var needleCap=false;
			if(mChar.hasSkill(422))
				needleCap=true;
			if(needleCap){	
				if(!massLockRingPrefab)
					massLockRingPrefab= Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/massLock_ring",typeof(GameObject)) as GameObject;
				if(massLockRingPrefab)
					mChar.createEffect(massLockRingPrefab,transform.position,transform.rotation);	
				else
				Debug.LogError("Cannot find massLock_ring Effect");
			}	
			yield return new WaitForSeconds(0.3f);
			// Each wait is followed by this guard, so an interrupted cast stops without releasing.
			if(mChar.actionState=="attack" && mChar.myCommand=="needlePrison"){
				if(!cAttackBowSound)
					cAttackBowSound= Resources.Load("GameAssets/Characters/Heroes/Chameleon/Sounds/cAttack_bow",typeof(AudioClip)) as AudioClip;
				if(cAttackBowSound)
					audio.PlayOneShot(cAttackBowSound);
				else
				Debug.LogError("Cannot find cAttack bow sound Effect");
				yield return new WaitForSeconds(0.5f);
				if(mChar.actionState=="attack" && mChar.myCommand=="needlePrison"){
					if(nAttack_bowFx1)
						audio.PlayOneShot(nAttack_bowFx1);	
					// The renderer array is kept so the exact same renderers can be re-enabled
					// after the release.
					var renderers = mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
					foreach(Renderer r in renderers)
						r.enabled = false;
					// owner is tested again because it may have been destroyed during the 0.8
					// seconds of waits.
					if(owner && mChar.isMine){
						// (1<<17)-(1<<8) is 130816, which sets layers 8 to 16; subtracting the
						// caster's own layer bit removes it. For a caster on layer 9: 130816-512 =
						// 130304.
						var layerMask = (1 << 17) - (1 << 8) - (1<<gameObject.layer);
						UnityScript.Lang.Array targetLock = null;
						// The upgrade searches an area around the owner's position; otherwise the
						// only target is owner itself.
						if(needleCap)
							targetLock = Damage.FindAreaTarget(owner.transform.position,6,3,layerMask);	
						else
							targetLock = new UnityScript.Lang.Array(new object[]{owner});	
						foreach(GameObject go in targetLock){
							var c = go.GetComponent(typeof(CharacterControl)) as CharacterControl;
							// With sLv 3 and the upgrade, the value is getDebuff(4, caster cha,
							// target cha) + 2.
							var subLv = Damage.getDebuff(1+sLv,mChar.cha,c.cha) + (needleCap? 2:0);
							c.RPC_AddStatus("needlePrison",sLv,subLv,0,mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds(0.2f);
					// r2 is null-checked because a renderer can be destroyed during the wait.
					if(mChar.getStatus("invisible")==null)
						foreach(Renderer r2 in renderers)
							if(r2)r2.enabled = true;
					// State goes back to standby only if this skill still owns it; otherwise the
					// newer action's state is left alone.
					if(mChar.actionState=="attack" && mChar.myCommand=="needlePrison"){
						mChar.moveSpeed = 0;
						mChar.actionState = "standby";
						mChar.actionTime = Time.time;								
						mChar.myCommand = "none";
						// Non-owned copies reset their network position and direction fields to
						// the transform the skill left.
						if(!mChar.isMine){
							mChar.nPosition = transform.position;
							mChar.oPosition = transform.position;
							mChar.nDirection = transform.forward;
						}
					}
				}
			}
		}
	}

IEnumerator doMassShot(Vector3 mPos,UnityEngine.Vector3 tDir , int sLv){
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "massShot";
		mChar.addTimeOut("massShot",mChar.agiAdjust(30));
		transform.position = mPos;
		transform.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("massShot",0);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;

		if(PlayerPrefs.GetInt("pvoice",1) != 0){
			if(mChar.isMine || Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7){
				if(Random.Range(0,2)==0){
					if(!massShot1Voice)
						massShot1Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/massShot1",typeof(AudioClip)) as AudioClip;
					if(massShot1Voice)
						audio.PlayOneShot(massShot1Voice,!mChar.isMine?0.75f:1f);
					else
						Debug.LogError("Cannot find massShot1 voice");
				}
				else{
					if(!massShot2Voice)
						massShot2Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/massShot2",typeof(AudioClip)) as AudioClip;
					if(massShot2Voice)
						audio.PlayOneShot(massShot2Voice,!mChar.isMine?0.75f:1f);
					else
						Debug.LogError("Cannot find massShot2 voice");
				}
			}
		}
		var multiShotCap = false;
		if(mChar.hasSkill(422))
			multiShotCap = true;
		
		// For the local player only, the camera zooms out by 5 over 0.3 seconds. playerDis keeps
		// the old distance so every exit path can zoom back over 0.4 seconds.
		PlayerCameraControl CameraScript = null;
		float playerDis = 0;
		if(gameObject==Game.mPlayer){
				CameraScript = Camera.main.GetComponent("PlayerCameraControl") as PlayerCameraControl;
					playerDis = CameraScript.distance;
      				CameraScript.StartCoroutine(CameraScript.AutoZoom(playerDis+5.0f,0.3f));
			}	
		// Unlike the other two skills, the branch that releases the shot does not restore the
		// weapon renderers when this guard or the one after 0.6 seconds fails.
		yield return new WaitForSeconds(0.2f);
			if(mChar.actionState=="attack" && mChar.myCommand=="massShot"){	
				mChar.moveSpeed = -2;
				// Skill 422 switches to the massHouseShot effect, widens the search radius from 6
				// to 9 and multiplies the damage by 1.5.
				if(multiShotCap){
					if(!massHouseShotPrefab)
						massHouseShotPrefab = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/massHouseShot") as GameObject;
					if(massHouseShotPrefab)
						mChar.createEffect(massHouseShotPrefab,transform.position,transform.rotation);					
					else
						Debug.LogError("Cannot find massHouseShot Effect");
				}else{
					if(!massShotPrefab)
						massShotPrefab = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/massShot") as GameObject;
					if(massShotPrefab)
						mChar.createEffect(massShotPrefab,transform.position,transform.rotation);					
					else
						Debug.LogError("Cannot find massShot Effect");
				}	
				yield return new WaitForSeconds(0.6f);
				if(mChar.actionState=="attack" && mChar.myCommand=="massShot"){
					var renderers = mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
					foreach(Renderer r in renderers)
						r.enabled = false;
					if(mChar.isMine){
						// This branch restores the zoom here, because the else branches at the end
						// of the method are not reached once the release has started.
						if(gameObject==Game.mPlayer)
							CameraScript.StartCoroutine(CameraScript.AutoZoom(playerDis,0.4f));
						var layerMask = (1 << 17) - (1 << 8) - (1<<gameObject.layer);
						// The third argument scales 3 by mChar.rangeMod.
						var targetLock = Damage.FindAreaTarget(transform.position,6+(multiShotCap?3:0),3*mChar.rangeMod,layerMask);
						// Example: atk 100 and sLv 2 give 50 plus talAdjust(24), truncated to int;
						// the upgrade then takes 1.5 times that and truncates again.
						int atkAmount = (int)(0.5f*mChar.atk+mChar.talAdjust(sLv*8+8));
						if(multiShotCap)
							atkAmount=(int)(1.5f*atkAmount);
						foreach(GameObject go in targetLock){
							var c = go.GetComponent(typeof(CharacterControl)) as CharacterControl;
							// Damage passes 220+sLv*2 and a push of half a unit pointing from the
							// caster to the target. A non-zero result counts as a landed hit,
							// which plays the hit effect locally and broadcasts it through
							// ActionEvent when PhotonClient is initialized.
							if(mChar.hit(220+sLv*2,go,atkAmount,1,0,0.5f*(go.transform.position - transform.position).normalized) != 0){
							RPC_nAttack_hit(go.collider.bounds.center,transform.forward, 0);
							if(PhotonClient.IsInitialized())
								ActionEvent("RPC_nAttack_hit",go.collider.bounds.center,transform.forward, 0);
							addAllSlainList(go);
							}
						}	
					}
					yield return new WaitForSeconds(0.4f);	
					if(mChar.actionState=="attack" && mChar.myCommand=="massShot"){
						mChar.moveSpeed = 0;
					}
					// This wait and the renderer restore after it run even when the action was
					// interrupted, so the weapon renderers are shown again.
					yield return new WaitForSeconds(0.2f);
					if(mChar.getStatus("invisible")==null)
						foreach(Renderer r2 in renderers)
							if(r2)r2.enabled = true;
					if(mChar.actionState=="attack" && mChar.myCommand=="massShot"){
						mChar.moveSpeed = 0;
						mChar.actionState = "standby";
						mChar.actionTime = Time.time;								
						mChar.myCommand = "none";
						if(!mChar.isMine){
							mChar.nPosition = transform.position;
							mChar.oPosition = transform.position;
							mChar.nDirection = transform.forward;
						}
					}
				}else if(gameObject==Game.mPlayer)
					CameraScript.StartCoroutine(CameraScript.AutoZoom(playerDis,0.4f));
			}else if(gameObject==Game.mPlayer)
				CameraScript.StartCoroutine(CameraScript.AutoZoom(playerDis,0.4f));
	}

/// <summary>
/// Poisons targets in a rectangle in front of the caster. Its effect is spawned at once, before the
/// first wait.
/// </summary>
IEnumerator doPoisonVolley(Vector3 mPos,UnityEngine.Vector3 tDir , int sLv){
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "poisonVolley";
		mChar.addTimeOut("poisonVolley",mChar.agiAdjust(60));
		transform.position = mPos;
		transform.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("poisonVolley",0);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		
		if(PlayerPrefs.GetInt("pvoice",1) != 0){
			if(mChar.isMine || Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7){
				if(Random.Range(0,2)==0){
					if(!poisonVolley1Voice)
						poisonVolley1Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/poisonVolley1",typeof(AudioClip)) as AudioClip;
				if(poisonVolley1Voice)
					audio.PlayOneShot(poisonVolley1Voice,!mChar.isMine?0.75f:1f);
				else
					Debug.LogError("Cannot find poisonVolley1 voice");
				}
				else{
					if(!poisonVolley2Voice)
						poisonVolley2Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/poisonVolley2",typeof(AudioClip)) as AudioClip;
				if(poisonVolley2Voice)
					audio.PlayOneShot(poisonVolley2Voice,!mChar.isMine?0.75f:1f);
				else
					Debug.LogError("Cannot find poisonVolley2 voice");

				}
			}
		}
		if(!poisonVolleyPrefab)
			poisonVolleyPrefab = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/poisonVolley") as GameObject;
		if(poisonVolleyPrefab)
			mChar.createEffect(poisonVolleyPrefab,transform.position,transform.rotation);	
		else
		Debug.LogError("Cannot find poisonVolley Effect");

		yield return new WaitForSeconds(0.3f);
			if(mChar.actionState=="attack" && mChar.myCommand=="poisonVolley"){
				var renderers = mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
					foreach(Renderer r in renderers)
						r.enabled = false;

				// The screen-warp effect is shown only on the local player's camera.
				if(gameObject==Game.mPlayer){
				var CameraScript = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
				CameraScript.AddScreenWarp(0.1f,"zoomMask",1.0f,new Vector4(0.0f,0.05f,0.0f,0.2f));	
			}
					
				yield return new WaitForSeconds(0.2f);
				if(mChar.actionState=="attack" && mChar.myCommand=="poisonVolley"){
					// The animation cross-fades back to "root" before the hits land.
					GetComponent("Animation").animation.CrossFade("root",0.2f);
					
					if(mChar.isMine){
						var layerMask = (1 << 17) - (1 << 8) - (1<<gameObject.layer);
						var volleyTargetList = Damage.FindRecTarget(transform.position,transform.forward,1.0f,8,12,4,layerMask);
						foreach(GameObject go in volleyTargetList){
							var gTarget = go.GetComponent(typeof(CharacterControl)) as CharacterControl;
							if(mChar.hit(252+sLv,go,(int)(0.5f*mChar.atk),1,0,0.5f*(go.transform.position - transform.position).normalized) != 0){
								// Poison stacks: the current level plus sLv, clamped to
								// 0..poiLv+1, then raised to at least sLv. For example, an
								// existing level 2, sLv 3 and poiLv 4 give 5, but with poiLv 1 the
								// clamp gives 2 and the floor raises it to 3.
								var poiLv = getIncreasedPoisonLv();
								var poiAmount = Mathf.Clamp(gTarget.getStatusLv("poison")+sLv,0,poiLv+1);
								if(poiAmount < sLv)
									poiAmount = sLv;
									// The debuff base grows with poiLv: 8+2*poiLv, so poiLv 4
									// gives 16.
									var subLv = Damage.getDebuff(8+2*poiLv,mChar.cha,gTarget.cha);
								gTarget.RPC_AddStatus("poison",poiAmount,subLv,0,mChar.ActorNr);
								addAllSlainList(go);
							}
						}	
					}
					
					yield return new WaitForSeconds(0.2f);
					if(mChar.getStatus("invisible")==null)
					foreach(Renderer r2 in renderers)
						if(r2)r2.enabled = true;
					if(mChar.actionState=="attack" && mChar.myCommand=="poisonVolley"){
						mChar.moveSpeed = 0;
						mChar.actionState = "standby";
						mChar.actionTime = Time.time;								
						mChar.myCommand = "none";
						if(!mChar.isMine){
							mChar.nPosition = transform.position;
							mChar.oPosition = transform.position;
							mChar.nDirection = transform.forward;
						}
					}
				}else if(mChar.getStatus("invisible")==null)
					foreach(Renderer r2 in renderers)
						if(r2)r2.enabled = true;
			}
	}


}

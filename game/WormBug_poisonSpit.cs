/*
 * Moves a spit projectile and resolves its first real hit. Awake launches it along
 * ProjectileControl's velocity. Update removes it after its life runs out, once it is initialized.
 * On a trigger with anything except the owner's layer or layers 1 and 2, it destroys itself. On
 * the owner's client it then spawns the hit effect through the owner's WormBug and deals damage to
 * a Player or Enemy target.
 */
using UnityEngine;

[System.Serializable]
public class WormBug_poisonSpit : MonoBehaviour {
	float curTime = 0f;
	ProjectileControl projectileControl;
	
	public void Awake () {
		// Sits on layer 1 itself, which is one of the layers its own trigger test skips.
		gameObject.layer = 1;
		projectileControl = (ProjectileControl) GetComponent(typeof(ProjectileControl));
		
		// The stored velocity is in local space and is turned into world space along the
		// projectile's facing.
		rigidbody.velocity = transform.TransformDirection(projectileControl.velocity);
	}
	
	public void Update () {
		if(projectileControl.isInitialized
		   && !projectileControl.isDestroyed) {
			curTime += Time.deltaTime;
			// The timer only advances while initialized and not yet destroyed.
			if (curTime >= projectileControl.life)
				Destroy(gameObject);
		}
	}

	
	public bool OnTriggerEnter (Collider mCollider) {
		if(projectileControl.isInitialized
		   && !projectileControl.isDestroyed) {
			// Finds the point on the hit collider's bounds nearest to this projectile's center.
			Vector3 p = mCollider.ClosestPointOnBounds(collider.bounds.center); //projectile's position on mCollider's surface border
			Quaternion rot = Quaternion.FromToRotation(Vector3.forward, Math.vFlat(transform.forward));

			//MINE
			int ownerID = projectileControl.OwnerID;
			GameObject ObjectOwner = (GameObject) PhotonClient.ActorNrList[ownerID];
			CharacterControl characterControl = (CharacterControl) ObjectOwner.GetComponent(typeof(CharacterControl));

			if(mCollider.gameObject.layer != ObjectOwner.layer 
			   && mCollider.gameObject.layer != 1 
			   && mCollider.gameObject.layer != 2) {
				// Marks the projectile destroyed before Destroy, so any further trigger calls in
				// this frame fall through.
				projectileControl.isDestroyed = true;
				Destroy(gameObject);
				if (characterControl.isMine) {
					RaycastHit Hit = new RaycastHit();
					WormBug wormbug = (WormBug) ObjectOwner.GetComponent(typeof(WormBug));;
					
					//LINE VECTOR
					if(Physics.Raycast(p + Vector3.up, -Vector3.up, out Hit, Mathf.Infinity, 1)){
						if (wormbug){
							wormbug.RPC_poisonSpit_hit(Hit.point, Vector3.zero, 0);
							if(PhotonClient.IsInitialized())
								wormbug.ActionEvent("RPC_poisonSpit_hit", Hit.point, Vector3.zero, 0);
						}
					}else{
						if (wormbug){
							wormbug.RPC_poisonSpit_hit(p, Vector3.zero, 0);
							if(PhotonClient.IsInitialized())
								wormbug.ActionEvent("RPC_poisonSpit_hit", p, Vector3.zero, 0);
						}
					}
					
					//데미지 계산
					if (mCollider.gameObject.tag == "Player" || mCollider.gameObject.tag == "Enemy") {
						CharacterControl targetC = (CharacterControl) mCollider.gameObject.GetComponent(typeof(CharacterControl));
						// Also hits targets at zero hp within three seconds of their actionTime.
						if (targetC != null && (
								targetC.hp>0 || (Time.time <= targetC.actionTime+3f)
								)
							) {
							// The int Random.Range excludes its maximum. For lck 12, ceil(2.4) = 3
							// adds 0 to 2; for lck 0 it adds nothing.
							int ATKStat = characterControl.atk + Random.Range(0, Mathf.CeilToInt(0.2f*characterControl.lck));
							int DEFStat = targetC.def + Random.Range(0, Mathf.CeilToInt(0.2f*targetC.lck));
							
							int damage = (int) ((characterControl.damageMod)*Damage.getDamage(ATKStat, DEFStat));
							int KO = (int) (characterControl.koMod * 1);
							// Hate scales with the already modified damage, while KO is koMod
							// truncated to an int.
							int hate = (int) (characterControl.hateMod * damage);
							Vector3 force = (0.3f * transform.forward) * characterControl.forceMod;
							
							targetC.RPC_AddDamage(1, damage, KO, hate, force, characterControl.ActorNr);
							// The owner gains one sp for each damaging hit.
							characterControl.sp = characterControl.sp + 1;
						}
					}
				}
			}
		}
		return false;
	}
}

/*
 * Drives a homing projectile that works with a ProjectileControl component on the same object and
 * does nothing until that component reports it initialized and not destroyed. Update counts the
 * orb's lifetime. At expiry it asks the owning actor's Zerbiras component to play the hit effect,
 * relays it as an action event when PhotonClient is initialized, and destroys the orb. While a
 * target is set, the heading is re-aimed every 0.1 seconds. Trigger contacts either pass through
 * non-target characters or end the orb, with damage applied only where the owner's
 * CharacterControl reports isMine.
 */
using UnityEngine;
[System.Serializable]
public class Zerbiras_darkOrb : MonoBehaviour{
	public GameObject mTarget;
	
	private float mDuration = 0.0f;
	private float mNextUpdateTargetTime = 0.0f;
	
	private ProjectileControl projectileScript;
	public void Awake()
	{
		// The trigger test below skips layer 1 objects, so orbs on this layer do not end each
		// other.
		this.gameObject.layer = 1;
		
		projectileScript = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		
		// projectileScript.velocity is treated as local, so TransformDirection turns it into a
		// world velocity along the current facing.
		this.rigidbody.velocity = transform.TransformDirection(projectileScript.velocity);
	}
	public void Update()
	{
		if(projectileScript.isInitialized && !projectileScript.isDestroyed)
		{

			//=========================== Duration/Life
			//timeout/burst
			mDuration += Time.deltaTime;
			// With life 3 at 60 frames per second, this fires after about 180 frames.
			if(mDuration >= projectileScript.life)
			{
				//call owner callback
				GameObject owner = (GameObject)PhotonClient.ActorNrList[projectileScript.OwnerID];
				if(owner)
				{
					Zerbiras script_top_mid = (Zerbiras)owner.GetComponent(typeof(Zerbiras));
					if(script_top_mid != null)
					{					
						script_top_mid.RPC_darkOrb_hit(transform.position, transform.forward, 0);
                        if (PhotonClient.IsInitialized())
                            script_top_mid.ActionEvent("RPC_darkOrb_hit", transform.position, transform.forward, 0);
					}					
				}				
				Object.Destroy (this.gameObject);
			}
			
			//========================================================
			if(mTarget && (Time.time > mNextUpdateTargetTime))
			{
				mNextUpdateTargetTime = Time.time + 0.1f;
				// RotateTowards turns at most 0.3 radians toward the target's collider center per
				// tick, so a target directly behind needs about eleven ticks (pi / 0.3 ≈ 10.5).
				transform.rotation = Quaternion.LookRotation(Vector3.RotateTowards(transform.forward, (mTarget.collider.bounds.center - transform.position), 0.3f, 1.0f));
				// Re-applies the local velocity along the new facing, so the speed stays fixed
				// while the direction follows the turn.
				rigidbody.velocity = transform.TransformDirection(projectileScript.velocity);
			}
			//========================================================			
		}		
	}
	public void OnTriggerEnter(Collider mCollider)
	{
		if(projectileScript.isInitialized && !projectileScript.isDestroyed)
		{
			Vector3 mTransformedVtToTarget_FlatForward = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
			Quaternion mTransformedPos_Rotation = Quaternion.FromToRotation(Vector3.forward, Math.vFlat(transform.forward));
			
			GameObject triggeredObject = mCollider.gameObject;
			
			int mOwnerID = projectileScript.OwnerID;
			GameObject gameObject_owner = (GameObject)PhotonClient.ActorNrList[mOwnerID];
			CharacterControl owner_cloner = (CharacterControl)gameObject_owner.GetComponent(typeof(CharacterControl));
			
			
			if(owner_cloner)
			{
				if(triggeredObject.layer != gameObject_owner.layer)
				{
					if(triggeredObject.layer != 1 && triggeredObject.layer != 2)
					{	
						// Characters other than mTarget have collision with this orb disabled, so
						// the orb passes through them. The target itself or any other object ends
						// the orb.
						if((triggeredObject.tag == "Player" || triggeredObject.tag == "Enemy") && mTarget != triggeredObject)
						{
							//ignore collision
							Physics.IgnoreCollision(this.gameObject.collider,triggeredObject.collider);
						}
						else
						{
							Object.Destroy(this.gameObject);
							// Destroy only takes effect at the end of the frame, so this flag
							// stops later triggers in the same frame from running again.
							projectileScript.isDestroyed = true;
							
							if(owner_cloner.isMine)
							{
								Vector3 mHitCenter = mCollider.ClosestPointOnBounds (this.collider.bounds.center);
								Vector3 mDirection = transform.forward;
								//the effect
								Zerbiras script_top_mid = (Zerbiras)gameObject_owner.GetComponent(typeof(Zerbiras));
								if(script_top_mid != null)
								{
									script_top_mid.RPC_darkOrb_hit(mHitCenter,mDirection, 0);
                                    if (PhotonClient.IsInitialized())
                                        script_top_mid.ActionEvent("RPC_darkOrb_hit", mHitCenter, mDirection, 0);
								}
								
								//hit enemy/player
								if(triggeredObject.tag == "Player" || triggeredObject.tag == "Enemy")
								{
									
									// A nonzero hit result grants the owner one sp.
									if(owner_cloner.hit(1,triggeredObject,owner_cloner.talAdjust(60),1,0,0.2f * transform.forward) != 0)
									{
										owner_cloner.sp = owner_cloner.sp + 1;
									}
								}
							}							
						}
						
					}
				}
				
				
			}
			
		}
	}
	
}

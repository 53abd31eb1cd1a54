/*
 * Moves a homing missile fired by a GallonBot and makes it explode either on a hit or when its
 * life expires. The velocity, the life, the owner ID and the isInitialized and isDestroyed flags
 * all come from the sibling ProjectileControl. The owning GameObject is resolved through
 * PhotonClient.ActorNrList. Only the client that owns it sends RPC_gallonMissile_hit and deals
 * damage. Setting isDestroyed turns off both the update loop and trigger handling.
 */
using UnityEngine;

[System.Serializable]
public class GallonBot_missile : MonoBehaviour {
	public GameObject      mTarget;
		
	private float      time;
	private float      targetTime;
	
	private ProjectileControl  projectileControl;
	
	public GallonBot_missile()
	{
	}
	
	public void Awake()
	{
		this.gameObject.layer = 1;
		
		projectileControl = (ProjectileControl)this.GetComponent(typeof(ProjectileControl));
		
		rigidbody.velocity = transform.TransformDirection(projectileControl.velocity);
	}
	
	public void Update()
	{
		if(projectileControl.isInitialized && !projectileControl.isDestroyed)
		{
			time += Time.deltaTime;
			
			// At expiry the explosion is sent at the current position and heading. The GallonBot
			// component and isMine must both be present before the hit is reported.
			if(time >= projectileControl.life)
			{
				//Detect hit
				int  ownerID = projectileControl.OwnerID;
				GameObject  ownerObj = (GameObject)PhotonClient.ActorNrList[ownerID];
				if(ownerObj)
				{
							GallonBot  gallonBot = (GallonBot)ownerObj.GetComponent(typeof(GallonBot));
							CharacterControl  characterControl = (CharacterControl)ownerObj.GetComponent(typeof(CharacterControl));
							if(gallonBot != null && characterControl.isMine)
							{
								gallonBot.RPC_gallonMissile_hit(transform.position, transform.forward, 0);
								if(PhotonClient.IsInitialized())
									gallonBot.ActionEvent("RPC_gallonMissile_hit", transform.position, transform.forward, 0);
							}
				}
				
				Object.Destroy(this.gameObject);
			}
			
			// Homing is re-aimed every 0.2 s by up to 0.3 rad, which comes to about 1.5 rad per
			// second of turning. Only the direction from RotateTowards is used, because
			// LookRotation ignores its length.
			if(mTarget && Time.time >= targetTime)
			{
				targetTime = Time.time + 0.2f;
				
				Vector3  newDelta = Vector3.RotateTowards(transform.forward, mTarget.collider.bounds.center - transform.position, 0.3f, Time.deltaTime);
				transform.rotation = Quaternion.LookRotation(newDelta);
				rigidbody.velocity = transform.TransformDirection(projectileControl.velocity);
			}
		}
	}
	
	public bool OnTriggerEnter(Collider mCollider)
	{
		if(projectileControl.isInitialized && !projectileControl.isDestroyed)
		{
			Vector3  hitPos = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
			Quaternion  fireRot = Quaternion.FromToRotation(Vector3.forward, Math.vFlat(transform.forward));
			
			//Detect collision
			int  ownerID = projectileControl.OwnerID;
			// A missile whose owner has left is simply removed, without any explosion or damage.
			GameObject ownerObj = (GameObject)PhotonClient.ActorNrList[ownerID];
			if(ownerObj)
			{
				CharacterControl  characterControl = (CharacterControl)ownerObj.GetComponent(typeof(CharacterControl));
				if(mCollider.gameObject.layer != ownerObj.layer && mCollider.gameObject.layer != 1 && mCollider.gameObject.layer != 2)
				{
					//Hit something
					Object.Destroy(this.gameObject);
					// Destroy is deferred to the end of the frame, so this flag is what stops
					// another trigger in the same frame from counting again.
					projectileControl.isDestroyed = true;
					
					if(characterControl.isMine)
					{
						//Calculate the closest point on the collider to the missile
						Vector3  hitPos2 = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
						Vector3  missileDir = transform.forward;
						
						GallonBot  gallonBot = (GallonBot)ownerObj.GetComponent(typeof(GallonBot));
						if(gallonBot != null)
						{
							gallonBot.RPC_gallonMissile_hit(hitPos2, missileDir, 0);
							if(PhotonClient.IsInitialized())
								gallonBot.ActionEvent("RPC_gallonMissile_hit", hitPos2, missileDir, 0);
						}
						
						if(mCollider.gameObject.tag == "Player" || mCollider.gameObject.tag == "Enemy")
						{
							CharacterControl  hitChar = (CharacterControl)mCollider.gameObject.GetComponent(typeof(CharacterControl));
							// Tagged targets must still have hp, or must have acted within the
							// last 3 s, to take damage. The damage is the base of 30 adjusted
							// first by the owner's talAdjust and then by the target's defAdjust.
							if(hitChar != null && (hitChar.hp > 0 || Time.time <= hitChar.actionTime + 3.0f))
							{
								int  dmg = hitChar.defAdjust(characterControl.talAdjust(30));
								Vector3  dir = hitChar.forceAdjust(0.3f * transform.forward);
								hitChar.RPC_AddDamage(5, dmg, 3, 0, dir, characterControl.ActorNr);
							}
						}
					}
				}
			}
			else
			{
				Object.Destroy(this.gameObject);
				projectileControl.isDestroyed = true;
			}
		}
		
		return false;
	}
}

/*
 * Moves a homing missile and makes it explode either when it hits something or when its life runs
 * out. The sibling ProjectileControl supplies the velocity, the life, the owner ID and the
 * isInitialized and isDestroyed flags. The owner is found through PhotonClient.ActorNrList. In
 * both cases only the owner's client runs BarrelBot's missile-hit handler and applies damage. Once
 * isDestroyed is set, both Update and OnTriggerEnter do nothing.
 */
using UnityEngine;

[System.Serializable]
public class BarrelBot_missile : MonoBehaviour {
	public GameObject      mTarget;
		
	private float      time;
	private float      targetTime;
	
	private ProjectileControl  projectileControl;
	
	public BarrelBot_missile()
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
			
			// When the life expires the missile explodes where it is, using its current position
			// and heading, rather than simply vanishing.
			if(time >= projectileControl.life)
			{
				//Detect hit
				int  ownerID = projectileControl.OwnerID;
				GameObject  ownerObj = (GameObject)PhotonClient.ActorNrList[ownerID];
				if(ownerObj)
				{
					CharacterControl  characterControl = (CharacterControl)ownerObj.GetComponent(typeof(CharacterControl));
					if(characterControl && characterControl.isMine)
					{
							BarrelBot  barrelBot = (BarrelBot)ownerObj.GetComponent(typeof(BarrelBot));
							if(barrelBot != null)
							{
								barrelBot.RPC_missile_hit(transform.position, transform.forward, 0);
								if(PhotonClient.IsInitialized())
									barrelBot.ActionEvent("RPC_missile_hit", transform.position, transform.forward, 0);
							}
					}
				}
				
				Object.Destroy(this.gameObject);
			}
			
			// Steering runs at most once every 0.2 s and turns by up to 0.3 rad each time, so the
			// missile turns at about 1.5 rad per second. The velocity is re-derived from the new
			// rotation, so the speed stays that of projectileControl.velocity.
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
			// If the owner is no longer listed, the missile is removed without any hit effect.
			GameObject ownerObj = (GameObject)PhotonClient.ActorNrList[ownerID];
			if(ownerObj)
			{
				CharacterControl  characterControl = (CharacterControl)ownerObj.GetComponent(typeof(CharacterControl));
				if(mCollider.gameObject.layer != ownerObj.layer && mCollider.gameObject.layer != 1 && mCollider.gameObject.layer != 2)
				{
					//Hit something
					Object.Destroy(this.gameObject);
					// The flag is needed because Destroy only takes effect after the current
					// frame, so a second trigger in the same frame would otherwise count as
					// another hit.
					projectileControl.isDestroyed = true;
					
					if(characterControl.isMine)
					{
						//Calculate the closest point on the collider to the missile
						Vector3  hitPos2 = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
						Vector3  missileDir = transform.forward;
						
						BarrelBot  barrelBot = (BarrelBot)ownerObj.GetComponent(typeof(BarrelBot));
						if(barrelBot != null)
						{
							barrelBot.RPC_missile_hit(hitPos2, missileDir, 0);
							if(PhotonClient.IsInitialized())
								barrelBot.ActionEvent("RPC_missile_hit", hitPos2, missileDir, 0);
						}
						
						// Damage is applied only to tagged characters that are alive or that acted
						// within the last 3 s. The base of 30 is first scaled by the owner's
						// talAdjust and then by the target's defAdjust. The knockback is 0.3 times
						// the missile's heading, passed through forceAdjust.
						if(mCollider.gameObject.tag == "Player" || mCollider.gameObject.tag == "Enemy")
						{
							CharacterControl  hitChar = (CharacterControl)mCollider.gameObject.GetComponent(typeof(CharacterControl));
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

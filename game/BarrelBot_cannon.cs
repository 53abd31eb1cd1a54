/*
 * Flies a cannon shell straight ahead and removes it when its life runs out or when it enters a
 * trigger that counts as a hit. The sibling ProjectileControl supplies the life, the owner ID and
 * the isDestroyed flag. Only the owner's client reports the hit.
 */
using UnityEngine;

[System.Serializable]
public class BarrelBot_cannon : MonoBehaviour {
	private ProjectileControl projectileControl;
	
	private Vector3 velocity = new Vector3(0.0f, 0.0f, 15.0f);
	
	private float  time;
	
	public BarrelBot_cannon()
	{
		velocity = new Vector3(0.0f, 0.0f, 15.0f);
	}
	
	public void Awake()
	{
		this.gameObject.layer = 1;
		
		projectileControl = (ProjectileControl)this.GetComponent(typeof(ProjectileControl));
		
		// The local (0, 0, 15) is turned into world space, so the shell moves at 15 units per
		// second in the direction it faces at spawn.
		rigidbody.velocity = transform.TransformDirection(velocity);
	}
	
	public void FixedUpdate()
	{
		time += Time.deltaTime;
		
		if(time >= projectileControl.life)
		{
			Object.Destroy(this.gameObject);
		}
	}
	
	public void OnTriggerEnter(Collider mCollider)
	{
		if(projectileControl.isDestroyed) return;
		//Detect collision
		int  ownerID = projectileControl.OwnerID;
		GameObject  ownerObj = (GameObject)PhotonClient.ActorNrList[ownerID];
		
		CharacterControl  characterControl = (CharacterControl)ownerObj.GetComponent(typeof(CharacterControl));
		// Hits on the owner's layer and on layers 1 and 2 are ignored; because these projectiles
		// set themselves to layer 1 in Awake, they pass through one another.
		if(characterControl && mCollider.gameObject.layer != ownerObj.layer && mCollider.gameObject.layer != 1 && mCollider.gameObject.layer != 2)
		{
			//Hit something
			if(characterControl.isMine)
			{
				//Calculate the closest point on the collider to the missile
				Vector3  hitPos = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
				
				BarrelBot  barrelBot = (BarrelBot)ownerObj.GetComponent(typeof(BarrelBot));
				if(barrelBot != null)
				{
					//Send projectile hit rpc
					barrelBot.RPC_cannon_hit(hitPos, Vector3.zero, 0);
					// The hit is applied locally first and is broadcast only while the Photon
					// client is running.
					if(PhotonClient.IsInitialized())
						barrelBot.ActionEvent("RPC_cannon_hit", hitPos, Vector3.zero, 0);
				}
			}
			
			projectileControl.isDestroyed = true;
			Object.Destroy(this.gameObject);
		}
	}
}

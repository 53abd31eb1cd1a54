/*
 * Moves a projectile along its configured velocity each physics step until its life runs out, then
 * damages players or enemies it touches on a layer other than its owner's. Init must supply the
 * owner before any collision, because OnCollisionEnter reads owner.layer.
 */
using UnityEngine;

[System.Serializable]
public class Bison_earthRupture : MonoBehaviour {
	
	private ProjectileControl projectileControl;
	private GameObject owner;
	private CharacterControl ownerControl;
	private float elapsed;
    //===========================================================
    public virtual void Awake () {
        this.gameObject.layer = 1;
	    projectileControl = (ProjectileControl)this.GetComponent(typeof(ProjectileControl));
	    // Only projectiles already tagged when this wakes are ignored; ones spawned later can
	    // still collide.
	    foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Projectile")) if (obj.collider && obj != this.gameObject) Physics.IgnoreCollision(this.gameObject.collider, obj.collider, true);
    }

    public virtual void Init (GameObject nOwner) {
	    owner = nOwner;
	    ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
    }

    public virtual void FixedUpdate () {
		elapsed += Time.deltaTime ;
		if(elapsed < projectileControl.life) {
    		rigidbody.velocity = this.transform.TransformDirection(projectileControl.velocity);
		}
		else Destroy(this.gameObject);
	}
	
    public virtual void OnCollisionEnter (Collision  nCollision) {
        GameObject obj = nCollision.gameObject;
		if(obj.tag == "Player" || obj.tag == "Enemy") {
			// Ignoring the collider after first contact means each target is struck at most once.
			Physics.IgnoreCollision(this.collider,obj.collider);
			if(obj.layer != owner.layer) {
				if(obj.layer == 2) return;
				// Only the owner's local instance applies the hit; with atk 100, damage is 50 plus
				// talAdjust(30), cast to int.
				if(ownerControl && ownerControl.isMine) ownerControl.hit(203, obj , (int)(0.5f * ownerControl.atk + ownerControl.talAdjust(30)) , 5, 0 , Vector3.zero);
			}
		}
	}
}

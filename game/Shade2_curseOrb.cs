/*
 * Homing trigger projectile that turns toward mTarget a little every tenth of a second. It removes
 * itself on the first hit outside its owner's layer and layers 1 and 2. On the owner's client it
 * then plays the hit effect, damages players or enemies and, if damage landed, adds a curse
 * status. Speed comes from ProjectileControl.velocity, and the life timer runs only after
 * ProjectileControl reports initialized.
 */
using System;

using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable()]
public class Shade2_curseOrb : MonoBehaviour {
	
	private float lifeTimer ;
	private float nextSteerTime ;
	private ProjectileControl projectileControl ;
	public GameObject mTarget ;
	
	public Shade2_curseOrb (){
	}
	
	#pragma warning disable 169
	// Method signature: System.Void Awake()
	public virtual void  Awake (  ){
		this.gameObject.layer = 1;
		this.projectileControl = ((ProjectileControl)(this.GetComponent(typeof(ProjectileControl))));
		this.rigidbody.velocity = this.transform.TransformDirection(this.projectileControl.velocity);
	}
	#pragma warning restore 169
	
	#pragma warning disable 169
	// Method signature: System.Void Update()
	public virtual void  Update (  ){
		// Neither the life timer nor steering advances until ProjectileControl is initialized, and
		// both stop once the orb is marked destroyed.
		if (!this.projectileControl.isInitialized || this.projectileControl.isDestroyed){
			return;
		}
		this.lifeTimer += Time.deltaTime;
		if (!(this.lifeTimer < this.projectileControl.life)){
			UnityEngine.Object.Destroy(this.gameObject);
		}else{
			if (this.mTarget && !(this.nextSteerTime >= Time.time)){
				this.nextSteerTime = Time.time + 0.1f;
				// Each steer turns the heading at most 0.2 radians toward the target's bounds
				// centre, so a target 90 degrees off needs about eight steps, roughly 0.8 seconds.
				Vector3 relativeSource = Vector3.RotateTowards( this.transform.forward , (this.mTarget.collider.bounds).center - this.transform.position , 0.2f , 1.0f );
				this.transform.rotation = Quaternion.LookRotation(relativeSource);
				// Velocity is rebuilt from the new facing, because rotating the transform alone
				// does not change the rigidbody's course.
				this.rigidbody.velocity = this.transform.TransformDirection(this.projectileControl.velocity);
			}
		}
	}
	#pragma warning restore 169
	
	#pragma warning disable 169
	// Method signature: System.Void OnTriggerEnter(UnityEngine.Collider mCollider)
	public virtual void  OnTriggerEnter ( Collider mCollider  ){
		if (!PhotonClient.IsInitialized() || (!this.projectileControl.isInitialized || this.projectileControl.isDestroyed)){
			return;
		}
		GameObject hitObject = mCollider.gameObject;
		int ownerID = this.projectileControl.OwnerID;
		object ownerEntry = PhotonClient.ActorNrList[(object)ownerID];
		if (!(ownerEntry is GameObject)){
			ownerEntry = RuntimeServices.Coerce(ownerEntry, typeof(GameObject));
		}
		GameObject owner = (GameObject)ownerEntry;
		CharacterControl characterControl = ((CharacterControl)(owner.GetComponent(typeof(CharacterControl))));
		// These projectiles put themselves on layer 1 in Awake, so other such projectiles are
		// ignored here, as are the owner's own layer and layer 2.
		if (hitObject.layer == owner.layer || hitObject.layer == 1 || hitObject.layer == 2){
			return;
		}
		UnityEngine.Object.Destroy(this.gameObject);
		this.projectileControl.isDestroyed = true;
		if (!characterControl.isMine){
			return;
		}
		Vector3 hitPoint = mCollider.ClosestPointOnBounds((this.collider.bounds).center);
		Vector3 hitDirection = (Vector3)(this.transform.forward);
		Shade2 shade = ((Shade2)(owner.GetComponent(typeof(Shade2))));
		if (shade){
			shade.RPC_curseOrb_hit(hitPoint, hitDirection, 0);
			if (PhotonClient.IsInitialized()){
				shade.ActionEvent("RPC_curseOrb_hit", new object[]{hitPoint, hitDirection, 0});
			}
		}
		// The hit effect plays on any object that stops the orb, but damage and curse follow only
		// for the Player or Enemy tags.
		if (!(hitObject.tag == "Player") && !(hitObject.tag == "Enemy")){
			return;
		}
		// Damage is half of atk plus talAdjust(15), truncated: atk 80 and a talAdjust of 20 give
		// 60. A zero return from hit skips the curse.
		if ((characterControl).hit((int)1, hitObject, (int)(0.5f * characterControl.atk + (characterControl).talAdjust((int)15)), (int)1, (int)0, (float)0.3f * this.transform.forward) == 0){
			return;
		}
		CharacterControl mCharacter = ((CharacterControl)(hitObject.GetComponent(typeof(CharacterControl))));
		if (mCharacter){
			// getDebuff computes the value from a base of 15 and both characters' cha, and the
			// status is credited to the attacker's ActorNr.
			int debuff = Damage.getDebuff( 15.0f , characterControl.cha , mCharacter.cha );
			mCharacter.RPC_AddStatus("curse", (int)2, (int)debuff, (int)0, characterControl.ActorNr);
		}
	}
	#pragma warning restore 169
	
	#pragma warning disable 169
	public virtual void  Main (  ){
	}
	#pragma warning restore 169
}

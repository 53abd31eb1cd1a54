/*
 * Straight-flying trigger projectile at 30 units per second that removes itself after
 * ProjectileControl.life, or on its first hit outside its owner's layer and layers 1 and 2. On the
 * owner's client it then plays the hit through the owner's XunWu component; no damage is dealt
 * here.
 */
using System;

using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable()]
public class XunWu_fireBall : MonoBehaviour {
	
	 public XunWu_fireBall (){
		this.launchVelocity = new Vector3( 0.0f , 0.0f , 30.0f );
	}
	
	#pragma warning disable 169
	// Method signature: System.Void Awake()
	public virtual void  Awake (  ){
		this.gameObject.layer = 1;
		this.projectileControl = ((ProjectileControl)(this.GetComponent(typeof(ProjectileControl))));
		this.rigidbody.velocity = this.transform.TransformDirection(this.launchVelocity);
	}
	#pragma warning restore 169
	
	#pragma warning disable 169
	// Method signature: System.Void FixedUpdate()
	public virtual void  FixedUpdate (  ){
		this.lifeTimer += Time.deltaTime;
		if (!(this.lifeTimer < this.projectileControl.life)){
			UnityEngine.Object.Destroy(this.gameObject);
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
		// The owner is found by looking up ProjectileControl's OwnerID in PhotonClient's actor
		// list and coercing the entry to a GameObject.
		object ownerEntry = PhotonClient.ActorNrList[(object)ownerID];
		if (!(ownerEntry is GameObject)){
			ownerEntry = RuntimeServices.Coerce(ownerEntry, typeof(GameObject));
		}
		GameObject owner = (GameObject)ownerEntry;
		CharacterControl characterControl = ((CharacterControl)(owner.GetComponent(typeof(CharacterControl))));
		if (hitObject.layer == owner.layer || hitObject.layer == 1 || hitObject.layer == 2){
			return;
		}
		UnityEngine.Object.Destroy(this.gameObject);
		this.projectileControl.isDestroyed = true;
		// Every client destroys its copy, but only the owner's client, where
		// characterControl.isMine holds, goes on to trigger the hit.
		if (!characterControl.isMine){
			return;
		}
		Vector3 hitPoint = mCollider.ClosestPointOnBounds((this.collider.bounds).center);
		Vector3 hitDirection = (Vector3)(this.transform.forward);
		XunWu xunWu = ((XunWu)(owner.GetComponent(typeof(XunWu))));
		if (xunWu != null){
			// The hit is run locally first, then the same name and arguments are passed to
			// ActionEvent while PhotonClient is initialized.
			xunWu.RPC_fireBall_hit(hitPoint, hitDirection, 0);
			if (PhotonClient.IsInitialized()){
				xunWu.ActionEvent("RPC_fireBall_hit", new object[]{hitPoint, hitDirection, 0});
			}
		}
	}
	#pragma warning restore 169
	
	#pragma warning disable 169
	public virtual void  Main (  ){
	}
	#pragma warning restore 169
	
	private ProjectileControl projectileControl ;
	private Vector3 launchVelocity ;
	private float lifeTimer ;
}

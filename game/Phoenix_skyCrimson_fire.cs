/*
 * Flies a trigger projectile straight ahead. When it touches an object on layer 0, it removes
 * itself and, on the owner's client only, plays the hit effect and deals area damage with
 * knockback. Awake sets the launch velocity once, FixedUpdate ends the projectile after the life
 * held in the shared ProjectileControl, and OnTriggerEnter finds the owning character through
 * PhotonClient's actor list before applying any effect.
 */
using System;

using UnityEngine;
using UnityScript.Lang;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable()]
public class Phoenix_skyCrimson_fire : MonoBehaviour {

	 public Phoenix_skyCrimson_fire () {
		// Local-space launch velocity of 16 units per second along the projectile's own forward
		// axis, converted to world space once in Awake.
		this.launchVelocity = new Vector3( 0.0f , 0.0f , 16.0f );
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
		// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so lifeTimer counts
		// physics time; reaching life exactly also destroys the projectile.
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
		object ownerEntry = PhotonClient.ActorNrList[(object)ownerID];
		if (!(ownerEntry is GameObject)){
			ownerEntry = RuntimeServices.Coerce(ownerEntry, typeof(GameObject));
		}
		GameObject owner = (GameObject)ownerEntry;
		CharacterControl characterControl = ((CharacterControl)(owner.GetComponent(typeof(CharacterControl))));
		// Only objects on layer 0 stop this projectile; anything on another layer passes through
		// with no effect.
		if (hitObject.layer != 0){
			return;
		}
		UnityEngine.Object.Destroy(this.gameObject);
		// Destroy is deferred to the end of the frame, so this flag is what makes the guard at the
		// top reject a second collider touched in the same frame.
		this.projectileControl.isDestroyed = true;
		if (!characterControl.isMine){
			return;
		}
		Vector3 hitPoint = mCollider.ClosestPointOnBounds((this.collider.bounds).center);
		Vector3 hitDirection = (Vector3)(this.transform.forward);
		int damage = (int)(characterControl).talAdjust((int)40);
		Phoenix phoenix = ((Phoenix)(owner.GetComponent(typeof(Phoenix))));
		if (phoenix != null){
			// The hit is run locally first, then the same name and arguments are passed to
			// ActionEvent while PhotonClient is initialized.
			phoenix.RPC_skyCrimson_hit(hitPoint, hitDirection, 0);
			if (PhotonClient.IsInitialized()){
				phoenix.ActionEvent("RPC_skyCrimson_hit", new object[]{hitPoint, hitDirection, 0});
			}
			if (phoenix.isSummon && phoenix.mSummonerChar && phoenix.mIntenseFireLv > 0){
				CharacterControl mSummonerChar = phoenix.mSummonerChar;
				// Worked example: at mIntenseFireLv 1 the factor is 0.2, so a summoner whose
				// talAdjust(40) is 100 adds floor(20) = 20 to the base damage.
				damage += Mathf.FloorToInt((0.1f * phoenix.mIntenseFireLv + 0.1f) * mSummonerChar.talAdjust((int)40));
			}
		}
		// Subtracts the bit for the owner's original layer from the mask constant passed to
		// FindAreaTarget.
		int layerMask = 130816 - (1 << characterControl.mOriginalLayer);
		UnityScript.Lang.Array targets = Damage.FindAreaTarget(hitPoint, (float)5.0f, (float)3.0f, layerMask);
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
		while (enumerator.MoveNext()){
			object current = enumerator.Current;
			if (!(current is GameObject)){
				current = RuntimeServices.Coerce(current, typeof(GameObject));
			}
			GameObject target = (GameObject)current;
			(characterControl).hit((int)1, target, damage, (int)1, (int)0, (float)0.5f * (target.transform.position - this.transform.position).normalized);
			UnityRuntimeServices.Update(enumerator, target);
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

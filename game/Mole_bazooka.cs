/*
 * Drives a fired projectile. Awake launches it along its own forward axis, and FixedUpdate
 * destroys it once it has lived projectileControl.life seconds. On the first trigger contact that
 * counts as a hit, only the owner's client plays the hit through Mole, locally and over the
 * network, and deals area damage. Every client then marks the projectile as spent and destroys it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Mole_bazooka : MonoBehaviour
{
	private ProjectileControl projectileControl;

	private Vector3 launchVelocity;

	private float elapsed;

	private bool hasHit;

	public Mole_bazooka()
	{
		// Local-space velocity that Awake turns into world space. With no rotation, the projectile
		// moves along +Z at 24 units per second.
		launchVelocity = new Vector3(0f, 0f, 24f);
	}

	public virtual void Awake()
	{
		// Layer 1 is one of the layers OnTriggerEnter skips, so two of these projectiles ignore
		// each other.
		gameObject.layer = 1;
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		rigidbody.velocity = transform.TransformDirection(launchVelocity);
	}

	public virtual void FixedUpdate()
	{
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so elapsed counts simulated
		// seconds.
		elapsed += Time.deltaTime;
		if (elapsed >= projectileControl.life)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (hasHit)
		{
			return;
		}
		int ownerID = projectileControl.OwnerID;
		object owner = PhotonClient.ActorNrList[ownerID];
		if (!(owner is GameObject))
		{
			owner = RuntimeServices.Coerce(owner, typeof(GameObject));
		}
		GameObject gameObject = (GameObject)owner;
		CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
		// Contacts with the owner's layer or with layers 1 and 2 return before hasHit is set, so
		// the projectile flies on.
		if (!characterControl || mCollider.gameObject.layer == gameObject.layer || mCollider.gameObject.layer == 1 || mCollider.gameObject.layer == 2)
		{
			return;
		}
		// Only the owner's client applies effects and damage; other clients just destroy their
		// copy below.
		if (characterControl.isMine)
		{
			Vector3 vector = mCollider.ClosestPointOnBounds(collider.bounds.center);
			Vector3 vector2 = Math.vFlat(transform.forward).normalized;
			Mole mole = (Mole)gameObject.GetComponent(typeof(Mole));
			if (!(mole != null))
			{
				return;
			}
			mole.RPC_bazooka_hit(vector, vector2, 0);
			if (PhotonClient.IsInitialized())
			{
				mole.ActionEvent("RPC_bazooka_hit", vector, vector2, 0);
			}
			// Clears the owner's layer bit from the mask. For owner layer 9 this gives 130816 -
			// 512 = 130304, so allies on that layer are not damaged.
			int layerMask = 130816 - (1 << gameObject.layer);
			UnityScript.Lang.Array array = Damage.FindAreaTarget(vector, 1f, 1f, layerMask);
			foreach (object entry in array)
			{
				object target = entry;
				if (!(target is GameObject))
				{
					target = RuntimeServices.Coerce(target, typeof(GameObject));
				}
				GameObject item = (GameObject)target;
				characterControl.hit(3442, item, characterControl.atk + characterControl.talAdjust(50), 5, 0, 0.5f * transform.forward);
			}
		}
		// Destroy takes effect at frame end, so hasHit stops further trigger calls in the same
		// frame from hitting again.
		hasHit = true;
		UnityEngine.Object.Destroy(transform.gameObject);
	}

	public virtual void Main()
	{
	}
}

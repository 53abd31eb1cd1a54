/*
 * Launches a slow projectile that turns to face its velocity each physics step and is destroyed
 * once its lifetime runs out. Its first qualifying trigger hit ends it. On the owner's client,
 * that hit first plays the cluster-hit effect locally and, when Photon is initialized, sends it to
 * other clients. It then damages each target found around the hit point, over a radius that grows
 * with the owner's extra powder level.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Mole_grenadeCluster : MonoBehaviour
{
	private ProjectileControl projectileControl;

	private Vector3 launchVelocity;

	private float elapsed;

	private bool destroyed;

	public Mole_grenadeCluster()
	{
		launchVelocity = new Vector3(0f, 0f, 6f);
	}

	public virtual void Awake()
	{
		// Layer 1 is one of the layers OnTriggerEnter ignores, so projectiles on it pass through
		// each other.
		gameObject.layer = 1;
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		rigidbody.velocity = transform.TransformDirection(launchVelocity);
	}

	public virtual void FixedUpdate()
	{
		elapsed += Time.deltaTime;
		if (elapsed < projectileControl.life)
		{
			// Keeps the grenade facing along its current velocity.
			transform.LookAt(transform.position + rigidbody.velocity);
		}
		else
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		// Destroy takes effect only at the end of the frame, so this flag stops a second trigger
		// in the same frame from dealing damage twice.
		if (destroyed)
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
		// Also gives up when the owner has no CharacterControl, or the collider is on the owner's
		// own layer.
		if (!characterControl || !(mCollider.gameObject.layer != gameObject.layer) || !(mCollider.gameObject.layer != 1) || !(mCollider.gameObject.layer != 2))
		{
			return;
		}
		if (characterControl.isMine)
		{
			Vector3 vector = mCollider.ClosestPointOnBounds(collider.bounds.center);
			int num = 4;
			Mole mole = (Mole)gameObject.GetComponent(typeof(Mole));
			if (!(mole != null))
			{
				return;
			}
			// Base 4 plus half the extra powder level, truncated; level 3 gives 4 + 1.5 = 5.
			num = (int)((float)num + 0.5f * mole.getExtraPowderLv());
			mole.RPC_grenadeCluster_hit(vector, Vector3.zero, 0);
			if (PhotonClient.IsInitialized())
			{
				mole.ActionEvent("RPC_grenadeCluster_hit", vector, Vector3.zero, 0);
			}
			// Layers 8 through 16 without the owner's layer; an owner on layer 10 gives 130816 -
			// 1024 = 129792.
			int layerMask = 130816 - (1 << gameObject.layer);
			UnityScript.Lang.Array array = Damage.FindAreaTarget(vector, num, 3f, layerMask);
			foreach (object entry in array)
			{
				object target = entry;
				if (!(target is GameObject))
				{
					target = RuntimeServices.Coerce(target, typeof(GameObject));
				}
				GameObject item = (GameObject)target;
				// Falloff from the grenade's position: 1 at distance 0, 0.5 at distance num; num 4
				// at distance 2 gives 0.75.
				float num2 = 1f - 0.5f * (item.transform.position - transform.position).magnitude / (float)num;
				// Scaled attack, floored; factor 0.75 on 100 gives 75.
				int num3 = Mathf.FloorToInt(num2 * (float)(characterControl.atk + characterControl.talAdjust(30)));
				// Knockback points away from the grenade and shrinks with the same factor.
				characterControl.hit(342, item, num3, 10, 0, num2 * (item.transform.position - transform.position).normalized);
			}
		}
		destroyed = true;
		UnityEngine.Object.Destroy(transform.gameObject);
	}

	public virtual void Main()
	{
	}
}

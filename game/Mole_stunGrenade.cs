using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// The Mole's stun grenade in flight. On the owner's client the first thing it strikes (not the
/// owner's side) sets off RPC_stunGrenade_hit at that point with the grenade's level mLv, here
/// and on the other clients.
/// </summary>
[Serializable]
public class Mole_stunGrenade : MonoBehaviour
{
	public int mLv;

	private ProjectileControl projectileControl;

	private Vector3 launchVelocity;

	private float elapsed;

	public Mole_stunGrenade()
	{
		launchVelocity = new Vector3(0f, 0f, 6f);
	}

	public virtual void Awake()
	{
		gameObject.layer = 1;
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		rigidbody.velocity = transform.TransformDirection(launchVelocity);
	}

	public virtual void FixedUpdate()
	{
		elapsed += Time.deltaTime;
		if (elapsed < projectileControl.life)
			transform.LookAt(transform.position + rigidbody.velocity);
		else
			UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (projectileControl.isDestroyed) return;
		object owner = PhotonClient.ActorNrList[projectileControl.OwnerID];
		if (!(owner is GameObject)) owner = RuntimeServices.Coerce(owner, typeof(GameObject));
		GameObject ownerObject = (GameObject)owner;
		CharacterControl characterControl = (CharacterControl)ownerObject.GetComponent(typeof(CharacterControl));
		if (!characterControl || mCollider.gameObject.layer == ownerObject.layer || mCollider.gameObject.layer == 1 || mCollider.gameObject.layer == 2)
			return;
		if (characterControl.isMine)
		{
			Vector3 point = mCollider.ClosestPointOnBounds(collider.bounds.center);
			Mole mole = (Mole)ownerObject.GetComponent(typeof(Mole));
			if (mole != null)
			{
				mole.RPC_stunGrenade_hit(point, Vector3.zero, 0, mLv);
				if (PhotonClient.IsInitialized())
					mole.ActionEvent("RPC_stunGrenade_hit" + mLv, point, Vector3.zero, 0);
			}
		}
		projectileControl.isDestroyed = true;
		UnityEngine.Object.Destroy(gameObject);
	}
}

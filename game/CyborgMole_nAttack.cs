/*
 * A projectile that flies along its local forward axis at 15 units per second, turns to face its
 * velocity each physics step, and destroys itself once its elapsed time reaches the
 * ProjectileControl life. When it touches a collider that is not on the owner's layer or on layers
 * 1 or 2, it marks itself destroyed and removes itself. Before that, on the owning client only, it
 * plays the hit at the contact point, broadcasts it when PhotonClient is initialized, and damages
 * each target found around that point.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CyborgMole_nAttack : MonoBehaviour
{
	private ProjectileControl projectileControl_0;

	private Vector3 vector3_0;

	private float float_0;

	public CyborgMole_nAttack()
	{
		this.vector3_0 = new Vector3(0f, 0f, 15f);
	}

	public virtual void Awake()
	{
		base.gameObject.layer = 1;
		this.projectileControl_0 = (ProjectileControl)base.GetComponent(typeof(ProjectileControl));
		this.rigidbody.velocity = base.transform.TransformDirection(this.vector3_0);
	}

	public virtual void FixedUpdate()
	{
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so float_0 counts the seconds
		// alive.
		this.float_0 += Time.deltaTime;
		if (!(this.float_0 < this.projectileControl_0.life))
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else
		{
			base.transform.LookAt(base.transform.position + this.rigidbody.velocity);
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		// Stops a second trigger contact from dealing damage again before Destroy takes effect.
		if (this.projectileControl_0.isDestroyed) return;
		int ownerID_ = this.projectileControl_0.OwnerID;
		object obj_ = PhotonClient.ActorNrList[ownerID_];
		if (!(obj_ is GameObject))
		{
			obj_ = RuntimeServices.Coerce(obj_, typeof(GameObject));
		}
		GameObject owner_ = (GameObject)obj_;
		CharacterControl owner_character_control = (CharacterControl)owner_.GetComponent(typeof(CharacterControl));
		if ((bool)owner_character_control && mCollider.gameObject.layer != owner_.layer && mCollider.gameObject.layer != 1 && mCollider.gameObject.layer != 2)
		{
			if (owner_character_control.isMine)
			{
				Vector3 targetpos = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
				// Clears the owner's layer bit from the mask so that targets on the owner's layer
				// are not hit.
				int layerMask = 130816 - (1 << owner_.layer);
				UnityScript.Lang.Array array = Damage.FindAreaTarget(targetpos, 6f, 4f, layerMask);
				CyborgMole hitoCyborg = (CyborgMole)owner_.GetComponent(typeof(CyborgMole));
				if (hitoCyborg != null)
				{
					hitoCyborg.RPC_nAttack_hit(targetpos, Vector3.zero, 0);
					if (PhotonClient.IsInitialized()) hitoCyborg.ActionEvent("RPC_nAttack_hit", targetpos, Vector3.zero, 0);
				}
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					if (!(current is GameObject))
					{
						current = RuntimeServices.Coerce(current, typeof(GameObject));
					}
					GameObject hit_dest_character = (GameObject)current;
					// Damage drops by 10% per unit of distance and is clamped to between half and
					// full, so 3 units gives 0.7 and 5 or more units gives 0.5.
					float damage_ratio = Mathf.Clamp(1f - 0.1f * (hit_dest_character.transform.position - base.transform.position).magnitude, 0.5f, 1f);
					UnityRuntimeServices.Update(enumerator, hit_dest_character);
					// Every nonzero result from hit adds one sp to the owner.
					switch (owner_character_control.hit(1, hit_dest_character, Mathf.FloorToInt(owner_character_control.atk * damage_ratio), 1, 0, 0.3f * (hit_dest_character.transform.position - base.transform.position).normalized))
					{
					case 0:
						break;
					default:
						owner_character_control.sp++;
						break;
					}
				}
			}
			this.projectileControl_0.isDestroyed = true;
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}

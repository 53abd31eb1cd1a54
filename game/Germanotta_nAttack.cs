/*
 * A homing projectile: Awake launches it along ProjectileControl's velocity, and Update expires it
 * after projectileControl.life seconds, meanwhile re-aiming it every 0.1 s toward mTarget's
 * collider center. OnTriggerEnter destroys it on contact with any layer other than the owner's, 1
 * or 2. Only the owning client then plays and broadcasts the hit, deals damage and applies a
 * curse.
 */
using UnityEngine;

[System.Serializable]
public class Germanotta_nAttack : MonoBehaviour
{
	public GameObject			mTarget;
	/// <summary>
	/// Seconds accumulated while initialized and not destroyed, compared against
	/// projectileControl.life.
	/// </summary>
	private float		lifeTime;
	private float		nextSteerTime;
	private ProjectileControl	projectileControl;

	public Germanotta_nAttack ()
	{
	}

	public virtual void Awake()
	{
		// OnTriggerEnter ignores layer 1, so these projectiles pass through one another.
		this.gameObject.layer = 1;
		this.projectileControl = this.GetComponent(typeof(ProjectileControl)) as ProjectileControl;
		// The configured velocity is local, so TransformDirection turns it into world space using
		// the spawn rotation.
		this.rigidbody.velocity = this.transform.TransformDirection(this.projectileControl.velocity);
	}

	public virtual void Update()
	{
		if (this.projectileControl.isInitialized && !this.projectileControl.isDestroyed)
		{
			this.lifeTime += Time.deltaTime;
			if (this.lifeTime >= this.projectileControl.life)
			{
				Object.Destroy(this.gameObject);
			}
			else if (this.mTarget && this.nextSteerTime < Time.time)
			{
				this.nextSteerTime = Time.time + 0.1f;
				// Turns at most 0.2 radians per step, so roughly 2 radians per second at the 0.1 s
				// interval.
				Vector3 direction = Vector3.RotateTowards(this.transform.forward, this.mTarget.collider.bounds.center - this.transform.position, 0.2f, 1f);
				this.transform.rotation = Quaternion.LookRotation(direction);
				// Velocity is rebuilt so motion follows the new facing.
				this.rigidbody.velocity = this.transform.TransformDirection(this.projectileControl.velocity);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (PhotonClient.IsInitialized() && this.projectileControl.isInitialized && !this.projectileControl.isDestroyed)
		{
			GameObject hitObject = mCollider.gameObject;
			int ownerId = this.projectileControl.OwnerID;
			GameObject owner = PhotonClient.ActorNrList[ownerId] as GameObject;
			CharacterControl ownerControl = owner.GetComponent(typeof(CharacterControl)) as CharacterControl;
			if (hitObject.layer != owner.layer && hitObject.layer != 1 && hitObject.layer != 2)
			{
				Object.Destroy(this.gameObject);
				// Destroy takes effect at frame end, so this flag rejects further triggers in the
				// meantime.
				this.projectileControl.isDestroyed = true;
				if (ownerControl.isMine) {
					Vector3 hitPoint = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
					Vector3 forward = this.transform.forward;
					Germanotta germanotta = owner.GetComponent(typeof(Germanotta)) as Germanotta;
					if ((bool)germanotta)
					{
						// Plays the hit locally, then ActionEvent sends the same call to other
						// clients.
						germanotta.RPC_nAttack_hit(hitPoint, forward, 0);
						if (PhotonClient.IsInitialized())
						{
							germanotta.ActionEvent("RPC_nAttack_hit", new object[3]{ hitPoint, forward, 0 });
						}
					}

					if (hitObject.tag == "Player" || hitObject.tag == "Enemy") {
						// The curse is applied only when hit returns nonzero.
						if (ownerControl.hit(1, hitObject, ownerControl.atk + ownerControl.talAdjust(45), 1, 0, 0.3f * this.transform.forward) != 0)
						{
							CharacterControl targetControl = hitObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
							if ((bool)targetControl)
							{
								int debuff = Damage.getDebuff(15f, ownerControl.cha, targetControl.cha);
								targetControl.RPC_AddStatus("curse", 5, debuff, 0, ownerControl.ActorNr);
							}
						}
					}

				}
			}

		}

	}

}

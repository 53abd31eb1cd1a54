/*
 * A slow projectile can home on a target and hits once for 1.5 times the owner's attack.
 * Init(owner, target) passes both to PvpMountTrigger.Strike, while Init(target) stores the homing
 * target. FixedUpdate expires the projectile after projectileControl.life and steers toward the
 * target every 0.1 seconds. OnTriggerEnter filters contacts the same way as the bat projectile. It
 * then plays the sheep hit action on the owner's mounts and, on the owner's client, damages Player
 * or Enemy objects, adding sp on a landed hit.
 */
using UnityEngine;

[System.Serializable]
public class PvpMount_sheep_nAttack : MonoBehaviour
{
	private float timer2;

	private ProjectileControl projectileControl;

	private Vector3 projectileVelocity;

	private float timer;

	private GameObject targetObject;

	public 	PvpMount_sheep_nAttack()
	{
		projectileVelocity = new Vector3(0f, 0f, 8f);
	}

	public virtual void Awake()
	{
		gameObject.layer = 1;
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		rigidbody.velocity = transform.TransformDirection(projectileVelocity);
	}

	public virtual void Init(CharacterControl nOwner, GameObject tObject)
	{
		PvpMountTrigger.Strike(nOwner, transform, tObject, "RPC_nAttack_sheep_hit");
	}

	public virtual void Init( GameObject tObject)
	{
		// A null target is ignored, which leaves any earlier target in place.
		if (tObject)
		{
			targetObject = tObject;
		}
	}

	public virtual void FixedUpdate()
	{
		timer += Time.deltaTime;
		if (timer >= projectileControl.life)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (targetObject)
		{
			// Steering runs at most once every 0.1 seconds, not on every physics step.
			if (timer2 < Time.time)
			{
				timer2 = Time.time + 0.1f;
				Vector3 forward = transform.forward;
				// Aims at the target collider's bounds centre, so the target needs a collider.
				Vector3 direction = targetObject.collider.bounds.center - transform.position;
				// Turns at most 0.1 radians per steering step. A target 90 degrees off takes about
				// 16 steps, roughly 1.6 seconds, to line up.
				Vector3 vectorTowards2 = Vector3.RotateTowards(forward, direction, 0.1f, 1f);
				transform.rotation = Quaternion.LookRotation(vectorTowards2);
				// Speed is reset to 8 along the new heading, so steering changes direction without
				// changing speed.
				rigidbody.velocity = transform.TransformDirection(projectileVelocity);
			}
		}
	}

	public virtual bool OnTriggerEnter( Collider mCollider)
	{
		// Contacts count only after ProjectileControl is initialized and while the network client
		// is up.
		if (PhotonClient.IsInitialized() && projectileControl.isInitialized && !projectileControl.isDestroyed)
		{
			GameObject _tmpo = mCollider.gameObject;
			int _oid = projectileControl.OwnerID;
			GameObject owner = (GameObject)PhotonClient.ActorNrList[_oid];
			CharacterControl _owner = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
			if (_owner)
			{
				if (_tmpo.layer != owner.layer)
				{
					if (_tmpo.layer != 1 && _tmpo.layer != 2)
					{
						UnityEngine.Object.Destroy(gameObject);
						projectileControl.isDestroyed = true;
						if (_owner.isMine)
						{
							Vector3 spot = mCollider.ClosestPointOnBounds(collider.bounds.center);
							// Despite its name, this is the projectile's forward direction, and it
							// is passed as the hit direction.
							Vector3 zero = transform.forward;
							PvpMount mPvpMount = (PvpMount)owner.GetComponent(typeof(PvpMount));
							if (mPvpMount != null)
							{
								mPvpMount.RPC_nAttack_sheep_hit(spot, zero, 0);
								if (PhotonClient.IsInitialized())
								{
									mPvpMount.ActionEvent("RPC_nAttack_sheep_hit", spot, zero, 0);
								}
							}
							ChampionMount mChampionMount = (ChampionMount)owner.GetComponent(typeof(ChampionMount));
							if (mChampionMount != null)
							{
								mChampionMount.RPC_nAttack_sheep_hit(spot, zero, 0);
								if (PhotonClient.IsInitialized())
								{
									mChampionMount.ActionEvent("RPC_nAttack_sheep_hit", spot, zero, 0);
								}
							}
							if (_tmpo.tag=="Player" || _tmpo.tag=="Enemy")
							{
								// Truncated: atk 25 gives 37. A nonzero result adds one sp.
								if (_owner.hit( 1,  _tmpo, (int)(1.50f * (float)_owner.atk),  1,  0,  0.30f * transform.forward) != 0)
								{
									_owner.sp++;
								}
							}
						}
					}
				}
			}
		}
		// The result is always false. Callers that act on it never see a hit reported.
		return false;
	}
}

/*
 * A forward-moving projectile disappears after projectileControl.life seconds or on its first
 * valid hit. On the owner's client, a hit plays the hit action on whichever of PvpMount and
 * ChampionMount the owner has. It then damages Player- or Enemy-tagged objects for half the
 * owner's attack. Other clients only destroy their copy.
 */
using UnityEngine;

[System.Serializable]
public class PvpMount_bat_nAttack : MonoBehaviour
{
	private ProjectileControl projectileControl;
	private Vector3 projectileVelocity;
	private float timer;

	public 	PvpMount_bat_nAttack()
	{
		projectileVelocity = new Vector3(0f, 0f, 16f);
	}

	public virtual void Awake()
	{
		// Layer 1 is one of the layers OnTriggerEnter ignores, so these projectiles pass through
		// one another.
		gameObject.layer = 1;
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		// Speed comes from ProjectileControl, not from projectileVelocity.
		rigidbody.velocity = transform.TransformDirection(projectileControl.velocity);
	}
	
	public virtual void Init(CharacterControl nOwner)
	{
		PvpMountTrigger.Strike(nOwner, transform, null, "RPC_nAttack_bat_hit");
	}

	public virtual void FixedUpdate()
	{
		timer += Time.deltaTime;
		// Lifetime accumulates per physics step rather than from a start timestamp.
		if (timer >= projectileControl.life)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter( Collider mCollider)
	{
		if (projectileControl.isDestroyed) return;
		// Without an initialized network client, triggers are ignored and the projectile lives
		// until its timer runs out.
		if (PhotonClient.IsInitialized())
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
						// The flag is set before Destroy because Destroy takes effect only at
						// frame end. A second trigger in the same frame returns at the isDestroyed
						// check.
						projectileControl.isDestroyed = true;
						UnityEngine.Object.Destroy(gameObject);
						if (_owner.isMine)
						{
							Vector3 spot = mCollider.ClosestPointOnBounds(collider.bounds.center);
							Vector3 zero = Vector3.forward;
							// Truncated toward zero, so atk 37 gives 18.
							int damage = (int)(0.50f * (float)_owner.atk);
							PvpMount mPvpMount = (PvpMount)owner.GetComponent(typeof(PvpMount));
							if (mPvpMount != null)
							{
								mPvpMount.RPC_nAttack_bat_hit(spot, zero, 0);
								if (PhotonClient.IsInitialized())
								{
									mPvpMount.ActionEvent("RPC_nAttack_bat_hit", spot, zero, 0);
								}
							}
							ChampionMount mChampionMount = (ChampionMount)owner.GetComponent(typeof(ChampionMount));
							if (mChampionMount != null)
							{
								mChampionMount.RPC_nAttack_bat_hit(spot, zero, 0);
								if (PhotonClient.IsInitialized())
								{
									mChampionMount.ActionEvent("RPC_nAttack_bat_hit", spot, zero, 0);
								}
							}
							// Hit effects play for any collider that passes the filters, but
							// damage goes only to Player- or Enemy-tagged objects.
							if (_tmpo.tag == "Player" || _tmpo.tag == "Enemy")
							{
							    _owner.hit(1, _tmpo, damage, 1, 0, 0.2f * transform.forward);
							}
						}
					}
				}
			}
		}
	}
}

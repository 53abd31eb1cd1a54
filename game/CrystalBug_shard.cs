/*
 * Launches a shard forward along its spawn facing, destroys it once its accumulated time reaches
 * the life value on its ProjectileControl, and on touching a Player- or Enemy-tagged object on
 * another layer asks the owner's CharacterControl to apply the hit. Init must be called before any
 * trigger contact, because OnTriggerEnter reads owner.layer.
 */
using System;

[Serializable]
public class CrystalBug_shard : UnityEngine.MonoBehaviour
{
	private ProjectileControl projectileControl;
	private UnityEngine.GameObject owner;
	private CharacterControl ownerControl;
	private UnityEngine.Vector3 launchVelocity;
	private float lifeTime;

	public CrystalBug_shard()
	{
		// Local-space speed of 14 units per second along z, the shard's forward axis.
		launchVelocity = new UnityEngine.Vector3(0.0f, 0.0f, 14.0f);
	}

	public virtual void Awake()
	{
		gameObject.layer = 1;
		projectileControl = GetComponent<ProjectileControl>() as ProjectileControl;
		// TransformDirection rotates the local velocity into world space, so the shard flies along
		// its spawn orientation.
		rigidbody.velocity = transform.TransformDirection(launchVelocity);
	}

	public virtual void Init(UnityEngine.GameObject nOwner)
	{
		owner = nOwner;
		ownerControl = owner.GetComponent<CharacterControl>() as CharacterControl;
	}

	public virtual void FixedUpdate()
	{
		lifeTime += UnityEngine.Time.deltaTime;
		if (lifeTime >= projectileControl.life)
			UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider mCollider)
	{
		if (mCollider.gameObject.tag == "Player" || mCollider.gameObject.tag == "Enemy")
			if (mCollider.gameObject.layer != owner.layer)
			{
				if (mCollider.gameObject.layer == 2)
					return;
				// The hit is applied only where the owner's control reports isMine.
				if (ownerControl && ownerControl.isMine)
					ownerControl.hit(30, mCollider.gameObject, (int)(ownerControl.talAdjust(80) * 0.5f), 2, 0, 0.5f * UnityEngine.Vector3.forward);
			}
	}

	public virtual void Main()
	{
	}
}

using UnityEngine;

/// <summary>
/// A Penguin normal-attack or spreadShot bolt. It flies with its ProjectileControl and strikes the
/// first character of another side it touches. Only the owner's client deals the damage (atk
/// through the owner's crit roll), shows the hit to the others and runs the owner's weapon
/// effects.
/// </summary>
[System.Serializable]
public class Penguin_nAttack : MonoBehaviour
{
	public Vector3 projectileVelocity = new Vector3(0f, 0f, 20f);
	private ProjectileControl projectileControl;
	private GameObject owner;
	private Penguin ownerScript;
	private CharacterControl ownerControl;
	private float timer;

	public virtual void Awake()
	{
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		gameObject.layer = 1;
		if (rigidbody)
		{
			rigidbody.velocity = transform.TransformDirection(projectileVelocity);
		}
	}

	public virtual void Init(GameObject nOwner, int nOwnerID)
	{
		owner = nOwner;
		ownerScript = (Penguin)owner.GetComponent(typeof(Penguin));
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		if (projectileControl)
		{
			projectileControl.Init(nOwnerID);
		}
	}

	public virtual void FixedUpdate()
	{
		timer += Time.deltaTime;
		if (projectileControl && timer >= projectileControl.life)
		{
			Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (!ownerControl || (projectileControl && projectileControl.isDestroyed))
		{
			return;
		}
		GameObject target = mCollider.gameObject;
		if (target.layer == owner.layer || target.layer == 1 || target.layer == 2)
		{
			return;
		}
		if (projectileControl)
		{
			projectileControl.isDestroyed = true;
		}
		Object.Destroy(gameObject);
		if (!ownerControl.isMine)
		{
			return;
		}
		Vector3 spot = mCollider.ClosestPointOnBounds(transform.position);
		ownerScript.RPC_nAttack_hit(spot, transform.forward, 0);
		if (PhotonClient.IsInitialized())
		{
			ownerScript.ActionEvent("RPC_nAttack_hit", spot, transform.forward, 0);
		}
		if (ownerControl.hit(1, target, ownerScript.getCritPlus(ownerControl.atk), 1, 0, 0.3f * transform.forward) != 0)
		{
			ownerScript.StartCoroutine(ownerScript.onNormalAttackHit(target));
		}
	}
}

using UnityEngine;

/// <summary>
/// A Chameleon arrow (normal or clear). It flies with its ProjectileControl and strikes the first
/// character of another side it touches. Only the owner's client deals the damage (atk plus 6 per
/// fatalStrike level, through the owner's crit roll), shows the hit to the others and runs the
/// owner's weapon effects. A clear arrow is not drawn.
/// </summary>
[System.Serializable]
public class Chameleon_nAttack : MonoBehaviour
{
	public Vector3 projectileVelocity = new Vector3(0f, 0f, 30f);
	private ProjectileControl projectileControl;
	private GameObject owner;
	private Chameleon ownerScript;
	private CharacterControl ownerControl;
	private int fatalStrikeLv;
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

	public virtual void Init(GameObject nOwner, int nFatalStrikeLv, int nClearArrow)
	{
		owner = nOwner;
		ownerScript = (Chameleon)owner.GetComponent(typeof(Chameleon));
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		fatalStrikeLv = nFatalStrikeLv;
		if (nClearArrow != 0)
		{
			foreach (Renderer arrowRenderer in GetComponentsInChildren(typeof(Renderer)))
			{
				arrowRenderer.enabled = false;
			}
		}
	}

	public virtual void FixedUpdate()
	{
		timer += Time.deltaTime;
		if (projectileControl && timer >= projectileControl.life)
		{
			UnityEngine.Object.Destroy(gameObject);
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
		UnityEngine.Object.Destroy(gameObject);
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
		int nDamage = ownerScript.getCritPlus(ownerControl.atk + 6 * fatalStrikeLv);
		if (ownerControl.hit(1, target, nDamage, 1, 0, 0.3f * transform.forward) != 0)
		{
			ownerScript.StartCoroutine(ownerScript.onNormalAttackHit(target));
		}
	}
}

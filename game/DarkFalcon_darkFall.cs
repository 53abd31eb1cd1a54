/// <summary>
/// Moves a projectile forward until four seconds pass, then destroys it; Init must supply the owner
/// first. On trigger contact, only the owner's local copy damages a tagged player or enemy outside
/// the owner's layer and layer 2.
/// </summary>
[System.Serializable]
public class DarkFalcon_darkFall : UnityEngine.MonoBehaviour
{

	private UnityEngine.GameObject owner;

	private CharacterControl ownerControl;

	private float lifeTime;

	public DarkFalcon_darkFall()
	{
	}

	public virtual void Init(UnityEngine.GameObject nOwner)
	{
		owner = nOwner;
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
	}

	public virtual void FixedUpdate()
	{
		lifeTime += UnityEngine.Time.deltaTime;
		if (!(lifeTime < 4f))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			// Velocity is set again each step in local space, so the object keeps flying along its
			// own forward axis at 9 units per second.
			this.rigidbody.velocity = transform.TransformDirection(new UnityEngine.Vector3(0f, 0f, 9f));
		}
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider nCollider)
	{
		// Hits are ignored until Init has run, and on copies the owner doesn't control.
		if (!owner || !ownerControl || !ownerControl.isMine)
		{
			return;
		}
		UnityEngine.GameObject gameObject = nCollider.gameObject;
		if ((gameObject.tag == "Player" || gameObject.tag == "Enemy") && gameObject.layer != owner.layer && gameObject.layer != 2)
		{
			CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			if ((bool)characterControl)
			{
				characterControl.RPC_AddEffectDamage(21, 699, 0, 0, UnityEngine.Vector3.zero, ownerControl.ActorNr);
			}
		}
	}

	public virtual void Main()
	{
	}
}

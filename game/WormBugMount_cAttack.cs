/// <summary>
/// Moves a projectile along the velocity given by its ProjectileControl and destroys it when its
/// life runs out or when it enters a trigger on a suitable layer. The client that owns the shooter
/// turns that trigger contact into a hit position and passes it to the owner's WormBugMount, both
/// locally and as a network event. Update and OnTriggerEnter do nothing until ProjectileControl
/// reports it is initialized and not destroyed.
/// </summary>
[System.Serializable]
public class WormBugMount_cAttack : UnityEngine.MonoBehaviour
{
	private float elapsedTime = default(float);
	private ProjectileControl projectileControl;
	public WormBugMount_cAttack()
	{
	}
	public virtual void Awake()
	{
		this.gameObject.layer = 1;
		projectileControl = (ProjectileControl)this.GetComponent(typeof(ProjectileControl));
		// ProjectileControl.velocity is read as local space, so the projectile starts moving along
		// its own facing.
		this.rigidbody.velocity = this.transform.TransformDirection(projectileControl.velocity);
	}
	public virtual void Update()
	{
		if (projectileControl.isInitialized && !projectileControl.isDestroyed)
		{
			elapsedTime += UnityEngine.Time.deltaTime;
			// The projectile is destroyed once elapsed time reaches life; for example, a life of 2
			// at 60 frames per second ends after about 120 frames.
			if (!(elapsedTime < projectileControl.life))
				UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	public virtual bool OnTriggerEnter(UnityEngine.Collider mCollider)
	{
		if (projectileControl.isInitialized && !projectileControl.isDestroyed)
		{
			UnityEngine.Collider mCollider2 = mCollider;
			UnityEngine.Bounds bounds = this.collider.bounds;
			UnityEngine.Vector3 vector = mCollider2.ClosestPointOnBounds(bounds.center);
			UnityEngine.Quaternion uv = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.forward, Math.vFlat(this.transform.forward));
			int ownerID = projectileControl.OwnerID;
			// The shooter is looked up by its actor number in PhotonClient.ActorNrList.
			object ownerObject = PhotonClient.ActorNrList[(object)ownerID];
			if (!(ownerObject is UnityEngine.GameObject))
				ownerObject = Boo.Lang.Runtime.RuntimeServices.Coerce(ownerObject, typeof(UnityEngine.GameObject));
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ownerObject;
			CharacterControl component = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			// A hit counts only on layers other than the shooter's own layer, 1 and 2.
			if (((UnityEngine.Component)mCollider).gameObject.layer != gameObject.layer && ((UnityEngine.Component)mCollider).gameObject.layer != 1 && ((UnityEngine.Component)mCollider).gameObject.layer != 2)
			{
				// Unity defers Destroy to the end of the frame, so the hit handling below still
				// runs.
				UnityEngine.Object.Destroy(this.gameObject);
				if (component.isMine)
				{
					UnityEngine.RaycastHit raycastHit = default(UnityEngine.RaycastHit);
					WormBugMount component2 = (WormBugMount)gameObject.GetComponent(typeof(WormBugMount));
					if ((bool)component2)
					{
						// This casts downward from one unit above the contact point against layer
						// mask 1 to put the hit on the ground; if nothing is hit, the
						// closest-bounds point is kept.
						if (UnityEngine.Physics.Raycast(vector + UnityEngine.Vector3.up, -UnityEngine.Vector3.up, out raycastHit, float.PositiveInfinity, 1))
							vector = raycastHit.point;
						// The hit is applied locally first, then sent to other clients only when
						// Photon is initialized.
						component2.RPC_cAttack_hit(vector, UnityEngine.Vector3.zero, 0);
						if (PhotonClient.IsInitialized())
							component2.ActionEvent("RPC_cAttack_hit", vector, UnityEngine.Vector3.zero, 0);
					}
					if (((UnityEngine.Component)mCollider).gameObject.tag != "Player" && ((UnityEngine.Component)mCollider).gameObject.tag != "Enemy")
						return false;
				}
			}
		}
		return false;
	}
}

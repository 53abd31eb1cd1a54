/// <summary>
/// A javelin that flies forward from spawn and faces along its velocity until it enters a layer-0
/// trigger, then drops gravity and eases to a stop; it is destroyed once its time reaches
/// ProjectileControl.life. Init must supply the thrower, and if that thrower is locally owned, its
/// FirstWhale runs the hit and broadcasts it.
/// </summary>
[System.Serializable]
public class FirstWhale_javelin : UnityEngine.MonoBehaviour {
	
	// Variables
	private ProjectileControl projectileControl;
	
	private UnityEngine.GameObject owner;
	
	private CharacterControl ownerControl;
	
	private UnityEngine.Vector3 launchVelocity;
	
	private float lifeTimer;
	
	private float spareTimer;
	
	private bool hasHit;
	
	
	// Methods
	public FirstWhale_javelin() {
		launchVelocity = new UnityEngine.Vector3(0, 0, 24);
	}
	
	public virtual void Awake() {
		this.gameObject.layer = 1;
		projectileControl = ((ProjectileControl) gameObject.GetComponent(typeof(ProjectileControl)));
		rigidbody.velocity = transform.TransformDirection(launchVelocity);
	}
	
	public virtual void Init(UnityEngine.GameObject nOwner) {
		owner = nOwner;
		ownerControl = ((CharacterControl) owner.GetComponent(typeof(CharacterControl)));
	}
	
	public virtual void FixedUpdate() {
		lifeTimer += UnityEngine.Time.deltaTime;
		// This reads as lifeTimer >= life, so expiry wins over steering and braking.
		if(lifeTimer < projectileControl.life == false) {
			UnityEngine.Object.Destroy(gameObject);
		}
		else if(hasHit == false) {
			transform.LookAt(transform.position + rigidbody.velocity);
		}
		else {
			// At 0.02 s steps the factor is 0.48, which roughly halves the speed each step.
			rigidbody.velocity = UnityEngine.Vector3.Lerp(rigidbody.velocity, UnityEngine.Vector3.zero, 24 * UnityEngine.Time.deltaTime);
		}
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider mCollider) {
		if((mCollider.gameObject.layer == 0) == true) {
			hasHit = true;
			rigidbody.useGravity = false;
			// isMine limits the hit report to the owner's client.
			if(((bool) owner) == true && ((bool) ownerControl) == true && ownerControl.isMine == true) {
				FirstWhale firstWhale = ((FirstWhale) owner.GetComponent(typeof(FirstWhale)));
				if(((bool) firstWhale) == true) {
					// The hit point is the nearest spot on the struck bounds to the javelin's
					// center.
					UnityEngine.Vector3 vector = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
					firstWhale.StartCoroutine(firstWhale.RPC_javelin_hit(vector, UnityEngine.Vector3.zero, 0));
					if(PhotonClient.IsInitialized() == true) {
						firstWhale.ActionEvent("RPC_javelin_hit", new object[] { vector, UnityEngine.Vector3.zero, 0 });
					}
				}
			}
		}
	}
}

/*
 * A projectile that flies along its own facing until its ProjectileControl life runs out, then
 * destroys itself. On spawn it stops colliding with every other tagged projectile. Init must be
 * called before any hit, because collision handling reads the owner's layer and CharacterControl
 * to decide and deal damage.
 */
using UnityEngine;

[System.Serializable]
public class Deadbull_deadwave : MonoBehaviour
{
	private ProjectileControl projectileControl;

	private GameObject owner;

	private CharacterControl ownerControl;

	private float lifeTime;

	public virtual void Awake()
	{
		this.gameObject.layer = 1;
		projectileControl = (ProjectileControl) this.GetComponent(typeof(ProjectileControl));
		GameObject[] projectiles;
		projectiles = GameObject.FindGameObjectsWithTag("Projectile");
		for (int num = 0; num < projectiles.Length; num++)
		{
			if (projectiles[num].collider && projectiles[num] != this.gameObject)
			{
				Physics.IgnoreCollision(this.gameObject.collider, projectiles[num].collider, true);
			}
		}
	}

	public virtual void Init(GameObject nOwner)
	{
		this.owner = nOwner;
		this.ownerControl = (CharacterControl) this.owner.GetComponent(typeof(CharacterControl));
	}

	public virtual void FixedUpdate()
	{
		// Time.deltaTime inside FixedUpdate gives the fixed step, so lifeTime counts simulated
		// seconds.
		this.lifeTime += Time.deltaTime;
		if (!(this.lifeTime < this.projectileControl.life))
		{
			Object.Destroy(this.gameObject);
		}
		else
		{
			// The velocity is reapplied every step and converted from local to world space, so the
			// wave keeps its speed and follows its rotation.
			this.rigidbody.velocity = this.transform.TransformDirection(this.projectileControl.velocity);
		}
	}

	public virtual void OnCollisionEnter(Collision nCollision)
	{
		GameObject gameObject;
		gameObject = nCollision.gameObject;
		if (gameObject.tag == "Player" || gameObject.tag == "Enemy")
		{
			// After first contact this character's collider no longer collides with the wave, so
			// it cannot trigger again.
			Physics.IgnoreCollision(this.collider, gameObject.collider);
			if (gameObject.layer != this.owner.layer)
			{
				if (gameObject.layer == 2)
				{
					return;
				}
				if ((bool) this.ownerControl && this.ownerControl.isMine)
				{
					// Damage is half of atk plus talAdjust(30), truncated to int: with atk 40,
					// that is 20 plus the adjustment.
					this.ownerControl.hit(21, gameObject, (int) (0.5f * (float) this.ownerControl.atk + this.ownerControl.talAdjust(30)), 3, 0, 0.5f * this.transform.forward);
				}
			}
		}
	}

	public virtual void Main()
	{
	}

	public Deadbull_deadwave()
	{
	}
}

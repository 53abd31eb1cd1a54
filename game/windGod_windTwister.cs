/*
 * A wind projectile that follows a target and is driven over the network. Init binds the owner and
 * an optional target by actor number, launches the projectile and stops it colliding with tagged
 * characters. On the owner's client, Update broadcasts its position and velocity through the
 * owner's WindGod_gm and deals area damage every 0.35 s. FixedUpdate steers it toward the target
 * and keeps it near the owner, while other clients steer toward the position received by onMove.
 * Once the life time runs out, or either character is gone or at zero hp, onDestroy fades it out
 * and removes it.
 */
using System.Linq;
using UnityEngine;

[System.Serializable]
public class WindGod_windTwister : MonoBehaviour
{
	private bool isActive;

	private bool isDestroying;

	private GameObject owner;

	private CharacterControl ownerControl;

	private WindGod_gm ownerGm;

	private float lifeEnd;

	private float nextHitTime;

	private GameObject target;

	private CharacterControl targetControl;

	private int actorId;

	public Vector3 nPosition;

	public Vector3 nVelocity;

	public virtual void Init(GameObject nOwner, float nLife, int nID)
	{
		owner = nOwner;
		// Stored as an absolute time, so Update can compare it directly with Time.time.
		lifeEnd = Time.time + nLife;
		if ((bool)owner)
			ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		// Without an owner controller the object is destroyed and isActive stays false, so Update
		// never runs its logic.
		if (!ownerControl)
			UnityEngine.Object.Destroy(gameObject);
		else
		{
			ownerGm = (WindGod_gm)owner.GetComponent(typeof(WindGod_gm));
			actorId = nID;
			if (actorId != 0)
				target = (GameObject)PhotonClient.ActorNrList[(object)actorId];
			if ((bool)target)
				targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			// Setting this to the current time makes the first damage tick land on the first
			// owning Update.
			nextHitTime = Time.time;
			// Each actor number adds 120 to the rotation, so actor 1 gets 0 and actor 3 gets 240,
			// which fans out several twisters.
			this.rigidbody.velocity = Math.rotateH(5f * owner.transform.forward, (actorId - 1) * 120);
			this.rigidbody.drag = 2f;

			GameObject[] array, array2;
			int i, length;
			// Collision is ignored only for objects that carry these tags when Init runs.
			array2 = GameObject.FindGameObjectsWithTag("Player").Concat(GameObject.FindGameObjectsWithTag("Enemy")).Concat(GameObject.FindGameObjectsWithTag("NPC")).ToArray();
			for (i = 0, array = array2, length = array.Length; i < length; i++)
			{
				if ((bool)array[i].collider)
					Physics.IgnoreCollision(this.gameObject.collider, array[i].collider);
			}
			isActive = true;
		}
	}

	public virtual void Update()
	{
		if (isActive && !isDestroying)
		{
			if ((bool)ownerControl && (bool)targetControl)
			{
				if ((bool)target && !(lifeEnd < Time.time) && ownerControl.hp > 0 && targetControl.hp > 0)
				{
					if (ownerControl.isMine)
					{
						if (PhotonClient.IsInitialized() && (bool)ownerGm)
							ownerGm.ActionEvent("RPC_windTwister_move", transform.position, rigidbody.velocity, actorId);
						if (!(nextHitTime > Time.time))
						{
							nextHitTime = Time.time + 0.35f;
							// Removes the owner's layer bit from the fixed mask.
							int num = 130816 - (1 << owner.layer) + 2;
							UnityScript.Lang.Array array = Damage.FindAreaTarget(transform.position, 2f, 6f, num);
							foreach (GameObject item in (System.Collections.IEnumerable)array)
							{
								ownerControl.hit(1, item, ownerControl.talAdjust(20), 2, 0, 0.5f * Math.vFlat(item.transform.position - transform.position).normalized);
							}
						}
					}
				}
				else
					StartCoroutine(onDestroy());
			}
			else
				StartCoroutine(onDestroy());
		}
	}

	public virtual void FixedUpdate()
	{
		if (isActive && !isDestroying)
			audio.volume = Mathf.Clamp(audio.volume + Time.deltaTime, 0f, 0.6f);
		else if (isDestroying)
			audio.volume = Mathf.Clamp(audio.volume - Time.deltaTime, 0f, 0.6f);
		if ((bool)ownerControl)
		{
			Vector3 vector;
			if (ownerControl.isMine)
			{
				if ((bool)target)
				{
					vector = Math.vFlat(target.transform.position - transform.position).normalized;
					if (vector != Vector3.zero)
						this.rigidbody.AddForce(10f * vector.normalized);
				}

				// Limits the speed to 50 and keeps the direction.
				if (!(this.rigidbody.velocity.magnitude <= 50f))
					this.rigidbody.velocity = 50f * this.rigidbody.velocity.normalized;

				Vector3 force = Math.vFlat(this.transform.position - owner.transform.position);
				// Above 900 squared, a horizontal distance over 30, the pull grows with distance:
				// at 40 units the force is 400.
				if (!(force.sqrMagnitude <= 900))
					this.rigidbody.AddForce(-10f * force);
			}
			else
			{
				Vector3 force2 = Math.vFlat(nPosition - transform.position);
				// A dead zone of about 0.32 units stops jitter around the received position.
				if (force2.sqrMagnitude > 0.1f)
					this.rigidbody.AddForce(10f * force2.normalized);
			}
		}
	}

	public virtual void onMove(Vector3 nPos, Vector3 nDir)
	{
		nPosition = nPos;
		nVelocity = nDir;
	}

	public virtual System.Collections.IEnumerator onDestroy()
	{
		if (!isDestroying)
		{
			// Set before the yield, so Update and FixedUpdate stop acting and the audio fades out
			// during the 0.4 s animation.
			isDestroying = true;
			animation.Play("destroy");
			animation.wrapMode = WrapMode.Once;
			yield return new WaitForSeconds(0.4f);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}

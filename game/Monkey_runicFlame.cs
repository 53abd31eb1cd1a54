using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A piece of the runicFlame trail a Monkey leaves as it moves. Init gives it its owner and the damage
/// (chaAdjust(5) of the owner); on the owner's client it hits each enemy that touches it once.
/// </summary>
[Serializable]
public class Monkey_runicFlame : MonoBehaviour
{
	private GameObject owner;

	private CharacterControl ownerControl;

	private int damage;

	private ArrayList hitObjects = new ArrayList();

	public virtual void Init(GameObject nOwner, CharacterControl nOwnerControl, int nDamage)
	{
		owner = nOwner;
		ownerControl = nOwnerControl;
		damage = nDamage;
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (!owner || !ownerControl || !ownerControl.isMine)
		{
			return;
		}
		GameObject hitObject = mCollider.gameObject;
		if (hitObject.layer == owner.layer || hitObject.layer == 1 || hitObject.layer == 2 || hitObjects.Contains(hitObject))
		{
			return;
		}
		if ((bool)hitObject.GetComponent(typeof(CharacterControl)))
		{
			hitObjects.Add(hitObject);
			ownerControl.hit(1, hitObject, damage, 0, 0, Vector3.zero);
		}
	}
}

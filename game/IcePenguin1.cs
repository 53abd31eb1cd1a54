using System;
using System.Collections;
using UnityEngine;

/// <summary>The ice penguin: its AI (IcePenguin1_AI) shoots ice at foes up to 24 units away.</summary>
[Serializable]
public class IcePenguin1 : Creature
{
	public GameObject nAttack_fire;

	public GameObject nAttack_hit;

	/// <summary>Every client fires its own shot; only the owner's copy deals the damage.</summary>
	public virtual IEnumerator RPC_nAttack(Vector3 mPos, Vector3 tDir, int tID)
	{
		beginAction("nAttack", mPos, tDir, 2f);
		yield return new WaitForSeconds(0.5f);
		if (inAction("nAttack"))
		{
			Vector3 firePos = transform.position + transform.TransformDirection(0f, 0.75f, 0.5f);
			fire(nAttack_fire, firePos, mPos + tDir - firePos);
			yield return new WaitForSeconds(0.3f);
		}
		endAction("nAttack");
	}

	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(nAttack_hit, hitPos, hitDir);
	}
}

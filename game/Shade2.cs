using System;
using System.Collections;
using UnityEngine;

/// <summary>The shade: its AI (Shade2AI) sends a homing curse orb at foes up to 30 units away.</summary>
[Serializable]
public class Shade2 : Creature
{
	public GameObject curseOrb;

	public GameObject curseOrb_hit;

	/// <summary>tID is the actor the orb homes on; every client fires its own orb.</summary>
	public virtual IEnumerator RPC_nAttack(Vector3 mPos, Vector3 tDir, int tID)
	{
		beginAction("nAttack", mPos, tDir, 3f);
		yield return new WaitForSeconds(0.5f);
		if (inAction("nAttack"))
		{
			GameObject orb = fire(curseOrb, transform.position + Vector3.up, transform.forward);
			Shade2_curseOrb shade2_curseOrb = (bool)orb ? (Shade2_curseOrb)orb.GetComponent(typeof(Shade2_curseOrb)) : null;
			if ((bool)shade2_curseOrb && tID != 0)
			{
				shade2_curseOrb.mTarget = PhotonClient.ActorNrList[tID] as GameObject;
			}
			yield return new WaitForSeconds(0.3f);
		}
		endAction("nAttack");
	}

	public virtual void RPC_curseOrb_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(curseOrb_hit, hitPos, hitDir);
	}
}

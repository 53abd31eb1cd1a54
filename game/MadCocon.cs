using System;
using UnityEngine;

/// <summary>The mad cocon: its homing shots deal no damage themselves; their burst does.</summary>
[Serializable]
public class MadCocon : Creature
{
	public GameObject nAttack_hit;

	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(nAttack_hit, hitPos, hitDir);
		blast(hitPos, 2f, mChar.talAdjust(30));
	}
}

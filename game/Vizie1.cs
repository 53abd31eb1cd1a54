using System;
using System.Collections;
using UnityEngine;

/// <summary>Vizie: its AI (Vizie1AI) runs it at its foe and strikes.</summary>
[Serializable]
public class Vizie1 : Creature
{
	/// <summary>A strike 3.5 units ahead (its AI closes to 3 of the foe's edge), then 2 s before the next.</summary>
	public virtual IEnumerator RPC_nAttack(Vector3 mPos, Vector3 tDir, int tID)
	{
		return strike("nAttack", mPos, tDir, 2f, 3.5f, mChar.atk);
	}
}

using System;
using System.Collections;
using UnityEngine;

/// <summary>Vizie: its AI (Vizie2AI) runs it at its foe and strikes.</summary>
[Serializable]
public class Vizie2 : Creature
{
	/// <summary>A strike 3 units ahead, then 2 s before the next.</summary>
	public virtual IEnumerator RPC_nAttack(Vector3 mPos, Vector3 tDir, int tID)
	{
		return strike("nAttack", mPos, tDir, 2f, 3f, mChar.atk);
	}
}

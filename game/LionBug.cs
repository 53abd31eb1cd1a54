using System;
using System.Collections;
using UnityEngine;

/// <summary>The lion bug: its AI (LionBug_AI) runs it at its foe and claws.</summary>
[Serializable]
public class LionBug : Creature
{
	/// <summary>A strike 2.5 units ahead, then 2 s before the next.</summary>
	public virtual IEnumerator RPC_nAttack(Vector3 mPos, Vector3 tDir, int tID)
	{
		return strike("nAttack", mPos, tDir, 2f, 2.5f, mChar.atk);
	}
}

using System;
using System.Collections;
using UnityEngine;

/// <summary>The deadbeagle: its AI (Deadbeagle_AI) runs it at its foe and bites.</summary>
[Serializable]
public class Deadbeagle : Creature
{
	/// <summary>A strike 1.5 units ahead, then 2 s before the next.</summary>
	public virtual IEnumerator RPC_nAttack(Vector3 mPos, Vector3 tDir, int tID)
	{
		return strike("nAttack", mPos, tDir, 2f, 1.5f, mChar.atk);
	}
}

using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The fungon: its AI (Fungon_AI) puffs spores on a foe 3 to 5 units away and swings at one
/// closer than 3.
/// </summary>
[Serializable]
public class Fungon : Creature
{
	public GameObject spore;

	/// <summary>The spores burst where the foe stood when the puff began (mPos + tDir).</summary>
	public virtual IEnumerator RPC_nAttack(Vector3 mPos, Vector3 tDir, int tID)
	{
		beginAction("nAttack", mPos, tDir, 3f);
		yield return new WaitForSeconds(0.5f);
		if (inAction("nAttack"))
		{
			effect(spore, mPos + tDir, transform.forward);
			blast(mPos + tDir, 2f, mChar.atk);
			yield return new WaitForSeconds(0.3f);
		}
		endAction("nAttack");
	}

	public virtual IEnumerator RPC_cAttack(Vector3 mPos, Vector3 tDir, int tID)
	{
		return strike("cAttack", mPos, tDir, 2f, 3.5f, mChar.atk);
	}
}

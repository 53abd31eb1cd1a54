using System;
using System.Collections;
using UnityEngine;

/// <summary>The first whale: its javelin sticks in the ground and bursts a moment later.</summary>
[Serializable]
public class FirstWhale : Creature
{
	public GameObject javelin_hit;

	public virtual IEnumerator RPC_javelin_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		yield return new WaitForSeconds(0.5f);
		effect(javelin_hit, hitPos, hitDir);
		blast(hitPos, 3f, mChar.talAdjust(40));
	}
}

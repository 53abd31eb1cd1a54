using System;
using UnityEngine;

/// <summary>The humpback: the impact of its flying pan, which deals its own damage.</summary>
[Serializable]
public class Humpback : Creature
{
	public GameObject cAttack_hit;

	public virtual void RPC_cAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(cAttack_hit, hitPos, hitDir);
	}
}

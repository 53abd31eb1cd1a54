using System;
using UnityEngine;

/// <summary>Germanotta: the impact of its shots, which deal their own damage.</summary>
[Serializable]
public class Germanotta : Creature
{
	public GameObject nAttack_hit;

	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(nAttack_hit, hitPos, hitDir);
	}
}

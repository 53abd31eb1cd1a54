using System;
using UnityEngine;

/// <summary>The reef bug: the burst of its mana missiles, which deal their own damage.</summary>
[Serializable]
public class ReefBug : Creature
{
	public GameObject manaMissile_hit;

	public virtual void RPC_manaMissile_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(manaMissile_hit, hitPos, hitDir);
	}
}

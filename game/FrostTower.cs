using System;
using UnityEngine;

/// <summary>The frost tower: the impact of its frost strikes, which deal their own damage.</summary>
[Serializable]
public class FrostTower : Creature
{
	public GameObject frostStrike_hit;

	public virtual void RPC_frostStrike_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(frostStrike_hit, hitPos, hitDir);
	}
}

using System;
using UnityEngine;

/// <summary>The sting bug: the impact of its leaf spears, which deal their own damage.</summary>
[Serializable]
public class StingBug : Creature
{
	public GameObject leafSpear_hit;

	public virtual void RPC_leafSpear_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(leafSpear_hit, hitPos, hitDir);
	}
}

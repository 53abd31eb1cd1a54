using System;
using UnityEngine;

/// <summary>The water bug: the burst of its bubbles, which deal their own damage.</summary>
[Serializable]
public class WaterBug : Creature
{
	public GameObject bubbleGun_hit;

	public virtual void RPC_bubbleGun_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(bubbleGun_hit, hitPos, hitDir);
	}
}

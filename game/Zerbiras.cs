using System;
using UnityEngine;

/// <summary>Zerbiras: the burst of its dark orbs, which deal their own damage.</summary>
[Serializable]
public class Zerbiras : Creature
{
	public GameObject darkOrb_hit;

	public virtual void RPC_darkOrb_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(darkOrb_hit, hitPos, hitDir);
	}
}

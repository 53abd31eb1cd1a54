using System;
using UnityEngine;

/// <summary>The gallon bot: the blast of its missiles, which deal their own damage.</summary>
[Serializable]
public class GallonBot : Creature
{
	public GameObject gallonMissile_hit;

	public virtual void RPC_gallonMissile_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(gallonMissile_hit, hitPos, hitDir);
	}
}

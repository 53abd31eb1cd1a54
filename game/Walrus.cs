using System;
using UnityEngine;

/// <summary>The Walrus: the blasts of its fireballs and comet missiles, which deal their own damage.</summary>
[Serializable]
public class Walrus : Creature
{
	public GameObject fireBall_hit;

	public GameObject cometMissile_hit;

	public virtual void RPC_fireBall_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(fireBall_hit, hitPos, hitDir);
	}

	public virtual void RPC_cometMissile_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(cometMissile_hit, hitPos, hitDir);
	}
}

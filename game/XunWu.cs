using System;
using UnityEngine;

/// <summary>Xun Wu: the burst of its fireballs; neither deals damage.</summary>
[Serializable]
public class XunWu : Creature
{
	public GameObject fireBall_hit;

	public virtual void RPC_fireBall_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(fireBall_hit, hitPos, hitDir);
	}
}

using System;
using UnityEngine;

/// <summary>The hornbill: the splash of the potions it throws to its allies, which heal by themselves.</summary>
[Serializable]
public class Hornbill : Creature
{
	public GameObject potion_hit;

	public virtual void RPC_potion_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(potion_hit, hitPos, hitDir);
	}
}

using System;
using UnityEngine;

/// <summary>The carrier bot: its homing missiles deal no damage themselves; their blast does.</summary>
[Serializable]
public class CarrierBot : Creature
{
	public GameObject missle_hit;

	public virtual void RPC_missle_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(missle_hit, hitPos, hitDir);
		blast(hitPos, 3f, mChar.talAdjust(30));
	}
}

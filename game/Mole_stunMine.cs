using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stun mine placed by a Mole. Like Mole_mine, but its touch reports RPC_stunMine_hit.
/// </summary>
[Serializable]
public class Mole_stunMine : Mole_mine
{
	protected override string HitName { get { return "RPC_stunMine_hit"; } }

	protected override void Hit(Mole objMole)
	{
		objMole.RPC_stunMine_hit(this.transform.position, Vector3.zero, this.nID, this.mLv);
	}
}

using System;
using UnityEngine;

/// <summary>The mini mole: its mines blow up under the first foe that steps on them.</summary>
[Serializable]
public class MiniMole : Creature
{
	public GameObject mine_hit;

	public GameObject stunMine_hit;

	public virtual void RPC_mine_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(mine_hit, hitPos, hitDir);
		blast(hitPos, 3f, mChar.talAdjust(40));
		removeMine(hitID);
	}

	/// <summary>The stun mine deals no damage; it stuns the foes around it.</summary>
	public virtual void RPC_stunMine_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(stunMine_hit, hitPos, hitDir);
		if (mChar.isMine)
		{
			int layerMask = 130816 - (1 << gameObject.layer);
			foreach (GameObject target in Damage.FindAreaTarget(hitPos, 3f, 3f, layerMask))
			{
				CharacterControl t_char = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if ((bool)t_char)
				{
					t_char.RPC_AddStatus("stun", 1, 2, 0, mChar.ActorNr);
				}
			}
		}
		removeMine(hitID);
	}

	private void removeMine(int nID)
	{
		foreach (MiniMole_mine mine in UnityEngine.Object.FindObjectsOfType(typeof(MiniMole_mine)))
		{
			if (mine.getID() == nID)
			{
				UnityEngine.Object.Destroy(mine.gameObject);
			}
		}
	}
}

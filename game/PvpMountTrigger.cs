using UnityEngine;

/// <summary>
/// One of a PvpMount's attack triggers: a child object of the mount, listed in its
/// nAttackTriggerList / rAttackTriggerList and aimed by the attack coroutines. Each Init strikes
/// once: the characters in front of the trigger (or the one target handed over) are hit through
/// the rider's CharacterControl, and every landed hit is shown and sent through the mount's _hit
/// RPC named by the subclass. Only the owner's client strikes; the others replay the _hit RPC.
/// </summary>
[System.Serializable]
public abstract class PvpMountTrigger : MonoBehaviour
{
	protected abstract string hitName { get; }

	public virtual void Init(CharacterControl nOwner)
	{
		Strike(nOwner, transform, null, hitName);
	}

	public virtual void Init(CharacterControl nOwner, Quaternion nRotation)
	{
		transform.rotation = nRotation;
		Strike(nOwner, transform, null, hitName);
	}

	public virtual void Init(CharacterControl nOwner, GameObject target)
	{
		Strike(nOwner, transform, target, hitName);
	}

	/// <summary>
	/// Hits target, or without one every character of another layer in the 1 x 3 box in front of
	/// at, for the owner's atk, and reports each landed hit through the mount's hitName RPC.
	/// </summary>
	public static void Strike(CharacterControl owner, Transform at, GameObject target, string hitName)
	{
		if (!owner.isMine)
		{
			return;
		}
		UnityScript.Lang.Array targets = new UnityScript.Lang.Array();
		if (target)
		{
			targets.Add(target);
		}
		else
		{
			targets = Damage.FindRecTarget(at.position, at.forward, 0.5f, 0.5f, 3f, 3f, 130816 - (1 << owner.gameObject.layer));
		}
		PvpMount mount = (PvpMount)owner.GetComponent(typeof(PvpMount));
		foreach (GameObject t in targets)
		{
			if (t == owner.gameObject || owner.hit(1, t, owner.atk, 1, 0, 0.3f * at.forward) == 0)
			{
				continue;
			}
			Vector3 spot = t.collider ? t.collider.ClosestPointOnBounds(at.position) : t.transform.position;
			if (mount)
			{
				typeof(PvpMount).GetMethod(hitName).Invoke(mount, new object[] { spot, at.forward, 0 });
				mount.ActionEvent(hitName, spot, at.forward, 0);
			}
		}
	}
}

public class PvpMount_wolf_nAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_wolf_hit"; } } }
public class PvpMount_wolf_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_wolf_hit"; } } }
public class PvpMount_bison_nAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_bison_hit"; } } }
public class PvpMount_bison_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_bison_hit"; } } }
public class PvpMount_panda_nAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_panda_hit"; } } }
public class PvpMount_panda_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_panda_hit"; } } }
public class PvpMount_whale_nAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_whale_hit"; } } }
public class PvpMount_whale_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_whale_hit"; } } }
public class PvpMount_cat_nAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_rAttack_cat_hit"; } } }
public class PvpMount_cat_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_rAttack_cat_hit"; } } }
public class PvpMount_chameleon_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_chameleon_hit"; } } }
public class PvpMount_rabbit_nAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_rabbit_hit"; } } }
public class PvpMount_rabbit_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_rabbit_hit"; } } }
public class PvpMount_mole_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_mole_hit"; } } }
public class PvpMount_monkey_nAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_monkey_hit"; } } }
public class PvpMount_monkey_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_monkey_hit"; } } }
public class PvpMount_sheep_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_sheep_hit"; } } }
public class PvpMount_penguin_nAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_penguin_hit"; } } }
public class PvpMount_penguin_rAttack : PvpMountTrigger { protected override string hitName { get { return "RPC_nAttack_penguin_hit"; } } }

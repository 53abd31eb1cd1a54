using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The Talnerex character: its thrown spear hits (Talnerex_nAttack reports them) and the
/// mission flag __spear931 that lets the player fly while it holds the spear.
/// </summary>
[Serializable]
public class Talnerex : Creature
{
	public static bool __spear931;

	/// <summary>Forwards an attack to the object that holds the spear (Bat.4: while it exists the attack goes to it).</summary>
	public static void __fireSpear931(GameObject holder, string message, object value)
	{
		holder.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
	}

	public GameObject nAttack_hit;


	public Talnerex()
	{
	}

	/// <summary>The spear's hit: its effect everywhere, and on the owner's client atk damage around the point.</summary>
	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(nAttack_hit, hitPos);
		if ((bool)mChar)
		{
			areaHit(1, hitPos, 2f, mChar.atk, mChar);
		}
	}

	/// <summary>Hits the other teams' characters within radius of pos for power, on the owner's client.</summary>
	private void areaHit(int actionCode, Vector3 pos, float radius, int power, CharacterControl attacker)
	{
		if (!attacker || !attacker.isMine)
		{
			return;
		}
		int layerMask = 130816 - (1 << attacker.gameObject.layer);
		foreach (GameObject target in Damage.FindAreaTarget(pos, radius, 3f, layerMask))
		{
			attacker.hit(actionCode, target, power, 1, 0, 0.3f * (target.transform.position - pos).normalized);
		}
	}

	private void play(string clip)
	{
		if ((bool)animation && (bool)animation[clip])
		{
			animation.CrossFade(clip, 0.2f);
			animation.wrapMode = WrapMode.Once;
		}
	}

	private void face(Vector3 nPos, Vector3 tDir)
	{
		transform.position = nPos;
		Vector3 flat = new Vector3(tDir.x, 0f, tDir.z);
		if (flat.sqrMagnitude > 0.0001f)
		{
			transform.rotation = Quaternion.LookRotation(flat);
		}
	}

	private void effect(GameObject prefab, Vector3 pos)
	{
		if ((bool)prefab)
		{
			UnityEngine.Object.Instantiate(prefab, pos, transform.rotation);
		}
	}
}

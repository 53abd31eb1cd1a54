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

	/// <summary>Forwards an attack to the object that holds the spear (Bat.SkillCommands: while it exists the attack goes to it).</summary>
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
}

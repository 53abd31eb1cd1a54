using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Members of CharacterControl that the Panda, Wolf and mount pieces call and no other piece holds.
/// </summary>
public partial class CharacterControl : MonoBehaviour
{
	// The last hit's information, handed on to the target (Panda.BorrowedSkillsAndItems: setHitInformation).
	public object hitInformation;

	// Network velocity of a remote copy on the ground plane; cleared to pin the copy in place.
	public float nvx;
	public float nvz;

	// Facing along the side axis, -1 or 1 (Panda.BorrowedSkillsAndItems turns a target toward the caster with it).
	public int direction = 1;

	// An extra offset the turbo moves add to the character's motion; cleared when they end.
	public Vector3 offsetTurbo = Vector3.zero;

	// Additive animation that addAnimState blends in: its clip, layer and weight.
	public string aniTarget;
	public int aniLayer;
	public float aniWeight;

	// Effect of the Wolf's double art (Wolf.CommandHandlers), shown where the Wolf stands.
	public GameObject doubleArt_fx;

	// The side-view axis a mount's run attack faces away from (PvpMount.RaceAttackRpcs).
	public Vector3 yAxis2d = Vector3.forward;

	// The character's own controller (Panda.BorrowedSkillsAndItems reads its transform).
	public CharacterController cc
	{
		get { return (CharacterController)GetComponent(typeof(CharacterController)); }
	}

	// The character's own state, as the pieces that read inf.direction expect.
	public CharacterControl inf
	{
		get { return this; }
	}

	/// <summary>Puts the character in the action state after delay seconds (Panda.BorrowedSkillsAndItems).</summary>
	public virtual IEnumerator actionDelayed(string action, float delay, bool[] flags)
	{
		yield return new WaitForSeconds(delay);
		actionState = action;
		actionTime = Time.time;
	}

	/// <summary>Plays an action's clip for its duration, then returns to standby if nothing else began.</summary>
	public virtual IEnumerator useAction(string clip, float duration, float blend)
	{
		if ((bool)animation && (bool)animation[clip])
		{
			animation.CrossFade(clip, blend);
		}
		float start = Time.time;
		actionTime = start;
		yield return new WaitForSeconds(duration);
		if (actionTime == start)
		{
			actionState = "standby";
		}
	}

	/// <summary>Uses an item at a place: the race script's RPC_useItem runs it (Panda.BorrowedSkillsAndItems).</summary>
	public virtual void RPC_useItem(Vector3 mPos, Vector3 tDir, int tID)
	{
		foreach (Component component in GetComponents(typeof(MonoBehaviour)))
		{
			if (component != this)
			{
				System.Reflection.MethodInfo method = component.GetType().GetMethod("RPC_useItem", new Type[] { typeof(Vector3), typeof(Vector3), typeof(int) });
				object result = (method == null) ? null : method.Invoke(component, new object[] { mPos, tDir, tID });
				if (result is IEnumerator)
				{
					StartCoroutine((IEnumerator)result);
				}
			}
		}
	}
}

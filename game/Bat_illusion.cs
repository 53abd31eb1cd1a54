using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// An illusion of a Bat: a copy that stands where it was made and repeats the Bat's attacks,
/// casts and emotions with the same animations, falls when knocked out and vanishes on
/// RPC_disappear. The Bat's own code deals the damage.
/// </summary>
[Serializable]
public class Bat_illusion : Creature
{
	public GameObject disappearEffect;


	public Bat_illusion()
	{
	}

	private IEnumerator act(string clip, Vector3 nPos, Vector3 tDir)
	{
		face(nPos, tDir);
		if ((bool)mChar)
		{
			mChar.actionState = "attack";
			mChar.myCommand = clip;
		}
		play(clip);
		yield return new WaitForSeconds(((bool)animation && (bool)animation[clip]) ? animation[clip].length : 0.5f);
		if ((bool)mChar && mChar.myCommand == clip)
		{
			mChar.actionState = "standby";
			mChar.myCommand = "none";
		}
	}

	public virtual IEnumerator RPC_nAttack1(Vector3 nPos, Vector3 tDir, int tID)
	{
		return act("nAttack1", nPos, tDir);
	}

	public virtual IEnumerator RPC_nAttack2(Vector3 nPos, Vector3 tDir, int tID)
	{
		return act("nAttack2", nPos, tDir);
	}

	public virtual IEnumerator RPC_nAttack3(Vector3 nPos, Vector3 tDir, int tID)
	{
		return act("nAttack3", nPos, tDir);
	}

	/// <summary>
	/// Made by the Bat's illusion cast (Bat.IllusionAndCharmRpcs): the illusion deals ratio of the Bat's damage and,
	/// with Dream Burst (an interval under 2 s), bursts every interval seconds around itself for
	/// power scaled by ratio, on the owner's client.
	/// </summary>
	public virtual void summon(GameObject owner, float ratio, float interval, float power)
	{
		if (interval < 2f)
		{
			StartCoroutine(dreamBurst((CharacterControl)owner.GetComponent(typeof(CharacterControl)), ratio, interval, power));
		}
	}

	private IEnumerator dreamBurst(CharacterControl attacker, float ratio, float interval, float power)
	{
		while ((bool)attacker)
		{
			yield return new WaitForSeconds(interval);
			areaHit(361, transform.position, 3f, (int)(power * ratio), attacker);
		}
	}

	public virtual IEnumerator RPC_cAttack0(Vector3 nPos, Vector3 tDir, int tID)
	{
		return act("cAttack0", nPos, tDir);
	}

	public virtual IEnumerator RPC_cAttack1(Vector3 nPos, Vector3 tDir, int tID)
	{
		return act("cAttack1", nPos, tDir);
	}

	public virtual IEnumerator RPC_cast1(Vector3 nPos, Vector3 tDir, int tID)
	{
		return act("cast1", nPos, tDir);
	}

	public virtual IEnumerator RPC_cast2(Vector3 nPos, Vector3 tDir, int tID)
	{
		return act("cast2", nPos, tDir);
	}

	/// <summary>
	/// The Bat's nightmare and mind control channel (Bat.ChannelCasts, Bat_SkillScript): the illusion channels at
	/// the target with it, its command "channel" (the Bat's rings are drawn from an illusion that
	/// channels), until channel0.
	/// </summary>
	public virtual void channel(GameObject target)
	{
		face(transform.position, (bool)target ? target.transform.position - transform.position : transform.forward);
		if ((bool)mChar)
		{
			mChar.actionState = "attack";
			mChar.myCommand = "channel";
		}
		play("channel");
	}

	/// <summary>The channel's end, when the Bat's ends.</summary>
	public virtual void channel0()
	{
		if ((bool)mChar && mChar.myCommand == "channel")
		{
			mChar.actionState = "standby";
			mChar.myCommand = "none";
		}
	}

	public virtual IEnumerator RPC_emotion(string eType, Vector3 nPos, Vector3 tDir, int tID)
	{
		return act(eType, nPos, tDir);
	}

	/// <summary>Knocked out: falls at the position and facing in info (Vector3 position, Vector3 forward).</summary>
	public virtual IEnumerator RPC_ko(UnityScript.Lang.Array info)
	{
		return act("ko", (Vector3)info[0], (Vector3)info[1]);
	}

	public virtual void RPC_disappear(Vector3 nPos, Vector3 tDir, int tID)
	{
		effect(disappearEffect, transform.position);
		UnityEngine.Object.Destroy(gameObject);
	}
}

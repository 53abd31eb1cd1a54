using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The robot the Mole turns into. summon plays its arrival at the given Kaiser level.
/// </summary>
[Serializable]
public class KingKaiser : MonoBehaviour
{
	private CharacterControl mChar;

	public int mLv;

	public virtual void Awake()
	{
		mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
	}

	public virtual IEnumerator summon(int nLv)
	{
		mLv = nLv;
		if (mChar)
		{
			mChar.actionState = "attack";
			mChar.myCommand = "summon";
			mChar.moveSpeed = 0f;
		}
		if (animation && animation["summon"])
		{
			animation.CrossFade("summon", 0.2f);
			animation.wrapMode = WrapMode.Once;
		}
		yield return new WaitForSeconds(1f);
		if (mChar && mChar.myCommand == "summon")
		{
			mChar.actionState = "standby";
			mChar.myCommand = "none";
		}
	}

	/// <summary>The transform's end: CharacterControl spares a Mole's Kaiser its own Destroy and sends this; the Kaiser is gone.</summary>
	public virtual void destroyKaiser()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
}

using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The Mole's turret. create makes it its builder's summon, plays the build and removes it
/// after nLife seconds.
/// </summary>
[Serializable]
public class AutoGyroGun : MonoBehaviour
{
	private CharacterControl mChar;

	public virtual void Awake()
	{
		mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
	}

	public virtual IEnumerator create(CharacterControl nBuilder, int nBuilderID, int nLife)
	{
		if (mChar)
		{
			mChar.isSummon = true;
			mChar.mSummoner = nBuilder ? nBuilder.gameObject : PhotonClient.ActorNrList[nBuilderID] as GameObject;
			mChar.actionState = "attack";
			mChar.myCommand = "create";
		}
		if (animation && animation["create"])
		{
			animation.CrossFade("create", 0.2f);
			animation.wrapMode = WrapMode.Once;
		}
		yield return new WaitForSeconds(1f);
		if (mChar && mChar.myCommand == "create")
		{
			mChar.actionState = "standby";
			mChar.myCommand = "none";
		}
		yield return new WaitForSeconds(Mathf.Max(0f, nLife - 1f));
		UnityEngine.Object.Destroy(gameObject);
	}
}

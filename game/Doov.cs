using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Doov, the lowest demon that M974_DeliverancePass and M974_HellCarousel send without end. No file holds
/// its script or its AI; on its owner's client it goes as the monsters' AIs of the files go (Vizie2AI): at
/// the nearest living foe that Hate.findEnemies finds within 32 units, striking it within 2.
/// </summary>
[Serializable]
public class Doov : Creature
{
	/// <summary>A strike 2.5 units ahead, then 1.5 s before the next.</summary>
	public virtual IEnumerator RPC_nAttack(Vector3 mPos, Vector3 tDir, int tID)
	{
		return strike("nAttack", mPos, tDir, 1.5f, 2.5f, mChar.atk);
	}

	public override void Update()
	{
		base.Update();
		if (!mChar || !mChar.isMine || mChar.hp <= 0 || Game.mGameState != eGameState.Normal || (mChar.actionState != "standby" && mChar.actionState != "run"))
		{
			return;
		}
		GameObject target = null;
		foreach (object enemy in Hate.findEnemies(transform.position, 32f, gameObject.layer))
		{
			GameObject foe = (GameObject)enemy;
			CharacterControl foeControl = (CharacterControl)foe.GetComponent(typeof(CharacterControl));
			if ((bool)foeControl && foeControl.hp > 0 && (!target || (foe.transform.position - transform.position).sqrMagnitude < (target.transform.position - transform.position).sqrMagnitude))
			{
				target = foe;
			}
		}
		mChar.myAttackTarget = target;
		if (!target)
		{
			mChar.actionState = "standby";
			mChar.moveSpeed = 0f;
			return;
		}
		Vector3 toTarget = Math.vFlat(target.transform.position - transform.position);
		if (toTarget.magnitude < 2f)
		{
			mChar.moveSpeed = 0f;
			if (mChar.isTimeOut("nAttack") == 0)
			{
				StartCoroutine(RPC_nAttack(transform.position, toTarget, 0));
				ActionEvent("RPC_nAttack", transform.position, toTarget, 0);
			}
			return;
		}
		mChar.actionState = "run";
		mChar.vDirection = toTarget.normalized;
		mChar.vMovement = toTarget.normalized;
		transform.rotation = Quaternion.LookRotation(toTarget);
		mChar.moveSpeed = mChar.runSpeed;
	}
}

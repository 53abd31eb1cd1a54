using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The BarrelBot a Mole builds: created for its builder with the builder's skill levels, it
/// turns into a cannon to fire at a direction, and its cannon shells and missiles (which report
/// their hits back) blast the other teams around the point of impact.
/// </summary>
[Serializable]
public class BarrelBot : Creature
{
	public GameObject cannon_fire;

	public GameObject cannon_hit;

	public GameObject missile_hit;

	public int PunchLv;

	public int HammerLv;

	public int ChopperLv;

	public int MissileLv;

	public int RepairLv;

	public int HiddenTurretLv;

	public int DrillLv;

	public int CannonLv;

	public float Multiplier;

	public GameGui hLTacillGK;

	public GameObject mHiddenTurretStart;

	public GameObject mHiddenTurretEnd;

	public int mBuilderID;


	public BarrelBot()
	{
		Multiplier = 1f;
	}

	public virtual IEnumerator create(int nBuilderID)
	{
		mBuilderID = nBuilderID;
		if ((bool)mChar)
		{
			mChar.isSummon = true;
			mChar.mSummoner = PhotonClient.ActorNrList[nBuilderID] as GameObject;
			mChar.actionState = "attack";
			mChar.myCommand = "create";
		}
		play("create");
		yield return new WaitForSeconds(1f);
		if ((bool)mChar && mChar.myCommand == "create")
		{
			mChar.actionState = "standby";
			mChar.myCommand = "none";
		}
	}

	/// <summary>Turns to tDir, takes the cannon form and fires one shell.</summary>
	public virtual IEnumerator RPC_cannonForm(Vector3 nPos, Vector3 tDir, int tID)
	{
		face(nPos, tDir);
		if ((bool)mChar)
		{
			mChar.actionState = "attack";
			mChar.myCommand = "cannonForm";
			mChar.moveSpeed = 0f;
		}
		play("cannonForm");
		yield return new WaitForSeconds(0.5f);
		if ((bool)mChar && mChar.myCommand == "cannonForm")
		{
			if ((bool)cannon_fire)
			{
				GameObject shell = (GameObject)UnityEngine.Object.Instantiate(cannon_fire, transform.position + Vector3.up + transform.forward, transform.rotation);
				ProjectileControl projectileControl = (ProjectileControl)shell.GetComponent(typeof(ProjectileControl));
				if ((bool)projectileControl)
				{
					projectileControl.Init(mChar.ActorNr);
				}
			}
			yield return new WaitForSeconds(0.5f);
			if (mChar.myCommand == "cannonForm")
			{
				mChar.actionState = "standby";
				mChar.myCommand = "none";
			}
		}
	}

	public virtual void RPC_cannon_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(cannon_hit, hitPos);
		if ((bool)mChar)
		{
			areaHit(1, hitPos, 4f, Mathf.FloorToInt(Multiplier * 2f * mChar.atk), mChar);
		}
	}

	/// <summary>A missile blast; each missile level adds half the atk.</summary>
	public virtual void RPC_missile_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(missile_hit, hitPos);
		if ((bool)mChar)
		{
			areaHit(1, hitPos, 3f, Mathf.FloorToInt(Multiplier * (1f + 0.5f * MissileLv) * mChar.atk), mChar);
		}
	}
}

using System;
using UnityEngine;

/// <summary>
/// The Mole's EMT robot: a BarrelBot with the repair and hidden turret levels the Kaiser gives
/// it, which RPC_kingKaiser_more sets.
/// </summary>
[Serializable]
public class EMT : BarrelBot
{
	public virtual void RPC_kingKaiser_more(int nRepairLv, int nHiddenLv, GameObject nStart, GameObject nEnd, int nBuilderID)
	{
		RepairLv = nRepairLv;
		HiddenTurretLv = nHiddenLv;
		mHiddenTurretStart = nStart;
		mHiddenTurretEnd = nEnd;
		mBuilderID = nBuilderID;
	}
}

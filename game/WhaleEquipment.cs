using System;
using UnityEngine;

/// <summary>
/// Equipment holder of the whale lobby model. The lobby sets its weapon back to full size after
/// the preview is dressed.
/// </summary>
[Serializable]
public class WhaleEquipment : EquipmentControl
{
	public virtual void scaleWeapon(float s)
	{
		if (mWep1)
		{
			mWep1.transform.localScale = s * Vector3.one;
		}
		if (mWep2)
		{
			mWep2.transform.localScale = s * Vector3.one;
		}
	}
}

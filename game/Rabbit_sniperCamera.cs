using System;
using UnityEngine;

/// <summary>
/// Sits on the Rabbit's sniper camera while aiming a charged shot. mDeadShotTimer is the time the
/// aim began; the dead shot bonus grows with the time since then.
/// </summary>
[Serializable]
public class Rabbit_sniperCamera : MonoBehaviour
{
	public float mDeadShotTimer;

	public virtual void Start()
	{
		mDeadShotTimer = Time.time;
	}
}

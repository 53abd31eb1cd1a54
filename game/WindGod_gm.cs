using System;
using UnityEngine;

/// <summary>The wind god: the caster's client steers its wind twisters; the others follow.</summary>
[Serializable]
public class WindGod_gm : Creature
{
	/// <summary>Hands the sent place and speed to the twister nearest to it, which steers there.</summary>
	public virtual void RPC_windTwister_move(Vector3 nPos, Vector3 nVelocity, int actorId)
	{
		WindGod_windTwister nearest = null;
		foreach (WindGod_windTwister twister in UnityEngine.Object.FindObjectsOfType(typeof(WindGod_windTwister)))
		{
			if (!nearest || (twister.transform.position - nPos).sqrMagnitude < (nearest.transform.position - nPos).sqrMagnitude)
			{
				nearest = twister;
			}
		}
		if ((bool)nearest)
		{
			nearest.nPosition = nPos;
			nearest.nVelocity = nVelocity;
		}
	}
}

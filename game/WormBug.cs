using System;
using UnityEngine;

/// <summary>The worm bug: where its poison spit lands, a pool of poison goo stays.</summary>
[Serializable]
public class WormBug : Creature
{
	public GameObject poisonSpit_hit;

	public GameObject poisonGoo;

	public virtual void RPC_poisonSpit_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(poisonSpit_hit, hitPos, hitDir);
		if ((bool)poisonGoo)
		{
			GameObject goo = (GameObject)UnityEngine.Object.Instantiate(poisonGoo, hitPos, poisonGoo.transform.rotation);
			WormBug_poisonGoo wormBug_poisonGoo = (WormBug_poisonGoo)goo.GetComponent(typeof(WormBug_poisonGoo));
			if ((bool)wormBug_poisonGoo)
			{
				wormBug_poisonGoo.Initialize(mChar.ActorNr);
			}
		}
	}
}

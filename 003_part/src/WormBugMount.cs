using System;
using UnityEngine;

/// <summary>The worm bug mount: where its spit lands, a pool of emerald goo stays.</summary>
[Serializable]
public class WormBugMount : Creature
{
	public GameObject cAttack_hit;

	public GameObject emeralGoo;

	public virtual void RPC_cAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(cAttack_hit, hitPos, hitDir);
		if ((bool)emeralGoo)
		{
			GameObject goo = (GameObject)UnityEngine.Object.Instantiate(emeralGoo, hitPos, emeralGoo.transform.rotation);
			WormBugMount_emeralGoo wormBugMount_emeralGoo = (WormBugMount_emeralGoo)goo.GetComponent(typeof(WormBugMount_emeralGoo));
			if ((bool)wormBugMount_emeralGoo)
			{
				wormBugMount_emeralGoo.InitEmeralGoo(mChar.ActorNr);
			}
		}
	}
}

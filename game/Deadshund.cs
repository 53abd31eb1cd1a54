using System;
using UnityEngine;

/// <summary>The deadshund: where its spit lands, a pool of dead goo hurts whoever stands in it.</summary>
[Serializable]
public class Deadshund : Creature
{
	public GameObject deadSpit_hit;

	public GameObject deadGoo;

	public virtual void RPC_deadSpit_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(deadSpit_hit, hitPos, hitDir);
		if ((bool)deadGoo)
		{
			GameObject goo = (GameObject)UnityEngine.Object.Instantiate(deadGoo, hitPos, Quaternion.identity);
			Deadshund_deadGoo deadshund_deadGoo = (Deadshund_deadGoo)goo.GetComponent(typeof(Deadshund_deadGoo));
			if ((bool)deadshund_deadGoo)
			{
				deadshund_deadGoo.Init(mChar.ActorNr);
			}
		}
	}
}

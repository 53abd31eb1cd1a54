using System;
using UnityEngine;

/// <summary>The paper bug: the impact of the books it throws, which deal their own damage.</summary>
[Serializable]
public class PaperBug1 : Creature
{
	public GameObject bookThrow_hit;

	public virtual void RPC_bookThrow_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(bookThrow_hit, hitPos, hitDir);
	}
}

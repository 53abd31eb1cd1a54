using System;
using UnityEngine;

/// <summary>
/// Script on the combined seal the Sheep creates from its three placed seals (RPC_seal_create).
/// The combined seal stands on those three seals, so it goes away as soon as its caster or any
/// of them is gone.
/// </summary>
[Serializable]
public class Sheep_seal : MonoBehaviour
{
	private GameObject owner;

	private GameObject seal1;

	private GameObject seal2;

	private GameObject seal3;

	public virtual void Init(GameObject nOwner, GameObject nSeal1, GameObject nSeal2, GameObject nSeal3)
	{
		owner = nOwner;
		seal1 = nSeal1;
		seal2 = nSeal2;
		seal3 = nSeal3;
	}

	public virtual void Update()
	{
		if (!owner || !seal1 || !seal2 || !seal3)
			UnityEngine.Object.Destroy(gameObject);
	}
}

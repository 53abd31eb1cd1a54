using System;
using UnityEngine;

/// <summary>
/// A time nuke the Mole set down. It stays while its owner lives.
/// </summary>
[Serializable]
public class Mole_timeNuke : MonoBehaviour
{
	private GameObject owner;

	private CharacterControl ownerChar;

	private bool initialized;

	public virtual void Init(GameObject nOwner)
	{
		owner = nOwner;
		ownerChar = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		initialized = true;
	}

	public virtual void Update()
	{
		if (initialized && (!owner || !ownerChar || ownerChar.hp <= 0))
			UnityEngine.Object.Destroy(gameObject);
	}
}

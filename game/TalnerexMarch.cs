using System;
using UnityEngine;

/// <summary>One bug of the marching line: a shot that touches it bursts it.</summary>
[Serializable]
public class TalnerexMarch : MonoBehaviour
{
	public eTalnerexMarchType marchType;

	public GameObject hitEffect;

	public virtual void OnHit()
	{
		if ((bool)hitEffect)
		{
			UnityEngine.Object.Instantiate(hitEffect, transform.position, transform.rotation);
		}
		UnityEngine.Object.Destroy(gameObject);
	}
}

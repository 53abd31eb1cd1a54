using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Lavu, the lava pool a Monkey raises from a sacrificed Gadina or Buiten. The Monkey deals its
/// burns; the pool keeps its summoner, plays its rise and leaves on "unsummon".
/// </summary>
[Serializable]
public class Monkey_lavu : MonoBehaviour
{
	public GameObject owner;

	public virtual IEnumerator summon(GameObject nOwner)
	{
		owner = nOwner;
		if ((bool)animation && (bool)animation["summon"])
		{
			animation.Play("summon");
			animation.wrapMode = WrapMode.Once;
		}
		yield break;
	}

	public virtual void unsummon()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
}

using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A piece of the runicSand trail a Monkey leaves as it moves; it hits as a runicFlame piece does.
/// On the Monkey's own object (no owner given) start runs its runic sand cast.
/// </summary>
[Serializable]
public class Monkey_runicSand : Monkey_runicFlame
{
	public virtual IEnumerator start(Vector3 mPos, Vector3 tDir)
	{
		return new Monkey.RunicSandGenerator(mPos, tDir, GetComponent<Monkey>()).GetEnumerator();
	}
}

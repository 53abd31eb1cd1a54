using System;
using UnityEngine;

/// <summary>
/// The coloured shield of a drink or potion effect: mColorCode picks its colour from the code of
/// the effect (1 red, 2 orange, 3 yellow, 4 green, 5 blue, 6 violet, round again from 7; the
/// consumable codes 11 and up by their last digit).
/// </summary>
[Serializable]
public class rainbowShield : MonoBehaviour
{
	public int mColorCode;

	private static readonly Color[] colors = new Color[] { new Color(1f, 0f, 0f), new Color(1f, 0.5f, 0f), new Color(1f, 1f, 0f), new Color(0f, 1f, 0f), new Color(0f, 0.5f, 1f), new Color(0.6f, 0f, 1f) };

	public virtual void Update()
	{
		Color color = colors[(int)Math.mod(mColorCode % 10 - 1, 6)];
		foreach (Renderer r in GetComponentsInChildren<Renderer>())
		{
			if (r.material.HasProperty("_Color"))
			{
				r.material.color = color;
			}
		}
	}
}

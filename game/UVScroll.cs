/*
 * Each frame, scrolls the main texture offset by time times the per-axis speed.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Particles/UV Scroll")]
public class UVScroll : MonoBehaviour
{
	public float scroll_x;
	public float scroll_y;

	public UVScroll()
	{
		this.scroll_x = 0.1f;
		this.scroll_y = 0.1f;
	}

	public virtual void Update()
	{
		Vector2 vector;
		{
			// Mathf.Repeat wraps each offset into 0..100. For example, a speed of 0.1 at 1005
			// seconds gives 0.5.
			vector = new Vector2((float)Mathf.Repeat((float) Time.time * (float)this.scroll_x, (float)100f), (float)Mathf.Repeat((float) Time.time * (float)this.scroll_y, (float)100f));
		}

		this.renderer.material.SetTextureOffset("_MainTex", vector);
	}
}

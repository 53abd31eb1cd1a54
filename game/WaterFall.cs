/*
 * Each frame, scrolls two texture layers vertically, each at its own speed.
 */
using System;
using UnityEngine;

[Serializable]
public class WaterFall : MonoBehaviour
{
	public float Layer1_scroll_speed;
	public float Layer2_scroll_speed;

	public WaterFall()
	{
		this.Layer1_scroll_speed = 0.1f;
		this.Layer2_scroll_speed = 0.1f;
	}

	public virtual void Update()
	{
		// These offsets are not wrapped. For example, a speed of 0.1 gives 1.0 after 10 seconds.
		this.renderer.material.SetTextureOffset("_ScrollLayer1", new Vector2(0f, (float) Time.time * (float)this.Layer1_scroll_speed));
		this.renderer.material.SetTextureOffset("_ScrollLayer2", new Vector2(0f, (float) Time.time * (float)this.Layer2_scroll_speed));
	}
}

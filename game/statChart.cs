/*
 * Draws the line texture as a label rotated 45 degrees about the point (3, 1).
 */
using System;
using UnityEngine;

[Serializable]
public class statChart : MonoBehaviour
{
	public Texture statChart_LineTexture;

	public virtual void RenderStatChart()
	{
		GUIUtility.RotateAroundPivot(45f, new Vector2(3f, 1f));
		GUI.Label(new Rect(200f, 200f, 32f, 200f), this.statChart_LineTexture);
	}
}

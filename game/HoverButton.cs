using System;
using UnityEngine;

/// <summary>
/// An invisible button over a drawn texture: none while the mouse is away, over while it is on
/// the rect, hover once it has stayed there the given delay, press in the frame it is clicked.
/// </summary>
[Serializable]
public class HoverButton
{
	public HoverButton()
	{
	}

	/// <summary>True when the mouse is inside rect, rect given in the current GUI space.</summary>
	public static bool isMouseOver(Rect rect)
	{
		Matrix4x4 m = GUI.matrix;
		Vector3 a = m.MultiplyPoint3x4(new Vector3(rect.x, rect.y, 0f));
		Vector3 b = m.MultiplyPoint3x4(new Vector3(rect.xMax, rect.yMax, 0f));
		Vector2 mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		return mouse.x >= Mathf.Min(a.x, b.x) && mouse.x < Mathf.Max(a.x, b.x) && mouse.y >= Mathf.Min(a.y, b.y) && mouse.y < Mathf.Max(a.y, b.y);
	}

	public static eHoverButtonState newButton(HoverButtonClass button, Rect rect, float delay)
	{
		if (GUI.Button(rect, GUIContent.none, GUIStyle.none))
		{
			button.isOver = false;
			return eHoverButtonState.press;
		}
		if (!isMouseOver(rect))
		{
			button.isOver = false;
			return eHoverButtonState.none;
		}
		if (!button.isOver)
		{
			button.isOver = true;
			button.overTime = Time.time;
		}
		return (Time.time - button.overTime >= delay) ? eHoverButtonState.hover : eHoverButtonState.over;
	}
}

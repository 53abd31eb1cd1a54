using System;

/// <summary>State of one HoverButton between frames: since when the mouse has been over it.</summary>
[Serializable]
public class HoverButtonClass
{
	public bool isOver;

	public float overTime;

	public HoverButtonClass()
	{
	}
}

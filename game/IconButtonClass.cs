using System;
using UnityEngine;

/// <summary>One icon slot of a grid: the item it shows, its command number and its button state.</summary>
[Serializable]
public class IconButtonClass
{
	public string name;

	public int command;

	public Texture2D image;

	public eIconButtonState state;

	public IconButtonClass()
	{
		name = "none";
		state = eIconButtonState.none;
	}
}

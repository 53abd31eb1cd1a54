using System;
using UnityEngine;

/// <summary>Marks an object tagged "Icon" and holds the texture the mini-maps draw for it.</summary>
[Serializable]
public class IconControl : MonoBehaviour
{
	public Texture MapIcon;

	public IconControl()
	{
	}
}

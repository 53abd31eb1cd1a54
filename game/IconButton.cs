using System;
using UnityEngine;

/// <summary>
/// Icon slots that can be clicked, and dragged and dropped with the right mouse button, and the
/// icon textures of items and commands.
/// </summary>
[Serializable]
public class IconButton
{
	public IconButton()
	{
	}

	/// <summary>
	/// press when clicked; hover while the right button is held on it; drag when the right
	/// button, first held on it, leaves it; drop when the right button is released on it;
	/// over while the mouse is on it; none otherwise. The state is kept in the button.
	/// </summary>
	public static eIconButtonState amul(IconButtonClass button, Rect rect)
	{
		if (GUI.Button(rect, GUIContent.none, GUIStyle.none))
		{
			button.state = eIconButtonState.press;
			return button.state;
		}
		bool inside = HoverButton.isMouseOver(rect);
		if (button.state == eIconButtonState.hover && Input.GetMouseButton(1) && !inside)
		{
			button.state = eIconButtonState.drag;
			return button.state;
		}
		if (!inside)
		{
			button.state = eIconButtonState.none;
			return button.state;
		}
		if (Input.GetMouseButtonUp(1))
		{
			button.state = eIconButtonState.none;
			return eIconButtonState.drop;
		}
		button.state = Input.GetMouseButton(1) ? eIconButtonState.hover : eIconButtonState.over;
		return button.state;
	}

	public static Texture getIconImage(string itemName)
	{
		return (Texture)Resources.Load("GameGui/Icons/Items/" + itemName, typeof(Texture2D));
	}

	/// <summary>Commands 20 to 49 are the current character's inventory slots 0 to 29.</summary>
	public static Texture getCommandIcon(int command)
	{
		if (command >= 20 && command < 50)
		{
			return getIconImage(CharacterData.current.inventory[command - 20].name);
		}
		return (Texture)Resources.Load("GameGui/Icons/Commands/" + command, typeof(Texture2D));
	}
}

using System;
using UnityEngine;

/// <summary>
/// A tutorial hint over an object: while enabled its texture is drawn above the object on
/// screen, bobbing a little.
/// </summary>
[Serializable]
public class TutorialIcon : MonoBehaviour
{
	public Texture icon;

	public float height;

	public TutorialIcon()
	{
		height = 2f;
	}

	public virtual void OnGUI()
	{
		if (!icon || !Camera.main)
		{
			return;
		}
		Vector3 position = transform.position + (height + 0.2f * Mathf.Sin(4f * Time.time)) * Vector3.up;
		if (Vector3.Dot(Camera.main.transform.forward, position - Camera.main.transform.position) <= 0f)
		{
			return;
		}
		Vector3 screen = Camera.main.WorldToScreenPoint(position);
		GUI.DrawTexture(new Rect(screen.x - 0.5f * icon.width, Screen.height - screen.y - icon.height, icon.width, icon.height), icon);
	}
}

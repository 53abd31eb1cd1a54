/*
 * Serializable record of one chat message: name, text, time, type and mode.
 */
using UnityScript.Lang;

using System;
using UnityEngine;

[Serializable]
public class ChatEntry
{
	public string name;

	public string text;

	public float time;

	public eChatType type;

	public eChatMode mode;

	/// <summary>
	/// Starts name and text as empty strings instead of null.
	/// </summary>
	public ChatEntry()
	{
		name = string.Empty;
		text = string.Empty;
	}
}

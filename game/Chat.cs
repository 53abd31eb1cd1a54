using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The chat log every GUI shows: lines are added with SubmitChat (newest last) as ChatEntry
/// objects in ChatDisplay, which a scene clears when it starts. ChatActive is true while the chat
/// field has the keys, and ChatTimeOut keeps Return from reopening it right after a send.
/// </summary>
[Serializable]
public class Chat : MonoBehaviour
{
	public static bool Initialized;

	public static bool ChatActive;

	public static float ChatTimeOut;

	public static UnityScript.Lang.Array ChatDisplay;

	public static Color TextColor = new Color(1f, 1f, 1f, 1f);

	public static Color SelfColor = new Color(1f, 0.92f, 0.5f, 1f);

	public static Color AllyColor = new Color(0.55f, 1f, 0.55f, 1f);

	public static Color EnemyColor = new Color(1f, 0.45f, 0.4f, 1f);

	public static Color GuildColor = new Color(0.5f, 0.85f, 1f, 1f);

	public static Color NPCColor = new Color(1f, 0.7f, 0.3f, 1f);

	public static Color SystemColor = new Color(0.8f, 0.8f, 0.8f, 1f);

	public static void Init()
	{
		ChatDisplay = new UnityScript.Lang.Array();
		ChatActive = false;
		ChatTimeOut = 0f;
		Initialized = true;
	}

	/// <summary>Adds one line to the log; nName is "none" for lines without a speaker.</summary>
	public static void SubmitChat(string nName, string nText, eChatType nType, eChatMode nMode)
	{
		if (!Initialized)
		{
			Init();
		}
		ChatEntry entry = new ChatEntry();
		entry.name = nName;
		entry.text = nText;
		entry.time = Time.time;
		entry.type = nType;
		entry.mode = nMode;
		ChatDisplay.Add(entry);
	}

	/// <summary>
	/// A line for the whole mission: shown here and sent on the mission chat with the sender's and
	/// the mission owner's ids.
	/// </summary>
	public static void SubmitMisisonChat(string nName, string nText, int nSenderID, int nOwnerID)
	{
		SubmitChat(nName, nText, eChatType.system, eChatMode.mission);
		if (PhotonClient.IsInitialized())
		{
			Hashtable data = new Hashtable();
			data.Add((byte)43, nSenderID);
			data.Add((byte)81, nOwnerID);
			data.Add((byte)82, nName);
			data.Add((byte)42, nText);
			PhotonClient.Connection.OpCustom(OperationCode.MissionChat, data, true);
		}
	}
}

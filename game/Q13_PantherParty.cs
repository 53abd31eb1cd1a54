/*
 * Runs the panther conversations of a quest. Each static entry point finds or adds this component
 * on the given object and starts one talk coroutine on it. The coroutine moves the game state from
 * Normal to Hold, closes the game GUI, opens the story window and turns the player toward
 * "Panther1" or "Panther2". It then picks message ids from PlayerData.QuestState and, for some
 * branches, the "d_mlk1" count, and plays them through ShowMessages. Only if the state is still
 * Hold at the end does it return to Normal and, on advancing branches, send the quest update and
 * remove milk.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Q13_PantherParty : MonoBehaviour
{
	/// <summary>
	/// The coroutine runs on the component attached to nObject, so its GetComponent calls for
	/// GameGui and StoryGui look on nObject. The error branch is reached only if AddComponent
	/// yields no component.
	/// </summary>
	public static void TalkToPanther1(GameObject nObject)
	{
		Debug.Log("Q13_PantherParty - TalkToPanther1");
		Q13_PantherParty q13PantherParty = (Q13_PantherParty)nObject.GetComponent(typeof(Q13_PantherParty));
		if (!q13PantherParty)
		{
			q13PantherParty = (Q13_PantherParty)nObject.AddComponent(typeof(Q13_PantherParty));
		}
		if ((bool)q13PantherParty)
		{
			q13PantherParty.StartCoroutine(q13PantherParty.TalkToPanther1Event());
		}
		else
		{
			Debug.LogError("Cannot find Q13_PantherParty");
		}
	}

	public virtual IEnumerator TalkToPanther1Event()
	{
		// Only a Normal state starts a talk, and setting Hold at once acts as a lock: a second
		// trigger while a talk runs returns here and does nothing.
		if (Game.mGameState != eGameState.Normal)
		{
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		GameGui gui = (GameGui)GetComponent(typeof(GameGui));
		if ((bool)gui)
		{
			gui.close();
		}
		StoryGui storyGUI = (StoryGui)GetComponent(typeof(StoryGui));
		storyGUI.startStoryMessage("none", "Panther", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		GameObject player = Game.mPlayer;
		GameObject panther = GameObject.Find("Panther1");
		if ((bool)panther && (bool)player)
		{
			player.SendMessage("turnToPos", panther.transform.position);
		}
		// Rechecked after the half-second wait because other code may have changed the state
		// meanwhile; if so, the talk stops and leaves the windows as they are.
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		int state = PlayerData.QuestState;
		int[] messages;
		float firstDelay = 0.5f;
		int questUpdate = 0;
		int milkUsed = 0;
		// For example, in state 1 with 3 milk, 3 < 4 replays the reminder 1305–1306 and
		// questUpdate stays 0, so nothing changes. With 5 milk it plays 1321–1325, sends update 2
		// and removes 4, leaving 1.
		if (state == 0)
		{
			messages = new int[] { 1301, 1302, 1303, 1304, 1305, 1306 };
			questUpdate = 1;
		}
		else if (state == 1)
		{
			if (CharacterData.current.getItemTotalNum("d_mlk1") < 4)
			{
				messages = new int[] { 1305, 1306 };
			}
			else
			{
				messages = new int[] { 1321, 1322, 1323, 1324, 1325 };
				questUpdate = 2;
				milkUsed = 4;
			}
		}
		else if (state == 2)
		{
			if (CharacterData.current.getItemTotalNum("d_mlk1") < 2)
			{
				messages = new int[] { 1324, 1325 };
			}
			else
			{
				messages = new int[] { 1331, 1332, 1333, 1334, 1335 };
				questUpdate = 3;
				milkUsed = 2;
			}
		}
		else if (state == 3)
		{
			// State 3 only repeats the closing line, with a one-second first delay instead of half
			// a second.
			messages = new int[] { 1335 };
			firstDelay = 1f;
		}
		else
		{
			// A quest state outside 0 to 3 closes the story window and returns the game to Normal.
			storyGUI.close();
			if ((bool)gui)
			{
				gui.enabled = true;
			}
			Game.mGameState = eGameState.Normal;
			yield break;
		}
		// Stepping the nested enumerator by hand and yielding each Current passes its
		// WaitForSeconds and null values to Unity as if this coroutine had yielded them.
		IEnumerator talk = ShowMessages(gui, storyGUI, firstDelay, messages);
		while (talk.MoveNext())
		{
			yield return talk.Current;
		}
		// ShowMessages ends early if the state left Hold. This check then skips the rewards, so
		// quest progress and milk removal happen only after every message was shown under Hold.
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		Game.mGameState = eGameState.Normal;
		if (questUpdate > 0)
		{
			// The update is sent before the milk is removed, and the objective text reads, for
			// example, "Quest Objective 2/3: Talk to Panther".
			Game.sendQuestUpdate(questUpdate);
			if (milkUsed > 0)
			{
				CharacterData.current.removeInventory("d_mlk1", milkUsed);
			}
			Camera.main.SendMessage("newGameMessage", "Quest Objective " + questUpdate + "/3: Talk to Panther");
		}
	}

	public static void TalkToPanther2(GameObject nObject)
	{
		Debug.Log("Q13_PantherParty - TalkToPanther2");
		Q13_PantherParty q13PantherParty = (Q13_PantherParty)nObject.GetComponent(typeof(Q13_PantherParty));
		if (!q13PantherParty)
		{
			q13PantherParty = (Q13_PantherParty)nObject.AddComponent(typeof(Q13_PantherParty));
		}
		if ((bool)q13PantherParty)
		{
			q13PantherParty.StartCoroutine(q13PantherParty.TalkToPanther2Event());
		}
		else
		{
			Debug.LogError("Cannot find Q13_PantherParty");
		}
	}

	/// <summary>
	/// Unlike the Panther1 talk, this one only reads the quest state. States 0 to 2 share one
	/// message set and state 3 has another, with no quest update and no milk used.
	/// </summary>
	public virtual IEnumerator TalkToPanther2Event()
	{
		if (Game.mGameState != eGameState.Normal)
		{
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		GameGui gui = (GameGui)GetComponent(typeof(GameGui));
		if ((bool)gui)
		{
			gui.close();
		}
		StoryGui storyGUI = (StoryGui)GetComponent(typeof(StoryGui));
		storyGUI.startStoryMessage("none", "Panther", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		GameObject player = Game.mPlayer;
		GameObject panther = GameObject.Find("Panther2");
		if ((bool)panther && (bool)player)
		{
			player.SendMessage("turnToPos", panther.transform.position);
		}
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		int state = PlayerData.QuestState;
		int[] messages;
		if (state == 0 || state == 1 || state == 2)
		{
			messages = new int[] { 1311, 1312, 1313, 1314 };
		}
		else if (state == 3)
		{
			messages = new int[] { 1341, 1342, 1343, 1344 };
		}
		else
		{
			storyGUI.close();
			if ((bool)gui)
			{
				gui.enabled = true;
			}
			Game.mGameState = eGameState.Normal;
			yield break;
		}
		IEnumerator talk = ShowMessages(gui, storyGUI, 0.5f, messages);
		while (talk.MoveNext())
		{
			yield return talk.Current;
		}
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		Game.mGameState = eGameState.Normal;
	}

	/// <summary>
	/// Logs the same text as TalkToPanther1 but starts the repeat coroutine.
	/// </summary>
	public static void TalkToPanther1Repeat(GameObject nObject)
	{
		Debug.Log("Q13_PantherParty - TalkToPanther1");
		Q13_PantherParty q13PantherParty = (Q13_PantherParty)nObject.GetComponent(typeof(Q13_PantherParty));
		if (!q13PantherParty)
		{
			q13PantherParty = (Q13_PantherParty)nObject.AddComponent(typeof(Q13_PantherParty));
		}
		if ((bool)q13PantherParty)
		{
			q13PantherParty.StartCoroutine(q13PantherParty.TalkToPanther1RepeatEvent());
		}
		else
		{
			Debug.LogError("Cannot find Q13_PantherParty");
		}
	}

	/// <summary>
	/// Follows the same steps as TalkToPanther1Event with other message ids and milk costs. It
	/// takes 7 milk to go from update 1 to 2 and 1 milk to go from 2 to 3.
	/// </summary>
	public virtual IEnumerator TalkToPanther1RepeatEvent()
	{
		if (Game.mGameState != eGameState.Normal)
		{
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		GameGui gui = (GameGui)GetComponent(typeof(GameGui));
		if ((bool)gui)
		{
			gui.close();
		}
		StoryGui storyGUI = (StoryGui)GetComponent(typeof(StoryGui));
		storyGUI.startStoryMessage("none", "Panther", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		GameObject player = Game.mPlayer;
		GameObject panther = GameObject.Find("Panther1");
		if ((bool)panther && (bool)player)
		{
			player.SendMessage("turnToPos", panther.transform.position);
		}
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		int state = PlayerData.QuestState;
		int[] messages;
		float firstDelay = 0.5f;
		int questUpdate = 0;
		int milkUsed = 0;
		if (state == 0)
		{
			messages = new int[] { 1351, 1352, 1353, 1354, 1355, 1356 };
			questUpdate = 1;
		}
		else if (state == 1)
		{
			if (CharacterData.current.getItemTotalNum("d_mlk1") < 7)
			{
				messages = new int[] { 1355, 1356 };
			}
			else
			{
				messages = new int[] { 1371, 1372, 1373, 1374 };
				questUpdate = 2;
				milkUsed = 7;
			}
		}
		else if (state == 2)
		{
			if (CharacterData.current.getItemTotalNum("d_mlk1") < 1)
			{
				messages = new int[] { 1373, 1374 };
			}
			else
			{
				messages = new int[] { 1381, 1382, 1383, 1384, 1385 };
				questUpdate = 3;
				milkUsed = 1;
			}
		}
		else if (state == 3)
		{
			messages = new int[] { 1385 };
			firstDelay = 1f;
		}
		else
		{
			storyGUI.close();
			if ((bool)gui)
			{
				gui.enabled = true;
			}
			Game.mGameState = eGameState.Normal;
			yield break;
		}
		IEnumerator talk = ShowMessages(gui, storyGUI, firstDelay, messages);
		while (talk.MoveNext())
		{
			yield return talk.Current;
		}
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		Game.mGameState = eGameState.Normal;
		if (questUpdate > 0)
		{
			Game.sendQuestUpdate(questUpdate);
			if (milkUsed > 0)
			{
				CharacterData.current.removeInventory("d_mlk1", milkUsed);
			}
			Camera.main.SendMessage("newGameMessage", "Quest Objective " + questUpdate + "/3: Talk to Panther");
		}
	}

	public static void TalkToPanther2Repeat(GameObject nObject)
	{
		Debug.Log("Q13_PantherParty - TalkToPanther2");
		Q13_PantherParty q13PantherParty = (Q13_PantherParty)nObject.GetComponent(typeof(Q13_PantherParty));
		if (!q13PantherParty)
		{
			q13PantherParty = (Q13_PantherParty)nObject.AddComponent(typeof(Q13_PantherParty));
		}
		if ((bool)q13PantherParty)
		{
			q13PantherParty.StartCoroutine(q13PantherParty.TalkToPanther2RepeatEvent());
		}
		else
		{
			Debug.LogError("Cannot find Q13_PantherParty");
		}
	}

	public virtual IEnumerator TalkToPanther2RepeatEvent()
	{
		if (Game.mGameState != eGameState.Normal)
		{
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		GameGui gui = (GameGui)GetComponent(typeof(GameGui));
		if ((bool)gui)
		{
			gui.close();
		}
		StoryGui storyGUI = (StoryGui)GetComponent(typeof(StoryGui));
		storyGUI.startStoryMessage("none", "Panther", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		GameObject player = Game.mPlayer;
		GameObject panther = GameObject.Find("Panther2");
		if ((bool)panther && (bool)player)
		{
			player.SendMessage("turnToPos", panther.transform.position);
		}
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		int state = PlayerData.QuestState;
		int[] messages;
		if (state == 0 || state == 1 || state == 2)
		{
			messages = new int[] { 1361, 1362, 1363, 1364 };
		}
		else if (state == 3)
		{
			messages = new int[] { 1391, 1392, 1393, 1394 };
		}
		else
		{
			storyGUI.close();
			if ((bool)gui)
			{
				gui.enabled = true;
			}
			Game.mGameState = eGameState.Normal;
			yield break;
		}
		IEnumerator talk = ShowMessages(gui, storyGUI, 0.5f, messages);
		while (talk.MoveNext())
		{
			yield return talk.Current;
		}
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		Game.mGameState = eGameState.Normal;
	}

	/// <summary>
	/// Shows each id in turn. After the fixed delay, it waits until five seconds after the message
	/// appeared or a left-click, whichever comes first. With firstDelay 1, message 0 stays at least
	/// 1 second and at most 5.
	/// </summary>
	private IEnumerator ShowMessages(GameGui gui, StoryGui storyGUI, float firstDelay, int[] messageIds)
	{
		for (int i = 0; i < messageIds.Length; i++)
		{
			storyGUI.newStoryMessage("none", "Panther", Language.getMessage("Q13_PantherParty", messageIds[i]), eTalkType.friend);
			// The deadline is set before the fixed delay, so the delay counts within the five
			// seconds. GetKeyDown is only checked after the delay, so a click during it is not
			// seen.
			float waitTime = Time.time + 5f;
			yield return new WaitForSeconds(i == 0 ? firstDelay : 0.5f);
			while (!(waitTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			// An early exit returns without closing the story window or re-enabling the GUI. The
			// caller's own Hold check then ends the talk too.
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
		}
		// After the last message the windows are restored, then a one-second wait follows. The
		// caller sets Normal only after that wait, so Hold blocks new talks for that second.
		storyGUI.close();
		if ((bool)gui)
		{
			gui.enabled = true;
		}
		yield return new WaitForSeconds(1f);
	}

	public virtual void Main()
	{
	}
}

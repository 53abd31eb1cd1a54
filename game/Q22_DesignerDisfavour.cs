/*
 * Runs two NPC conversations for a three-step quest, choosing lines by PlayerData.QuestState. The
 * static entry points attach this component to the given object if it is missing and start a
 * coroutine on it. Each coroutine moves the game from Normal to Hold, hides the HUD, opens the
 * story box, turns the player toward the speaker and shows the chosen messages in order. Talking
 * to Alpaca sends update 1 at state 0, talking to Warthog sends update 2 at state 1, and Alpaca
 * sends update 3 at state 2 once the player holds two each of three bug items.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Q22_DesignerDisfavour : MonoBehaviour
{
	public static void TalkToAlpaca(GameObject nObject)
	{
		Debug.Log("Q22_DesignerDisfavour - TalkToAlpaca");
		// The component is reused if present, and the coroutine runs on nObject, so that object
		// must also carry the GameGui and StoryGui the event looks up.
		Q22_DesignerDisfavour dialog = nObject.GetComponent(typeof(Q22_DesignerDisfavour)) as Q22_DesignerDisfavour;
		if (!dialog) dialog = nObject.AddComponent(typeof(Q22_DesignerDisfavour)) as Q22_DesignerDisfavour;
		if (dialog) dialog.StartCoroutine_Auto(dialog.TalkToAlpacaEvent());
		else Debug.LogError("Cannot find Q22_DesignerDisfavour");
	}

	public virtual IEnumerator TalkToAlpacaEvent()
	{
		// A second talk request made while a conversation holds the game ends here, so
		// conversations never overlap.
		if (Game.mGameState != eGameState.Normal) yield break;
		Game.mGameState = eGameState.Hold; //传统方式接任务
		GameGui gameGui = GetComponent(typeof(GameGui)) as GameGui;
		if (gameGui) gameGui.close(); //HUD
		StoryGui storyGui = GetComponent(typeof(StoryGui)) as StoryGui;
		storyGui.startStoryMessage("Alpaca", "Yves", eTalkType.friend); //对话框
		yield return new WaitForSeconds(0.5f);
		GameObject player = Game.mPlayer; //转身
		GameObject alpaca = GameObject.Find("Alpaca");
		if (alpaca && player) player.SendMessage("turnToPos", alpaca.transform.position);
		float count = 0f;
		// The game state is checked again after the half-second wait, since something else may
		// have left Hold meanwhile.
		if (Game.mGameState != eGameState.Hold) yield break; //如果不在对话状态
		int questState = PlayerData.QuestState; //根据任务状态换句话
		int[] lines;
		float firstWait = 0.5f;
		int questUpdate = 0;
		string objective = null;
		bool takeBugs = false;
		if (questState == 0)
		{
			lines = new int[] { 2201, 2202, 2203, 2204, 2205, 2206, 2207, 2208, 2209, 2210, 2211 };
			questUpdate = 1;
			objective = "Quest Objective 1/3: Talk to Yves";
		}
		else if (questState == 1)
		{
			lines = new int[] { 2210, 2211 };
		}
		else if (questState == 2)
		{
			// The player needs at least two of each bug; with fewer, only the reminder lines are
			// shown and nothing changes.
			if (CharacterData.current.getItemTotalNum("m_bug6") >= 2 && CharacterData.current.getItemTotalNum("m_bug25") >= 2 && CharacterData.current.getItemTotalNum("m_bug28") >= 2)
			{
				lines = new int[] { 2241, 2242, 2243, 2244 };
				questUpdate = 3;
				objective = "Quest Objective 3/3: Talk to Yves";
				takeBugs = true;
			}
			else
			{
				lines = new int[] { 2210, 2211 };
			}
		}
		else if (questState == 3)
		{
			lines = new int[] { 2244 };
			firstWait = 1f;
		}
		else yield break;

		for (int i = 0; i < lines.Length; i++)
		{
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q22_DesignerDisfavour", lines[i]), eTalkType.friend);
			// The 5-second limit is counted from when the line is shown, so a line lasts at least
			// its wait and at most 5 seconds. Clicks are only read after the wait: for the first
			// line at state 3, a click counts only after 1 second, and without one the line closes
			// at 5 seconds.
			count = Time.time + 5f;
			yield return new WaitForSeconds(i == 0 ? firstWait : 0.5f);
			while (count > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null; //计时未到且玩家没有点击
			if (Game.mGameState != eGameState.Hold) yield break;
		}
		storyGui.close(); //任务结束
		if (gameGui) gameGui.enabled = true; //重新显示HUD
		yield return new WaitForSeconds(1f);
		if (Game.mGameState != eGameState.Hold) yield break;
		Game.mGameState = eGameState.Normal;
		// The update and the bug removal only happen after the final Hold check, so a conversation
		// cut short gives no progress and the player keeps the bugs.
		if (questUpdate != 0) Game.sendQuestUpdate(questUpdate); //更新任务状态
		if (takeBugs)
		{
			CharacterData.current.removeInventory("m_bug6", 2);
			CharacterData.current.removeInventory("m_bug25", 2);
			CharacterData.current.removeInventory("m_bug28", 2);
		}
		// Shows the next objective text once the game is back in Normal.
		if (objective != null) Camera.main.SendMessage("newGameMessage", objective);
	}

	public static void TalkToWarthog(GameObject nObject)
	{
		Debug.Log("Q22_DesignerDisfavour - TalkToWarthog");
		Q22_DesignerDisfavour dialog = nObject.GetComponent(typeof(Q22_DesignerDisfavour)) as Q22_DesignerDisfavour;
		if (!dialog) dialog = nObject.AddComponent(typeof(Q22_DesignerDisfavour)) as Q22_DesignerDisfavour;
		if (dialog) dialog.StartCoroutine_Auto(dialog.TalkToWarthogEvent());
		else Debug.LogError("Cannot find Q22_DesignerDisfavour");
	}

	public virtual IEnumerator TalkToWarthogEvent()
	{
		if (Game.mGameState != eGameState.Normal) yield break;
		Game.mGameState = eGameState.Hold;
		GameGui gameGui = GetComponent(typeof(GameGui)) as GameGui;
		if (gameGui) gameGui.close();
		StoryGui storyGui = GetComponent(typeof(StoryGui)) as StoryGui;
		storyGui.startStoryMessage("Warthog", "Stein", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		GameObject player = Game.mPlayer;
		GameObject warthog = GameObject.Find("Warthog");
		if (warthog && player) player.SendMessage("turnToPos", warthog.transform.position);
		float count = 0f;
		if (Game.mGameState != eGameState.Hold) yield break;
		int questState = PlayerData.QuestState;
		int[] lines;
		float firstWait = 0.5f;
		int questUpdate = 0;
		string objective = null;
		// At state 0 Stein says a single line with a 1-second first wait, and the quest only
		// advances here from state 1.
		if (questState == 0)
		{
			lines = new int[] { 2200 };
			firstWait = 1f;
		}
		else if (questState == 1)
		{
			lines = new int[] { 2221, 2222, 2223 };
			questUpdate = 2;
			objective = "Quest Objective 2/3: Talk to Stein";
		}
		else if (questState == 2)
		{
			lines = new int[] { 2231, 2232, 2233 };
		}
		else if (questState == 3)
		{
			lines = new int[] { 2231, 2232 };
		}
		else yield break;

		for (int i = 0; i < lines.Length; i++)
		{
			storyGui.newStoryMessage("Warthog", "Stein", Language.getMessage("Q22_DesignerDisfavour", lines[i]), eTalkType.friend);
			count = Time.time + 5f;
			yield return new WaitForSeconds(i == 0 ? firstWait : 0.5f);
			while (count > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
		}
		storyGui.close();
		if (gameGui) gameGui.enabled = true;
		yield return new WaitForSeconds(1f);
		if (Game.mGameState != eGameState.Hold) yield break;
		Game.mGameState = eGameState.Normal;
		if (questUpdate != 0) Game.sendQuestUpdate(questUpdate);
		if (objective != null) Camera.main.SendMessage("newGameMessage", objective);
	}
}

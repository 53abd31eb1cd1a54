/*
 * Runs a four-step quest as dialogue coroutines on a Unity component. Static entry points find or
 * add the component on a given GameObject and start one coroutine there. Each coroutine locks the
 * game by moving Game.mGameState from Normal to Hold, shows localized lines through StoryGui, and
 * branches on PlayerData.QuestState. Progress is reported with Game.sendQuestUpdate using values 1
 * to 4, and items are counted and removed through CharacterData.current. The Repeat variants
 * follow the same path with other message ids and doubled item amounts, and every coroutine stops
 * quietly whenever something else moves the game out of Hold.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Q57_NewTasteSalad : MonoBehaviour
{
	/// <summary>
	/// Unity creates this component through AddComponent in the static entry points, so the
	/// constructor has nothing to set up.
	/// </summary>
	public Q57_NewTasteSalad()
	{
	}

	/// <summary>
	/// Entry point for Yves. It reuses a Q57_NewTasteSalad already on nObject, so repeated talks do
	/// not stack components, and adds one otherwise. It then runs the coroutine on that instance,
	/// so the coroutine's GetComponent calls find the GameGui and StoryGui on this same GameObject.
	/// </summary>
	public static void TalkToYves(GameObject nObject)
	{
		Debug.Log("Q57_NewTasteSalad - TalkToYves");
		Q57_NewTasteSalad quest = (Q57_NewTasteSalad) nObject.GetComponent(typeof(Q57_NewTasteSalad));
		// Unity's overloaded bool test on a component is false both for null and for a destroyed
		// component, so either case leads to AddComponent.
		if (!quest)
		{
			quest = (Q57_NewTasteSalad) nObject.AddComponent(typeof(Q57_NewTasteSalad));
		}
		// The error log below is reached only when AddComponent did not give back a usable
		// component.
		if (quest)
		{
			quest.StartCoroutine(quest.TalkToYvesEvent());
		}
		else
		{
			Debug.LogError("Cannot find Q57_NewTasteSalad");
		}
	}

	/// <summary>
	/// Yves dialogue. It branches on PlayerData.QuestState: 0 starts the quest, 1 to 3 check for
	/// d_sld4, and 4 replays a closing line. Any other value closes the story window and restores
	/// Normal.
	/// </summary>
	public IEnumerator TalkToYvesEvent()
	{
		// Exits before touching anything if another dialogue or mode already owns the game.
		// StartCoroutine runs the body up to its first yield at once, so Hold is set within the
		// calling frame. A second talk started in that frame therefore sees Hold and leaves
		// immediately.
		if (Game.mGameState != eGameState.Normal) yield break;
		Game.mGameState = eGameState.Hold;
		// The main GUI is closed while the story window is up, and each finishing path below
		// re-enables it before control returns.
		GameGui gameGui = (GameGui) GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		StoryGui storyGui = (StoryGui) GetComponent(typeof(StoryGui));
		// The first argument names the speaking object and the second the displayed name. The
		// half-second pause lets the window open before the player turns and the first line
		// appears.
		storyGui.startStoryMessage("Alpaca", "Yves", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);

		GameObject player = Game.mPlayer;
		// Looked up by object name each time. If either the NPC or Game.mPlayer is missing, only
		// the turn is skipped and the dialogue still runs.
		GameObject npc = GameObject.Find("Alpaca");
		if (npc && player)
		{
			player.SendMessage("turnToPos", npc.transform.position);
		}
		// waitUntil holds the deadline of the line currently shown: a line stays until 5 seconds
		// after it appears or until the left mouse button goes down, whichever comes first.
		float waitUntil = 0f;
		// The same check follows every wait in this method. If the state is no longer Hold, the
		// coroutine ends at that point and skips the rest of the branch, including quest updates,
		// item removal and restoring Normal.
		if (Game.mGameState != eGameState.Hold) yield break;
		// Read once. Every branch works from this snapshot, so an update sent later in the same
		// dialogue does not change which branch runs.
		int questState = PlayerData.QuestState;

		// State 0 plays six lines and then reports objective 1.
		if (questState == 0)
		{
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5701), eTalkType.friend);
			// Worked timing: a line shown at Time.time 10 gets deadline 15, and polling starts at
			// 10.5 after the pause. A click at 12 advances at 12; with no click it advances at 15.
			// Since the pause comes first, each line is shown for at least half a second.
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5702), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5703), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5704), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5705), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5706), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			// Closing sequence used by every talking branch: close the window, re-enable GameGui,
			// wait one second, and return to Normal only if the game is still in Hold.
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold) yield break;
			Game.mGameState = eGameState.Normal;
			// The update and the objective text come only after Normal is restored.
			// Camera.main.SendMessage needs a component with a newGameMessage method on the main
			// camera to show the text.
			Game.sendQuestUpdate(1);
			Camera.main.SendMessage("newGameMessage", "Quest Objective 1/4: Talk to Yves");
		}
		else if (questState == 1 || questState == 2 || questState == 3)
		{
			// A count of zero or less means no d_sld4 is held. Yves then repeats 5706 and nothing
			// changes. With one or more, the else branch takes exactly one. For example, holding 3
			// leaves 2 after the hand-over.
			if (CharacterData.current.getItemTotalNum("d_sld4") <= 0)
			{
				storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5706), eTalkType.friend);
				waitUntil = Time.time + 5f;
				// Single-line replies pause a full second before input is read, not half a second.
				yield return new WaitForSeconds(1f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
			}
			else
			{
				// This hand-over is accepted in any of states 1, 2 or 3, so the player can bring a
				// d_sld4 before finishing Jamon's steps.
				storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5731), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5732), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5733), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
				// Step 4 is reported before the item is removed. Both run only if the dialogue
				// reached this point still in Hold, so an interrupted hand-over keeps the item.
				Game.sendQuestUpdate(4);
				CharacterData.current.removeInventory("d_sld4", 1);
				gameGui.newNoticeBar("Give Spicy Salad to Yves");
				Camera.main.SendMessage("newGameMessage", "Quest Objective 4/4: Talk to Yves");
			}
		}
		else if (questState == 4)
		{
			// After completion, Yves only repeats the final hand-over line and nothing else
			// changes.
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5733), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold) yield break;
			Game.mGameState = eGameState.Normal;
		}
		else
		{
			// No lines and no one-second pause here, so Normal returns in the same frame the
			// branch is entered.
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			Game.mGameState = eGameState.Normal;
		}
	}

	/// <summary>
	/// Entry point for Jamon. It follows the same find-or-add pattern as TalkToYves and starts the
	/// Jamon coroutine on the component.
	/// </summary>
	public static void TalkToJamon(GameObject nObject)
	{
		Debug.Log("Q57_NewTasteSalad - TalktoJamon");
		Q57_NewTasteSalad quest = (Q57_NewTasteSalad) nObject.GetComponent(typeof(Q57_NewTasteSalad));
		if (!quest)
		{
			quest = (Q57_NewTasteSalad) nObject.AddComponent(typeof(Q57_NewTasteSalad));
		}
		if (quest)
		{
			quest.StartCoroutine(quest.TalkToJamonEvent());
		}
		else
		{
			Debug.LogError("Cannot find Q57_NewTasteSalad");
		}
	}

	/// <summary>
	/// Jamon's side of the quest. Jamon sends updates 2 and 3 and collects the ingredients, and
	/// only speaks in states 0, 3 and 4. It locks the game, uses the GUIs and times each line the
	/// same way as the Yves coroutine.
	/// </summary>
	public IEnumerator TalkToJamonEvent()
	{
		if (Game.mGameState != eGameState.Normal) yield break;
		Game.mGameState = eGameState.Hold;
		GameGui gameGui = (GameGui) GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		StoryGui storyGui = (StoryGui) GetComponent(typeof(StoryGui));
		storyGui.startStoryMessage("Humpback", "Jamon", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);

		GameObject player = Game.mPlayer;
		GameObject npc = GameObject.Find("Humpback");
		if (npc && player)
		{
			player.SendMessage("turnToPos", npc.transform.position);
		}
		float waitUntil = 0f;
		if (Game.mGameState != eGameState.Hold) yield break;
		int questState = PlayerData.QuestState;

		// Before Yves has started the quest, Jamon only says 5723 and progress does not change.
		if (questState == 0)
		{
			storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5723), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold) yield break;
			Game.mGameState = eGameState.Normal;
		}
		else if (questState == 1)
		{
			// In state 1, a player without d_sld4 (a count below 1) hears the eight-line request
			// and reaches objective 2. A player already holding one hears 5723 and jumps straight
			// to objective 3, and no ingredients are taken.
			if (CharacterData.current.getItemTotalNum("d_sld4") < 1)
			{
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5711), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5712), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5713), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5714), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5715), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5716), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5717), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5718), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
				// Objective 2 is sent only after the full eight-line talk has ended in Hold.
				Game.sendQuestUpdate(2);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 2/4: Talk to Jamon");
			}
			else
			{
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5723), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(1f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
				// This path skips the ingredient hand-over and leaves the d_sld4 in the inventory
				// for Yves.
				Game.sendQuestUpdate(3);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 3/4: Talk to Jamon");
			}
		}
		else if (questState == 2)
		{
			// All four counts must meet their minimums together: 2, 2, 2 and 4. For example,
			// holding d_sld1 3, d_veg12 2, d_veg2 2 and d_veg10 3 fails on d_veg10 alone, so the
			// else branch runs and nothing is removed.
			if (CharacterData.current.getItemTotalNum("d_sld1") >= 2 && CharacterData.current.getItemTotalNum("d_veg12") >= 2 && CharacterData.current.getItemTotalNum("d_veg2") >= 2 && CharacterData.current.getItemTotalNum("d_veg10") >= 4)
			{
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5721), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5722), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5723), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
				// Update 3 is sent before the ingredients are removed, and the amounts removed
				// match the minimums checked above. Because the earlier Hold checks can end the
				// coroutine, a dialogue interrupted before this point takes nothing.
				Game.sendQuestUpdate(3);
				CharacterData.current.removeInventory("d_sld1", 2);
				CharacterData.current.removeInventory("d_veg12", 2);
				CharacterData.current.removeInventory("d_veg2", 2);
				CharacterData.current.removeInventory("d_veg10", 4);
				gameGui.newNoticeBar("Give Ingrediant to Jamon");
				Camera.main.SendMessage("newGameMessage", "Quest Objective 3/4: Recieve Spicy Salad");
			}
			else
			{
				// Failing the check replays 5718, the last line of the request talk, and changes
				// nothing.
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5718), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(1f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
			}
		}
		else if (questState == 3)
		{
			// In state 3 Jamon only repeats 5723 and waits for the player to take the salad to
			// Yves.
			storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5723), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold) yield break;
			Game.mGameState = eGameState.Normal;
		}
		else if (questState == 4)
		{
			storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5741), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold) yield break;
			Game.mGameState = eGameState.Normal;
		}
		else
		{
			// Unknown state: the window closes and Normal returns at once, with no pause.
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			Game.mGameState = eGameState.Normal;
		}
	}

	/// <summary>
	/// Entry point for the repeat version of Yves. It uses the same find-or-add pattern and starts
	/// TalkToYvesRepeatEvent.
	/// </summary>
	public static void TalkToYvesRepeat(GameObject nObject)
	{
		Debug.Log("Q57_NewTasteSalad - TalktoJamon");
		Q57_NewTasteSalad quest = (Q57_NewTasteSalad) nObject.GetComponent(typeof(Q57_NewTasteSalad));
		if (!quest)
		{
			quest = (Q57_NewTasteSalad) nObject.AddComponent(typeof(Q57_NewTasteSalad));
		}
		if (quest)
		{
			quest.StartCoroutine(quest.TalkToYvesRepeatEvent());
		}
		else
		{
			Debug.LogError("Cannot find Q57_NewTasteSalad");
		}
	}

	/// <summary>
	/// Repeat run of Yves's side, using message ids 5751 to 5782. The hand-over needs two d_sld4
	/// instead of one and removes two. The locking, timing and closing steps are the same as in
	/// TalkToYvesEvent.
	/// </summary>
	public IEnumerator TalkToYvesRepeatEvent()
	{
		if (Game.mGameState != eGameState.Normal) yield break;
		Game.mGameState = eGameState.Hold;
		GameGui gameGui = (GameGui) GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		StoryGui storyGui = (StoryGui) GetComponent(typeof(StoryGui));
		storyGui.startStoryMessage("Alpaca", "Yves", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);

		GameObject player = Game.mPlayer;
		GameObject npc = GameObject.Find("Alpaca");
		if (npc && player)
		{
			player.SendMessage("turnToPos", npc.transform.position);
		}
		float waitUntil = 0f;
		if (Game.mGameState != eGameState.Hold) yield break;
		int questState = PlayerData.QuestState;

		// State 0 plays four lines instead of six and then reports objective 1.
		if (questState == 0)
		{
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5751), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5752), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5753), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5754), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold) yield break;
			Game.mGameState = eGameState.Normal;
			Game.sendQuestUpdate(1);
			Camera.main.SendMessage("newGameMessage", "Quest Objective 1/4: Talk to Yves");
		}
		else if (questState == 1 || questState == 2 || questState == 3)
		{
			// A count below 2 refuses the hand-over. Holding 1 gives 5754 and keeps it; holding 2
			// or more goes on to the else branch, which removes 2.
			if (CharacterData.current.getItemTotalNum("d_sld4") < 2)
			{
				storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5754), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(1f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
			}
			else
			{
				storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5781), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5782), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
				// Step 4 is sent first and then two salads are taken, both only if the dialogue is
				// still in Hold.
				Game.sendQuestUpdate(4);
				CharacterData.current.removeInventory("d_sld4", 2);
				gameGui.newNoticeBar("Give Spicy Salad to Yves");
				Camera.main.SendMessage("newGameMessage", "Quest Objective 4/4: Talk to Yves");
			}
		}
		else if (questState == 4)
		{
			// After completion Yves repeats 5782, the last hand-over line.
			storyGui.newStoryMessage("Alpaca", "Yves", Language.getMessage("Q57_NewTasteSalad", 5782), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold) yield break;
			Game.mGameState = eGameState.Normal;
		}
		else
		{
			// Any other state closes the window and returns Normal immediately.
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			Game.mGameState = eGameState.Normal;
		}
	}

	/// <summary>
	/// Entry point for the repeat version of Jamon. It uses the same find-or-add pattern and starts
	/// TalkToJamonRepeatEvent.
	/// </summary>
	public static void TalkToJamonRepeat(GameObject nObject)
	{
		Debug.Log("Q57_NewTasteSalad - TalktoJamon");
		Q57_NewTasteSalad quest = (Q57_NewTasteSalad) nObject.GetComponent(typeof(Q57_NewTasteSalad));
		if (!quest)
		{
			quest = (Q57_NewTasteSalad) nObject.AddComponent(typeof(Q57_NewTasteSalad));
		}
		if (quest)
		{
			quest.StartCoroutine(quest.TalkToJamonRepeatEvent());
		}
		else
		{
			Debug.LogError("Cannot find Q57_NewTasteSalad");
		}
	}

	/// <summary>
	/// Repeat run of Jamon's side, using ids 5761 to 5791. The ingredient minimums and removals are
	/// twice those of TalkToJamonEvent. State handling and line timing are otherwise the same.
	/// </summary>
	public IEnumerator TalkToJamonRepeatEvent()
	{
		if (Game.mGameState != eGameState.Normal) yield break;
		Game.mGameState = eGameState.Hold;
		GameGui gameGui = (GameGui) GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		StoryGui storyGui = (StoryGui) GetComponent(typeof(StoryGui));
		// The window opens and the player turns toward the object named Jamon. The lines below are
		// sent with Humpback as their first argument.
		storyGui.startStoryMessage("Jamon", "Jamon", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);

		GameObject player = Game.mPlayer;
		GameObject npc = GameObject.Find("Jamon");
		if (npc && player)
		{
			player.SendMessage("turnToPos", npc.transform.position);
		}
		float waitUntil = 0f;
		if (Game.mGameState != eGameState.Hold) yield break;
		int questState = PlayerData.QuestState;

		if (questState == 0)
		{
			storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5761), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold) yield break;
			Game.mGameState = eGameState.Normal;
		}
		else if (questState == 1)
		{
			// Zero or less means no d_sld4, so this is the same test as the count below 1 in
			// TalkToJamonEvent. Without one the player hears seven lines and reaches objective 2;
			// with one the player skips to objective 3 and keeps it.
			if (CharacterData.current.getItemTotalNum("d_sld4") <= 0)
			{
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5761), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5762), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5763), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5764), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5765), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5766), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5767), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
				Game.sendQuestUpdate(2);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 2/4: Talk to Jamon");
			}
			else
			{
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5773), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(1f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
				Game.sendQuestUpdate(3);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 3/4: Talk to Jamon");
			}
		}
		else if (questState == 2)
		{
			// Minimums here are 4, 4, 4 and 8. For example, d_sld1 4, d_veg12 4, d_veg2 5 and
			// d_veg10 8 passes, and removal leaves one d_veg2. A d_veg10 count of 7 fails the
			// whole check.
			if (CharacterData.current.getItemTotalNum("d_sld1") >= 4 && CharacterData.current.getItemTotalNum("d_veg12") >= 4 && CharacterData.current.getItemTotalNum("d_veg2") >= 4 && CharacterData.current.getItemTotalNum("d_veg10") >= 8)
			{
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5771), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5772), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5773), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
				// Update 3 is sent, then the same amounts that were checked are removed, all after
				// Normal has been restored.
				Game.sendQuestUpdate(3);
				CharacterData.current.removeInventory("d_sld1", 4);
				CharacterData.current.removeInventory("d_veg12", 4);
				CharacterData.current.removeInventory("d_veg2", 4);
				CharacterData.current.removeInventory("d_veg10", 8);
				gameGui.newNoticeBar("Give Banana and Sugar to Jamon");
				Camera.main.SendMessage("newGameMessage", "Quest Objective 3/4: Recieve 2 Chocobanana");
			}
			else
			{
				// Failing the check replays 5767, the last request line, and takes nothing.
				storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5767), eTalkType.friend);
				waitUntil = Time.time + 5f;
				yield return new WaitForSeconds(1f);
				while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
				if (Game.mGameState != eGameState.Hold) yield break;
				storyGui.close();
				((Behaviour) gameGui).enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold) yield break;
				Game.mGameState = eGameState.Normal;
			}
		}
		else if (questState == 3)
		{
			// In state 3 this repeats 5773 and nothing changes.
			storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5773), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold) yield break;
			Game.mGameState = eGameState.Normal;
		}
		else if (questState == 4)
		{
			storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q57_NewTasteSalad", 5791), eTalkType.friend);
			waitUntil = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (waitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
			if (Game.mGameState != eGameState.Hold) yield break;
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold) yield break;
			Game.mGameState = eGameState.Normal;
		}
		else
		{
			// Unknown state: the window closes and Normal returns at once.
			storyGui.close();
			((Behaviour) gameGui).enabled = true;
			Game.mGameState = eGameState.Normal;
		}
	}

	public void Main()
	{
	}
}

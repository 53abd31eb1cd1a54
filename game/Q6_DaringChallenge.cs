/*
 * Runs the Panther conversations for one quest as Unity coroutines that show localized story lines
 * one after another and can advance the quest. Each public static entry point finds or adds this
 * component on the given object and starts the matching Event coroutine on it. Every coroutine
 * claims the shared Game.mGameState by switching it from Normal to Hold, and it gives it back to
 * Normal only at the end. After each wait it checks that the state is still Hold and stops at once
 * if it is not. Which lines are shown, and whether Game.sendQuestUpdate is called, depends on
 * PlayerData.QuestState and, in some branches, on how many "k_mdl1" items the current character
 * holds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Q6_DaringChallenge : MonoBehaviour
{
	/// <summary>
	/// Entry point for the first Panther talk. It reuses a Q6_DaringChallenge already on nObject or
	/// adds one, so the coroutine runs on nObject. The coroutine then reads GameGui and StoryGui
	/// from that same object through this.GetComponent, so nObject is expected to carry a StoryGui.
	/// </summary>
	public static void TalkToPanther1(GameObject nObject)
	{
		Debug.Log("Q6_DaringChallenge - TalkToPanther1");
		Q6_DaringChallenge q6_DaringChallenge = (Q6_DaringChallenge)nObject.GetComponent(typeof(Q6_DaringChallenge));
		// Unity Object's bool conversion is false both for a missing component and for a destroyed
		// one.
		if (!q6_DaringChallenge)
		{
			q6_DaringChallenge = (Q6_DaringChallenge)nObject.AddComponent(typeof(Q6_DaringChallenge));
		}
		if (q6_DaringChallenge)
		{
			q6_DaringChallenge.StartCoroutine_Auto(q6_DaringChallenge.TalkToPanther1Event());
		}
		else
		{
			Debug.LogError("Cannot find Q6_DaringChallenge");
		}
	}

	public virtual IEnumerator TalkToPanther1Event()
	{
		// Acts as a lock: if another conversation or mode already holds the state, this call quits
		// before touching any GUI, so two talks never overlap.
		if (Game.mGameState != eGameState.Normal)
		{
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		// GameGui is optional here; the HUD is closed only when the component is found.
		GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		// StoryGui is used without a null check, so the object running the coroutine must carry
		// one.
		StoryGui storyGui = (StoryGui)this.GetComponent(typeof(StoryGui));
		storyGui.startStoryMessage("none", "Panther", eTalkType.friend);
		// Half a second after the dialog opens, the player turns to face the object named
		// "Panther", but only when both that object and Game.mPlayer exist.
		yield return new WaitForSeconds(0.5f);
		GameObject player = Game.mPlayer;
		GameObject panther = GameObject.Find("Panther");
		if (panther && player)
		{
			player.SendMessage("turnToPos", panther.transform.position);
		}
		float time = 0f;
		// Something else may have changed the state during the wait; in that case the conversation
		// stops where it is. The same check follows every later wait.
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		int questState = PlayerData.QuestState;
		if (questState == 0)
		{
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 601), eTalkType.friend);
			// Each line stays up for at most five seconds. For example, a line shown at Time.time
			// 10 sets the deadline to 15.
			time = Time.time + 5f;
			// Clicks are ignored for the first half second, so the click that opened or advanced
			// the dialog cannot skip the new line at once. In the example, polling starts at 10.5.
			yield return new WaitForSeconds(0.5f);
			// Input.GetKeyDown is true only on the frame the left button goes down, so holding the
			// button does not keep skipping lines. The loop ends on the first fresh click or when
			// the deadline passes, whichever comes first.
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 602), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 603), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 604), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 605), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 606), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			// After the last line the story panel is closed and the HUD is turned back on. Then
			// there is a one-second pause before control returns.
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			// The state goes back to Normal before the quest update and the on-screen objective
			// message, so the player can move again as soon as the update is sent.
			Game.mGameState = eGameState.Normal;
			Game.sendQuestUpdate(1);
			Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Panther");
		}
		else if (questState == 1)
		{
			// In quest state 1 the player is expected to bring "k_mdl1" items. With zero or fewer,
			// only a reminder plays and the quest does not advance.
			if (CharacterData.current.getItemTotalNum("k_mdl1") <= 0)
			{
				storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 604), eTalkType.friend);
				time = Time.time + 5f;
				yield return new WaitForSeconds(1f);
				while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				{
					yield return null;
				}
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				storyGui.close();
				gameGui.enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				Game.mGameState = eGameState.Normal;
			}
			else
			{
				storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 621), eTalkType.friend);
				time = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				{
					yield return null;
				}
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 622), eTalkType.friend);
				time = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				{
					yield return null;
				}
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 623), eTalkType.friend);
				time = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				{
					yield return null;
				}
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				storyGui.close();
				gameGui.enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				Game.mGameState = eGameState.Normal;
				// This moves the quest from state 1 to 2, so a later talk takes the questState ==
				// 2 branch.
				Game.sendQuestUpdate(2);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Panther");
			}
		}
		else if (questState == 2)
		{
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 623), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
		}
	}

	/// <summary>
	/// Entry point for the second Panther talk. It uses the same find-or-add pattern as
	/// TalkToPanther1 and starts TalkToPanther2Event.
	/// </summary>
	public static void TalkToPanther2(GameObject nObject)
	{
		Debug.Log("Q6_DaringChallenge - TalkToPanther2");
		Q6_DaringChallenge q6_DaringChallenge = (Q6_DaringChallenge)nObject.GetComponent(typeof(Q6_DaringChallenge));
		if (!q6_DaringChallenge)
		{
			q6_DaringChallenge = (Q6_DaringChallenge)nObject.AddComponent(typeof(Q6_DaringChallenge));
		}
		if (q6_DaringChallenge)
		{
			q6_DaringChallenge.StartCoroutine_Auto(q6_DaringChallenge.TalkToPanther2Event());
		}
		else
		{
			Debug.LogError("Cannot find Q6_DaringChallenge");
		}
	}

	/// <summary>
	/// Shows dialogue but never calls Game.sendQuestUpdate, so this talk never changes the quest
	/// state.
	/// </summary>
	public virtual IEnumerator TalkToPanther2Event()
	{
		if (Game.mGameState != eGameState.Normal)
		{
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		StoryGui storyGui = (StoryGui)this.GetComponent(typeof(StoryGui));
		storyGui.startStoryMessage("none", "Panther", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		GameObject player = Game.mPlayer;
		GameObject panther = GameObject.Find("Panther");
		if (panther && player)
		{
			player.SendMessage("turnToPos", panther.transform.position);
		}
		float time = 0f;
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		int questState = PlayerData.QuestState;
		// States 0 and 1 share the same four lines, 611 to 614, whatever the player's inventory.
		if (questState == 0 || questState == 1)
		{
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 611), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 612), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 613), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 614), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
		}
		else if (questState == 2)
		{
			// At state 2 a single line, 631, is shown, with the one-second delay before clicks
			// count.
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 631), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
		}
	}

	/// <summary>
	/// Entry point for the repeatable first Panther talk. It follows the same find-or-add pattern
	/// as TalkToPanther1 but starts TalkToPanther1RepeatEvent, whose message ids fall in the 650 to
	/// 673 range.
	/// </summary>
	public static void TalkToPanther1Repeat(GameObject nObject)
	{
		Debug.Log("Q6_DaringChallenge - TalkToPanther1");
		Q6_DaringChallenge q6_DaringChallenge = (Q6_DaringChallenge)nObject.GetComponent(typeof(Q6_DaringChallenge));
		if (!q6_DaringChallenge)
		{
			q6_DaringChallenge = (Q6_DaringChallenge)nObject.AddComponent(typeof(Q6_DaringChallenge));
		}
		if (q6_DaringChallenge)
		{
			q6_DaringChallenge.StartCoroutine_Auto(q6_DaringChallenge.TalkToPanther1RepeatEvent());
		}
		else
		{
			Debug.LogError("Cannot find Q6_DaringChallenge");
		}
	}

	/// <summary>
	/// Same structure as TalkToPanther1Event, with different lines and a higher item requirement in
	/// state 1.
	/// </summary>
	public virtual IEnumerator TalkToPanther1RepeatEvent()
	{
		if (Game.mGameState != eGameState.Normal)
		{
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		StoryGui storyGui = (StoryGui)this.GetComponent(typeof(StoryGui));
		storyGui.startStoryMessage("none", "Panther", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		GameObject player = Game.mPlayer;
		GameObject panther = GameObject.Find("Panther");
		if (panther && player)
		{
			player.SendMessage("turnToPos", panther.transform.position);
		}
		float time = 0f;
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		int questState = PlayerData.QuestState;
		// State 0 plays six lines, 651 to 656, and then reports quest update 1, as in the first
		// talk.
		if (questState == 0)
		{
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 651), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 652), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 653), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 654), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 655), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 656), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(0.5f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
			Game.sendQuestUpdate(1);
			Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Panther");
		}
		else if (questState == 1)
		{
			if (CharacterData.current.getItemTotalNum("k_mdl1") < 3)
			{
				storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 654), eTalkType.friend);
				time = Time.time + 5f;
				yield return new WaitForSeconds(1f);
				while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				{
					yield return null;
				}
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				storyGui.close();
				gameGui.enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				Game.mGameState = eGameState.Normal;
			}
			else
			{
				storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 671), eTalkType.friend);
				time = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				{
					yield return null;
				}
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 672), eTalkType.friend);
				time = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				{
					yield return null;
				}
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 673), eTalkType.friend);
				time = Time.time + 5f;
				yield return new WaitForSeconds(0.5f);
				while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				{
					yield return null;
				}
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				storyGui.close();
				gameGui.enabled = true;
				yield return new WaitForSeconds(1f);
				if (Game.mGameState != eGameState.Hold)
				{
					yield break;
				}
				Game.mGameState = eGameState.Normal;
				// As in the first talk, the state returns to Normal before the update that moves
				// the quest to state 2 and the objective message are sent.
				Game.sendQuestUpdate(2);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Panther");
			}
		}
		else if (questState == 2)
		{
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 673), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
		}
	}

	/// <summary>
	/// Entry point for the repeatable second Panther talk. It uses the same find-or-add pattern and
	/// starts TalkToPanther2RepeatEvent.
	/// </summary>
	public static void TalkToPanther2Repeat(GameObject nObject)
	{
		Debug.Log("Q6_DaringChallenge - TalkToPanther2");
		Q6_DaringChallenge q6_DaringChallenge = (Q6_DaringChallenge)nObject.GetComponent(typeof(Q6_DaringChallenge));
		if (!q6_DaringChallenge)
		{
			q6_DaringChallenge = (Q6_DaringChallenge)nObject.AddComponent(typeof(Q6_DaringChallenge));
		}
		if (q6_DaringChallenge)
		{
			q6_DaringChallenge.StartCoroutine_Auto(q6_DaringChallenge.TalkToPanther2RepeatEvent());
		}
		else
		{
			Debug.LogError("Cannot find Q6_DaringChallenge");
		}
	}

	/// <summary>
	/// Short dialogue that never sends a quest update. It shows one line for states 0 and 1 and a
	/// different one for state 2.
	/// </summary>
	public virtual IEnumerator TalkToPanther2RepeatEvent()
	{
		if (Game.mGameState != eGameState.Normal)
		{
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
		if (gameGui)
		{
			gameGui.close();
		}
		StoryGui storyGui = (StoryGui)this.GetComponent(typeof(StoryGui));
		storyGui.startStoryMessage("none", "Panther", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		GameObject player = Game.mPlayer;
		GameObject panther = GameObject.Find("Panther");
		if (panther && player)
		{
			player.SendMessage("turnToPos", panther.transform.position);
		}
		float time = 0f;
		if (Game.mGameState != eGameState.Hold)
		{
			yield break;
		}
		int questState = PlayerData.QuestState;
		if (questState == 0 || questState == 1)
		{
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 661), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
		}
		else if (questState == 2)
		{
			storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q6_DaringChallenge", 681), eTalkType.friend);
			time = Time.time + 5f;
			yield return new WaitForSeconds(1f);
			while (time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
			{
				yield return null;
			}
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1f);
			if (Game.mGameState != eGameState.Hold)
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
		}
	}

	/// <summary>
	/// Empty method; nothing in this class calls it, and it does no work.
	/// </summary>
	public virtual void Main()
	{
	}
}

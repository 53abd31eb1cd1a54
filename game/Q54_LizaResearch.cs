/*
 * Runs two scripted conversations with the scene object named "Lizard", and picks the lines from
 * the player's quest state and inventory. The static entry points find or attach this component on
 * the object they are given, then start the matching coroutine on it. Each coroutine starts only
 * from the Normal game state and switches it to Hold. It then closes the game GUI, opens a story
 * dialogue, turns the characters and plays a list of message ids. Game.mGameState is shared global
 * state: if anything moves it off Hold between steps, the coroutine stops there without advancing
 * the quest. After the last line it reopens the GUI and returns the state to Normal, and where the
 * talk earned it, sends a quest update and removes the counted items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Q54_LizaResearch : MonoBehaviour
{
	public Q54_LizaResearch() {}
	
	/// <summary>
	/// Coroutines need a live MonoBehaviour, so the component is reused from nObject or added if it
	/// is missing. Each call starts a new coroutine.
	/// </summary>
	public static void TalkToLizard ( GameObject nObject  )
	{
		Debug.Log("Q54_LizaResearch - TalkToLizard");
		Q54_LizaResearch tSpawn = (Q54_LizaResearch) nObject.GetComponent(typeof(Q54_LizaResearch));
		if ( tSpawn == null ) {
			tSpawn = (Q54_LizaResearch) nObject.AddComponent(typeof(Q54_LizaResearch));
		}
		if ( tSpawn != null ) {
			tSpawn.StartCoroutine(tSpawn.TalkToLizardEvent());
		}
		else {
			Debug.LogError("Cannot find Q54_LizaResearch");
		}
	}
	
	/// <summary>
	/// Quest state 0 plays the intro and moves to state 1. In state 1, fewer than 2 m_bug62 replays
	/// one reminder line, while 2 or more plays the hand-in lines and moves to state 2. State 2
	/// replays one line, and any other state picks no messages.
	/// </summary>
	public virtual IEnumerator TalkToLizardEvent ()
	{
		// Refuses to start unless the game is Normal, so a second conversation cannot overlap this
		// one.
		if ( Game.mGameState != eGameState.Normal ) {
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		// Both GUIs are read from this same object, so they must sit on the object passed to the
		// static entry point.
		GameGui tGameGui = (GameGui) GetComponent(typeof(GameGui));
		if ( tGameGui ) {
			tGameGui.close();
		}
		StoryGui tStoryGui = (StoryGui) GetComponent(typeof(StoryGui));
		tStoryGui.startStoryMessage("Lizard", "Liza", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		
		GameObject tPlayer = Game.mPlayer;
		GameObject tLizard = GameObject.Find("Lizard");
		if ( tLizard && tPlayer ) {
			// The lizard faces the player, then both objects receive turnToPos with the lizard's
			// own position.
			tLizard.transform.rotation = Quaternion.LookRotation(Math.vFlat(tPlayer.transform.position - tLizard.transform.position));
			tLizard.animation.CrossFade("talk", 0.2f);
			tLizard.SendMessage("turnToPos", tLizard.transform.position);
			tPlayer.SendMessage("turnToPos", tLizard.transform.position);
		}
		// Checked again because the state could have changed during the half-second wait.
		if ( Game.mGameState != eGameState.Hold ) {
			yield break;
		}
		
		int tQuestState = PlayerData.QuestState;
		int[] tMessages = null;
		// tDelay is how long each line stays before a click can skip it. Single reminder lines use
		// 1 second.
		float tDelay = 0.5f;
		int tQuestUpdate = 0;
		if ( tQuestState == 0 ) {
			tMessages = new int[] { 5401, 5402, 5403, 5404, 5405, 5406, 5407, 5408, 5409 };
			tQuestUpdate = 1;
		}
		else if ( tQuestState == 1 ) {
			if ( CharacterData.current.getItemTotalNum("m_bug62") < 2 ) {
				tMessages = new int[] { 5409 };
				tDelay = 1f;
			}
			else {
				tMessages = new int[] { 5421, 5422, 5423, 5424, 5425, 5426, 5427 };
				tQuestUpdate = 2;
			}
		}
		else if ( tQuestState == 2 ) {
			tMessages = new int[] { 5425 };
			tDelay = 1f;
		}
		
		if ( tMessages != null ) {
			for ( int i = 0; i < tMessages.Length; i++ ) {
				if ( Game.mGameState != eGameState.Hold ) {
					yield break;
				}
				tStoryGui.newStoryMessage("Lizard", "Liza", Language.getMessage("Q54_LizaResearch", tMessages[i]), eTalkType.friend);
				// A line lasts at least tDelay and at most 5 seconds from when it appears. A left
				// click only counts once tDelay has passed: with tDelay 0.5, a click at 2 s
				// advances, and with no click the line advances at 5 s.
				float tWaitUntil = Time.time + 5f;
				yield return new WaitForSeconds(tDelay);
				while ( tWaitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) {
					yield return null;
				}
			}
			if ( Game.mGameState != eGameState.Hold ) {
				yield break;
			}
			tStoryGui.close();
			tGameGui.enabled = true;
			// The state returns to Normal only after one more second and a final Hold check.
			yield return new WaitForSeconds(1f);
			if ( Game.mGameState != eGameState.Hold ) {
				yield break;
			}
			Game.mGameState = eGameState.Normal;
			// The hand-in removes exactly the 2 m_bug62 that the check above required.
			if ( tQuestUpdate == 1 ) {
				Game.sendQuestUpdate(1);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Liza");
			}
			else if ( tQuestUpdate == 2 ) {
				Game.sendQuestUpdate(2);
				CharacterData.current.removeInventory("m_bug62", 2);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Liza");
			}
		}
		
		// Also reached when no messages were picked, returning the lizard to its "root" animation.
		if ( tLizard ) {
			tLizard.animation.CrossFade("root", 0.2f);
		}
	}
	
	/// <summary>
	/// Same lookup as TalkToLizard, but starts the three-stage conversation.
	/// </summary>
	public static void TalkToLizardRepeat ( GameObject nObject  )
	{
		Debug.Log("Q54_LizaResearch - TalktoLiza");
		Q54_LizaResearch tSpawn = (Q54_LizaResearch) nObject.GetComponent(typeof(Q54_LizaResearch));
		if ( tSpawn == null ) {
			tSpawn = (Q54_LizaResearch) nObject.AddComponent(typeof(Q54_LizaResearch));
		}
		if ( tSpawn != null ) {
			tSpawn.StartCoroutine(tSpawn.TalkToLizardRepeatEvent());
		}
		else {
			Debug.LogError("Cannot find Q54_LizaResearch");
		}
	}
	
	public virtual IEnumerator TalkToLizardRepeatEvent ()
	{
		if ( Game.mGameState != eGameState.Normal ) {
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		GameGui tGameGui = (GameGui) GetComponent(typeof(GameGui));
		if ( tGameGui ) {
			tGameGui.close();
		}
		StoryGui tStoryGui = (StoryGui) GetComponent(typeof(StoryGui));
		tStoryGui.startStoryMessage("Lizard", "Liza", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		
		GameObject tPlayer = Game.mPlayer;
		GameObject tLizard = GameObject.Find("Lizard");
		if ( tLizard && tPlayer ) {
			tLizard.transform.rotation = Quaternion.LookRotation(Math.vFlat(tPlayer.transform.position - tLizard.transform.position));
			tLizard.animation.CrossFade("talk", 0.2f);
			tLizard.SendMessage("turnToPos", tLizard.transform.position);
			tPlayer.SendMessage("turnToPos", tLizard.transform.position);
		}
		if ( Game.mGameState != eGameState.Hold ) {
			yield break;
		}
		
		int tQuestState = PlayerData.QuestState;
		int[] tMessages = null;
		float tDelay = 0.5f;
		int tQuestUpdate = 0;
		// State 0 plays the intro and moves to 1. State 1 needs 3 d_dst6 to move to 2, and state 2
		// needs 4 m_bug62 to move to 3. State 3 replays one line. When short of items in state 2,
		// two lines replay at the normal 0.5 s delay.
		if ( tQuestState == 0 ) {
			tMessages = new int[] { 5451, 5452, 5453, 5454, 5455, 5456 };
			tQuestUpdate = 1;
		}
		else if ( tQuestState == 1 ) {
			if ( CharacterData.current.getItemTotalNum("d_dst6") < 3 ) {
				tMessages = new int[] { 5454 };
				tDelay = 1f;
			}
			else {
				tMessages = new int[] { 5461, 5462, 5463, 5464, 5465, 5466 };
				tQuestUpdate = 2;
			}
		}
		else if ( tQuestState == 2 ) {
			if ( CharacterData.current.getItemTotalNum("m_bug62") < 4 ) {
				tMessages = new int[] { 5465, 5466 };
			}
			else {
				tMessages = new int[] { 5471, 5472, 5473, 5474, 5475 };
				tQuestUpdate = 3;
			}
		}
		else if ( tQuestState == 3 ) {
			tMessages = new int[] { 5474 };
			tDelay = 1f;
		}
		
		if ( tMessages != null ) {
			for ( int i = 0; i < tMessages.Length; i++ ) {
				if ( Game.mGameState != eGameState.Hold ) {
					yield break;
				}
				tStoryGui.newStoryMessage("Lizard", "Liza", Language.getMessage("Q54_LizaResearch", tMessages[i]), eTalkType.friend);
				float tWaitUntil = Time.time + 5f;
				yield return new WaitForSeconds(tDelay);
				while ( tWaitUntil > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) {
					yield return null;
				}
			}
			if ( Game.mGameState != eGameState.Hold ) {
				yield break;
			}
			tStoryGui.close();
			tGameGui.enabled = true;
			yield return new WaitForSeconds(1f);
			if ( Game.mGameState != eGameState.Hold ) {
				yield break;
			}
			Game.mGameState = eGameState.Normal;
			if ( tQuestUpdate == 1 ) {
				Game.sendQuestUpdate(1);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 1/3: Talk to Liza");
			}
			else if ( tQuestUpdate == 2 ) {
				Game.sendQuestUpdate(2);
				CharacterData.current.removeInventory("d_dst6", 3);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 2/3: Talk to Liza");
			}
			else if ( tQuestUpdate == 3 ) {
				// Each stage removes the same count its check required, for example 4 m_bug62 at
				// stage 3.
				Game.sendQuestUpdate(3);
				CharacterData.current.removeInventory("m_bug62", 4);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 3/3: Talk to Liza");
			}
		}
		
		if ( tLizard ) {
			tLizard.animation.CrossFade("root", 0.2f);
		}
	}
	
	public virtual void Main ()
	{
	}
}

/*
 * Runs a three-step quest dialogue between the player and an NPC found by the name "Hornbill",
 * with the branch chosen by PlayerData.QuestState. Each static entry point gets or adds this
 * component on the given object and starts a coroutine on it. The coroutine switches
 * Game.mGameState from Normal to Hold, closes GameGui, opens StoryGui and turns the player, then
 * shows a chain of localized lines, each ending on a mouse click or after five seconds. Finishing
 * a branch closes StoryGui, re-enables GameGui and restores Normal. Branches that advance the
 * quest also report the next quest step, remove one "k_tlm1" item and post an objective message.
 * The two coroutines share this flow but use separate message keys.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Q82_GiftFromTheEarth : MonoBehaviour
{
	
	public Q82_GiftFromTheEarth ()
	{
	}
	
	/// <summary>
	/// Entry point taking the object that owns the dialogue. That object must also carry StoryGui,
	/// and usually GameGui, because the coroutine finds them on itself with GetComponent and uses
	/// StoryGui without a null check.
	/// </summary>
	public static void  TalkToHornbill ( GameObject nObject  )  {
		Debug.Log ("Q82_GiftFromTheEarth - TalkToHornbill");
		// Reuses an existing component so repeated calls don't stack copies; AddComponent runs
		// only when the object has none yet.
		Q82_GiftFromTheEarth q = (Q82_GiftFromTheEarth)nObject.GetComponent(typeof(Q82_GiftFromTheEarth));
		if (!q) q = (Q82_GiftFromTheEarth)nObject.AddComponent(typeof(Q82_GiftFromTheEarth));
		// The coroutine runs on this component, so it is tied to the object's lifetime: destroying
		// or deactivating the object stops the dialogue part way through.
		if (q) q.StartCoroutine(q.TalkToHornbillEvent());
		else Debug.LogError("Cannot find Q82_GiftFromTheEarth");
	}
	
	/// <summary>
	/// Plays the dialogue branch for the current quest state. The Normal guard followed by the
	/// switch to Hold acts as a lock: a call while any held state is active returns at once and
	/// shows nothing.
	/// </summary>
	public virtual IEnumerator  TalkToHornbillEvent (  )  {
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			// GameGui is null-checked here, but the end of every branch sets nGui.enabled without
			// a check.
			GameGui nGui = (GameGui)GetComponent (typeof(GameGui));
			if (nGui)
				nGui.close ();
			StoryGui nStoryGui = (StoryGui)GetComponent (typeof(StoryGui));
			nStoryGui.startStoryMessage ("Hornbill", "Hume", eTalkType.friend);
			
			// A half-second pause after StoryGui opens, before the player is turned toward the
			// NPC.
			yield return new WaitForSeconds(0.5f);
			
			GameObject player = Game.mPlayer;
			// Looked up by object name on each call. If no object is named "Hornbill" or
			// Game.mPlayer is unset, the player doesn't turn and the dialogue still runs.
			GameObject nTest = GameObject.Find ("Hornbill");
			if (nTest && player)
				player.SendMessage ("turnToPos", nTest.transform.position);
			
			//show text...
			float nTimer=0.0f;
			// Checked again after the pause because other code may have changed the shared state
			// during that half second; in that case nothing further happens.
			if (Game.mGameState == eGameState.Hold) {
				// State 0 offers the quest, states 1 and 2 each need one "k_tlm1" item to advance,
				// and state 3 replays a single line.
				int state = PlayerData.QuestState;
				if (state == 0) {
					// Quest not started yet -> offer quest
					nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8211), eTalkType.friend);
					// Every line uses the same wait. The deadline is set before a short delay, so
					// a line stays at least 0.5 s and at most 5 s. For example, a line shown at
					// Time.time 10 cannot be clicked away before 10.5 and ends on its own at 15.
					nTimer = Time.time + 5;
					yield return new WaitForSeconds(0.5f);
					
					// GetKeyDown is true only on the frame the button is pressed, so a click made
					// during the delay doesn't skip this line. Yielding null checks once per
					// frame.
					while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
					// The lock is checked after every line. If another system has moved the state
					// out of Hold, the coroutine exits at once and leaves the GUI and state as
					// that system set them.
					if (Game.mGameState != eGameState.Hold)
						yield break;
					nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8212), eTalkType.friend);
					nTimer = Time.time + 5;
					yield return new WaitForSeconds(0.5f);
					
					// more text...
					while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
					if (Game.mGameState != eGameState.Hold)
						yield break;
					nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8213), eTalkType.friend);
					nTimer = Time.time + 5;
					yield return new WaitForSeconds(0.5f);
					
					while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
					if (Game.mGameState != eGameState.Hold)
						yield break;
					// Closes StoryGui before re-enabling GameGui, handing the screen back from the
					// dialogue.
					nStoryGui.close ();
					nGui.enabled = true;
					// The state stays Hold for one more second after the GUI swap, so any
					// entry-point call in that second is turned away by the Normal guard.
					yield return new WaitForSeconds(1f);
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					// Normal is restored before sendQuestUpdate runs, so the update happens with
					// the game already unlocked.
					Game.mGameState = eGameState.Normal;
					
					// Reports quest step 1. The objective text goes by SendMessage to the main
					// camera's newGameMessage receiver.
					Game.sendQuestUpdate (1);
					Camera.main.SendMessage ("newGameMessage", "Quest Objective 1/3: Talk to Hume");
				} else if (state == 1) {
					// offered the quest, not complete...
					if (CharacterData.current.getItemTotalNum ("k_tlm1") < 1) {
						// Without the item, state 1 repeats the last offer line (8213) and closes
						// without a quest update, so the player can talk again later.
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8213), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(1f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.close ();
						nGui.enabled = true;
						yield return new WaitForSeconds(1f);
						
						if (Game.mGameState != eGameState.Hold)
							yield break;
						Game.mGameState = eGameState.Normal;
					} else {
						// With at least one "k_tlm1", five lines play before step 2 is reported.
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8221), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8222), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8223), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8224), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8225), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.close ();
						nGui.enabled = true;
						yield return new WaitForSeconds(1f);
						
						if (Game.mGameState != eGameState.Hold)
							yield break;
						Game.mGameState = eGameState.Normal;
						
						// The item is removed only after the whole sequence has played and the
						// lock is released. An abort at any earlier check keeps both the item and
						// the quest state.
						Game.sendQuestUpdate (2);
						CharacterData.current.removeInventory ("k_tlm1", 1);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 2/3: Talk to Hume");
					}
				} else if (state == 2) {
					// Same item gate as in state 1: one more "k_tlm1" is needed for the final
					// step.
					if (CharacterData.current.getItemTotalNum ("k_tlm1") < 1) {
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8224), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(1f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.close ();
						nGui.enabled = true;
						yield return new WaitForSeconds(1f);
						
						if (Game.mGameState != eGameState.Hold)
							yield break;
						Game.mGameState = eGameState.Normal;
					} else {
						// accepted, quest completed. return reward...
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8231), eTalkType.friend);
						// A reward sequence of seven lines (8231 to 8237) plays before step 3 is
						// reported.
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8232), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8233), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8234), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8235), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8236), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8237), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.close ();
						nGui.enabled = true;
						yield return new WaitForSeconds(1.0f);
						
						if (Game.mGameState != eGameState.Hold)
							yield break;
						Game.mGameState = eGameState.Normal;
						
						// Reports step 3 and removes a second item, so reaching step 3 takes two
						// "k_tlm1" in total, one per advancing talk.
						Game.sendQuestUpdate (3);
						CharacterData.current.removeInventory ("k_tlm1", 1);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 3/3: Talk to Hume");
					}
				} else if (state == 3) {
					// State 3 replays one line from the reward sequence (8236) and makes no quest
					// update.
					nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8236), eTalkType.friend);
					nTimer = Time.time + 5;
					yield return new WaitForSeconds(1f);
					
					while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
					if (Game.mGameState != eGameState.Hold)
						yield break;
					nStoryGui.close ();
					nGui.enabled = true;
					yield return new WaitForSeconds(1f);
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					Game.mGameState = eGameState.Normal;
				}
			}
		}
	}
	
	/// <summary>
	/// Works like TalkToHornbill but starts the repeat coroutine, with the same get-or-add logic
	/// and the same needs on nObject.
	/// </summary>
	public static void  TalkToHornbillRepeat ( GameObject nObject  )  {
		Debug.Log ("Q82_GiftFromTheEarth - TalktoJamon");
		Q82_GiftFromTheEarth q = (Q82_GiftFromTheEarth)nObject.GetComponent(typeof(Q82_GiftFromTheEarth));
		if (!q) q = (Q82_GiftFromTheEarth)nObject.AddComponent(typeof(Q82_GiftFromTheEarth));
		if (q) q.StartCoroutine(q.TalkToHornbillRepeatEvent());
		else Debug.LogError("Cannot find Q82_GiftFromTheEarth");
	}
	
	/// <summary>
	/// Follows the same structure as TalkToHornbillEvent, with the same lock, quest-state branches,
	/// item gates, updates and removals. It uses its own message keys from 8251 on, the number of
	/// lines per branch differs, and the item check is written as &lt;= 0.
	/// </summary>
	public virtual IEnumerator  TalkToHornbillRepeatEvent (  )  {
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			GameGui nGui = (GameGui)GetComponent (typeof(GameGui));
			if (nGui)
				nGui.close ();
			StoryGui nStoryGui = (StoryGui)GetComponent (typeof(StoryGui));
			nStoryGui.startStoryMessage ("Hornbill", "Hume", eTalkType.friend);
			
			yield return new WaitForSeconds(0.5f);
			
			GameObject player = Game.mPlayer;
			GameObject nTest = GameObject.Find ("Hornbill");
			if (nTest && player)
				player.SendMessage ("turnToPos", nTest.transform.position);
			
			//show text...
			float nTimer=0.0f;
			if (Game.mGameState == eGameState.Hold) {
				int state = PlayerData.QuestState;
				if (state == 0) {
					// Quest not started yet -> offer quest
					nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8251), eTalkType.friend);
					// Four offer lines (8251 to 8254) lead to the same step-1 update and objective
					// message as in the first coroutine.
					nTimer = Time.time + 5;
					yield return new WaitForSeconds(0.5f);
					
					while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
					if (Game.mGameState != eGameState.Hold)
						yield break;
					nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8252), eTalkType.friend);
					nTimer = Time.time + 5;
					yield return new WaitForSeconds(0.5f);
					
					// more text...
					while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
					if (Game.mGameState != eGameState.Hold)
						yield break;
					nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8253), eTalkType.friend);
					nTimer = Time.time + 5;
					yield return new WaitForSeconds(0.5f);
					
					// even more text...
					while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
					if (Game.mGameState != eGameState.Hold)
						yield break;
					nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8254), eTalkType.friend);
					nTimer = Time.time + 5;
					yield return new WaitForSeconds(0.5f);
					
					while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
					if (Game.mGameState != eGameState.Hold)
						yield break;
					nStoryGui.close ();
					nGui.enabled = true;
					yield return new WaitForSeconds(1f);
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					Game.mGameState = eGameState.Normal;
					
					Game.sendQuestUpdate (1);
					Camera.main.SendMessage ("newGameMessage", "Quest Objective 1/3: Talk to Hume");
				} else if (state == 1) {
					// offered the quest, not complete...
					if (CharacterData.current.getItemTotalNum ("k_tlm1") <= 0) {
						// Without the item, repeats the last offer line (8254) and makes no quest
						// update.
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8254), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(1f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.close ();
						nGui.enabled = true;
						yield return new WaitForSeconds(1f);
						
						if (Game.mGameState != eGameState.Hold)
							yield break;
						Game.mGameState = eGameState.Normal;
					} else {
						// With the item, three lines (8261 to 8263) play before step 2 is reported
						// and one "k_tlm1" is removed.
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8261), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8262), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8263), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.close ();
						nGui.enabled = true;
						yield return new WaitForSeconds(1f);
						
						if (Game.mGameState != eGameState.Hold)
							yield break;
						Game.mGameState = eGameState.Normal;
						
						Game.sendQuestUpdate (2);
						CharacterData.current.removeInventory ("k_tlm1", 1);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 2/3: Talk to Hume");
					}
				} else if (state == 2) {
					// One more "k_tlm1" is needed to reach the final step.
					if (CharacterData.current.getItemTotalNum ("k_tlm1") <= 0) {
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8263), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(1f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.close ();
						nGui.enabled = true;
						yield return new WaitForSeconds(1f);
						
						if (Game.mGameState != eGameState.Hold)
							yield break;
						Game.mGameState = eGameState.Normal;
					} else {
						// accepted, quest completed. return reward...
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8271), eTalkType.friend);
						// Six reward lines (8271 to 8276) play, then step 3 is reported and the
						// second item is removed.
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8272), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8273), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8274), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8275), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8276), eTalkType.friend);
						nTimer = Time.time + 5;
						yield return new WaitForSeconds(0.5f);
						
						while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
						if (Game.mGameState != eGameState.Hold)
							yield break;
						nStoryGui.close ();
						nGui.enabled = true;
						yield return new WaitForSeconds(1f);
						
						if (Game.mGameState != eGameState.Hold)
							yield break;
						Game.mGameState = eGameState.Normal;
						
						// As in the first coroutine, the update and removal happen only once the
						// state is back to Normal. An abort at an earlier check leaves both
						// unchanged.
						Game.sendQuestUpdate (3);
						CharacterData.current.removeInventory ("k_tlm1", 1);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 3/3: Talk to Hume");
					}
				} else if (state == 3) {
					// State 3 replays 8274, a line from the reward sequence, with no quest update.
					nStoryGui.newStoryMessage ("Hornbill", "Hume", Language.getMessage ("Q82_GiftFromTheEarth", 8274), eTalkType.friend);
					nTimer = Time.time + 5;
					yield return new WaitForSeconds(1f);
					
					while (nTimer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
					if (Game.mGameState != eGameState.Hold)
						yield break;
					nStoryGui.close ();
					nGui.enabled = true;
					yield return new WaitForSeconds(1.0f);
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					Game.mGameState = eGameState.Normal;
				}
			}
		}
	}
	
	/// <summary>
	/// Empty body; nothing in this class calls it.
	/// </summary>
	public virtual void Main () {
	}
}

/*
 * Runs a conversation with the NPC object named Walrus (speaker Reggu) as coroutines that move a
 * two-step quest forward. A static entry point finds or adds this component on the given object
 * and starts a coroutine there, so the GameGui and StoryGui looked up later must be on that same
 * object. Each coroutine claims the shared Game.mGameState by moving it from Normal to Hold and
 * turns the NPC and the player toward each other. It then picks a branch from
 * PlayerData.QuestState: step 0 plays the introduction and sends quest update 1, step 1 checks and
 * removes materials and sends update 2, and step 2 plays a closing line. The repeat pair follows
 * the same path with its own message keys and double the material amounts.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]

public class Q53_RegguAlchemy : MonoBehaviour
{ 
	/// <summary>
	/// Entry point for the first run of the quest. It reuses an existing component on nObject or
	/// adds one, then starts the coroutine on that component, so the GetComponent lookups inside
	/// the coroutine search nObject.
	/// </summary>
	public static void TalkToReggu(GameObject nObject)
	{
		Debug.Log("Q53_RegguAlchemy - TalkToReggu");
		Q53_RegguAlchemy rScript = (Q53_RegguAlchemy)nObject.GetComponent(typeof(Q53_RegguAlchemy));
		if (!rScript)
			rScript = (Q53_RegguAlchemy)nObject.AddComponent(typeof(Q53_RegguAlchemy));
		// If AddComponent gives back nothing, an error is logged and no dialogue starts.
		if (rScript)
		{
			rScript.StartCoroutine(rScript.TalkToRegguEvent());
		}
		else
		{
			Debug.LogError("Cannot find Q53_RegguAlchemy");
		}		
	}
	
	/// <summary>
	/// Plays the dialogue branch that matches PlayerData.QuestState: 0 gives the task, 1 checks and
	/// takes materials, 2 thanks the player. Any other step value shows nothing, closes the story
	/// window and returns the game to Normal.
	/// </summary>
	public IEnumerator TalkToRegguEvent()
	{
		GameGui rGameGui;
		StoryGui rStoryGui;
		
		// Only one conversation can run at a time. A call made while the state is anything but
		// Normal ends at once and shows nothing. Hold is set before the first yield, so a second
		// call in the same frame is already turned away.
		if (Game.mGameState == eGameState.Normal)
		{
			Game.mGameState = eGameState.Hold;
			
			// The main game window is closed while the story window is open, and each branch
			// re-enables it when it finishes.
			rGameGui = (GameGui)GetComponent(typeof(GameGui));	
			if (rGameGui)
			{
				rGameGui.close();
			}
			
			rStoryGui = (StoryGui)GetComponent(typeof(StoryGui));
			// Opens the story window with a title, a name and a talk type. The text of each
			// message is supplied later through newStoryMessage.
			rStoryGui.startStoryMessage("Walrus", "Reggu", eTalkType.friend); //Title,Name,Type
			yield return new WaitForSeconds(0.5f);
			
			GameObject rPlayer = Game.mPlayer;
			GameObject rNPC = GameObject.Find("Walrus");
			// The turn only happens when both the NPC, found by the object name Walrus, and the
			// player exist. rNPC is kept so its animation can be reset at the end.
			if ((rNPC)&&(rPlayer))
			{
				// Points the NPC along the player-minus-NPC position difference, passed through
				// Math.vFlat. The NPC blends into its talk animation over 0.2 seconds, and the
				// player is sent turnToPos with the NPC position so the two face each other.
				rNPC.transform.rotation = Quaternion.LookRotation(Math.vFlat(rPlayer.transform.position-rNPC.transform.position));
		        rNPC.animation.CrossFade("talk", 0.2f);
				Game.mPlayer.SendMessage("turnToPos", rNPC.transform.position);
			}
			
			
			
			float nTime = 0f;
			// Hold is checked again after the first wait because other code can change
			// Game.mGameState while this coroutine is suspended. If it has changed, the coroutine
			// stops without touching the quest.
			if (Game.mGameState == eGameState.Hold)
			{
				// QuestState is read once, so changes to it while the dialogue plays do not switch
				// the branch.
				int nQuestStep = PlayerData.QuestState;
				if (nQuestStep == 0)
				{
					// Every message follows the same pattern: show the text for its key, set a
					// five-second deadline, wait half a second, then check once per frame until
					// the deadline passes or the left mouse button goes down. Example: text shown
					// at Time.time 10 gives nTime 15 and polling starts at 10.5, so a click at 12
					// advances at 12 and no click advances at 15. A press in the first half second
					// is missed, because GetKeyDown is true only in the frame of the press.
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5301), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						// Yielding null resumes on the next frame, so Input.GetKeyDown is tested
						// once per frame.
						yield return null;
					}
					
					// If the state left Hold during the wait, the remaining messages are skipped.
					// The coroutine then ends and leaves the windows and the state as the other
					// code set them.
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5302), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5303), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5304), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
						
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5305), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}

					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5306), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5307), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
					
					// Close-out order: hide the story window, re-enable the game window, then wait
					// one second while the state is still Hold. A new TalkToReggu call during that
					// second finds a state other than Normal and does nothing.
					if (Game.mGameState == eGameState.Hold)
					{
						rStoryGui.close();
						rGameGui.enabled = true;
						yield return new WaitForSeconds(1f);
					}
					else
						yield break;

					// The state goes back to Normal, and the quest update and on-screen objective
					// message are sent, only if Hold survived the one-second wait.
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate(1);
						Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Reggu");
					}
					else
						yield break;
				}
				else if (nQuestStep == 1)
				{
					// Step 1 needs at least 3 m_cop2, 2 m_stn1 and 1 m_peb3, counted with
					// getItemTotalNum when the talk starts. Example: counts of 3, 2 and 0 fail the
					// third test and take the else branch with message 5311, which sends no quest
					// update.
					if ((CharacterData.current.getItemTotalNum("m_cop2") >= 3)&&(CharacterData.current.getItemTotalNum("m_stn1") >= 2)&&(CharacterData.current.getItemTotalNum("m_peb3") >= 1))
					{
						rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5321), eTalkType.friend); //Title,Name,Text,Type
						nTime = Time.time + 5f;
					
						yield return new WaitForSeconds(0.5f);
						while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
						{
							yield return null;
						}
					
						if (Game.mGameState != eGameState.Hold)
							yield break;
						rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5322), eTalkType.friend); //Title,Name,Text,Type
						nTime = Time.time + 5f;
					
						yield return new WaitForSeconds(0.5f);
						while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
						{
							yield return null;
						}
					
						if (Game.mGameState != eGameState.Hold)
							yield break;
						rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5323), eTalkType.friend); //Title,Name,Text,Type
						nTime = Time.time + 5f;
					
						yield return new WaitForSeconds(0.5f);
						while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
						{
							yield return null;
						}

						if (Game.mGameState == eGameState.Hold)
						{
							rStoryGui.close();
							rGameGui.enabled = true;
							yield return new WaitForSeconds(1f);
						}
						else
							yield break;
						
						// Items are removed only here, after all three messages have run and the
						// state is still Hold. If the dialogue is cut short, the materials stay
						// and no update is sent.
						if (Game.mGameState == eGameState.Hold)
						{
							Game.mGameState = eGameState.Normal;
							Game.sendQuestUpdate(2);
							CharacterData.current.removeInventory("m_cop2", 3);
							CharacterData.current.removeInventory("m_stn1", 2);
							CharacterData.current.removeInventory("m_peb3", 1);
							Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Reggu");
						}
						else
							yield break;
					}
					else
					{
						// Not enough materials: one message, then the same close-out with no quest
						// update and no item removal, so the player can come back and talk again.
						rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5311), eTalkType.friend); //Title,Name,Text,Type
					
						nTime = Time.time + 5f;
						
						yield return new WaitForSeconds(0.5f);
						while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
						{
							yield return null;
						}

						if (Game.mGameState == eGameState.Hold)
						{
							rStoryGui.close();
							rGameGui.enabled = true;
							yield return new WaitForSeconds(1f);
						}
						else
							yield break;
					
						if (Game.mGameState == eGameState.Hold)
						{
							Game.mGameState = eGameState.Normal;
						}
						else
							yield break;
					}
				}
				else if (nQuestStep == 2) 
				{
						// Step 2 waits a full second, not half a second, before polling for a
						// click, so its single message stays on screen for at least one second.
						rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5353), eTalkType.friend); //Title,Name,Text,Type
						nTime = Time.time + 5f;
					
						yield return new WaitForSeconds(1f);
						while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
						{
							yield return null;
						}

						if (Game.mGameState == eGameState.Hold)
						{
							rStoryGui.close();
							rGameGui.enabled = true;
							yield return new WaitForSeconds(1f);
						}
						else
							yield break;
						
						if (Game.mGameState == eGameState.Hold)
						{
							Game.mGameState = eGameState.Normal;
						}
						else
							yield break;
				}
				else
				{
					// A QuestState other than 0, 1 or 2 closes the story window at once and
					// restores Normal, with no message and no wait.
					rStoryGui.close();
					rGameGui.enabled = true;
					Game.mGameState = eGameState.Normal;
				}
			}
			else
				yield break;
			// Reached only when the chosen branch ran to its end without a yield break; it returns
			// the NPC to its root animation after the state is already Normal.
			if (rNPC)
				rNPC.animation.CrossFade("root", 0.2f);
		}
	}
	
	
	/// <summary>
	/// Same entry as TalkToReggu, but it starts the repeat dialogue. Both use one component per
	/// object, and the coroutine shows nothing unless Game.mGameState is Normal.
	/// </summary>
	public static void TalkToRegguRepeat(GameObject nObject)
	{
		Debug.Log("Q53_RegguAlchemy - TalkToReggu");
		Q53_RegguAlchemy rScript = (Q53_RegguAlchemy)nObject.GetComponent(typeof(Q53_RegguAlchemy));
		if (!rScript)
			rScript = (Q53_RegguAlchemy)nObject.AddComponent(typeof(Q53_RegguAlchemy));
		if (rScript)
		{
			rScript.StartCoroutine(rScript.TalkToRegguRepeatEvent());
		}
		else
		{
			Debug.LogError("Cannot find Q53_RegguAlchemy");
		}		
	}
	
	/// <summary>
	/// Repeat run of the quest, with the same flow, gating and close-out as TalkToRegguEvent. It
	/// has eight opening messages keyed 5331 to 5338, step 1 lines keyed 5351 to 5353 or 5341, and
	/// double the material cost.
	/// </summary>
	public IEnumerator TalkToRegguRepeatEvent()
	{
		GameGui rGameGui;
		StoryGui rStoryGui;
		
		// This is the same Normal-to-Hold gate used by TalkToRegguEvent, so the first-run and
		// repeat dialogues cannot overlap.
		if (Game.mGameState == eGameState.Normal)
		{
			Game.mGameState = eGameState.Hold;
			
			rGameGui = (GameGui)GetComponent(typeof(GameGui));	
			if (rGameGui)
			{
				rGameGui.close();
			}
			
			rStoryGui = (StoryGui)GetComponent(typeof(StoryGui));
			rStoryGui.startStoryMessage("Walrus", "Reggu", eTalkType.friend); //Title,Name,Type
			yield return new WaitForSeconds(0.5f);
			
			GameObject rPlayer = Game.mPlayer;
			GameObject rNPC = GameObject.Find("Walrus");
			if ((rNPC)&&(rPlayer))
			{
				rNPC.transform.rotation = Quaternion.LookRotation(Math.vFlat(rPlayer.transform.position-rNPC.transform.position));
		        rNPC.animation.CrossFade("talk", 0.2f);
				Game.mPlayer.SendMessage("turnToPos", rNPC.transform.position);
			}
			
			
			
			float nTime = 0f;
			if (Game.mGameState == eGameState.Hold)
			{
				int nQuestStep = PlayerData.QuestState;
				if (nQuestStep == 0)
				{
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5331), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					// Same deadline-or-click wait as the first run: up to five seconds per
					// message, with clicks ignored for the first half second.
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5332), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5333), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5334), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
						
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5335), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}

					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5336), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5337), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
					
					if (Game.mGameState != eGameState.Hold)
						yield break;
					rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5338), eTalkType.friend); //Title,Name,Text,Type
					nTime = Time.time + 5f;
					
					yield return new WaitForSeconds(0.5f);
					while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
					{
						yield return null;
					}
					
					// The one-second wait keeps the state at Hold, so no new conversation can
					// start until Normal is set below.
					if (Game.mGameState == eGameState.Hold)
					{
						rStoryGui.close();
						rGameGui.enabled = true;
						yield return new WaitForSeconds(1f);
					}
					else
						yield break;

					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate(1);
						Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Reggu");
					}
					else
						yield break;
				}
				else if (nQuestStep == 1)
				{
					// The repeat cost is twice the first run: 6 m_cop2, 4 m_stn1 and 2 m_peb3.
					// Example: counts of 6, 3 and 2 fail on m_stn1, show message 5341 and remove
					// nothing.
					if ((CharacterData.current.getItemTotalNum("m_cop2") >= 6)&&(CharacterData.current.getItemTotalNum("m_stn1") >= 4)&&(CharacterData.current.getItemTotalNum("m_peb3") >= 2))
					{
						rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5351), eTalkType.friend); //Title,Name,Text,Type
						nTime = Time.time + 5f;
					
						yield return new WaitForSeconds(0.5f);
						while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
						{
							yield return null;
						}
					
						if (Game.mGameState != eGameState.Hold)
							yield break;
						rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5352), eTalkType.friend); //Title,Name,Text,Type
						nTime = Time.time + 5f;
					
						yield return new WaitForSeconds(0.5f);
						while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
						{
							yield return null;
						}
					
						if (Game.mGameState != eGameState.Hold)
							yield break;
						rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5353), eTalkType.friend); //Title,Name,Text,Type
						nTime = Time.time + 5f;
					
						yield return new WaitForSeconds(0.5f);
						while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
						{
							yield return null;
						}

						if (Game.mGameState == eGameState.Hold)
						{
							rStoryGui.close();
							rGameGui.enabled = true;
							yield return new WaitForSeconds(1f);
						}
						else
							yield break;
						
						// Removes exactly the amounts tested above, and only after the dialogue
						// has finished with the state still Hold, then sends quest update 2 and
						// the objective message.
						if (Game.mGameState == eGameState.Hold)
						{
							Game.mGameState = eGameState.Normal;
							Game.sendQuestUpdate(2);
							CharacterData.current.removeInventory("m_cop2", 6);
							CharacterData.current.removeInventory("m_stn1", 4);
							CharacterData.current.removeInventory("m_peb3", 2);
							Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Reggu");
						}
						else
							yield break;
					}
					else
					{
						rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5341), eTalkType.friend); //Title,Name,Text,Type
					
						nTime = Time.time + 5f;
						
						yield return new WaitForSeconds(0.5f);
						while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
						{
							yield return null;
						}

						if (Game.mGameState == eGameState.Hold)
						{
							rStoryGui.close();
							rGameGui.enabled = true;
							yield return new WaitForSeconds(1f);
						}
						else
							yield break;
					
						if (Game.mGameState == eGameState.Hold)
						{
							Game.mGameState = eGameState.Normal;
						}
						else
							yield break;
					}
				}
				else if (nQuestStep == 2) 
				{
						// As in the first run, step 2 shows key 5353 for at least one second
						// before a click can advance it.
						rStoryGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q53_RegguAlchemy", 5353), eTalkType.friend); //Title,Name,Text,Type
						nTime = Time.time + 5f;
					
						yield return new WaitForSeconds(1f);
						while ((nTime > Time.time)&&(!Input.GetKeyDown(KeyCode.Mouse0))) //Wait Until Next or Mouse Click
						{
							yield return null;
						}

						if (Game.mGameState == eGameState.Hold)
						{
							rStoryGui.close();
							rGameGui.enabled = true;
							yield return new WaitForSeconds(1f);
						}
						else
							yield break;
						
						if (Game.mGameState == eGameState.Hold)
						{
							Game.mGameState = eGameState.Normal;
						}
						else
							yield break;
				}
				else
				{
					// An unknown step ends at once with both windows restored and the state set to
					// Normal.
					rStoryGui.close();
					rGameGui.enabled = true;
					Game.mGameState = eGameState.Normal;
				}
			}
			else
				yield break;
			if (rNPC)
				rNPC.animation.CrossFade("root", 0.2f);
		}
	}
		
	public void Main() {
	}
}

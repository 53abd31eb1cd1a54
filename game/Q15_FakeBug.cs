/*
 * Runs a quest conversation with Nico in four stages, 0 to 3, chosen by PlayerData.QuestState.
 * Each of the two static entry points finds or adds this component on the given object and starts
 * a coroutine on it. Each coroutine claims the shared Game.mGameState by moving it from Normal to
 * Hold, hides GameGui, shows StoryGui and turns the player toward the "MiniCat" object, then plays
 * the lines for the current stage. After every wait it checks that the state is still Hold and
 * stops silently if not. Stages 1 and 2 move forward only when the character holds a required
 * item, and one of that item is removed when the stage advances.
 */
using UnityEngine;
using System.Collections;

// Fake Bugs Quest

[System.Serializable]
public class Q15_FakeBug : MonoBehaviour
{
	// static used to create this script object dynamically
	public static void TalkToNico(GameObject nObject)
	{
		// Entry point for the first conversation; nObject must carry the GameGui and StoryGui
		// components, because the coroutine reads both from its own object.
		Debug.Log ("Q15_FakeBug - TalkToNico");
		
		// Get this script on the same object
		Q15_FakeBug flashScript = (Q15_FakeBug)nObject.GetComponent(typeof(Q15_FakeBug));
		// Reuses an existing component so that repeated calls on the same object do not stack
		// copies; a new one is added only on the first call.
		if (!flashScript)
			flashScript = (Q15_FakeBug)nObject.AddComponent(typeof(Q15_FakeBug));
		
		// Start this script
		if (flashScript)
			flashScript.StartCoroutine(flashScript.TalkToNicoEvent());
		else
			Debug.LogError ("Cannot find Q15_FakeBug");
	}
	
	// Story Interaction
	public IEnumerator TalkToNicoEvent()
	{
		// Only one conversation may run at a time: any state other than Normal means another
		// sequence owns the screen, so this call does nothing.
		if (Game.mGameState != eGameState.Normal)
			yield break;  // Do not interrupt already shown messages
		
		// Setting Hold right away marks the conversation as active; every later check compares
		// against Hold to find out whether something else took over during a wait.
		Game.mGameState = eGameState.Hold;
		var gui = GetComponent<GameGui>();
		// GameGui is optional for this null check, but the stage branches later set gui.enabled
		// without checking it again.
		if(gui) gui.close();
		
		var storyGui = GetComponent<StoryGui>();
		// Opens the story panel with the speaker name only; the text of each line arrives later
		// through newStoryMessage.
		storyGui.startStoryMessage("none", "Nico", eTalkType.friend);
		// This delay, and every later wait, gives other scripts a chance to change
		// Game.mGameState, which is why the Hold check follows.
		yield return new WaitForSeconds(0.5f);
		
		GameObject pObject = Game.mPlayer;
		// The player turns only if both the player object and a scene object named "MiniCat"
		// exist; otherwise the conversation goes on without turning.
		GameObject nObject = GameObject.Find("MiniCat");
		if(nObject && pObject)
		   pObject.SendMessage("turnToPos", nObject.transform.position);
		
		// closeTime holds the Time.time at which the current line stops waiting; each line resets
		// it.
		float closeTime = 0.0f;
		if(Game.mGameState != eGameState.Hold)
			yield break;
		
		// Message for stage 0
		var qState = PlayerData.QuestState;
		if(qState == 0)
		{
			// Stage 0: three lines from the "Q15_FakeBug" language table, then the quest moves to
			// stage 1 with no item needed.
			storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1511), eTalkType.friend);
			// Worked timing: if the line appears at Time.time 20.0, closeTime is 25.0; the 0.5 s
			// wait runs to 20.5, then the loop below polls once per frame, so the line stays
			// between 0.5 and 5 seconds.
			closeTime = Time.time + 5.0f;
			yield return new WaitForSeconds(0.5f);
			// GetKeyDown is true only in the frame of the press, so a click made during the 0.5 s
			// wait is not seen and cannot skip this line.
			while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				yield return null;
			
			// If the state is no longer Hold, the coroutine ends here without closing storyGui,
			// re-enabling gui or sending a quest update, so the stage stays the same.
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			
			storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1512), eTalkType.friend);
			closeTime = Time.time + 5.0f;
			yield return new WaitForSeconds(0.5f);
			while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				yield return null;
			
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			
			storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1513), eTalkType.friend);
			closeTime = Time.time + 5.0f;
			yield return new WaitForSeconds(0.5f);
			while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				yield return null;
			
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			
			// Ending sequence shared by every branch: close the story panel, show the game GUI
			// again, wait one second, then hand control back.
			storyGui.close();
			gui.enabled = true;
			yield return new WaitForSeconds(1.0f);
			
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			// The state returns to Normal only if nothing changed it during the final second;
			// after this line the rest runs in the same frame with no further checks.
			Game.mGameState = eGameState.Normal;
			
			// The value sent matches the next branch of qState, so the next talk takes the stage 1
			// path.
			Game.sendQuestUpdate(1);
			
			// A plain text objective banner sent by message name to the main camera; it is not
			// looked up in the language table.
			Camera.main.SendMessage("newGameMessage", "Quest Objective 1/3: Talk to Nico");
		}
		
		else if(qState == 1)
		{
			if(CharacterData.current.getItemTotalNum("m_bug22") <= 0)
			{
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1512), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				// The reminder lines wait 1.0 s before polling, so they stay between 1 and 5
				// seconds.
				yield return new WaitForSeconds(1.0f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				
				storyGui.close();
				gui.enabled = true;
				yield return new WaitForSeconds(1.0f);
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				Game.mGameState = eGameState.Normal;
			}
			else
			{
				// "m_bug22" is held: four lines play before the quest moves to stage 2.
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1521), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1522), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1523), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1524), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				
				storyGui.close();
				gui.enabled = true;
				yield return new WaitForSeconds(1.0f);
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				Game.mGameState = eGameState.Normal;
				
				// The quest update is sent before one "m_bug22" is removed; both happen only if
				// every Hold check passed, so an interrupted talk keeps the item and the stage.
				Game.sendQuestUpdate(2);
				CharacterData.current.removeInventory("m_bug22", 1);
				
				Camera.main.SendMessage("newGameMessage", "Quest Objective 2/3: Talk to Nico");
			}
		}
		
		else if(qState == 2)
		{
			if(CharacterData.current.getItemTotalNum("m_gle1") <= 0)
			{
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1524), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(1.0f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				
				storyGui.close();
				gui.enabled = true;
				yield return new WaitForSeconds(1.0f);
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				Game.mGameState = eGameState.Normal;
			}
			else
			{
				// "m_gle1" is held: seven lines, 1531 to 1537, play before the final quest update.
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1531), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1532), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1533), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1534), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1535), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1536), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1537), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				
				storyGui.close();
				gui.enabled = true;
				yield return new WaitForSeconds(1.0f);
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				Game.mGameState = eGameState.Normal;
				
				// Moves the quest to stage 3 and then removes one "m_gle1", in the same order as
				// in stage 1.
				Game.sendQuestUpdate(3);
				CharacterData.current.removeInventory("m_gle1", 1);
				
				Camera.main.SendMessage("newGameMessage", "Quest Objective 3/3: Talk to Nico");
			}
		}
		
		// Message for stage 3
		else if(qState == 3)
		{
			storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1536), eTalkType.friend);
			closeTime = Time.time + 5.0f;
			yield return new WaitForSeconds(1.0f);
			while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				yield return null;
			
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			storyGui.close();
			gui.enabled = true;
			yield return new WaitForSeconds(1.0f);
			
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			Game.mGameState = eGameState.Normal;
		}
	} // End of TalkToNicoEvent
	
	// static used to create this script object dynamically
	public static void TalkToNicoRepeat(GameObject nObject)
	{
		// Entry point for the repeat conversation; it finds or adds the component the same way,
		// but starts TalkToNicoRepeatEvent, which draws on the 155x to 157x message range.
		Debug.Log ("Q15_FakeBug - TalktoJamon");
		
		// Get this script on the same object
		Q15_FakeBug flashScript = (Q15_FakeBug)nObject.GetComponent(typeof(Q15_FakeBug));
		// Both entry points share one component per object, so the two coroutines can run on the
		// same instance, and only the Normal check at the start keeps them from overlapping.
		if (!flashScript)
			flashScript = (Q15_FakeBug)nObject.AddComponent(typeof(Q15_FakeBug));
		
		// Start this script
		if (flashScript)
			flashScript.StartCoroutine(flashScript.TalkToNicoRepeatEvent());
		else
			Debug.LogError ("Cannot find Q15_FakeBug");
	}
	
	// Story Interaction
	public IEnumerator TalkToNicoRepeatEvent()
	{
		// Same guard as the first conversation: a second talk while any sequence holds the state
		// is ignored.
		if (Game.mGameState != eGameState.Normal)
			yield break;  // Do not interrupt already shown messages
		
		// From here on the setup matches TalkToNicoEvent: claim Hold, hide GameGui and open the
		// story panel.
		Game.mGameState = eGameState.Hold;
		var gui = GetComponent<GameGui>();
		if(gui) gui.close();
		
		var storyGui = GetComponent<StoryGui>();
		storyGui.startStoryMessage("none", "Nico", eTalkType.friend);
		yield return new WaitForSeconds(0.5f);
		
		GameObject pObject = Game.mPlayer;
		// Looks up the same "MiniCat" object by name, which searches the scene each time the
		// conversation starts.
		GameObject nObject = GameObject.Find("MiniCat");
		if(nObject && pObject)
			pObject.SendMessage("turnToPos", nObject.transform.position);
		
		float closeTime = 0.0f;
		if(Game.mGameState != eGameState.Hold)
			yield break;
		
		// In Progress repeater
		var qState = PlayerData.QuestState;
		if(qState == 0)
		{
			// Stage 0 here plays four lines, 1551 to 1554, instead of three, and then advances the
			// quest exactly as the first conversation does.
			storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1551), eTalkType.friend);
			closeTime = Time.time + 5.0f;
			yield return new WaitForSeconds(0.5f);
			while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				yield return null;
			
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			
			storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1552), eTalkType.friend);
			closeTime = Time.time + 5.0f;
			yield return new WaitForSeconds(0.5f);
			while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				yield return null;
			
			if(Game.mGameState != eGameState.Hold)
				yield break;
			
			storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1553), eTalkType.friend);
			closeTime = Time.time + 5.0f;
			yield return new WaitForSeconds(0.5f);
			while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				yield return null;
			
			if(Game.mGameState != eGameState.Hold)
				yield break;
			
			storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1554), eTalkType.friend);
			closeTime = Time.time + 5.0f;
			yield return new WaitForSeconds(0.5f);
			while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				yield return null;
			
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			storyGui.close();
			gui.enabled = true;
			yield return new WaitForSeconds(1.0f);
			
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			Game.mGameState = eGameState.Normal;
			
			// Sends stage 1 and the first objective banner, the same result as the stage 0 path of
			// the first conversation.
			Game.sendQuestUpdate(1);
			Camera.main.SendMessage("newGameMessage", "Quest Objective 1/3: Talk to Nico");
		}
		
		else if(qState == 1)
		{
			if(CharacterData.current.getItemTotalNum("m_bug22") <= 0)
			{
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1552), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(1.0f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				
				storyGui.close();
				gui.enabled = true;
				yield return new WaitForSeconds(1.0f);
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				Game.mGameState = eGameState.Normal;
			}
			else
			{
				// With "m_bug22", three lines, 1561 to 1563, play before the item is used.
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1561), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1562), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1563), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				storyGui.close();
				gui.enabled = true;
				yield return new WaitForSeconds(1.0f);
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				Game.mGameState = eGameState.Normal;
				
				// Advances to stage 2 and removes one "m_bug22", the same outcome as the first
				// conversation's stage 1 hand-in.
				Game.sendQuestUpdate(2);
				CharacterData.current.removeInventory("m_bug22", 1);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 2/3: Talk to Nico");
			}
		}
		
		// In Progress repeater #2
		else if(qState == 2)
		{
			// In this coroutine the stage 2 gate checks "m_gle2", not "m_gle1", so the item that
			// moves stage 2 forward depends on which entry point started the talk.
			if(CharacterData.current.getItemTotalNum("m_gle2") <= 0)
			{
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1563), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(1.0f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				
				storyGui.close();
				gui.enabled = true;
				yield return new WaitForSeconds(1.0f);
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				Game.mGameState = eGameState.Normal;
			}
			else
			{
				// "m_gle2" is held: six lines, 1571 to 1576, play before the final update.
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1571), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1572), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1573), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1574), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1575), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;
				
				storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1576), eTalkType.friend);
				closeTime = Time.time + 5.0f;
				yield return new WaitForSeconds(0.5f);
				while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					yield return null;
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				
				storyGui.close();
				gui.enabled = true;
				yield return new WaitForSeconds(1.0f);
				
				if(Game.mGameState != eGameState.Hold)
					yield break;  // Do not interrupt already shown messages
				Game.mGameState = eGameState.Normal;
				
				Game.sendQuestUpdate(3);
				// Removes one "m_gle2" after the move to stage 3; if the state was lost in the
				// last second, the item stays.
				CharacterData.current.removeInventory("m_gle2", 1);
				
				Camera.main.SendMessage("newGameMessage", "Quest Objective 3/3: Talk to Nico");
			}
		}
		
		// In Progress repeater #3
		else if(qState == 3)  
		{
			// Stage 3 repeat: one line, 1575, stays between 1 and 5 seconds, then control returns
			// with no quest change.
			storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q15_FakeBug", 1575), eTalkType.friend);
			closeTime = Time.time + 5.0f;
			yield return new WaitForSeconds(1.0f);
			while(closeTime > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
				yield return null;
			
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			
			storyGui.close();
			gui.enabled = true;
			yield return new WaitForSeconds(1.0f);
			
			if(Game.mGameState != eGameState.Hold)
				yield break;  // Do not interrupt already shown messages
			Game.mGameState = eGameState.Normal;
		}
	} // End of TalkToNicoRepeatEvent
}

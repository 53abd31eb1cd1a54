/*
 * Runs three quest conversations as coroutines, each picking its lines from the current quest step
 * and advancing that step only when the talk runs to its end undisturbed. A static entry point
 * gets or adds this component on the object it is given, then starts one of the three event
 * coroutines there. The coroutine takes the input lock by moving Game.mGameState from Normal to
 * Hold. It hides GameGui, opens StoryGui, turns the player toward the speaker by scene name, and
 * then shows localized lines fetched by id from Language.getMessage. Game.mGameState is the shared
 * flag every later step reads, so any other code that changes it mid-talk cancels the remaining
 * lines, the GUI restore and the quest update. A finished branch closes the panel, re-enables the
 * HUD and waits a second before releasing the lock; some branches also call Game.sendQuestUpdate,
 * post an objective to the main camera and, for Panther, take items from CharacterData.current.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Quest controller for three talk targets. Each static entry point starts a coroutine, and the
/// coroutine plays the dialogue matching PlayerData.QuestState. Only a finished conversation moves
/// the quest on, through Game.sendQuestUpdate. The quest steps are split across the characters:
/// Mouse moves 0→1, 2→3, 4→5, 6→8, 8→11 and 10→13; Warthog moves 1→2, 3→6, 5→9 and 7→12; Panther
/// moves 2 or 3→4, 5→7 and 7→10.
/// </summary>
[System.Serializable] public class Q27_HarderStronger : MonoBehaviour
{
	/// <summary>
	/// Entry point for talking to Mouse. The coroutine runs on the given object, so GameGui and
	/// StoryGui are looked up on that same object rather than on the talk target.
	/// </summary>
	public static void TalkToMouse (GameObject nObject)
	{
		// Logged on every call, including calls whose coroutine then does nothing because the game
		// state is not Normal.
		Debug.Log ("Q27_HarderStronger - TalkToMouse");
		// The component is reused if it is already there, so repeated talks do not stack copies of
		// this script on the object.
		Q27_HarderStronger script = nObject.GetComponent (typeof(Q27_HarderStronger)) as Q27_HarderStronger;
		
		// Unity's overloaded bool test treats a destroyed component as false, so a stale reference
		// is replaced as well as a missing one.
		if (!script)
			script = nObject.AddComponent (typeof(Q27_HarderStronger)) as Q27_HarderStronger;
			
		// If no live component exists even after AddComponent, only the error is logged: no
		// coroutine starts, so Game.mGameState and the GUI are left untouched.
		if (script)
			script.StartCoroutine(script.TalkToMouseEvent());
		else
			Debug.LogError ("Cannot find Q27_HarderStronger");
	}
	
	/// <summary>
	/// The whole conversation runs only from the Normal state. Switching to Hold at once means a
	/// second click during the talk finds the state not Normal and does nothing. After every wait,
	/// the code checks that the state is still Hold. If anything else changed it meanwhile, the
	/// remaining lines, the GUI restore and the quest update are all skipped.
	/// </summary>
	public virtual IEnumerator TalkToMouseEvent ()
	{
		// Any other state, Hold from a talk already running included, makes the coroutine finish
		// on its first step with nothing shown and nothing changed.
		if (Game.mGameState == eGameState.Normal)
		{
			// Set before the first yield, so a second call in the same frame is already locked
			// out.
			Game.mGameState = eGameState.Hold;
			
			// The game HUD is hidden while the story panel is shown. It is re-enabled through
			// script1.enabled once the talk closes.
			var script1 = GetComponent (typeof(GameGui)) as GameGui;
			// The HUD component is fetched once here and reused by every branch below to switch
			// the HUD back on after the talk.
			if (script1)
				script1.close();
				
			// StoryGui is expected on this same object, since every branch below drives the panel
			// through script2.
			var script2 = GetComponent (typeof(StoryGui)) as StoryGui;
			
			// Opens the story panel with the speaker labels. The first line of text is filled in
			// later by newStoryMessage, once the branch for the quest step is known.
			script2.startStoryMessage ("Mouse", "Abette", eTalkType.friend);
			// Gives the panel half a second to appear before the player is turned and the text
			// starts.
			yield return new WaitForSeconds(0.5f);
		
			// Game.mPlayer is read only after the first wait, so the player object current at that
			// moment is the one turned.
			GameObject player = Game.mPlayer;
			// The lookup is by scene object name, so renaming the Mouse object stops the turn
			// silently. The conversation still runs.
			GameObject newObj = GameObject.Find ("Mouse");
			// SendMessage is called with its default options, so Unity logs an error if no
			// component on the player has a turnToPos method.
			if (newObj != null && player != null)
				player.SendMessage ("turnToPos", newObj.transform.position);
			
			// Each line shown sets timer to "now + 5 s". For example, a line shown at Time.time
			// 20.0 advances by itself at 25.0 unless the left button is pressed first.
			float timer = 0f;
			// Checked after the first half-second wait, because other code may have left Hold
			// during that pause; in that case no branch runs and the panel opened above is left as
			// it is.
			if (Game.mGameState == eGameState.Hold)
			{
				// The quest step is read once here. A change made elsewhere during the dialogue
				// does not switch branches part way through.
				int questState = PlayerData.QuestState;
				// Each branch handles one step and picks its own text ids, so adding a step means
				// adding both a branch here and its message ids under the "Q27_HarderStronger"
				// key.
				if (questState == 0)
				{
					// Replaces the panel text with the first line of this step; every line in this
					// method keeps the same speaker labels and talk type as startStoryMessage.
					script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2701), eTalkType.friend);
					timer = Time.time + 5.0f;
					// The short wait before polling matters because GetKeyDown is true only in the
					// frame the button went down. Without the wait, the click that ended the
					// previous line could count again and skip this one. With the example above,
					// polling starts at 20.5.
					yield return new WaitForSeconds(0.5f);
					
					// Polled once per frame. The loop ends at the 5 s deadline or on a fresh left
					// click, whichever comes first.
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					// Re-checked after every line. If the state left Hold during the wait, the
					// next line is not shown, and because the closing steps are gated the same
					// way, the panel is not closed by this coroutine either.
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2702), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						// GetKeyDown is read only inside the loop, so a click made during the 0.5
						// s wait after a line appears is never seen and the player must click
						// again once polling starts.
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					// The panel is closed and the HUD restored before the state returns to Normal.
					// The one-second wait stops the same click from starting a new talk at once.
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					// The quest advances only after the state goes back to Normal, so the next
					// talk can already see the new step.
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						// Step 0 → 1. The objective text is sent to the camera object by message
						// name, so a receiver must implement newGameMessage.
						Game.sendQuestUpdate (1);
						// Camera.main is the first enabled camera tagged MainCamera, so the
						// objective text goes to the components on that camera object.
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 1/13: Talk to Abette");
					}
				}
				else if (questState == 1)
				{
					// Four lines, 2704 to 2707, are chained the same way. With no clicks each one
					// takes the full 5 s, so the talk runs about 0.5 s opening wait, plus 20 s of
					// lines, plus the 1 s closing wait.
					script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2704), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2705), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2706), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2707), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					// Only releases the lock. The quest step stays at 1.
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 2)
				{
					// Step 2 plays four lines and moves the quest to 3. Panther also accepts step
					// 2 and moves it to 4, so whichever of the two talks finishes first decides
					// the next step.
					script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2721), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2722), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2723), eTalkType.friend);
						timer = Time.time + 5.0f;
						// This line waits a full second before polling instead of half a second.
						// The 5 s deadline is unchanged, so auto-advance still comes 5 s after the
						// line appears.
						yield return new WaitForSeconds(1.0f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2724), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						// Step 2 → 3. The objective text is a literal English string here, not
						// looked up through Language like the dialogue lines.
						Game.sendQuestUpdate (3);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 3/13: Recieve High Grade Lance");
					}
				}
				else if (questState == 3)
				{
					script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2723), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(1.0f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 4)
				{
					// Step 4 plays five lines, 2741 to 2745, and moves the quest to 5 only if all
					// five finish while the state is still Hold.
					script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2741), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2742), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2743), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2744), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2745), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						// Step 4 → 5, after which Warthog and Panther each have a talk for step 5
						// that moves it on to a different step.
						Game.sendQuestUpdate (5);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 5/13: Recieve Master Grade Lance");
					}
				}
				else if (questState == 5)
				{
						// At step 5 Mouse shows no line. The panel opened at the start is closed
						// and the HUD re-enabled straight away without a Hold check, and only the
						// lock release waits on Hold surviving the 1 s pause.
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
				
						if (Game.mGameState == eGameState.Hold)
						{
							Game.mGameState = eGameState.Normal;
						}
				}
				else if (questState == 6)
				{
					// Step 6 plays five lines, 2766 to 2770, and then jumps straight to step 8.
					// Step 7 is therefore reached only through Panther's 5 → 7.
					script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2766), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2767), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2768), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2769), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2770), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate (8);
						// Step 6 → 8. From 8 the next move is Mouse's own step 8 talk to 11.
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 8/13: Recieve Perfect Grade Lance");
					}
				}
				else if (questState == 7)
				{
					// Step 7 shows nothing here; the talks that move step 7 on belong to Warthog
					// and Panther.
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 8)
				{
					// Step 8 plays five lines, 2784 to 2788, and moves the quest to 11 when it
					// completes.
					script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2784), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2785), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2786), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2787), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2788), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate (11);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 11/13: Recieve Talk to Abette");
					}
				}
				else if (questState == 9)
				{
					script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2788), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 10)
				{
					// Step 10 plays three lines, 2796 to 2798, and moves the quest to 13 when it
					// completes.
					script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2796), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2797), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Mouse", "Abette", Language.getMessage ("Q27_HarderStronger", 2798), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate (13);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 13/13: Recieve Talk to Abette");
					}
				}
				else if (questState >= 11)
				{
					// Every step of 11 or more, values above 13 included, lands here and ends the
					// talk with no text.
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
			}
		}
	}

	/// <summary>
	/// Entry point for talking to Warthog. It uses the same get-or-add pattern as TalkToMouse.
	/// </summary>
	public static void TalkToWarthog (GameObject nObject)
	{
		// Logged on every call, as in TalkToMouse, even when the coroutine then returns at once
		// because the state is not Normal.
		Debug.Log ("Q27_HarderStronger - TalkToWarthog");
		Q27_HarderStronger script = nObject.GetComponent (typeof(Q27_HarderStronger)) as Q27_HarderStronger;
		
		if (!script)
			script = nObject.AddComponent (typeof(Q27_HarderStronger)) as Q27_HarderStronger;
			
		if (script)
			script.StartCoroutine(script.TalkToWarthogEvent());
		else
			Debug.LogError ("Cannot find Q27_HarderStronger");
	}
	
	/// <summary>
	/// Same Normal→Hold lock and per-step Hold checks as TalkToMouseEvent, with Warthog's lines for
	/// each step.
	/// </summary>
	public virtual IEnumerator TalkToWarthogEvent ()
	{
		// As in the Mouse talk, only Normal starts a conversation. Any other state makes the
		// coroutine finish at once with the GUI untouched.
		if (Game.mGameState == eGameState.Normal)
		{
			Game.mGameState = eGameState.Hold;
			
			var script1 = GetComponent (typeof(GameGui)) as GameGui;
			if (script1)
				script1.close();
				
			var script2 = GetComponent (typeof(StoryGui)) as StoryGui;
			
			// Opens the panel with Warthog's speaker labels; all of Warthog's lines below reuse
			// them.
			script2.startStoryMessage ("Warthog", "Stein", eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
		
			GameObject player = Game.mPlayer;
			// The turn depends on a scene object named exactly "Warthog"; if none is found the
			// player is not turned, but the talk goes on.
			GameObject newObj = GameObject.Find ("Warthog");
			if (newObj != null && player != null)
				player.SendMessage ("turnToPos", newObj.transform.position);
			
			float timer = 0f;
			// Checked after the first half-second wait, so a state change during that pause stops
			// the talk before any branch is chosen.
			if (Game.mGameState == eGameState.Hold)
			{
				int questState = PlayerData.QuestState;
				// At step 0 Warthog only shows a single line; the quest starts from Mouse.
				if (questState == 0)
				{
					script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2700), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(1.0f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
		
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 1)
				{
					// Step 1 plays six lines, 2711 to 2716. With no clicks that is 30 s of text
					// before the closing wait, and it moves the quest to 2.
					script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2711), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2712), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2713), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2714), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2715), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2716), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate (2);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 2/13: Recieve High Grade Shield");
					}
				}
				else if (questState == 2)
				{
					// Step 2 repeats the last two lines of the step 1 talk, 2715 and 2716, and
					// only releases the lock.
					script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2715), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2716), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 3)
				{
					// Step 3 plays 2752 to 2754 and then repeats 2716. The third line waits a full
					// second before polling, while its 5 s deadline stays unchanged.
					script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2752), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2753), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2754), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(1.0f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2716), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						// Step 3 → 6 jumps past 4 and 5. Panther's 2 or 3 → 4 is the other way out
						// of step 3, so which talk finishes first decides the path.
						Game.sendQuestUpdate (6);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 6/13: Recieve Master Grade Shield");
					}
				}
				else if (questState == 4)
				{
					// Step 4 shows nothing from Warthog. It is Mouse's step 4 talk that moves the
					// quest on to 5.
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 5)
				{
					// Step 5 plays four lines, 2771 to 2774, with a 1 s wait before polling on the
					// last one, and moves the quest to 9.
					script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2771), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2772), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2773), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2774), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(1.0f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate (9);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 9/13: Recieve Perfect Grade Shield");
					}
				}
				else if (questState == 6)
				{
					// Step 6 shows nothing from Warthog; Mouse's step 6 talk moves it on to 8.
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 7)
				{
					// Step 7 plays 2791 to 2793 and moves the quest to 12. Panther also handles
					// step 7, moving it to 10, so whichever talk finishes first decides the next
					// step.
					script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2791), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2792), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2793), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
						
					// The state is already Normal when the extra line after the update is shown.
					// Its wait loop therefore no longer holds the lock, and no further close
					// follows in this method.
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate (12);
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 12/13: Talk To Stein");
						script2.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q27_HarderStronger", 2793), eTalkType.friend);
						// script2.close() has already run above, so this line is sent to a closed
						// StoryGui. Whether the panel shows again is decided inside StoryGui, and
						// the 5 s timer still runs as for any other line.
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(1.0f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
				}
				else if (questState >= 8)
				{
					// Every step of 8 or more lands here and ends the talk with no text from
					// Warthog.
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
			}
		}
	}

	/// <summary>
	/// Entry point for talking to Panther. It uses the same get-or-add pattern as the other entry
	/// points.
	/// </summary>
	public static void TalkToPanther (GameObject nObject)
	{
		// Logged on every call, like the other entry points, whether or not the coroutine goes on
		// to run a conversation.
		Debug.Log ("Q27_HarderStronger - TalkToPanther");
		Q27_HarderStronger script = nObject.GetComponent (typeof(Q27_HarderStronger)) as Q27_HarderStronger;
		
		if (!script)
			script = nObject.AddComponent (typeof(Q27_HarderStronger)) as Q27_HarderStronger;
			
		if (script)
			script.StartCoroutine(script.TalkToPantherEvent());
		else
			Debug.LogError ("Cannot find Q27_HarderStronger");
	}
	
	/// <summary>
	/// Same lock and Hold checks as the other talk events. Panther's finished talks also remove the
	/// used weapon and shield set from the current character's inventory.
	/// </summary>
	public virtual IEnumerator TalkToPantherEvent ()
	{
		// Same Normal check as the other talks; any other state makes the coroutine end at once
		// with nothing shown.
		if (Game.mGameState == eGameState.Normal)
		{
			Game.mGameState = eGameState.Hold;
			
			var script1 = GetComponent (typeof(GameGui)) as GameGui;
			if (script1)
				script1.close();
				
			var script2 = GetComponent (typeof(StoryGui)) as StoryGui;
			
			// Passed the literal "none" in the first slot where the other characters pass their
			// object name. What StoryGui does with that value is decided inside StoryGui.
			script2.startStoryMessage ("none", "Panther", eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
		
			GameObject player = Game.mPlayer;
			// The turn uses the scene object named "Panther", even though the panel was opened
			// with "none" in the first label slot.
			GameObject newObj = GameObject.Find ("Panther");
			if (newObj != null && player != null)
				player.SendMessage ("turnToPos", newObj.transform.position);
			
			float timer = 0f;
			// Checked after the first half-second wait, so a state change during that pause skips
			// every branch.
			if (Game.mGameState == eGameState.Hold)
			{
				// Panther's branches for steps 0, 1, 9 and 10 show no lines and only close the talk.
				int questState = PlayerData.QuestState;
				if (questState == 0)
				{
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 1)
				{
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 2
					|| questState == 3)
				{
					script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2725), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);

					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2726), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
					
					// The quest update and the inventory removal happen together, only when the
					// whole talk finished while the state was still Hold.
					if (Game.mGameState == eGameState.Hold)
					{	
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate (4);
						// Removes 12 of each item id. The number is passed straight to
						// removeInventory; what happens when fewer are held is decided inside
						// removeInventory.
						CharacterData.current.removeInventory ("k_wep1", 12); // Remove Low
						CharacterData.current.removeInventory ("k_shd1", 12); // Remove Low
						// Step 2 or 3 → 4. The quest update, the two removals and the objective
						// message are all skipped together if the state left Hold.
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 4/13: Talk to Panther");
					}
				}
				else if (questState == 4)
				{
					// At step 4 Panther also shows no lines; Mouse's step 4 talk is what moves the
					// quest on to 5.
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 5)
				{
					// Step 5 plays six lines, 2756 to 2761, and the last waits a full second
					// before polling. Warthog also handles step 5, moving it to 9, so whichever
					// talk finishes first decides the next step.
					script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2756), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2757), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2758), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2759), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2760), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2761), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(1.0f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
					
					// Step 5 → 7, removing the next weapon and shield set.
					if (Game.mGameState == eGameState.Hold)
					{	
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate (7);
						CharacterData.current.removeInventory ("k_wep2", 12); // Remove Mid
						CharacterData.current.removeInventory ("k_shd2", 12); // Remove Mid
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 7/13: Talk to Panther");
					}
				}
				else if (questState == 6)
				{
					// Step 6 shows no lines from Panther; Mouse's step 6 talk moves it on to 8.
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 7)
				{
					// Step 7 plays seven lines, 2776 to 2782. With no clicks that is 35 s of text
					// plus the 1 s closing wait before the quest moves to 10.
					script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2776), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2777), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2778), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2779), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2780), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2781), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2782), eTalkType.friend);
						timer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
					
						while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
							yield return null;
					}
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
					
					// Step 7 → 10, removing the last weapon and shield set.
					if (Game.mGameState == eGameState.Hold)
					{	
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate (10);
						CharacterData.current.removeInventory ("k_wep3", 12); // Remove Perfect
						CharacterData.current.removeInventory ("k_shd3", 12); // Remove Perfect
						Camera.main.SendMessage ("newGameMessage", "Quest Objective 10/13: Talk to Panther");
					}
				}
				else if (questState == 8)
				{
					// Step 8 shows no lines from Panther; Mouse's step 8 talk moves it on to 11.
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 9)
				{
					// Step 9 shows no lines from Panther and only releases the lock after the 1 s
					// pause.
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 10)
				{
					// Step 10 shows no lines from Panther; Mouse's step 10 talk moves it on to 13.
					script2.close();
					script1.enabled = true;
					yield return new WaitForSeconds(1.0f);
				
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (questState == 11
					|| questState == 12
					|| questState == 13
					|| questState == 14)
				{
					// Steps 11 to 14 repeat 2782, the last line of the step 7 talk, with a 1 s
					// wait before polling, and end without a quest update.
					script2.newStoryMessage ("none", "Panther", Language.getMessage ("Q27_HarderStronger", 2782), eTalkType.friend);
					timer = Time.time + 5.0f;
					yield return new WaitForSeconds(1.0f);
					
					while (timer > Time.time && !Input.GetKeyDown (KeyCode.Mouse0))
						yield return null;
						
					if (Game.mGameState == eGameState.Hold)
					{
						script2.close();
						script1.enabled = true;
						yield return new WaitForSeconds(1.0f);
					}
					
					if (Game.mGameState == eGameState.Hold)
					{	
						Game.mGameState = eGameState.Normal;
					}
				}
			}
		}
	}

	/// <summary>
	/// Empty method.
	/// </summary>
	public virtual void Main () {}
}

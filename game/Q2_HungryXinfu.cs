/*
 * Runs the scripted conversations of a two-character quest. Static entry points attach this
 * component to a given object and start a coroutine on it. The coroutine puts the game in the Hold
 * state, plays a sequence of localized lines in the StoryGui, and then hands control back. Which
 * lines play, and whether progress is reported, depends on PlayerData.QuestState, which is handled
 * for values 0 through 5. The Xinfu and LinLin talks read that same state, and each reports a step
 * number one above the state it handles, so the two conversations interleave. The Repeat variants
 * keep the same state branches and the same step reports but use other message numbers.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Q2_HungryXinfu : MonoBehaviour 
{
	/// <summary>
	/// Entry point for the first Xinfu conversation. StartCoroutine needs a MonoBehaviour instance,
	/// so a Q2_HungryXinfu component on nObject is reused or created, and the coroutine runs on it.
	/// </summary>
	public static void TalkToXinfu( GameObject nObject )
	{
		Debug.Log( "Q2_HungryXinfu - TalktoXinfu" );
		
		// GetComponent with a Type argument returns a plain Component, so the result is cast to
		// this class.
		Q2_HungryXinfu tScript = ( Q2_HungryXinfu )nObject.GetComponent(typeof( Q2_HungryXinfu ));
		// A new component is added only when none is present, so later talks on the same object
		// reuse one instance instead of stacking copies.
		if( !tScript ) tScript = ( Q2_HungryXinfu ) nObject.AddComponent(typeof( Q2_HungryXinfu ));
		
		// Calling this while a talk is still running starts a second coroutine, which returns at
		// once because the game state is no longer Normal.
		if( tScript )	tScript.StartCoroutine( tScript.TalkToXinfuEvent() );
		else Debug.LogError( "Cannot find Q2_HungryXinfu" );
	}
	
	/// <summary>
	/// Coroutine for the main Xinfu talk. Each line sets a deadline five seconds ahead, waits half
	/// a second, then polls every frame until the deadline passes or the left mouse button is
	/// pressed. For example, a line shown at Time.time 10 gets deadline 15. Clicks before 10.5 are
	/// not seen, and the line advances on the first click after that, or at 15 without one.
	/// </summary>
	public IEnumerator TalkToXinfuEvent()
	{
		// The talk starts only from Normal, so overlapping triggers and triggers during other held
		// sequences do nothing. Setting Hold straight away marks the game busy for the rest of the
		// talk.
		if( Game.mGameState == eGameState.Normal )		{
			
			Game.mGameState = eGameState.Hold;
			
			// GameGui and StoryGui are looked up on this component's own GameObject, which is the
			// nObject handed to the static entry point. The main GUI is closed while the story
			// panel is open and re-enabled at the end.
			GameGui tGui = (GameGui) GetComponent(typeof( GameGui ));
			if( tGui ) tGui.close();
			
			StoryGui tStoryGui = ( StoryGui ) GetComponent(typeof( StoryGui ));
			// Opens the story panel for Owl1, shown as Xinfu, before any message is chosen. The
			// half-second wait that follows delays both the player's turn and the first line.
			tStoryGui.startStoryMessage( "Owl1" , "Xinfu" , eTalkType.friend );
			
			yield return new WaitForSeconds(.5f);
			
			//主角面對NPC
			GameObject tPlayer = Game.mPlayer;
			// Owl1 is found by object name on every talk. If it is missing, or Game.mPlayer is
			// unset, the turn is skipped and the dialogue still runs.
			GameObject tNpc = GameObject.Find ("Owl1");
			
			if(tNpc && tPlayer) 
				tPlayer.SendMessage("turnToPos",tNpc.transform.position);

			// Shared deadline for the click-or-timeout waits in every branch; it is reset before
			// each line.
			float time;
			// Rechecked after the half-second wait because other code may have moved the game out
			// of Hold in the meantime; in that case no line is shown.
			if( Game.mGameState == eGameState.Hold )
			{
				// Quest progress is read once, here. A value outside 0 to 5 matches no branch, so
				// the coroutine ends without closing the story panel or leaving Hold.
				int iState = PlayerData.QuestState;
				
				// State 0 is the first meeting: nine lines, 201 to 209, followed by a report of
				// step 1.
				if( iState == 0 )
				{	
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",201) , eTalkType.friend );
					time = Time.time + 5;
					// This wait matters. Input.GetKeyDown stays true for the whole frame of a
					// click, so without the wait the click that ended the previous line would also
					// end this one in the same frame.
					yield return new WaitForSeconds(.5f);
				
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					// If the state has left Hold during the wait, the talk stops here without
					// closing the panel or reporting progress. The same check follows every line
					// in every branch.
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",202) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",203) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",204) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",205) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",206) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",207) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",208) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",209) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					// Closes the story panel and turns the main GUI back on before the state is
					// released.
					tStoryGui.close();
					tGui.enabled = true;
					// The game stays in Hold for one more second, so any talk request arriving
					// during that second finds the state not Normal and is ignored.
					yield return new WaitForSeconds( 1.0f );
					
					// The game returns to Normal and reports progress only if no other code has
					// taken over the state during that second.
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
						// Reports step 1, one above the state handled. The objective text sent to
						// the camera is a fixed English string, not a Language lookup.
						Game.sendQuestUpdate(1);
						Camera.main.SendMessage( "newGameMessage" , "Quest Objective 1/5: Talk to Xinfu" );
					}
				}
				else if( iState == 1 )
				{	
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",201) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
				else if( iState == 2 )
				{	
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",221) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",222) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",223) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",224) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",225) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate(3);
						Camera.main.SendMessage( "newGameMessage" , "Quest Objective 3/5: Talk to Xinfu" );
					}
				}
				else if( iState == 3 )
				{
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",225) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
				else if( iState == 4 )
				{
					if ( CharacterData.current.getItemTotalNum("k_lbx1") <= 0)
					{
						tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",201) , eTalkType.friend );	
						time = Time.time + 5;
						yield return new WaitForSeconds( 1.0f );
						
						while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
						if( Game.mGameState != eGameState.Hold ) yield break;
						tStoryGui.close();
						tGui.enabled = true;
						yield return new WaitForSeconds( 1.0f );
						
						if( Game.mGameState == eGameState.Hold ) {
							Game.mGameState = eGameState.Normal;
						}
					}
					else
					{
						tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",241) , eTalkType.friend );	
						time = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						
						while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
						if( Game.mGameState != eGameState.Hold ) yield break;
						tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",242) , eTalkType.friend );
						time = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						
						while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
						if( Game.mGameState != eGameState.Hold ) yield break;
						tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",243) , eTalkType.friend );
						time = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						
						while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
						if( Game.mGameState != eGameState.Hold ) yield break;
						tStoryGui.close();
						tGui.enabled = true;
						yield return new WaitForSeconds( 1.0f );
						
						if( Game.mGameState == eGameState.Hold ) {
							Game.mGameState = eGameState.Normal;
							// Reporting, the inventory removal and the notice all happen only
							// after the final Hold check, so a talk that was aborted keeps the
							// item and leaves the state at 4. removeInventory is asked to remove
							// 12 of k_lbx1.
							Game.sendQuestUpdate(5);
							CharacterData.current.removeInventory( "k_lbx1" , 12 ); 
							tGui.newNoticeBar("Give LunchBox to Xinfu");
							Camera.main.SendMessage( "newGameMessage" , "Quest Objective 5/5: Talk to Xinfu" );
						}
					}
				}
				else if( iState == 5 )
				{
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",243) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
			}
		}
	}

	/// <summary>
	/// Same attach-and-start pattern as TalkToXinfu, but it starts the LinLin coroutine.
	/// </summary>
	public static void TalkToLinLin( GameObject nObject )
	{
		Debug.Log( "Q2_HungryXinfu - TalktoLinLin" );
		
		Q2_HungryXinfu tScript = ( Q2_HungryXinfu )nObject.GetComponent(typeof( Q2_HungryXinfu ));
		if( !tScript ) tScript = ( Q2_HungryXinfu ) nObject.AddComponent(typeof( Q2_HungryXinfu ));
		
		if( tScript )	tScript.StartCoroutine( tScript.TalkToLinLinEvent() );
		else Debug.LogError( "Cannot find Q2_HungryXinfu" );
	}
	
	/// <summary>
	/// LinLin counterpart of TalkToXinfuEvent, using NPC Owl2. Setup, waits and Hold checks work
	/// the same way; only the lines and the reported steps differ.
	/// </summary>
	public IEnumerator TalkToLinLinEvent()	
	{
		if( Game.mGameState == eGameState.Normal )		{
			
			Game.mGameState = eGameState.Hold;
			
			GameGui tGui = (GameGui) GetComponent(typeof( GameGui ));
			// The main GUI is closed only when present, but it is re-enabled later through the
			// same reference in every branch.
			if( tGui ) tGui.close();
			
			StoryGui tStoryGui = ( StoryGui ) GetComponent(typeof( StoryGui ));
			tStoryGui.startStoryMessage( "Owl2" , "LinLin" , eTalkType.friend );
			
			yield return new WaitForSeconds(.5f);
			
			//主角面對NPC
			GameObject tPlayer = Game.mPlayer;
			// Looked up by name as Owl2; the turn is skipped if it or the player is missing.
			GameObject tNpc = GameObject.Find ("Owl2");
			
			if(tNpc && tPlayer) 
				tPlayer.SendMessage("turnToPos",tNpc.transform.position);

			float time;
			if( Game.mGameState == eGameState.Hold ) {
				
				// Progress is read once. The LinLin branches report only the even steps 2 and 4,
				// which interleave with Xinfu's 1, 3 and 5.
				int iState = PlayerData.QuestState;
				if( iState == 0 ) {	
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",200) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);

					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
				else if( iState == 1 )
				{	
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",211) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",212) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",213) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",214) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",215) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate(2);
						Camera.main.SendMessage( "newGameMessage" , "Quest Objective 2/5: Talk to LinLin" );
					}
				}
				else if( iState == 2 )
				{
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",213) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
				else if( iState == 3 )
				{
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",231) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",232) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",233) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",234) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate(4);
						// No k_lbx1 item is added at this step; only a notice bar and a camera
						// message are shown.
						tGui.newNoticeBar("Recieve LunchBox");
						Camera.main.SendMessage( "newGameMessage" , "Quest Objective 4/5: Recieve LinLin's LunchBox" );
					}
				}
				else if( iState == 4 || iState == 5 )
				{
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",233) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
			}
		}
	}

	/// <summary>
	/// Entry point for the repeat Xinfu talk, using the same find-or-add pattern as the other entry
	/// points.
	/// </summary>
	public static void TalkToXinfuRepeat( GameObject nObject )
	{
		Debug.Log( "Q2_HungryXinfu - TalktoLinLin" );
		
		Q2_HungryXinfu tScript = ( Q2_HungryXinfu )nObject.GetComponent(typeof( Q2_HungryXinfu ));
		if( !tScript ) tScript = ( Q2_HungryXinfu ) nObject.AddComponent(typeof( Q2_HungryXinfu ));
		
		if( tScript )	tScript.StartCoroutine( tScript.TalkToXinfuRepeatEvent() );
		else Debug.LogError( "Cannot find Q2_HungryXinfu" );
	}
	
	/// <summary>
	/// Alternative Xinfu conversation with the same state branches and the same step reports as
	/// TalkToXinfuEvent, so either one can advance the quest. Only the first-meeting, state 2 and
	/// handover lines differ.
	/// </summary>
	public IEnumerator TalkToXinfuRepeatEvent()	
	{
		if( Game.mGameState == eGameState.Normal )		{
			
			Game.mGameState = eGameState.Hold;
			
			GameGui tGui = (GameGui) GetComponent(typeof( GameGui ));
			if( tGui ) tGui.close();
			
			StoryGui tStoryGui = ( StoryGui ) GetComponent(typeof( StoryGui ));
			// Same Owl1 panel and player turn as the main Xinfu talk.
			tStoryGui.startStoryMessage( "Owl1" , "Xinfu" , eTalkType.friend );
			
			yield return new WaitForSeconds(.5f);
			
			//主角面對NPC
			GameObject tPlayer = Game.mPlayer;
			GameObject tNpc = GameObject.Find ("Owl1");
			
			if(tNpc && tPlayer) 
				tPlayer.SendMessage("turnToPos",tNpc.transform.position);

			float time;
			if( Game.mGameState == eGameState.Hold ) {
				
				// Read once after the Hold recheck, exactly as in the main talk; unhandled values
				// end the coroutine in Hold.
				int iState = PlayerData.QuestState;
				if( iState == 0 ) {	
					// State 0: four lines, 251 to 254, instead of nine, still reporting step 1.
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",251) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);

					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",252) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",253), eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",254) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					// Closing is followed by the one-second Hold, then the guarded return to
					// Normal and the report of step 1.
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate(1);
						Camera.main.SendMessage( "newGameMessage" , "Quest Objective 1/5: Talk to Xinfu" );
					}
				}
				else if( iState == 1 )
				{
					// States 1 and 3 use the same single lines as the main Xinfu talk, 201 and
					// 225.
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",201) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
				else if( iState == 2 )
				{	
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",271) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",272) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",273) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",274) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",275) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",276) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate(3);
						Camera.main.SendMessage( "newGameMessage" , "Quest Objective 3/5: Talk to Xinfu" );
					}
				}
				else if( iState == 3 )
				{
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",225) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
				else if( iState == 4 )
				{
					if ( CharacterData.current.getItemTotalNum("k_lbx1") <= 0)
					{
						tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",201) , eTalkType.friend );
						time = Time.time + 5;
						yield return new WaitForSeconds(1.0f);
						
						while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
						if( Game.mGameState != eGameState.Hold ) yield break;
						tStoryGui.close();
						tGui.enabled = true;
						yield return new WaitForSeconds( 1.0f );
						
						if( Game.mGameState == eGameState.Hold ) {
							Game.mGameState = eGameState.Normal;
						}
					}
					else
					{
						tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",291) , eTalkType.friend );
						time = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						
						while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
						if( Game.mGameState != eGameState.Hold ) yield break;
						tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",292), eTalkType.friend );
						time = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						
						while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
						if( Game.mGameState != eGameState.Hold ) yield break;
						tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",293), eTalkType.friend );
						time = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						
						while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
						if( Game.mGameState != eGameState.Hold ) yield break;
						tStoryGui.close();
						tGui.enabled = true;
						yield return new WaitForSeconds( 1.0f );
						
						if( Game.mGameState == eGameState.Hold ) {
							Game.mGameState = eGameState.Normal;
							Game.sendQuestUpdate(5);
							CharacterData.current.removeInventory( "k_lbx1" , 12 ); 
							tGui.newNoticeBar("Give LunchBox to Xinfu");
							Camera.main.SendMessage( "newGameMessage" , "Quest Objective 5/5: Talk to Xinfu" );
						}
					}
				}
				else if( iState == 5 )
				{
					tStoryGui.newStoryMessage( "Owl1" , "Xinfu" , Language.getMessage("Q2_HungryXinfu",293), eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
			}
		}
	}

	/// <summary>
	/// Entry point for the repeat LinLin talk, using the same pattern.
	/// </summary>
	public static void TalkToLinLinRepeat( GameObject nObject )
	{
		Debug.Log( "Q2_HungryXinfu - TalktoLinLin" );
		
		Q2_HungryXinfu tScript = ( Q2_HungryXinfu )nObject.GetComponent(typeof( Q2_HungryXinfu ));
		if( !tScript ) tScript = ( Q2_HungryXinfu ) nObject.AddComponent(typeof( Q2_HungryXinfu ));
		
		if( tScript )	tScript.StartCoroutine( tScript.TalkToLinLinRepeatEvent() );
		else Debug.LogError( "Cannot find Q2_HungryXinfu" );
	}
	
	/// <summary>
	/// Alternative LinLin conversation that matches TalkToLinLinEvent state for state, including
	/// the steps it reports.
	/// </summary>
	public IEnumerator TalkToLinLinRepeatEvent()	
	{
		if( Game.mGameState == eGameState.Normal )		{
			
			Game.mGameState = eGameState.Hold;
			
			GameGui tGui = (GameGui) GetComponent(typeof( GameGui ));
			if( tGui ) tGui.close();
			
			StoryGui tStoryGui = ( StoryGui ) GetComponent(typeof( StoryGui ));
			tStoryGui.startStoryMessage( "Owl2" , "LinLin" , eTalkType.friend );
			
			yield return new WaitForSeconds(.5f);
			
			//主角面對NPC
			GameObject tPlayer = Game.mPlayer;
			GameObject tNpc = GameObject.Find ("Owl2");
			
			if(tNpc && tPlayer) 
				tPlayer.SendMessage("turnToPos",tNpc.transform.position);

			float time;
			if( Game.mGameState == eGameState.Hold ) {
				// Read once; values outside 0 to 5 leave the game in Hold with the panel open.
				int iState = PlayerData.QuestState;
				if( iState == 0 ) {	
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",200) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;							
					}
				}
				else if( iState == 1 )
				{
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",261), eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",262) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",263) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",264) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",265) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",266) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",267) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate(2);
						Camera.main.SendMessage( "newGameMessage" , "Quest Objective 2/5: Talk to LinLin" );
					}
				}
				else if( iState == 2 )
				{
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",264) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
				else if( iState == 3 )
				{
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",281) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",282) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",283) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",284) , eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate(4);
						tGui.newNoticeBar("Recieve LunchBox");
						// As in the main LinLin talk, no item is added here; only the notice and
						// camera message are shown.
						Camera.main.SendMessage( "newGameMessage" , "Quest Objective 4/5: Recieve LinLin's LunchBox" );
					}
				}
				else if( iState == 4 || iState == 5 )
				{
					tStoryGui.newStoryMessage( "Owl2" , "LinLin" , Language.getMessage("Q2_HungryXinfu",283), eTalkType.friend );
					time = Time.time + 5;
					yield return new WaitForSeconds(1.0f);
					
					while( time > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) ) yield return null;
					if( Game.mGameState != eGameState.Hold ) yield break;
					tStoryGui.close();
					tGui.enabled = true;
					yield return new WaitForSeconds( 1.0f );
					
					if( Game.mGameState == eGameState.Hold ) {
						Game.mGameState = eGameState.Normal;
					}
				}
			}
		}
	}
}

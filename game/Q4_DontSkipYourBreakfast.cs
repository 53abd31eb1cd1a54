/*
 * Runs the scripted talks for one quest as Unity coroutines. There are two characters, and each
 * has a first and a repeat version. A static entry point finds or adds this component on the given
 * object and starts the matching coroutine. That coroutine claims the shared Game.mGameState by
 * moving it from Normal to Hold. It then picks a branch from PlayerData.QuestState and shows lines
 * from the Language table through StoryGui, advancing each line on a left click or after five
 * seconds. Some branches check inventory counts in CharacterData.current and, at the end, restore
 * Normal, call Game.sendQuestUpdate, remove items and post fixed messages.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Quest dialogue component. Each static entry point finds this component on the given object,
/// adding it if absent, and runs a coroutine there. Each coroutine expects GameGui and StoryGui to
/// sit on that same object.
/// </summary>
[System.Serializable]
public class Q4_DontSkipYourBreakfast : MonoBehaviour
{
    /// <summary>
    /// The constructor is empty. Unity creates instances through AddComponent, not through this
    /// constructor.
    /// </summary>
    public Q4_DontSkipYourBreakfast()
    {
    }
    /// <summary>
    /// Entry point for the first character's talk. The object passed in must own the GameGui and
    /// StoryGui that the coroutine fetches with GetComponent. The coroutine runs on the component
    /// found or added there, so it lives only while that object and component stay active.
    /// </summary>
    public static void TalkToFah(GameObject nObject)
    {
        Debug.Log("Q4_DontSkipYourBreakfast - TalkToFah");
        // This reuses a component already on the object, so repeated talks do not stack duplicate
        // components.
        Q4_DontSkipYourBreakfast component = (Q4_DontSkipYourBreakfast)nObject.GetComponent(typeof(Q4_DontSkipYourBreakfast));
        // AddComponent runs only when GetComponent found none. The error branch below is therefore
        // reached only if AddComponent also gives back nothing that Unity's bool conversion treats
        // as alive.
        if (!component) component = (Q4_DontSkipYourBreakfast)nObject.AddComponent(typeof(Q4_DontSkipYourBreakfast));
        // Unity stops a coroutine when its GameObject is deactivated or its component is
        // destroyed. If that happens mid-talk, Game.mGameState keeps the last value this coroutine
        // wrote, which is Hold for most of the talk.
        if (component) component.StartCoroutine(component.TalkToFahEvent());
        else Debug.LogError("Cannot find Q4_DontSkipYourBreakfast");
    }
    /// <summary>
    /// Coroutine for the first character. It does nothing unless the game is Normal. Otherwise it
    /// holds the game in Hold for the whole talk and hands it back to Normal only at the end of a
    /// branch. Each yield inside is either a fixed WaitForSeconds or a one-frame yield null from a
    /// wait loop.
    /// </summary>
    public virtual IEnumerator TalkToFahEvent()
    {
        // A conversation starts only from Normal and switches the game to Hold at once. A second
        // call, made while a dialogue is running, finds Hold and does nothing. Any other state
        // also ignores the call.
        if (Game.mGameState == eGameState.Normal)
        {
            // Hold is written before the first yield. The Normal check above and this write
            // therefore run in the same frame, and no other talk coroutine can pass its own check
            // in between.
            Game.mGameState = eGameState.Hold;
            // GameGui is closed for the length of the talk. Each branch ending sets its enabled
            // flag back to true instead of calling another GameGui method.
            GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
            if ((bool)gameGui) gameGui.close();
            // startStoryMessage takes a speaker key, a display name and a talk type. The same key
            // and name are passed again with every newStoryMessage line below.
            StoryGui storyGui = (StoryGui)this.GetComponent(typeof(StoryGui));
            storyGui.startStoryMessage("MiniSheep", "Fah", eTalkType.friend);
            // This pause comes before the player turn and the state read. The branch is chosen
            // from PlayerData.QuestState as it stands half a second after the talk opened, not
            // when the call arrived.
            yield return new WaitForSeconds(.5f);
            // The outer for loop runs at most once. Every branch ends in break, so break serves as
            // an early exit to the final yield break.
            for (; ; )
            {
                // The player object is read from Game.mPlayer at this point rather than before the
                // pause. Whichever object it holds after the opening delay is the one that gets
                // turned.
                GameObject mPlayer = Game.mPlayer;
                GameObject other;
                // The player turns toward the speaker only if both objects exist. A missing object
                // just skips the turn, and the dialogue goes on.
                other = GameObject.Find("MiniSheep");
                // GameObject.Find matches by name and returns only active objects, so an inactive
                // speaker skips the turn. SendMessage calls turnToPos by name on every component
                // of the player that has it.
                if ((bool)other && (bool)mPlayer)
                    mPlayer.SendMessage("turnToPos", other.transform.position);
                // timeStamp is the auto-advance deadline for the line on screen. Each line sets it
                // to Time.time + 5 right after showing the text and before the fixed pause, so the
                // pause counts against the five seconds.
                float timeStamp = default(float);
                // Every step checks again that the game is still in Hold. If something else
                // changes the state during a yield, the conversation stops there and skips any
                // quest update or item removal still ahead.
                if (Game.mGameState != eGameState.Hold) break;
				// The same PlayerData.QuestState value decides the branch for both characters. Any
				// value outside 0 to 4 closes the story window and returns the game to Normal.
				int FahQuestState = PlayerData.QuestState;
				// State 0 plays the full opening scene, messages 401 to 406. It is the only branch
				// of this coroutine that sends update 1.
				if (FahQuestState == 0)
                {
                    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 401), eTalkType.friend);
                    // Worked timing: a line shown at Time.time 10 gets a deadline of 15. Polling
                    // starts after the pause at 10.5, so a click can advance it from 10.5 on, and
                    // with no click it advances in the first frame at or after 15. WaitForSeconds
                    // and Time.time both follow Time.timeScale, so a zero time scale stalls both.
                    timeStamp = Time.time + 5;
                    // This half-second delay runs before the wait loop starts polling. It means
                    // the click that advanced the previous line cannot also skip this one.
                    yield return new WaitForSeconds(.5f);
                    // The wait loop has two normal exits: the deadline passes or a click lands.
                    // Its state check comes first, so a state change ends the loop before input is
                    // read. The check right after the loop then carries that exit out of the whole
                    // talk.
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        // This waits until the 5-second timestamp passes or the left mouse button
                        // goes down in this frame. GetKeyDown is true only in the frame the click
                        // starts, so a held button does not skip several lines.
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    // This check turns the inner loop's early exit into an exit from the outer
                    // loop. Every later line, the close and the quest update are skipped.
                    if (Game.mGameState != eGameState.Hold) break;
                    // The next messages follow the same show, reset deadline, pause and wait
                    // pattern. Messages 402 to 406 play in order with no branching between them.
                    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 402), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(.5f);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 403), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(.5f);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 404), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(.5f);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 405), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(.5f);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 406), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(.5f);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    // The story window closes and GameGui is re-enabled before the one-second
                    // pause. The Normal state is restored only after that pause.
                    storyGui.close();
                    gameGui.enabled = true;
                    // Game.mGameState is still Hold during this second. The Normal check at the
                    // top of every talk coroutine in this class therefore turns away new talks
                    // until it ends.
                    yield return new WaitForSeconds(1);
                    // This loop also runs at most once. The Hold check is made after the
                    // one-second delay, so the quest advances only if no other code changed the
                    // state during that delay.
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        // The state returns to Normal before the quest update is sent, so anything
                        // triggered by sendQuestUpdate sees the game unblocked.
                        Game.mGameState = eGameState.Normal;
                        Game.sendQuestUpdate(1);
                        // Camera.main is the camera tagged MainCamera. The objective text is a
                        // fixed string, passed by name to any newGameMessage method on that
                        // camera's components.
                        Camera.main.SendMessage("newGameMessage", "Quest Objective 1/4: Talk to Fah");
                        break;
                    }
                    // This break ends the outer loop whether or not the inner block ran its body.
                    // Control goes straight to the final yield break.
                    break;
                }
                else if (FahQuestState == 1 || FahQuestState == 2 || FahQuestState == 3)
                {
					// Quest states 1 to 3 share this branch. With no "d_dst4" item the line
					// repeats and progress stays as it is. With at least one, the quest moves to 4
					// and exactly one item is taken.
					if ( CharacterData.current.getItemTotalNum("d_dst4") <= 0)
					{
                    // The no-item reply reuses message 406, the last line of the state 0 scene,
                    // shown on its own.
                    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 406), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    // Single-line replies pause a full second before polling instead of half a
                    // second, so a click can skip the line only after one second. The five-second
                    // deadline still counts from the moment the line was shown.
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.close();
                    gameGui.enabled = true;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        Game.mGameState = eGameState.Normal;
                        break;
                    }
                    break;


					}
					else
					{
					    // These lines run when the player has the item. The item is removed only
					    // after the closing delay, and only if the game is still in Hold.
					    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 431), eTalkType.friend);
						// With the item in hand, three lines play, messages 431 to 433, each with
						// the usual deadline and half-second pause.
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
					    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 432), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 433), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						// The item count was read once, when the branch was picked, and nothing
						// here reads it again before the removal below.
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							Game.mGameState = eGameState.Normal;
							Game.sendQuestUpdate(4);
							// The quest update is sent before the inventory removal. If the
							// removal fails, the quest has already reached state 4.
							CharacterData.current.removeInventory("d_dst4",1);
							// The notice bar text and the camera message are fixed strings. They
							// do not come from Language like the dialogue lines.
							gameGui.newNoticeBar("Give ChocoBanana to Fah");
							Camera.main.SendMessage("newGameMessage", "Quest Objective 4/4: Talk to Fah");
							break;
						}
						break;
					
					}
                }
                else if (FahQuestState == 4)
                {
                    // State 4 shows only message 433, the last line of the hand-over scene above.
                    // It leaves quest and inventory as they are.
                    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 433), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.close();
                    gameGui.enabled = true;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        Game.mGameState = eGameState.Normal;
                        break;
                    }
                    break;
                }
                else
                {
                    // No dialogue line is shown on this path. The player sees only the window
                    // opened by startStoryMessage for the half-second opening pause, and the
                    // window closes in the same frame the state was read.
                    storyGui.close();
                    gameGui.enabled = true;
                    Game.mGameState = eGameState.Normal;
                    break;
                }
            }
        }
        // yield break ends the coroutine. Calls that found the game busy at the first check also
        // come straight here.
        yield break;
    }
    /// <summary>
    /// Entry point for the second character. It is built like TalkToFah but starts
    /// TalkToJamonEvent.
    /// </summary>
    public static void TalkToJamon(GameObject nObject)
    {
        Debug.Log("Q4_DontSkipYourBreakfast - TalktoJamon");
        Q4_DontSkipYourBreakfast component = (Q4_DontSkipYourBreakfast)nObject.GetComponent(typeof(Q4_DontSkipYourBreakfast));
        if (!component) component = (Q4_DontSkipYourBreakfast)nObject.AddComponent(typeof(Q4_DontSkipYourBreakfast));
        if (component) component.StartCoroutine(component.TalkToJamonEvent());
        else Debug.LogError("Cannot find Q4_DontSkipYourBreakfast");
    }
    /// <summary>
    /// Coroutine for the second character. It reads the same PlayerData.QuestState as the Fah
    /// coroutines. Its success paths send updates 2 and 3, which sit between the 1 and 4 sent by
    /// the Fah talks.
    /// </summary>
    public virtual IEnumerator TalkToJamonEvent()
    {
        if (Game.mGameState == eGameState.Normal)
        {
            Game.mGameState = eGameState.Hold;
            GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
            if ((bool)gameGui) gameGui.close();
            StoryGui storyGui = (StoryGui)this.GetComponent(typeof(StoryGui));
            // The key "Humpback" is used for the opening call, for every later line and for the
            // GameObject.Find below, so the speaker turn depends on an active object with that
            // name.
            storyGui.startStoryMessage("Humpback", "Jamon", eTalkType.friend);
            yield return new WaitForSeconds(.5f);
            for (; ; )
            {
                GameObject mPlayer = Game.mPlayer;
                GameObject other;
                other = GameObject.Find("Humpback");
                if ((bool)other && (bool)mPlayer)
                    mPlayer.SendMessage("turnToPos", other.transform.position);
                float timeStamp = default(float);
                if (Game.mGameState != eGameState.Hold) break;
				int JamonQuestState = PlayerData.QuestState;
				// State 0 only shows one line and restores Normal, without any quest update.
				// Progress for this character begins at state 1.
				if (JamonQuestState == 0)
                {
                    // Message 423 is shared by several branches. It is the state 0 reply, the
                    // state 1 reply when the player already holds "d_dst4", the last line of the
                    // state 2 hand-over and the state 3 reply.
                    storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 423), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.close();
                    gameGui.enabled = true;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        Game.mGameState = eGameState.Normal;
                        break;
                    }
                    break;
                }
				else if (JamonQuestState == 1)
				{
					// In state 1 this checks "d_dst4". Fewer than 1 plays the long scene and sets
					// the quest to 2. Holding one or more jumps straight to 3, skipping the
					// ingredient step.
					if ( CharacterData.current.getItemTotalNum("d_dst4") < 1)
					{
					// The long scene is eight lines, messages 411 to 418. Each line stays up for
					// at most five seconds, so with no clicks the scene runs about 40 seconds
					// before the closing second.
					storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 411), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 412), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 413), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 414), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 415), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 416), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 417), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 418), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							Game.mGameState = eGameState.Normal;
							// This is the only place in this coroutine that sends 2. State 2 is
							// the value whose branch below checks "d_frt1" and "d_spc3".
							Game.sendQuestUpdate(2);
							Camera.main.SendMessage("newGameMessage", "Quest Objective 2/4: Talk to Jamon");
							break;
						}
						break;

					}
					else
					{
						// Holding "d_dst4" already shows only message 423 and sends 3. No item is
						// taken here, so "d_dst4" is still held when a Fah talk in states 1 to 3
						// checks for it.
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 423), eTalkType.friend);
						timeStamp = Time.time + 5;
					yield return new WaitForSeconds(1);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							Game.mGameState = eGameState.Normal;
							Game.sendQuestUpdate(3);
							Camera.main.SendMessage("newGameMessage", "Quest Objective 3/4: Talk to Jamon");
							break;
						}
						break;
					}
				}
				else if (JamonQuestState == 2)
				{
					// Both ingredients need at least 2 each. For example, 2 "d_frt1" and 1
					// "d_spc3" falls to the else branch, where nothing is removed and nothing
					// advances.
					if ( CharacterData.current.getItemTotalNum("d_frt1") >= 2 && CharacterData.current.getItemTotalNum("d_spc3") >= 2)
					{
						// The hand-over plays messages 421, 422 and 423. Both counts were read
						// once, before these lines, and are not read again before the removals.
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 421), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 422), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 423), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							Game.mGameState = eGameState.Normal;
							// The quest is set to 3 before the ingredients are removed. Exactly 2
							// of each item is taken here, matching the check above.
							Game.sendQuestUpdate(3);
							CharacterData.current.removeInventory("d_frt1", 2);
							CharacterData.current.removeInventory("d_spc3", 2);
							// The notice bar and the camera message are fixed strings. They are
							// posted only after both removal calls have run.
							gameGui.newNoticeBar("Give Banana and Sugar to Jamon");
							Camera.main.SendMessage("newGameMessage", "Quest Objective 3/4: Recieve Chocobanana");
							break;
						}
						break;

					}
					else
					{
						// Without enough ingredients, only line 418 repeats and the game returns
						// to Normal. The quest state does not change.
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 418), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							Game.mGameState = eGameState.Normal;
							break;
						}
						break;
					}
				}
				else if (JamonQuestState == 3)
				{
                    // State 3 shows message 423 and only restores Normal. In the shown code, the
                    // next change from state 3 comes from the Fah talks, which accept states 1 to
                    // 3 when the item is held.
                    storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 423), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.close();
                    gameGui.enabled = true;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        Game.mGameState = eGameState.Normal;
						break;
                    }
                    break;
				}
                else if (JamonQuestState == 4)
				{
                    // State 4 has its own closing message, 441, which no other branch of this
                    // coroutine shows.
                    storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 441), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.close();
                    gameGui.enabled = true;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        Game.mGameState = eGameState.Normal;
                        break;
                    }
                    break;
                }
                else
                {
                    // As in the Fah coroutine, an unknown state ends the talk at once, with no
                    // line shown and no delay.
                    storyGui.close();
                    gameGui.enabled = true;
                    Game.mGameState = eGameState.Normal;
                    break;
                }
            }
        }
        yield break;
    }
    /// <summary>
    /// This is the Repeat variant of the Fah conversation. It uses its own message ids, needs 2
    /// "d_dst4" instead of 1, and removes 2.
    /// </summary>
    public static void TalkToFahRepeat(GameObject nObject)
    {
		Debug.Log( "Q4_DontSkipYourBreakfast - TalktoJamon" );
		Q4_DontSkipYourBreakfast component = (Q4_DontSkipYourBreakfast)nObject.GetComponent( typeof( Q4_DontSkipYourBreakfast ) );
		if (!component) component = (Q4_DontSkipYourBreakfast)nObject.AddComponent(typeof(Q4_DontSkipYourBreakfast));
		// The first and the repeat coroutine run on the same component type and keep no fields of
		// their own. Only the shared Game.mGameState check keeps two talks from running at once.
		if ( component ) component.StartCoroutine( component.TalkToFahRepeatEvent() );
		else Debug.LogError( "Cannot find Q4_DontSkipYourBreakfast" );
    }
    /// <summary>
    /// Repeat coroutine for the first character. It matches TalkToFahEvent branch for branch. Only
    /// the message ids, which start at 451, and the item count differ.
    /// </summary>
    public virtual IEnumerator TalkToFahRepeatEvent()
    {
        if (Game.mGameState == eGameState.Normal)
        {
            Game.mGameState = eGameState.Hold;
            GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
            if ((bool)gameGui) gameGui.close();
            StoryGui storyGui = (StoryGui)this.GetComponent(typeof(StoryGui));
            storyGui.startStoryMessage("MiniSheep", "Fah", eTalkType.friend);
            yield return new WaitForSeconds(.5f);
            for( ; ; )
            {
                GameObject mPlayer = Game.mPlayer;
                GameObject other;
                other = GameObject.Find("MiniSheep");
                if ( (bool)other && (bool)mPlayer )
                    mPlayer.SendMessage("turnToPos", other.transform.position);
                float timeStamp = default(float);
                if (Game.mGameState!=eGameState.Hold) break;
				int FahQuestState = PlayerData.QuestState;
				if (FahQuestState == 0)
				{
					// State 0 here plays four lines, messages 451 to 454, instead of six. It then
					// sends the same update 1 and objective text as the first version.
					storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 451), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 452), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 453), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 454), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(.5f);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.close();
					gameGui.enabled = true;
					yield return new WaitForSeconds(1);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate(1);
						Camera.main.SendMessage("newGameMessage", "Quest Objective 1/4: Talk to Fah");
						break;
					}
					break;
				}
				else if (FahQuestState == 1 || FahQuestState == 2 || FahQuestState == 3)
				{
					// Fewer than 2 "d_dst4" repeats line 454 and leaves progress as it is. With
					// exactly 2 or more, the quest moves to 4 and 2 items are removed.
					if ( CharacterData.current.getItemTotalNum("d_dst4") < 2)
					{
                    // The short reply reuses message 454, the last line of the state 0 scene. For
                    // example, holding one "d_dst4" lands here, while TalkToFahEvent would accept
                    // one.
                    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 454), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.close();
                    gameGui.enabled = true;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        Game.mGameState = eGameState.Normal;
                        break;
                    }
                    break;
				
					
					}
					else
					{
						// With two or more items, two lines play, messages 481 and 482, before the
						// window closes.
						storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 481), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 482), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							Game.mGameState = eGameState.Normal;
							Game.sendQuestUpdate(4);
							// Exactly 2 items are removed, which matches the threshold checked
							// above.
							CharacterData.current.removeInventory("d_dst4", 2);
							gameGui.newNoticeBar("Give ChocoBanana to Fah");
							Camera.main.SendMessage("newGameMessage", "Quest Objective 4/4: Talk to Fah");
							break;
						}
						break;
					
					}
				}
				else if (FahQuestState == 4)
				{
				    // State 4 reuses message 482, the last line of the hand-over, and changes
				    // nothing.
				    storyGui.newStoryMessage("MiniSheep", "Fah", Language.getMessage("Q4_DontSkipYourBreakfast", 482), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(1);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.close();
					gameGui.enabled = true;
					yield return new WaitForSeconds(1);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						Game.mGameState = eGameState.Normal;
						break;
					}
					break;
				}
				else
				{
                    // An unknown state closes at once, as in TalkToFahEvent, with no line shown.
                    storyGui.close();
                    gameGui.enabled = true;
                    Game.mGameState = eGameState.Normal;
                    break;
                }
            }
        }
        yield break;
    }
    /// <summary>
    /// This is the Repeat variant of the Jamon conversation. The ingredient thresholds double to 4
    /// of each item.
    /// </summary>
    public static void TalkToJamonRepeat(GameObject nObject)
    {
        Debug.Log("Q4_DontSkipYourBreakfast - TalktoJamon");
        Q4_DontSkipYourBreakfast component = (Q4_DontSkipYourBreakfast)nObject.GetComponent(typeof(Q4_DontSkipYourBreakfast));
        if (!component) component = (Q4_DontSkipYourBreakfast)nObject.AddComponent(typeof(Q4_DontSkipYourBreakfast));
        // This starts the repeat coroutine for the second character on the component found or
        // added above.
        if (component) component.StartCoroutine(component.TalkToJamonRepeatEvent());
        else Debug.LogError("Cannot find Q4_DontSkipYourBreakfast");
    }
    /// <summary>
    /// Repeat coroutine for the second character. It mirrors TalkToJamonEvent, with message ids
    /// from 461 and both ingredient thresholds doubled.
    /// </summary>
    public virtual IEnumerator TalkToJamonRepeatEvent()
    {
        if (Game.mGameState == eGameState.Normal)
        {
            Game.mGameState = eGameState.Hold;
            GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
            if ((bool)gameGui) gameGui.close();
            StoryGui storyGui = (StoryGui)this.GetComponent(typeof(StoryGui));
            // The speaker key here is "Jamon", not "Humpback" as in the other Jamon dialogue. The
            // GameObject.Find below also looks for "Jamon", so the player turns only if an object
            // with that exact name exists.
            storyGui.startStoryMessage("Jamon", "Jamon", eTalkType.friend);
            yield return new WaitForSeconds(.5f);
            for (; ; )
            {
                GameObject mPlayer = Game.mPlayer;
                GameObject other;
                other = GameObject.Find("Jamon");
                if ((bool)other && (bool)mPlayer)
                    mPlayer.SendMessage("turnToPos", other.transform.position);
                float timeStamp = default(float);
                if (Game.mGameState != eGameState.Hold) break;
				int JamonQuestState = PlayerData.QuestState;
				// The lines below pass "Humpback" as the speaker key, while the opening call above
				// passed "Jamon".
				if (JamonQuestState == 0)
				{
					// The state 0 reply is message 461, which is also the first line of the long
					// state 1 scene below.
					storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 461), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(1);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
					storyGui.close();
					gameGui.enabled = true;
					yield return new WaitForSeconds(1);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						Game.mGameState = eGameState.Normal;
						break;
					}
					break;
				}
				else if (JamonQuestState == 1)
				{
					// This mirrors the state 1 split in TalkToJamonEvent. Having no "d_dst4" plays
					// the long scene and moves the quest to 2. Having any moves it to 3.
					if ( CharacterData.current.getItemTotalNum("d_dst4") <= 0)
					{
						// The long scene here has seven lines, messages 461 to 467, one fewer than
						// the first version. With no clicks it runs about 35 seconds before the
						// closing second.
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 461), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 462), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 463), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 464), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 465), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 466), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 467), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							Game.mGameState = eGameState.Normal;
							// Update 2 and its objective text are the same as in the first
							// version.
							Game.sendQuestUpdate(2);
							Camera.main.SendMessage("newGameMessage", "Quest Objective 2/4: Talk to Jamon");
							break;
						}
						break;

					}
					else
					{
						// Holding any "d_dst4" shows message 473 and sends update 3 without taking
						// an item, as in the first version.
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 473), eTalkType.friend);
						timeStamp = Time.time + 5;
					yield return new WaitForSeconds(1);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							Game.mGameState = eGameState.Normal;
							Game.sendQuestUpdate(3);
							Camera.main.SendMessage("newGameMessage", "Quest Objective 3/4: Talk to Jamon");
							break;
						}
						break;
					}
				}
				else if (JamonQuestState == 2)
				{
					// Both ingredients need at least 4. For example, 4 "d_frt1" and 3 "d_spc3"
					// fails, and nothing is removed.
					if ( CharacterData.current.getItemTotalNum("d_frt1") >= 4 && CharacterData.current.getItemTotalNum("d_spc3") >= 4)
					{
						// The hand-over plays messages 471, 472 and 473 before the window closes.
						// The counts are not read again after the branch was chosen.
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 471), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 472), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 473), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(.5f);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							Game.mGameState = eGameState.Normal;
							Game.sendQuestUpdate(3);
							// Exactly 4 of each ingredient is taken, matching the check. This runs
							// after sendQuestUpdate(3).
							CharacterData.current.removeInventory("d_frt1", 4);
							CharacterData.current.removeInventory("d_spc3", 4);
							gameGui.newNoticeBar("Give Banana and Sugar to Jamon");
							// This objective string differs from the one in the first version by
							// adding the number 2.
							Camera.main.SendMessage("newGameMessage", "Quest Objective 3/4: Recieve 2 Chocobanana");
							break;
						}

						break;
					}
					else
					{
						// Without enough ingredients, the reply is message 467, the last line of
						// the state 1 scene, and the state is left as it is.
						storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 467), eTalkType.friend);
						timeStamp = Time.time + 5;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							if (!((timeStamp <= Time.time)
								  || Input.GetKeyDown(KeyCode.Mouse0)))
							{
								yield return null;
							}
							else break;
						}
						if (Game.mGameState != eGameState.Hold) break;
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						for (; ; )
						{
							if (Game.mGameState != eGameState.Hold) break;
							Game.mGameState = eGameState.Normal;
							break;
						}
					break;
					}
				}
				else if (JamonQuestState == 3)
				{
                    // State 3 repeats message 473, the last line of the hand-over, and only
                    // restores Normal.
                    storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 473), eTalkType.friend);
					timeStamp = Time.time + 5;
					yield return new WaitForSeconds(1);
					for (; ; )
					{
						if (Game.mGameState != eGameState.Hold) break;
						if (!((timeStamp <= Time.time)
							  || Input.GetKeyDown(KeyCode.Mouse0)))
						{
							yield return null;
						}
						else break;
					}
					if (Game.mGameState != eGameState.Hold) break;
                    storyGui.close();
                    gameGui.enabled = true;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        Game.mGameState = eGameState.Normal;
						break;
                    }
                    break;
				}
                else if (JamonQuestState == 4)
				{
                    // State 4 has its own message, 491, which no other branch uses.
                    storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q4_DontSkipYourBreakfast", 491), eTalkType.friend);
                    timeStamp = Time.time + 5;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        if (!((timeStamp <= Time.time)
                              || Input.GetKeyDown(KeyCode.Mouse0)))
                        {
                            yield return null;
                        }
                        else break;
                    }
                    if (Game.mGameState != eGameState.Hold) break;
                    storyGui.close();
                    gameGui.enabled = true;
                    yield return new WaitForSeconds(1);
                    for (; ; )
                    {
                        if (Game.mGameState != eGameState.Hold) break;
                        Game.mGameState = eGameState.Normal;
                        break;
                    }
                    break;
                }
                else
                {
                    // An unknown state closes at once, as in the other three coroutines, with no
                    // line shown and no delay.
                    storyGui.close();
                    gameGui.enabled = true;
                    Game.mGameState = eGameState.Normal;
                    break;
                }
            }
        }
        yield break;
    }
    /// <summary>
    /// Main is empty, and nothing shown here calls it.
    /// </summary>
    public virtual void Main()
    {
    }
}

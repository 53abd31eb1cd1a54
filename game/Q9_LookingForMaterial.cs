/*
 * Runs two scripted conversations as coroutines on a host GameObject: speaker strings "Warthog"
 * and "Stein", and an in-scene object found by the name "Warthog". Each conversation picks its
 * lines from PlayerData.QuestState and moves the quest on through Game.sendQuestUpdate. The static
 * entry points TalkToWarthog and TalkToWarthogRepeat find or add this component on the object they
 * are given, then start the matching coroutine on it. Because of that, the coroutine's
 * GetComponent calls read the GameGui and StoryGui on that same object. Each coroutine claims the
 * shared Game.mGameState by switching it from Normal to Hold, shows localized lines one at a time
 * for up to five seconds each or until a left click, and checks for Hold again before every step.
 * On the completing paths it closes the story window, re-enables the game GUI, sets Normal again,
 * may take collected items out of CharacterData.current, and sends an objective text to the main
 * camera.
 */
using UnityEngine;
using System;

[Serializable]
public class Q9_LookingForMaterial : MonoBehaviour
{
    /// <summary>
    /// Entry point for the first conversation. nObject must not be null, because its GetComponent
    /// is called directly. The coroutine is started on the component found or added here, so it
    /// runs on nObject and reads its GUI components from there. Two quick calls start two
    /// coroutines, but only the first to pass the Normal check in TalkToWarthogEvent goes on. That
    /// check sets Hold at once, and coroutines resume one after another, so the second finds Hold
    /// and ends.
    /// </summary>
    public static  void TalkToWarthog ( GameObject nObject  )
    {
        Debug.Log("Q9_LookingForMaterial - TalkToWarthog");
        // GetComponent with a Type argument returns Component, hence the cast. Reusing an existing
        // component means a repeat call on the same object starts a new coroutine on that
        // component instead of adding a second copy.
        Q9_LookingForMaterial questObj = (Q9_LookingForMaterial) nObject.GetComponent(typeof(Q9_LookingForMaterial));
        // Unity's bool conversion on a Component is false both for a real null and for a destroyed
        // component, so either case leads to adding a fresh component.
        if ( !questObj  ) //Create if needed
        {
            questObj = (Q9_LookingForMaterial) nObject.AddComponent(typeof(Q9_LookingForMaterial));
        }
        // Checks the AddComponent result in the same Unity way. If no component is available, only
        // an error is logged and no conversation starts.
        if ( questObj  )
        {
            // The coroutine belongs to questObj, so Unity stops it if that component is destroyed
            // or its GameObject is deactivated. In that case the remaining steps, including
            // restoring Normal, do not run.
            questObj.StartCoroutine(questObj.TalkToWarthogEvent());
        }
        else
        {
            Debug.LogError("Cannot find Q9_LookingForMaterial");
        }
    }

    /// <summary>
    /// Two-objective conversation keyed on PlayerData.QuestState. State 0 shows the introduction
    /// and sends update 1. State 1 with at least three "m_zin1" items shows the hand-in, sends
    /// update 2 and removes three of them; with fewer it shows one reminder line. State 2 shows one
    /// closing line. Every line uses the same show, wait, poll, re-check pattern, and each nested
    /// block runs only while Game.mGameState is still Hold.
    /// </summary>
    public virtual System.Collections.IEnumerator TalkToWarthogEvent ()
    {
        // A short wait before anything else, so the state check and all later work happen in a
        // later frame than the StartCoroutine call. The static caller returns right away.
        yield return new WaitForSeconds(0.01f);
        // Only a Normal game state opens the conversation. In Hold or any other state the
        // coroutine ends here with no visible effect. Setting Hold on the next line acts as the
        // lock that the rest of this method keeps checking.
        if ( Game.mGameState == eGameState.Normal )
        {
            Game.mGameState = eGameState.Hold;
            // Looked up on this component's own GameObject, which is the nObject given to the
            // static entry point. If there is no GameGui there, gui is null and closing is
            // skipped.
            GameGui gui = (GameGui) GetComponent(typeof(GameGui));
            if ( gui  )
            {
                // Closing the game GUI here and setting gui.enabled at the end brackets the
                // conversation. Every branch below that closes the story window also re-enables
                // gui right after.
                gui.close();
            }
            // StoryGui is expected on the same object as this component, since messageGui is used
            // directly by the opening call and by every branch below.
            StoryGui messageGui = (StoryGui) GetComponent( typeof(StoryGui) );
            // Opens the story window with the two speaker names and the friend talk type before
            // any text is chosen. The newStoryMessage calls below supply the lines.
            messageGui.startStoryMessage( "Warthog", "Stein", eTalkType.friend );
            // Half a second with the window open before the player is turned and the first line is
            // picked.
            yield return new WaitForSeconds(0.5f);
            {
                GameObject player = Game.mPlayer;
                // GameObject.Find matches active objects by exact name and returns null when none
                // is found. Then the turn below is skipped and the dialog still goes ahead.
                GameObject npc = GameObject.Find("Warthog");
                if ( npc  &&  player  )
                {
                    // SendMessage calls a method named turnToPos on the player object's components
                    // and passes the NPC's world position. With Unity's default options, a missing
                    // receiver logs an error instead of throwing.
                    player.SendMessage("turnToPos", npc.transform.position);
                }
                // stTime holds the absolute Time.time at which the current line stops waiting for
                // a click. Each line sets it again to the current time plus five seconds.
                float stTime = 0;
                // Checked again after the half-second wait, because another script may have moved
                // the game state in the meantime. Every later wait is followed by the same check,
                // so leaving Hold ends the conversation at the next check.
                if ( Game.mGameState == eGameState.Hold)
                {
                    // The quest state is read once. The branch chosen here fixes the whole
                    // conversation, even if QuestState changes while the lines are shown.
                    int state = PlayerData.QuestState;
                    // State 0: nine introduction lines, message ids 901 to 909, then objective 1
                    // of 2 is reported.
                    if ( state == 0 )
                    {
                        // Each line passes the same speaker pair and talk type, plus a localized
                        // string looked up by this quest's key and a numeric message id.
                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",901), eTalkType.friend );
                        // Timing for every line: shown at Time.time 10.0, stTime becomes 15.0. The
                        // half-second wait resumes at about 10.5, then the loop below polls once
                        // per frame until Time.time reaches 15.0 or the left button goes down. A
                        // line therefore stays up for roughly 0.5 to 5 seconds.
                        stTime = Time.time + 5;
                        // GetKeyDown is true only in the frame the button is pressed. This wait
                        // means the frame of the click that ended the previous line is never
                        // polled again, so one click moves on by exactly one line. Clicks made
                        // during this half second are ignored.
                        yield return new WaitForSeconds(0.5f);
                        {
                            // Yielding null resumes on the next frame, so the condition is checked
                            // once per frame. The loop ends on whichever comes first: the deadline
                            // or a new left click.
                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                            {
                                yield return null;
                            }
                            // If the state left Hold while the line was shown, all remaining
                            // lines, the GUI restore and the quest update are skipped, and the
                            // coroutine ends here.
                            if ( Game.mGameState == eGameState.Hold )
                            {
                                // Second introduction line. The seven that follow, ids 903 to 909,
                                // repeat exactly this pattern, each nested one level deeper.
                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",902), eTalkType.friend );
                                stTime = Time.time + 5;
                                yield return new WaitForSeconds(0.5f);
                                {
                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                    {
                                        yield return null;
                                    }
                                    if ( Game.mGameState == eGameState.Hold )
                                    {
                                        // Third line of the introduction. Each nested block is
                                        // reached only after the previous line's wait and its Hold
                                        // check.
                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",903), eTalkType.friend );
                                        stTime = Time.time + 5;
                                        yield return new WaitForSeconds(0.5f);
                                        {
                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                            {
                                                yield return null;
                                            }
                                            if ( Game.mGameState == eGameState.Hold )
                                            {
                                                // Fourth line. stTime is set again here, so the
                                                // five-second limit counts from this line, not from
                                                // the start of the conversation.
                                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",904), eTalkType.friend );
                                                stTime = Time.time + 5;
                                                yield return new WaitForSeconds(0.5f);
                                                {
                                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                    {
                                                        yield return null;
                                                    }
                                                    if ( Game.mGameState == eGameState.Hold )
                                                    {
                                                        // Fifth line. It is reached only while the state is
                                                        // still Hold after four completed lines.
                                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",905), eTalkType.friend );
                                                        stTime = Time.time + 5;
                                                        yield return new WaitForSeconds(0.5f);
                                                        {
                                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                            {
                                                                yield return null;
                                                            }
                                                            if ( Game.mGameState == eGameState.Hold )
                                                            {
                                                                // Sixth line of nine.
                                                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",906), eTalkType.friend );
                                                                stTime = Time.time + 5;
                                                                yield return new WaitForSeconds(0.5f);
                                                                {
                                                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                    {
                                                                        yield return null;
                                                                    }
                                                                    if ( Game.mGameState == eGameState.Hold )
                                                                    {
                                                                        // Id 907 is also the single reminder line that the
                                                                        // state 1 branch shows when the player has fewer
                                                                        // than three "m_zin1" items.
                                                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",907), eTalkType.friend );
                                                                        stTime = Time.time + 5;
                                                                        yield return new WaitForSeconds(0.5f);
                                                                        {
                                                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                            {
                                                                                yield return null;
                                                                            }
                                                                            if ( Game.mGameState == eGameState.Hold )
                                                                            {
                                                                                // Eighth line.
                                                                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",908), eTalkType.friend );
                                                                                stTime = Time.time + 5;
                                                                                yield return new WaitForSeconds(0.5f);
                                                                                {
                                                                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                                    {
                                                                                        yield return null;
                                                                                    }
                                                                                    if ( Game.mGameState == eGameState.Hold )
                                                                                    {
                                                                                        // Last of the nine introduction lines. After its
                                                                                        // wait, the window closes.
                                                                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",909), eTalkType.friend );
                                                                                        stTime = Time.time + 5;
                                                                                        yield return new WaitForSeconds(0.5f);
                                                                                        {
                                                                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                                            {
                                                                                                yield return null;
                                                                                            }
                                                                                            // Final check before teardown. The quest moves on
                                                                                            // only if this check passes and the one after the
                                                                                            // one-second wait passes too.
                                                                                            if ( Game.mGameState == eGameState.Hold )
                                                                                            {
                                                                                                // Closes the story window first, then restores the
                                                                                                // game GUI. This is the reverse of the opening
                                                                                                // order, where the game GUI was closed before the
                                                                                                // story window opened.
                                                                                                messageGui.close();
                                                                                                // Restores the GameGui found before the first wait.
                                                                                                // The restore happens here, before the last wait, so
                                                                                                // the game GUI is back while the state is still
                                                                                                // Hold.
                                                                                                gui.enabled = true;
                                                                                                // One second with the window closed but the state
                                                                                                // still Hold, so Normal comes back only a second
                                                                                                // after the last line.
                                                                                                yield return new WaitForSeconds(1);
                                                                                                {
                                                                                                    // Checked once more after that second. If another
                                                                                                    // script has moved the state out of Hold by now, no
                                                                                                    // update is sent even though every line was shown.
                                                                                                    if ( Game.mGameState == eGameState.Hold )
                                                                                                    {
                                                                                                        // Releasing the lock before the update means a later
                                                                                                        // call to either static entry point can start a new
                                                                                                        // conversation again.
                                                                                                        Game.mGameState = eGameState.Normal;
                                                                                                        // Passes 1, the state number handled by the state 1
                                                                                                        // branch below. Update and message happen only on
                                                                                                        // this fully completed path.
                                                                                                        Game.sendQuestUpdate(1);
                                                                                                        // The objective text is a fixed English string, not
                                                                                                        // a Language message. SendMessage sends it to a
                                                                                                        // newGameMessage method on the main camera's
                                                                                                        // components.
                                                                                                        Camera.main.SendMessage( "newGameMessage", ("Quest Objective 1/2: Talk to Stein")  );
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // State 1 splits on inventory: enough "m_zin1" items leads to the hand-in
                        // dialog, too few to a single reminder line.
                        if ( state == 1 )
                        {
                            // The count is read once, before the dialog starts. Example: with
                            // exactly 3, the test 3 >= 3 holds and the hand-in runs; with 2, 2 >=
                            // 3 fails and the reminder below is shown.
                            if ( CharacterData.current.getItemTotalNum("m_zin1") >= 3 )
                            {
                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",921), eTalkType.friend );
                                stTime = Time.time + 5;
                                yield return new WaitForSeconds(0.5f);
                                {
                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                    {
                                        yield return null;
                                    }
                                    if ( Game.mGameState == eGameState.Hold )
                                    {
                                        // Second hand-in line. It is skipped, together with
                                        // everything after it, if Hold was lost during the first.
                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",922), eTalkType.friend );
                                        stTime = Time.time + 5;
                                        yield return new WaitForSeconds(0.5f);
                                        {
                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                            {
                                                yield return null;
                                            }
                                            if ( Game.mGameState == eGameState.Hold )
                                            {
                                                // Third hand-in line.
                                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",923), eTalkType.friend );
                                                stTime = Time.time + 5;
                                                yield return new WaitForSeconds(0.5f);
                                                {
                                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                    {
                                                        yield return null;
                                                    }
                                                    if ( Game.mGameState == eGameState.Hold )
                                                    {
                                                        // Id 924 here is also the only line the state 2
                                                        // branch shows.
                                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",924), eTalkType.friend );
                                                        stTime = Time.time + 5;
                                                        yield return new WaitForSeconds(0.5f);
                                                        {
                                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                            {
                                                                yield return null;
                                                            }
                                                            if ( Game.mGameState == eGameState.Hold )
                                                            {
                                                                // Fifth hand-in line.
                                                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",925), eTalkType.friend );
                                                                stTime = Time.time + 5;
                                                                yield return new WaitForSeconds(0.5f);
                                                                {
                                                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                    {
                                                                        yield return null;
                                                                    }
                                                                    if ( Game.mGameState == eGameState.Hold )
                                                                    {
                                                                        // Sixth hand-in line.
                                                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",926), eTalkType.friend );
                                                                        stTime = Time.time + 5;
                                                                        yield return new WaitForSeconds(0.5f);
                                                                        {
                                                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                            {
                                                                                yield return null;
                                                                            }
                                                                            if ( Game.mGameState == eGameState.Hold )
                                                                            {
                                                                                // Last hand-in line. After it, the window closes and
                                                                                // the items are taken.
                                                                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",927), eTalkType.friend );
                                                                                stTime = Time.time + 5;
                                                                                yield return new WaitForSeconds(0.5f);
                                                                                {
                                                                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                                    {
                                                                                        yield return null;
                                                                                    }
                                                                                    // Teardown check. If it fails, neither the update
                                                                                    // nor the item removal below happens, so the player
                                                                                    // keeps the items.
                                                                                    if ( Game.mGameState == eGameState.Hold )
                                                                                    {
                                                                                        messageGui.close();
                                                                                        // Game GUI is restored before the one-second pause,
                                                                                        // the same as at the end of the introduction.
                                                                                        gui.enabled = true;
                                                                                        yield return new WaitForSeconds(1);
                                                                                        {
                                                                                            // Update and removal depend on this check, made one
                                                                                            // second after the window closed. Without them, the
                                                                                            // next talk reads the same quest state and offers
                                                                                            // the hand-in again, unless something else has
                                                                                            // changed it.
                                                                                            if ( Game.mGameState == eGameState.Hold )
                                                                                            {
                                                                                                Game.mGameState = eGameState.Normal;
                                                                                                // Passes 2, matching the state 2 branch below. The
                                                                                                // update is sent before the items are taken.
                                                                                                Game.sendQuestUpdate(2);
                                                                                                // Asks for 3 to be removed, the same count the
                                                                                                // inventory test required. More than three in
                                                                                                // inventory still pass the test, and only three are
                                                                                                // requested here.
                                                                                                CharacterData.current.removeInventory("m_zin1", 3);
                                                                                                // Reports objective 2 of 2 with a fixed string, the
                                                                                                // same way as the introduction does.
                                                                                                Camera.main.SendMessage( "newGameMessage", ("Quest Objective 2/2: Talk to Stein")  );
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Reminder path for state 1 without enough items: one line, id
                                // 907, reused from the introduction. This path sends no quest
                                // update and removes nothing.
                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",907), eTalkType.friend );
                                stTime = Time.time + 5;
                                // A one-second wait here instead of half a second, so the click
                                // window is about four seconds. Shown at 20.0, the deadline is
                                // 25.0 and polling starts around 21.0.
                                yield return new WaitForSeconds(1);
                                {
                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                    {
                                        yield return null;
                                    }
                                    // Losing Hold during the reminder skips closing the window and
                                    // restoring the GUI, exactly as in the longer sequences.
                                    if ( Game.mGameState == eGameState.Hold )
                                    {
                                        // Same teardown as the completing paths, without any quest
                                        // or inventory change.
                                        messageGui.close();
                                        gui.enabled = true;
                                        yield return new WaitForSeconds(1);
                                        {
                                            // Normal comes back only if Hold has survived the
                                            // final second. Here that is the only effect of this
                                            // block.
                                            if ( Game.mGameState == eGameState.Hold )
                                            {
                                                Game.mGameState = eGameState.Normal;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // State 2, after the hand-in: one line, id 924, then the window closes
                            // and Normal returns with no further quest change.
                            if ( state == 2 )
                            {
                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",924), eTalkType.friend );
                                stTime = Time.time + 5;
                                // One-second wait, the same as on the reminder path, which leaves
                                // about four seconds of polling before the five-second deadline.
                                yield return new WaitForSeconds(1);
                                {
                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                    {
                                        yield return null;
                                    }
                                    if ( Game.mGameState == eGameState.Hold )
                                    {
                                        // Closes the story window and restores the game GUI before
                                        // the final second of Hold.
                                        messageGui.close();
                                        gui.enabled = true;
                                        yield return new WaitForSeconds(1);
                                        {
                                            // The closing branch changes only the game state. No
                                            // update or objective message is sent.
                                            if ( Game.mGameState == eGameState.Hold )
                                            {
                                                Game.mGameState = eGameState.Normal;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Entry point for the second conversation, using the same find-or-add component pattern as
    /// TalkToWarthog but starting TalkToWarthogRepeatEvent. Both coroutines take the same
    /// Normal-to-Hold lock, so their dialogs cannot overlap.
    /// </summary>
    public static  void TalkToWarthogRepeat ( GameObject nObject  )
    {
        Debug.Log("Q9_LookingForMaterial - TalktoJamon");
        // Shares the component with TalkToWarthog when both are called on the same object. Each
        // call still starts its own coroutine on it.
        Q9_LookingForMaterial questObj = (Q9_LookingForMaterial) nObject.GetComponent(typeof(Q9_LookingForMaterial));
        if ( !questObj  ) //Create if needed
        {
            questObj = (Q9_LookingForMaterial) nObject.AddComponent(typeof(Q9_LookingForMaterial));
        }
        // Same Unity null-or-destroyed test as before. If it fails, only an error is logged.
        if ( questObj  )
        {
            // Coroutine lifetime is tied to questObj and its GameObject, as in TalkToWarthog.
            questObj.StartCoroutine(questObj.TalkToWarthogRepeatEvent());
        }
        else
        {
            Debug.LogError("Cannot find Q9_LookingForMaterial");
        }
    }

    /// <summary>
    /// Three-objective conversation on the same PlayerData.QuestState. State 0 shows ids 951 to 956
    /// and sends update 1. State 1 needs at least five "m_zin1", sends update 2 and asks for five
    /// to be removed. State 2 needs at least three "m_peb1" and at least one "m_peb2", sends update
    /// 3 and asks for those amounts to be removed. State 3 shows one closing line. The same state
    /// numbers lead to different requirements and texts than in TalkToWarthogEvent.
    /// </summary>
    public virtual System.Collections.IEnumerator TalkToWarthogRepeatEvent ()
    {
        // Pushes the rest of the coroutine to a later frame, as in TalkToWarthogEvent.
        yield return new WaitForSeconds(0.01f);
        // Conversation starts only from Normal. Any other state, including a Hold set by either
        // conversation, ends this coroutine at once.
        if ( Game.mGameState == eGameState.Normal )
        {
            Game.mGameState = eGameState.Hold;
            // GameGui is again taken from this component's object and closed only if present.
            GameGui gui = (GameGui) GetComponent(typeof(GameGui));
            if ( gui  )
            {
                gui.close();
            }
            // Story window component from the same object. It is used directly from here on.
            StoryGui messageGui = (StoryGui) GetComponent( typeof(StoryGui) );
            messageGui.startStoryMessage( "Warthog", "Stein", eTalkType.friend );
            // Half a second before turning the player and choosing lines, as in the first
            // conversation.
            yield return new WaitForSeconds(0.5f);
            {
                GameObject player = Game.mPlayer;
                // No active object with this exact name means no turn; the dialog still runs.
                GameObject npc = GameObject.Find("Warthog");
                if ( npc  &&  player  )
                {
                    // Same turnToPos message to the player as in the first conversation, with the
                    // NPC's current world position.
                    player.SendMessage("turnToPos", npc.transform.position);
                }
                float stTime = 0;
                // First Hold check after the opening wait. From here on, every wait is followed by
                // one.
                if ( Game.mGameState == eGameState.Hold)
                {
                    // Read once. The branch chosen here holds for the whole conversation.
                    int state = PlayerData.QuestState;
                    // State 0: six lines, ids 951 to 956, then objective 1 of 3.
                    if ( state == 0 )
                    {
                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",951), eTalkType.friend );
                        // Five-second deadline from now, and the half-second wait keeps the click
                        // that ended the previous step from counting again.
                        stTime = Time.time + 5;
                        yield return new WaitForSeconds(0.5f);
                        {
                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                            {
                                yield return null;
                            }
                            if ( Game.mGameState == eGameState.Hold )
                            {
                                // Second of six. The remaining four, ids 953 to 956, follow the
                                // same nested pattern.
                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",952), eTalkType.friend );
                                stTime = Time.time + 5;
                                yield return new WaitForSeconds(0.5f);
                                {
                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                    {
                                        yield return null;
                                    }
                                    if ( Game.mGameState == eGameState.Hold )
                                    {
                                        // Id 953 is also the single reminder line for state 1
                                        // without enough items.
                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",953), eTalkType.friend );
                                        stTime = Time.time + 5;
                                        yield return new WaitForSeconds(0.5f);
                                        {
                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                            {
                                                yield return null;
                                            }
                                            if ( Game.mGameState == eGameState.Hold )
                                            {
                                                // Fourth line of six.
                                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",954), eTalkType.friend );
                                                stTime = Time.time + 5;
                                                yield return new WaitForSeconds(0.5f);
                                                {
                                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                    {
                                                        yield return null;
                                                    }
                                                    if ( Game.mGameState == eGameState.Hold )
                                                    {
                                                        // Ids 965 and 966 elsewhere belong to the other
                                                        // branches. This sequence ends at 956.
                                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",955), eTalkType.friend );
                                                        stTime = Time.time + 5;
                                                        yield return new WaitForSeconds(0.5f);
                                                        {
                                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                            {
                                                                yield return null;
                                                            }
                                                            if ( Game.mGameState == eGameState.Hold )
                                                            {
                                                                // Last introduction line of this conversation.
                                                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",956), eTalkType.friend );
                                                                stTime = Time.time + 5;
                                                                yield return new WaitForSeconds(0.5f);
                                                                {
                                                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                    {
                                                                        yield return null;
                                                                    }
                                                                    // Teardown runs only if Hold survived the last line.
                                                                    if ( Game.mGameState == eGameState.Hold )
                                                                    {
                                                                        messageGui.close();
                                                                        gui.enabled = true;
                                                                        // The second of Hold after closing is the same as in
                                                                        // TalkToWarthogEvent.
                                                                        yield return new WaitForSeconds(1);
                                                                        {
                                                                            if ( Game.mGameState == eGameState.Hold )
                                                                            {
                                                                                // Unlocks before the update, so a later call to
                                                                                // either entry point can start a conversation.
                                                                                Game.mGameState = eGameState.Normal;
                                                                                // Passes 1, matching the state 1 branch below.
                                                                                Game.sendQuestUpdate(1);
                                                                                // The objective counter reads "/3" here, against
                                                                                // "/2" in TalkToWarthogEvent.
                                                                                Camera.main.SendMessage( "newGameMessage", ("Quest Objective 1/3: Talk to Stein")  );
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // State 1 here needs more "m_zin1" than the first conversation's state 1.
                        if ( state == 1 )
                        {
                            // Threshold of five. For example, 4 fails 4 >= 5 and gets the
                            // reminder, while 5 passes. The count is read only here, before the
                            // dialog.
                            if ( CharacterData.current.getItemTotalNum("m_zin1") >= 5 )
                            {
                                // Six hand-in lines, ids 961 to 966.
                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",961), eTalkType.friend );
                                stTime = Time.time + 5;
                                yield return new WaitForSeconds(0.5f);
                                {
                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                    {
                                        yield return null;
                                    }
                                    if ( Game.mGameState == eGameState.Hold )
                                    {
                                        // Second hand-in line. Losing Hold from here on leaves the
                                        // items in place.
                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",962), eTalkType.friend );
                                        stTime = Time.time + 5;
                                        yield return new WaitForSeconds(0.5f);
                                        {
                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                            {
                                                yield return null;
                                            }
                                            if ( Game.mGameState == eGameState.Hold )
                                            {
                                                // Third hand-in line.
                                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",963), eTalkType.friend );
                                                stTime = Time.time + 5;
                                                yield return new WaitForSeconds(0.5f);
                                                {
                                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                    {
                                                        yield return null;
                                                    }
                                                    if ( Game.mGameState == eGameState.Hold )
                                                    {
                                                        // Fourth hand-in line.
                                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",964), eTalkType.friend );
                                                        stTime = Time.time + 5;
                                                        yield return new WaitForSeconds(0.5f);
                                                        {
                                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                            {
                                                                yield return null;
                                                            }
                                                            if ( Game.mGameState == eGameState.Hold )
                                                            {
                                                                // Id 965 is also the first of the two reminder lines
                                                                // in state 2.
                                                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",965), eTalkType.friend );
                                                                stTime = Time.time + 5;
                                                                yield return new WaitForSeconds(0.5f);
                                                                {
                                                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                    {
                                                                        yield return null;
                                                                    }
                                                                    if ( Game.mGameState == eGameState.Hold )
                                                                    {
                                                                        // Last hand-in line. Id 966 also ends the state 2
                                                                        // reminder.
                                                                        messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",966), eTalkType.friend );
                                                                        stTime = Time.time + 5;
                                                                        yield return new WaitForSeconds(0.5f);
                                                                        {
                                                                            while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                            {
                                                                                yield return null;
                                                                            }
                                                                            // Teardown check. Update and item removal both
                                                                            // depend on this check and on the one after the next
                                                                            // wait.
                                                                            if ( Game.mGameState == eGameState.Hold )
                                                                            {
                                                                                messageGui.close();
                                                                                // Game GUI is restored before the final second of
                                                                                // Hold.
                                                                                gui.enabled = true;
                                                                                yield return new WaitForSeconds(1);
                                                                                {
                                                                                    if ( Game.mGameState == eGameState.Hold )
                                                                                    {
                                                                                        // Unlocks first. The update and the removal follow
                                                                                        // in this order.
                                                                                        Game.mGameState = eGameState.Normal;
                                                                                        // Passes 2, matching the state 2 branch below.
                                                                                        Game.sendQuestUpdate(2);
                                                                                        // Asks for five to be removed, the same count the
                                                                                        // threshold above required.
                                                                                        CharacterData.current.removeInventory("m_zin1", 5);
                                                                                        // Reports objective 2 of 3 with a fixed string.
                                                                                        Camera.main.SendMessage( "newGameMessage", ("Quest Objective 2/3: Talk to Stein")  );
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Reminder for state 1 without five items: one line, id 953,
                                // reused from the state 0 sequence. No update, no removal.
                                messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",953), eTalkType.friend );
                                stTime = Time.time + 5;
                                // One-second wait, so this line accepts clicks for about four of
                                // its five seconds.
                                yield return new WaitForSeconds(1);
                                {
                                    while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                    {
                                        yield return null;
                                    }
                                    // The story window is closed only if Hold survived the
                                    // reminder.
                                    if ( Game.mGameState == eGameState.Hold )
                                    {
                                        messageGui.close();
                                        gui.enabled = true;
                                        // Final second before Normal returns. This is the only
                                        // state change on this path.
                                        yield return new WaitForSeconds(1);
                                        {
                                            if ( Game.mGameState == eGameState.Hold )
                                            {
                                                Game.mGameState = eGameState.Normal;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // State 2 here is a third objective that needs two kinds of items, not
                            // a closing line as in TalkToWarthogEvent.
                            if ( state == 2 )
                            {
                                // Both minimums must be met. The && means the "m_peb2" count is
                                // not asked for when "m_peb1" is below three. Example: 3 and 0
                                // fail on the second test and go to the reminder; 4 and 1 pass.
                                if ( ( CharacterData.current.getItemTotalNum("m_peb1") >= 3 ) && ( CharacterData.current.getItemTotalNum("m_peb2") >= 1 ) )
                                {
                                    // Five hand-in lines, ids 971 to 975.
                                    messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",971), eTalkType.friend );
                                    stTime = Time.time + 5;
                                    yield return new WaitForSeconds(0.5f);
                                    {
                                        while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                        {
                                            yield return null;
                                        }
                                        if ( Game.mGameState == eGameState.Hold )
                                        {
                                            // Id 972 is also the single line shown in state 3.
                                            messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",972), eTalkType.friend );
                                            stTime = Time.time + 5;
                                            yield return new WaitForSeconds(0.5f);
                                            {
                                                while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                {
                                                    yield return null;
                                                }
                                                if ( Game.mGameState == eGameState.Hold )
                                                {
                                                    // Third of five.
                                                    messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",973), eTalkType.friend );
                                                    stTime = Time.time + 5;
                                                    yield return new WaitForSeconds(0.5f);
                                                    {
                                                        while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                        {
                                                            yield return null;
                                                        }
                                                        if ( Game.mGameState == eGameState.Hold )
                                                        {
                                                            // Fourth of five.
                                                            messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",974), eTalkType.friend );
                                                            stTime = Time.time + 5;
                                                            yield return new WaitForSeconds(0.5f);
                                                            {
                                                                while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                {
                                                                    yield return null;
                                                                }
                                                                if ( Game.mGameState == eGameState.Hold )
                                                                {
                                                                    // Last hand-in line of this objective.
                                                                    messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",975), eTalkType.friend );
                                                                    stTime = Time.time + 5;
                                                                    yield return new WaitForSeconds(0.5f);
                                                                    {
                                                                        while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                                        {
                                                                            yield return null;
                                                                        }
                                                                        // Teardown check. The update and both removals wait
                                                                        // on it and on the one after the pause.
                                                                        if ( Game.mGameState == eGameState.Hold )
                                                                        {
                                                                            messageGui.close();
                                                                            gui.enabled = true;
                                                                            // One second of Hold with the window closed before
                                                                            // the last check.
                                                                            yield return new WaitForSeconds(1);
                                                                            {
                                                                                if ( Game.mGameState == eGameState.Hold )
                                                                                {
                                                                                    // Unlocks, then sends update 3 and takes both item
                                                                                    // kinds, all behind the same check.
                                                                                    Game.mGameState = eGameState.Normal;
                                                                                    // Passes 3, matching the state 3 branch below.
                                                                                    Game.sendQuestUpdate(3);
                                                                                    // Asks for three "m_peb1" to be removed, the amount
                                                                                    // the test above required.
                                                                                    CharacterData.current.removeInventory("m_peb1", 3);
                                                                                    // Asks for one "m_peb2" to be removed, the amount
                                                                                    // the test above required.
                                                                                    CharacterData.current.removeInventory("m_peb2", 1);
                                                                                    // Reports objective 3 of 3 with a fixed string.
                                                                                    Camera.main.SendMessage( "newGameMessage", ("Quest Objective 3/3: Talk to Stein")  );
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Reminder for state 2 without the items: two lines, ids 965
                                    // and 966, the same ids that end the state 1 hand-in. Unlike
                                    // the single-line reminders, these use the half-second wait.
                                    messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",965), eTalkType.friend );
                                    stTime = Time.time + 5;
                                    yield return new WaitForSeconds(0.5f);
                                    {
                                        while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                        {
                                            yield return null;
                                        }
                                        if ( Game.mGameState == eGameState.Hold )
                                        {
                                            // Second reminder line, shown only if Hold lasted
                                            // through the first.
                                            messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",966), eTalkType.friend );
                                            stTime = Time.time + 5;
                                            yield return new WaitForSeconds(0.5f);
                                            {
                                                while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                                {
                                                    yield return null;
                                                }
                                                if ( Game.mGameState == eGameState.Hold )
                                                {
                                                    // Closes the window after both reminder lines. No
                                                    // update, no item change.
                                                    messageGui.close();
                                                    gui.enabled = true;
                                                    yield return new WaitForSeconds(1);
                                                    {
                                                        // Normal returns only if Hold survived the final
                                                        // second.
                                                        if ( Game.mGameState == eGameState.Hold )
                                                        {
                                                            Game.mGameState = eGameState.Normal;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // State 3: one line, id 972, then the window closes. No quest
                                // update and no item change.
                                if ( state == 3 )
                                {
                                    messageGui.newStoryMessage( "Warthog", "Stein", Language.getMessage("Q9_LookingForMaterial",972), eTalkType.friend );
                                    stTime = Time.time + 5;
                                    // One-second wait, leaving about four seconds of polling
                                    // before the five-second deadline.
                                    yield return new WaitForSeconds(1);
                                    {
                                        while ( stTime > Time.time  &&  !Input.GetKeyDown(KeyCode.Mouse0) )
                                        {
                                            yield return null;
                                        }
                                        if ( Game.mGameState == eGameState.Hold )
                                        {
                                            // Same teardown as the other single-line paths.
                                            messageGui.close();
                                            gui.enabled = true;
                                            yield return new WaitForSeconds(1);
                                            {
                                                // Sets the state back to Normal after the final
                                                // second, if nothing else changed it.
                                                if ( Game.mGameState == eGameState.Hold )
                                                {
                                                    Game.mGameState = eGameState.Normal;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Has an empty body. Being public virtual, a subclass can override it.
    /// </summary>
    public virtual void Main ()
    {
    }
    
}

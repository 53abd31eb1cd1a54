/*
 * Plays a two-step quest's talk scenes with Nico and Panther as Unity coroutines: each scene shows
 * a series of localized story lines and can move the quest forward. Each static entry method takes
 * the GameObject that hosts the dialogue, reuses or adds this component on it, and starts the
 * matching coroutine there, so the GameGui and StoryGui lookups resolve on that same object. A
 * coroutine runs only when Game.mGameState is Normal. It switches that shared state to Hold for
 * the whole scene and picks its lines from PlayerData.QuestState, handling the values 0, 1 and 2.
 * Every line stays until five seconds after it appears or until a mouse click, and Hold is
 * re-checked before each step, so anything else changing the state ends the scene at that point.
 * Only the Nico scenes call Game.sendQuestUpdate: first with 1, then with 2 once an item count
 * reaches a threshold; the Panther scenes only talk.
 */
using System;
using UnityEngine;

[Serializable]
public class Q61_NicoNeedHelp : MonoBehaviour
{
    /// <summary>
    /// Entry point for the first Nico scene. nObject must be the object that carries StoryGui,
    /// because the coroutine looks it up on its own GameObject. A call made while any scene is
    /// running still starts a coroutine, but that coroutine exits at once because the state is
    /// Hold.
    /// </summary>
    public static void TalkToNico(GameObject nObject)
    {
        Debug.Log("Q61_NicoNeedHelp - TalkToNico");

        var quest = (Q61_NicoNeedHelp)nObject.GetComponent(typeof(Q61_NicoNeedHelp));
        // AddComponent runs only when GetComponent found nothing, so repeated calls on the same
        // object reuse one instance instead of stacking copies.
        if (!quest) quest = (Q61_NicoNeedHelp)nObject.AddComponent(typeof(Q61_NicoNeedHelp));

        // The coroutine belongs to quest, so Unity stops it if that component is destroyed or its
        // GameObject is deactivated, and the scene then stays wherever it was.
        if (quest)
            quest.StartCoroutine_Auto(quest.TalkToNicoEvent());
        else 
            Debug.LogError("Cannot find Q61_NicoNeedHelp");
    }

	/// <summary>
	/// Plays Nico's scene for the current quest state. State 0 shows six lines and ends with quest
	/// update 1. State 1 checks the count of "t_all6" items: it either replays a reminder line, or
	/// shows three lines and sends update 2. State 2 only replays one closing line.
	/// </summary>
	public virtual System.Collections.IEnumerator TalkToNicoEvent()
	{
        // Guard that keeps scenes from overlapping: every scene sets Hold right below, and every
        // scene needs Normal to begin.
        if (Game.mGameState == eGameState.Normal)
        {
            // From here until the end, each step goes on only while the state is still Hold.
            Game.mGameState = eGameState.Hold;
            // GameGui is optional at this point and is closed only if present; the closing
            // sequences turn it back on by setting enabled.
            var gameGui = (GameGui)GetComponent(typeof(GameGui)); if (gameGui) gameGui.close();
            // StoryGui is taken from the same GameObject as this component, which is why the entry
            // methods must be given that object.
            var storyGui = (StoryGui)GetComponent(typeof(StoryGui));
            // Opens the story window with the speaker name first; the actual lines are passed in
            // later through newStoryMessage.
            storyGui.startStoryMessage("none", "Nico", eTalkType.friend);

            // Gives the window half a second before the player is turned and the quest state is
            // read.
            yield return new WaitForSeconds(0.5f);

            var player = Game.mPlayer;
            // The player is turned toward the object named MiniCat, not one named Nico. If either
            // object is missing, the turn is skipped and the scene goes on.
            var target = GameObject.Find("MiniCat");
            if (target && player) player.SendMessage("turnToPos", target.transform.position);

            // endTime is set again before every line and is the deadline that each click loop
            // compares against.
            var endTime = 0f;

            // Something else may have changed the shared state during the half-second wait; in
            // that case no line is shown and the scene ends here.
            if (Game.mGameState == eGameState.Hold)
            {
                // QuestState is read once, so a change made during the scene does not switch
                // branches partway through.
                int state = PlayerData.QuestState;

                if (state == 0)
                {
                    // Each step follows one pattern: show a line, set a deadline five seconds from
                    // now, wait half a second, then poll every frame until the deadline passes or
                    // the left mouse button goes down. For example, a line shown at Time.time 20
                    // gets endTime 25, clicks count from 20.5 on, and the line advances at the
                    // first click or at 25 at the latest.
                    storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6101), eTalkType.friend);
                    endTime = Time.time + 5f;

                    // The loop that ended the previous line exits in the frame of the click, and
                    // this line is set in that same frame. Without this wait, GetKeyDown would
                    // still be true when checked here, and the same click would skip the new line
                    // at once.
                    yield return new WaitForSeconds(0.5f);

                    // yield return null resumes on the next frame, so the time and the mouse are
                    // checked once per frame.
                    while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                        yield return null;

                    // Before every step the state must still be Hold; if it is not, the scene
                    // stops here and the GUIs are left as they are.
                    if (Game.mGameState == eGameState.Hold)
                    {
                        storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6102), eTalkType.friend);
                        endTime = Time.time + 5f;

                        yield return new WaitForSeconds(0.5f);

                        while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                            yield return null;

                        if (Game.mGameState == eGameState.Hold)
                        {
                            storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6103), eTalkType.friend);
                            endTime = Time.time + 5f;

                            yield return new WaitForSeconds(0.5f);

                            while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                yield return null;

                            if (Game.mGameState == eGameState.Hold)
                            {
                                storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6104), eTalkType.friend);
                                endTime = Time.time + 5f;

                                yield return new WaitForSeconds(0.5f);

                                while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                    yield return null;

                                if (Game.mGameState == eGameState.Hold)
                                {
                                    storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6105), eTalkType.friend);
                                    endTime = Time.time + 5f;

                                    yield return new WaitForSeconds(0.5f);

                                    while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                        yield return null;

                                    if (Game.mGameState == eGameState.Hold)
                                    {
                                        storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6106), eTalkType.friend);
                                        endTime = Time.time + 5f;

                                        yield return new WaitForSeconds(0.5f);

                                        while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                            yield return null;

                                        if (Game.mGameState == eGameState.Hold)
                                        {
                                            // Closing sequence: the story window is closed and
                                            // GameGui is turned back on, but mGameState stays Hold
                                            // for one more second.
                                            storyGui.close();
                                            gameGui.enabled = true;

                                            // During this second, any new talk call finds Hold and
                                            // its coroutine returns at once, so nothing can start
                                            // a scene right after the last line closes.
                                            yield return new WaitForSeconds(1.0f);

                                            // Normal is restored only if nothing else changed the
                                            // state during the wait.
                                            if (Game.mGameState == eGameState.Hold)
                                            {
                                                Game.mGameState = eGameState.Normal;
                                                // Moves the quest to its first objective. This
                                                // happens only on the full state-0 path, after all
                                                // six lines, and after the state is already back to
                                                // Normal.
                                                Game.sendQuestUpdate(1);
                                                // The objective text goes to the main camera by
                                                // SendMessage, so it appears only if a component
                                                // there has a newGameMessage method.
                                                Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Nico");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (state == 1)
                {
                    // State 1 branches on how many "t_all6" items the current character holds. A
                    // count of zero or less replays the last state-0 line; one or more plays the
                    // hand-in lines. Example: a count of 1 passes here, while the repeat scene
                    // further down needs at least 2.
                    if (CharacterData.current.getItemTotalNum("t_all6") <= 0)
                    {
                        storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6106), eTalkType.friend);
                        endTime = Time.time + 5f;

                        // This single reminder line waits a full second before polling, so it
                        // stays on screen for at least one second and at most five.
                        yield return new WaitForSeconds(1.0f);

                        while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                            yield return null;

                        if (Game.mGameState == eGameState.Hold)
                        {
                            // The reminder path closes the same way as the others but sends no
                            // quest update, so QuestState stays at 1.
                            storyGui.close();
                            gameGui.enabled = true;

                            yield return new WaitForSeconds(1.0f);

                            if (Game.mGameState == eGameState.Hold)
                                Game.mGameState = eGameState.Normal;
                        }
                    }
                    else
                    {
                        // The hand-in path shows three lines with the same five-second,
                        // click-to-advance pattern.
                        storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6121), eTalkType.friend);
                        endTime = Time.time + 5f;

                        yield return new WaitForSeconds(0.5f);

                        while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                            yield return null;

                        if (Game.mGameState == eGameState.Hold)
                        {
                            storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6122), eTalkType.friend);
                            endTime = Time.time + 5f;

                            yield return new WaitForSeconds(0.5f);

                            while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                yield return null;

                            if (Game.mGameState == eGameState.Hold)
                            {
                                storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6123), eTalkType.friend);
                                endTime = Time.time + 5f;

                                yield return new WaitForSeconds(0.5f);

                                while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                    yield return null;

                                if (Game.mGameState == eGameState.Hold)
                                {
                                    storyGui.close();
                                    gameGui.enabled = true;

                                    yield return new WaitForSeconds(1.0f);

                                    if (Game.mGameState == eGameState.Hold)
                                    {
                                        Game.mGameState = eGameState.Normal;
                                        // Moves the quest to its second objective, again only
                                        // after every line was reached with the state still Hold.
                                        Game.sendQuestUpdate(2);
                                        Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Nico");
                                    }
                                }
                            }
                        }
                    }
                }
                else if (state == 2)
                {
                    // State 2 replays the last hand-in line and closes, without any quest update.
                    storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6123), eTalkType.friend);
                    endTime = Time.time + 5f;

                    yield return new WaitForSeconds(1.0f);

                    while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                        yield return null;

                    if (Game.mGameState == eGameState.Hold)
                    {
                        storyGui.close();
                        gameGui.enabled = true;

                        yield return new WaitForSeconds(1.0f);

                        if (Game.mGameState == eGameState.Hold)
                            Game.mGameState = eGameState.Normal;
                    }                    
                }
            }
        }
	}

    /// <summary>
    /// Entry point for the first Panther scene. It works like TalkToNico, reusing or adding this
    /// component on nObject and starting TalkToPantherEvent there.
    /// </summary>
    public static void TalkToPanther(GameObject nObject)
    {
        Debug.Log("Q61_NicoNeedHelp - TalkToPanther");

        var quest = (Q61_NicoNeedHelp)nObject.GetComponent(typeof(Q61_NicoNeedHelp));
        if (!quest) quest = (Q61_NicoNeedHelp)nObject.AddComponent(typeof(Q61_NicoNeedHelp));

        if (quest)
            quest.StartCoroutine_Auto(quest.TalkToPantherEvent());
        else
            Debug.LogError("Cannot find Q61_NicoNeedHelp");
    }

    /// <summary>
    /// Plays Panther's scene. States 0 and 1 share four lines and state 2 shows one line. No branch
    /// checks items or sends a quest update, so talking to Panther never moves the quest forward.
    /// </summary>
    public virtual System.Collections.IEnumerator TalkToPantherEvent()
    {
        if (Game.mGameState == eGameState.Normal)
        {
            Game.mGameState = eGameState.Hold;
            var gameGui = (GameGui)GetComponent(typeof(GameGui)); if (gameGui) gameGui.close();
            var storyGui = (StoryGui)GetComponent(typeof(StoryGui));
            storyGui.startStoryMessage("none", "Panther", eTalkType.friend);

            yield return new WaitForSeconds(0.5f);

            var player = Game.mPlayer;
            // GameObject.Find returns only active objects, so if no active object named Panther
            // exists, the turn is skipped.
            var target = GameObject.Find("Panther");
            if (target && player) player.SendMessage("turnToPos", target.transform.position);

            var endTime = 0f;

            if (Game.mGameState == eGameState.Hold)
            {
                int state = PlayerData.QuestState;

                // States 0 and 1 get the same four lines, so Panther says the same thing before
                // and after the first objective.
                if (state == 0 || state == 1)
                {
                    storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q61_NicoNeedHelp", 6111), eTalkType.friend);
                    endTime = Time.time + 5f;

                    yield return new WaitForSeconds(0.5f);

                    while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                        yield return null;

                    if (Game.mGameState == eGameState.Hold)
                    {
                        storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q61_NicoNeedHelp", 6112), eTalkType.friend);
                        endTime = Time.time + 5f;

                        yield return new WaitForSeconds(0.5f);

                        while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                            yield return null;

                        if (Game.mGameState == eGameState.Hold)
                        {
                            storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q61_NicoNeedHelp", 6113), eTalkType.friend);
                            endTime = Time.time + 5f;

                            yield return new WaitForSeconds(0.5f);

                            while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                yield return null;

                            if (Game.mGameState == eGameState.Hold)
                            {
                                storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q61_NicoNeedHelp", 6114), eTalkType.friend);
                                endTime = Time.time + 5f;

                                yield return new WaitForSeconds(0.5f);

                                while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                    yield return null;

                                if (Game.mGameState == eGameState.Hold)
                                {
                                    // Same closing as the Nico scene: close the window, turn
                                    // GameGui back on, keep Hold for one more second, then restore
                                    // Normal only if the state is still Hold.
                                    storyGui.close();
                                    gameGui.enabled = true;

                                    yield return new WaitForSeconds(1.0f);

                                    if (Game.mGameState == eGameState.Hold)
                                        Game.mGameState = eGameState.Normal;
                                }
                            }
                        }
                    }
                }
                else if (state == 2)
                {
                    // State 2 has its own single line, which stays on screen for one to five
                    // seconds because of the one-second wait below.
                    storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q61_NicoNeedHelp", 6131), eTalkType.friend);
                    endTime = Time.time + 5f;

                    yield return new WaitForSeconds(1.0f);

                    while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                        yield return null;

                    if (Game.mGameState == eGameState.Hold)
                    {
                        storyGui.close();
                        gameGui.enabled = true;

                        yield return new WaitForSeconds(1.0f);

                        if (Game.mGameState == eGameState.Hold)
                            Game.mGameState = eGameState.Normal;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Entry point for the repeat Nico scene. Setup is the same as TalkToNico, but it starts
    /// TalkToNicoRepeatEvent, which uses its own message ids and a higher item threshold.
    /// </summary>
    public static void TalkToNicoRepeat(GameObject nObject)
    {
        Debug.Log("Q61_NicoNeedHelp - TalkToNico");

        var quest = (Q61_NicoNeedHelp)nObject.GetComponent(typeof(Q61_NicoNeedHelp));
        if (!quest) quest = (Q61_NicoNeedHelp)nObject.AddComponent(typeof(Q61_NicoNeedHelp));

        if (quest)
            quest.StartCoroutine_Auto(quest.TalkToNicoRepeatEvent());
        else
            Debug.LogError("Cannot find Q61_NicoNeedHelp");
    }

    /// <summary>
    /// Repeat version of Nico's scene, with the same three-state structure as TalkToNicoEvent. It
    /// differs in the message ids, in turning toward the object named Nico, and in needing at least
    /// two "t_all6" items in state 1. Its state-0 and state-1 paths send quest updates 1 and 2,
    /// just like the first scene.
    /// </summary>
    public virtual System.Collections.IEnumerator TalkToNicoRepeatEvent()
    {
        if (Game.mGameState == eGameState.Normal)
        {
            Game.mGameState = eGameState.Hold;
            var gameGui = (GameGui)GetComponent(typeof(GameGui)); if (gameGui) gameGui.close();
            var storyGui = (StoryGui)GetComponent(typeof(StoryGui));
            storyGui.startStoryMessage("none", "Nico", eTalkType.friend);

            yield return new WaitForSeconds(0.5f);

            var player = Game.mPlayer;
            // Unlike TalkToNicoEvent, which looks up MiniCat, this scene turns the player toward
            // the object named Nico.
            var target = GameObject.Find("Nico");
            if (target && player) player.SendMessage("turnToPos", target.transform.position);

            var endTime = 0f;

            if (Game.mGameState == eGameState.Hold)
            {
                int state = PlayerData.QuestState;

                // State 0 plays six lines, 6151 to 6156, and then sends update 1, the same quest
                // change as the first scene's state-0 path.
                if (state == 0)
                {
                    storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6151), eTalkType.friend);
                    endTime = Time.time + 5f;

                    yield return new WaitForSeconds(0.5f);

                    while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                        yield return null;

                    if (Game.mGameState == eGameState.Hold)
                    {
                        storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6152), eTalkType.friend);
                        endTime = Time.time + 5f;

                        yield return new WaitForSeconds(0.5f);

                        while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                            yield return null;

                        if (Game.mGameState == eGameState.Hold)
                        {
                            storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6153), eTalkType.friend);
                            endTime = Time.time + 5f;

                            yield return new WaitForSeconds(0.5f);

                            while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                yield return null;

                            if (Game.mGameState == eGameState.Hold)
                            {
                                storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6154), eTalkType.friend);
                                endTime = Time.time + 5f;

                                yield return new WaitForSeconds(0.5f);

                                while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                    yield return null;

                                if (Game.mGameState == eGameState.Hold)
                                {
                                    storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6155), eTalkType.friend);
                                    endTime = Time.time + 5f;

                                    yield return new WaitForSeconds(0.5f);

                                    while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                        yield return null;

                                    if (Game.mGameState == eGameState.Hold)
                                    {
                                        storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6156), eTalkType.friend);
                                        endTime = Time.time + 5f;

                                        yield return new WaitForSeconds(0.5f);

                                        while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                            yield return null;

                                        if (Game.mGameState == eGameState.Hold)
                                        {
                                            storyGui.close();
                                            gameGui.enabled = true;

                                            yield return new WaitForSeconds(1.0f);

                                            if (Game.mGameState == eGameState.Hold)
                                            {
                                                Game.mGameState = eGameState.Normal;
                                                Game.sendQuestUpdate(1);
                                                Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Nico");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (state == 1)
                {
                    if (CharacterData.current.getItemTotalNum("t_all6") < 2)
                    {
                        storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6156), eTalkType.friend);
                        endTime = Time.time + 5f;

                        // As with the first scene's reminder, the full-second wait keeps this line
                        // on screen for one to five seconds.
                        yield return new WaitForSeconds(1.0f);

                        while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                            yield return null;

                        if (Game.mGameState == eGameState.Hold)
                        {
                            storyGui.close();
                            gameGui.enabled = true;

                            yield return new WaitForSeconds(1.0f);

                            if (Game.mGameState == eGameState.Hold)
                                Game.mGameState = eGameState.Normal;
                        }
                    }
                    else
                    {
                        storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6171), eTalkType.friend);
                        endTime = Time.time + 5f;

                        yield return new WaitForSeconds(0.5f);

                        while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                            yield return null;

                        if (Game.mGameState == eGameState.Hold)
                        {
                            storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6172), eTalkType.friend);
                            endTime = Time.time + 5f;

                            yield return new WaitForSeconds(0.5f);

                            while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                yield return null;

                            if (Game.mGameState == eGameState.Hold)
                            {
                                storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6173), eTalkType.friend);
                                endTime = Time.time + 5f;

                                yield return new WaitForSeconds(0.5f);

                                while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                                    yield return null;

                                if (Game.mGameState == eGameState.Hold)
                                {
                                    storyGui.close();
                                    gameGui.enabled = true;

                                    yield return new WaitForSeconds(1.0f);

                                    if (Game.mGameState == eGameState.Hold)
                                    {
                                        // As in the first scene, Normal is set before
                                        // sendQuestUpdate(2) and the camera notice, and only if
                                        // nothing changed the state during the final second.
                                        Game.mGameState = eGameState.Normal;
                                        Game.sendQuestUpdate(2);
                                        Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Nico");
                                    }
                                }
                            }
                        }
                    }
                }
                else if (state == 2)
                {
                    // State 2 replays the last hand-in line of this scene and closes, without any
                    // quest update.
                    storyGui.newStoryMessage("none", "Nico", Language.getMessage("Q61_NicoNeedHelp", 6173), eTalkType.friend);
                    endTime = Time.time + 5f;

                    yield return new WaitForSeconds(1.0f);

                    while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                        yield return null;

                    if (Game.mGameState == eGameState.Hold)
                    {
                        storyGui.close();
                        gameGui.enabled = true;

                        yield return new WaitForSeconds(1.0f);

                        if (Game.mGameState == eGameState.Hold)
                            Game.mGameState = eGameState.Normal;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Entry point for the repeat Panther scene, set up the same way as TalkToPanther but starting
    /// TalkToPantherRepeatEvent.
    /// </summary>
    public static void TalkToPantherRepeat(GameObject nObject)
    {
        Debug.Log("Q61_NicoNeedHelp - TalkToPanther");

        var quest = (Q61_NicoNeedHelp)nObject.GetComponent(typeof(Q61_NicoNeedHelp));
        if (!quest) quest = (Q61_NicoNeedHelp)nObject.AddComponent(typeof(Q61_NicoNeedHelp));

        if (quest)
            quest.StartCoroutine_Auto(quest.TalkToPantherRepeatEvent());
        else
            Debug.LogError("Cannot find Q61_NicoNeedHelp");
    }

    /// <summary>
    /// Short repeat of Panther's scene: one line for states 0 and 1, another for state 2, and no
    /// quest update in either.
    /// </summary>
    public virtual System.Collections.IEnumerator TalkToPantherRepeatEvent()
    {
        if (Game.mGameState == eGameState.Normal)
        {
            Game.mGameState = eGameState.Hold;
            var gameGui = (GameGui)GetComponent(typeof(GameGui)); if (gameGui) gameGui.close();
            var storyGui = (StoryGui)GetComponent(typeof(StoryGui));
            storyGui.startStoryMessage("none", "Panther", eTalkType.friend);

            yield return new WaitForSeconds(0.5f);

            var player = Game.mPlayer;
            // The turn target is looked up by name each time the scene starts; a missing Panther
            // only skips the turn.
            var target = GameObject.Find("Panther");
            if (target && player) player.SendMessage("turnToPos", target.transform.position);

            var endTime = 0f;

            if (Game.mGameState == eGameState.Hold)
            {
                int state = PlayerData.QuestState;

                if (state == 0 || state == 1)
                {
                    storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q61_NicoNeedHelp", 6161), eTalkType.friend);
                    endTime = Time.time + 5f;

                    // Both single lines in this scene wait a full second before polling, so each
                    // stays between one and five seconds unless the state leaves Hold.
                    yield return new WaitForSeconds(1.0f);

                    while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                        yield return null;

                    if (Game.mGameState == eGameState.Hold)
                    {
                        storyGui.close();
                        gameGui.enabled = true;

                        yield return new WaitForSeconds(1.0f);

                        if (Game.mGameState == eGameState.Hold)
                            Game.mGameState = eGameState.Normal;
                    }
                }
                else if (state == 2)
                {
                    storyGui.newStoryMessage("none", "Panther", Language.getMessage("Q61_NicoNeedHelp", 6181), eTalkType.friend);
                    endTime = Time.time + 5f;

                    yield return new WaitForSeconds(1.0f);

                    while (Time.time < endTime && !Input.GetKeyDown(KeyCode.Mouse0))
                        yield return null;

                    if (Game.mGameState == eGameState.Hold)
                    {
                        storyGui.close();
                        gameGui.enabled = true;

                        yield return new WaitForSeconds(1.0f);

                        if (Game.mGameState == eGameState.Hold)
                            Game.mGameState = eGameState.Normal;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Main has an empty body, so calling it does nothing.
    /// </summary>
    public void Main()
    {
    }
}

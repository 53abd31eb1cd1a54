/*
 * Runs timed, click-to-skip conversations with two scene characters, found by the GameObject names
 * "Humpback" and "Koala", and picks the lines from PlayerData.QuestState. Each static entry point
 * gets or adds this component on a given GameObject and starts the matching coroutine on it. Every
 * coroutine claims the shared Game.mGameState by moving it from Normal to Hold, shows lines
 * through the StoryGui on the same GameObject, and sets Normal again once the last line closes.
 * Only the Humpback conversations change progress: they send quest updates 1 and 2 and take
 * "m_mcn9" items from CharacterData.current; the Koala conversations only show text.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Q65_JamonsFire : MonoBehaviour
{
    /// <summary>
    /// Has an empty body; the instances used here come from GetComponent or AddComponent in the
    /// static entry points.
    /// </summary>
    public Q65_JamonsFire()
    {
    }

    /// <summary>
    /// Reuses the Q65_JamonsFire already on nObject, or adds one, so repeated calls share one
    /// instance; the coroutine belongs to that instance, so Unity stops it if nObject is destroyed
    /// or deactivated.
    /// </summary>
    public static  void TalkToJamon( GameObject nObject)
    {
        Debug.Log("Q65_JamonsFire - TalkToJamon");
        Q65_JamonsFire actScript = (Q65_JamonsFire)nObject.GetComponent(typeof(Q65_JamonsFire));
        // Unity's overloaded bool test on Object also treats a destroyed component as missing, so
        // a fresh one is added in that case.
        if (!actScript)
            actScript = (Q65_JamonsFire)nObject.AddComponent(typeof(Q65_JamonsFire));
        // Null here only if AddComponent returned null; the error log is the only result then.
        if (actScript != null)
            actScript.StartCoroutine(actScript.TalkToJamonEvent());
        else
            Debug.LogError("Cannot find Q65_JamonsFire");
    }

    /// <summary>
    /// Humpback conversation: state 0 plays six lines and sends quest update 1; state 1 either
    /// repeats one reminder line or, with at least one "m_mcn9", plays three lines, sends update 2
    /// and takes one item; state 2 shows one closing line.
    /// </summary>
    public  IEnumerator TalkToJamonEvent()
    {
        // Runs only from Normal, so a second trigger while any conversation holds the state exits
        // at once and conversations never overlap.
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        // Both GUIs are looked up on the GameObject this component sits on; GameGui may be missing
        // at this point, but StoryGui is used without a check, so that object needs one.
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        if (gameGui)
            gameGui.close();
        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
        storyGui.startStoryMessage("Humpback", "Jamon", eTalkType.friend);
        // Half a second passes after the story panel opens before the player is turned toward the
        // speaker.
        yield return new WaitForSeconds(0.5f);

        GameObject player = Game.mPlayer;
        GameObject speaker = GameObject.Find("Humpback");
        // Turning is skipped when no GameObject named "Humpback" exists or Game.mPlayer is unset;
        // the conversation still goes on.
        if (speaker && player)
            player.SendMessage("turnToPos", speaker.transform.position);
        // One deadline variable is reset for each line shown below.
        float endTime = default(float);
        // This check follows every yield: if anything moved the state away from Hold during a
        // wait, the coroutine ends quietly, leaving the story panel as it is and the state not set
        // back to Normal.
        if (Game.mGameState != eGameState.Hold)
            yield break;

        // Read once; later changes to QuestState during the conversation do not switch branches.
        int questState = PlayerData.QuestState;
        if (questState == 0)
        {
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6501), eTalkType.friend);
            // Each line stays up until five seconds after it was shown or until a left click; with
            // the line shown at t = 10.0, clicks count from 10.5 and the line advances by 15.0 at
            // the latest.
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            // GetKeyDown is only true on the frame of the press, so a button held since an earlier
            // frame does not skip; the wait before this loop keeps clicks in the first half second
            // from skipping.
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6502), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6503), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6504), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6505), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6506), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            // Closing order for every branch: hide the story panel, enable GameGui, wait one
            // second, recheck Hold, then give control back.
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1.0f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            // Normal is set before the quest update and the on-screen message, so anything those
            // calls trigger sees the conversation as finished.
            Game.mGameState = eGameState.Normal;
            // Sent only after all six lines and every Hold check passed, so an interrupted
            // conversation leaves the quest at state 0.
            Game.sendQuestUpdate(1);
            Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Humpback");
        }
        else if (questState == 1)
        {
            // With zero "m_mcn9" the player gets the same line the state-0 conversation ends on
            // and nothing changes; one or more leads to the hand-in.
            if (CharacterData.current.getItemTotalNum("m_mcn9") < 1)
            {
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6506), eTalkType.friend);
                endTime = Time.time + 5.0f;
                // Reminder lines wait a full second before clicks count, so with the line shown at
                // t = 10.0 the earliest skip is at 11.0 and the latest advance at 15.0.
                yield return new WaitForSeconds(1.0f);
                while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
                if (Game.mGameState != eGameState.Hold)
                    yield break;

                storyGui.close();
                // Runs without a null check, so this path needs a GameGui on the same GameObject.
                gameGui.enabled = true;
                yield return new WaitForSeconds(1.0f);
                if (Game.mGameState != eGameState.Hold)
                    yield break;
                Game.mGameState = eGameState.Normal;
            }
            else
            {
                // Hand-in: three lines, then update 2 and one item removed, all only after every
                // Hold check passed.
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6521), eTalkType.friend);
                endTime = Time.time + 5.0f;
                yield return new WaitForSeconds(0.5f);
                while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
                if (Game.mGameState != eGameState.Hold)
                    yield break;

                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6522), eTalkType.friend);
                endTime = Time.time + 5.0f;
                yield return new WaitForSeconds(0.5f);
                while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
                if (Game.mGameState != eGameState.Hold)
                    yield break;

                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6523), eTalkType.friend);
                endTime = Time.time + 5.0f;
                yield return new WaitForSeconds(0.5f);
                while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
                if (Game.mGameState != eGameState.Hold)
                    yield break;

                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1.0f);
                if (Game.mGameState != eGameState.Hold)
                    yield break;
                Game.mGameState = eGameState.Normal;
                // The item is taken after the quest update and only here, so any interrupted
                // hand-in keeps the player's items.
                Game.sendQuestUpdate(2);
                CharacterData.current.removeInventory("m_mcn9", 1);
                Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Humpback");
            }
        }
        else if (questState == 2)
        {
            // State 2 reuses the last line of the hand-in sequence and changes nothing.
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6523), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(1.0f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1.0f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }

    /// <summary>
    /// Same get-or-add pattern as TalkToJamon, starting the Koala conversation on the shared
    /// instance.
    /// </summary>
    public static  void TalkToKoala( GameObject nObject)
    {
        Debug.Log("Q65_JamonsFire - TalkToHumpback2");
        Q65_JamonsFire actScript = (Q65_JamonsFire)nObject.GetComponent(typeof(Q65_JamonsFire));
        if (!actScript)
            actScript = (Q65_JamonsFire)nObject.AddComponent(typeof(Q65_JamonsFire));
        if (actScript != null)
            actScript.StartCoroutine(actScript.TalkToKoalaEvent());
        else
            Debug.LogError("Cannot find Q65_JamonsFire");
    }

    /// <summary>
    /// Koala conversation: states 0 and 1 play four lines, state 2 one line; it never sends quest
    /// updates or touches the inventory.
    /// </summary>
    public  IEnumerator TalkToKoalaEvent()
    {
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        if (gameGui)
            gameGui.close();
        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
        storyGui.startStoryMessage("Koala", "Akola", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);

        GameObject player = Game.mPlayer;
        // Looks up the speaker by the scene name "Koala"; if none exists the player is simply not
        // turned.
        GameObject speaker = GameObject.Find("Koala");
        if (speaker && player)
            player.SendMessage("turnToPos", speaker.transform.position);
        float endTime = default(float);
        if (Game.mGameState != eGameState.Hold)
            yield break;

        int questState = PlayerData.QuestState;
        // States 0 and 1 share one branch, so talking to Koala before or after the first Humpback
        // talk gives the same text.
        if (questState == 0 || questState == 1)
        {
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q65_JamonsFire", 6511), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q65_JamonsFire", 6512), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q65_JamonsFire", 6513), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q65_JamonsFire", 6514), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            // Same closing order as the Humpback branches: hide the panel, enable GameGui, wait,
            // recheck Hold, then Normal.
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1.0f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
        else if (questState == 2)
        {
            // State 2 shows a single line with the longer one-second delay before a click counts.
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q65_JamonsFire", 6531), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(1.0f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1.0f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }

    /// <summary>
    /// Same get-or-add pattern, starting the repeat version of the Humpback conversation.
    /// </summary>
    public static  void TalkToJamonRepeat( GameObject nObject)
    {
        Debug.Log("Q65_JamonsFire - TalkToJamon");
        Q65_JamonsFire actScript = (Q65_JamonsFire)nObject.GetComponent(typeof(Q65_JamonsFire));
        if (!actScript)
            actScript = (Q65_JamonsFire)nObject.AddComponent(typeof(Q65_JamonsFire));
        if (actScript != null)
            actScript.StartCoroutine(actScript.TalkToJamonRepeatEvent());
        else
            Debug.LogError("Cannot find Q65_JamonsFire");
    }

    /// <summary>
    /// Mirrors TalkToJamonEvent with its own message ids, and the hand-in here needs and takes
    /// three "m_mcn9" instead of one.
    /// </summary>
    public  IEnumerator TalkToJamonRepeatEvent()
    {
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        if (gameGui)
            gameGui.close();
        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
        storyGui.startStoryMessage("Humpback", "Jamon", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);

        GameObject player = Game.mPlayer;
        GameObject speaker = GameObject.Find("Humpback");
        if (speaker && player)
            player.SendMessage("turnToPos", speaker.transform.position);
        float endTime = default(float);
        if (Game.mGameState != eGameState.Hold)
            yield break;

        int questState = PlayerData.QuestState;
        // State 0 plays six lines, then sends quest update 1 with the same objective message as
        // the first version.
        if (questState == 0)
        {
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6551), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6552), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6553), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6554), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6555), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6556), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(0.5f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1.0f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
            Game.sendQuestUpdate(1);
            Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Humpback");
        }
        else if (questState == 1)
        {
            // Example: holding 2 shows the reminder line and closes with nothing changed; holding
            // 3 or more plays the three hand-in lines.
            if (CharacterData.current.getItemTotalNum("m_mcn9") < 3)
            {
                // The reminder reuses the fifth line of the state-0 sequence here.
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6555), eTalkType.friend);
                endTime = Time.time + 5.0f;
                yield return new WaitForSeconds(1.0f);
                while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
                if (Game.mGameState != eGameState.Hold)
                    yield break;

                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1.0f);
                if (Game.mGameState != eGameState.Hold)
                    yield break;
                Game.mGameState = eGameState.Normal;
            }
            else
            {
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6571), eTalkType.friend);
                endTime = Time.time + 5.0f;
                yield return new WaitForSeconds(0.5f);
                while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
                if (Game.mGameState != eGameState.Hold)
                    yield break;

                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6572), eTalkType.friend);
                endTime = Time.time + 5.0f;
                yield return new WaitForSeconds(0.5f);
                while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
                if (Game.mGameState != eGameState.Hold)
                    yield break;

                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6573), eTalkType.friend);
                endTime = Time.time + 5.0f;
                yield return new WaitForSeconds(0.5f);
                while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
                if (Game.mGameState != eGameState.Hold)
                    yield break;

                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1.0f);
                if (Game.mGameState != eGameState.Hold)
                    yield break;
                Game.mGameState = eGameState.Normal;
                // Update 2 is sent first and three items are removed after it; an interrupted
                // hand-in removes none.
                Game.sendQuestUpdate(2);
                CharacterData.current.removeInventory("m_mcn9", 3);
                Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Humpback");
            }
        }
        else if (questState == 2)
        {
            // State 2 repeats the last hand-in line and changes nothing.
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q65_JamonsFire", 6573), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(1.0f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1.0f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }

    /// <summary>
    /// Same get-or-add pattern, starting the short repeat version of the Koala conversation.
    /// </summary>
    public static  void TalkToKoalaRepeat( GameObject nObject)
    {
        Debug.Log("Q65_JamonsFire - TalkToHumpback2");
        Q65_JamonsFire actScript = (Q65_JamonsFire)nObject.GetComponent(typeof(Q65_JamonsFire));
        if (!actScript)
            actScript = (Q65_JamonsFire)nObject.AddComponent(typeof(Q65_JamonsFire));
        if (actScript != null)
            actScript.StartCoroutine(actScript.TalkToKoalaRepeatEvent());
        else
            Debug.LogError("Cannot find Q65_JamonsFire");
    }

    /// <summary>
    /// Like TalkToKoalaEvent but one line per branch, each with a one-second delay before a click
    /// counts; it changes no quest state or items.
    /// </summary>
    public  IEnumerator TalkToKoalaRepeatEvent()
    {
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        if (gameGui)
            gameGui.close();
        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
        storyGui.startStoryMessage("Koala", "Akola", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);

        GameObject player = Game.mPlayer;
        GameObject speaker = GameObject.Find("Koala");
        if (speaker && player)
            player.SendMessage("turnToPos", speaker.transform.position);
        float endTime = default(float);
        if (Game.mGameState != eGameState.Hold)
            yield break;

        int questState = PlayerData.QuestState;
        // States 0 and 1 again share a branch and show the same single line.
        if (questState == 0 || questState == 1)
        {
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q65_JamonsFire", 6561), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(1.0f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1.0f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
        else if (questState == 2)
        {
            // State 2 gets its own single line before the usual closing order.
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q65_JamonsFire", 6581), eTalkType.friend);
            endTime = Time.time + 5.0f;
            yield return new WaitForSeconds(1.0f);
            while (!(endTime <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;

            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1.0f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }

    /// <summary>
    /// Has no body, so calling it does nothing.
    /// </summary>
    public virtual  void Main()
    {
    }
}

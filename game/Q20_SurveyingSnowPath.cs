/*
 * Runs the talk scenes of a quest in which the player speaks with Guroo and records signposts, in
 * two variants: a four-objective set (TalkToKangaroo, TalkToSignPost1, TalkToSignPost2) and a
 * five-objective set (the Repeat methods, which add a third signpost). Each static entry point
 * finds or adds this component on the object it is given and starts the matching coroutine there.
 * Every coroutine claims the shared Game.mGameState by moving it from Normal to Hold, shows lines
 * through that object's StoryGui, and branches on PlayerData.QuestState. Progress is sent through
 * Game.sendQuestUpdate as a number whose decimal digits become 1 as steps are done, and the other
 * coroutines branch on exactly those values.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The component has no fields. Everything it uses is read from the object it sits on (GameGui,
/// StoryGui) or from the static Game, PlayerData, CharacterData and Language members, so it can be
/// added on demand with no setup.
/// </summary>
[System.Serializable]
public class Q20_SurveyingSnowPath : MonoBehaviour
{
    /// <summary>
    /// Entry point for the four-objective Guroo talk. The coroutine started here reads GameGui and
    /// StoryGui from nObject itself, and StoryGui is used without a check, so nObject needs a
    /// StoryGui.
    /// </summary>
    public static void TalkToKangaroo(GameObject nObject)
    {
        Debug.Log((object)"Q20_SurveyingSnowPath - TalkToKangaroo");
        // The cast gives null when nObject has no such component. Unity's overloaded bool then
        // reports it as missing, and the next line adds one.
        Q20_SurveyingSnowPath q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.GetComponent(typeof (Q20_SurveyingSnowPath));
        if (!q20_SurveyingSnowPath)
            q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.AddComponent(typeof (Q20_SurveyingSnowPath));
        // The error branch runs only if AddComponent also failed to give a live component.
        if ((bool) ((UnityEngine.Object) q20_SurveyingSnowPath))
            q20_SurveyingSnowPath.StartCoroutine(q20_SurveyingSnowPath.TalkToKangarooEvent());
        else
            Debug.LogError((object)"Cannot find Q20_SurveyingSnowPath");
    }

    /// <summary>
    /// Plays Guroo's lines for the current quest state. State 0 gives the full introduction and
    /// sends 1. States 1, 11 and 101 replay two of those lines and change nothing. At 111, with
    /// both signposts recorded, it gives three closing lines and sends 112. At 112 it repeats only
    /// the final line.
    /// </summary>
    public virtual IEnumerator TalkToKangarooEvent()
    {
        // The scene starts only from Normal, so a second talk triggered while any of these scenes
        // holds the game does nothing. Setting Hold right after claims the game for this scene.
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        // GameGui is closed while the dialog runs and is turned back on at the end of each branch.
        GameGui gui = (GameGui) GetComponent(typeof (GameGui));
        if (gui)
            gui.close();
        StoryGui storyGUI = (StoryGui) GetComponent(typeof (StoryGui));
        // Opens the dialog with Guroo as speaker. The text itself is set later through
        // newStoryMessage.
        storyGUI.startStoryMessage("Kangaroo", "Guroo", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        GameObject target = GameObject.Find("Kangaroo");
        // After the half-second wait, the player turns toward the object named Kangaroo.
        // SendMessage calls turnToPos on every component of the player that defines it.
        if (target && player)
            player.SendMessage("turnToPos", (object) target.transform.position);
        // time holds the deadline for the current line. A line advances five seconds after it is
        // shown or on a left click, whichever comes first.
        float time = 0;
        // If Game.mGameState has left Hold during a wait, the scene stops here without touching
        // the state; every later check does the same.
        if (Game.mGameState != eGameState.Hold)
            yield break;
        // The quest state is read once, and the branches below do not read it again after their
        // waits.
        int state = PlayerData.QuestState;
        if (state == 0)
        {
            // Shows messages 2001 through 2008 in order, eight lines, each looked up by id in the
            // Q20_SurveyingSnowPath text section.
            for (int id = 2001; id <= 2008; id++)
            {
                // The Hold check runs before each line, so a scene taken over mid-dialog stops
                // between lines rather than after the loop.
                if (Game.mGameState != eGameState.Hold)
                    yield break;
                storyGUI.newStoryMessage("Kangaroo", "Guroo", Language.getMessage("Q20_SurveyingSnowPath", id), eTalkType.friend);
                // Example: a line shown at Time.time 20.0 sets the deadline to 25.0. The
                // 0.5-second wait runs to 20.5, then the loop yields one frame at a time until
                // 25.0 or a left click. GetKeyDown reports only the frame of the press, so a click
                // during the half-second wait is not counted.
                time = Time.time + 5;
                yield return new WaitForSeconds(0.5f);
                while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
            }
            if (Game.mGameState != eGameState.Hold)
                yield break;
            // The dialog closes and GameGui is re-enabled before the one-second pause, and the
            // state returns to Normal only after that pause.
            storyGUI.close();
            gui.enabled = true;
            // The game is still in Hold during this pause, so no other scene in this class can
            // start in that second.
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
            // Sends quest state 1, which both signpost coroutines accept as ready for recording.
            Game.sendQuestUpdate(1);
            Camera.main.SendMessage("newGameMessage", (object) "Quest Objective 1/4: Talk to Guroo");
        }
        else if (state == 1 || state == 11 || state == 101)
        {
            // Replays only messages 2006 and 2007 and leaves the quest state as it is.
            for (int id = 2006; id <= 2007; id++)
            {
                if (Game.mGameState != eGameState.Hold)
                    yield break;
                storyGUI.newStoryMessage("Kangaroo", "Guroo", Language.getMessage("Q20_SurveyingSnowPath", id), eTalkType.friend);
                time = Time.time + 5;
                yield return new WaitForSeconds(0.5f);
                while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
            }
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
        else if (state == 111)
        {
            // State 111 means both signposts are recorded. Messages 2031 to 2033 close the quest
            // talk.
            for (int id = 2031; id <= 2033; id++)
            {
                if (Game.mGameState != eGameState.Hold)
                    yield break;
                storyGUI.newStoryMessage("Kangaroo", "Guroo", Language.getMessage("Q20_SurveyingSnowPath", id), eTalkType.friend);
                time = Time.time + 5;
                yield return new WaitForSeconds(0.5f);
                while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
            }
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
            // 112 moves the ones digit from 1 to 2, so the next talk takes the short branch below.
            Game.sendQuestUpdate(112);
            Camera.main.SendMessage("newGameMessage", (object) "Quest Objective 4/4: Talk to Guroo");
        }
        else if (state == 112)
        {
            // Only the last closing line, 2033, is shown. It uses a one-second delay before clicks
            // count, with the same five-second deadline.
            storyGUI.newStoryMessage("Kangaroo", "Guroo", Language.getMessage("Q20_SurveyingSnowPath", 2033), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }

    /// <summary>
    /// Entry point for recording the first signpost in the four-objective variant; it uses the same
    /// get-or-add steps as TalkToKangaroo.
    /// </summary>
    public static void TalkToSignPost1(GameObject nObject)
    {
        Debug.Log((object)"Q20_SurveyingSnowPath - TalkToSignPost1");
        Q20_SurveyingSnowPath q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.GetComponent(typeof (Q20_SurveyingSnowPath));
        if (!q20_SurveyingSnowPath)
            q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.AddComponent(typeof (Q20_SurveyingSnowPath));
        if ((bool) ((UnityEngine.Object) q20_SurveyingSnowPath))
            q20_SurveyingSnowPath.StartCoroutine(q20_SurveyingSnowPath.TalkToSignPost1Event());
        else
            Debug.LogError((object)"Cannot find Q20_SurveyingSnowPath");
    }

    public virtual IEnumerator TalkToSignPost1Event()
    {
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gui = (GameGui) GetComponent(typeof (GameGui));
        if (gui)
            gui.close();
        StoryGui storyGUI = (StoryGui) GetComponent(typeof (StoryGui));
        storyGUI.startStoryMessage("none", "GuidePost1", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        // The player turns toward whichever object named SignPost GameObject.Find returns first.
        GameObject target = GameObject.Find("SignPost");
        if (target && player)
            player.SendMessage("turnToPos", (object) target.transform.position);
        float time = 0;
        if (Game.mGameState != eGameState.Hold)
            yield break;
        int state = PlayerData.QuestState;
        if (state == 0)
        {
            storyGUI.newStoryMessage("none", "GuidePost1", Language.getMessage("Q20_SurveyingSnowPath", 2010), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            // Same five-seconds-or-click wait as in the Guroo scenes, but clicks count only after
            // a one-second delay.
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
        else if (state == 1 || state == 101)
        {
            // Both states 1 and 101 take this branch; the sign text is the same, and only the
            // state sent at the end differs.
            storyGUI.newStoryMessage("none", "GuidePost1", Language.getMessage("Q20_SurveyingSnowPath", 2010), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            // The second line is spoken as the current character, using its Type and Name as the
            // speaker fields.
            storyGUI.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q20_SurveyingSnowPath", 2011), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            // Chooses the next state from the hundreds part. If Math.div returns the whole
            // quotient, state 1 gives 0 and sends 11 (objective 2/4), while state 101 gives 1 and
            // sends 111 (objective 3/4). Either way the tens digit becomes 1.
            int questCharge = Math.div(PlayerData.QuestState, 100f);
            if (questCharge == 0)
            {
                Game.sendQuestUpdate(11);
                Camera.main.SendMessage("newGameMessage", (object) "Quest Objective 2/4: Record SignPost");
            }
            else
            {
                Game.sendQuestUpdate(111);
                Camera.main.SendMessage("newGameMessage", (object) "Quest Objective 3/4: Record SignPost");
            }
            // Normal is restored only after the quest update and the objective message have been
            // sent.
            Game.mGameState = eGameState.Normal;
        }
        else if (state == 11 || state == 111 || state == 112)
        {
            storyGUI.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q20_SurveyingSnowPath", 2012), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }

    /// <summary>
    /// Entry point for the second signpost of the four-objective variant.
    /// </summary>
    public static void TalkToSignPost2(GameObject nObject)
    {
        Debug.Log((object)"Q20_SurveyingSnowPath - TalkToSignPost2");
        Q20_SurveyingSnowPath q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.GetComponent(typeof (Q20_SurveyingSnowPath));
        if (!q20_SurveyingSnowPath)
            q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.AddComponent(typeof (Q20_SurveyingSnowPath));
        if ((bool) ((UnityEngine.Object) q20_SurveyingSnowPath))
            q20_SurveyingSnowPath.StartCoroutine(q20_SurveyingSnowPath.TalkToSignPost2Event());
        else
            Debug.LogError((object)"Cannot find Q20_SurveyingSnowPath");
    }

    /// <summary>
    /// Works like TalkToSignPost1Event for the second signpost, using messages 2020 to 2022 and
    /// setting the hundreds digit instead of the tens digit. It records from states 1 and 11 and
    /// treats 101, 111 and 112 as already done.
    /// </summary>
    public virtual IEnumerator TalkToSignPost2Event()
    {
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gui = (GameGui) GetComponent(typeof (GameGui));
        if (gui)
            gui.close();
        StoryGui storyGUI = (StoryGui) GetComponent(typeof (StoryGui));
        storyGUI.startStoryMessage("none", "GuidePost2", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        GameObject target = GameObject.Find("SignPost");
        if (target && player)
            player.SendMessage("turnToPos", (object) target.transform.position);
        float time = 0;
        if (Game.mGameState != eGameState.Hold)
            yield break;
        int state = PlayerData.QuestState;
        if (state == 0)
        {
            storyGUI.newStoryMessage("none", "GuidePost1", Language.getMessage("Q20_SurveyingSnowPath", 2020), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
        else if (state == 1 || state == 11)
        {
            // States 1 and 11 differ only in whether the first sign is recorded, which decides the
            // state sent below.
            storyGUI.newStoryMessage("none", "GuidePost1", Language.getMessage("Q20_SurveyingSnowPath", 2020), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            // As with the first signpost, the player's own line follows the sign text.
            storyGUI.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q20_SurveyingSnowPath", 2021), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            // Math.div(state, 10) tells whether the first sign is recorded. With a whole quotient,
            // 1 gives 0 and sends 101 (objective 2/4), and 11 gives 1 and sends 111 (objective
            // 3/4).
            int questCharge = Math.div(PlayerData.QuestState, 10f);
            if (questCharge == 0)
            {
                Game.sendQuestUpdate(101);
                Camera.main.SendMessage("newGameMessage", (object) "Quest Objective 2/4: Record SignPost");
            }
            else
            {
                Game.sendQuestUpdate(111);
                Camera.main.SendMessage("newGameMessage", (object) "Quest Objective 3/4: Record SignPost");
            }
            Game.mGameState = eGameState.Normal;
        }
        else if (state == 101 || state == 111 || state == 112)
        {
            storyGUI.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q20_SurveyingSnowPath", 2022), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }

    /// <summary>
    /// Entry point for the five-objective Guroo talk, paired with the three Repeat signpost
    /// methods.
    /// </summary>
    public static void TalkToKangarooRepeat(GameObject nObject)
    {
        Debug.Log((object)"Q20_SurveyingSnowPath - TalkToKangaroo");
        Q20_SurveyingSnowPath q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.GetComponent(typeof (Q20_SurveyingSnowPath));
        if (!q20_SurveyingSnowPath)
            q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.AddComponent(typeof (Q20_SurveyingSnowPath));
        if ((bool) ((UnityEngine.Object) q20_SurveyingSnowPath))
            q20_SurveyingSnowPath.StartCoroutine(q20_SurveyingSnowPath.TalkToKangarooRepeatEvent());
        else
            Debug.LogError((object)"Cannot find Q20_SurveyingSnowPath");
    }

    public virtual IEnumerator TalkToKangarooRepeatEvent()
    {
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gui = (GameGui) GetComponent(typeof (GameGui));
        if (gui)
            gui.close();
        StoryGui storyGUI = (StoryGui) GetComponent(typeof (StoryGui));
        storyGUI.startStoryMessage("Kangaroo", "Guroo", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        GameObject target = GameObject.Find("Kangaroo");
        if (target && player)
            player.SendMessage("turnToPos", (object) target.transform.position);
        float time = 0;
        if (Game.mGameState != eGameState.Hold)
            yield break;
        int state = PlayerData.QuestState;
        if (state == 0)
        {
            // Nine lines, 2051 through 2059.
            for (int id = 2051; id <= 2059; id++)
            {
                if (Game.mGameState != eGameState.Hold)
                    yield break;
                storyGUI.newStoryMessage("Kangaroo", "Guroo", Language.getMessage("Q20_SurveyingSnowPath", id), eTalkType.friend);
                time = Time.time + 5;
                yield return new WaitForSeconds(0.5f);
                while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
            }
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
            // State 1 is also the value all three Repeat signposts accept for recording.
            Game.sendQuestUpdate(1);
            Camera.main.SendMessage("newGameMessage", (object) "Quest Objective 1/5: Talk to Guroo");
        }
        else if (state == 1 || state == 11 || state == 101 || state == 111 || state == 1001 || state == 1011 || state == 1101)
        {
            // Covers every partial mix of the three sign digits. The replayed lines, 2057 and
            // 2058, lie inside the introduction range.
            for (int id = 2057; id <= 2058; id++)
            {
                if (Game.mGameState != eGameState.Hold)
                    yield break;
                storyGUI.newStoryMessage("Kangaroo", "Guroo", Language.getMessage("Q20_SurveyingSnowPath", id), eTalkType.friend);
                time = Time.time + 5;
                yield return new WaitForSeconds(0.5f);
                while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
            }
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
        else if (state == 1111)
        {
            // Reached only at 1111, when all three sign digits are 1.
            for (int id = 2091; id <= 2092; id++)
            {
                if (Game.mGameState != eGameState.Hold)
                    yield break;
                storyGUI.newStoryMessage("Kangaroo", "Guroo", Language.getMessage("Q20_SurveyingSnowPath", id), eTalkType.friend);
                time = Time.time + 5;
                yield return new WaitForSeconds(0.5f);
                while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                    yield return null;
            }
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
            // 1112 ends the five-objective chain, and the next talk takes the branch below.
            Game.sendQuestUpdate(1112);
            Camera.main.SendMessage("newGameMessage", (object) "Quest Objective 5/5: Talk to Guroo");
        }
        else if (state == 1112)
        {
            storyGUI.newStoryMessage("Kangaroo", "Guroo", Language.getMessage("Q20_SurveyingSnowPath", 2092), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }

    /// <summary>
    /// Entry point for the first signpost of the five-objective variant.
    /// </summary>
    public static void TalkToSignPost1Repeat(GameObject nObject)
    {
        Debug.Log((object)"Q20_SurveyingSnowPath - TalkToSignPost1");
        Q20_SurveyingSnowPath q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.GetComponent(typeof (Q20_SurveyingSnowPath));
        if (!q20_SurveyingSnowPath)
            q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.AddComponent(typeof (Q20_SurveyingSnowPath));
        if ((bool) ((UnityEngine.Object) q20_SurveyingSnowPath))
            q20_SurveyingSnowPath.StartCoroutine(q20_SurveyingSnowPath.TalkToSignPost1RepeatEvent());
        else
            Debug.LogError((object)"Cannot find Q20_SurveyingSnowPath");
    }

    public virtual IEnumerator TalkToSignPost1RepeatEvent()
    {
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gui = (GameGui) GetComponent(typeof (GameGui));
        if (gui)
            gui.close();
        StoryGui storyGUI = (StoryGui) GetComponent(typeof (StoryGui));
        storyGUI.startStoryMessage("none", "GuidePost", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        // The lookup name here is "none", so the player turns only if the scene has an object with
        // that name.
        GameObject target = GameObject.Find("none");
        if (target && player)
            player.SendMessage("turnToPos", (object) target.transform.position);
        float time = 0;
        if (Game.mGameState != eGameState.Hold)
            yield break;
        int state = PlayerData.QuestState;
        if (state == 0)
        {
            storyGUI.newStoryMessage("none", "GuidePost", Language.getMessage("Q20_SurveyingSnowPath", 2060), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
        else if (state == 1 || state == 101 || state == 1001 || state == 1101)
        {
            // The four listed states are exactly those with the tens digit still 0 after Guroo's
            // introduction.
            storyGUI.newStoryMessage("none", "GuidePost", Language.getMessage("Q20_SurveyingSnowPath", 2060), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q20_SurveyingSnowPath", 2061), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            // Rebuilds the state with the tens digit set. If Math.div gives whole quotients, state
            // 1101 yields hundreds 1 (1101 % 1000 = 101, then 101 / 100) and thousands 1, so 1000
            // + 100 + 11 = 1111 is sent. The other digits are copied from the current state, not
            // fixed by the branch.
            int hundreds = Math.div(PlayerData.QuestState % 1000, 100f);
            int thousands = Math.div(PlayerData.QuestState, 1000f);
            Game.sendQuestUpdate(thousands * 1000 + hundreds * 100 + 11);
            // The objective number is the count of signs already recorded plus two: for 1101 it is
            // 1 + 1 + 2, giving 4/5; for 1 it is 2/5.
            Camera.main.SendMessage("newGameMessage", (object) ("Quest Objective " + (hundreds + thousands + 2) + "/5: Record SignPost"));
            Game.mGameState = eGameState.Normal;
        }
        else
        {
            storyGUI.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q20_SurveyingSnowPath", 2062), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }

    /// <summary>
    /// Entry point for the second signpost of the five-objective variant.
    /// </summary>
    public static void TalkToSignPost2Repeat(GameObject nObject)
    {
        Debug.Log((object)"Q20_SurveyingSnowPath - TalkToSignPost2");
        Q20_SurveyingSnowPath q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.GetComponent(typeof (Q20_SurveyingSnowPath));
        if (!q20_SurveyingSnowPath)
            q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.AddComponent(typeof (Q20_SurveyingSnowPath));
        if ((bool) ((UnityEngine.Object) q20_SurveyingSnowPath))
            q20_SurveyingSnowPath.StartCoroutine(q20_SurveyingSnowPath.TalkToSignPost2RepeatEvent());
        else
            Debug.LogError((object)"Cannot find Q20_SurveyingSnowPath");
    }

    /// <summary>
    /// Has the same shape as TalkToSignPost1RepeatEvent for the second signpost, using messages
    /// 2070 to 2072. It records from states 1, 11, 1001 and 1011, those whose hundreds digit is 0,
    /// and sets that digit.
    /// </summary>
    public virtual IEnumerator TalkToSignPost2RepeatEvent()
    {
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gui = (GameGui) GetComponent(typeof (GameGui));
        if (gui)
            gui.close();
        StoryGui storyGUI = (StoryGui) GetComponent(typeof (StoryGui));
        storyGUI.startStoryMessage("none", "GuidePost2", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        GameObject target = GameObject.Find("none");
        if (target && player)
            player.SendMessage("turnToPos", (object) target.transform.position);
        float time = 0;
        if (Game.mGameState != eGameState.Hold)
            yield break;
        int state = PlayerData.QuestState;
        if (state == 0)
        {
            storyGUI.newStoryMessage("none", "GuidePost", Language.getMessage("Q20_SurveyingSnowPath", 2070), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
        else if (state == 1 || state == 11 || state == 1001 || state == 1011)
        {
            storyGUI.newStoryMessage("none", "GuidePost", Language.getMessage("Q20_SurveyingSnowPath", 2070), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q20_SurveyingSnowPath", 2071), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            // With whole quotients, state 1011 gives tens 1 (1011 % 100 = 11, then 11 / 10) and
            // thousands 1, so 1000 + 100 + 10 + 1 = 1111 is sent and the message reads objective
            // 4/5. State 1 sends 101 and reads 2/5.
            int tens = Math.div(PlayerData.QuestState % 100, 10f);
            int thousands = Math.div(PlayerData.QuestState, 1000f);
            Game.sendQuestUpdate(thousands * 1000 + 100 + tens * 10 + 1);
            Camera.main.SendMessage("newGameMessage", (object) ("Quest Objective " + (tens + thousands + 2) + "/5: Record SignPost"));
            Game.mGameState = eGameState.Normal;
        }
        else
        {
            // Covers any state not listed, including those whose hundreds digit is already 1.
            storyGUI.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q20_SurveyingSnowPath", 2072), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }

    /// <summary>
    /// Entry point for the third signpost, which only the five-objective variant uses.
    /// </summary>
    public static void TalkToSignPost3Repeat(GameObject nObject)
    {
        Debug.Log((object)"Q20_SurveyingSnowPath - TalkToSignPost3");
        Q20_SurveyingSnowPath q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.GetComponent(typeof (Q20_SurveyingSnowPath));
        if (!q20_SurveyingSnowPath)
            q20_SurveyingSnowPath = (Q20_SurveyingSnowPath) nObject.AddComponent(typeof (Q20_SurveyingSnowPath));
        if ((bool) ((UnityEngine.Object) q20_SurveyingSnowPath))
            q20_SurveyingSnowPath.StartCoroutine(q20_SurveyingSnowPath.TalkToSignPost3RepeatEvent());
        else
            Debug.LogError((object)"Cannot find Q20_SurveyingSnowPath");
    }

    /// <summary>
    /// Runs the third signpost. It records from states 1, 11, 101 and 111, those whose thousands
    /// digit is 0, by setting that digit. Messages 2080 to 2082 follow the same pattern as the
    /// other two signposts.
    /// </summary>
    public virtual IEnumerator TalkToSignPost3RepeatEvent()
    {
        if (Game.mGameState != eGameState.Normal)
            yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gui = (GameGui) GetComponent(typeof (GameGui));
        if (gui)
            gui.close();
        StoryGui storyGUI = (StoryGui) GetComponent(typeof (StoryGui));
        storyGUI.startStoryMessage("none", "GuidePost3", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        GameObject target = GameObject.Find("none");
        if (target && player)
            player.SendMessage("turnToPos", (object) target.transform.position);
        float time = 0;
        if (Game.mGameState != eGameState.Hold)
            yield break;
        int state = PlayerData.QuestState;
        if (state == 0)
        {
            storyGUI.newStoryMessage("none", "GuidePost", Language.getMessage("Q20_SurveyingSnowPath", 2080), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
        else if (state == 1 || state == 11 || state == 101 || state == 111)
        {
            // Each listed state still has the thousands digit at 0, which the update below depends
            // on.
            storyGUI.newStoryMessage("none", "GuidePost", Language.getMessage("Q20_SurveyingSnowPath", 2080), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q20_SurveyingSnowPath", 2081), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            // The thousands digit is not read because this branch runs only while it is 0. The new
            // state is 1000 plus the kept hundreds and tens plus 1. Example: 101 gives tens 0 and
            // hundreds 1, so it sends 1101 and the message reads objective 3/5.
            int tens = Math.div(PlayerData.QuestState % 100, 10f);
            int hundreds = Math.div(PlayerData.QuestState % 1000, 100f);
            Game.sendQuestUpdate(1000 + 100 * hundreds + 10 * tens + 1);
            Camera.main.SendMessage("newGameMessage", (object) ("Quest Objective " + (tens + hundreds + 2) + "/5: Record SignPost"));
            Game.mGameState = eGameState.Normal;
        }
        else
        {
            storyGUI.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q20_SurveyingSnowPath", 2082), eTalkType.friend);
            time = Time.time + 5;
            yield return new WaitForSeconds(1f);
            while (!(time <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0))
                yield return null;
            if (Game.mGameState != eGameState.Hold)
                yield break;
            storyGUI.close();
            gui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold)
                yield break;
            Game.mGameState = eGameState.Normal;
        }
    }
}

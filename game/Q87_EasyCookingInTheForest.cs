/*
 * Runs the scripted dialogues for a two-stage cooking quest with two NPCs, found in the scene as
 * the objects named "Humpback" and "Koala". Each static Talk method finds or attaches this
 * component on the object it is given and starts the matching coroutine on it. That coroutine then
 * uses the GameGui and StoryGui components on the same object. Every coroutine claims the shared
 * Game.mGameState by moving it from Normal to Hold, shows its lines one at a time, and after each
 * wait checks that the state is still Hold, returning otherwise. The branch comes from
 * PlayerData.QuestState, read once per talk; only the Humpback dialogues advance the stage through
 * Game.sendQuestUpdate and take "d_met1" items from CharacterData.current.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Q87_EasyCookingInTheForest : MonoBehaviour
{
    public Q87_EasyCookingInTheForest()
    {
    }

    /// <summary>
    /// Entry point for the main Jamon dialogue. nObject must also carry GameGui and StoryGui,
    /// because the coroutine looks both up on its own GameObject, which is nObject.
    /// </summary>
    public static void TalkToJamon(GameObject nObject)
    {
        Debug.Log("Q87_EasyCookingInTheForest - TalkToJamon");
        // Reuses the component when nObject already has one, so repeated talks do not stack copies
        // on the object; otherwise AddComponent attaches a new one.
        Q87_EasyCookingInTheForest q87_EasyCookingInTheForest = (Q87_EasyCookingInTheForest)nObject.GetComponent(typeof(Q87_EasyCookingInTheForest));
        if (!q87_EasyCookingInTheForest) q87_EasyCookingInTheForest = (Q87_EasyCookingInTheForest)nObject.AddComponent(typeof(Q87_EasyCookingInTheForest));
        // Unity's implicit bool test rejects a null or destroyed component. The coroutine then
        // runs on this component, so it stops if the component is destroyed.
        if (q87_EasyCookingInTheForest) q87_EasyCookingInTheForest.StartCoroutine_Auto(q87_EasyCookingInTheForest.TalkToJamonEvent());
        else Debug.LogError("Cannot find Q87_EasyCookingInTheForest");
    }

    /// <summary>
    /// Main quest dialogue with Jamon, branching on PlayerData.QuestState: 0 plays the intro and
    /// moves to 1, 1 takes the ingredients and moves to 2 when there are enough, and 2 only repeats
    /// a line. Any other stage plays nothing and returns the game to Normal.
    /// </summary>
    public virtual IEnumerator TalkToJamonEvent()
    {
        // Only one dialogue can run at a time. If anything has already moved the game out of
        // Normal, this talk ends here without touching any GUI.
        if (Game.mGameState != eGameState.Normal) yield break;
        // Hold is the token that every later check tests. If other code changes mGameState during
        // a wait, the coroutine returns at its next check and leaves the panels as they are at
        // that moment.
        Game.mGameState = eGameState.Hold;
        // Both GUIs are fetched from this component's GameObject, and the calls that follow use
        // them without a null check.
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        gameGui.close();
        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
        storyGui.startStoryMessage("Humpback", "Jamon", eTalkType.friend);
        // The half-second pause lets the story panel open before the player is turned and before
        // the state is checked again.
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        GameObject npc = GameObject.Find("Humpback");
        // The turn is skipped when either the player or an object named Humpback is missing; the
        // dialogue still plays.
        if (npc && player) player.SendMessage("turnToPos", npc.transform.position);
        // waitUntil is reused as the auto-advance deadline for every line in every branch.
        float waitUntil = 0f;
        if (Game.mGameState != eGameState.Hold) yield break;
        // The stage is read only once, here, so a change to QuestState during the talk does not
        // switch branches.
        int questState = PlayerData.QuestState;
        if (questState == 0)
        {
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8701), eTalkType.friend);
            // The deadline is set before the minimum delay, so the delay counts toward the five
            // seconds. A line shown at time t can be clicked away from t+0.5 on and advances by
            // itself at t+5.
            waitUntil = Time.time + 5f;
            // The click that ended the previous line is still GetKeyDown in this same frame.
            // Without this pause, the loop below would see it at once and skip this line.
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            // This check follows every line, so an interrupted talk stops before showing the next
            // message.
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8702), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8703), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8704), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8705), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            // 8706, the last intro line, is also the line replayed in stage 1 when the player has
            // too few items.
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8706), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            // The story panel closes and GameGui comes back before the final one-second wait,
            // while the state is still Hold.
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold) yield break;
            // Normal is restored only after the closing wait and its check, so no other dialogue
            // can start during that second.
            Game.mGameState = eGameState.Normal;
            // Reached only when the whole intro played without interruption. An aborted intro
            // leaves the stage at 0, so the intro plays again on the next talk.
            Game.sendQuestUpdate(1);
            // The objective text is sent to the main camera's newGameMessage receiver.
            Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Humpback");
        }
        else if (questState == 1)
        {
            // Two d_met1 items are needed. With 1 item, 1 < 2 shows the reminder and nothing
            // changes; with 3, the hand-in branch runs and later removes 2, leaving 1.
            if (CharacterData.current.getItemTotalNum("d_met1") < 2)
            {
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8706), eTalkType.friend);
                waitUntil = Time.time + 5f;
                // Single-line branches wait one second instead of half a second before a click can
                // end the line.
                yield return new WaitForSeconds(1f);
                while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
                if (Game.mGameState != eGameState.Hold) yield break;
                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1f);
                if (Game.mGameState != eGameState.Hold) yield break;
                // Stage and inventory stay unchanged, so the next talk checks the count again.
                Game.mGameState = eGameState.Normal;
            }
            else
            {
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8721), eTalkType.friend);
                waitUntil = Time.time + 5f;
                yield return new WaitForSeconds(0.5f);
                while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
                if (Game.mGameState != eGameState.Hold) yield break;
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8722), eTalkType.friend);
                waitUntil = Time.time + 5f;
                yield return new WaitForSeconds(0.5f);
                while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
                if (Game.mGameState != eGameState.Hold) yield break;
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8723), eTalkType.friend);
                waitUntil = Time.time + 5f;
                yield return new WaitForSeconds(0.5f);
                while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
                if (Game.mGameState != eGameState.Hold) yield break;
                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1f);
                if (Game.mGameState != eGameState.Hold) yield break;
                Game.mGameState = eGameState.Normal;
                // The stage update is sent before the items are removed. Both happen only if the
                // talk was still in Hold after the closing wait, so an interrupted hand-in takes
                // nothing.
                Game.sendQuestUpdate(2);
                // Removes exactly the two items the check required; any extra items stay in the
                // inventory.
                CharacterData.current.removeInventory("d_met1", 2);
                Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Humpback");
            }
        }
        else if (questState == 2)
        {
            // Stage 2 replays 8723, the last hand-in line, and changes neither stage nor
            // inventory.
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8723), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(1f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold) yield break;
            Game.mGameState = eGameState.Normal;
        }
        else
        {
            // For any unknown stage, no line is shown and there is no closing wait. The panel
            // opened above is closed and the game returns to Normal at once.
            storyGui.close();
            gameGui.enabled = true;
            Game.mGameState = eGameState.Normal;
        }
        // Branches that finish without an early return reach this final yield, which ends the
        // coroutine one frame later.
        yield return null;
    }

    /// <summary>
    /// Entry point for Akola's dialogue. It uses the same find-or-add pattern as TalkToJamon, and
    /// the coroutine needs GameGui and StoryGui on nObject.
    /// </summary>
    public static void TalkToKoala(GameObject nObject)
    {
        Debug.Log("Q87_EasyCookingInTheForest - TalkToKoala");
        Q87_EasyCookingInTheForest q87_EasyCookingInTheForest = (Q87_EasyCookingInTheForest)nObject.GetComponent(typeof(Q87_EasyCookingInTheForest));
        if (!q87_EasyCookingInTheForest) q87_EasyCookingInTheForest = (Q87_EasyCookingInTheForest)nObject.AddComponent(typeof(Q87_EasyCookingInTheForest));
        if (q87_EasyCookingInTheForest) q87_EasyCookingInTheForest.StartCoroutine_Auto(q87_EasyCookingInTheForest.TalkToKoalaEvent());
        else Debug.LogError("Cannot find Q87_EasyCookingInTheForest");
    }

    /// <summary>
    /// Akola's dialogue never changes the quest stage or inventory. Stages 0 and 1 share one
    /// four-line talk, stage 2 has one line, and any other stage returns the game to Normal.
    /// </summary>
    public virtual IEnumerator TalkToKoalaEvent()
    {
        // This uses the same Normal-to-Hold claim as the Jamon dialogues, so a Koala talk and a
        // Humpback talk cannot overlap.
        if (Game.mGameState != eGameState.Normal) yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        gameGui.close();
        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
        storyGui.startStoryMessage("Koala", "Akola", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        // The player turns toward the object named Koala; if that object or the player is missing,
        // the turn is skipped.
        GameObject npc = GameObject.Find("Koala");
        if (npc && player) player.SendMessage("turnToPos", npc.transform.position);
        float waitUntil = 0f;
        if (Game.mGameState != eGameState.Hold) yield break;
        int questState = PlayerData.QuestState;
        if (questState == 0 || questState == 1)
        {
            // Messages 8711 to 8714 play in order, each clickable after half a second and
            // auto-advancing after five.
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q87_EasyCookingInTheForest", 8711), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q87_EasyCookingInTheForest", 8712), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q87_EasyCookingInTheForest", 8713), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q87_EasyCookingInTheForest", 8714), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold) yield break;
            // Unlike Jamon's intro, this branch ends without sendQuestUpdate or an objective
            // message.
            Game.mGameState = eGameState.Normal;
        }
        else if (questState == 2)
        {
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q87_EasyCookingInTheForest", 8731), eTalkType.friend);
            waitUntil = Time.time + 5f;
            // One-second minimum before a click can close this single line.
            yield return new WaitForSeconds(1f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold) yield break;
            Game.mGameState = eGameState.Normal;
        }
        else
        {
            // Unknown stages close the panel and return to Normal at once, with no line and no
            // wait.
            storyGui.close();
            gameGui.enabled = true;
            Game.mGameState = eGameState.Normal;
        }
        yield return null;
    }

    /// <summary>
    /// Starts TalkToJamonRepeatEvent. The log text is the same as TalkToJamon's, so the console
    /// line alone does not tell the two entry points apart.
    /// </summary>
    public static void TalkToJamonRepeat(GameObject nObject)
    {
        Debug.Log("Q87_EasyCookingInTheForest - TalkToJamon");
        Q87_EasyCookingInTheForest q87_EasyCookingInTheForest = (Q87_EasyCookingInTheForest)nObject.GetComponent(typeof(Q87_EasyCookingInTheForest));
        if (!q87_EasyCookingInTheForest) q87_EasyCookingInTheForest = (Q87_EasyCookingInTheForest)nObject.AddComponent(typeof(Q87_EasyCookingInTheForest));
        if (q87_EasyCookingInTheForest) q87_EasyCookingInTheForest.StartCoroutine_Auto(q87_EasyCookingInTheForest.TalkToJamonRepeatEvent());
        else Debug.LogError("Cannot find Q87_EasyCookingInTheForest");
    }

    /// <summary>
    /// Follows the same flow as TalkToJamonEvent, but uses messages 8751 to 8756 and 8771 to 8773,
    /// and the hand-in needs and takes four d_met1 items instead of two. Stage 0 still sends quest
    /// update 1 and stage 1 sends update 2, with the same objective texts as the first dialogue.
    /// </summary>
    public virtual IEnumerator TalkToJamonRepeatEvent()
    {
        if (Game.mGameState != eGameState.Normal) yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        gameGui.close();
        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
        storyGui.startStoryMessage("Humpback", "Jamon", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        GameObject npc = GameObject.Find("Humpback");
        if (npc && player) player.SendMessage("turnToPos", npc.transform.position);
        float waitUntil = 0f;
        if (Game.mGameState != eGameState.Hold) yield break;
        int questState = PlayerData.QuestState;
        // Stage 0 plays a six-line intro and sends quest update 1 only if every line finishes with
        // the state still in Hold.
        if (questState == 0)
        {
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8751), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8752), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8753), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8754), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8755), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            // 8756 ends the intro. 8755, the line before it, is the reminder that stage 1 replays
            // when the player has too few items.
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8756), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(0.5f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold) yield break;
            Game.mGameState = eGameState.Normal;
            Game.sendQuestUpdate(1);
            Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Humpback");
        }
        else if (questState == 1)
        {
            // Four items are needed here. With 3, 3 < 4 shows reminder 8755 and nothing changes;
            // with 5, the hand-in runs and later removes 4, leaving 1.
            if (CharacterData.current.getItemTotalNum("d_met1") < 4)
            {
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8755), eTalkType.friend);
                waitUntil = Time.time + 5f;
                yield return new WaitForSeconds(1f);
                while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
                if (Game.mGameState != eGameState.Hold) yield break;
                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1f);
                if (Game.mGameState != eGameState.Hold) yield break;
                Game.mGameState = eGameState.Normal;
            }
            else
            {
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8771), eTalkType.friend);
                waitUntil = Time.time + 5f;
                yield return new WaitForSeconds(0.5f);
                while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
                if (Game.mGameState != eGameState.Hold) yield break;
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8772), eTalkType.friend);
                waitUntil = Time.time + 5f;
                yield return new WaitForSeconds(0.5f);
                while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
                if (Game.mGameState != eGameState.Hold) yield break;
                storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8773), eTalkType.friend);
                waitUntil = Time.time + 5f;
                yield return new WaitForSeconds(0.5f);
                while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
                if (Game.mGameState != eGameState.Hold) yield break;
                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1f);
                if (Game.mGameState != eGameState.Hold) yield break;
                Game.mGameState = eGameState.Normal;
                // As in the first dialogue, the update is sent before the items are taken, and
                // both are skipped if the talk was interrupted.
                Game.sendQuestUpdate(2);
                // Takes four items, matching the threshold checked above.
                CharacterData.current.removeInventory("d_met1", 4);
                Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Humpback");
            }
        }
        else if (questState == 2)
        {
            // Stage 2 replays 8773, the last hand-in line, and changes nothing.
            storyGui.newStoryMessage("Humpback", "Jamon", Language.getMessage("Q87_EasyCookingInTheForest", 8773), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(1f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold) yield break;
            Game.mGameState = eGameState.Normal;
        }
        else
        {
            // Unknown stages close the panel and return to Normal at once.
            storyGui.close();
            gameGui.enabled = true;
            Game.mGameState = eGameState.Normal;
        }
        yield return null;
    }

    /// <summary>
    /// Starts TalkToKoalaRepeatEvent and logs the same text as TalkToKoala.
    /// </summary>
    public static void TalkToKoalaRepeat(GameObject nObject)
    {
        Debug.Log("Q87_EasyCookingInTheForest - TalkToKoala");
        Q87_EasyCookingInTheForest q87_EasyCookingInTheForest = (Q87_EasyCookingInTheForest)nObject.GetComponent(typeof(Q87_EasyCookingInTheForest));
        if (!q87_EasyCookingInTheForest) q87_EasyCookingInTheForest = (Q87_EasyCookingInTheForest)nObject.AddComponent(typeof(Q87_EasyCookingInTheForest));
        if (q87_EasyCookingInTheForest) q87_EasyCookingInTheForest.StartCoroutine_Auto(q87_EasyCookingInTheForest.TalkToKoalaRepeatEvent());
        else Debug.LogError("Cannot find Q87_EasyCookingInTheForest");
    }

    /// <summary>
    /// This opens the story panel as Koala/Akola and turns the player toward
    /// the "Koala" object. It shows a single line per stage and never changes the quest stage or
    /// inventory.
    /// </summary>
    public virtual IEnumerator TalkToKoalaRepeatEvent()
    {
        // The talk is ignored unless the game is Normal. Hold then blocks any other dialogue until
        // this one ends.
        if (Game.mGameState != eGameState.Normal) yield break;
        Game.mGameState = eGameState.Hold;
        GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
        gameGui.close();
        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
        storyGui.startStoryMessage("Koala", "Akola", eTalkType.friend);
        yield return new WaitForSeconds(0.5f);
        GameObject player = Game.mPlayer;
        GameObject npc = GameObject.Find("Koala");
        if (npc && player) player.SendMessage("turnToPos", npc.transform.position);
        float waitUntil = 0f;
        if (Game.mGameState != eGameState.Hold) yield break;
        int questState = PlayerData.QuestState;
        // Stages 0 and 1 share message 8761 and stage 2 shows 8781; any other stage returns the
        // game to Normal.
        if (questState == 0 || questState == 1)
        {
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q87_EasyCookingInTheForest", 8761), eTalkType.friend);
            waitUntil = Time.time + 5f;
            // Each line here gets a one-second minimum, then closes by itself once five seconds
            // have passed since it appeared.
            yield return new WaitForSeconds(1f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.close();
            gameGui.enabled = true;
            // The final second keeps the game in Hold after the panel closes; the state returns to
            // Normal only if it is still Hold.
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold) yield break;
            Game.mGameState = eGameState.Normal;
        }
        else if (questState == 2)
        {
            storyGui.newStoryMessage("Koala", "Akola", Language.getMessage("Q87_EasyCookingInTheForest", 8781), eTalkType.friend);
            waitUntil = Time.time + 5f;
            yield return new WaitForSeconds(1f);
            while (!(waitUntil <= Time.time) && !Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
            if (Game.mGameState != eGameState.Hold) yield break;
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1f);
            if (Game.mGameState != eGameState.Hold) yield break;
            Game.mGameState = eGameState.Normal;
        }
        else
        {
            // No line is shown for an unknown stage; the panel closes and the game returns to
            // Normal without waiting.
            storyGui.close();
            gameGui.enabled = true;
            Game.mGameState = eGameState.Normal;
        }
        // Branches that finish without an early return end here, one frame after their last step.
        yield return null;
    }

    public virtual void Main()
    {
    }
}

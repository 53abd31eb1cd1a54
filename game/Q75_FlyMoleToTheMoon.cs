/*
 * Runs the conversation with the scene object named "PilotMole" as Unity coroutines for a two-step
 * quest, in a first-talk version and a repeat version. Each static entry point finds or adds this
 * component on the given object and starts the matching coroutine there. The coroutine reads
 * GameGui and StoryGui from that same object. While talking, both coroutines switch the shared
 * Game.mGameState from Normal to Hold, show messages one at a time, and branch on
 * PlayerData.QuestState and an inventory count. They return control by re-enabling GameGui and
 * setting Normal, and only after that do quest updates and inventory removal happen.
 */
using System;
using System.Collections;
using UnityEngine;
[System.Serializable]
public class Q75_FlyMoleToTheMoon : MonoBehaviour
{
    /// <summary>
    /// Coroutines need a MonoBehaviour to run on, so an existing component is reused or a new one
    /// is added. Unity's bool test on a component is false for null or destroyed objects, so the
    /// error branch runs only if AddComponent also gave nothing usable.
    /// </summary>
    public static  void  TalkToPilotMole ( GameObject  nObject  )
    {
        Debug.Log ( "Q75_FlyMoleToTheMoon - TalkToPilotMole" );
        Q75_FlyMoleToTheMoon  go  =  (Q75_FlyMoleToTheMoon ) nObject.GetComponent ( typeof(Q75_FlyMoleToTheMoon) );
        if ( ! go )
            go  =  (Q75_FlyMoleToTheMoon ) nObject.AddComponent ( typeof(Q75_FlyMoleToTheMoon) );
        if ( go )
            go.StartCoroutine_Auto ( go.TalkToPilotMoleEvent () );
        else
            Debug.LogError ( "Cannot find Q75_FlyMoleToTheMoon" );
    }

    /// <summary>
    /// The Normal guard means a second trigger during a running talk, which is in Hold, returns at
    /// once without showing anything.
    /// </summary>
    public  virtual  IEnumerator  TalkToPilotMoleEvent ()
    {
        if ( Game.mGameState != eGameState.Normal )
            yield break;

        // Hold marks the dialogue as active. After every later pause the code checks it again, and
        // if anything else has changed the state, the coroutine ends there without reaching the
        // closing steps below.
        Game.mGameState = eGameState.Hold;
        // Both GUIs are fetched from the object this component sits on, not from the NPC.
        GameGui gameGui = (GameGui) GetComponent(typeof(GameGui));
        gameGui.close();

        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));

        storyGui.startStoryMessage ( "PilotMole", "Gaza", eTalkType.friend );
        yield return new WaitForSeconds ( 0.5f );

        GameObject  Player = Game.mPlayer;
        GameObject npc = GameObject.Find ("PilotMole");
        // The player is told by message name to face the NPC. This is skipped quietly if either
        // object is missing.
        if ( npc && Player )
            Player.SendMessage( "turnToPos", npc.transform.position );

        // buttontime is the deadline after which the current message moves on without a click.
        float buttontime = 0f;

        if ( Game.mGameState != eGameState.Hold )
            yield break;

        // QuestState picks the branch: 0 gives the opening talk, 1 checks the hand-in, and 2 gives
        // a closing line. Values other than 0, 1 and 2 match no case.
        switch(PlayerData.QuestState)
        {
        case 0:
            storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", 7501), eTalkType.friend);
            // Example: a message shown at Time.time 10 gets a deadline of 15. Clicks are not read
            // until 10.5 because of the half-second wait, so the next message appears at the first
            // click between 10.5 and 15, or at 15.
            buttontime = Time.time + 5;
            yield return new WaitForSeconds(0.5f);

            // Ids 7502 through 7511 give ten more messages after 7501. Each one waits for the
            // previous message's deadline or a click.
            for ( int messageId = 7502; messageId <= 7511; messageId++ )
            {
                // GetKeyDown is true only in the frame the button goes down, so yield return null
                // polls it once per frame.
                while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                    yield return null;
                if ( Game.mGameState != eGameState.Hold )
                    yield break;
                storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", messageId), eTalkType.friend);
                buttontime = Time.time + 5;
                yield return new WaitForSeconds(0.5f);
            }

            while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                yield return null;
            if ( Game.mGameState != eGameState.Hold )
                yield break;
            // Closing order: the story view closes and GameGui is re-enabled, then a one-second
            // pause runs before the state returns to Normal.
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1);

            if ( Game.mGameState != eGameState.Hold )
                yield break;
            Game.mGameState = eGameState.Normal;
            // The quest update and the objective notice are sent only once the state is Normal
            // again.
            Game.sendQuestUpdate(1);
            Camera.main.SendMessage( "newGameMessage", "Quest Objective 1/2: Talk to Gaza");
            break;
        case 1:
            // With no "m_mcn11" item this shows message 7512 and ends without changing the quest
            // or the inventory.
            if(CharacterData.current.getItemTotalNum("m_mcn11") < 1)
            {
                storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", 7512), eTalkType.friend);
                buttontime = Time.time + 5;
                yield return new WaitForSeconds(0.5f);

                while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                    yield return null;
                if ( Game.mGameState != eGameState.Hold )
                    yield break;
                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1);

                if ( Game.mGameState != eGameState.Hold )
                    yield break;
                Game.mGameState = eGameState.Normal;
            }
            else
            {
                storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", 7541), eTalkType.friend);
                buttontime = Time.time + 5;
                yield return new WaitForSeconds(0.5f);

                // Ids 7542 to 7544 give three messages after 7541.
                for ( int messageId = 7542; messageId <= 7544; messageId++ )
                {
                    while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                        yield return null;
                    if ( Game.mGameState != eGameState.Hold )
                        yield break;
                    storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", messageId), eTalkType.friend);
                    buttontime = Time.time + 5;
                    yield return new WaitForSeconds(0.5f);
                }

                while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                    yield return null;
                if ( Game.mGameState != eGameState.Hold )
                    yield break;
                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1);

                if ( Game.mGameState != eGameState.Hold )
                    yield break;
                Game.mGameState = eGameState.Normal;
                Game.sendQuestUpdate(2);
                // After quest update 2, one "m_mcn11" is removed. The check above ensured at least
                // one was present.
                CharacterData.current.removeInventory("m_mcn11", 1);
                Camera.main.SendMessage( "newGameMessage", "Quest Objective 2/2: Talk to Gaza");
            }
            break;
        case 2:
            // This case shows a single message and pauses one second before reading clicks,
            // instead of half a second.
            storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", 7544), eTalkType.friend);
            buttontime = Time.time + 5;
            yield return new WaitForSeconds(1);

            while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                yield return null;
            if ( Game.mGameState != eGameState.Hold )
                yield break;
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1);

            if ( Game.mGameState != eGameState.Hold )
                yield break;
            Game.mGameState = eGameState.Normal;
            break;
        }
    }

    /// <summary>
    /// Same find-or-add pattern as TalkToPilotMole, but it starts the repeat coroutine.
    /// </summary>
    public static  void  TalkToPilotMoleRepeat ( GameObject  nObject  )
    {
        Debug.Log ( "Q75_FlyMoleToTheMoon - TalkToPilotMoleRepeat" );
        Q75_FlyMoleToTheMoon  go  =  (Q75_FlyMoleToTheMoon ) nObject.GetComponent ( typeof(Q75_FlyMoleToTheMoon) );
        if ( ! go )
            go  =  (Q75_FlyMoleToTheMoon ) nObject.AddComponent ( typeof(Q75_FlyMoleToTheMoon) );
        if ( go )
            go.StartCoroutine_Auto ( go.TalkToPilotMoleRepeatEvent () );
        else
            Debug.LogError ( "Cannot find Q75_FlyMoleToTheMoon" );
    }
    
    /// <summary>
    /// Same flow and state checks as TalkToPilotMoleEvent, with other message ids and a need for
    /// two items in the hand-in step.
    /// </summary>
    public  virtual  IEnumerator  TalkToPilotMoleRepeatEvent ()
    {
        if ( Game.mGameState != eGameState.Normal )
            yield break;

        Game.mGameState = eGameState.Hold;
        GameGui gameGui = (GameGui) GetComponent(typeof(GameGui));
        gameGui.close();

        StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));

        storyGui.startStoryMessage ( "PilotMole", "Gaza", eTalkType.friend );
        yield return new WaitForSeconds ( 0.5f );

        GameObject  Player = Game.mPlayer;
        GameObject npc = GameObject.Find ("PilotMole");
        if ( npc && Player )
            Player.SendMessage( "turnToPos", npc.transform.position );

        float buttontime = 0f;

        if ( Game.mGameState != eGameState.Hold )
            yield break;

        switch(PlayerData.QuestState)
        {
        case 0:
            storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", 7551), eTalkType.friend);
            buttontime = Time.time + 5;
            yield return new WaitForSeconds(0.5f);

            // Ids are shown in array order, seven messages after 7551.
            int[] messageIds = { 7575, 7553, 7554, 7555, 7556, 7557, 7558 };
            foreach ( int messageId in messageIds )
            {
                while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                    yield return null;
                if ( Game.mGameState != eGameState.Hold )
                    yield break;
                storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", messageId), eTalkType.friend);
                buttontime = Time.time + 5;
                yield return new WaitForSeconds(0.5f);
            }

            while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                yield return null;
            if ( Game.mGameState != eGameState.Hold )
                yield break;
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1);

            if ( Game.mGameState != eGameState.Hold )
                yield break;
            Game.mGameState = eGameState.Normal;
            Game.sendQuestUpdate(1);
            Camera.main.SendMessage( "newGameMessage", "Quest Objective 1/2: Talk to Gaza");
            break;
        case 1:
            // This branch needs at least two "m_mcn11". With zero or one, it shows 7559 and ends
            // with the quest unchanged.
            if(CharacterData.current.getItemTotalNum("m_mcn11") < 2)
            {
                storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", 7559), eTalkType.friend);
                buttontime = Time.time + 5;
                yield return new WaitForSeconds(0.5f);

                while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                    yield return null;
                if ( Game.mGameState != eGameState.Hold )
                    yield break;
                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1);

                if ( Game.mGameState != eGameState.Hold )
                    yield break;
                Game.mGameState = eGameState.Normal;
            }
            else
            {
                storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", 7561), eTalkType.friend);
                buttontime = Time.time + 5;
                yield return new WaitForSeconds(0.5f);

                // Ids 7562 to 7565 give four messages after 7561.
                for ( int messageId = 7562; messageId <= 7565; messageId++ )
                {
                    while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                        yield return null;
                    if ( Game.mGameState != eGameState.Hold )
                        yield break;
                    storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", messageId), eTalkType.friend);
                    buttontime = Time.time + 5;
                    yield return new WaitForSeconds(0.5f);
                }

                while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                    yield return null;
                if ( Game.mGameState != eGameState.Hold )
                    yield break;
                storyGui.close();
                gameGui.enabled = true;
                yield return new WaitForSeconds(1);

                if ( Game.mGameState != eGameState.Hold )
                    yield break;
                Game.mGameState = eGameState.Normal;
                Game.sendQuestUpdate(2);
                // Two items are removed here, matching the threshold of two checked above.
                CharacterData.current.removeInventory("m_mcn11", 2);
                Camera.main.SendMessage( "newGameMessage", "Quest Objective 2/2: Talk to Gaza");
            }
            break;
        case 2:
            // A single message, with a one-second pause before clicks are read.
            storyGui.newStoryMessage("PilotMole", "Gaza", Language.getMessage("Q75_FlyMoleToTheMoon", 7565), eTalkType.friend);
            buttontime = Time.time + 5;
            yield return new WaitForSeconds(1);

            while ( buttontime > Time.time && ! Input.GetKeyDown( KeyCode.Mouse0 ) )
                yield return null;
            if ( Game.mGameState != eGameState.Hold )
                yield break;
            storyGui.close();
            gameGui.enabled = true;
            yield return new WaitForSeconds(1);

            if ( Game.mGameState != eGameState.Hold )
                yield break;
            Game.mGameState = eGameState.Normal;
            break;
        }
    }

    /// <summary>
    /// Empty body; conversations start through the static entry points above.
    /// </summary>
    public  virtual  void  Main ()
    {
    }
}

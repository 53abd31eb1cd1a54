/*
 * Runs two click-through dialogue sequences with the object named Lizard. Each sequence is a
 * coroutine started from a static entry point, which first attaches this component to the given
 * object if it is missing. Each coroutine moves the shared Game.mGameState from Normal to Hold,
 * swaps GameGui for StoryGui, turns the player toward the speaker and then branches on
 * PlayerData.QuestState. State 0 sends quest update 1; state 1 sends update 2 and takes m_stn4
 * items, but only if enough are held; state 2 only replays a closing line. After every wait the
 * coroutine ends if other code has moved the state away from Hold.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Q73_GeologyStudy : MonoBehaviour
{

	public Q73_GeologyStudy()
	{
	}

	/// <summary>
	/// Starts TalkToLizardEvent on the Q73_GeologyStudy of nObject, adding one first when none is
	/// attached; the coroutine reads GameGui and StoryGui from that same object, so nObject needs
	/// both.
	/// </summary>
	public static  void  TalkToLizard( GameObject  nObject )
	{
		Debug.Log( (("Q73_GeologyStudy - TalkToLiza")) );
		Q73_GeologyStudy nScript = ( Q73_GeologyStudy )nObject.GetComponent( typeof( Q73_GeologyStudy ) );
		// Casting to UnityEngine.Object and then to bool uses Unity's check, which is false both
		// for null and for a destroyed component.
		if ( ( (bool)(UnityEngine.Object)nScript ) == false )
		{
			nScript = ( Q73_GeologyStudy )nObject.AddComponent( typeof( Q73_GeologyStudy ) );
		}
		if ( ( (bool)(UnityEngine.Object)nScript ) )
		{
			// The coroutine belongs to this component, so Unity stops it if the component is
			// destroyed or its object is deactivated.
			nScript.StartCoroutine_Auto( nScript.TalkToLizardEvent() );
		}
		else
		{
			Debug.LogError( (("Cannot find Q73_GeologyStudy")) );
		}
	}

	public  IEnumerator  TalkToLizardEvent()
	{
		// Only one dialogue runs at a time: a call made while the state is not Normal, such as
		// during another dialogue in Hold, returns at once and shows nothing.
		if ( Game.mGameState != eGameState.Normal )
		{
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		GameGui gui = ( GameGui )GetComponent( typeof( GameGui ) );
		gui.close();
		StoryGui sgui = ( StoryGui )GetComponent( typeof( StoryGui ) );
		sgui.startStoryMessage( (("Lizard")), (("Liza")), eTalkType.friend );
		yield return new WaitForSeconds( 0.5f );

		// Game.mPlayer is sent turnToPos with the speaker's position; the turn is skipped if
		// either object is missing.
		GameObject cameraObject = Game.mPlayer;
		GameObject npcObject = GameObject.Find( (("Lizard")) );
		if ( ( (bool)(UnityEngine.Object)npcObject ) && ( (bool)(UnityEngine.Object)cameraObject ) )
		{
			cameraObject.SendMessage( "turnToPos", npcObject.transform.position );
		}
		float timeout = default(float);
		// This recheck, and those after each later wait, let other code cancel the dialogue by
		// changing mGameState; the coroutine then just ends, without closing StoryGui or
		// re-enabling GameGui.
		if ( Game.mGameState != eGameState.Hold )
		{
			yield break;
		}
		int qState = PlayerData.QuestState;
		if ( qState == 0 )
		{
			// The seven ids are shown in order, each waiting for a click or the timeout; a cancel
			// between lines stops the sequence with no quest update.
			int[] messageIds = new int[] { 7301, 7302, 7303, 7304, 7305, 7306, 7307 };
			for ( int i = 0; i < messageIds.Length; i++ )
			{
				sgui.newStoryMessage( (("Lizard")), (("Liza")), Language.getMessage( (("Q73_GeologyStudy")), messageIds[i] ), eTalkType.friend );
				// Each line stays up for at most 5 seconds from when it is shown: for a line shown
				// at t=10 the timeout is 15, the first 0.5 s always passes, then the loop polls
				// each frame until a left click or t=15. A click in that first 0.5 s is not seen,
				// because GetKeyDown is true only in the frame of the press.
				timeout = Time.time + 5f;
				yield return new WaitForSeconds( 0.5f );
				while ( timeout > Time.time && Input.GetKeyDown( KeyCode.Mouse0 ) == false )
				{
					yield return null;
				}
				if ( Game.mGameState != eGameState.Hold )
				{
					yield break;
				}
			}
			sgui.close();
			( ( Behaviour )gui ).enabled = true;
			// The one-second pause after closing the story view comes before the state returns to
			// Normal, so no new dialogue can start during it.
			yield return new WaitForSeconds( 1f );
			if ( Game.mGameState != eGameState.Hold )
			{
				yield break;
			}
			// Normal is restored before the quest update and the on-screen message are sent.
			Game.mGameState = eGameState.Normal;
			Game.sendQuestUpdate( 1 );
			Camera.main.SendMessage( "newGameMessage", (("Quest Objective 1/2: Talk to Liza")) );
		}
		else if ( qState == 1 )
		{
			// With no m_stn4 held (a total of 0 or less), only the reminder line plays and no
			// update is sent; holding one is enough to continue.
			if ( CharacterData.current.getItemTotalNum( (("m_stn4")) ) <= 0 )
			{
				sgui.newStoryMessage( (("Lizard")), (("Liza")), Language.getMessage( (("Q73_GeologyStudy")), 7308 ), eTalkType.friend );
				timeout = Time.time + 5f;
				yield return new WaitForSeconds( 1f );
				while ( timeout > Time.time && Input.GetKeyDown( KeyCode.Mouse0 ) == false )
				{
					yield return null;
				}
				if ( Game.mGameState != eGameState.Hold )
				{
					yield break;
				}
				sgui.close();
				( ( Behaviour )gui ).enabled = true;
				yield return new WaitForSeconds( 1f );
				if ( Game.mGameState != eGameState.Hold )
				{
					yield break;
				}
				Game.mGameState = eGameState.Normal;
				yield break;
			}
			int[] messageIds = new int[] { 7321, 7322, 7323, 7324, 7325, 7326, 7327 };
			for ( int i = 0; i < messageIds.Length; i++ )
			{
				sgui.newStoryMessage( (("Lizard")), (("Liza")), Language.getMessage( (("Q73_GeologyStudy")), messageIds[i] ), eTalkType.friend );
				timeout = Time.time + 5f;
				yield return new WaitForSeconds( 0.5f );
				while ( timeout > Time.time && Input.GetKeyDown( KeyCode.Mouse0 ) == false )
				{
					yield return null;
				}
				if ( Game.mGameState != eGameState.Hold )
				{
					yield break;
				}
			}
			sgui.close();
			( ( Behaviour )gui ).enabled = true;
			yield return new WaitForSeconds( 1f );
			if ( Game.mGameState != eGameState.Hold )
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
			Game.sendQuestUpdate( 2 );
			// Exactly one m_stn4 is removed, matching the check above that at least one is held;
			// this happens after the state is back to Normal.
			CharacterData.current.removeInventory( (("m_stn4")), 1 );
			Camera.main.SendMessage( "newGameMessage", (("Quest Objective 2/2: Talk to Liza")) );
		}
		else if ( qState == 2 )
		{
			// State 2 replays a single line, 7327, which is also the last id of the state 1
			// sequence, and sends no update.
			sgui.newStoryMessage( (("Lizard")), (("Liza")), Language.getMessage( (("Q73_GeologyStudy")), 7327 ), eTalkType.friend );
			timeout = Time.time + 5f;
			yield return new WaitForSeconds( 1f );
			while ( timeout > Time.time && Input.GetKeyDown( KeyCode.Mouse0 ) == false )
			{
				yield return null;
			}
			if ( Game.mGameState != eGameState.Hold )
			{
				yield break;
			}
			sgui.close();
			( ( Behaviour )gui ).enabled = true;
			yield return new WaitForSeconds( 1f );
			if ( Game.mGameState != eGameState.Hold )
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
		}
	}

	/// <summary>
	/// Works like TalkToLizard but starts TalkToLizardRepeatEvent, which has its own message ids
	/// and needs two items instead of one.
	/// </summary>
	public static  void  TalkToLizardRepeat( GameObject  nObject )
	{
		Debug.Log( (("Q73_GeologyStudy - TalkToLiza")) );
		Q73_GeologyStudy nScript = ( Q73_GeologyStudy )nObject.GetComponent( typeof( Q73_GeologyStudy ) );
		if ( ( (bool)(UnityEngine.Object)nScript ) == false )
		{
			nScript = ( Q73_GeologyStudy )nObject.AddComponent( typeof( Q73_GeologyStudy ) );
		}
		if ( ( (bool)(UnityEngine.Object)nScript ) )
		{
			nScript.StartCoroutine_Auto( nScript.TalkToLizardRepeatEvent() );
		}
		else
		{
			Debug.LogError( (("Cannot find Q73_GeologyStudy")) );
		}
	}

	public  IEnumerator  TalkToLizardRepeatEvent()
	{
		if ( Game.mGameState != eGameState.Normal )
		{
			yield break;
		}
		Game.mGameState = eGameState.Hold;
		GameGui gui = ( GameGui )GetComponent( typeof( GameGui ) );
		gui.close();
		StoryGui sgui = ( StoryGui )GetComponent( typeof( StoryGui ) );
		sgui.startStoryMessage( (("Lizard")), (("Liza")), eTalkType.friend );
		yield return new WaitForSeconds( 0.5f );

		GameObject cameraObject = Game.mPlayer;
		GameObject npcObject = GameObject.Find( (("Lizard")) );
		if ( ( (bool)(UnityEngine.Object)npcObject ) && ( (bool)(UnityEngine.Object)cameraObject ) )
		{
			cameraObject.SendMessage( "turnToPos", npcObject.transform.position );
		}
		float timeout = default(float);
		if ( Game.mGameState != eGameState.Hold )
		{
			yield break;
		}
		int qState = PlayerData.QuestState;
		if ( qState == 0 )
		{
			// Six ids here, versus seven in the first dialogue; the timing per line is the same
			// 0.5 s minimum and 5 s maximum.
			int[] messageIds = new int[] { 7351, 7352, 7353, 7354, 7355, 7356 };
			for ( int i = 0; i < messageIds.Length; i++ )
			{
				sgui.newStoryMessage( (("Lizard")), (("Liza")), Language.getMessage( (("Q73_GeologyStudy")), messageIds[i] ), eTalkType.friend );
				timeout = Time.time + 5f;
				yield return new WaitForSeconds( 0.5f );
				while ( timeout > Time.time && Input.GetKeyDown( KeyCode.Mouse0 ) == false )
				{
					yield return null;
				}
				if ( Game.mGameState != eGameState.Hold )
				{
					yield break;
				}
			}
			sgui.close();
			( ( Behaviour )gui ).enabled = true;
			yield return new WaitForSeconds( 1f );
			if ( Game.mGameState != eGameState.Hold )
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
			Game.sendQuestUpdate( 1 );
			Camera.main.SendMessage( "newGameMessage", (("Quest Objective 1/2: Talk to Liza")) );
		}
		else if ( qState == 1 )
		{
			if ( CharacterData.current.getItemTotalNum( (("m_stn4")) ) < 2 )
			{
				sgui.newStoryMessage( (("Lizard")), (("Liza")), Language.getMessage( (("Q73_GeologyStudy")), 7361 ), eTalkType.friend );
				timeout = Time.time + 5f;
				yield return new WaitForSeconds( 1f );
				while ( timeout > Time.time && Input.GetKeyDown( KeyCode.Mouse0 ) == false )
				{
					yield return null;
				}
				if ( Game.mGameState != eGameState.Hold )
				{
					yield break;
				}
				sgui.close();
				( ( Behaviour )gui ).enabled = true;
				yield return new WaitForSeconds( 1f );
				if ( Game.mGameState != eGameState.Hold )
				{
					yield break;
				}
				Game.mGameState = eGameState.Normal;
				yield break;
			}
			int[] messageIds = new int[] { 7371, 7372, 7373, 7374, 7375 };
			for ( int i = 0; i < messageIds.Length; i++ )
			{
				sgui.newStoryMessage( (("Lizard")), (("Liza")), Language.getMessage( (("Q73_GeologyStudy")), messageIds[i] ), eTalkType.friend );
				timeout = Time.time + 5f;
				yield return new WaitForSeconds( 0.5f );
				while ( timeout > Time.time && Input.GetKeyDown( KeyCode.Mouse0 ) == false )
				{
					yield return null;
				}
				if ( Game.mGameState != eGameState.Hold )
				{
					yield break;
				}
			}
			sgui.close();
			( ( Behaviour )gui ).enabled = true;
			yield return new WaitForSeconds( 1f );
			if ( Game.mGameState != eGameState.Hold )
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
			Game.sendQuestUpdate( 2 );
			// Two are removed, matching the check of at least two above; as in the first dialogue,
			// removal follows the quest update.
			CharacterData.current.removeInventory( (("m_stn4")), 2 );
			Camera.main.SendMessage( "newGameMessage", (("Quest Objective 2/2: Talk to Reggu")) );
		}
		else if ( qState == 2 )
		{
			// Replays 7375, the last line of the state 1 sequence above.
			sgui.newStoryMessage( (("Lizard")), (("Liza")), Language.getMessage( (("Q73_GeologyStudy")), 7375 ), eTalkType.friend );
			timeout = Time.time + 5f;
			yield return new WaitForSeconds( 1f );
			while ( timeout > Time.time && Input.GetKeyDown( KeyCode.Mouse0 ) == false )
			{
				yield return null;
			}
			if ( Game.mGameState != eGameState.Hold )
			{
				yield break;
			}
			sgui.close();
			( ( Behaviour )gui ).enabled = true;
			yield return new WaitForSeconds( 1f );
			if ( Game.mGameState != eGameState.Hold )
			{
				yield break;
			}
			Game.mGameState = eGameState.Normal;
		}
	}

	public  void  Main()
	{
	}
}

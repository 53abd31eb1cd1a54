/*
 * Runs the two conversations of one quest, one with the mouse Abette and one with the warthog
 * Stein. Each conversation is a Unity coroutine on a component that the static Talk methods find
 * or add on the given GameObject. A coroutine takes the shared Game.mGameState from Normal to
 * Hold, picks a branch from PlayerData.QuestState, and shows localized pages through StoryGui; a
 * left click or five seconds moves to the next page. It stops as soon as the state is no longer
 * Hold; otherwise it reopens GameGui, sets the state back to Normal and, on some branches, calls
 * Game.sendQuestUpdate. Those updates go out as 1 to 4 in turn: mouse at state 0, warthog at 1,
 * mouse at 2, and mouse at 3 once the player carries the items.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The component has no fields of its own, so each conversation works only on shared static state,
/// GUI components on the same GameObject, and locals kept alive inside the coroutine.
/// </summary>
[System.Serializable]
public class Q79_MakeItStronger: MonoBehaviour
{
	// mouse ** Abette **
	public static void TalkToMouse(GameObject nObject)
	{
		Debug.Log("Q79_MakeItStronger - TalkToMouse");
		// GetComponent(typeof(...)) returns a plain Component, hence the cast; a missing component
		// gives null, which the next check catches.
		var mMain = (Q79_MakeItStronger)nObject.GetComponent(typeof(Q79_MakeItStronger));
		if( !mMain )
		{
			mMain = (Q79_MakeItStronger)nObject.AddComponent(typeof(Q79_MakeItStronger));
		}
		
		if (mMain)
		{
			mMain.StartCoroutine_Auto(mMain.TalkToMouseEvent());
		}
		else
			Debug.LogError("Cannot find Q79_MakeItStronger");
	}
	// talk to Mouse
	public virtual IEnumerator TalkToMouseEvent()
	{
		// This is the only entry gate. While any conversation or other mode holds the state, a new
		// call does nothing, so clicking the NPC again during a talk starts no second coroutine.
		if (Game.mGameState == eGameState.Normal)
		{
			Game.mGameState = eGameState.Hold;
			
			// GameGui and StoryGui are read from the GameObject this component sits on, so the
			// object passed to TalkToMouse must also carry both.
			var mGameGui = (GameGui)GetComponent(typeof(GameGui));
			mGameGui.close();
			
			var mStoryGui = (StoryGui)GetComponent(typeof(StoryGui));
			mStoryGui.startStoryMessage("Mouse","Abette",eTalkType.friend);
			// The half-second pause comes before the player turns, so the turn happens after the
			// story window has opened.
			yield return new WaitForSeconds(0.5f);
			var mPlayer = Game.mPlayer;
			GameObject mNPC;
			// The NPC is found by object name. If no object named "Mouse" exists, or there is no
			// player, the turn is skipped and the talk goes on.
			mNPC = GameObject.Find("Mouse");
			
			if (mNPC && mPlayer)
				mPlayer.SendMessage("turnToPos",mNPC.transform.position);
			// mDelay holds the absolute Time.time deadline of the current page; each page resets
			// it.
			var mDelay = 0.0f;
			// check quest state
			if (Game.mGameState == eGameState.Hold)
			{
				// The quest state is read once here. A change to it during the talk does not
				// switch the branch.
				var mQuestState = PlayerData.QuestState;
				
				if (mQuestState == 0)
				{
					// Page pattern used throughout: show text, set deadline = now + 5, ignore
					// input for 0.5 s, then poll each frame. Example: a page shown at Time.time
					// 10.0 gets deadline 15.0; a click at 12.0 advances it, and without a click it
					// advances at 15.0.
					mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7911),eTalkType.friend);
					mDelay = Time.time+5;
					yield return new WaitForSeconds(0.5f);
					// GetKeyDown is true only in the frame the button goes down, so holding the
					// button does not skip several pages. A click inside the first half second is
					// never seen.
					while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					{
						yield return null;
					}
					// After each page the talk goes on only while the state is still Hold. If
					// other code changes it, every later step, including the quest update, is
					// skipped and the state is left as that code set it.
					if (Game.mGameState == eGameState.Hold)
					{
						mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7912),eTalkType.friend);
						mDelay = Time.time+5;
						yield return new WaitForSeconds(0.5f);
						while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
						{
							yield return null;
						}
						if (Game.mGameState == eGameState.Hold)
						{
							mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7913),eTalkType.friend);
							mDelay = Time.time+5;
							yield return new WaitForSeconds(0.5f);
							while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
							{
								yield return null;
							}
							if (Game.mGameState == eGameState.Hold)
							{
								mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7914),eTalkType.friend);
								mDelay = Time.time+5;
								yield return new WaitForSeconds(0.5f);
								while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
								{
									yield return null;
								}
								if (Game.mGameState == eGameState.Hold)
								{
									mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7915),eTalkType.friend);
									mDelay = Time.time+5;
									yield return new WaitForSeconds(0.5f);
									while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
									{
										yield return null;
									}
									if (Game.mGameState == eGameState.Hold)
									{
										mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7916),eTalkType.friend);
										mDelay = Time.time+5;
										yield return new WaitForSeconds(0.5f);
										while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
										{
											yield return null;
										}
										if (Game.mGameState == eGameState.Hold)
										{
											mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7917),eTalkType.friend);
											mDelay = Time.time+5;
											yield return new WaitForSeconds(0.5f);
											while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
											{
												yield return null;
											}
											if (Game.mGameState == eGameState.Hold)
											{
												mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7918),eTalkType.friend);
												mDelay = Time.time+5;
												yield return new WaitForSeconds(0.5f);
												while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
												{
													yield return null;
												}
												if (Game.mGameState == eGameState.Hold)
												{
													// Closing StoryGui and turning GameGui back on
													// undoes the setup done at the start of the
													// coroutine.
													mStoryGui.close();
													mGameGui.enabled = true;
													yield return new WaitForSeconds(1f);
												}
											}
										}
									}
								}
							}
							// This sits after the nested page chain. It runs only if all pages
							// finished with the state still Hold, because an early exit has
							// already left Hold.
							if (Game.mGameState == eGameState.Hold)
							{
								Game.mGameState = eGameState.Normal;
								// The state returns to Normal before the update and the on-screen
								// message, so player input is freed even if those calls fail.
								Game.sendQuestUpdate(1);
								Camera.main.SendMessage("newGameMessage","Quest Objective 1/4: Talk to Abette");
							}
						}
					}
				}
				else if (mQuestState == 1)
				{
					// State 1 only gives a reminder page: the player is sent on, and there is no
					// quest update.
					mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7919),eTalkType.friend);
					mDelay = Time.time+5;
					yield return new WaitForSeconds(0.5f);
					while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					{
						yield return null;
					}
					if (Game.mGameState == eGameState.Hold)
					{
						mStoryGui.close();
						mGameGui.enabled = true;
						yield return new WaitForSeconds(1f);
					}
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (mQuestState == 2)
				{
					// State 2 runs pages 7931 to 7936, then closes the window. Once the chain
					// finishes it sends update 3.
					mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7931),eTalkType.friend);
					mDelay = Time.time+5;
					yield return new WaitForSeconds(0.5f);
					while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					{
						yield return null;
					}
					if (Game.mGameState == eGameState.Hold)
					{
						mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7932),eTalkType.friend);
						mDelay = Time.time+5;
						yield return new WaitForSeconds(0.5f);
						while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
						{
							yield return null;
						}
						if (Game.mGameState == eGameState.Hold)
						{
							mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7933),eTalkType.friend);
							mDelay = Time.time+5;
							yield return new WaitForSeconds(0.5f);
							while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
							{
								yield return null;
							}
							if (Game.mGameState == eGameState.Hold)
							{
								mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7934),eTalkType.friend);
								mDelay = Time.time+5;
								yield return new WaitForSeconds(0.5f);
								while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
								{
									yield return null;
								}
								if (Game.mGameState == eGameState.Hold)
								{
									mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7935),eTalkType.friend);
									mDelay = Time.time+5;
									yield return new WaitForSeconds(0.5f);
									while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
									{
										yield return null;
									}
									if (Game.mGameState == eGameState.Hold)
									{
										mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7936),eTalkType.friend);
										mDelay = Time.time+5;
										yield return new WaitForSeconds(0.5f);
										while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
										{
											yield return null;
										}
										if (Game.mGameState == eGameState.Hold)
										{
											mStoryGui.close();
											mGameGui.enabled = true;
											yield return new WaitForSeconds(1f);
										}
									}
								}
							}
							if (Game.mGameState == eGameState.Hold)
							{
								Game.mGameState = eGameState.Normal;
								Game.sendQuestUpdate(3);
								Camera.main.SendMessage("newGameMessage","Quest Objective 3/4: TalkToAbette");
							}
						}
					}
				}
				else if (mQuestState == 3)
				{
					// Delivery is allowed only if the player holds at least two of each of the
					// three items. The counts are checked once, before any page is shown.
					if (CharacterData.current.getItemTotalNum("m_cop3") >= 2 && CharacterData.current.getItemTotalNum("m_zin3") >= 2 && CharacterData.current.getItemTotalNum("m_irn3") >= 2)
					{
						mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7951),eTalkType.friend);
						mDelay = Time.time+5;
						yield return new WaitForSeconds(0.5f);
						while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
						{
							yield return null;
						}
						if (Game.mGameState == eGameState.Hold)
						{
							mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7952),eTalkType.friend);
							mDelay = Time.time+5;
							yield return new WaitForSeconds(0.5f);
							while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
							{
								yield return null;
							}
							if (Game.mGameState == eGameState.Hold)
							{
								mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7953),eTalkType.friend);
								mDelay = Time.time+5;
								yield return new WaitForSeconds(0.5f);
								while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
								{
									yield return null;
								}
								if (Game.mGameState == eGameState.Hold)
								{
									mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7954),eTalkType.friend);
									mDelay = Time.time+5;
									yield return new WaitForSeconds(0.5f);
									while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
									{
										yield return null;
									}
									if (Game.mGameState == eGameState.Hold)
									{
										mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7955),eTalkType.friend);
										mDelay = Time.time+5;
										yield return new WaitForSeconds(0.5f);
										while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
										{
											yield return null;
										}
										if (Game.mGameState == eGameState.Hold)
										{
											mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7956),eTalkType.friend);
											mDelay = Time.time+5;
											yield return new WaitForSeconds(0.5f);
											while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
											{
												yield return null;
											}
											if (Game.mGameState == eGameState.Hold)
											{
												mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7957),eTalkType.friend);
												mDelay = Time.time+5;
												yield return new WaitForSeconds(0.5f);
												while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
												{
													yield return null;
												}
												if (Game.mGameState == eGameState.Hold)
												{
													mStoryGui.close();
													mGameGui.enabled = true;
													yield return new WaitForSeconds(1f);
												}
											}
										}
									}
								}
							}
							// Everything below runs only at the end of a finished talk, so a talk
							// that stops early keeps the items and sends no update.
							if (Game.mGameState == eGameState.Hold)
							{
								Game.mGameState = eGameState.Normal;
								Game.sendQuestUpdate(4);
								// Exactly two of each item are removed, after the update has been
								// sent.
								CharacterData.current.removeInventory("m_cop3",2);
								CharacterData.current.removeInventory("m_zin3",2);
								CharacterData.current.removeInventory("m_irn3",2);
								Camera.main.SendMessage("newGameMessage","Quest Objective 4/4: Deliver item to Abette");
							}
						}
					}
					else
					{
						// Without enough items, the player gets a single page and the state goes
						// back to Normal with no change.
						mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7941),eTalkType.friend);
						mDelay = Time.time+5;
						yield return new WaitForSeconds(0.5f);
						while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
						{
							yield return null;
						}
						if (Game.mGameState == eGameState.Hold)
						{
							mStoryGui.close();
							mGameGui.enabled = true;
							yield return new WaitForSeconds(1f);
						}
						if (Game.mGameState == eGameState.Hold)
						{
							Game.mGameState = eGameState.Normal;
						}
					}
				}
				else if (mQuestState == 4)
				{
					if (Game.mGameState == eGameState.Hold)
					{
						// After delivery, the mouse repeats page 7957, the last line of the
						// delivery talk. Here input is ignored for a full second instead of half a
						// second.
						mStoryGui.newStoryMessage("Mouse","Abette",Language.getMessage("Q79_MakeItStronger",7957),eTalkType.friend);
						mDelay = Time.time+5;
						yield return new WaitForSeconds(1f);
						while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
						{
							yield return null;
						}
						if (Game.mGameState == eGameState.Hold)
						{
							mStoryGui.close();
							mGameGui.enabled = true;
							yield return new WaitForSeconds(1f);
						}
					}
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
			}
		}
	}
	
	// Warthog ** Stein **
	public static void TalkToWarthog(GameObject nObject)
	{
		Debug.Log("Q79_MakeItStronger - TalkToWarthog");
		var mMain = (Q79_MakeItStronger)nObject.GetComponent(typeof(Q79_MakeItStronger));
		if( !mMain )
		{
			mMain = (Q79_MakeItStronger)nObject.AddComponent(typeof(Q79_MakeItStronger));
		}
		
		if (mMain)
		{
			mMain.StartCoroutine_Auto(mMain.TalkToWarthogEvent());
		}
		else
			Debug.LogError("Cannot find Q79_MakeItStronger");
	}
	// talk to Warthog
	public virtual IEnumerator TalkToWarthogEvent()
	{
		// The warthog talk shares the same Game.mGameState gate, so it cannot overlap a mouse
		// talk.
		if (Game.mGameState == eGameState.Normal)
		{
			Game.mGameState = eGameState.Hold;
			
			var mGameGui = (GameGui)GetComponent(typeof(GameGui));
			mGameGui.close();
			
			var mStoryGui = (StoryGui)GetComponent(typeof(StoryGui));
			mStoryGui.startStoryMessage("Warthog","Stein",eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
			var mPlayer = Game.mPlayer;
			GameObject mNPC;
			// Found by the object name "Warthog". The player turns only if both objects exist.
			mNPC = GameObject.Find("Warthog");
			
			if (mNPC && mPlayer)
				mPlayer.SendMessage("turnToPos",mNPC.transform.position);
			var mDelay = 0.0f;
			// check quest state
			if (Game.mGameState == eGameState.Hold)
			{
				var mQuestState = PlayerData.QuestState;
				
				// Before the mouse has been visited, Stein gives one page and the quest does not
				// move.
				if (mQuestState == 0)
				{
					mStoryGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q79_MakeItStronger",7901),eTalkType.friend);
					mDelay = Time.time+5;
					yield return new WaitForSeconds(1f);
					while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					{
						yield return null;
					}
					if (Game.mGameState == eGameState.Hold)
					{
						mStoryGui.close();
						mGameGui.enabled = true;
						yield return new WaitForSeconds(1f);
					}
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (mQuestState == 1)
				{
					// State 1 runs pages 7921 to 7925. If it finishes still in Hold, it sends
					// update 2, the state the mouse's second talk branches on.
					mStoryGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q79_MakeItStronger",7921),eTalkType.friend);
					mDelay = Time.time+5;
					yield return new WaitForSeconds(0.5f);
					while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
					{
						yield return null;
					}
					if (Game.mGameState == eGameState.Hold)
					{
						mStoryGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q79_MakeItStronger",7922),eTalkType.friend);
						mDelay = Time.time+5;
						yield return new WaitForSeconds(0.5f);
						while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
						{
							yield return null;
						}
						if (Game.mGameState == eGameState.Hold)
						{
							mStoryGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q79_MakeItStronger",7923),eTalkType.friend);
							mDelay = Time.time+5;
							yield return new WaitForSeconds(0.5f);
							while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
							{
								yield return null;
							}
							if (Game.mGameState == eGameState.Hold)
							{
								mStoryGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q79_MakeItStronger",7924),eTalkType.friend);
								mDelay = Time.time+5;
								yield return new WaitForSeconds(0.5f);
								while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
								{
									yield return null;
								}
								if (Game.mGameState == eGameState.Hold)
								{
									mStoryGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q79_MakeItStronger",7925),eTalkType.friend);
									mDelay = Time.time+5;
									yield return new WaitForSeconds(0.5f);
									while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
									{
										yield return null;
									}
									if (Game.mGameState == eGameState.Hold)
									{
										mStoryGui.close();
										mGameGui.enabled = true;
										yield return new WaitForSeconds(1f);
									}
								}
							}
						}
						if (Game.mGameState == eGameState.Hold)
						{
							Game.mGameState = eGameState.Normal;
							Game.sendQuestUpdate(2);
							Camera.main.SendMessage("newGameMessage","Quest Objective 2/4: Talk to Stein");
						}
					}
				}
				else if (mQuestState == 2)
				{
					// In states 2 and 3 Stein has one page each (7937 and 7942) and changes
					// nothing. The inner Hold check is always true at this point, as the outer
					// check has just passed.
					if (Game.mGameState == eGameState.Hold)
					{
						mStoryGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q79_MakeItStronger",7937),eTalkType.friend);
						mDelay = Time.time+5;
						yield return new WaitForSeconds(0.5f);
						while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
						{
							yield return null;
						}
						if (Game.mGameState == eGameState.Hold)
						{
							mStoryGui.close();
							mGameGui.enabled = true;
							yield return new WaitForSeconds(1f);
						}
					}
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (mQuestState == 3)
				{
					if (Game.mGameState == eGameState.Hold)
					{
						mStoryGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q79_MakeItStronger",7942),eTalkType.friend);
						mDelay = Time.time+5;
						yield return new WaitForSeconds(0.5f);
						while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
						{
							yield return null;
						}
						if (Game.mGameState == eGameState.Hold)
						{
							mStoryGui.close();
							mGameGui.enabled = true;
							yield return new WaitForSeconds(1f);
						}
					}
					if (Game.mGameState == eGameState.Hold)
					{
						Game.mGameState = eGameState.Normal;
					}
				}
				else if (mQuestState == 4)
				{
					// After delivery, Stein gives two closing pages, 7958 and 7959, and the state
					// returns to Normal.
					if (Game.mGameState == eGameState.Hold)
					{
						mStoryGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q79_MakeItStronger",7958),eTalkType.friend);
						mDelay = Time.time+5;
						yield return new WaitForSeconds(0.5f);
						while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
						{
							yield return null;
						}
						if (Game.mGameState == eGameState.Hold)
						{
							mStoryGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q79_MakeItStronger",7959),eTalkType.friend);
							mDelay = Time.time+5;
							yield return new WaitForSeconds(0.5f);
							while (mDelay > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
							{
								yield return null;
							}
							if (Game.mGameState == eGameState.Hold)
							{
								mStoryGui.close();
								mGameGui.enabled = true;
								yield return new WaitForSeconds(1f);
							}
						}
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
	/// Main has an empty body. All behaviour starts from the static TalkToMouse and TalkToWarthog
	/// methods.
	/// </summary>
	public virtual void Main()
	{
	}	
}

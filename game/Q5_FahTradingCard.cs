/*
 * Runs the scripted conversations of a card hand-over quest with two speakers, each as a Unity
 * coroutine. Each static TalkTo entry point finds or adds this component on the given object and
 * starts the matching coroutine on it. That coroutine reads the GameGui and StoryGui components
 * from the same object. It claims the global Game.mGameState by moving it from Normal to Hold,
 * steps through localized lines chosen by PlayerData.QuestState, and returns the state to Normal
 * one second after the dialog closes. In quest state 0, two Fah conversations also check the
 * k_crd1 item count; when enough cards are held, they remove them and send quest update 1.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The component has no fields, so quest progress comes only from PlayerData.QuestState and the
/// inventory. Game.mGameState is the only thing that keeps two conversations from running at once.
/// </summary>
[System.Serializable]
public class Q5_FahTradingCard : MonoBehaviour
{
	/// <summary>
	/// The constructor is empty. The static entry points below get instances through GetComponent
	/// or AddComponent rather than by calling it.
	/// </summary>
	public Q5_FahTradingCard ()
	{
	}

	/// <summary>
	/// This is a static entry point, so callers need no instance. It reuses a Q5_FahTradingCard
	/// already on nObject or adds one, then runs TalkToTownSteinEvent on that component. The
	/// coroutine therefore belongs to nObject and stops when that object is destroyed or
	/// deactivated. If neither the lookup nor AddComponent yields a component, only an error is
	/// logged and no dialog starts.
	/// </summary>
	public static void TalkToTownStein (GameObject nObject)
	{
		Debug.Log ("Q5_FahTradingCard - TalkToStein");
		Q5_FahTradingCard questScript = (Q5_FahTradingCard)nObject.GetComponent (typeof(Q5_FahTradingCard));
		// Unity's bool conversion on Object makes this test true both for a missing component and
		// for a destroyed one.
		if (!questScript)
			questScript = (Q5_FahTradingCard)nObject.AddComponent (typeof(Q5_FahTradingCard));
		if (questScript) {
			questScript.StartCoroutine (questScript.TalkToTownSteinEvent ());
		}  else {
			Debug.LogError ("Cannot find Q5_FahTradingCard");
		}
	}
	
	public virtual IEnumerator TalkToTownSteinEvent ()
	{
		// This is the lock. Only a caller that finds the game in Normal goes on, and switching to
		// Hold at once makes any conversation started meanwhile see Hold and do nothing.
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			// Both GUI components are looked up on this component's own GameObject, which is the
			// nObject given to the entry point. The game GUI is closed while the story panel is up
			// and is re-enabled at the end.
			GameGui gamegui = (GameGui)GetComponent (typeof(GameGui));
			if (gamegui)
				gamegui.close ();
			StoryGui questgui = (StoryGui)GetComponent (typeof(StoryGui));
			// The same "Warthog" name is used again below in GameObject.Find, as the object the
			// player turns towards.
			questgui.startStoryMessage ("Warthog", "Stein", eTalkType.friend);
			
			// The player is fetched and turned only after this half-second pause, so
			// Game.mGameState has to be checked again afterwards.
			yield return new WaitForSeconds (0.5f);
			GameObject player = Game.mPlayer;
			GameObject target = GameObject.Find ("Warthog");
			// turnToPos is sent by name. GameObject.Find returns null when no active object has
			// that name, and then the player simply does not turn.
			if (target && player)
				player.SendMessage ("turnToPos", target.transform.position);
			
			// showTimer is an absolute Time.time deadline for the line currently shown. It is set
			// again before each line.
			float showTimer;
			
			// If something else took the state out of Hold during the pause, the conversation ends
			// here without showing any line.
			if (Game.mGameState == eGameState.Hold) {
				// The quest state is read once into a local. A change to PlayerData.QuestState
				// during the conversation does not switch branches, and the state 0 and state 1
				// blocks cannot both run in one call.
				int state = PlayerData.QuestState;
				if (state == 0) {
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 501), eTalkType.friend);
					// Each line stays up until five seconds after it appears or until a left
					// click, whichever comes first. The five seconds include the half-second wait
					// below, and the click is only polled after that wait, so a click in the first
					// half second is ignored. Example: a line shown at Time.time 10.0 sets
					// showTimer to 15.0. Polling starts at 10.5; a click at 12.3 moves on, and
					// with no click the loop ends at 15.0.
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					// yield return 0 resumes on the next frame, so GetKeyDown is tested once per
					// frame and sees the single frame in which the button goes down.
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					// Each line is followed by this check. If another system has changed the
					// state, the coroutine stops with yield break, leaves the story panel as it is
					// and does not set Normal.
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 502), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
									
					// The story panel closes and the game GUI comes back, but the state stays Hold
					// for one more second. During that second every conversation in this class
					// finds the state not Normal and does nothing.
					questgui.close ();
					gamegui.enabled = true;

					yield return new WaitForSeconds (1.0f);
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
										
					// This releases the lock taken at the start. It is reached only when the state
					// was still Hold at every check.
					Game.mGameState = eGameState.Normal;
				}
				
				// Single-line state 1 branches pause one second before polling instead of half a
				// second. Example: a line shown at 20.0 can be clicked away only between 21.0 and
				// 25.0.
				if (state == 1) {
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 514), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (1.0f);

					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}

					questgui.close ();
					gamegui.enabled = true;
					
					yield return new WaitForSeconds (1.0f);
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					Game.mGameState = eGameState.Normal;
				}
			}
		}
	}
	
	/// <summary>
	/// This entry point works like TalkToTownStein but starts TalkToMissionSteinEvent.
	/// </summary>
	public static void TalkToMissionStein (GameObject nObject)
	{
		Debug.Log ("Q5_FahTradingCard - TalkToMissionStein");
		Q5_FahTradingCard questScript = (Q5_FahTradingCard)nObject.GetComponent (typeof(Q5_FahTradingCard));
		if (!questScript)
			questScript = (Q5_FahTradingCard)nObject.AddComponent (typeof(Q5_FahTradingCard));
		if (questScript) {
			questScript.StartCoroutine (questScript.TalkToMissionSteinEvent ());
		} else {
			Debug.LogError ("Cannot find Q5_FahTradingCard");
		}
	}
	
	/// <summary>
	/// This is the mission-area conversation with Stein. It changes no quest or inventory data.
	/// </summary>
	public virtual IEnumerator TalkToMissionSteinEvent ()
	{
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			
			GameGui gamegui = (GameGui)GetComponent (typeof(GameGui));
			if (gamegui)
				gamegui.close ();
			
			StoryGui questgui = (StoryGui)GetComponent (typeof(StoryGui));
			questgui.startStoryMessage ("Warthog", "Stein", eTalkType.friend);
			
			yield return new WaitForSeconds (0.5f);
			GameObject player = Game.mPlayer;
			GameObject target = GameObject.Find ("Warthog");
			if (target && player)
				player.SendMessage ("turnToPos", target.transform.position);
			
			float showTimer;
			 
			if (Game.mGameState == eGameState.Hold) {
				int state = PlayerData.QuestState;
				// Quest state does not change what is said here: states 0 and 1 both get the same
				// three lines, 511, 512 and 513.
				if (state == 0 || state==1) {
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 511), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 512), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 513), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}

					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
										
					// This is the same closing sequence as in the town conversation: close the
					// panel, restore the game GUI, wait one second under Hold, then release.
					questgui.close ();
					gamegui.enabled = true;
					
					yield return new WaitForSeconds (1.0f);
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					Game.mGameState = eGameState.Normal;
				}
			}
		}
	}
	
	/// <summary>
	/// This entry point works like the others but starts TalkToTownFahEvent.
	/// </summary>
	public static void TalkToTownFah (GameObject nObject)
	{
		Debug.Log ("Q5_FahTradingCard - TalkToFah");
		Q5_FahTradingCard questScript = (Q5_FahTradingCard)nObject.GetComponent (typeof(Q5_FahTradingCard));
		if (!questScript)
			questScript = (Q5_FahTradingCard)nObject.AddComponent (typeof(Q5_FahTradingCard));
		if (questScript) {
			questScript.StartCoroutine (questScript.TalkToTownFahEvent ());
		} else {
			Debug.LogError ("Cannot find Q5_FahTradingCard");
		}
	}
	
	public virtual IEnumerator TalkToTownFahEvent ()
	{
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			
			GameGui gamegui = (GameGui)GetComponent (typeof(GameGui));
			if (gamegui)
				gamegui.close ();
			
			StoryGui questgui = (StoryGui)GetComponent (typeof(StoryGui));
			// The first story argument is "none" for Fah, while the player turns towards an object
			// named MiniSheep.
			questgui.startStoryMessage ("none", "Fah", eTalkType.friend);
			
			yield return new WaitForSeconds (0.5f);
			GameObject player = Game.mPlayer;
			GameObject target = GameObject.Find ("MiniSheep");
			if (target && player)
				player.SendMessage ("turnToPos", target.transform.position);
			
			float showTimer;
			
			if (Game.mGameState == eGameState.Hold) {
				int state = PlayerData.QuestState;
				if (state == 0) {
					if (CharacterData.current.getItemTotalNum ("k_crd1") <= 0) {
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 521), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);
						
						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 522), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);
						
						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 523), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);
						
						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 524), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);
						
						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						// On this path nothing is given or sent; only the lock is released after
						// the one-second pause.
						questgui.close ();
						gamegui.enabled = true;
						
						yield return new WaitForSeconds (1.0f);
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						Game.mGameState = eGameState.Normal;
					} else {
						// This hand-over sequence has four lines, each shown and polled the same
						// way as above.
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 545), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);
						
						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 546), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);

						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 547), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);

						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 548), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);

						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.close ();
						gamegui.enabled = true;
						
						yield return new WaitForSeconds (1.0f);
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						// The reward steps below run only after the last Hold check has passed, so
						// a conversation cut short removes no card and sends no update. The state
						// is set to Normal before the update is sent and the card is taken.
						Game.mGameState = eGameState.Normal;
						// The state 1 block below tests the local copy read earlier, so it does
						// not also run in this call even if this update changes the stored quest
						// state.
						Game.sendQuestUpdate (1);
						// This removes exactly one card, matching the check above that at least
						// one is held.
						CharacterData.current.removeInventory ("k_crd1", 1);
						// The notice-bar text and the camera message are fixed English strings,
						// not Language lookups.
						gamegui.newNoticeBar ("Give TradingCard to Fah");
						// The message goes by name through SendMessage to Camera.main, the first
						// enabled camera tagged MainCamera.
						Camera.main.SendMessage("newGameMessage", "Quest Objective 1/1: Return card to Fah");
					}
				}
				if (state == 1) {
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 546), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (1.0f);
					

					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.close ();
					gamegui.enabled = true;
					
					yield return new WaitForSeconds (1.0f);
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					Game.mGameState = eGameState.Normal;
				}
			}
		}
	}
	
	/// <summary>
	/// This entry point works like the others but starts TalkToMissionFahEvent.
	/// </summary>
	public static void TalkToMissionFah (GameObject nObject)
	{
		Debug.Log ("Q5_FahTradingCard - TalkToMissionFah");
		Q5_FahTradingCard questScript = (Q5_FahTradingCard)nObject.GetComponent (typeof(Q5_FahTradingCard));
		if (!questScript)
			questScript = (Q5_FahTradingCard)nObject.AddComponent (typeof(Q5_FahTradingCard));
		if (questScript) {
			questScript.StartCoroutine (questScript.TalkToMissionFahEvent ());
		} else {
			Debug.LogError ("Cannot find Q5_FahTradingCard");
		}
	}
	
	/// <summary>
	/// This is the mission-area conversation with Fah. It changes no inventory or quest data.
	/// </summary>
	public virtual IEnumerator TalkToMissionFahEvent ()
	{
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			
			GameGui gamegui = (GameGui)GetComponent (typeof(GameGui));
			if (gamegui)
				gamegui.close ();
			
			StoryGui questgui = (StoryGui)GetComponent (typeof(StoryGui));
			questgui.startStoryMessage ("none", "Fah", eTalkType.friend);
			
			yield return new WaitForSeconds (0.5f);
			GameObject player = Game.mPlayer;
			GameObject target = GameObject.Find ("MiniSheep");
			if (target && player)
				player.SendMessage ("turnToPos", target.transform.position);
			
			float showTimer;

			
			if (Game.mGameState == eGameState.Hold) {
				int state = PlayerData.QuestState;
				// States 0 and 1 both get the same five lines, 531 to 535.
				if (state == 0 || state==1) {
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 531), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 532), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 533), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 534), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 535), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					// This is the shared closing sequence; the lock stays Hold for one second
					// after the panel closes.
					questgui.close ();
					gamegui.enabled = true;
					
					yield return new WaitForSeconds (1.0f);
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					Game.mGameState = eGameState.Normal;
				}
			}
		}
	}
	
	/// <summary>
	/// It logs the same text as TalkToTownStein, so the log line alone does not show which of the
	/// two ran.
	/// </summary>
	public static void TalkToTownSteinRepeat (GameObject nObject)
	{
		Debug.Log ("Q5_FahTradingCard - TalkToStein");
		Q5_FahTradingCard questScript = (Q5_FahTradingCard)nObject.GetComponent (typeof(Q5_FahTradingCard));
		if (!questScript)
			questScript = (Q5_FahTradingCard)nObject.AddComponent (typeof(Q5_FahTradingCard));
		if (questScript) {
			questScript.StartCoroutine (questScript.TalkToTownSteinRepeatEvent ());
		} else {
			Debug.LogError ("Cannot find Q5_FahTradingCard");
		}
	}
	
	public virtual IEnumerator TalkToTownSteinRepeatEvent ()
	{
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			GameGui gamegui = (GameGui)GetComponent (typeof(GameGui));
			if (gamegui)
				gamegui.close ();
			StoryGui questgui = (StoryGui)GetComponent (typeof(StoryGui));
			questgui.startStoryMessage ("Warthog", "Stein", eTalkType.friend);
			
			yield return new WaitForSeconds (0.5f);
			GameObject player = Game.mPlayer;
			GameObject target = GameObject.Find ("Warthog");
			if (target && player)
				player.SendMessage ("turnToPos", target.transform.position);

			float showTimer; 
			
			if (Game.mGameState == eGameState.Hold) {
				int state = PlayerData.QuestState;
				if (state == 0) {
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 551), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 552), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					questgui.close ();
					gamegui.enabled = true;
					
					yield return new WaitForSeconds (1.0f);
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					Game.mGameState = eGameState.Normal;
				}
				
				// Like the other single-line branches, this one pauses one second before polling.
				if (state == 1) {
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 557), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (1.0f);

					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}

					questgui.close ();
					gamegui.enabled = true;
					
					yield return new WaitForSeconds (1.0f);
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					Game.mGameState = eGameState.Normal;
				}
			}
		}

	}
	
	/// <summary>
	/// It logs the same text as TalkToMissionStein.
	/// </summary>
	public static void TalkToMissionSteinRepeat (GameObject nObject)
	{
		Debug.Log ("Q5_FahTradingCard - TalkToMissionStein");
		Q5_FahTradingCard questScript = (Q5_FahTradingCard)nObject.GetComponent (typeof(Q5_FahTradingCard));
		if (!questScript)
			questScript = (Q5_FahTradingCard)nObject.AddComponent (typeof(Q5_FahTradingCard));
		if (questScript) {
			questScript.StartCoroutine (questScript.TalkToMissionSteinRepeatEvent ());
		} else {
			Debug.LogError ("Cannot find Q5_FahTradingCard");
		}
	}
	
	public virtual IEnumerator TalkToMissionSteinRepeatEvent ()
	{
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			
			GameGui gamegui = (GameGui)GetComponent (typeof(GameGui));
			if (gamegui)
				gamegui.close ();
			
			StoryGui questgui = (StoryGui)GetComponent (typeof(StoryGui));
			questgui.startStoryMessage ("Warthog", "Stein", eTalkType.friend);
			
			yield return new WaitForSeconds (0.5f);
			GameObject player = Game.mPlayer;
			GameObject target = GameObject.Find ("Warthog");
			if (target && player)
				player.SendMessage ("turnToPos", target.transform.position);
			
			float showTimer;

			
			if (Game.mGameState == eGameState.Hold) {
				int state = PlayerData.QuestState;
				if (state == 0 || state == 1) {
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 555), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("Warthog", "Stein", Language.getMessage ("Q5_FahTradingCard", 556), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.close ();
					gamegui.enabled = true;
					
					yield return new WaitForSeconds (1.0f);
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					Game.mGameState = eGameState.Normal;
				}
			}
		}
	}
	
	/// <summary>
	/// It logs the same text as TalkToTownFah.
	/// </summary>
	public static void TalkToTownFahRepeat (GameObject nObject)
	{
		Debug.Log ("Q5_FahTradingCard - TalkToFah");
		Q5_FahTradingCard questScript = (Q5_FahTradingCard)nObject.GetComponent (typeof(Q5_FahTradingCard));
		if (!questScript)
			questScript = (Q5_FahTradingCard)nObject.AddComponent (typeof(Q5_FahTradingCard));
		if (questScript) {
			questScript.StartCoroutine (questScript.TalkToTownFahRepeatEvent ());
		} else {
			Debug.LogError ("Cannot find Q5_FahTradingCard");
		}
	}
	
	/// <summary>
	/// This is the repeat town conversation with Fah. It mirrors TalkToTownFahEvent but needs three
	/// k_crd1 cards and takes three.
	/// </summary>
	public virtual IEnumerator TalkToTownFahRepeatEvent ()
	{
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			
			GameGui gamegui = (GameGui)GetComponent (typeof(GameGui));
			if (gamegui)
				gamegui.close ();
			
			StoryGui questgui = (StoryGui)GetComponent (typeof(StoryGui));
			questgui.startStoryMessage ("none", "Fah", eTalkType.friend);
			
			yield return new WaitForSeconds (0.5f);
			GameObject player = Game.mPlayer;
			GameObject target = GameObject.Find ("MiniSheep");
			if (target && player)
				player.SendMessage ("turnToPos", target.transform.position);
			
			float showTimer;
			
			if (Game.mGameState == eGameState.Hold) {
				int state = PlayerData.QuestState;
				if (state == 0) {
					if (CharacterData.current.getItemTotalNum ("k_crd1") < 3) {
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 561), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);
						
						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 562), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);
						
						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 563), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);
						
						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 564), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);
						
						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						questgui.close ();
						gamegui.enabled = true;
						
						yield return new WaitForSeconds (1.0f);
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						Game.mGameState = eGameState.Normal;
					} else {
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 591), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);
						
						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 592), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);

						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 593), eTalkType.friend);
						showTimer=Time.time+5.0f;
						
						yield return new WaitForSeconds (0.5f);

						while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						questgui.close ();
						gamegui.enabled = true;
						
						yield return new WaitForSeconds (1.0f);
						
						if (Game.mGameState != eGameState.Hold) {
							yield break;
						}
						
						// The order is the same as in the first-time hand-over: release the lock,
						// send quest update 1, then take the cards. None of it happens if any Hold
						// check failed.
						Game.mGameState = eGameState.Normal;
						Game.sendQuestUpdate (1);
						// This takes three cards, matching the threshold of the check above.
						CharacterData.current.removeInventory ("k_crd1", 3);
						gamegui.newNoticeBar ("Give TradingCard to Fah");
						Camera.main.SendMessage("newGameMessage", "Quest Objective 1/1: Return card to Fah");
					}
				}
				if (state == 1) {
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 592), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (1.0f);

					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}

					questgui.close ();
					gamegui.enabled = true;
					
					yield return new WaitForSeconds (1.0f);
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					Game.mGameState = eGameState.Normal;
				}
			}
		}

    }
	
	/// <summary>
	/// It logs the same text as TalkToMissionFah.
	/// </summary>
	public static void TalkToMissionFahRepeat (GameObject nObject)
	{
		Debug.Log ("Q5_FahTradingCard - TalkToMissionFah");
		Q5_FahTradingCard questScript = (Q5_FahTradingCard)nObject.GetComponent (typeof(Q5_FahTradingCard));
		if (!questScript)
			questScript = (Q5_FahTradingCard)nObject.AddComponent (typeof(Q5_FahTradingCard));
		if (questScript) {
			questScript.StartCoroutine (questScript.TalkToMissionFahRepeatEvent ());
		} else {
			Debug.LogError ("Cannot find Q5_FahTradingCard");
		}
	}
	
	/// <summary>
	/// This is the repeat mission conversation with Fah. States 0 and 1 both get five lines, 571 to
	/// 575, and no quest or inventory change.
	/// </summary>
	public virtual IEnumerator TalkToMissionFahRepeatEvent ()
	{
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			
			GameGui gamegui = (GameGui)GetComponent (typeof(GameGui));
			if (gamegui)
				gamegui.close ();
			
			StoryGui questgui = (StoryGui)GetComponent (typeof(StoryGui));
			questgui.startStoryMessage ("none", "Fah", eTalkType.friend);
			
			yield return new WaitForSeconds (0.5f);
			GameObject player = Game.mPlayer;
			GameObject target = GameObject.Find ("MiniSheep");
			if (target && player)
				player.SendMessage ("turnToPos", target.transform.position);
			
			float showTimer;
			
			if (Game.mGameState == eGameState.Hold) {
				int state = PlayerData.QuestState;
				if (state == 0 || state==1) {
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 571), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 572), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 573), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 574), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					questgui.newStoryMessage ("none", "Fah", Language.getMessage ("Q5_FahTradingCard", 575), eTalkType.friend);
					showTimer=Time.time+5.0f;
					
					yield return new WaitForSeconds (0.5f);
					
					while (showTimer>Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					questgui.close ();
					gamegui.enabled = true;
					
					yield return new WaitForSeconds (1.0f);
					
					if (Game.mGameState != eGameState.Hold) {
						yield break;
					}
					
					Game.mGameState = eGameState.Normal;
				}
			}
		}
	}
	
	/// <summary>
	/// Main is empty and virtual, so it does nothing here unless a derived class overrides it.
	/// </summary>
	public virtual void Main ()
	{
	}
	
}

/*
 * Runs the Desert Patrol quest's talks with a kangaroo named Guroo and three signposts, each as a
 * Unity coroutine. Each public static entry point finds or attaches this component on the given
 * object and starts the matching coroutine there. The coroutine claims the shared Game.mGameState
 * by moving it from Normal to Hold, shows a chain of StoryGui messages, then restores Normal and
 * may report a new quest state through Game.sendQuestUpdate. PlayerData.QuestState is read as
 * decimal digits: Guroo sets the ones digit, and signposts one, two and three set the tens,
 * hundreds and thousands digits, so 1111 means all posts are recorded and Guroo then sends 1112.
 * The Repeat variants use the same states and updates with their own message numbers.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Q28_DesertPatrol : MonoBehaviour {

	/// <summary>
	/// Empty constructor; the static entry points create instances with AddComponent rather than
	/// with new.
	/// </summary>
	public Q28_DesertPatrol () {}

	/// <summary>
	/// Entry point for Guroo's main talk. nObject hosts the dialogue components and gets a
	/// Q28_DesertPatrol if it lacks one. The coroutine runs on that instance, so the GetComponent
	/// calls inside it search nObject.
	/// </summary>
	public static void TalkToKangaroo (GameObject nObject){
		Debug.Log ("Q28_DesertPatrol - TalkToKangaroo");
		
		// GetComponent(typeof) returns a plain Component, hence the cast. Unity's overloaded bool
		// test below treats a missing or destroyed component as false.
		Q28_DesertPatrol script = (Q28_DesertPatrol)nObject.GetComponent(typeof(Q28_DesertPatrol));
		
		if (!script) {
			script = (Q28_DesertPatrol) nObject.AddComponent(typeof(Q28_DesertPatrol));
		}
		
		// The error branch runs only if AddComponent also gave back nothing usable.
		if(script){
			script.StartCoroutine(script.TalkToKangarooEvent());
		} else {
			Debug.LogError("Cannot find Q28_DesertPatrol");
		}
	}

	/// <summary>
	/// Guroo's main dialogue. It runs only when the game is Normal, and switching to Hold at once
	/// keeps a second talk from starting alongside it. Every later step re-checks Hold, so if other
	/// code changes the state mid-talk, the remaining messages, quest updates and the return to
	/// Normal are skipped.
	/// </summary>
	public new virtual IEnumerator TalkToKangarooEvent() {
		if(Game.mGameState==eGameState.Normal){
			Game.mGameState=eGameState.Hold;
				
			// The regular game GUI is closed for the talk and turned back on through
			// guiScript.enabled after the last message.
			GameGui guiScript=(GameGui)GetComponent(typeof(GameGui));	
			if(guiScript) guiScript.close();
			
			// StoryGui must sit on the same object. The story window opens with a speaker type and
			// display name, and each newStoryMessage below supplies the text.
			StoryGui script=(StoryGui)GetComponent(typeof(StoryGui));	
			script.startStoryMessage("Kangaroo","Guroo",eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
		
			GameObject player=Game.mPlayer;
			// GameObject.Find returns null when no active object has this name, and then the turn
			// below is skipped.
			GameObject npc=GameObject.Find("Kangaroo");
			
			if(npc && player){ //make player face npc
				// SendMessage calls turnToPos on the player's components with the NPC position. By
				// default, Unity logs an error if no component on the player has that method.
				player.SendMessage("turnToPos", npc.transform.position);
			}
			
			// end holds the Time.time deadline of the current message and is reused by every step.
			float end=0;
			if(Game.mGameState==eGameState.Hold){
				// The quest state is read once here. Updates sent later through
				// Game.sendQuestUpdate do not change this local copy, so the chosen branch holds
				// for the whole talk.
				int questState = PlayerData.QuestState;	
				
				// State 0 means the quest has not started. Guroo gives the full introduction of
				// seven messages, 2801 to 2807, and the talk ends by sending state 1.
				if(questState == 0){
					script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2801),eTalkType.friend);
					// Each message stays until 5 seconds after end is set, or until the left mouse
					// button goes down. GetKeyDown is true only on the frame the button is
					// pressed, so clicks during the half-second wait are ignored. A click can
					// therefore close the message only between 0.5 and 5 seconds after it appears.
					end=Time.time+5.0f;	
					yield return new WaitForSeconds(0.5f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;
					
					if(Game.mGameState==eGameState.Hold){
						script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2802),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(0.5f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){
							script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2803),eTalkType.friend);
							end=Time.time+5.0f;
							yield return new WaitForSeconds(0.5f);
							while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

							if(Game.mGameState==eGameState.Hold){
								script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2804),eTalkType.friend);
								end=Time.time+5.0f;
								yield return new WaitForSeconds(0.5f);
								while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

								if(Game.mGameState==eGameState.Hold){
									script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2805),eTalkType.friend);
									end=Time.time+5.0f;
									yield return new WaitForSeconds(0.5f);
									while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

									if(Game.mGameState==eGameState.Hold){
										script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2806),eTalkType.friend);
										end=Time.time+5.0f;
										yield return new WaitForSeconds(0.5f);
										while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

										if(Game.mGameState==eGameState.Hold){
											script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2807),eTalkType.friend);
											end=Time.time+5.0f;
											yield return new WaitForSeconds(0.5f);
											while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

											if(Game.mGameState==eGameState.Hold){
												// The story window closes and the game GUI returns
												// before the final one-second pause. The state goes
												// back to Normal only after that pause, so no other
												// talk can start while the window closes.
												script.close();
												guiScript.enabled=true;
												yield return new WaitForSeconds(1.0f);
												
												if(Game.mGameState==eGameState.Hold){ 
													Game.mGameState=eGameState.Normal;// all clear - exit all
													
													// Sends state 1, with the ones digit set and no
													// signpost recorded. The objective text goes to the
													// main camera as a plain string.
													Game.sendQuestUpdate(1);
													Camera.main.SendMessage("newGameMessage","Quest Objective 1/5: Talk to Guroo");
												}
											}
										}
									}
								}
							}
						}
					}
				}else if(questState==1||questState==11||questState==101||questState==111||questState==1001||questState==1011||questState==1101){
					// Reached for every state with the ones digit set except 1111, meaning none,
					// one or two signposts recorded: 1, 11, 101, 111, 1001, 1011 and 1101. Guroo
					// repeats the fifth and sixth introduction lines, 2805 and 2806, and the quest
					// state is left as it is.
					script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2805),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(0.5f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){
						script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2806),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(0.5f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){
							script.close();
							guiScript.enabled=true;
							yield return new WaitForSeconds(1.0f);
							
							if(Game.mGameState==eGameState.Hold){ 
								Game.mGameState=eGameState.Normal;// all clear - exit all
							}
						}
					}
				}else if(questState==1111){
					// State 1111 means all three signposts are recorded. Guroo speaks 2841 to
					// 2845, and the talk then advances the quest to 1112.
					script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2841),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(0.5f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){
						script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2842),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(0.5f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){
							script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2843),eTalkType.friend);
							end=Time.time+5.0f;
							yield return new WaitForSeconds(0.5f);
							while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

							if(Game.mGameState==eGameState.Hold){
								script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2844),eTalkType.friend);
								end=Time.time+5.0f;
								yield return new WaitForSeconds(0.5f);
								while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

								if(Game.mGameState==eGameState.Hold){
									script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2845),eTalkType.friend);
									end=Time.time+5.0f;
									yield return new WaitForSeconds(0.5f);
									while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

									if(Game.mGameState==eGameState.Hold){
										script.close();
										guiScript.enabled=true;
										yield return new WaitForSeconds(1.0f);
										
										if(Game.mGameState==eGameState.Hold){ 
											Game.mGameState=eGameState.Normal;// all clear - exit all
											// After 1112 is sent, one m_bug22 is taken from the
											// current character's inventory. Both steps run in the
											// same frame as the return to Normal, so no other talk
											// can start between them.
											Game.sendQuestUpdate(1112);
											
											CharacterData.current.removeInventory("m_bug22",1);
											Camera.main.SendMessage("newGameMessage","Quest Objective 5/5: Talk to Guroo");
										}
									}
								}
							}
						}
					}
				}else if(questState==1112){
					// State 1112 means the finale is done. Guroo repeats only 2845, the last
					// finale line. This branch waits a full second before a click counts, where
					// the other Guroo branches wait half a second.
					script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2845),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;// all clear - exit all
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Entry point for signpost one, using the same find-or-add pattern as TalkToKangaroo.
	/// </summary>
	public static void TalkToSignPost1 (GameObject nObject){
		Debug.Log ("Q28_DesertPatrol - TalkToSignPost1");
		
		Q28_DesertPatrol script = (Q28_DesertPatrol)nObject.GetComponent(typeof(Q28_DesertPatrol));
		
		if (!script) {
			script = (Q28_DesertPatrol) nObject.AddComponent(typeof(Q28_DesertPatrol));
		}
		
		if(script){
			script.StartCoroutine(script.TalkToSignPost1Event());
		} else {
			Debug.LogError("Cannot find Q28_DesertPatrol");
		}
	}

	/// <summary>
	/// Dialogue for signpost one, whose recording is kept in the tens digit of the quest state. The
	/// window opens with speaker type none and name GuidePost.
	/// </summary>
	public new virtual IEnumerator TalkToSignPost1Event() {
		if(Game.mGameState==eGameState.Normal){
			Game.mGameState=eGameState.Hold;
				
			GameGui guiScript=(GameGui)GetComponent(typeof(GameGui));	
			if(guiScript) guiScript.close();
			
			StoryGui script=(StoryGui)GetComponent(typeof(StoryGui));	
			script.startStoryMessage("none","GuidePost",eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
		
			GameObject player=Game.mPlayer;
			// Looks up an object named none. If the scene has no such object, the player simply
			// does not turn.
			GameObject npc=GameObject.Find("none");
			
			if(npc && player){ //make player face npc
				player.SendMessage("turnToPos", npc.transform.position);
			}
			
			float end=0;
			if(Game.mGameState==eGameState.Hold){
				int questState = PlayerData.QuestState;	
				
				// State 0 means the quest has not started, so only the post's text, 2810, is shown
				// and nothing is recorded.
				if(questState == 0){
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2810),eTalkType.friend);
					end=Time.time+5.0f;
					// Signpost messages wait a full second before a click counts. The 5-second cap
					// still runs from when end was set, so a click can shorten only the last 4
					// seconds.
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}else if(questState==1||questState==101||questState==1001||questState==1101){
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2810),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						// The player's line is shown under CharacterData.current's Type and Name,
						// so the window's speaker switches from the post to the player.
						script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2811),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(1.0f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){ 
							script.close();
							guiScript.enabled=true;
							yield return new WaitForSeconds(1.0f);
							
							if(Game.mGameState==eGameState.Hold){ 
								// Keeps the thousands and hundreds digits, which hold the other
								// two posts, and sets the tens and ones digits to 1. Taking
								// Math.div as the whole-number quotient the trailing comments
								// describe, state 1001 gives quest01 = 1 and quest02 = 0, so 1011
								// is sent and the objective reads 3/5.
								int quest01=Math.div(PlayerData.QuestState,1000f); //1000's digit
								int quest02=Math.div(PlayerData.QuestState%1000,100f); //100's digit
								
								Game.sendQuestUpdate(quest01*1000+quest02*100+11);
								// The objective number is the count of posts already recorded plus
								// two, one for Guroo and one for this post. With no earlier post
								// it reads 2/5; with both other posts done it reads 4/5.
								Camera.main.SendMessage("newGameMessage","Quest Objective "+(quest02+quest01+2)+"/5: Record SignPost");

								// Here Normal is restored after the update is sent, the reverse of
								// the order in Guroo's talks.
								Game.mGameState=eGameState.Normal;
							}
						}
					}
				}else{
					script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2812),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Entry point for signpost two, using the same find-or-add pattern.
	/// </summary>
	public static void TalkToSignPost2 (GameObject nObject){
		Debug.Log ("Q28_DesertPatrol - TalkToSignPost2");
		
		Q28_DesertPatrol script = (Q28_DesertPatrol)nObject.GetComponent(typeof(Q28_DesertPatrol));
		
		if (!script) {
			script = (Q28_DesertPatrol) nObject.AddComponent(typeof(Q28_DesertPatrol));
		}
		
		if(script){
			script.StartCoroutine(script.TalkToSignPost2Event());
		} else {
			Debug.LogError("Cannot find Q28_DesertPatrol");
		}
	}

	/// <summary>
	/// Dialogue for signpost two, whose recording is kept in the hundreds digit. The window opens
	/// with the name GuidePost2, while the messages below are labelled GuidePost.
	/// </summary>
	public new virtual IEnumerator TalkToSignPost2Event() {
		if(Game.mGameState==eGameState.Normal){
			Game.mGameState=eGameState.Hold;
				
			GameGui guiScript=(GameGui)GetComponent(typeof(GameGui));	
			if(guiScript) guiScript.close();
			
			StoryGui script=(StoryGui)GetComponent(typeof(StoryGui));	
			script.startStoryMessage("none","GuidePost2",eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
		
			GameObject player=Game.mPlayer;
			GameObject npc=GameObject.Find("none");
			
			if(npc && player){ //make player face npc
				player.SendMessage("turnToPos", npc.transform.position);
			}
			
			float end=0;
			if(Game.mGameState==eGameState.Hold){
				int questState = PlayerData.QuestState;	
				
				// State 0 shows only the post's text, 2820, and records nothing.
				if(questState == 0){
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2820),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}else if(questState==1||questState==11||questState==1001||questState==1011){
					// Reached for states with the ones digit set and the hundreds digit 0: 1, 11,
					// 1001 and 1011. After the post's text, the player speaks three lines, 2821 to
					// 2823, each ignoring clicks for its first half second.
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2820),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2821),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(0.5f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){ 
							script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2822),eTalkType.friend);
							end=Time.time+5.0f;
							yield return new WaitForSeconds(0.5f);
							while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

							if(Game.mGameState==eGameState.Hold){ 
								script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2823),eTalkType.friend);
								end=Time.time+5.0f;
								yield return new WaitForSeconds(0.5f);
								while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

								if(Game.mGameState==eGameState.Hold){
									script.close();
									guiScript.enabled=true;
									yield return new WaitForSeconds(1.0f);
									
									if(Game.mGameState==eGameState.Hold){ 
										// Keeps the tens and thousands digits and sets the
										// hundreds and ones digits to 1. For example, state 11
										// gives quest02 = 1 and quest01 = 0, so 0 + 100 + 10 + 1 =
										// 111 is sent and the objective reads 1 + 0 + 2 = 3/5.
										int quest02=Math.div(PlayerData.QuestState%100,10f); //10's digit
										int quest01=Math.div(PlayerData.QuestState,1000f); //1000's digit
										Game.sendQuestUpdate(quest01*1000+100+quest02*10+1);
										Camera.main.SendMessage("newGameMessage","Quest Objective "+(quest02+quest01+2)+"/5: Record SignPost");

										Game.mGameState=eGameState.Normal;
									}
								}
							}
						}
					}
				}else{
					// Covers every other state, such as one with this post already recorded. The
					// player only says 2824.
					script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2824),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}
			}
		}
	}
		
	/// <summary>
	/// Entry point for signpost three, using the same find-or-add pattern.
	/// </summary>
	public static void TalkToSignPost3 (GameObject nObject){
		Debug.Log ("Q28_DesertPatrol - TalkToSignPost3");
		
		Q28_DesertPatrol script = (Q28_DesertPatrol)nObject.GetComponent(typeof(Q28_DesertPatrol));
		
		if (!script) {
			script = (Q28_DesertPatrol) nObject.AddComponent(typeof(Q28_DesertPatrol));
		}
		
		if(script){
			script.StartCoroutine(script.TalkToSignPost3Event());
		} else {
			Debug.LogError("Cannot find Q28_DesertPatrol");
		}
	}

	/// <summary>
	/// Dialogue for signpost three, whose recording is kept in the thousands digit. The window
	/// opens with the name GuidePost3.
	/// </summary>
	public new virtual IEnumerator TalkToSignPost3Event() {
		if(Game.mGameState==eGameState.Normal){
			Game.mGameState=eGameState.Hold;
				
			GameGui guiScript=(GameGui)GetComponent(typeof(GameGui));	
			if(guiScript) guiScript.close();
			
			StoryGui script=(StoryGui)GetComponent(typeof(StoryGui));	
			script.startStoryMessage("none","GuidePost3",eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
		
			GameObject player=Game.mPlayer;
			GameObject npc=GameObject.Find("none");
			
			if(npc && player){ //make player face npc
				player.SendMessage("turnToPos", npc.transform.position);
			}
			
			float end=0;
			if(Game.mGameState==eGameState.Hold){
				int questState = PlayerData.QuestState;	
				
				// State 0 shows only the post's text, 2830, and records nothing.
				if(questState == 0){
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2830),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}else if(questState==1||questState==11||questState==101||questState==111){
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2830),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2831),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(0.5f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){ 
							script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2832),eTalkType.friend);
							end=Time.time+5.0f;
							yield return new WaitForSeconds(0.5f);
							while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

							if(Game.mGameState==eGameState.Hold){ 
								script.close();
								guiScript.enabled=true;
								yield return new WaitForSeconds(1.0f);
								
								if(Game.mGameState==eGameState.Hold){ 
									// The thousands digit is written as a constant 1000 because
									// this branch runs only when it is 0; the hundreds and tens
									// digits are kept. From 111, quest02 = 1 and quest03 = 1, so
									// 1111 is sent and the objective reads 4/5. This makes Guroo's
									// 1111 branch reachable.
									int quest02=Math.div(PlayerData.QuestState%1000,100f); //100's digit
									int quest03=Math.div(PlayerData.QuestState%100,10f); //10's digit
									Game.sendQuestUpdate(1000+quest02*100+quest03*10+1);
									Camera.main.SendMessage("newGameMessage","Quest Objective "+(quest03+quest02+2)+"/5: Record SignPost");
									
									Game.mGameState=eGameState.Normal;
								}
							}
						}
					}
				}else{
					// Covers every other state; the player only says 2833.
					script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2833),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Entry point for the Repeat variant of Guroo's talk. Its log line uses the same label as
	/// TalkToKangaroo, so the two cannot be told apart in the log.
	/// </summary>
	public static void TalkToKangarooRepeat (GameObject nObject){
		Debug.Log ("Q28_DesertPatrol - TalkToKangaroo");
		
		Q28_DesertPatrol script = (Q28_DesertPatrol)nObject.GetComponent(typeof(Q28_DesertPatrol));
		
		if (!script) {
			script = (Q28_DesertPatrol) nObject.AddComponent(typeof(Q28_DesertPatrol));
		}
		
		if(script){
			script.StartCoroutine(script.TalkToKangarooRepeatEvent());
		} else {
			Debug.LogError("Cannot find Q28_DesertPatrol");
		}
	}

	/// <summary>
	/// Follows the same branches and quest updates as TalkToKangarooEvent, with its own message
	/// numbers.
	/// </summary>
	public new virtual IEnumerator TalkToKangarooRepeatEvent() {
		if(Game.mGameState==eGameState.Normal){
			Game.mGameState=eGameState.Hold;
				
			GameGui guiScript=(GameGui)GetComponent(typeof(GameGui));	
			if(guiScript) guiScript.close();
			
			StoryGui script=(StoryGui)GetComponent(typeof(StoryGui));	
			script.startStoryMessage("Kangaroo","Guroo",eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
		
			GameObject player=Game.mPlayer;
			GameObject npc=GameObject.Find("Kangaroo");
			
			if(npc && player){ //make player face npc
				player.SendMessage("turnToPos", npc.transform.position);
			}
			
			float end=0;
			if(Game.mGameState==eGameState.Hold){
				int questState = PlayerData.QuestState;	
				
				// State 0 shows seven introduction messages, 2851 to 2857, and then sends state 1.
				// This starts the quest whichever of the two Guroo talks is used.
				if(questState == 0){
					script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2851),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(0.5f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){
						script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2852),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(0.5f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){
							script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2853),eTalkType.friend);
							end=Time.time+5.0f;
							yield return new WaitForSeconds(0.5f);
							while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

							if(Game.mGameState==eGameState.Hold){
								script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2854),eTalkType.friend);
								end=Time.time+5.0f;
								yield return new WaitForSeconds(0.5f);
								while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

								if(Game.mGameState==eGameState.Hold){
									script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2855),eTalkType.friend);
									end=Time.time+5.0f;
									yield return new WaitForSeconds(0.5f);
									while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

									if(Game.mGameState==eGameState.Hold){
										script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2856),eTalkType.friend);
										end=Time.time+5.0f;
										yield return new WaitForSeconds(0.5f);
										while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

										if(Game.mGameState==eGameState.Hold){
											script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2857),eTalkType.friend);
											end=Time.time+5.0f;
											yield return new WaitForSeconds(0.5f);
											while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

											if(Game.mGameState==eGameState.Hold){ 
												script.close();
												guiScript.enabled=true;
												yield return new WaitForSeconds(1.0f);
												
												if(Game.mGameState==eGameState.Hold){ 
													Game.mGameState=eGameState.Normal;// all clear - exit all
													Game.sendQuestUpdate(1);
													Camera.main.SendMessage("newGameMessage","Quest Objective 1/5: Talk to Guroo");
												}
											}
										}
									}
								}
							}
						}
					}
				}else if(questState==1||questState==11||questState==101||questState==111||questState==1001||questState==1011||questState==1101){
					script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2855),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(0.5f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){
						script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2856),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(0.5f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){
							script.close();
							guiScript.enabled=true;
							yield return new WaitForSeconds(1.0f);
							
							if(Game.mGameState==eGameState.Hold){ 
								Game.mGameState=eGameState.Normal;// all clear - exit all
							}
						}
					}
				}else if(questState==1111){
					// State 1111 shows four finale lines, 2891 to 2894, one fewer than the main
					// talk. Then 1112 is sent and one m_bug22 is removed, as in
					// TalkToKangarooEvent.
					script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2891),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(0.5f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){
						script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2892),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(0.5f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){
							script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2893),eTalkType.friend);
							end=Time.time+5.0f;
							yield return new WaitForSeconds(0.5f);
							while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

							if(Game.mGameState==eGameState.Hold){
								script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2894),eTalkType.friend);
								end=Time.time+5.0f;
								yield return new WaitForSeconds(0.5f);
								while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

								if(Game.mGameState==eGameState.Hold){
									script.close();
									guiScript.enabled=true;
									yield return new WaitForSeconds(1.0f);
									
									if(Game.mGameState==eGameState.Hold){ 
										Game.mGameState=eGameState.Normal;// all clear - exit all
										Game.sendQuestUpdate(1112);
										
										CharacterData.current.removeInventory("m_bug22",1);
										Camera.main.SendMessage("newGameMessage","Quest Objective 5/5: Talk to Guroo");
									}
								}
							}
						}
					}
				}else if(questState==1112){
					// State 1112 repeats the last finale line, 2894, with the one-second wait.
					script.newStoryMessage("Kangaroo","Guroo",Language.getMessage("Q28_DesertPatrol", 2894),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;// all clear - exit all
						}
					}
				}
			}
		}
	}
		
	/// <summary>
	/// Entry point for the Repeat variant of signpost one. It logs the same label as
	/// TalkToSignPost1.
	/// </summary>
	public static void TalkToSignPost1Repeat (GameObject nObject){
		Debug.Log ("Q28_DesertPatrol - TalkToSignPost1");
		
		Q28_DesertPatrol script = (Q28_DesertPatrol)nObject.GetComponent(typeof(Q28_DesertPatrol));
		
		if (!script) {
			script = (Q28_DesertPatrol) nObject.AddComponent(typeof(Q28_DesertPatrol));
		}
		
		if(script){
			script.StartCoroutine(script.TalkToSignPost1RepeatEvent());
		} else {
			Debug.LogError("Cannot find Q28_DesertPatrol");
		}
	}

	/// <summary>
	/// Repeat variant of signpost one, with the same branches and update as TalkToSignPost1Event
	/// and messages 2860 to 2862.
	/// </summary>
	public new virtual IEnumerator TalkToSignPost1RepeatEvent() {
		if(Game.mGameState==eGameState.Normal){
			Game.mGameState=eGameState.Hold;
				
			GameGui guiScript=(GameGui)GetComponent(typeof(GameGui));	
			if(guiScript) guiScript.close();
			
			StoryGui script=(StoryGui)GetComponent(typeof(StoryGui));	
			script.startStoryMessage("none","GuidePost",eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
		
			GameObject player=Game.mPlayer;
			GameObject npc=GameObject.Find("none");
			
			if(npc && player){ //make player face npc
				player.SendMessage("turnToPos", npc.transform.position);
			}
			
			float end=0;
			if(Game.mGameState==eGameState.Hold){
				int questState = PlayerData.QuestState;	
				
				if(questState == 0){
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2860),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}else if(questState==1||questState==101||questState==1001||questState==1101){
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2860),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2861),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(1.0f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){ 
							script.close();
							guiScript.enabled=true;
							yield return new WaitForSeconds(1.0f);
							
							if(Game.mGameState==eGameState.Hold){ 
								// The variable names are swapped compared with
								// TalkToSignPost1Event, since quest01 here is the hundreds digit,
								// but the sent value is the same. From 1101, quest01 = 1 and
								// quest02 = 1, so 1000 + 100 + 11 = 1111 is sent and the objective
								// reads 4/5.
								int quest01=Math.div(PlayerData.QuestState%1000,100f); //100's digit
								int quest02=Math.div(PlayerData.QuestState,1000f); //1000's digit
								Game.sendQuestUpdate(quest02*1000+quest01*100+11);
								Camera.main.SendMessage("newGameMessage","Quest Objective "+(quest01+quest02+2)+"/5: Record SignPost");
								
								Game.mGameState=eGameState.Normal;
							}
						}
					}
				}else{
					// Covers every other state; the player only says 2862.
					script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2862),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}
			}
		}
	}
		
	/// <summary>
	/// Entry point for the Repeat variant of signpost two. It logs the same label as
	/// TalkToSignPost2.
	/// </summary>
	public static void TalkToSignPost2Repeat (GameObject nObject){
		Debug.Log ("Q28_DesertPatrol - TalkToSignPost2");
		
		Q28_DesertPatrol script = (Q28_DesertPatrol)nObject.GetComponent(typeof(Q28_DesertPatrol));
		
		if (!script) {
			script = (Q28_DesertPatrol) nObject.AddComponent(typeof(Q28_DesertPatrol));
		}
		
		if(script){
			script.StartCoroutine(script.TalkToSignPost2RepeatEvent());
		} else {
			Debug.LogError("Cannot find Q28_DesertPatrol");
		}
	}

	/// <summary>
	/// Repeat variant of signpost two, with messages 2870 to 2872. The window opens with the name
	/// GuidePost rather than GuidePost2, and the player says only one line before the post is
	/// recorded.
	/// </summary>
	public new virtual IEnumerator TalkToSignPost2RepeatEvent() {
		if(Game.mGameState==eGameState.Normal){
			Game.mGameState=eGameState.Hold;
				
			GameGui guiScript=(GameGui)GetComponent(typeof(GameGui));	
			if(guiScript) guiScript.close();
			
			StoryGui script=(StoryGui)GetComponent(typeof(StoryGui));	
			script.startStoryMessage("none","GuidePost",eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
		
			GameObject player=Game.mPlayer;
			GameObject npc=GameObject.Find("none");
			
			if(npc && player){ //make player face npc
				player.SendMessage("turnToPos", npc.transform.position);
			}
			
			float end=0;
			if(Game.mGameState==eGameState.Hold){
				int questState = PlayerData.QuestState;	
				
				if(questState == 0){
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2870),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}else if(questState==1||questState==11||questState==1001||questState==1011){
					// Reached for states 1, 11, 1001 and 1011, where the hundreds digit is still
					// 0.
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2870),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2871),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(1.0f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){ 
							script.close();
							guiScript.enabled=true;
							yield return new WaitForSeconds(1.0f);
							
							if(Game.mGameState==eGameState.Hold){ 
								// Same update as TalkToSignPost2Event. From state 1, quest02 = 0
								// and quest01 = 0, so 101 is sent and the objective reads 2/5.
								int quest02=Math.div(PlayerData.QuestState%100,10f); //10's digit
								int quest01=Math.div(PlayerData.QuestState,1000f); //1000's digit
								Game.sendQuestUpdate(quest01*1000+100+quest02*10+1);
								Camera.main.SendMessage("newGameMessage","Quest Objective "+(quest02+quest01+2)+"/5: Record SignPost");

								Game.mGameState=eGameState.Normal;
							}
						}
					}
				}else{
					// Covers every other state; the player only says 2872.
					script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2872),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}
			}
		}
	}
		
	/// <summary>
	/// Entry point for the Repeat variant of signpost three. It logs the same label as
	/// TalkToSignPost3.
	/// </summary>
	public static void TalkToSignPost3Repeat (GameObject nObject){
		Debug.Log ("Q28_DesertPatrol - TalkToSignPost3");
		
		Q28_DesertPatrol script = (Q28_DesertPatrol)nObject.GetComponent(typeof(Q28_DesertPatrol));
		
		if (!script) {
			script = (Q28_DesertPatrol) nObject.AddComponent(typeof(Q28_DesertPatrol));
		}
		
		if(script){
			script.StartCoroutine(script.TalkToSignPost3RepeatEvent());
		} else {
			Debug.LogError("Cannot find Q28_DesertPatrol");
		}
	}

	/// <summary>
	/// Repeat variant of signpost three, with messages 2880 to 2882. The window opens with the name
	/// GuidePost, and the player says one line before the post is recorded.
	/// </summary>
	public new virtual IEnumerator TalkToSignPost3RepeatEvent() {
		if(Game.mGameState==eGameState.Normal){
			Game.mGameState=eGameState.Hold;
				
			GameGui guiScript=(GameGui)GetComponent(typeof(GameGui));	
			if(guiScript) guiScript.close();
			
			StoryGui script=(StoryGui)GetComponent(typeof(StoryGui));	
			script.startStoryMessage("none","GuidePost",eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
		
			GameObject player=Game.mPlayer;
			GameObject npc=GameObject.Find("none");
			
			if(npc && player){ //make player face npc
				player.SendMessage("turnToPos", npc.transform.position);
			}
			
			float end=0;
			if(Game.mGameState==eGameState.Hold){
				int questState = PlayerData.QuestState;	
				
				if(questState == 0){
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2880),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}else if(questState==1||questState==11||questState==101||questState==111){
					// Reached for states 1, 11, 101 and 111, where the thousands digit is still 0.
					script.newStoryMessage("none","GuidePost",Language.getMessage("Q28_DesertPatrol", 2880),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2881),eTalkType.friend);
						end=Time.time+5.0f;
						yield return new WaitForSeconds(1.0f);
						while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

						if(Game.mGameState==eGameState.Hold){ 
							script.close();
							guiScript.enabled=true;
							yield return new WaitForSeconds(1.0f);
							
							if(Game.mGameState==eGameState.Hold){ 
								// Here quest02 is the tens digit and quest03 the hundreds digit,
								// the reverse of TalkToSignPost3Event, but the sum and the sent
								// value match it. From 11, quest02 = 1 and quest03 = 0, so 1000 +
								// 0 + 10 + 1 = 1011 is sent and the objective reads 3/5.
								int quest02=Math.div(PlayerData.QuestState%100,10f); //10's digit
								int quest03=Math.div(PlayerData.QuestState%1000,100f); //100's digit
								Game.sendQuestUpdate(1000+quest03*100+quest02*10+1);
								Camera.main.SendMessage("newGameMessage","Quest Objective "+(quest02+quest03+2)+"/5: Record SignPost");
								
								Game.mGameState=eGameState.Normal;
							}
						}
					}
				}else{
					// Covers every other state; the player only says 2882, and the quest state is
					// not touched.
					script.newStoryMessage(CharacterData.current.Type, CharacterData.current.Name, Language.getMessage("Q28_DesertPatrol", 2882),eTalkType.friend);
					end=Time.time+5.0f;
					yield return new WaitForSeconds(1.0f);
					while(end>Time.time&&!Input.GetKeyDown(KeyCode.Mouse0)) yield return null;

					if(Game.mGameState==eGameState.Hold){ 
						script.close();
						guiScript.enabled=true;
						yield return new WaitForSeconds(1.0f);
						
						if(Game.mGameState==eGameState.Hold){ 
							Game.mGameState=eGameState.Normal;
						}
					}
				}
			}
		}
	}
}

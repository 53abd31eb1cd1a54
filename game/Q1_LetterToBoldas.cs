/*
 * Runs a two-step quest's conversations with two scene characters, found by the names RedPanda and
 * Liger, as Unity coroutines on a component attached to a caller-supplied GameObject. Four static
 * entry points find or add this component and start one of four coroutines. Each coroutine claims
 * the shared Game.mGameState by moving it from Normal to Hold, hides GameGui, and plays localized
 * lines through the StoryGui on the same object. Which lines play depends on PlayerData.QuestState
 * (0, 1 or 2) and, for Liger in state 1, on holding a k_let1 item. Game.sendQuestUpdate is called
 * with 1 after the full Red Panda dialogue and with 2 after the full Liger dialogue, which also
 * removes k_let1 from the inventory.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Q1_LetterToBoldas : MonoBehaviour {
	public Q1_LetterToBoldas () {}
	/// <summary>
	/// Entry point for the first Red Panda talk. It reuses the Q1_LetterToBoldas already on nObject
	/// or adds one, so the coroutine runs on that object and its GetComponent calls for GameGui and
	/// StoryGui look there. Calling it while another talk holds the game state still starts a
	/// coroutine, but that coroutine ends at once at its Normal check.
	/// </summary>
	public static void TalkToRedPanda(GameObject nObject) {
		Debug.Log("Q1_LetterToBoldas - TalkToRedPanda");			
		var go = nObject.GetComponent<Q1_LetterToBoldas>();
		if (!go) go = nObject.AddComponent<Q1_LetterToBoldas>();
		if (go) {
			// The coroutine is tied to this component. Deactivating the object or destroying the
			// component stops the conversation between steps, leaving the game state as it was
			// last set.
			go.StartCoroutine( go.TalkToRedPandaEvent() );
		}
		else Debug.LogError("Cannot find Q1_LetterToBoldas");
	}
	/// <summary>
	/// Plays the first Red Panda conversation. Each step shows one localized line, sets a deadline
	/// five seconds ahead, waits half a second, then polls every frame until the deadline passes or
	/// the left mouse button goes down. For example, with Time.time at 10 the deadline is 15 and
	/// polling starts at 10.5, so a click is accepted between 10.5 and 15 and one during the first
	/// half second is not seen.
	/// </summary>
	public virtual IEnumerator TalkToRedPandaEvent() {
		// GameGui is looked up on the same object. When present it is closed for the length of the
		// talk and enabled again at the end.
		var gameGui = GetComponent<GameGui>() as GameGui;
		// Acts only when no other conversation is active. A second talk started while the state is
		// Hold falls through here and does nothing, which keeps two dialogues from running at
		// once.
		if (Game.mGameState == eGameState.Normal) {
			// Setting Hold before the first yield claims the shared state in the same frame the
			// talk begins.
			Game.mGameState = eGameState.Hold;
			if (gameGui) {
				gameGui.close();
			}
			// The story panel comes from the object this component sits on, which is the one
			// passed to the static entry point.
			var storyGui = GetComponent<StoryGui>() as StoryGui;
			storyGui.startStoryMessage("RedPanda", "Red Panda", eTalkType.friend);
			// Lets the story panel open before the player is turned toward the speaker.
			yield return new WaitForSeconds(0.5f);
			var mPlayer = Game.mPlayer;
			var tRedPanda = GameObject.Find("RedPanda");
			// Turning is skipped when the scene has no object named RedPanda or there is no
			// player; the conversation goes on either way.
			if (tRedPanda && mPlayer) mPlayer.SendMessage("turnToPos",tRedPanda.transform.position);
			// Deadline reused by every dialogue step below.
			var m_destTimer = 0.0f;
			// Other code may change Game.mGameState while this coroutine waits. Every later step
			// checks for Hold again, and if Hold is gone the chain stops without showing more
			// lines or sending quest updates.
			if (Game.mGameState == eGameState.Hold) {
				var QuestState = PlayerData.QuestState;
				// State 0 plays message ids 101 through 110 in order, ten steps of up to five
				// seconds each, before reporting the first quest step.
				if (QuestState == 0) {
					storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 101), eTalkType.friend);
					m_destTimer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					// The loop ends on whichever comes first, the deadline or a left click, so the
					// player can skip ahead.
					while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						// yield return 0 resumes on the next frame, so Input.GetKeyDown is checked
						// once per frame.
						yield return 0;
					}
					if (Game.mGameState == eGameState.Hold) {
						storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 102), eTalkType.friend);
						m_destTimer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
						while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						if (Game.mGameState == eGameState.Hold) {
							storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 103), eTalkType.friend);
							m_destTimer = Time.time + 5.0f;
							yield return new WaitForSeconds(0.5f);
							while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
								yield return 0;
							}
							if (Game.mGameState == eGameState.Hold) {
								storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 104), eTalkType.friend);
								m_destTimer = Time.time + 5.0f;
								yield return new WaitForSeconds(0.5f);
								while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
									yield return 0;
								}
								if (Game.mGameState == eGameState.Hold) {
									storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 105), eTalkType.friend);
									m_destTimer = Time.time + 5.0f;
									yield return new WaitForSeconds(0.5f);
									while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
										yield return 0;
									}
									if (Game.mGameState == eGameState.Hold) {
										storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 106), eTalkType.friend);
										m_destTimer = Time.time + 5.0f;
										yield return new WaitForSeconds(0.5f);
										while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
											yield return 0;
										}
										if (Game.mGameState == eGameState.Hold) {
											storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 107), eTalkType.friend);
											m_destTimer = Time.time + 5.0f;
											yield return new WaitForSeconds(0.5f);
											while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
												yield return 0;
											}
											if (Game.mGameState == eGameState.Hold) {
												storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 108), eTalkType.friend);
												m_destTimer = Time.time + 5.0f;
												yield return new WaitForSeconds(0.5f);
												while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
													yield return 0;
												}
												if (Game.mGameState == eGameState.Hold) {
													storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 109), eTalkType.friend);
													m_destTimer = Time.time + 5.0f;
													yield return new WaitForSeconds(0.5f);
													while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
														yield return 0;
													}
													if (Game.mGameState == eGameState.Hold) {
														storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 110), eTalkType.friend);
														m_destTimer = Time.time + 5.0f;
														yield return new WaitForSeconds(0.5f);
														while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
															yield return 0;
														}
														if (Game.mGameState == eGameState.Hold) {
															// Closes the story panel and shows the game GUI
															// again, but keeps Hold for one more second, so a
															// talk started in that second exits at its Normal
															// check.
															storyGui.close();
															gameGui.enabled = true;
															yield return new WaitForSeconds(1);
															// Only if the state is still Hold after that second
															// does it return to Normal and report quest step 1,
															// with a notice bar and a camera message.
															if (Game.mGameState == eGameState.Hold) {
																Game.mGameState = eGameState.Normal;
																Game.sendQuestUpdate(1);
																gameGui.newNoticeBar("Recieve Official Letter1");
																Camera.main.SendMessage("newGameMessage","Quest Objective 1/2: Recieve Official Letter1");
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
				else if (QuestState == 1) {
					storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 107), eTalkType.friend);
					m_destTimer = Time.time + 5.0f;
					yield return new WaitForSeconds(1);
					while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					if (Game.mGameState == eGameState.Hold) {
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						if (Game.mGameState == eGameState.Hold) {
							Game.mGameState = eGameState.Normal;
						}
					}
				}
				else if (QuestState == 2) {
					// State 2 shows a single line, 131, and changes nothing in the quest.
					storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 131), eTalkType.friend);
					m_destTimer = Time.time + 5.0f;
					yield return new WaitForSeconds(1);
					while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					if (Game.mGameState == eGameState.Hold) {
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						if (Game.mGameState == eGameState.Hold) {
							Game.mGameState = eGameState.Normal;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Same find-or-add pattern as TalkToRedPanda, but starts the Liger conversation.
	/// </summary>
	public static void TalkToBoldas(GameObject nObject) {
		Debug.Log("Q1_LetterToBoldas - TalktoBoldas");			
		var go = nObject.GetComponent<Q1_LetterToBoldas>();
		if (!go) go = nObject.AddComponent<Q1_LetterToBoldas>();
		if (go) {
			go.StartCoroutine( go.TalkToBoldasEvent() );
		}
		else Debug.LogError("Cannot find Q1_LetterToBoldas");
	}
	/// <summary>
	/// Plays the Liger conversation with the same step timing and Hold checks as
	/// TalkToRedPandaEvent. Only the state-1 branch with the letter item advances the quest.
	/// </summary>
	public virtual IEnumerator TalkToBoldasEvent() {
		var gameGui = GetComponent<GameGui>() as GameGui;
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			if (gameGui) {
				gameGui.close();
			}
			var storyGui = GetComponent<StoryGui>() as StoryGui;
			storyGui.startStoryMessage("Liger", "Boldas", eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
			var mPlayer = Game.mPlayer;
			var tLiger = GameObject.Find("Liger");
			// Turns the player toward the object named Liger when both exist.
			if (tLiger && mPlayer) mPlayer.SendMessage("turnToPos",tLiger.transform.position);
			var m_destTimer = 0.0f;
			if (Game.mGameState == eGameState.Hold) {
				var QuestState = PlayerData.QuestState;
				if (QuestState == 0) {
					storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 100), eTalkType.friend);
					m_destTimer = Time.time + 5.0f;
					yield return new WaitForSeconds(1);
					while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					if (Game.mGameState == eGameState.Hold) {
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						if (Game.mGameState == eGameState.Hold) {
							Game.mGameState = eGameState.Normal;
						}
					}
				}
				else if (QuestState == 1) {
					if (CharacterData.current.getItemTotalNum("k_let1") <= 0) {
						storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 100), eTalkType.friend);
						m_destTimer = Time.time + 5.0f;
						yield return new WaitForSeconds(1);
						while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						if (Game.mGameState == eGameState.Hold) {
							storyGui.close();
							gameGui.enabled = true;
							yield return new WaitForSeconds(1);
							if (Game.mGameState == eGameState.Hold) {
								Game.mGameState = eGameState.Normal;
							}
						}
					}
					else {
						storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 121), eTalkType.friend);
						m_destTimer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
						while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						if (Game.mGameState == eGameState.Hold) {
							storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 122), eTalkType.friend);
							m_destTimer = Time.time + 5.0f;
							yield return new WaitForSeconds(0.5f);
							while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
								yield return 0;
							}
							if (Game.mGameState == eGameState.Hold) {
								storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 123), eTalkType.friend);
								m_destTimer = Time.time + 5.0f;
								yield return new WaitForSeconds(0.5f);
								while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
									yield return 0;
								}
								if (Game.mGameState == eGameState.Hold) {
									storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 124), eTalkType.friend);
									m_destTimer = Time.time + 5.0f;
									yield return new WaitForSeconds(0.5f);
									while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
										yield return 0;
									}
									if (Game.mGameState == eGameState.Hold) {
										storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 125), eTalkType.friend);
										m_destTimer = Time.time + 5.0f;
										yield return new WaitForSeconds(0.5f);
										while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
											yield return 0;
										}
										if (Game.mGameState == eGameState.Hold) {
											storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 126), eTalkType.friend);
											m_destTimer = Time.time + 5.0f;
											yield return new WaitForSeconds(0.5f);
											while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
												yield return 0;
											}
											if (Game.mGameState == eGameState.Hold) {
												storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 127), eTalkType.friend);
												m_destTimer = Time.time + 5.0f;
												yield return new WaitForSeconds(0.5f);
												while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
													yield return 0;
												}
												if (Game.mGameState == eGameState.Hold) {
													storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 128), eTalkType.friend);
													m_destTimer = Time.time + 5.0f;
													yield return new WaitForSeconds(0.5f);
													while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
														yield return 0;
													}
													if (Game.mGameState == eGameState.Hold) {
														storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 129), eTalkType.friend);
														m_destTimer = Time.time + 5.0f;
														yield return new WaitForSeconds(0.5f);
														while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
															yield return 0;
														}
														if (Game.mGameState == eGameState.Hold) {
															storyGui.close();
															gameGui.enabled = true;
															yield return new WaitForSeconds(1);
															// After the closing second, if still in Hold, it
															// reports quest step 2, calls removeInventory for
															// k_let1 with the count 12, and announces the second
															// objective.
															if (Game.mGameState == eGameState.Hold) {
																Game.mGameState = eGameState.Normal;
																Game.sendQuestUpdate(2);
																CharacterData.current.removeInventory("k_let1", 12);
																gameGui.newNoticeBar("Give Letter to Boldas");
																Camera.main.SendMessage("newGameMessage","Quest Objective 2/2: Give Letter to Boldas");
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
				else if (QuestState == 2) {
					storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 129), eTalkType.friend);
					m_destTimer = Time.time + 5.0f;
					yield return new WaitForSeconds(1);
					while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					if (Game.mGameState == eGameState.Hold) {
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						if (Game.mGameState == eGameState.Hold) {
							Game.mGameState = eGameState.Normal;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Find-or-add entry point for the repeat Red Panda conversation.
	/// </summary>
	public static void TalkToRedPandaRepeat(GameObject nObject) {
		Debug.Log("Q1_LetterToBoldas - TalktoBoldas");			
		var go = nObject.GetComponent<Q1_LetterToBoldas>();
		if (!go) go = nObject.AddComponent<Q1_LetterToBoldas>();
		if (go) {
			go.StartCoroutine( go.TalkToRedPandaRepeatEvent() );
		}
		else Debug.LogError("Cannot find Q1_LetterToBoldas");
	}
	/// <summary>
	/// Repeat version of the Red Panda talk. It has the same opening, timing and Hold checks as
	/// TalkToRedPandaEvent, but uses message ids from 151 on and a shorter state-0 dialogue.
	/// </summary>
	public virtual IEnumerator TalkToRedPandaRepeatEvent() {
		var gameGui = GetComponent<GameGui>() as GameGui;
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			if (gameGui) {
				gameGui.close();
			}
			var storyGui = GetComponent<StoryGui>() as StoryGui;
			storyGui.startStoryMessage("RedPanda", "Red Panda", eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
			var mPlayer = Game.mPlayer;
			var tRedPanda = GameObject.Find("RedPanda");
			if (tRedPanda && mPlayer) mPlayer.SendMessage("turnToPos",tRedPanda.transform.position);
			var m_destTimer = 0.0f;
			if (Game.mGameState == eGameState.Hold) {
				var QuestState = PlayerData.QuestState;
				if (QuestState == 0) {
					storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 151), eTalkType.friend);
					m_destTimer = Time.time + 5.0f;
					yield return new WaitForSeconds(0.5f);
					while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					if (Game.mGameState == eGameState.Hold) {
						storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 152), eTalkType.friend);
						m_destTimer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
						while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						if (Game.mGameState == eGameState.Hold) {
							storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 153), eTalkType.friend);
							m_destTimer = Time.time + 5.0f;
							yield return new WaitForSeconds(0.5f);
							while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
								yield return 0;
							}
							if (Game.mGameState == eGameState.Hold) {
								storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 154), eTalkType.friend);
								m_destTimer = Time.time + 5.0f;
								yield return new WaitForSeconds(0.5f);
								while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
									yield return 0;
								}
								if (Game.mGameState == eGameState.Hold) {
									// Because the deadline is reset here, the click that ended the
									// previous step does not end this one. GetKeyDown is true only
									// in the frame of the press, and polling resumes half a second
									// later.
									m_destTimer = Time.time + 5.0f;
									yield return new WaitForSeconds(0.5f);
									while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
										yield return 0;
									}
									if (Game.mGameState == eGameState.Hold) {
										storyGui.close();
										gameGui.enabled = true;
										yield return new WaitForSeconds(1);
										if (Game.mGameState == eGameState.Hold) {
											Game.mGameState = eGameState.Normal;
											// Same quest step 1 report as TalkToRedPandaEvent,
											// with its own notice and objective text.
											Game.sendQuestUpdate(1);
											gameGui.newNoticeBar("Recieve Official Letter");
											Camera.main.SendMessage("newGameMessage","Quest Objective 1/2: Recieve Official Letter");
										}
									}
								}
							}
						}
					}
				}
				else if (QuestState == 1) {
					storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 154), eTalkType.friend);
					m_destTimer = Time.time + 5.0f;
					yield return new WaitForSeconds(1);
					while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					if (Game.mGameState == eGameState.Hold) {
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						if (Game.mGameState == eGameState.Hold) {
							Game.mGameState = eGameState.Normal;
						}
					}
				}
				else if (QuestState == 2) {
					storyGui.newStoryMessage("RedPanda", "Red Panda", Language.getMessage("Q1_LetterToBoldas", 181), eTalkType.friend);
					m_destTimer = Time.time + 5.0f;
					yield return new WaitForSeconds(1);
					while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					if (Game.mGameState == eGameState.Hold) {
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						if (Game.mGameState == eGameState.Hold) {
							Game.mGameState = eGameState.Normal;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Find-or-add entry point for the repeat Liger conversation.
	/// </summary>
	public static void TalkToBoldasRepeat(GameObject nObject) {
		Debug.Log("Q1_LetterToBoldas - TalktoBoldas");			
		var go = nObject.GetComponent<Q1_LetterToBoldas>();
		if (!go) go = nObject.AddComponent<Q1_LetterToBoldas>();
		if (go) {
			go.StartCoroutine( go.TalkToBoldasRepeatEvent() );
		}
		else Debug.LogError("Cannot find Q1_LetterToBoldas");
	}
	/// <summary>
	/// Repeat version of the Liger talk. It uses ids 150 and 171 through 174 where
	/// TalkToBoldasEvent uses 100 and 121 through 129.
	/// </summary>
	public virtual IEnumerator TalkToBoldasRepeatEvent() {
		var gameGui = GetComponent<GameGui>() as GameGui;
		if (Game.mGameState == eGameState.Normal) {
			Game.mGameState = eGameState.Hold;
			if (gameGui) {
				gameGui.close();
			}
			var storyGui = GetComponent<StoryGui>() as StoryGui;
			storyGui.startStoryMessage("Liger", "Boldas", eTalkType.friend);
			yield return new WaitForSeconds(0.5f);
			var mPlayer = Game.mPlayer;
			var tLiger = GameObject.Find("Liger");
			if (tLiger && mPlayer) mPlayer.SendMessage("turnToPos",tLiger.transform.position);
			var m_destTimer = 0.0f;
			if (Game.mGameState == eGameState.Hold) {
				var QuestState = PlayerData.QuestState;
				if (QuestState == 0) {
					storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 150), eTalkType.friend);
					m_destTimer = Time.time + 5.0f;
					yield return new WaitForSeconds(1);
					while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					if (Game.mGameState == eGameState.Hold) {
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						if (Game.mGameState == eGameState.Hold) {
							Game.mGameState = eGameState.Normal;
						}
					}
				}
				else if (QuestState == 1) {
					if (CharacterData.current.getItemTotalNum("k_let1") <= 0) {
						storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 150), eTalkType.friend);
						m_destTimer = Time.time + 5.0f;
						yield return new WaitForSeconds(1);
						while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						if (Game.mGameState == eGameState.Hold) {
							storyGui.close();
							gameGui.enabled = true;
							yield return new WaitForSeconds(1);
							if (Game.mGameState == eGameState.Hold) {
								Game.mGameState = eGameState.Normal;
							}
						}
					}
					else {
						// With the item, four lines, 171 to 174, play before the handover.
						storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 171), eTalkType.friend);
						m_destTimer = Time.time + 5.0f;
						yield return new WaitForSeconds(0.5f);
						while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
							yield return 0;
						}
						if (Game.mGameState == eGameState.Hold) {
							storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 172), eTalkType.friend);
							m_destTimer = Time.time + 5.0f;
							yield return new WaitForSeconds(0.5f);
							while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
								yield return 0;
							}
							if (Game.mGameState == eGameState.Hold) {
								storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 173), eTalkType.friend);
								m_destTimer = Time.time + 5.0f;
								yield return new WaitForSeconds(0.5f);
								while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
									yield return 0;
								}
								if (Game.mGameState == eGameState.Hold) {
									storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 174), eTalkType.friend);
									m_destTimer = Time.time + 5.0f;
									yield return new WaitForSeconds(0.5f);
									while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
										yield return 0;
									}
									if (Game.mGameState == eGameState.Hold) {
										storyGui.close();
										gameGui.enabled = true;
										yield return new WaitForSeconds(1);
										// Reports step 2 and removes k_let1 with the same
										// arguments as the first Liger talk.
										if (Game.mGameState == eGameState.Hold) {
											Game.mGameState = eGameState.Normal;
											Game.sendQuestUpdate(2);
											CharacterData.current.removeInventory("k_let1", 12);
											gameGui.newNoticeBar("Give Official Letter");
											Camera.main.SendMessage("newGameMessage","Quest Objective 2/2: Give Official Letter to Boldas");
										}
									}
								}
							}
						}
					}
				}
				else if (QuestState == 2) {
					storyGui.newStoryMessage("Liger", "Boldas", Language.getMessage("Q1_LetterToBoldas", 174), eTalkType.friend);
					m_destTimer = Time.time + 5.0f;
					yield return new WaitForSeconds(1);
					while (m_destTimer > Time.time && !Input.GetKeyDown(KeyCode.Mouse0)) {
						yield return 0;
					}
					if (Game.mGameState == eGameState.Hold) {
						storyGui.close();
						gameGui.enabled = true;
						yield return new WaitForSeconds(1);
						if (Game.mGameState == eGameState.Hold) {
							Game.mGameState = eGameState.Normal;
						}
					}
				}
			}
		}
	}
}

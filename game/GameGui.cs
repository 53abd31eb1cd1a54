/*
 * Runs one command-bar action as a resumable coroutine. The first MoveNext checks the game state,
 * the character's action state, trade locks and a click debounce, then turns the command number
 * into an inventory item name (20 to 49) or a skill name (50 and up). CommandData's type for that
 * name routes it to the Field, Food, Equip, Mount, Coin, Recipe, Emotion or Skill branch, which
 * applies its own rules, spends the item, cooldown, mana, SP or MP, and triggers effects over RPC.
 * Most successful branches yield a numbered state, and the next MoveNext runs that state's case at
 * the top to reset the menus and show the feedback. Values found on the first run, such as the
 * item name, its FieldData, the CameraEffect and the coin type, are kept in enumerator fields so
 * the resumed case can read them.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;

	public partial class GameGui : MonoBehaviour
	{
		internal sealed partial class UseCommandGenerator : GenericGenerator<object>
		{
			internal sealed partial class UseCommandEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
			{
				/// <summary>
				/// Resumable coroutine body for one command-bar action. A zero state runs the item
				/// or skill checks; each success path yields a state 2 to 30 so the next step shows
				/// that action's feedback. State 1 is the finished state, and returning false ends
				/// the enumeration.
				/// </summary>
				public override bool MoveNext()
				{
					// The resume states must match the YieldDefault numbers used further down.
					// Renumbering one side alone would show the wrong message or skip the reset.
					switch (_state)
					{
					// Without this case a finished enumerator would drop out of the switch into
					// the state 0 code below and run the whole command again.
					case 1:
						return false;
					// Resumed one step after the camera item. The earlier effects were cleared
					// before the yield, so only the chosen filter is active now.
					case 2:
						// amsb and amsg still hold the camera item name and the CameraEffect found
						// on the first run, since both are enumerator fields rather than locals.
						// fadeIn is sent to the GameGui's game object by method name.
						amug.SendMessage("fadeIn");
						// The four filters are keyed on the full item name. Any other "f_cam" name
						// gets no filter and no message.
						if (amsb == "f_cam1")
						{
							// The three colour ramps pass the same 1f and the same Vector4 as
							// their last arguments, so the ramp and mask names are what tell them
							// apart.
							amsg.AddColorRamp("sepiaRamp", "sepiaMask", 1f, new Vector4(0f, 0f, 12f, 0.5f));
							amug.newGameMessage("Sepia Filter has been added!");
						}
						else if (amsb == "f_cam2")
						{
							amsg.AddColorRamp("contrastRamp", "none", 1f, new Vector4(0f, 0f, 12f, 0.5f));
							amug.newGameMessage("B&W Filter has been added!");
						}
						else if (amsb == "f_cam3")
						{
							amsg.AddColorRamp("candyRamp", "halfMask", 1f, new Vector4(0f, 0f, 12f, 0.5f));
							amug.newGameMessage("Candy Filter has been added!");
						}
						else if (amsb == "f_cam4")
						{
							// The fourth filter uses motion blur with a mask instead of a colour
							// ramp, but ends with the same Vector4 as the ramps above.
							amsg.AddMotionBlur(3f, 2f, 1f, new Vector4(0.5f, 0.5f, 0f, 0f), "outerMask", new Vector4(0f, 0f, 12f, 0.5f));
							amug.newGameMessage("Heaven Filter has been added!");
						}
						// This path ends without resetting the item menu or command bar, unlike
						// the tails that follow.
						return false;
					case 3:
						amug.ResetItemMenu();
						amug.ResetCommandBar();
						// Setting hotControl to 0 releases whichever IMGUI control was holding the
						// mouse, so the click that picked this item is not still captured by a
						// control after the menus close.
						GUIUtility.hotControl = 0;
						amug.newGameMessage("Unlock copper inventory key!");
						// The sender argument is the literal "none" and both type and mode are
						// system, so the unlock line goes out as a system chat entry as well as
						// the on-screen game message.
						Chat.SubmitChat("none", "Unlock copper inventory key!", eChatType.system, eChatMode.system);
						// Finish sets state 1 and returns false, so this resumed step is the last
						// one for the copper key.
						return Finish();
					// States 3 to 7 match key tiers 1 to 5. Each one clears the menu and command
					// bar, frees the GUI hot control, and announces the unlock locally and in
					// system chat.
					case 4:
						amug.ResetItemMenu();
						amug.ResetCommandBar();
						GUIUtility.hotControl = 0;
						// Each tier's announcement names the key just granted, one tier above the
						// key named in the matching prerequisite message below. Example: state 4
						// follows f_key2, which needed copper and now reports silver.
						amug.newGameMessage("Unlock silver inventory key!");
						Chat.SubmitChat("none", "Unlock silver inventory key!", eChatType.system, eChatMode.system);
						return Finish();
					case 5:
						amug.ResetItemMenu();
						amug.ResetCommandBar();
						GUIUtility.hotControl = 0;
						amug.newGameMessage("Unlock gold inventory key!");
						Chat.SubmitChat("none", "Unlock gold inventory key!", eChatType.system, eChatMode.system);
						return Finish();
					case 6:
						amug.ResetItemMenu();
						amug.ResetCommandBar();
						GUIUtility.hotControl = 0;
						amug.newGameMessage("Unlock platinum inventory key!");
						Chat.SubmitChat("none", "Unlock platinum inventory key!", eChatType.system, eChatMode.system);
						return Finish();
					case 7:
						amug.ResetItemMenu();
						amug.ResetCommandBar();
						GUIUtility.hotControl = 0;
						amug.newGameMessage("Unlock diamond inventory key!");
						Chat.SubmitChat("none", "Unlock diamond inventory key!", eChatType.system, eChatMode.system);
						return Finish();
					// Used after the two "special" items that do not reset the command bar. Only
					// the item menu is closed here.
					case 8:
					case 9:
						// State 8 is yielded by f_rss1 and state 9 by f_rsk1. Neither path shows a
						// message on resume.
						amug.ResetItemMenu();
						GUIUtility.hotControl = 0;
						return Finish();
					// A shared tail for the ordinary item, food, equipment and mount paths. They
					// all finish with a full menu reset.
					case 10:
					case 11:
					case 12:
					case 13:
					case 14:
					case 15:
					case 16:
					case 17:
					case 18:
					case 19:
					case 20:
					case 21:
					case 22:
					case 23:
					case 24:
					case 25:
						// Yield sources for this shared tail are 10 f_rfc, 11 f_rsc, 12 f_rfl or
						// f_rpb, 13 f_bdb1, 14 f_hlb, 15 gacha and present boxes, 16 f_ktg, 17
						// elixir or tonic, 18 revive, 19 f_ibk1, 20 f_ibk2, 21 f_dem, 22 other
						// Field items, 23 Food, 24 Equip and 25 an item-consuming mount.
						amug.ResetItemMenu();
						amug.ResetCommandBar();
						GUIUtility.hotControl = 0;
						return Finish();
					// Coin states 26 and 27 are the paths where the coin was not taken from the
					// inventory. The menus stay open and only a notice is shown.
					case 26:
						// amtx still holds the coin type from CoinData.getType on the first run.
						// State 26 follows the Rabbit skill 444 path, where the coin's lv was low
						// enough to keep the coin.
						GUIUtility.hotControl = 0;
						amug.newNoticeBar("Contracting " + amtx + " with new order!");
						return Finish();
					case 27:
						// State 27 follows the Rabbit skill 434 roll that kept the coin. Its
						// notice drops the new-order wording used by state 26.
						GUIUtility.hotControl = 0;
						amug.newNoticeBar("Contracting " + amtx);
						return Finish();
					// The normal coin path, where the coin item was used up.
					case 28:
						// Reached only after useInventory removed the coin, 5 mana was taken and
						// useCoin was sent, so the menus are reset here as for other used items.
						amug.ResetItemMenu();
						amug.ResetCommandBar();
						GUIUtility.hotControl = 0;
						amug.newNoticeBar("Summoning " + amtx);
						return Finish();
					case 29:
						// Reached after the recipe item was used and a 3 second recipe cooldown
						// was set on the first run.
						amug.ResetItemMenu();
						amug.ResetCommandBar();
						GUIUtility.hotControl = 0;
						amug.newNoticeBar("New recipe acquired!");
						return Finish();
					// The skill tail only frees the GUI hot control. An area skill relies on
					// string_0 and string_1 staying set for the next click.
					case 30:
						// Every skill mode reaches this state, including a target skill that only
						// showed "No Target Selected" and any mode other than instant, target or
						// area.
						GUIUtility.hotControl = 0;
						return Finish();
					}

					// From here on is the first run, state 0. No command runs outside the normal
					// game state.
					if (Game.mGameState != eGameState.Normal)
					{
						// Outside eGameState.Normal every command is dropped before any notice,
						// cooldown or inventory work.
						return false;
					}
					// A Chameleon using command 421 skips the action-state gate below, so this
					// command works mid-action. Otherwise, commands under 500 need the character
					// idle, running or emoting.
					if (amug.mChar.Type == "Chameleon" && amuf == 421)
					{
						// The log call only marks the bypass. The real effect of this branch is
						// that the else-if below is skipped.
						UnityEngine.Debug.Log("SkinShift");
					}
					else if (amug.mChar.actionState != "standby" && amug.mChar.actionState != "run" && amug.mChar.actionState != "emotion" && amuf < 500)
					{
						// Example: a character in any other action state is refused for command 60
						// but passes for command 510, since commands of 500 and above skip this
						// gate.
						return false;
					}
					// Command -1 means change back: it removes every form-like status that is
					// present. The two GM god types are refused.
					if (amuf == -1)
					{
						// The GM fire and wind god types fall through to the refusal message below
						// without removing anything.
						if (amug.mChar.Type != "FireGod_gm" && amug.mChar.Type != "WindGod_gm")
						{
							amug.newGameMessage("Changing back!");
							// Each status is tested and removed on its own, so a character holding
							// several, such as mount and transform together, loses all of them in
							// one command.
							if (amug.mChar.hasStatus("mimic"))
							{
								amug.mChar.RPC_RemoveStatus("mimic");
							}
							if (amug.mChar.hasStatus("transform"))
							{
								amug.mChar.RPC_RemoveStatus("transform");
							}
							if (amug.mChar.hasStatus("mount"))
							{
								amug.mChar.RPC_RemoveStatus("mount");
							}
							if (amug.mChar.hasStatus("fireAvatar"))
							{
								amug.mChar.RPC_RemoveStatus("fireAvatar");
							}
							if (amug.mChar.hasStatus("earthForm"))
							{
								amug.mChar.RPC_RemoveStatus("earthForm");
							}
							if (amug.mChar.hasStatus("cosmicRift"))
							{
								amug.mChar.RPC_RemoveStatus("cosmicRift");
							}
							// Change back returns straight after the removals with no resume
							// state, so this coroutine does not reset the menus.
							return false;
						}
						amug.newGameMessage("GM cannot change back!");
						return false;
					}
					// Inventory commands are 20 to 49, mapping to slots 0 to 29. While int_10 is
					// positive, trade entries 5 to 9 hold slots that are being traded. Example:
					// command 23 is blocked if any of those entries has slot 3.
					if (amug.int_10 > 0 && amuf >= 20 && amuf < 50)
					{
						// The scan covers trade entries 5 to 9 only. Entries 0 to 4 of
						// inventoryClass_0 are not compared.
						amsa = 5;
						while (amsa < 10)
						{
							// The match is on slot index, not item name, so a second copy of the
							// same item in an untraded slot can still be used.
							if (amug.inventoryClass_0[amsa].slot == amuf - 20)
							{
								amug.newGameMessage("Cannot use items that are being traded");
								return false;
							}
							amsa++;
						}
					}
					// This is a debounce. float_10 is re-stamped on every pass that gets this far,
					// so the test only fails when the stored time is more than 0.1s in the future.
					if (amug.float_10 > Time.time + 0.1f)
					{
						return false;
					}
					// The stamp happens before the command is resolved, so even a command that is
					// refused later, such as one under 20, updates float_10.
					amug.float_10 = Time.time;
					// For commands under 20, amsb stays null when the method returns below.
					amsb = null;
					// Commands below 20, other than -1 handled above, are not bound to anything
					// here.
					if (amuf < 20)
					{
						return false;
					}
					// Commands 20 to 49 look up an inventory slot. Commands 50 and up are resolved
					// as skill ids for the character type.
					if (amuf < 50)
					{
						// Example: command 27 reads inventory slot 7. Later inventory checks index
						// amug.characterDataClass_0.inventory with the same amuf - 20.
						amsb = CharacterData.current.inventory[amuf - 20].name;
					}
					else
					{
						// The lookup takes CharacterData.current.Type, so the same number can
						// resolve to different skills for different character types.
						amsb = SkillData.getSkillFromTree(CharacterData.current.Type, amuf);
					}
					// The command type chooses the branch below. A type with no branch ends at the
					// "not Skill" check with nothing done.
					amsc = CommandData.getType(amsb);

					// Field items are the general consumables, boxes, keys and dyes. Every path in
					// this branch returns, so the branches below only run for other command types.
					if (amsc == "Field")
					{
						// amsd is the FieldData object for this name. The scaling items below
						// write computed hp, mp or sp into it before the heal is sent.
						amsd = FieldData.getData(amsb);
						// Game type 99 ignores the mission's canUseItem flag.
						if (!Game.canUseItem && Game.mGameType != 99)
						{
							amug.newNoticeBar("Cannot use item in this mission");
							// The refusal sound plays only when audioClip_1 is assigned. The same
							// guarded sound follows most notices in this method.
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							// Checks in this block end with Finish, which parks the state at 1,
							// while the prefix checks further down return false directly. Both
							// stop the enumeration.
							return Finish();
						}
						// Special form, transform, level and rank are checked in that order. A
						// transformed character below the level requirement sees the transform
						// notice first.
						if (amug.mChar.isSpecialForm)
						{
							amug.newNoticeBar("Cannot use item in this mode");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return Finish();
						}
						if (amug.mChar.isTransform)
						{
							amug.newNoticeBar("Cannot use item while transformed");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return Finish();
						}
						// A positive lv is a character-level requirement. A negative lv is a rank
						// requirement on its absolute value, so -60 needs rank 60.
						if (amsd.lv > 0 && amsd.lv > CharacterData.current.lv)
						{
							// Example: lv 20 with character level 18 stops here.
							amug.newNoticeBar("Not enough level to use this item");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return Finish();
						}
						// An lv of 0 passes both the level test and the rank test.
						if (amsd.lv < 0 && Mathf.Abs(amsd.lv) > PlayerData.Rank)
						{
							amug.newNoticeBar("Not enough rank to use this item");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return Finish();
						}
						// The first five characters form the item family prefix, such as "f_key".
						// This assumes every Field item name is at least five characters long.
						amse = amsb.Substring(0, 5);
						// When BlockGrantItemAtCap is true, the command ends before any prefix
						// rule, with no notice from this method and nothing used.
						if (TTOModelLoader.BlockGrantItemAtCap(amsb)) return Finish();
						// Names listed in the player's gachaCodes table skip every prefix rule and
						// are opened as prize boxes further down. "trash" is never treated as
						// gacha.
						bool isGachaItem = PlayerData.__ex != null && PlayerData.__ex["gachaCodes"] != null && ((Hashtable)PlayerData.__ex["gachaCodes"])[amsb] != null && amsb != "trash";
						// The checks are chained with &&, so a missing __ex table or gachaCodes
						// entry yields false instead of a lookup on null. A gacha name skips the
						// prefix block and goes to the named branches below.
						if (!isGachaItem)
						{
							// These reward, dye and box families only work in game types 2 and 3,
							// and only while their cooldown type is clear.
							if (amse == "f_gld" || amse == "f_jil" || amse == "f_exp" || amse == "f_arp" || amse == "f_key" || amse == "f_rss" || amse == "f_rsk" || amse == "f_rfc" || amse == "f_rsc" || amse == "f_rfl" || amse == "f_box" || amse == "f_ori" || amse == "f_smb" || amse == "f_bdb" || amse == "f_hlb" || amse == "f_rpb" || amse == "f_lkp")
							{
								// Example: in game type 5 an f_gld item is refused here, even
								// though the generic prize code below would handle it.
								if (Game.mGameType != 2 && Game.mGameType != 3)
								{
									amug.newNoticeBar("Cannot use this item here");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return false;
								}
								// A non-zero isTimeOut for the item's cType refuses these families
								// with no notice or sound.
								if (amug.mChar.isTimeOut(amsd.cType) != 0f)
								{
									return false;
								}
							}
							else if (amse == "f_nyb")
							{
								// Present boxes share the game-type rule but have no cooldown
								// check at this point.
								if (Game.mGameType != 2 && Game.mGameType != 3)
								{
									amug.newNoticeBar("Cannot use this item here");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return false;
								}
								// A present cannot be opened by the player whose UID is stored as
								// its owner.
								if (amug.characterDataClass_0.inventory[amuf - 20].owner == PlayerData.UID)
								{
									// This present check compares the owner against
									// PlayerData.UID, while the equipment ownership check further
									// down compares against the character's CID.
									amug.newNoticeBar("Cannot open your own present!");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return false;
								}
							}
							else if (amse == "f_vlb")
							{
								if (Game.mGameType != 2 && Game.mGameType != 3)
								{
									amug.newNoticeBar("Cannot use this item here");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return false;
								}
								if (amug.characterDataClass_0.inventory[amuf - 20].owner == PlayerData.UID)
								{
									amug.newNoticeBar("Cannot open your own present!");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return false;
								}
								// The 1 and 2 variants of this family are gender-locked.
								if (amsb == "f_vlb1" && !amug.characterDataClass_0.isMale())
								{
									// Only f_vlb1 and f_vlb2 are gender-checked. Other f_vlb names
									// pass with just the game-type and owner checks.
									amug.newNoticeBar("Only male character can open this!");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return false;
								}
								if (amsb == "f_vlb2" && !amug.characterDataClass_0.isFemale())
								{
									amug.newNoticeBar("Only female character can open this!");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return false;
								}
							}
							else if (amse == "f_ktg")
							{
								// This family needs game code 54 and a height of 46 or below. That
								// height is taken as the water area.
								if (Game.mGameCode != 54)
								{
									// Any game code other than 54 is refused before the height
									// test.
									amug.newNoticeBar("Can only be used in LightPark");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return false;
								}
								// Example: a y of exactly 46 passes, while 46.5 is refused.
								if (Game.mPlayer.transform.position.y > 46f)
								{
									amug.newGameMessage("Need to be inside water area");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return false;
								}
								if (amug.mChar.isTimeOut(amsd.cType) != 0f)
								{
									return false;
								}
							}
							else if (amse == "f_fwk" || amse == "f_wtb" || amse == "f_ppl" || amse == "f_wdv" || amse == "f_ibk")
							{
								// These families have no game-type or place rule, only the item's
								// cooldown.
								if (amug.mChar.isTimeOut(amsd.cType) != 0f)
								{
									return false;
								}
							}
							else if (amse == "f_skl")
							{
								// Game codes 51 to 53 are treated as town.
								if (Game.mGameCode >= 51 && Game.mGameCode <= 53)
								{
									// Codes 50 and 54 fall outside this range, so they pass this
									// test.
									amug.newNoticeBar("Cannot use this in town");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return false;
								}
								if (amug.mChar.isTimeOut(amsd.cType) != 0f)
								{
									return false;
								}
							}
							else if (amse == "f_cam")
							{
								// Quality level 0 cannot show the camera effects.
								if (QualitySettings.GetQualityLevel() == 0)
								{
									// Quality level 0 refuses the camera item before the shutter
									// sound or cooldown.
									amug.newNoticeBar("Graphic Setting is too low.");
									return false;
								}
								// The shutter clip is loaded from Resources on every use. If the
								// load gives null, the sound is skipped and the rest continues.
								AudioClip shutterSound = (AudioClip)Resources.Load("Sound/FX/camera1", typeof(AudioClip));
								if (shutterSound)
								{
									amug.audio.PlayOneShot(shutterSound);
								}
								// The camera cooldown is set before the CameraEffect lookup. A
								// missing component still costs the 15s.
								amug.mChar.addTimeOut("camera", 15f);
								// amsg is kept in an enumerator field so that state 2 applies the
								// filter to this same component.
								amsg = (CameraEffect)amug.GetComponent(typeof(CameraEffect));
								if (!amsg)
								{
									// A missing component ends the command after the sound and
									// cooldown, with no filter applied.
									return false;
								}
								// Existing effects are cleared so that state 2 adds exactly one
								// filter on the next step.
								amsg.RemoveAllCameraEffect();
								// YieldDefault stores 2 as the state and returns true, so the
								// filter is added on the next MoveNext. The camera path never
								// calls useInventory, so the item stays in its slot.
								return YieldDefault(2);
							}
							else if (Game.mGameType < 5)
							{
								// Example: an unlisted prefix such as f_hpp is refused in game
								// types below 5, but in type 5 and above it reaches the generic
								// code below.
								amug.newNoticeBar("Cannot use this item here");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
						}

						// Keys must go in order: key N needs InventoryKey at N-1 and no higher.
						// The item is used before the level is raised, so a failed use grants
						// nothing.
						if (amsb == "f_key1")
						{
							// The copper key is the first tier, so it has no prerequisite, only
							// the already-owned test.
							if (PlayerData.InventoryKey >= 1)
							{
								amug.newGameMessage("You already have this inventory key");
								return Finish();
							}
							// useInventory runs after both key checks, so a refused key is kept.
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							// InventoryKey is raised only after the item is used, so a failed use
							// leaves the tier where it was.
							PlayerData.InventoryKey = 1;
							// The key cooldown is 3s for tiers 1 to 3, 4s for tier 4 and 5s for
							// tier 5.
							amug.mChar.addTimeOut("key", 3f);
							amug.mChar.RPC_createEffect("potion1");
							// State 3 announces copper on resume. Tiers 2 to 5 yield states 4 to 7
							// in the same way.
							return YieldDefault(3);
						}
						if (amsb == "f_key2")
						{
							// Example: with InventoryKey 0, f_key2 stops here. With 2 or more it
							// stops at the already-owned test.
							if (PlayerData.InventoryKey < 1)
							{
								amug.newGameMessage("Copper key is required");
								return Finish();
							}
							if (PlayerData.InventoryKey >= 2)
							{
								amug.newGameMessage("You already have this inventory key");
								return Finish();
							}
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							PlayerData.InventoryKey = 2;
							amug.mChar.addTimeOut("key", 3f);
							amug.mChar.RPC_createEffect("potion1");
							return YieldDefault(4);
						}
						if (amsb == "f_key3")
						{
							if (PlayerData.InventoryKey < 2)
							{
								amug.newGameMessage("Silver key is required");
								return Finish();
							}
							if (PlayerData.InventoryKey >= 3)
							{
								amug.newGameMessage("You already have this inventory key");
								return Finish();
							}
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							PlayerData.InventoryKey = 3;
							amug.mChar.addTimeOut("key", 3f);
							amug.mChar.RPC_createEffect("potion1");
							return YieldDefault(5);
						}
						if (amsb == "f_key4")
						{
							if (PlayerData.InventoryKey < 3)
							{
								amug.newGameMessage("Gold key is required");
								return Finish();
							}
							if (PlayerData.InventoryKey >= 4)
							{
								amug.newGameMessage("You already have this inventory key");
								return Finish();
							}
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							PlayerData.InventoryKey = 4;
							amug.mChar.addTimeOut("key", 4f);
							amug.mChar.RPC_createEffect("potion1");
							return YieldDefault(6);
						}
						if (amsb == "f_key5")
						{
							if (PlayerData.InventoryKey < 4)
							{
								amug.newGameMessage("Platinum key is required");
								return Finish();
							}
							if (PlayerData.InventoryKey >= 5)
							{
								amug.newGameMessage("You already have this inventory key");
								return Finish();
							}
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							PlayerData.InventoryKey = 5;
							amug.mChar.addTimeOut("key", 5f);
							amug.mChar.RPC_createEffect("potion1");
							return YieldDefault(7);
						}
						// The prefix block already required a clear cooldown for f_rss items, so
						// this path only spends the item and starts a 15s special cooldown.
						if (amsb == "f_rss1")
						{
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							amug.mChar.addTimeOut("special", 15f);
							return YieldDefault(8);
						}
						if (amsb == "f_rsk1")
						{
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							amug.mChar.addTimeOut("special", 15f);
							return YieldDefault(9);
						}
						// The three f_rfc names send the current Skin value without changing it.
						if (amsb == "f_rfc1" || amsb == "f_rfc2" || amsb == "f_rfc3")
						{
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							amug.mChar.addTimeOut("special", 15f);
							amug.mChar.SendMessage("SetSkinColor", amug.characterDataClass_0.Skin);
							return YieldDefault(10);
						}
						if (amsb == "f_rsc1" || amsb == "f_rsc2" || amsb == "f_rsc3" || amsb == "f_rsc4" || amsb == "f_rsc5")
						{
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							amug.mChar.addTimeOut("special", 15f);
							// Dye sets the hundreds digit of Skin from the item's last digit and
							// keeps the lower two digits. Example: Skin 215 with f_rsc4 becomes
							// 415.
							amug.characterDataClass_0.Skin = Stringf.getLastDigit(amsb) * 100 + amug.characterDataClass_0.Skin % 100;
							// SetSkinColor is sent after Skin is updated, so the character shows
							// the new hundreds digit.
							amug.mChar.SendMessage("SetSkinColor", amug.characterDataClass_0.Skin);
							return YieldDefault(11);
						}
						if (amsb == "f_rfl1" || amsb == "f_rfl2" || amsb == "f_rfl3" || amsb == "f_rfl4" || amsb == "f_rfl5" || amsb == "f_rpb1" || amsb == "f_rpb2" || amsb == "f_rpb3")
						{
							// Prize boxes need a free slot for their reward. The check runs before
							// the box is used so it is not lost.
							if (amug.characterDataClass_0.getEmptyInventoryCount() > 0)
							{
								// useInventory is still checked after the free-slot test. A failed
								// use ends the command with the box kept.
								if (!amug.characterDataClass_0.useInventory(amuf - 20))
								{
									return Finish();
								}
								amug.mChar.addTimeOut("prize", 3f);
								// The last digit picks the raffle effect. Digits outside 1 to 5
								// still use the box but show no effect.
								int raffleLevel = Stringf.getLastDigit(amsb);
								// Example: f_rfl3 shows raffle3 and f_rpb2 shows raffle2.
								if (raffleLevel == 1)
								{
									amug.mChar.RPC_createEffect("raffle1");
								}
								else if (raffleLevel == 2)
								{
									amug.mChar.RPC_createEffect("raffle2");
								}
								else if (raffleLevel == 3)
								{
									amug.mChar.RPC_createEffect("raffle3");
								}
								else if (raffleLevel == 4)
								{
									amug.mChar.RPC_createEffect("raffle4");
								}
								else if (raffleLevel == 5)
								{
									amug.mChar.RPC_createEffect("raffle5");
								}
								// The raffle effect and prize cooldown are set before the yield.
								// State 12 resets the menus on the next step.
								return YieldDefault(12);
							}
							amug.newNoticeBar("Need one empty inventory slot");
							return Finish();
						}
						if (amsb == "f_bdb1")
						{
							// f_bdb1 always shows raffle3 and has the same free-slot rule as the
							// boxes above.
							if (amug.characterDataClass_0.getEmptyInventoryCount() > 0)
							{
								if (!amug.characterDataClass_0.useInventory(amuf - 20))
								{
									return Finish();
								}
								amug.mChar.addTimeOut("prize", 3f);
								amug.mChar.RPC_createEffect("raffle3");
								return YieldDefault(13);
							}
							amug.newNoticeBar("Need one empty inventory slot");
							return Finish();
						}
						if (amsb == "f_hlb1" || amsb == "f_hlb2" || amsb == "f_hlb3")
						{
							if (amug.characterDataClass_0.getEmptyInventoryCount() > 0)
							{
								if (!amug.characterDataClass_0.useInventory(amuf - 20))
								{
									return Finish();
								}
								amug.mChar.addTimeOut("prize", 3f);
								// Only digits 1 to 3 have an effect in this family.
								int raffleLevel = Stringf.getLastDigit(amsb);
								if (raffleLevel == 1)
								{
									amug.mChar.RPC_createEffect("raffle1");
								}
								else if (raffleLevel == 2)
								{
									amug.mChar.RPC_createEffect("raffle2");
								}
								else if (raffleLevel == 3)
								{
									amug.mChar.RPC_createEffect("raffle3");
								}
								else
								{
									// The item has already been used by this point, so an unknown
									// digit logs the error and still yields state 14.
									UnityEngine.Debug.LogError("Warning unknown item: " + amsb);
								}
								return YieldDefault(14);
							}
							amug.newGameMessage("Need one empty inventory slot");
							return Finish();
						}
						// A gacha name opens here unless an earlier named branch matched it first.
						// Gacha items and these boxes all show raffle4 and yield state 15.
						if (isGachaItem || amsb == "f_box1" || amsb == "f_nyb1" || amsb == "f_ori1" || amsb == "f_vlb1" || amsb == "f_vlb2" || amsb == "f_smb1" || amsb == "f_lkp1")
						{
							if (amug.characterDataClass_0.getEmptyInventoryCount() > 0)
							{
								if (!amug.characterDataClass_0.useInventory(amuf - 20))
								{
									return Finish();
								}
								amug.mChar.addTimeOut("prize", 3f);
								amug.mChar.RPC_createEffect("raffle4");
								return YieldDefault(15);
							}
							amug.newGameMessage("Need one empty inventory slot");
							return Finish();
						}
						if (amsb == "f_ktg1" || amsb == "f_ktg2" || amsb == "f_ktg3" || amsb == "f_ktg4" || amsb == "f_ktg5")
						{
							// The krathong item is used before its effect. The 12s cooldown starts
							// even for f_ktg5, which uses a mount event instead of an effect.
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							amug.mChar.addTimeOut("krathong", 12f);
							if (amsb == "f_ktg1")
							{
								amug.mChar.RPC_createEffect("krathong1");
							}
							else if (amsb == "f_ktg2")
							{
								amug.mChar.RPC_createEffect("krathong2");
							}
							else if (amsb == "f_ktg3")
							{
								amug.mChar.RPC_createEffect("krathong3");
							}
							else if (amsb == "f_ktg4")
							{
								amug.mChar.RPC_createEffect("krathongCoin");
							}
							else if (amsb == "f_ktg5")
							{
								// f_ktg5 starts a mount event at the player's current position and
								// facing instead of a particle effect.
								amug.mChar.MountEvent("ktg5", amug.mPlayer.transform.position, amug.mPlayer.transform.forward);
							}
							return YieldDefault(16);
						}
						// These debug-style items use no inventory and set no cooldown.
						if (amsb == "f_KoDrug")
						{
							// The damage comes from the character's own ActorNr. No useInventory
							// or cooldown is involved, so the item stays in its slot.
							amug.mChar.RPC_AddDamage(0, 0, 100, 0, Vector3.zero, amug.mChar.ActorNr);
							return Finish();
						}
						if (amsb == "f_SuicideDrug")
						{
							// The second argument is the character's hp at the moment of the call.
							amug.mChar.RPC_AddDamage(0, amug.mChar.hp, 0, 0, Vector3.zero, amug.mChar.ActorNr);
							return Finish();
						}
						if (amsb == "f_BigBug")
						{
							// This full restore is allowed only above rank 90. It also wipes every
							// active cooldown.
							if (PlayerData.Rank <= 90)
							{
								// At rank 90 or lower the command ends here with no message.
								return Finish();
							}
							// hp, mp and ko are set to their max fields, while sp and game mana
							// are set to 100.
							amug.mChar.hp = amug.mChar.mhp;
							amug.mChar.sp = 100;
							amug.mChar.mp = amug.mChar.mmp;
							amug.mChar.ko = amug.mChar.mko;
							Game.mGameMana = 100;
							// A null timeout list is replaced with a new empty Array, so
							// addTimeOut below has a list in both cases.
							if (amug.mChar.mTimeOutList == null)
							{
								amug.mChar.mTimeOutList = new Array();
							}
							else
							{
								amug.mChar.mTimeOutList.Clear();
							}
							// The BigBug timeout is added after the clear, so it is the only
							// cooldown left running.
							amug.mChar.addTimeOut("BigBug", 3f);
							return Finish();
						}
						// Elixir and tonic items target a living player on the same layer, taken
						// as the same team. All target checks run before useInventory so a refusal
						// costs nothing.
						if (amsb == "f_exl1" || amsb == "f_exl2" || amsb == "f_ton1" || amsb == "f_ton2")
						{
							// The checks run in a fixed order: player object, target, Player tag,
							// same layer, cooldown, CharacterControl, then hp. Each refusal names
							// its reason.
							if (!amug.mPlayer)
							{
								amug.newGameMessage("Cannot use that item now");
								return Finish();
							}
							if (!amug.gameObject_2)
							{
								amug.newGameMessage("No target selected");
								return Finish();
							}
							if (amug.gameObject_2.tag != "Player")
							{
								amug.newGameMessage("Can only be used on player");
								return Finish();
							}
							if (amug.mPlayer.layer != amug.gameObject_2.layer)
							{
								amug.newGameMessage("Can only be used on player's team");
								return Finish();
							}
							// The item's own cType cooldown must be clear before the target is
							// examined further.
							if (amug.mChar.isTimeOut(amsd.cType) != 0f)
							{
								amug.newGameMessage("Time out!");
								return Finish();
							}
							CharacterControl ally = (CharacterControl)amug.gameObject_2.GetComponent(typeof(CharacterControl));
							if (!ally)
							{
								return Finish();
							}
							// An ally at 0 hp or below is refused. The revive items below need
							// exactly that case.
							if (ally.hp <= 0)
							{
								amug.newGameMessage("Cannot use item on dead player");
								return Finish();
							}
							// The item is spent only here, once every target check has passed.
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							if (amsb == "f_exl1")
							{
								amug.mChar.addTimeOut("elixir", 3f);
								ally.RPC_createEffect("elixir1");
								// The heal passes the ally's max hp and mp, 100 in the fourth
								// slot, and the user's ActorNr as the source.
								ally.RPC_AddHeal(1, ally.mhp, ally.mmp, 100, 0, 0, amug.mChar.ActorNr);
							}
							else if (amsb == "f_exl2")
							{
								amug.mChar.addTimeOut("elixir", 3f);
								ally.RPC_createEffect("elixir2");
								ally.RPC_AddStatus("cleanse", 4, 6, 0, amug.mChar.ActorNr);
								ally.RPC_AddStatus("immunity", 4, 300, 0, amug.mChar.ActorNr);
							}
							else if (amsb == "f_ton1")
							{
								amug.mChar.addTimeOut("tonic", 12f);
								ally.RPC_createEffect("tonic1");
								// Example: an ally with mhp 450 and mmp 210 gets 135 hp and 63 mp.
								ally.RPC_AddHeal(1, Mathf.FloorToInt(0.3f * ally.mhp), Mathf.FloorToInt(0.3f * ally.mmp), 30, 0, 0, amug.mChar.ActorNr);
							}
							else if (amsb == "f_ton2")
							{
								amug.mChar.addTimeOut("tonic", 12f);
								ally.RPC_createEffect("tonic2");
								ally.RPC_AddStatus("cleanse", 4, 6, 0, amug.mChar.ActorNr);
								// This gives the same cleanse as f_exl2, but immunity lasts 30
								// instead of 300 in the duration argument.
								ally.RPC_AddStatus("immunity", 4, 30, 0, amug.mChar.ActorNr);
							}
							// State 17 resets the user's menus after the ally's effect has been
							// sent.
							return YieldDefault(17);
						}
						// Revive items need a target with exactly 0 hp, dead for at least 5s as
						// measured from its actionTime.
						if (amsb == "f_exl3" || amsb == "f_ton3")
						{
							if (!amug.mPlayer)
							{
								amug.newGameMessage("Cannot use that item now");
								return Finish();
							}
							if (!amug.gameObject_2)
							{
								amug.newGameMessage("No target selected");
								return Finish();
							}
							if (amug.gameObject_2.tag != "Player")
							{
								amug.newGameMessage("Can only be used on player");
								return Finish();
							}
							if (amug.mPlayer.layer != amug.gameObject_2.layer)
							{
								amug.newGameMessage("Can only be used on player's team");
								return Finish();
							}
							if (amug.mChar.isTimeOut(amsd.cType) != 0f)
							{
								amug.newGameMessage("Time out!");
								return Finish();
							}
							CharacterControl fallenAlly = (CharacterControl)amug.gameObject_2.GetComponent(typeof(CharacterControl));
							if (!fallenAlly)
							{
								return Finish();
							}
							// Any non-zero hp, including a negative one, is refused, so only a
							// target at exactly 0 qualifies.
							if (fallenAlly.hp != 0)
							{
								amug.newGameMessage("Can only use item on dead player");
								return Finish();
							}
							// The negated >= keeps the refusal even when the two times compare
							// equal.
							if (!(Time.time >= fallenAlly.actionTime + 5f))
							{
								amug.newGameMessage("Target must be dead for 5 seconds.");
								return Finish();
							}
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							if (amsb == "f_exl3")
							{
								amug.mChar.addTimeOut("elixir", 3f);
								fallenAlly.RPC_createEffect("elixir3");
								// The revive value is half the ally's max hp, floored. Example:
								// mhp 600 revives with 300.
								fallenAlly.RPC_AddStatus("revive", 1, 6, Mathf.FloorToInt(0.5f * fallenAlly.mhp), amug.mChar.ActorNr);
							}
							else if (amsb == "f_ton3")
							{
								amug.mChar.addTimeOut("tonic", 12f);
								fallenAlly.RPC_createEffect("tonic3");
								// The tonic revive passes a flat 100 as its value instead of half
								// of max hp, and starts a 12s tonic cooldown on the user.
								fallenAlly.RPC_AddStatus("revive", 1, 6, 100, amug.mChar.ActorNr);
							}
							return YieldDefault(18);
						}
						if (amsb == "f_fwk7")
						{
							// f_fwk7 uses no inventory and frees hotControl itself, since it
							// finishes without a resume state to do that.
							amug.mChar.addTimeOut("firework", 30f);
							amug.mChar.RPC_createEffect("partyPopper");
							GUIUtility.hotControl = 0;
							return Finish();
						}
						if (amsb == "f_ibk1")
						{
							if (!amug.mPlayer)
							{
								amug.newGameMessage("Cannot use that item now");
								return Finish();
							}
							if (amug.mChar.isTimeOut(amsd.cType) != 0f)
							{
								amug.newGameMessage("Time out!");
								return Finish();
							}
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							// The ice bucket effect plays on the user after the item is spent, and
							// no target is needed.
							amug.mChar.RPC_createEffect("iceBucket");
							amug.mChar.addTimeOut("bucket", 12f);
							return YieldDefault(19);
						}
						if (amsb == "f_ibk2")
						{
							if (!amug.mPlayer)
							{
								amug.newGameMessage("Cannot use that item now");
								return Finish();
							}
							if (!amug.gameObject_2)
							{
								amug.newGameMessage("No target selected");
								return Finish();
							}
							if (amug.gameObject_2.tag != "Player")
							{
								amug.newGameMessage("Can only be used on player");
								return Finish();
							}
							if (amug.mChar.isTimeOut(amsd.cType) != 0f)
							{
								amug.newGameMessage("Time out!");
								return Finish();
							}
							CharacterControl charControl = (CharacterControl)amug.gameObject_2.GetComponent(typeof(CharacterControl));
							// The || stops before useInventory when the target has no
							// CharacterControl, so the item is kept in that case.
							if (!charControl || !amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							// The frost effect plays on the target, while the 12s bucket cooldown
							// goes on the user.
							charControl.RPC_createEffect("frostBucket");
							amug.mChar.addTimeOut("bucket", 12f);
							return YieldDefault(20);
						}
						if (amsb == "f_dem1" || amsb == "f_dem2" || amsb == "f_dem3")
						{
							// Team potions apply to every Player-tagged sibling under the user's
							// parent transform, the user included.
							if (amsd.name == "none" || amug.mChar.isTimeOut(amsd.cType) != 0f || !amug.characterDataClass_0.useInventory(amuf - 20))
							{
								// A "none" name, a running cooldown or a failed use each end the
								// command. useInventory comes last, so it runs only when the first
								// two pass.
								return Finish();
							}
							// The cooldown name is the fixed "potion", whatever cType the team
							// item has.
							amug.mChar.addTimeOut("potion", 150f);
							// Iterating a Transform walks its direct children, so only objects
							// directly under the same parent are reached.
							foreach (Transform member in amug.mPlayer.transform.parent)
							{
								// Children without the Player tag, or without a CharacterControl,
								// are skipped.
								if (member.tag == "Player")
								{
									CharacterControl memberControl = (CharacterControl)member.GetComponent(typeof(CharacterControl));
									if (memberControl)
									{
										if (amsb == "f_dem1")
										{
											memberControl.RPC_createEffect("potion1");
											memberControl.RPC_AddStatus("hpRegen", 1, 12, 300, amug.mChar.ActorNr);
										}
										else if (amsb == "f_dem2")
										{
											memberControl.RPC_createEffect("potion2");
											memberControl.RPC_AddStatus("mpRegen", 1, 12, 100, amug.mChar.ActorNr);
										}
										else if (amsb == "f_dem3")
										{
											memberControl.RPC_createEffect("tonic3");
											memberControl.RPC_AddStatus("revive", 1, 6, 100, amug.mChar.ActorNr);
										}
									}
								}
							}
							return YieldDefault(21);
						}

						// This generic path covers every other Field item: a known name, a clear
						// cooldown, and a successful use, in that order.
						if (amsd.name == "none" || amug.mChar.isTimeOut(amsd.cType) != 0f || !amug.characterDataClass_0.useInventory(amuf - 20))
						{
							// useInventory is last in the chain, so the item is spent only when
							// the name is known and its cooldown is clear.
							return Finish();
						}
						// The cooldown set below is chosen from this cType. The prize case also
						// shows the reward notice.
						string cType = amsd.cType;
						if (cType == "potion")
						{
							amug.mChar.addTimeOut("potion", 150f);
						}
						else if (cType == "drug")
						{
							// Rabbit with skill 432 halves the drug cooldown, 150s to 75s. Mole
							// with 421 halves firework and bomb cooldowns.
							if (amug.mChar.Type == "Rabbit" && amug.mChar.hasSkill(432))
							{
								// Example: a Rabbit with skill 432 waits 75s between drugs, and
								// any other character waits 150s.
								amug.mChar.addTimeOut("drug", 75f);
							}
							else
							{
								amug.mChar.addTimeOut("drug", 150f);
							}
						}
						else if (cType == "salve")
						{
							// Salves get a 0.1s salve cooldown, far shorter than any other type
							// here.
							amug.mChar.addTimeOut("salve", 0.1f);
						}
						else if (cType == "boost")
						{
							amug.mChar.addTimeOut("boost", 180f);
						}
						else if (cType == "firework")
						{
							if (amug.mChar.Type == "Mole" && amug.mChar.hasSkill(421))
							{
								// Example: a Mole with 421 can throw fireworks every 1s instead of
								// 3s, and bombs every 15s instead of 30s.
								amug.mChar.addTimeOut("firework", 1f);
							}
							else
							{
								amug.mChar.addTimeOut("firework", 3f);
							}
						}
						else if (cType == "bomb")
						{
							if (amug.mChar.Type == "Mole" && amug.mChar.hasSkill(421))
							{
								amug.mChar.addTimeOut("bomb", 15f);
							}
							else
							{
								amug.mChar.addTimeOut("bomb", 30f);
							}
						}
						else if (cType == "flag")
						{
							// Flags have the longest fixed cooldown here, 720s, which is 12
							// minutes.
							amug.mChar.addTimeOut("flag", 720f);
						}
						else if (cType == "special")
						{
							amug.mChar.addTimeOut("special", 15f);
						}
						else if (cType == "prize")
						{
							amug.mChar.addTimeOut("prize", 3f);
							// Only an effect and a notice are shown here. The amounts appear in
							// the notice text alone.
							if (amsb == "f_gld1")
							{
								amug.mChar.RPC_createEffect("gold");
								amug.newNoticeBar("Recieved 500 gold!");
							}
							else if (amsb == "f_gld2")
							{
								amug.mChar.RPC_createEffect("gold");
								amug.newNoticeBar("Recieved 2000 gold!");
							}
							else if (amsb == "f_gld3")
							{
								amug.mChar.RPC_createEffect("gold");
								amug.newNoticeBar("Recieved 5000 gold!");
							}
							else if (amsb == "f_gld4")
							{
								amug.mChar.RPC_createEffect("gold");
								amug.newNoticeBar("Recieved 12000 gold!");
							}
							else if (amsb == "f_gld5")
							{
								amug.mChar.RPC_createEffect("gold");
								amug.newNoticeBar("Recieved 20000 gold!");
							}
							else if (amsb == "f_jil1")
							{
								amug.mChar.RPC_createEffect("jil");
								amug.newNoticeBar("Recieved 100 jil!");
							}
							else if (amsb == "f_jil2")
							{
								amug.mChar.RPC_createEffect("jil");
								amug.newNoticeBar("Recieved 200 jil!");
							}
							else if (amsb == "f_jil3")
							{
								amug.mChar.RPC_createEffect("jil");
								amug.newNoticeBar("Recieved 500 jil!");
							}
							else if (amsb == "f_jil4")
							{
								amug.mChar.RPC_createEffect("jil");
								amug.newNoticeBar("Recieved 2000 jil!");
							}
							else if (amsb == "f_jil5")
							{
								amug.mChar.RPC_createEffect("jil");
								amug.newNoticeBar("Recieved 12000 jil!");
							}
							else if (amsb == "f_exp1")
							{
								amug.mChar.RPC_createEffect("exp");
								amug.newNoticeBar("Recieved 300 exp!");
							}
							else if (amsb == "f_exp2")
							{
								amug.mChar.RPC_createEffect("exp");
								amug.newNoticeBar("Recieved 1000 exp!");
							}
							else if (amsb == "f_exp3")
							{
								amug.mChar.RPC_createEffect("exp");
								amug.newNoticeBar("Recieved 3000 exp!");
							}
							else if (amsb == "f_exp4")
							{
								amug.mChar.RPC_createEffect("exp");
								amug.newNoticeBar("Recieved 7000 exp!");
							}
							else if (amsb == "f_exp5")
							{
								amug.mChar.RPC_createEffect("exp");
								amug.newNoticeBar("Recieved 15000 exp!");
							}
							else if (amsb == "f_arp1")
							{
								amug.mChar.RPC_createEffect("rp");
								amug.newNoticeBar("Recieved 100 rp!");
							}
							else if (amsb == "f_arp2")
							{
								amug.mChar.RPC_createEffect("rp");
								amug.newNoticeBar("Recieved 400 rp!");
							}
							else if (amsb == "f_arp3")
							{
								amug.mChar.RPC_createEffect("rp");
								amug.newNoticeBar("Recieved 1200 rp!");
							}
							else if (amsb == "f_arp4")
							{
								amug.mChar.RPC_createEffect("rp");
								amug.newNoticeBar("Recieved 2500 rp!");
							}
							else if (amsb == "f_arp5")
							{
								amug.mChar.RPC_createEffect("rp");
								amug.newNoticeBar("Recieved 4000 rp!");
							}
						}
						else
						{
							// Any cooldown type not named above gets 120s.
							amug.mChar.addTimeOut(amsd.cType, 120f);
						}

						// The base name without its trailing digit chooses the visual effect and
						// the special scaling.
						string itemBase = Stringf.removeLastDigit(amsb);
						// Example: f_hpp3 gives the base f_hpp and the potion1 effect.
						if (itemBase == "f_hpp")
						{
							amug.mChar.RPC_createEffect("potion1");
						}
						else if (itemBase == "f_mpp")
						{
							amug.mChar.RPC_createEffect("potion2");
						}
						else if (itemBase == "f_spp")
						{
							amug.mChar.RPC_createEffect("potion3");
						}
						else if (itemBase == "f_qhp")
						{
							amug.mChar.RPC_createEffect("salve1");
						}
						else if (itemBase == "f_qmp")
						{
							amug.mChar.RPC_createEffect("salve2");
						}
						else if (itemBase == "f_qsp")
						{
							amug.mChar.RPC_createEffect("salve3");
						}
						else if (itemBase == "f_lbs")
						{
							amug.mChar.RPC_createEffect("potion1");
						}
						else if (itemBase == "f_mbs")
						{
							amug.mChar.RPC_createEffect("potion2");
						}
						else if (itemBase == "f_sbs")
						{
							amug.mChar.RPC_createEffect("potion3");
						}
						else if (itemBase == "f_hpb")
						{
							// The restore scales with the tier digit at 20% per tier. Example:
							// f_hpb3 with mhp 500 gives floor(0.6*500) = 300 hp. This overwrites
							// hp on the shared FieldData object.
							amsd.hp = Mathf.FloorToInt(0.2f * Stringf.getLastDigit(amsb) * amug.mChar.mhp);
							amug.mChar.RPC_createEffect("potion1");
						}
						else if (itemBase == "f_mpb")
						{
							// Example: f_mpb2 with mmp 300 gives floor(0.4 * 300) = 120 mp,
							// written into the shared FieldData object.
							amsd.mp = Mathf.FloorToInt(0.2f * Stringf.getLastDigit(amsb) * amug.mChar.mmp);
							amug.mChar.RPC_createEffect("potion2");
						}
						else if (itemBase == "f_spb")
						{
							// This tops SP up toward 20 times the tier, and never goes negative.
							// Example: tier 3 at sp 45 gives max(60-45, 0) = 15.
							amsd.sp = Mathf.Max(Mathf.FloorToInt((float)(20 * Stringf.getLastDigit(amsb) - amug.mChar.sp)), 0);
							amug.mChar.RPC_createEffect("potion3");
						}
						else if (itemBase == "f_kob")
						{
							// f_kob, f_htb and f_rmb only add an effect here. Their amounts come
							// from the FieldData fields sent below.
							amug.mChar.RPC_createEffect("potion1");
						}
						else if (itemBase == "f_htb")
						{
							amug.mChar.RPC_createEffect("potion2");
						}
						else if (itemBase == "f_rmb")
						{
							amug.mChar.RPC_createEffect("potion3");
						}
						else if (itemBase == "f_stb")
						{
							// The lucky box's own effect plays before the random status roll.
							amug.mChar.RPC_createEffect("potion3");
							// Range(0,4) returns 0 to 3. A roll of 0 falls through to autoLife, so
							// each status has a 1 in 4 chance.
							int luckyRoll = UnityEngine.Random.Range(0, 4);
							if (luckyRoll == 1)
							{
								amug.mChar.RPC_AddStatus("immunity", 2, 30, 0, amug.mChar.ActorNr);
							}
							else if (luckyRoll == 2)
							{
								amug.mChar.RPC_AddStatus("boost", 2, 30, 0, amug.mChar.ActorNr);
							}
							else if (luckyRoll == 3)
							{
								amug.mChar.RPC_AddStatus("heat", 2, 30, 0, amug.mChar.ActorNr);
							}
							else
							{
								amug.mChar.RPC_AddStatus("autoLife", 2, 30, 0, amug.mChar.ActorNr);
							}
						}
						else if (itemBase == "f_ahb" || itemBase == "f_amb" || itemBase == "f_asb" || itemBase == "f_akb" || itemBase == "f_fwk" || itemBase == "f_bmb" || itemBase == "f_wfg" || itemBase == "f_ebs" || itemBase == "f_skl" || itemBase == "f_wtb" || itemBase == "f_ppl" || itemBase == "f_wdv")
						{
							// These bases are passed to the player object as a useItem message
							// carrying the full item name, so that handler gets the exact tier.
							Game.mPlayer.SendMessage("useItem", amsb);
						}
						// A heal is sent only when one of hp, mp, sp or ko is positive, including
						// the values just computed for f_hpb, f_mpb and f_spb.
						if (amsd.hp > 0 || amsd.mp > 0 || amsd.sp > 0 || amsd.ko > 0)
						{
							amug.mChar.RPC_AddHeal(1, amsd.hp, amsd.mp, amsd.sp, amsd.ko, 0, amug.mChar.ActorNr);
						}
						// Each positive att entry adds a level 1 buff for 120s, with the entry as
						// its value. Index 0 is atk through index 7 lck, in the order of the
						// checks below.
						if (amsd.att[0] > 0)
						{
							amug.mChar.RPC_AddStatus("atkUp", 1, 120, amsd.att[0], amug.mChar.ActorNr);
						}
						if (amsd.att[1] > 0)
						{
							amug.mChar.RPC_AddStatus("defUp", 1, 120, amsd.att[1], amug.mChar.ActorNr);
						}
						if (amsd.att[2] > 0)
						{
							amug.mChar.RPC_AddStatus("agiUp", 1, 120, amsd.att[2], amug.mChar.ActorNr);
						}
						if (amsd.att[3] > 0)
						{
							amug.mChar.RPC_AddStatus("vitUp", 1, 120, amsd.att[3], amug.mChar.ActorNr);
						}
						if (amsd.att[4] > 0)
						{
							amug.mChar.RPC_AddStatus("magUp", 1, 120, amsd.att[4], amug.mChar.ActorNr);
						}
						if (amsd.att[5] > 0)
						{
							amug.mChar.RPC_AddStatus("chaUp", 1, 120, amsd.att[5], amug.mChar.ActorNr);
						}
						if (amsd.att[6] > 0)
						{
							amug.mChar.RPC_AddStatus("talUp", 1, 120, amsd.att[6], amug.mChar.ActorNr);
						}
						if (amsd.att[7] > 0)
						{
							amug.mChar.RPC_AddStatus("lckUp", 1, 120, amsd.att[7], amug.mChar.ActorNr);
						}
						if (amsd.status != "none")
						{
							// The Field status format is "name+level%duration%value". Example:
							// "regen2%45%10" becomes regen, level 2, 45s, value 10. Missing fields
							// default to level 1, 30s and 0.
							string[] statusParts = (string[])Stringf.splitToArray(amsd.status, "%").ToBuiltin(typeof(string));
							// Example: "regen2" gives the name regen through removeLastDigit and
							// level 2 through getLastDigit.
							string statusName = statusParts.Length <= 0 ? "none" : Stringf.removeLastDigit(statusParts[0]);
							int statusLevel = statusParts.Length <= 0 ? 1 : Stringf.getLastDigit(statusParts[0]);
							int statusDuration = statusParts.Length <= 1 ? 30 : Stringf.getInteger(statusParts[1]);
							int statusValue = statusParts.Length <= 2 ? 0 : Stringf.getInteger(statusParts[2]);
							// An empty or "none" name, or a level of 0, skips the status.
							if (statusName != string.Empty && statusName != "none" && statusLevel != 0)
							{
								amug.mChar.RPC_AddStatus(statusName, statusLevel, statusDuration, statusValue, amug.mChar.ActorNr);
							}
						}
						if (amsd.cure != "none")
						{
							// cure names one status to remove. The value "none" skips the removal.
							amug.mChar.RPC_RemoveStatus(amsd.cure);
						}
						// Every Field item that reaches this point yields state 22, which resets
						// both menus on resume.
						return YieldDefault(22);
					}

					// Food refusals for form and transform return false directly, while the
					// unknown-food and cooldown cases use Finish.
					if (amsc == "Food")
					{
						// Food needs the mission flag and game type above 4.
						if (Game.canUseItem && Game.mGameType > 4)
						{
							if (amug.mChar.isSpecialForm)
							{
								amug.newNoticeBar("Cannot use item in this form");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
							if (amug.mChar.isTransform)
							{
								amug.newNoticeBar("Cannot use item during mount");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
							// FoodData returns an ItemClass. A name of "none" means the lookup
							// found nothing.
							ItemClass fData = FoodData.getData(amsb);
							if (fData.name != "none")
							{
								// The cooldown is checked before useInventory, so food on cooldown
								// is kept.
								if (amug.mChar.isTimeOut(fData.cType) != 0f || !amug.characterDataClass_0.useInventory(amuf - 20))
								{
									return Finish();
								}
								// Whale with skill 421 halves all food cooldowns.
								if (amug.mChar.Type == "Whale" && amug.mChar.hasSkill(421))
								{
									// Example: a Whale with 421 waits 60s instead of 120s for
									// food, 30s instead of 60s for desert and 15s instead of 30s
									// for drink.
									if (fData.cType == "food")
									{
										amug.mChar.addTimeOut("food", 60f);
									}
									if (fData.cType == "desert")
									{
										amug.mChar.addTimeOut("desert", 30f);
									}
									if (fData.cType == "drink")
									{
										amug.mChar.addTimeOut("drink", 15f);
									}
								}
								else
								{
									if (fData.cType == "food")
									{
										amug.mChar.addTimeOut("food", 120f);
									}
									if (fData.cType == "desert")
									{
										amug.mChar.addTimeOut("desert", 60f);
									}
									if (fData.cType == "drink")
									{
										amug.mChar.addTimeOut("drink", 30f);
									}
								}
								// The effect name is the cooldown type itself, so food, desert and
								// drink each play their own effect.
								amug.mChar.RPC_createEffect(fData.cType);
								// Only Whale characters get a bonus. Both counters stay 0 for
								// every other type.
								int cookBonus = 0;
								int feastBonus = 0;
								if (amug.mChar.Type == "Whale")
								{
									if (amug.mChar.hasSkill(121))
									{
										cookBonus++;
									}
									if (amug.mChar.hasSkill(122))
									{
										cookBonus++;
									}
									if (amug.mChar.hasSkill(421))
									{
										feastBonus = 1;
									}
								}
								// Each Whale cooking skill adds 50% to amounts and buff duration.
								// Example: both skills give 2x, so a 40 hp dish heals 80, plus 100
								// hp, 40 mp and 10 sp with 421.
								float factor = 1f + 0.5f * cookBonus;
								if (fData.hp > 0 || fData.mp > 0 || fData.sp > 0 || fData.ko > 0)
								{
									// The int casts truncate. Example: factor 1.5 on 25 hp gives
									// 37. ko is scaled but gets no feast bonus.
									amug.mChar.RPC_AddHeal(1, (int)(factor * fData.hp + 100 * feastBonus), (int)(factor * fData.mp + 40 * feastBonus), (int)(factor * fData.sp + 10 * feastBonus), (int)(factor * fData.ko), 0, amug.mChar.ActorNr);
								}
								if (fData.att[0] > 0)
								{
									// Example: with one cooking skill the buff runs (int)(1.5 *
									// 120) = 180s at 1.5 times the att value.
									amug.mChar.RPC_AddStatus("atkUp", 1, (int)(factor * 120f), (int)(factor * fData.att[0]), amug.mChar.ActorNr);
								}
								if (fData.att[1] > 0)
								{
									amug.mChar.RPC_AddStatus("defUp", 1, (int)(factor * 120f), (int)(factor * fData.att[1]), amug.mChar.ActorNr);
								}
								if (fData.att[2] > 0)
								{
									amug.mChar.RPC_AddStatus("agiUp", 1, (int)(factor * 120f), (int)(factor * fData.att[2]), amug.mChar.ActorNr);
								}
								if (fData.att[3] > 0)
								{
									amug.mChar.RPC_AddStatus("vitUp", 1, (int)(factor * 120f), (int)(factor * fData.att[3]), amug.mChar.ActorNr);
								}
								if (fData.att[4] > 0)
								{
									amug.mChar.RPC_AddStatus("magUp", 1, (int)(factor * 120f), (int)(factor * fData.att[4]), amug.mChar.ActorNr);
								}
								if (fData.att[5] > 0)
								{
									amug.mChar.RPC_AddStatus("chaUp", 1, (int)(factor * 120f), (int)(factor * fData.att[5]), amug.mChar.ActorNr);
								}
								if (fData.att[6] > 0)
								{
									amug.mChar.RPC_AddStatus("talUp", 1, (int)(factor * 120f), (int)(factor * fData.att[6]), amug.mChar.ActorNr);
								}
								if (fData.att[7] > 0)
								{
									amug.mChar.RPC_AddStatus("lckUp", 1, (int)(factor * 120f), (int)(factor * fData.att[7]), amug.mChar.ActorNr);
								}
								if (fData.status != "none")
								{
									// The food status format differs from Field:
									// "name%level%duration%value", with a default duration of 60s.
									string[] statusParts = (string[])Stringf.splitToArray(fData.status, "%").ToBuiltin(typeof(string));
									// Unlike the Field format, the name keeps any trailing digits,
									// and the level is the second field.
									string statusName = statusParts.Length <= 0 ? "none" : statusParts[0];
									int statusLevel = statusParts.Length <= 1 ? 1 : Stringf.getInteger(statusParts[1]);
									int statusDuration = statusParts.Length <= 2 ? 60 : Stringf.getInteger(statusParts[2]);
									int statusValue = statusParts.Length <= 3 ? 0 : Stringf.getInteger(statusParts[3]);
									if (statusName != string.Empty && statusName != "none" && statusLevel != 0)
									{
										// The food status is not scaled by the Whale factor.
										amug.mChar.RPC_AddStatus(statusName, statusLevel, statusDuration, statusValue, amug.mChar.ActorNr);
									}
								}
								if (fData.cure != "none")
								{
									amug.mChar.RPC_RemoveStatus(fData.cure);
								}
								// State 23 resets both menus on the next step.
								return YieldDefault(23);
							}
							// An unknown food logs an error and ends without using the item.
							UnityEngine.Debug.LogError("Unknown food: " + amsb);
							return Finish();
						}
						// Reached when the mission forbids items or the game type is 4 or lower.
						amug.newNoticeBar("Cannot use item in this mission");
						if (amug.audioClip_1)
						{
							amug.audio.PlayOneShot(amug.audioClip_1);
						}
						return false;
					}

					if (amsc == "Equip")
					{
						// Form, transform and action state are checked before canEquip, so their
						// notices come before the cannot-equip message.
						if (amug.mChar.isSpecialForm)
						{
							amug.newNoticeBar("Cannot equip in this form");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return false;
						}
						if (amug.mChar.isTransform)
						{
							amug.newNoticeBar("Cannot equip during mount");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return false;
						}
						if (amug.mChar.actionState != "standby" && amug.mChar.actionState != "run" && amug.mChar.actionState != "emotion")
						{
							amug.newNoticeBar("Cannot equip during action");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return false;
						}
						// A false canEquip ends with a game message and no sound.
						if (!amug.characterDataClass_0.canEquip(amsb))
						{
							amug.newGameMessage("Cannot Equip that Item");
							return false;
						}
						// This repeats the action-state check from above.
						if (amug.mChar.actionState != "standby" && amug.mChar.actionState != "run" && amug.mChar.actionState != "emotion")
						{
							amug.newNoticeBar("Cannot equip during action");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return false;
						}
						// Example: an owner of 0, or an owner equal to the CID, passes. An item
						// bound to another CID is refused.
						int owner = amug.characterDataClass_0.inventory[amuf - 20].owner;
						// An owner of 0 means unbound. Any other owner must be this character's
						// CID.
						if (owner != 0 && owner != amug.characterDataClass_0.CID)
						{
							amug.newNoticeBar("That equipment doesn't belong to you!");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return false;
						}
						// The name heading picks the slot: w=0, a=1, c=2, b=3, t=4, p=5. The
						// "none" name is sent over the network as "<heading>_none".
						string heading = Stringf.getHeading(amsb);
						// Example: an item whose heading is a goes to slot 1 and is checked
						// against the equipArmor cooldown.
						if (heading == "w")
						{
							if (amug.mChar.isTimeOut("equipWeapon") == 0f)
							{
								// The inventory slot is equipped into slot 0 first. The player
								// object is then told to show the weapon and to send it over the
								// network.
								amug.characterDataClass_0.equipInventoryPos(amug.mChar.ActorNr, 0, amuf - 20);
								amug.mPlayer.SendMessage("EquipWeapon", amsb);
								if (amsb == "none")
								{
									amug.mPlayer.SendMessage("networkEquip", "w_none");
								}
								else
								{
									amug.mPlayer.SendMessage("networkEquip", amsb);
								}
								// loadCharacterData runs before updateStat, so the stats are
								// computed from the newly equipped data.
								amug.mChar.loadCharacterData();
								amug.mChar.updateStat();
								// The 3s cooldown is set only after a change has gone through.
								amug.mChar.addTimeOut("equipWeapon", 3f);
							}
							else
							{
								amug.newGameMessage("TimeOut!");
							}
						}
						else if (heading == "a")
						{
							// While pillaged, armor cannot be changed.
							if (amug.mChar.hasStatus("pillage"))
							{
								// Pillage blocks armour changes even when the armour cooldown is
								// clear.
								amug.newGameMessage("You have been pillaged!");
							}
							else if (amug.mChar.isTimeOut("equipArmor") == 0f)
							{
								amug.characterDataClass_0.equipInventoryPos(amug.mChar.ActorNr, 1, amuf - 20);
								amug.mPlayer.SendMessage("EquipArmor", amsb);
								if (amsb == "none")
								{
									amug.mPlayer.SendMessage("networkEquip", "a_none");
								}
								else
								{
									amug.mPlayer.SendMessage("networkEquip", amsb);
								}
								amug.mChar.loadCharacterData();
								amug.mChar.updateStat();
								amug.mChar.addTimeOut("equipArmor", 3f);
							}
							else
							{
								amug.newGameMessage("TimeOut!");
							}
						}
						else if (heading == "c")
						{
							if (amug.mChar.isTimeOut("equipAccessory") == 0f)
							{
								amug.characterDataClass_0.equipInventoryPos(amug.mChar.ActorNr, 2, amuf - 20);
								amug.mPlayer.SendMessage("EquipAccessory", amsb);
								if (amsb == "none")
								{
									amug.mPlayer.SendMessage("networkEquip", "c_none");
								}
								else
								{
									amug.mPlayer.SendMessage("networkEquip", amsb);
								}
								amug.mChar.loadCharacterData();
								amug.mChar.updateStat();
								amug.mChar.addTimeOut("equipAccessory", 3f);
							}
							else
							{
								amug.newGameMessage("TimeOut!");
							}
						}
						else if (heading == "b")
						{
							// Boots set no equipBoot cooldown, so they can be changed again right
							// away.
							if (amug.mChar.isTimeOut("equipBoot") == 0f)
							{
								amug.characterDataClass_0.equipInventoryPos(amug.mChar.ActorNr, 3, amuf - 20);
								amug.mPlayer.SendMessage("EquipBoot", amsb);
								if (amsb == "none")
								{
									amug.mPlayer.SendMessage("networkEquip", "b_none");
								}
								else
								{
									amug.mPlayer.SendMessage("networkEquip", amsb);
								}
								amug.mChar.loadCharacterData();
								amug.mChar.updateStat();
							}
							else
							{
								amug.newGameMessage("TimeOut!");
							}
						}
						else if (heading == "t")
						{
							if (amug.mChar.isTimeOut("equipTrinket") == 0f)
							{
								amug.characterDataClass_0.equipInventoryPos(amug.mChar.ActorNr, 4, amuf - 20);
								amug.mPlayer.SendMessage("EquipTrinket", amsb);
								if (amsb == "none")
								{
									amug.mPlayer.SendMessage("networkEquip", "t_none");
								}
								else
								{
									amug.mPlayer.SendMessage("networkEquip", amsb);
								}
								amug.mChar.loadCharacterData();
								amug.mChar.updateStat();
								amug.mChar.addTimeOut("equipTrinket", 3f);
							}
							else
							{
								amug.newGameMessage("TimeOut!");
							}
						}
						else if (heading == "p")
						{
							if (amug.mChar.isTimeOut("equipPet") == 0f)
							{
								amug.characterDataClass_0.equipInventoryPos(amug.mChar.ActorNr, 5, amuf - 20);
								amug.mPlayer.SendMessage("EquipPet", amsb);
								if (amsb == "none")
								{
									amug.mPlayer.SendMessage("networkEquip", "p_none");
								}
								else
								{
									amug.mPlayer.SendMessage("networkEquip", amsb);
								}
								amug.mChar.loadCharacterData();
								amug.mChar.updateStat();
								amug.mChar.addTimeOut("equipPet", 3f);
							}
							else
							{
								amug.newGameMessage("TimeOut!");
							}
						}
						// State 24 is yielded even when a TimeOut or pillage message was shown or
						// the heading matched no slot, so the menus are reset in every case.
						return YieldDefault(24);
					}

					if (amsc == "Mount")
					{
						// A busy character is refused with a game message, not a notice.
						if (amug.mChar.actionState != "standby" && amug.mChar.actionState != "run" && amug.mChar.actionState != "emotion")
						{
							amug.newGameMessage("Cannot mount during action");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return false;
						}
						// Missions that forbid mounts end here.
						if (!Game.canUseMount)
						{
							amug.newNoticeBar("Cannot use mount here");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return Finish();
						}
						if (amug.mChar.isSpecialForm)
						{
							amug.newNoticeBar("Cannot mount in this mode");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return Finish();
						}
						if (amug.mChar.isTransform)
						{
							amug.newNoticeBar("Cannot mount while transformed");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return Finish();
						}
						// A running mount cooldown ends the command with a Time out message.
						if (amug.mChar.isTimeOut("mount") != 0f)
						{
							amug.newGameMessage("Time out!");
							return Finish();
						}
						int manaCost = 0;
						bool consumesItem = false;
						// Each mount has a mana cost that is charged only in game types above 3.
						// Mounts marked consumesItem also use up the inventory item.
						if (amsb == "o_all1")
						{
							// Mana costs are set per mount below. A name that is not listed ends
							// at the unknown-mount message.
							manaCost = 1;
						}
						else if (amsb == "o_all2")
						{
							manaCost = 1;
						}
						else if (amsb == "o_all3")
						{
							manaCost = 2;
						}
						else if (amsb == "o_all4")
						{
							manaCost = 2;
							// o_all4 needs rank 60 and o_all5 needs rank 70.
							if (PlayerData.Rank < 60)
							{
								amug.newNoticeBar("Your rank is too low");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
						}
						else if (amsb == "o_all5")
						{
							manaCost = 3;
							if (PlayerData.Rank < 70)
							{
								amug.newNoticeBar("Your rank is too low");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
						}
						else if (amsb == "o_all6")
						{
							manaCost = 1;
						}
						else if (amsb == "o_all7")
						{
							manaCost = 2;
						}
						else if (amsb == "o_all9")
						{
							// o_all9 costs 90 mana and also uses up the item.
							manaCost = 90;
							consumesItem = true;
						}
						else if (amsb == "o_bug1")
						{
							manaCost = 4;
						}
						else if (amsb == "o_bug2")
						{
							manaCost = 5;
							consumesItem = true;
						}
						else if (amsb == "o_dun1")
						{
							manaCost = 20;
							// Each dun mount is open to four character types. Example: a Cat may
							// ride o_dun2 but not o_dun1.
							if (amug.mChar.Type != "Wolf" && amug.mChar.Type != "Bison" && amug.mChar.Type != "Panda" && amug.mChar.Type != "Whale")
							{
								amug.newNoticeBar("You cannot use this mount.");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
						}
						else if (amsb == "o_dun2")
						{
							manaCost = 20;
							if (amug.mChar.Type != "Cat" && amug.mChar.Type != "Chameleon" && amug.mChar.Type != "Mole" && amug.mChar.Type != "Rabbit")
							{
								amug.newNoticeBar("You cannot use this mount.");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
						}
						else if (amsb == "o_dun3")
						{
							manaCost = 20;
							if (amug.mChar.Type != "Monkey" && amug.mChar.Type != "Penguin" && amug.mChar.Type != "Sheep" && amug.mChar.Type != "Bat")
							{
								amug.newNoticeBar("You cannot use this mount.");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
						}
						else if (amsb == "o_mol1")
						{
							manaCost = 2;
							// All three mol mounts need a Mole. o_mol3 also needs skill 421 and a
							// game type above 3.
							if (amug.mChar.Type != "Mole")
							{
								amug.newNoticeBar("Only moles can use this mount.");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
						}
						else if (amsb == "o_mol2")
						{
							manaCost = 5;
							if (amug.mChar.Type != "Mole")
							{
								amug.newNoticeBar("Only moles can use this mount.");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
						}
						else if (amsb == "o_mol3")
						{
							manaCost = 50;
							if (amug.mChar.Type != "Mole")
							{
								amug.newNoticeBar("Only moles can use this mount.");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
							if (!amug.mChar.hasSkill(421))
							{
								amug.newNoticeBar("Require geniusInvention skill.");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
							if (Game.mGameType <= 3)
							{
								amug.newNoticeBar("Cannot use mount here");
								if (amug.audioClip_1)
								{
									amug.audio.PlayOneShot(amug.audioClip_1);
								}
								return false;
							}
							// Only one GigaCannon may exist per team layer. This assumes every
							// Player-tagged object has a CharacterControl.
							foreach (GameObject player in GameObject.FindGameObjectsWithTag("Player"))
							{
								CharacterControl playerControl = (CharacterControl)player.GetComponent(typeof(CharacterControl));
								// The match needs both the GigaCannon type and the user's layer,
								// so another team's cannon does not block this one.
								if (playerControl.Type == "GigaCannon" && player.layer == amug.mPlayer.layer)
								{
									amug.newGameMessage("Only one GagaCannon is allowed per team.");
									return false;
								}
							}
						}
						else
						{
							amug.newGameMessage("Unknown mount!");
							return false;
						}
						// Example: in game type 4 with 3 mana, o_all3 at cost 2 passes while
						// o_bug2 at cost 5 is refused. In game types 3 and below, mana is neither
						// checked nor taken.
						if (Game.mGameType > 3 && Game.mGameMana < manaCost)
						{
							amug.newGameMessage("Required " + manaCost + " mana");
							return Finish();
						}
						if (consumesItem)
						{
							// A consuming mount spends the item before the mana, so a failed use
							// leaves mana untouched.
							if (!amug.characterDataClass_0.useInventory(amuf - 20))
							{
								return Finish();
							}
							if (Game.mGameType > 3)
							{
								Game.mGameMana -= manaCost;
							}
							amug.newGameMessage("Summoning mount...");
							amug.mPlayer.SendMessage("useMount", amsb);
							// Only consuming mounts yield state 25 for the menu reset.
							return YieldDefault(25);
						}
						if (Game.mGameType > 3)
						{
							Game.mGameMana -= manaCost;
						}
						amug.newGameMessage("Using mount..");
						amug.mPlayer.SendMessage("useMount", amsb);
						// Non-consuming mounts finish at once and leave the menus open.
						return Finish();
					}

					if (amsc == "Coin")
					{
						// The coin checks run in this order: game type, mission flag, one coin per
						// stage, action state, coin type, readiness, mission NPC, already
						// summoned, rank, then mana.
						if (Game.mGameType <= 4)
						{
							amug.newNoticeBar("Cannot use coin here.");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return Finish();
						}
						if (!Game.canUseCoin)
						{
							amug.newNoticeBar("Cannot use coin in this mission.");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return Finish();
						}
						// One coin per stage. Mana is taken on every successful path.
						if (Game.useCoin)
						{
							amug.newNoticeBar("Can only use one coin per stage.");
							if (amug.audioClip_1)
							{
								amug.audio.PlayOneShot(amug.audioClip_1);
							}
							return Finish();
						}
						if (amug.mChar.actionState != "standby" && amug.mChar.actionState != "run" && amug.mChar.actionState != "emotion")
						{
							amug.newGameMessage("Cannot summon during action");
							return Finish();
						}
						// cData supplies the lv used by the rank test and the Rabbit tests below.
						ItemClass cData = CoinData.getData(amsb);
						// amtx is an enumerator field, so the resumed notice states can name the
						// summoned type.
						amtx = CoinData.getType(amsb);
						if (amtx == "none")
						{
							amug.newNoticeBar("Unknown coin type");
							return Finish();
						}
						if (CoinData.getNotDone(amsb))
						{
							amug.newNoticeBar("This coin is not ready for used.");
							return Finish();
						}
						if (CoinData.getMissionNpc(Game.mGameCode, amtx))
						{
							amug.newNoticeBar("Cannot call this npc in this mission.");
							return Finish();
						}
						// A type already in Game.useCoinList cannot be summoned again in this
						// stage.
						if (Math.insideArray(amtx, Game.useCoinList))
						{
							amug.newNoticeBar("This character has already been summoned.");
							return Finish();
						}
						// The coin lv is taken as an absolute value, so both lv -60 and lv 60 need
						// rank 60.
						if (Mathf.Abs(cData.lv) > PlayerData.Rank)
						{
							amug.newNoticeBar("Not enough rank to use this item");
							return Finish();
						}
						if (Game.mGameMana < 5)
						{
							amug.newNoticeBar("Require 5 mana");
							return Finish();
						}
						// Rabbit with 444 summons without using the coin if its lv is at most half
						// the rank, rounded up. Example: rank 45 allows lv 23 and below.
						if (amug.mChar.Type == "Rabbit" && amug.mChar.hasSkill(444) && cData.lv <= Mathf.CeilToInt(0.5f * PlayerData.Rank))
						{
							// This path does not call useInventory, so the coin stays and only 5
							// mana is taken. It is tried before the 434 roll.
							amug.mPlayer.SendMessage("useCoin", amsb);
							Game.mGameMana -= 5;
							return YieldDefault(26);
						}
						// Rabbit with 434 gets a luck-adjusted chance to keep the coin.
						// Range(0,100) gives 0 to 99 and the test is <=.
						if (amug.mChar.Type == "Rabbit" && amug.mChar.hasSkill(434) && UnityEngine.Random.Range(0, 100) <= amug.mChar.lckAdjust(30))
						{
							// Example: if lckAdjust(30) returned 30, rolls 0 to 30 would keep the
							// coin, which is 31 of the 100 values.
							amug.mPlayer.SendMessage("useCoin", amsb);
							Game.mGameMana -= 5;
							return YieldDefault(27);
						}
						// A failed use ends the command with the coin kept and no mana taken.
						if (!amug.characterDataClass_0.useInventory(amuf - 20))
						{
							return Finish();
						}
						amug.mPlayer.SendMessage("useCoin", amsb);
						Game.mGameMana -= 5;
						return YieldDefault(28);
					}

					if (amsc == "Recipe")
					{
						// The recipe cooldown is checked first. A running one ends with TimeOut.
						if (amug.mChar.isTimeOut("recipe") == 0f)
						{
							// A code of 0 or less means the name has no recipe data.
							int code = RecipeData.getCode(amsb);
							if (code > 0)
							{
								// Recipes can only be learned in game types 2 and 3.
								if (Game.mGameType != 2 && Game.mGameType != 3)
								{
									amug.newNoticeBar("Cannot use this item here");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return Finish();
								}
								// At most 24 recipes are remembered. A failed inventory use shows
								// the unknown-data notice.
								if (PlayerData.RecipeList.Count >= 24)
								{
									amug.newNoticeBar("You cannot remember any more recipe");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return Finish();
								}
								// A recipe the player already knows is refused before the item is
								// used.
								if (PlayerData.hasRecipe(code))
								{
									amug.newNoticeBar("You  alredy have that recipe");
									if (amug.audioClip_1)
									{
										amug.audio.PlayOneShot(amug.audioClip_1);
									}
									return Finish();
								}
								// The recipe item is spent here, and state 29 shows the acquired
								// notice on the next step.
								if (amug.characterDataClass_0.useInventory(amuf - 20))
								{
									amug.mChar.addTimeOut("recipe", 3f);
									return YieldDefault(29);
								}
								amug.newNoticeBar("Unknown recipe data!");
								return Finish();
							}
							amug.newNoticeBar("Unknown recipe data!");
							return Finish();
						}
						amug.newGameMessage("TimeOut!");
						return Finish();
					}

					if (amsc == "Emotion")
					{
						// A running emotion cooldown refuses the emote with no chat line.
						if (amug.mChar.isTimeOut("emotion") != 0f)
						{
							amug.newGameMessage("TimeOut!");
							return false;
						}
						// Greetings aimed at another character go to area chat, except in game
						// code 51.
						if (amug.targetObject && amug.targetObject != Game.mPlayer && Game.mGameCode != 51)
						{
							// A target without a CharacterControl gets no chat line, but the emote
							// still plays below.
							CharacterControl tCharControl = (CharacterControl)amug.targetObject.GetComponent(typeof(CharacterControl));
							if (tCharControl)
							{
								string targetName = tCharControl.Name;
								// Only these nine emotes produce a targeted chat line. Other
								// emotes skip it.
								if (amsb == "emo_hi")
								{
									Chat.SubmitChat("none", amug.mChar.Name + " says hi to " + targetName, eChatType.system, eChatMode.area);
								}
								else if (amsb == "emo_wave")
								{
									Chat.SubmitChat("none", amug.mChar.Name + " waves at " + targetName, eChatType.system, eChatMode.area);
								}
								else if (amsb == "emo_ty")
								{
									Chat.SubmitChat("none", amug.mChar.Name + " thanks " + targetName, eChatType.system, eChatMode.area);
								}
								else if (amsb == "emo_bow")
								{
									Chat.SubmitChat("none", amug.mChar.Name + " bows at " + targetName, eChatType.system, eChatMode.area);
								}
								else if (amsb == "emo_cheer")
								{
									Chat.SubmitChat("none", amug.mChar.Name + " is cheering " + targetName, eChatType.system, eChatMode.area);
								}
								else if (amsb == "emo_laugh")
								{
									Chat.SubmitChat("none", amug.mChar.Name + " laugh at " + targetName, eChatType.system, eChatMode.area);
								}
								else if (amsb == "emo_beg")
								{
									Chat.SubmitChat("none", amug.mChar.Name + " is begging " + targetName, eChatType.system, eChatMode.area);
								}
								else if (amsb == "emo_talk")
								{
									Chat.SubmitChat("none", amug.mChar.Name + " starts talking to " + targetName, eChatType.system, eChatMode.area);
								}
								else if (amsb == "emo_chat")
								{
									Chat.SubmitChat("none", amug.mChar.Name + " starts chatting with " + targetName, eChatType.system, eChatMode.area);
								}
							}
						}
						// These face emotes only show an emoticon. cry, laugh and sleep play the
						// animation and also show a paired emoticon.
						switch (amsb)
						{
						// These names only send an RPC emoticon and never send doEmotion.
						case "emo_smile":
						case "emo_happy":
						case "emo_sad":
						case "emo_tear":
						case "emo_panic":
						case "emo_puke":
						case "emo_sweat":
						case "emo_blush":
						case "emo_wrath":
						case "emo_haha":
						case "emo_pervert":
						case "emo_mad":
						case "emo_angry":
						case "emo_question":
						case "emo_exclaim":
						case "emo_heart":
						case "emo_zzz":
						case "emo_rock":
						case "emo_scissors":
						case "emo_paper":
							amug.mChar.RPC_emoticon(amsb);
							return Finish();
						case "emo_cry":
							// The animation is sent with the emote name, the stored vector3_0 and
							// the current target, packed into one Array.
							amug.mPlayer.SendMessage("doEmotion", new Array(new object[] { amsb, amug.vector3_0, amug.targetObject }));
							amug.mChar.RPC_emoticon("emo_tear");
							return Finish();
						case "emo_laugh":
							amug.mPlayer.SendMessage("doEmotion", new Array(new object[] { amsb, amug.vector3_0, amug.targetObject }));
							amug.mChar.RPC_emoticon("emo_haha");
							return Finish();
						case "emo_sleep":
							amug.mPlayer.SendMessage("doEmotion", new Array(new object[] { amsb, amug.vector3_0, amug.targetObject }));
							amug.mChar.RPC_emoticon("emo_zzz");
							return Finish();
						}
						// Every other emote, including the targeted greetings above, plays its
						// animation through doEmotion.
						amug.mPlayer.SendMessage("doEmotion", new Array(new object[] { amsb, amug.vector3_0, amug.targetObject }));
						return Finish();
					}

					// Command types not named above end here without any effect.
					if (amsc != "Skill")
					{
						return Finish();
					}
					// bool_3 gates every skill, including the Rabbit mall case below.
					if (!amug.bool_3)
					{
						amug.newGameMessage("Cannot use skill here!");
						return false;
					}
					// sData supplies the mode, the target rule, the cooldown type and the SP, MP
					// and mana costs used below.
					SkillClass sData = SkillData.getSkill(amsb);
					// Rabbit "mall" skills run before every mode, cooldown and cost check.
					if (amug.mChar.Type == "Rabbit" && sData.cType == "mall")
					{
						// The mall skill is sent with the current vector3_0 and target, clears any
						// pending area skill, and returns without yielding.
						amug.mPlayer.SendMessage("doSkill", new Array(new object[] { amsb, amug.vector3_0, amug.targetObject }));
						amug.string_0 = "none";
						amug.string_1 = "none";
						return false;
					}
					if (Game.mGameType <= 4)
					{
						amug.newGameMessage("Cannot use skill here!");
						return false;
					}
					if (amug.mChar.isTimeOut(sData.cType) != 0f)
					{
						amug.newGameMessage("TimeOut!");
						return false;
					}
					// cSP is negative for skills that spend SP, so it is checked by its absolute
					// value.
					if (amug.mChar.sp < Mathf.Abs(sData.cSP))
					{
						amug.newGameMessage("Not enough SP!");
						return false;
					}
					// The MP and mana costs are compared directly. Example: cMP 20 with mp 19 is
					// refused.
					if (amug.mChar.mp < sData.cMP)
					{
						amug.newGameMessage("Not enough MP!");
						return false;
					}
					if (Game.mGameMana < sData.cMana)
					{
						amug.newGameMessage("Not enough Mana!");
						return false;
					}
					if (amug.mChar.isSpecialForm)
					{
						amug.newGameMessage("Cannot use skills now");
						return false;
					}
					if (amug.mChar.isTransform)
					{
						amug.newGameMessage("Cannot use skills now");
						return false;
					}
					// Skills 171 and 172, and game code 100, skip the ownership check.
					if (!amug.mChar.hasSkill(amuf) && amuf != 171 && amuf != 172 && Game.mGameCode != 100)
					{
						// Example: a character without skill 60 is refused for command 60, unless
						// the game code is 100.
						amug.newGameMessage("You do not have that skill");
						return false;
					}
					eSkillMode skillMode = sData.mode;
					if (skillMode == eSkillMode.instant)
					{
						// The skill's cooldown type name is shown as the game message when the
						// skill fires.
						amug.newGameMessage(sData.cType);
						// autoAim defaults to 1 when the preference is unset, so aiming at the
						// target's collider centre is on unless the player turned it off.
						if (amug.targetObject && PlayerPrefs.GetInt("autoAim", 1) != 0)
						{
							amug.vector3_0 = amug.targetObject.collider.bounds.center;
						}
						else
						{
							// With no target, or with autoAim off, the skill aims one unit in
							// front of the player.
							amug.vector3_0 = amug.mPlayer.transform.position + amug.mPlayer.transform.forward;
						}
						// doSkill is sent before the costs are taken, and the costs are taken
						// without waiting for any result.
						amug.mPlayer.SendMessage("doSkill", new Array(new object[] { amsb, amug.vector3_0, amug.targetObject }));
						// These four Mole skills pay no SP or MP here. Only the mana cost is
						// taken.
						if (amsb != "mol_bombardment1" && amsb != "mol_bombardment2" && amsb != "mol_fireBarrage1" && amsb != "mol_fireBarrage2")
						{
							// Only a negative cSP changes sp. A positive cSP is only compared
							// against sp above.
							if (sData.cSP < 0)
							{
								if (amug.mChar.hasSkill(404))
								{
									// Skill 404 halves SP spending, rounding toward zero. Example:
									// cSP -15 costs 7. Skill 414 cuts the MP cost to 80%, rounded
									// up.
									amug.mChar.sp += Mathf.CeilToInt(0.5f * sData.cSP);
								}
								else
								{
									amug.mChar.sp += sData.cSP;
								}
							}
							if (amug.mChar.hasSkill(414))
							{
								// Example: cMP 12 with skill 414 costs ceil(9.6) = 10, and 12
								// without it.
								amug.mChar.mp -= Mathf.CeilToInt(0.8f * sData.cMP);
							}
							else
							{
								amug.mChar.mp -= sData.cMP;
							}
						}
						// Mana is taken for every instant skill, including the four Mole skills.
						Game.mGameMana -= sData.cMana;
						// Clearing string_0 and string_1 drops any area skill still waiting to be
						// placed.
						amug.string_0 = "none";
						amug.string_1 = "none";
					}
					else if (skillMode == eSkillMode.target)
					{
						if (amug.targetObject)
						{
							// NPC targets are refused before the team checks.
							if (amug.targetObject.tag == "NPC")
							{
								amug.newGameMessage("Cannot Target NPC!");
								return false;
							}
							// Team is judged by layer. Enemy skills need another layer, ally
							// skills need the same layer, and other target rules pass.
							if (sData.target == eSkillTarget.enemy && amug.targetObject.layer == amug.mPlayer.layer)
							{
								amug.newGameMessage("Cannot Target Ally!");
								return false;
							}
							if (sData.target == eSkillTarget.ally && amug.targetObject.layer != amug.mPlayer.layer)
							{
								amug.newGameMessage("Cannot Target Enemy!");
								return false;
							}
							amug.newGameMessage(sData.cType);
							// Target skills aim at the target's collider centre whatever the
							// autoAim setting. They charge SP and MP with the same 404 and 414
							// rules as instant skills, with no Mole exemption.
							amug.mPlayer.SendMessage("doSkill", new Array(new object[] { amsb, amug.targetObject.collider.bounds.center, amug.targetObject }));
							if (sData.cSP < 0)
							{
								if (amug.mChar.hasSkill(404))
								{
									amug.mChar.sp += Mathf.CeilToInt(0.5f * sData.cSP);
								}
								else
								{
									amug.mChar.sp += sData.cSP;
								}
							}
							if (amug.mChar.hasSkill(414))
							{
								amug.mChar.mp -= Mathf.CeilToInt(0.8f * sData.cMP);
							}
							else
							{
								amug.mChar.mp -= sData.cMP;
							}
							Game.mGameMana -= sData.cMana;
							amug.string_0 = "none";
							amug.string_1 = "none";
						}
						else
						{
							// With no target the skill is not cast and no cost is taken, but state
							// 30 still follows.
							amug.newGameMessage("No Target Selected");
						}
					}
					else if (skillMode == eSkillMode.area)
					{
						// Area skills only store a pending skill. Placing it happens outside this
						// coroutine.
						amug.string_0 = amsb;
						// Nothing is spent for an area skill in this method.
						amug.string_1 = "Skill";
					}
					// Every skill mode, including an unknown one, yields state 30 so that
					// hotControl is freed on the next step.
					return YieldDefault(30);
				}

				/// <summary>
				/// Marks this enumerator as finished with state 1, so a later MoveNext returns
				/// false at once.
				/// </summary>
				private bool Finish()
				{
					// The true result of YieldDefault is discarded. Only its state change matters.
					YieldDefault(1);
					// Returning false tells the caller that this step produced no value and that
					// the enumeration is over.
					return false;
				}
			}
		}
	}

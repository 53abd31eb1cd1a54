/*
 * Turns the local player's input into the Cat hero's skills, combo attacks and charge attacks.
 * Each do-method acts only when mChar.isMine. It reads an aimed point and a target GameObject from
 * a loosely typed array and checks mChar.actionState. It then runs the matching RPC_ method or
 * coroutine here, and, when PhotonClient is initialized, passes the same name and arguments to
 * ActionEvent. returnMPSP refunds a skill's SP and MP when a target check fails after the cast was
 * accepted. The hit effect and hit sound are loaded once and cached in fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Cat
{
	/// <summary>
	/// Expects skillArray[0] to be the skill name (coerced to string), [1] the aimed Vector3 and
	/// [2] the target GameObject (coerced; may be null).
	/// </summary>
	public virtual void doSkill(UnityScript.Lang.Array skillArray)
	{
		object obj;
		object obj2;
		object obj3;
		int num;
		string cmd;
		Vector3 vector;
		Vector3 vector2;
		if (mChar.isMine)
		{
			// Confusion can spoil the cast. Random.Range(0, 100) gives 0..99, so the chance in
			// percent is level*6+6. At level 2 the roll must be under 18, which is an 18% chance.
			if (mChar.hasStatus("confuse") && UnityEngine.Random.Range(0, 100) < mChar.getStatusLv("confuse") * 6 + 6)
			{
				// On a spoiled cast no skill runs. Instead RPC_AddDamage gets -87, and the timeout
				// named by SkillData.getSkillCD for this skill is set with 30f.
				mChar.RPC_AddDamage(-87, 0, 0, 0, Vector3.zero, mChar.ActorNr);
				CharacterControl charCtrl = mChar;
				obj = skillArray[0];
				if (!(obj is string))
				{
					obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(string));
				}
				charCtrl.addTimeOut(SkillData.getSkillCD((string)obj), 30f);
			}
			else
			{
				obj2 = skillArray[0];
				if (!(obj2 is string))
				{
					obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(string));
				}
				string text = (string)obj2;
				Vector3 position = (Vector3)skillArray[1];
				// Flat unit direction from this character to the aimed point. If the point is the
				// character's own position, Unity's normalized returns a zero vector.
				Vector3 vector4 = Math.vFlat(position - transform_0.position).normalized;
				obj3 = skillArray[2];
				if (!(obj3 is GameObject))
				{
					obj3 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj3, typeof(GameObject));
				}
				GameObject gameObject = (GameObject)obj3;
				// tID stays 0 when there is no target or the target has no CharacterControl, so 0
				// means "no character target" in every branch below.
				CharacterControl characterControl = null;
				int tID = 0;
				if (gameObject)
				{
					characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
				}
				if (characterControl)
				{
					tID = characterControl.ActorNr;
				}
				// Skills start only from standby, run or emotion. In any other state the request
				// is dropped with no message and no refund.
				if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
				{
					// num is the skill level passed to each RPC. Branches that don't parse a
					// suffix keep this default of 1.
					num = 1;
					cmd = text;
					switch (cmd)
					{
					case "cat_awareness2":
					case "cat_awareness1":
						// Reads the level from the last character of the name, so "cat_awareness2"
						// gives '2' - '0' = 2. This works only for single-digit suffixes.
						num = cmd[cmd.Length - 1] - '0';
						RPC_awareness(transform_0.position, vector4, tID, num);
						// The local action runs first. The same name plus level, such as
						// "RPC_awareness2", is then sent through ActionEvent with identical
						// position, direction and tID.
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_awareness" + num, transform_0.position, vector4, tID);
						}
						break;
					case "cat_luckyCard4":
					case "cat_luckyCard3":
					case "cat_luckyCard2":
					case "cat_luckyCard1":
						num = cmd[cmd.Length - 1] - '0';
						// With no target GameObject, nothing is cast and nothing is refunded.
						if (gameObject != null)
						{
							// A squared flat distance of 400 or more means 20 units or more. An
							// offset of (12, 0, 16) gives 144 + 256 = 400, which is rejected; the
							// player is told and the SP/MP is refunded.
							if (Math.vFlat(gameObject.transform.position - transform_0.position).sqrMagnitude >= 400f)
							{
								Camera.main.SendMessage("newGameMessage", "Target too far");
								returnMPSP(text);
							}
							else
							{
								StartCoroutine_Auto(RPC_luckyCard(transform_0.position, vector4, tID, num));
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_luckyCard" + num, transform_0.position, vector4, tID);
								}
							}
						}
						break;
					case "cat_fateDraw4":
					case "cat_fateDraw3":
					case "cat_fateDraw2":
					case "cat_fateDraw1":
						num = cmd[cmd.Length - 1] - '0';
						// This skill is aimed along the character's current facing, not at the
						// clicked point.
						StartCoroutine_Auto(RPC_fateDraw(transform_0.position, transform_0.forward, tID, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_fateDraw" + num, transform_0.position, transform_0.forward, tID);
						}
						break;
					case "cat_luckyDice2":
					case "cat_luckyDice1":
						num = cmd[cmd.Length - 1] - '0';
						StartCoroutine_Auto(RPC_luckyDice(transform_0.position, transform_0.forward, tID, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_luckyDice" + num, transform_0.position, transform_0.forward, tID);
						}
						break;
					case "cat_doubleDown2":
					case "cat_doubleDown1":
						num = cmd[cmd.Length - 1] - '0';
						StartCoroutine_Auto(RPC_doubleDown(transform_0.position, transform_0.forward, tID, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_doubleDown" + num, transform_0.position, transform_0.forward, tID);
						}
						break;
					case "cat_powerShuffle2":
					case "cat_powerShuffle1":
						num = cmd[cmd.Length - 1] - '0';
						StartCoroutine_Auto(RPC_powerShuffle(transform_0.position, transform_0.forward, tID, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_powerShuffle" + num, transform_0.position, transform_0.forward, tID);
						}
						break;
					case "cat_lifeGamble1":
						// The name has no level parsed, so num stays 1 and the event name becomes
						// "RPC_lifeGamble1".
						StartCoroutine_Auto(RPC_lifeGamble(transform_0.position, transform_0.forward, tID, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_lifeGamble" + num, transform_0.position, transform_0.forward, tID);
						}
						break;
					case "cat_skillGamble2":
						// num is not parsed here either and stays 1, while the event uses the
						// fixed name "RPC_skillGamble2".
						StartCoroutine_Auto(RPC_skillGamble(transform_0.position, transform_0.forward, tID, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_skillGamble2", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "cat_twoPair2":
					case "cat_twoPair1":
						num = cmd[cmd.Length - 1] - '0';
						// Needs a character target (tID not 0). With no target, nothing happens
						// and nothing is refunded; targeting yourself is refused with a refund.
						if (tID != 0)
						{
							if (tID == mChar.ActorNr)
							{
								Camera.main.SendMessage("newGameMessage", "Cannot use on yourself");
								returnMPSP(text);
							}
							else
							{
								StartCoroutine_Auto(RPC_twoPair(transform_0.position, vector4, tID, num));
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_twoPair" + num, transform_0.position, vector4, tID);
								}
							}
						}
						break;
					case "cat_copycat2":
					case "cat_copycat1":
						num = cmd[cmd.Length - 1] - '0';
						// Copycat needs a character target but has no range or self check; with
						// tID 0 it silently does nothing.
						if (tID != 0)
						{
							StartCoroutine_Auto(RPC_copycat(transform_0.position, vector4, tID, num));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_copycat" + num, transform_0.position, vector4, tID);
							}
						}
						break;
					case "cat_damageRoulette2":
					case "cat_damageRoulette1":
						num = cmd[cmd.Length - 1] - '0';
						StartCoroutine_Auto(RPC_damageRoulette(transform_0.position, transform_0.forward, tID, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_damageRoulette" + num, transform_0.position, transform_0.forward, tID);
						}
						break;
					case "cat_grandCasinoArcade2":
					case "cat_grandCasinoArcade1":
						num = cmd[cmd.Length - 1] - '0';
						StartCoroutine_Auto(RPC_grandCasinoArcade(transform_0.position, transform_0.forward, tID, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_grandCasinoArcade" + num, transform_0.position, transform_0.forward, tID);
						}
						break;
					case "cat_flyingDagger4":
					case "cat_flyingDagger3":
					case "cat_flyingDagger2":
					case "cat_flyingDagger1":
						num = cmd[cmd.Length - 1] - '0';
						if (gameObject != null)
						{
							if (Math.vFlat(gameObject.transform.position - transform_0.position).sqrMagnitude >= 400f)
							{
								Camera.main.SendMessage("newGameMessage", "Target too far");
								returnMPSP(text);
							}
							else
							{
								StartCoroutine_Auto(RPC_flyingDagger(transform_0.position, vector4, tID, num));
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_flyingDagger" + num, transform_0.position, vector4, tID);
								}
							}
						}
						break;
					case "cat_forwardLunge4":
					case "cat_forwardLunge3":
					case "cat_forwardLunge2":
					case "cat_forwardLunge1":
						num = cmd[cmd.Length - 1] - '0';
						// The skill faces transform_0.forward instead of the target when there is
						// no target, when the caster targeted itself, or when the "autoAimSkill"
						// preference is 0 (it defaults to 1). tID is always sent as 0.
						if (gameObject == null || gameObject == base.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
						{
							vector4 = transform_0.forward;
						}
						StartCoroutine_Auto(RPC_forwardLunge(transform_0.position, vector4, 0, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_forwardLunge" + num, transform_0.position, vector4, 0);
						}
						break;
					case "cat_backflip2":
					case "cat_backflip1":
						num = cmd[cmd.Length - 1] - '0';
						// Unlike the other branches, the network event is sent before the local
						// coroutine starts.
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_backflip" + num, transform_0.position, transform_0.forward, 0);
						}
						StartCoroutine_Auto(RPC_backflip(transform_0.position, transform_0.forward, 0, num));
						break;
					case "cat_heartRipper2":
					case "cat_heartRipper1":
						num = cmd[cmd.Length - 1] - '0';
						// The target must have a CharacterControl. It must accept both movement
						// and gravity, and it must be in the "ko" state. Each failure shows its
						// own message and refunds.
						if (characterControl)
						{
							if (characterControl.recieveMovement && characterControl.recieveGravity)
							{
								if (characterControl.actionState != "ko")
								{
									Camera.main.SendMessage("newGameMessage", "Can only use on ko opponent");
									returnMPSP(text);
								}
								else
								{
									StartCoroutine_Auto(RPC_heartRipper1(transform_0.position, vector4, tID, num));
									if (PhotonClient.IsInitialized())
									{
										// The event name adds the level after "RPC_heartRipper1",
										// so level 2 sends "RPC_heartRipper12".
										ActionEvent("RPC_heartRipper1" + num, transform_0.position, vector4, tID);
									}
								}
							}
							else
							{
								Camera.main.SendMessage("newGameMessage", "Cannot use on that target");
								returnMPSP(text);
							}
						}
						break;
					case "cat_reverseThrust2":
					case "cat_reverseThrust1":
						num = cmd[cmd.Length - 1] - '0';
						if (gameObject == null || gameObject == base.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
						{
							// The fallback direction is backwards, taken from base.transform
							// rather than transform_0.
							vector4 = -base.transform.forward;
						}
						StartCoroutine_Auto(RPC_reverseThrust(transform_0.position, vector4, 0, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_reverseThrust" + num, transform_0.position, vector4, 0);
						}
						break;
					case "cat_disarm2":
					case "cat_disarm1":
						num = cmd[cmd.Length - 1] - '0';
						if (gameObject != null)
						{
							if (Math.vFlat(gameObject.transform.position - transform_0.position).sqrMagnitude >= 400f)
							{
								Camera.main.SendMessage("newGameMessage", "Target too far");
								returnMPSP(text);
							}
							else
							{
								StartCoroutine_Auto(RPC_disarm(transform_0.position, vector4, tID, num));
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_disarm" + num, transform_0.position, vector4, tID);
								}
							}
						}
						break;
					case "cat_bleed2":
					case "cat_bleed1":
						num = cmd[cmd.Length - 1] - '0';
						if (gameObject != null)
						{
							if (Math.vFlat(gameObject.transform.position - transform_0.position).sqrMagnitude >= 400f)
							{
								Camera.main.SendMessage("newGameMessage", "Target too far");
								returnMPSP(text);
							}
							else
							{
								StartCoroutine_Auto(RPC_bleed(transform_0.position, vector4, tID, num));
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_bleed" + num, transform_0.position, vector4, tID);
								}
							}
						}
						break;
					case "cat_moonBlade2":
					case "cat_moonBlade1":
						num = cmd[cmd.Length - 1] - '0';
						// Moon Blade always uses the current facing and tID 0, whatever was aimed
						// at.
						StartCoroutine_Auto(RPC_moonBlade(transform_0.position, transform_0.forward, 0, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_moonBlade" + num, transform_0.position, transform_0.forward, 0);
						}
						break;
					case "cat_moonStorm2":
					case "cat_moonStorm1":
						num = cmd[cmd.Length - 1] - '0';
						if (gameObject == null || gameObject == base.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
						{
							vector4 = transform_0.forward;
						}
						StartCoroutine_Auto(RPC_moonStorm(transform_0.position, vector4, 0, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_moonStorm" + num, transform_0.position, vector4, 0);
						}
						break;
					case "cat_deltaStrike2":
					case "cat_deltaStrike1":
						num = cmd[cmd.Length - 1] - '0';
						if (gameObject == null || gameObject == base.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
						{
							vector4 = transform_0.forward;
						}
						StartCoroutine_Auto(RPC_deltaStrike(transform_0.position, vector4, 0, num));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_deltaStrike" + num, transform_0.position, vector4, 0);
						}
						break;
					// This has the same ko and movability checks as heartRipper but no level. It
					// calls RPC_finishingBlow1 with only position, direction and tID.
					case "cat_finishingBlow5":
						if (characterControl)
						{
							if (characterControl.recieveMovement && characterControl.recieveGravity)
							{
								if (!(characterControl.actionState == "ko"))
								{
									Camera.main.SendMessage("newGameMessage", "Can only use on ko opponent");
									returnMPSP(text);
								}
								else
								{
									StartCoroutine_Auto(RPC_finishingBlow1(transform_0.position, vector4, tID));
									if (PhotonClient.IsInitialized())
									{
										ActionEvent("RPC_finishingBlow1", transform_0.position, vector4, tID);
									}
								}
							}
							else
							{
								Camera.main.SendMessage("newGameMessage", "Cannot use on that target");
								returnMPSP(text);
							}
						}
						break;
					case "cat_swiftPace5":
						if (characterControl)
						{
							if (characterControl.recieveMovement && characterControl.recieveGravity)
							{
								// A truthy characterControl implies gameObject is non-null here.
								// The landing spot is behind the target: its position minus (its
								// collider's x extent + 0.5) along its forward, adjusted by
								// Math.getSpawnPos.
								vector = Math.getSpawnPos(gameObject.transform.position - (gameObject.collider.bounds.extents.x + 0.5f) * gameObject.transform.forward);
								vector2 = Math.vFlat(gameObject.transform.position - vector);
								// A zero vector from getSpawnPos is treated as "no free space",
								// which refuses the cast and refunds. vector2 faces from the
								// landing spot toward the target.
								if (vector == Vector3.zero)
								{
									Camera.main.SendMessage("newGameMessage", "Not enough space.");
									returnMPSP(text);
								}
								else
								{
									StartCoroutine_Auto(RPC_swiftPace(vector, vector2, tID));
									if (PhotonClient.IsInitialized())
									{
										ActionEvent("RPC_swiftPace", vector, vector2, tID);
									}
								}
							}
							else
							{
								Camera.main.SendMessage("newGameMessage", "Cannot use on that target");
								returnMPSP(text);
							}
						}
						break;
					case "cat_pillagePlunge5":
						// Pillage Plunge aims like forwardLunge and passes tID 0. Support Fire
						// below aims the same way but still passes the real tID.
						if (gameObject == null || gameObject == base.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
						{
							vector4 = transform_0.forward;
						}
						StartCoroutine_Auto(RPC_pillagePlunge(transform_0.position, vector4, 0));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_pillagePlunge", transform_0.position, vector4, 0);
						}
						break;
					case "cat_supportFire5":
						if (gameObject == null || gameObject == base.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
						{
							vector4 = transform_0.forward;
						}
						StartCoroutine_Auto(RPC_supportFire(transform_0.position, vector4, tID));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_supportFire", transform_0.position, vector4, tID);
						}
						break;
					// The "sup_" skills have no range or target checks. Some are coroutines
					// started with StartCoroutine_Auto and others are plain calls; each passes the
					// current facing and tID.
					case "sup_obsidianFang":
						StartCoroutine_Auto(RPC_obsidianFang(transform_0.position, transform_0.forward, tID));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_obsidianFang", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_stunningGround":
						RPC_stunningGround(transform_0.position, transform_0.forward, tID);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_stunningGround", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_psalmOfEnergy":
						RPC_psalmOfEnergy(transform_0.position, transform_0.forward, tID);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_psalmOfEnergy", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_seaAegis":
						RPC_seaAegis(transform_0.position, transform_0.forward, tID);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_seaAegis", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_assassinate":
						StartCoroutine_Auto(RPC_assassinate(transform_0.position, transform_0.forward, tID));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_assassinate", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_zephyrLore":
						RPC_zephyrLore(transform_0.position, transform_0.forward, tID);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_zephyrLore", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_mineWalker":
						StartCoroutine_Auto(RPC_mineWalker(transform_0.position, transform_0.forward, tID));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_mineWalker", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_replenishment":
						RPC_replenishment(transform_0.position, transform_0.forward, tID);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_replenishment", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_elementalBound":
						RPC_elementalBound(transform_0.position, transform_0.forward, tID);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_elementalBound", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_divineChannel":
						StartCoroutine_Auto(RPC_divineChannel(transform_0.position, transform_0.forward, tID));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_divineChannel", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_astralShift":
						RPC_astralShift(transform_0.position, transform_0.forward, tID);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_astralShift", transform_0.position, transform_0.forward, tID);
						}
						break;
					case "sup_bloodCarnage":
						RPC_bloodCarnage(transform_0.position, transform_0.forward, tID);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_bloodCarnage", transform_0.position, transform_0.forward, tID);
						}
						break;
					// Any name not listed is only logged; no refund is made.
					default:
						UnityEngine.Debug.LogError("unknown skill :" + text);
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Refunds a skill's cost after a failed target check. Owning skill 404 refunds half the SP
	/// cost and skill 414 refunds 80% of the MP cost, both rounded up by CeilToInt.
	/// </summary>
	public virtual void returnMPSP(string skillName)
	{
		int skillSP = SkillData.getSkillSP(skillName);
		int skillMP = SkillData.getSkillMP(skillName);
		if (mChar.hasSkill(404))
		{
			// SP costs appear as negative values. For -7, CeilToInt(-3.5) is -3, so Abs gives a
			// refund of 3 SP.
			skillSP = Mathf.CeilToInt(0.5f * (float)skillSP);
		}
		if (mChar.hasSkill(414))
		{
			// For example, an MP cost of 15 becomes CeilToInt(12.0) = 12.
			skillMP = Mathf.CeilToInt(0.8f * (float)skillMP);
		}
		// Only a negative SP value is refunded, and only a positive MP value is added back. Both
		// are added without any upper cap here.
		if (skillSP < 0)
		{
			mChar.sp = mChar.sp + Mathf.Abs(skillSP);
		}
		if (skillMP > 0)
		{
			mChar.mp = mChar.mp + skillMP;
		}
	}
	
	/// <summary>
	/// Expects targetArray[0] to be the aimed Vector3 and [1] the target GameObject. Runs a
	/// four-step combo gated by skills 101-103 and by timing windows.
	/// </summary>
	public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
	{
		object obj;
		Vector3 tDir;
		Vector3 position;
		if (mChar.isMine)
		{
			// In game mode 967 a normal attack instead uses the item "f_wtb1". The nAttack timeout
			// of 1f limits this to once per timeout period.
			if (Game.mGameCode == 967)
			{
				if (mChar.isTimeOut("nAttack") == 0f)
				{
					useItem("f_wtb1");
					mChar.addTimeOut("nAttack", 1f);
				}
			}
			else
			{
				position = (Vector3)targetArray[0];
				tDir = Math.vFlat(position - transform_0.position).normalized;
				obj = targetArray[1];
				if (!(obj is GameObject))
				{
					obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
				}
				GameObject gameObject = (GameObject)obj;
				// From any state other than standby or run, a press can only continue a combo
				// already in progress.
				if (!(mChar.actionState == "standby") && !(mChar.actionState == "run"))
				{
					if (mChar.actionState == "attack" && mChar.myCommand == "nAttack1")
					{
						// Each step's window is measured from mChar.actionTime. Step 2 needs skill
						// 101 and a press strictly between 0.3 and 0.6 after it. Presses outside
						// the window are ignored.
						if (mChar.hasSkill(101) && Time.time > mChar.actionTime + 0.3f && Time.time < mChar.actionTime + 0.6f)
						{
							StartCoroutine_Auto(RPC_nAttack2(transform_0.position, tDir, 0));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_nAttack2", transform_0.position, tDir, 0);
							}
						}
					}
					else if (mChar.actionState == "attack" && mChar.myCommand == "nAttack2")
					{
						// Step 3 needs skill 102 and a press strictly between 0.9 and 1.2 after
						// actionTime.
						if (mChar.hasSkill(102) && Time.time > mChar.actionTime + 0.9f && Time.time < mChar.actionTime + 1.2f)
						{
							StartCoroutine_Auto(RPC_nAttack3(transform_0.position, tDir, 0));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_nAttack3", transform_0.position, tDir, 0);
							}
						}
					}
					else if (mChar.actionState == "attack" && mChar.myCommand == "nAttack3")
					{
						// Step 4 needs skill 103 and has only a lower bound of 1.7 after
						// actionTime, with no closing window.
						if (mChar.hasSkill(103) && Time.time > mChar.actionTime + 1.7f)
						{
							StartCoroutine_Auto(RPC_nAttack4(transform_0.position, tDir, 0));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_nAttack4", transform_0.position, tDir, 0);
							}
						}
					}
				}
				else if (mChar.isTimeOut("nAttack") == 0f)
				{
					StartCoroutine_Auto(RPC_nAttack1(transform_0.position, tDir, 0));
					if (PhotonClient.IsInitialized())
					{
						ActionEvent("RPC_nAttack1", transform_0.position, tDir, 0);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Each combo step wraps its own coroutine object. Step 1 gets the start position; steps 2-4
	/// get only the direction. tID is not used by any of them.
	/// </summary>
	public virtual IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttack1Coroutine(mPos, tDir, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_nAttack2(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttack2Coroutine(tDir, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_nAttack3(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttack3Coroutine(tDir, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_nAttack4(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttack4Coroutine(tDir, this).GetEnumerator();
	}
	
	/// <summary>
	/// The effect is loaded from Resources on first use and cached. If loading fails the field
	/// stays empty, so it is retried and logged on every hit.
	/// </summary>
	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!nAttackHitEffect)
		{
			nAttackHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/nAttack_hit", typeof(GameObject));
		}
		if (nAttackHitEffect)
		{
			// The effect spawns at the hit point using this character's rotation, not hitDir.
			UnityEngine.Object.Instantiate(nAttackHitEffect, hitPos, base.transform.rotation);
		}
		else
		{
			UnityEngine.Debug.Log("Cannot find nAttack_hit effect");
		}
		// The hit sound is throttled to one play per 0.1 of Time.time. For hits at 5.00 and 5.05,
		// only the first plays a sound, but both spawn the effect.
		if (!(Time.time <= nAttackHitSoundTime))
		{
			nAttackHitSoundTime = Time.time + 0.1f;
			if (!nAttackHitSound)
			{
				nAttackHitSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Sounds/nAttack_hit", typeof(AudioClip));
			}
			if (nAttackHitSound)
			{
				base.audio.PlayOneShot(nAttackHitSound);
			}
			else
			{
				UnityEngine.Debug.Log("Cannot find nAttack_hit sound");
			}
		}
	}
	
	/// <summary>
	/// Starts a charge attack (cAttack1) from standby or run. It needs skill 111 and a zero cAttack
	/// timeout, and at least 0.1 must have passed since mChar.actionTime.
	/// </summary>
	public virtual void doBeginCharge(UnityScript.Lang.Array targetArray)
	{
		object obj;
		Vector3 position;
		Vector3 tDir;
		if (mChar.isMine)
		{
			position = (Vector3)targetArray[0];
			tDir = Math.vFlat(position - transform_0.position).normalized;
			obj = targetArray[1];
			if (!(obj is GameObject))
			{
				obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
			}
			GameObject gameObject = (GameObject)obj;
			if (mChar.actionState == "standby" || mChar.actionState == "run")
			{
				if (mChar.isTimeOut("cAttack") == 0f && mChar.hasSkill(111) && !(mChar.actionTime + 0.1f > Time.time))
				{
					StartCoroutine_Auto(RPC_cAttack1(transform_0.position, tDir, 0));
					if (PhotonClient.IsInitialized())
					{
						ActionEvent("RPC_cAttack1", transform_0.position, tDir, 0);
					}
				}
			}
		}
	}
	
	public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray)
	{
		object obj;
		Vector3 position;
		Vector3 tDir;
		if (mChar.isMine)
		{
			position = (Vector3)targetArray[0];
			// Unlike doBeginCharge, this direction is not normalized. Its length is the flat
			// distance to the aimed point.
			tDir = Math.vFlat(position - transform_0.position);
			obj = targetArray[1];
			if (!(obj is GameObject))
			{
				obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
			}
			GameObject value = (GameObject)obj;
			// Release has an effect only while the character is attacking with the cAttack1
			// command. Otherwise it is ignored.
			if (mChar.actionState == "attack" && mChar.myCommand == "cAttack1")
			{
				StartCoroutine_Auto(RPC_cAttack0(transform_0.position, tDir, 0));
				if (PhotonClient.IsInitialized())
				{
					ActionEvent("RPC_cAttack0", transform_0.position, tDir, 0);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns the highest charge skill owned: 113 gives 3, 112 gives 2, 111 gives 1, none gives 0.
	/// Because 113 is checked first, owning it gives 3 even without 111 or 112.
	/// </summary>
	public virtual int getChargeLv()
	{
		return (!mChar.hasSkill(113)) ? ((!mChar.hasSkill(112)) ? ((!mChar.hasSkill(111)) ? 0 : 1) : 2) : 3;
	}
	
	/// <summary>
	/// cAttack1 is the charging phase started by doBeginCharge, and cAttack0 is the release started
	/// by doReleaseCharge. Both ignore tID.
	/// </summary>
	public virtual IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new CAttack1Coroutine(mPos, tDir, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new CAttack0Coroutine(mPos, tDir, this).GetEnumerator();
	}
}

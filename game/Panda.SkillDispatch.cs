/*
 * Turns the local player's input for the Panda hero into attacks and skills. doSkill maps a skill
 * name to a coroutine or method, doNormalAttack moves a timed basic-attack combo forward, and
 * doBeginCharge and doReleaseCharge start and finish a charged attack. Each handler returns at
 * once unless mChar.isMine, then checks mChar.actionState and myCommand, runs the action on this
 * client and, when PhotonClient is initialized, sends the same action name through ActionEvent
 * with position, direction and target actor number. When a chosen skill is then refused (too far,
 * self target, no combo), returnMPSP gives the cost back. Hit-effect methods load prefabs and
 * clips once and cache them in fields, and nested Routine classes wrap the coroutine bodies.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
public partial class Panda : MonoBehaviour
{
	/// <summary>
	/// skillArray holds the skill name at index 0, the aim point as a Vector3 at index 1 and a
	/// target GameObject, possibly null, at index 2. The cast at index 1 throws if that slot is not
	/// a Vector3.
	/// </summary>
	public virtual void doSkill(UnityScript.Lang.Array skillArray)
	{
		// Inside checked, integer arithmetic that overflows throws OverflowException instead of
		// wrapping.
		checked
		{
			if (mChar.isMine)
			{
				// Range(0, 100) yields 0 to 99, so the chance is (level*6+6) percent. Level 2
				// needs a roll below 18, which is 18 of 100 outcomes, and level 16 or more gives
				// 102 and always triggers.
				if (mChar.hasStatus("confuse") && UnityEngine.Random.Range(0, 100) < mChar.getStatusLv("confuse") * 6 + 6)
				{
					// When confusion triggers, the chosen skill does not run: RPC_AddDamage is
					// called with this character's own ActorNr, and the skill's cooldown key from
					// SkillData is set for 30 seconds.
					mChar.RPC_AddDamage(-87, 0, 0, 0, Vector3.zero, mChar.ActorNr);
					mChar.addTimeOut(SkillData.getSkillCD(RuntimeServices.Coerce(skillArray[0], typeof(string)) as string), 30.0f);
				}
				else
				{
					string text = RuntimeServices.Coerce(skillArray[0], typeof(string)) as string;
					Vector3 vector = (Vector3)skillArray[1];
					// Unit direction from this character to the aim point after Math.vFlat. If the
					// aim point is the character's own position, the vector is zero and normalized
					// gives the zero vector.
					Vector3 value = Math.vFlat(vector - transform_0.position).normalized;
					GameObject gameObject = RuntimeServices.Coerce(skillArray[2], typeof(GameObject)) as GameObject;
					CharacterControl characterControl = null;
					// num stays 0 when there is no target object or the object has no
					// CharacterControl. Several cases below read 0 as "no target" and stop.
					int num = 0;
					if (gameObject != null)
					{
						characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
					}
					if (characterControl != null)
					{
						num = characterControl.ActorNr;
					}
					// In any other action state the input is dropped: no skill runs and nothing is
					// refunded.
					if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
					{
						// num2 is the skill level. It is 1 for names ending in 1 and 2 for names
						// ending in 2, and qiStrike3 raises it to 3. It is passed to the coroutine
						// and appended to the event name.
						int num2 = 1;
						switch (text)
						{
						case "pnd_roll2":
						case "pnd_roll1":
							if (text == "pnd_roll2")
							{
								num2++;
							}
							// Auto-aim fallback, repeated in several cases: with no target, a self
							// target, or the autoAimSkill pref set to 0, the skill goes where the
							// character faces. GetInt returns 1 when the key is missing, so
							// auto-aim is on by default.
							if (gameObject == null || gameObject == this.gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							{
								value = transform_0.forward;
							}
							StartCoroutine(RPC_roll(transform_0.position, value, 0, num2));
							if (PhotonClient.IsInitialized())
							{
								// op_Addition appends the level to the name, so "RPC_roll" plus 2
								// becomes "RPC_roll2". Receivers get the level from the event
								// name, while the local call passes it as an argument.
								ActionEvent(RuntimeServices.op_Addition("RPC_roll", num2), transform_0.position, value, 0);
							}
							break;
						case "pnd_threeSteps2":
						case "pnd_threeSteps1":
							if (text == "pnd_threeSteps2")
							{
								num2++;
							}
							if (gameObject == null || gameObject == this.gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							{
								value = transform_0.forward;
							}
							StartCoroutine(RPC_threeStep(transform_0.position, value, 0, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_threeStep", num2), transform_0.position, value, 0);
							}
							break;
						case "pnd_rushingFalcon2":
						case "pnd_rushingFalcon1":
							if (text == "pnd_rushingFalcon2")
							{
								num2++;
							}
							if (gameObject == null || gameObject == this.gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							{
								value = transform_0.forward;
							}
							StartCoroutine(RPC_rushingFalcon(transform_0.position, value, 0, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_rushingFalcon", num2), transform_0.position, value, 0);
							}
							break;
						case "pnd_qiStrike3":
						case "pnd_qiStrike2":
						case "pnd_qiStrike1":
							// qiStrike3 adds 2 and qiStrike2 adds 1 to the starting 1. All three
							// names run RPC_qiStrike1, and only the level tells them apart.
							if (text == "pnd_qiStrike3")
							{
								num2 += 2;
							}
							else if (text == "pnd_qiStrike2")
							{
								num2++;
							}
							if (gameObject == null || gameObject == this.gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							{
								value = transform_0.forward;
							}
							// Unlike roll, threeSteps and rushingFalcon, which pass 0, this passes
							// the target's actor number.
							StartCoroutine(RPC_qiStrike1(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_qiStrike1", num2), transform_0.position, value, num);
							}
							break;
						case "pnd_pummel2":
						case "pnd_pummel1":
							if (text == "pnd_pummel2")
							{
								num2++;
							}
							if (gameObject == null || gameObject == this.gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							{
								value = transform_0.forward;
							}
							StartCoroutine(RPC_pummel(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_pummel", num2), transform_0.position, value, num);
							}
							break;
						case "pnd_towerRush2":
						case "pnd_towerRush1":
							if (text == "pnd_towerRush2")
							{
								num2++;
							}
							if (gameObject == null || gameObject == this.gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							{
								value = transform_0.forward;
							}
							// Here the network event is sent before the local coroutine starts,
							// the reverse order of the other cases.
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_towerRush", num2), transform_0.position, value, num);
							}
							StartCoroutine(RPC_towerRush(transform_0.position, value, num, num2));
							break;
						case "pnd_tigerToss2":
						case "pnd_tigerToss1":
							if (text == "pnd_tigerToss2")
							{
								num2++;
							}
							// tigerToss needs a target with a CharacterControl. Without one it
							// stops with no message and no refund. It uses the aim direction and
							// has no auto-aim fallback.
							if (gameObject == null || num == 0)
							{
								break;
							}
							StartCoroutine(RPC_grab(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								// The event name has no level suffix, although the local call
								// passes num2.
								ActionEvent("RPC_grab", transform_0.position, value, num);
							}
							break;
						case "pnd_risingVortex2":
						case "pnd_risingVortex1":
							if (text == "pnd_risingVortex2")
							{
								num2++;
							}
							// These area skills ignore the aim point and always use the facing
							// direction, in the local call and in the event alike.
							StartCoroutine(RPC_risingVortex(transform_0.position, transform_0.forward, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_risingVortex", num2), transform_0.position, transform_0.forward, num);
							}
							break;
						case "pnd_risingDragons2":
						case "pnd_risingDragons1":
							if (text == "pnd_risingDragons2")
							{
								num2++;
							}
							StartCoroutine(RPC_risingDragons(transform_0.position, transform_0.forward, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_risingDragons", num2), transform_0.position, transform_0.forward, num);
							}
							break;
						case "pnd_ashura2":
						case "pnd_ashura1":
							if (text == "pnd_ashura2")
							{
								num2++;
							}
							StartCoroutine(RPC_ashura(transform_0.position, transform_0.forward, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_ashura", num2), transform_0.position, transform_0.forward, num);
							}
							break;
						case "pnd_drunkenFist2":
						case "pnd_drunkenFist1":
							if (text == "pnd_drunkenFist2")
							{
								num2++;
							}
							if (gameObject == null || gameObject == this.gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							{
								value = transform_0.forward;
							}
							StartCoroutine(RPC_drunkenFist(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_drunkenFist", num2), transform_0.position, value, num);
							}
							break;
						case "pnd_waterMonkey2":
						case "pnd_waterMonkey1":
							if (text == "pnd_waterMonkey2")
							{
								num2++;
							}
							if (gameObject == null || gameObject == this.gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							{
								value = transform_0.forward;
							}
							StartCoroutine(RPC_waterMonkey(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_waterMonkey", num2), transform_0.position, value, num);
							}
							break;
						case "pnd_waterCrane2":
						case "pnd_waterCrane1":
							if (text == "pnd_waterCrane2")
							{
								num2++;
							}
							if (gameObject == null || gameObject == this.gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							{
								value = transform_0.forward;
							}
							StartCoroutine(RPC_waterCrane(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_waterCrane", num2), transform_0.position, value, num);
							}
							break;
						case "pnd_stasisBlow2":
						case "pnd_stasisBlow1":
							if (text == "pnd_stasisBlow2")
							{
								num2++;
							}
							// A non-zero num means a CharacterControl was found on gameObject, so
							// gameObject cannot be null in the distance checks below.
							if (num == 0)
							{
								break;
							}
							// With skill 423 and a target farther than 6 units (36 is 6 squared),
							// the gap-closing path applies. Squared distances avoid a square root.
							if (mChar.hasSkill(423) && (gameObject.transform.position - transform_0.position).sqrMagnitude > 36.0f)
							{
								// Past 16 units (256 is 16 squared) the skill is refused with a
								// message and its cost is refunded.
								if ((gameObject.transform.position - transform_0.position).sqrMagnitude > 256.0f)
								{
									Camera.main.SendMessage("newGameMessage", "Too far to use WindWalker");
									returnMPSP(text);
									break;
								}
								// The spawn point is 3 units short of the target along the aim
								// direction. When getSpawnPos returns a non-zero point, value
								// becomes the unnormalized vector to it. A target 10 units ahead
								// gives squared distance 100, between 36 and 256, so value becomes
								// a vector of length 7. A target 5 units away gives 25, which is
								// not above 36, so the unit direction is kept.
								Vector3 spawnPos = Math.getSpawnPos(gameObject.transform.position - 3.0f * value);
								if (spawnPos != Vector3.zero)
								{
									value = spawnPos - transform_0.position;
								}
							}
							StartCoroutine(RPC_stasisBlow(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_stasisBlow", num2), transform_0.position, value, num);
							}
							break;
						case "pnd_deathBlow2":
						case "pnd_deathBlow1":
							if (text == "pnd_deathBlow2")
							{
								num2++;
							}
							if (num == 0)
							{
								break;
							}
							// Same target, distance and spawn rules as stasisBlow.
							if (mChar.hasSkill(423) && (gameObject.transform.position - transform_0.position).sqrMagnitude > 36.0f)
							{
								if ((gameObject.transform.position - transform_0.position).sqrMagnitude > 256.0f)
								{
									Camera.main.SendMessage("newGameMessage", "Too far to use WindWalker");
									returnMPSP(text);
									break;
								}
								Vector3 spawnPos2 = Math.getSpawnPos(gameObject.transform.position - 3.0f * value);
								if (spawnPos2 != Vector3.zero)
								{
									value = spawnPos2 - transform_0.position;
								}
							}
							StartCoroutine(RPC_deathBlow(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_deathBlow", num2), transform_0.position, value, num);
							}
							break;
						case "pnd_spTransfer2":
						case "pnd_spTransfer1":
							if (text == "pnd_spTransfer2")
							{
								num2++;
							}
							if (num == 0)
							{
								break;
							}
							// Targeting yourself is refused with a message and a refund, and no
							// event is sent.
							if (num == mChar.ActorNr)
							{
								Camera.main.SendMessage("newGameMessage", "Cannot use spTransfer on yourself");
								returnMPSP(text);
								break;
							}
							StartCoroutine(RPC_spTransfer(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_spTransfer", num2), transform_0.position, value, num);
							}
							break;
						case "pnd_lotusPalm2":
						case "pnd_lotusPalm1":
							if (text == "pnd_lotusPalm2")
							{
								num2++;
							}
							// lotusPalm and heavenPalm need a target actor. They use the aim
							// direction with no auto-aim fallback.
							if (num == 0)
							{
								break;
							}
							StartCoroutine(RPC_lotusPalm(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_lotusPalm", num2), transform_0.position, value, num);
							}
							break;
						case "pnd_heavenPalm2":
						case "pnd_heavenPalm1":
							if (text == "pnd_heavenPalm2")
							{
								num2++;
							}
							if (num == 0)
							{
								break;
							}
							StartCoroutine(RPC_heavenPalm(transform_0.position, value, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_heavenPalm", num2), transform_0.position, value, num);
							}
							break;
						case "pnd_wind&cloud2":
						case "pnd_wind&cloud1":
							if (text == "pnd_wind&cloud2")
							{
								num2++;
							}
							StartCoroutine(RPC_windCloud(transform_0.position, transform_0.forward, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_windCloud", num2), transform_0.position, transform_0.forward, num);
							}
							break;
						case "pnd_rain&storm2":
						case "pnd_rain&storm1":
							if (text == "pnd_rain&storm2")
							{
								num2++;
							}
							StartCoroutine(RPC_rainStorm(transform_0.position, transform_0.forward, num, num2));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent(RuntimeServices.op_Addition("RPC_rainStorm", num2), transform_0.position, transform_0.forward, num);
							}
							break;
						case "pnd_rollAround5":
							// These level-5 skills take no level argument, so the event name is
							// sent unchanged.
							StartCoroutine(RPC_rollAround(transform_0.position, transform_0.forward, 0));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_rollAround", transform_0.position, transform_0.forward, 0);
							}
							break;
						case "pnd_comboLink5":
							// When gameGui is null, this skill does nothing and gives no refund.
							if (gameGui != null)
							{
								// The current combo hit count is clamped to 0 to 512 and sent as
								// the third argument in place of a target id. A count of 600 is
								// sent as 512, and a count of 0 or below refuses the skill and
								// refunds it.
								int num3 = Mathf.Clamp(gameGui.getCurrentComboHit(), 0, 512);
								if (num3 <= 0)
								{
									Camera.main.SendMessage("newGameMessage", "ComboLink is not available.");
									returnMPSP(text);
									break;
								}
								StartCoroutine(RPC_comboLink(transform_0.position, transform_0.forward, num3));
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_comboLink", transform_0.position, transform_0.forward, num3);
								}
							}
							break;
						case "pnd_fuujinKen5":
							StartCoroutine(RPC_fuujinKen(transform_0.position, transform_0.forward, 0));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_fuujinKen", transform_0.position, transform_0.forward, 0);
							}
							break;
						case "pnd_raijinKen5":
							// raijinKen uses the aim direction with no auto-aim fallback, plus the
							// target actor number.
							StartCoroutine(RPC_raijinKen(transform_0.position, value, num));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_raijinKen", transform_0.position, value, num);
							}
							break;
						case "sup_obsidianFang":
							StartCoroutine(RPC_obsidianFang(transform_0.position, transform_0.forward, num));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_obsidianFang", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_stunningGround":
							// Some sup_ skills are called directly and others through
							// StartCoroutine. Changing one of these methods between plain and
							// coroutine form means changing its call here too.
							RPC_stunningGround(transform_0.position, transform_0.forward, num);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_stunningGround", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_psalmOfEnergy":
							RPC_psalmOfEnergy(transform_0.position, transform_0.forward, num);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_psalmOfEnergy", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_seaAegis":
							RPC_seaAegis(transform_0.position, transform_0.forward, num);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_seaAegis", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_assassinate":
							StartCoroutine(RPC_assassinate(transform_0.position, transform_0.forward, num));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_assassinate", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_zephyrLore":
							RPC_zephyrLore(transform_0.position, transform_0.forward, num);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_zephyrLore", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_mineWalker":
							StartCoroutine(RPC_mineWalker(transform_0.position, transform_0.forward, num));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_mineWalker", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_replenishment":
							RPC_replenishment(transform_0.position, transform_0.forward, num);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_replenishment", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_elementalBound":
							RPC_elementalBound(transform_0.position, transform_0.forward, num);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_elementalBound", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_divineChannel":
							StartCoroutine(RPC_divineChannel(transform_0.position, transform_0.forward, num));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_divineChannel", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_astralShift":
							RPC_astralShift(transform_0.position, transform_0.forward, num);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_astralShift", transform_0.position, transform_0.forward, num);
							}
							break;
						case "sup_bloodCarnage":
							RPC_bloodCarnage(transform_0.position, transform_0.forward, num);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_bloodCarnage", transform_0.position, transform_0.forward, num);
							}
							break;
						default:
							{
								// An unknown name only logs an error. No refund is made and no
								// event is sent.
								Debug.LogError(RuntimeServices.op_Addition("unknown skill :", text));
								break;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Refunds a skill's cost. SP is refunded only when SkillData returns a negative value, and its
	/// absolute value is added back. MP is refunded only when the value is positive.
	/// </summary>
	public virtual void returnMPSP(string skillName)
	{
		checked
		{
			int num = SkillData.getSkillSP(skillName);
			int num2 = SkillData.getSkillMP(skillName);
			if (mChar.hasSkill(404))
			{
				// CeilToInt rounds toward positive infinity, so a negative SP value shrinks toward
				// zero: -7 becomes -3.5 and then -3, and 3 is refunded.
				num = Mathf.CeilToInt(0.5f * (float)num);
			}
			if (mChar.hasSkill(414))
			{
				// Rounds up after scaling. An MP value of 12 becomes 9.6 and then 10.
				num2 = Mathf.CeilToInt(0.8f * (float)num2);
			}
			if (num < 0)
			{
				// In the checked context, an addition that overflows int throws instead of
				// wrapping.
				mChar.sp += Mathf.Abs(num);
			}
			if (num2 > 0)
			{
				mChar.mp += num2;
			}
		}
	}

	/// <summary>
	/// targetArray holds the aim point at index 0 and a GameObject at index 1. The cast at index 0
	/// throws if that slot is not a Vector3.
	/// </summary>
	public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
	{
		checked
		{
			if (mChar.isMine)
			{
				// When Game.mGameCode is 967, basic attacks are replaced: item "f_wtb1" is used at
				// most once per second through the nAttack timeout. The combo logic below is
				// skipped.
				if (Game.mGameCode == 967)
				{
					if (mChar.isTimeOut("nAttack") == 0.0f)
					{
						useItem("f_wtb1");
						mChar.addTimeOut("nAttack", 1f);
					}
					return;
				}
				Vector3 vector = (Vector3)targetArray[0];
				Vector3 v = Math.vFlat(vector - transform_0.position);
				Vector3 value = v.normalized;
				GameObject gameObject = RuntimeServices.Coerce(targetArray[1], typeof(GameObject)) as GameObject;
				// The combo can start from standby, from run, or while the rollAround command is
				// still running.
				if (mChar.actionState == "standby" || mChar.actionState == "run" || (mChar.actionState == "attack" && mChar.myCommand == "rollAround"))
				{
					// A delayQi status above 0 replaces the first hit with RPC_qiStrike2 at that
					// status level, and the event name carries the level.
					int statusLv = mChar.getStatusLv("delayQi");
					if (statusLv > 0)
					{
						StartCoroutine(RPC_qiStrike2(transform_0.position, value, 0, statusLv));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent(RuntimeServices.op_Addition("RPC_qiStrike2", statusLv), transform_0.position, value, 0);
						}
					}
					else if (mChar.isTimeOut("nAttack") == 0.0f)
					{
						// The first hit also requires the nAttack timeout to be clear, meaning
						// isTimeOut returns 0.
						StartCoroutine(RPC_nAttack1(transform_0.position, value, 0));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_nAttack1", transform_0.position, value, 0);
						}
					}
				}
				else if (mChar.actionState == "attack" && mChar.myCommand == "nAttack1")
				{
					// Hit 2 needs skill 101 and a press strictly between 0.3 and 0.8 seconds after
					// actionTime. With actionTime at 10.0, a press at 10.5 continues the combo,
					// while presses at 10.2 or 10.9 are ignored.
					if (!mChar.hasSkill(101) || !(Time.time > mChar.actionTime + 0.3f) || !(Time.time < mChar.actionTime + 0.8f))
					{
						return;
					}
					StartCoroutine(RPC_nAttack2(transform_0.position, value, 0));
					if (!PhotonClient.IsInitialized())
					{
						return;
					}
					ActionEvent("RPC_nAttack2", transform_0.position, value, 0);
				}
				else if (mChar.actionState == "attack" && mChar.myCommand == "nAttack2")
				{
					// Hit 3 needs skill 102 and a press strictly between 1.0 and 1.44 seconds
					// after actionTime.
					if (!mChar.hasSkill(102) || !(Time.time > mChar.actionTime + 1f) || !(Time.time < mChar.actionTime + 1.44f))
					{
						return;
					}
					StartCoroutine(RPC_nAttack3(transform_0.position, value, 0));
					if (!PhotonClient.IsInitialized())
					{
						return;
					}
					ActionEvent("RPC_nAttack3", transform_0.position, value, 0);
				}
				else if (mChar.actionState == "attack" && mChar.myCommand == "nAttack3")
				{
					// Hit 4 needs skill 103 and a press more than 1.7 seconds after actionTime.
					// There is no upper limit on the window.
					if (!mChar.hasSkill(103) || !(Time.time > mChar.actionTime + 1.7f))
					{
						return;
					}
					StartCoroutine(RPC_nAttack4(transform_0.position, value, 0));
					if (!PhotonClient.IsInitialized())
					{
						return;
					}
					ActionEvent("RPC_nAttack4", transform_0.position, value, 0);
				}
				else
				{
					// Hit 5 needs the nAttack4 command, skill 104, and a press more than 2.6
					// seconds after actionTime. Any other state ends here without acting.
					if (!(mChar.actionState == "attack") || !(mChar.myCommand == "nAttack4") || !mChar.hasSkill(104) || !(Time.time > mChar.actionTime + 2.6f))
					{
						return;
					}
					StartCoroutine(RPC_nAttack5(transform_0.position, value, 0));
					if (!PhotonClient.IsInitialized())
					{
						return;
					}
					ActionEvent("RPC_nAttack5", transform_0.position, value, 0);
				}
			}
		}
	}

	/// <summary>
	/// The RPC_nAttack methods wrap iterator objects as enumerators for StartCoroutine. Only
	/// nAttack1 passes mPos, and tID is not passed on by any of them.
	/// </summary>
	public virtual IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Panda.RPC_nAttack1Iterator(mPos, tDir, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_nAttack2(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Panda.RPC_nAttack2Iterator(tDir, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_nAttack3(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Panda.RPC_nAttack3Iterator(tDir, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_nAttack4(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Panda.RPC_nAttack4Iterator(tDir, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_nAttack5(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Panda.RPC_nAttack5Iterator(this).GetEnumerator();
	}

	/// <summary>
	/// Loads the hit effect on first use and caches it in nAttackHit1Prefab. If the load fails the
	/// field stays null, so the load is tried again on every hit and an error is logged each time.
	/// The effect is spawned with the character's rotation, not hitDir.
	/// </summary>
	public virtual void RPC_nAttack1_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (nAttackHit1Prefab == null)
		{
			nAttackHit1Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/nAttack_hit1");
		}
		if (nAttackHit1Prefab != null)
		{
			UnityEngine.Object.Instantiate(nAttackHit1Prefab, hitPos, transform_0.rotation);
		}
		else
		{
			Debug.LogError("Effect nAttack_hit1 not found");
		}
		// The sound is limited to one play per 0.1 seconds, while the effect is spawned for every
		// hit. Hits at 5.00, 5.05 and 5.12 play sound at 5.00 and 5.12 only.
		if (!(Time.time > nextHit1SoundTime))
		{
			return;
		}
		nextHit1SoundTime = Time.time + 0.1f;
		if (nAttackHit1Sound == null)
		{
			nAttackHit1Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Sounds/nAttack_hit1", typeof(AudioClip));
		}
		if (nAttackHit1Sound != null)
		{
			audio.PlayOneShot(nAttackHit1Sound);
		}
		else
		{
			Debug.Log("Cannot find nAttack_hit1 sound");
		}
	}

	public virtual void RPC_nAttack2_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (nAttackHit2Prefab == null)
		{
			nAttackHit2Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/nAttack_hit2");
		}
		if (nAttackHit2Prefab != null)
		{
			UnityEngine.Object.Instantiate(nAttackHit2Prefab, hitPos, transform_0.rotation);
		}
		else
		{
			Debug.LogError("Effect nAttack_hit2 not found");
		}
		// Same 0.1 s sound limit as hit 1, using its own timer nextHit2SoundTime.
		if (!(Time.time > nextHit2SoundTime))
		{
			return;
		}
		nextHit2SoundTime = Time.time + 0.1f;
		if (nAttackHit2Sound == null)
		{
			nAttackHit2Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Sounds/nAttack_hit2", typeof(AudioClip));
		}
		if (nAttackHit2Sound != null)
		{
			audio.PlayOneShot(nAttackHit2Sound);
		}
		else
		{
			Debug.Log("Cannot find nAttack_hit2 sound");
		}
	}

	/// <summary>
	/// Starts a charged attack, but only from standby or run.
	/// </summary>
	public virtual void doBeginCharge(UnityScript.Lang.Array targetArray)
	{
		checked
		{
			if (mChar.isMine)
			{
				Vector3 vector = (Vector3)targetArray[0];
				Vector3 vector2 = Math.vFlat(vector - transform_0.position).normalized;
				GameObject gameObject = RuntimeServices.Coerce(targetArray[1], typeof(GameObject)) as GameObject;
				if (!(mChar.actionState == "standby") && !(mChar.actionState == "run"))
				{
					return;
				}
				// An active ashura status replaces the charge with RPC_ashuraFist at that status
				// level.
				int statusLv = mChar.getStatusLv("ashura");
				if (statusLv > 0)
				{
					StartCoroutine(RPC_ashuraFist(transform_0.position, vector2, 0, statusLv));
					if (PhotonClient.IsInitialized())
					{
						ActionEvent(RuntimeServices.op_Addition("RPC_ashuraFist", statusLv), transform_0.position, vector2, 0);
					}
				}
				else if (mChar.isTimeOut("cAttack") == 0.0f && mChar.hasSkill(111) && !(mChar.actionTime + 0.1f > Time.time))
				{
					// The charge needs the cAttack timeout to be clear, skill 111, and at least
					// 0.1 seconds since actionTime.
					StartCoroutine(RPC_cAttack1(transform_0.position, vector2, 0));
					if (PhotonClient.IsInitialized())
					{
						ActionEvent("RPC_cAttack1", transform_0.position, vector2, 0);
					}
				}
			}
		}
	}

	public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray)
	{
		checked
		{
			if (mChar.isMine)
			{
				Vector3 vector = (Vector3)targetArray[0];
				// This direction is flattened but not normalized, so its length is the distance to
				// the aim point.
				Vector3 tDir = Math.vFlat(vector - transform_0.position);
				RuntimeServices.Coerce(targetArray[1], typeof(GameObject));
				// Release acts only while the cAttack1 command is running. A release in any other
				// state does nothing.
				if (mChar.actionState == "attack" && mChar.myCommand == "cAttack1")
				{
					StartCoroutine(RPC_cAttack0(transform_0.position, tDir, 0));
					if (PhotonClient.IsInitialized())
					{
						ActionEvent("RPC_cAttack0", transform_0.position, tDir, 0);
					}
				}
			}
		}
	}

	/// <summary>
	/// Passes position, direction and target id through to doCharge via RPC_cAttack1Iterator.
	/// </summary>
	public virtual IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Panda.RPC_cAttack1Iterator(mPos, tDir, tID, this).GetEnumerator();
	}

	/// <summary>
	/// RPC_cAttack0Iterator passes only mPos to doReady, so the direction and target id are not
	/// used.
	/// </summary>
	public virtual IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Panda.RPC_cAttack0Iterator(mPos, this).GetEnumerator();
	}

	/// <summary>
	/// The level sLv reaches doRoll through RPC_rollIterator. The target id is not passed on.
	/// </summary>
	public virtual IEnumerator RPC_roll(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new Panda.RPC_rollIterator(mPos, tDir, sLv, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_rollAround(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Panda.RPC_rollAroundIterator(mPos, tDir, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_threeStep(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new Panda.RPC_threeStepIterator(mPos, tDir, sLv, this).GetEnumerator();
	}

	/// <summary>
	/// The effect is turned to face hitDir. It has no sound and no rate limit, unlike the basic hit
	/// methods.
	/// </summary>
	public virtual void RPC_threeStep_hit(Vector3 hitPos, Vector3 hitDir, int tID)
	{
		if (threeStepHitPrefab == null)
		{
			threeStepHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/threeStep_hit");
		}
		if (threeStepHitPrefab != null)
		{
			UnityEngine.Object.Instantiate(threeStepHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		}
		else
		{
			Debug.LogError("Cannot find threeStep_hit Effect");
		}
	}

	/// <summary>
	/// The level sLv and the direction are passed to the rushingFalcon iterator. The target id is
	/// not passed on.
	/// </summary>
	public virtual IEnumerator RPC_rushingFalcon(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new Panda.RPC_rushingFalconIterator(mPos, tDir, sLv, this).GetEnumerator();
	}
	// The coroutine classes named above, each running the method that holds its body.
	internal sealed class RPC_nAttack3Iterator : Routine { public RPC_nAttack3Iterator(Vector3 tDir, Panda self_) : base(self_.nAttack3(tDir)) {} }
	/// <summary>
	/// Each constructor calls the body method at once and hands the enumerator it returns to the
	/// Routine base constructor.
	/// </summary>
	internal sealed class RPC_nAttack4Iterator : Routine { public RPC_nAttack4Iterator(Vector3 tDir, Panda self_) : base(self_.nAttack4(tDir)) {} }
	internal sealed class RPC_nAttack5Iterator : Routine { public RPC_nAttack5Iterator(Panda self_) : base(self_.nAttack5()) {} }
	internal sealed class RPC_cAttack1Iterator : Routine { public RPC_cAttack1Iterator(Vector3 mPos, Vector3 tDir, int tID, Panda self_) : base(self_.doCharge(mPos, tDir, tID)) {} }
	internal sealed class RPC_cAttack0Iterator : Routine { public RPC_cAttack0Iterator(Vector3 mPos, Panda self_) : base(self_.doReady(mPos)) {} }
	internal sealed class RPC_rollIterator : Routine { public RPC_rollIterator(Vector3 mPos, Vector3 tDir, int sLv, Panda self_) : base(self_.doRoll(mPos, tDir, sLv)) {} }
	/// <summary>
	/// The rollAround body gets position and direction only, which matches doSkill always passing 0
	/// as the target id.
	/// </summary>
	internal sealed class RPC_rollAroundIterator : Routine { public RPC_rollAroundIterator(Vector3 mPos, Vector3 tDir, Panda self_) : base(self_.doRollAround(mPos, tDir)) {} }
}

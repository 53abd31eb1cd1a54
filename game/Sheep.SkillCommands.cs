/*
 * Turns the local player's input into sheep-hero actions: skills, normal attacks and charged
 * attacks. Each doX entry point returns at once unless mChar.isMine, then checks
 * mChar.actionState, timeouts and learned skills, and picks one action. The chosen action always
 * runs locally first, through StartCoroutine or a direct call. Only after that, and only when
 * PhotonClient.IsInitialized(), is it sent on by ActionEvent under the same RPC_ name. A skill
 * refused after its cost was paid is refunded through returnMPSP, and the coroutine classes at the
 * end bind each RPC_ entry to the iterator that holds its body.
 */
using System;
using UnityEngine;
using System.Collections;

public partial class Sheep : MonoBehaviour
{
	/// <summary>
	/// skillArray is read by index: [0] is the skill key string, [1] the aimed world point as a
	/// Vector3, and [2] the picked GameObject, which may be null. The chain of string tests below
	/// picks one skill, and each branch ends in return, so at most one action runs per call.
	/// </summary>
	public virtual void doSkill(UnityScript.Lang.Array skillArray)
	{
		if (!mChar.isMine)
		{
			return;
		}
		// Confusion is rolled before the action-state check, so it can fire even when the sheep is
		// busy. The chance is (level * 6 + 6) percent against Random.Range(0, 100), which gives 0
		// to 99: at level 2 the threshold is 18, so values 0 to 17 give an 18% chance. On a hit
		// the skill is not cast; the fixed-argument RPC_AddDamage call runs and the skill's
		// cooldown key is set to 30 seconds.
		if (mChar.hasStatus("confuse") && UnityEngine.Random.Range(0, 100) < mChar.getStatusLv("confuse") * 6 + 6)
		{
			mChar.RPC_AddDamage(-87, 0, 0, 0, Vector3.zero, mChar.ActorNr);
			mChar.addTimeOut(SkillData.getSkillCD((string)skillArray[0]), 30f);
			return;
		}
		string text = (string)skillArray[0];
		Vector3 vector = (Vector3)skillArray[1];
		// The aim direction is flattened with Math.vFlat before it is normalized, so skills face
		// along the ground even when the aimed point is higher or lower.
		Vector3 normalized = Math.vFlat(vector - transform_0.position).normalized;
		GameObject gameObject = (GameObject)skillArray[2];
		CharacterControl characterControl = null;
		// num stays 0 unless the picked object carries a CharacterControl. Branches test num == 0
		// to mean no valid target, which also guarantees characterControl is non-null wherever num
		// is nonzero.
		int num = 0;
		if (gameObject)
		{
			characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
		}
		if (characterControl)
		{
			num = characterControl.ActorNr;
		}
		// Skills are accepted only from standby, run or emotion, so a skill pressed during an
		// attack or another cast is silently dropped.
		if (!(mChar.actionState == "standby") && !(mChar.actionState == "run") && !(mChar.actionState == "emotion"))
		{
			return;
		}
		// num2 is the skill level and defaults to 1. Branches with only two levels raise it to 2
		// just for their "2" key, so unknown suffixes fall back to level 1.
		int num2 = 1;
		string text2 = text;
		if (text2 == "shp_heal4" || text2 == "shp_heal3" || text2 == "shp_heal2" || text2 == "shp_heal1")
		{
			// The level is read from the key's last character: "shp_heal3" gives 3.
			num2 = text2 == "shp_heal4" ? 4 : (text2 == "shp_heal3" ? 3 : (text2 == "shp_heal2" ? 2 : 1));
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				// When the target is the caster itself, the aim vector from the caster to its own
				// position is near zero and normalizes to zero. The facing direction is used
				// instead so the cast still has a valid heading.
				normalized = transform_0.forward;
			}
			// The local coroutine starts before the network send, so the caster sees the cast even
			// when offline. The network event name joins the base name and the level, for example
			// "RPC_heal" + 2 gives "RPC_heal2".
			StartCoroutine(RPC_cast1("heal", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_heal" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_bless4" || text2 == "shp_bless3" || text2 == "shp_bless2" || text2 == "shp_bless1")
		{
			num2 = text2 == "shp_bless4" ? 4 : (text2 == "shp_bless3" ? 3 : (text2 == "shp_bless2" ? 2 : 1));
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_cast1("bless", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_bless" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_quickHeal4" || text2 == "shp_quickHeal3" || text2 == "shp_quickHeal2" || text2 == "shp_quickHeal1")
		{
			num2 = text2 == "shp_quickHeal4" ? 4 : (text2 == "shp_quickHeal3" ? 3 : (text2 == "shp_quickHeal2" ? 2 : 1));
			// Quick heal is called directly instead of as a coroutine, and unlike heal it accepts
			// num == 0, so it casts with no picked target.
			RPC_quickHeal(transform_0.position, normalized, num, num2);
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_quickHeal" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_allHeal2" || text2 == "shp_allHeal1")
		{
			if (text2 == "shp_allHeal2")
			{
				num2 = 2;
			}
			// The all-target heal ignores the aimed direction and always sends the caster's
			// facing.
			StartCoroutine(RPC_cast1("allHeal", transform_0.position, transform_0.forward, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_allHeal" + num2, transform_0.position, transform_0.forward, num);
			return;
		}
		if (text2 == "shp_pacify2" || text2 == "shp_pacify1")
		{
			if (text2 == "shp_pacify2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_cast1("pacify", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_pacify" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_sleep2" || text2 == "shp_sleep1")
		{
			if (text2 == "shp_sleep2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			// Sleep has no self-target check, so casting on oneself keeps the normalized aim
			// vector as it stands.
			StartCoroutine(RPC_cast1("sleep", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_sleep" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_clear2" || text2 == "shp_clear1")
		{
			if (text2 == "shp_clear2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_cast1("clear", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_clear" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_cleanse1")
		{
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_cast1("cleanse", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_cleanse" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_allCleanse1")
		{
			// The all-target cleanse needs no target and sends whatever num holds, including 0.
			StartCoroutine(RPC_cast1("allCleanse", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_allCleanse" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_overHeal2" || text2 == "shp_overHeal1")
		{
			if (text2 == "shp_overHeal2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			StartCoroutine(RPC_cast1("overHeal", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_overHeal" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_revive2" || text2 == "shp_revive1")
		{
			if (text2 == "shp_revive2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			// Revive checks run in a fixed order, and the first failure shows a message and
			// refunds the cost. characterControl is non-null here because num != 0 was checked
			// above.
			if (characterControl.actionState != "dead")
			{
				((Camera.main)).SendMessage("newGameMessage", "Can only use revive on dead target");
				returnMPSP(text);
				return;
			}
			// actionTime holds the time the target entered its current state. With a death at time
			// 100, revive is refused until Time.time reaches 105.
			if (!(Time.time >= characterControl.actionTime + 5f))
			{
				((Camera.main)).SendMessage("newGameMessage", "Must wait 5 seconds before reviving dead target");
				returnMPSP(text);
				return;
			}
			if (!characterControl.isPlayer)
			{
				((Camera.main)).SendMessage("newGameMessage", "Can only use revive on dead player");
				returnMPSP(text);
				return;
			}
			// Friend or foe is judged by comparing mOriginalLayer, not the current layer.
			if (characterControl.mOriginalLayer != mChar.mOriginalLayer)
			{
				((Camera.main)).SendMessage("newGameMessage", "Cannot revive enemy target");
				returnMPSP(text);
				return;
			}
			// Transformed, summoned and child characters are refused even when dead, same-side
			// players.
			if (characterControl.isTransform || characterControl.isSummon || characterControl.isChild)
			{
				((Camera.main)).SendMessage("newGameMessage", "That target is invalid");
				returnMPSP(text);
				return;
			}
			StartCoroutine(RPC_cast1("revive", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_revive" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_revert1")
		{
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_cast1("revert", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_revert" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_holyLight2" || text2 == "shp_holyLight1")
		{
			if (text2 == "shp_holyLight2")
			{
				num2 = 2;
			}
			// Holy light needs no target. With nothing picked it fires along the caster's facing.
			if (!gameObject)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_holyLight(transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_holyLight" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_lightBind4" || text2 == "shp_lightBind3" || text2 == "shp_lightBind2" || text2 == "shp_lightBind1")
		{
			num2 = text2 == "shp_lightBind4" ? 4 : (text2 == "shp_lightBind3" ? 3 : (text2 == "shp_lightBind2" ? 2 : 1));
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_cast1("lightBind", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_lightBind" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_illuminate4" || text2 == "shp_illuminate3" || text2 == "shp_illuminate2" || text2 == "shp_illuminate1")
		{
			num2 = text2 == "shp_illuminate4" ? 4 : (text2 == "shp_illuminate3" ? 3 : (text2 == "shp_illuminate2" ? 2 : 1));
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_cast1("illuminate", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_illuminate" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_feather2" || text2 == "shp_feather1")
		{
			if (text2 == "shp_feather2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_cast1("feather", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_feather" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_allFeather2" || text2 == "shp_allFeather1")
		{
			if (text2 == "shp_allFeather2")
			{
				num2 = 2;
			}
			StartCoroutine(RPC_cast1("allFeather", transform_0.position, transform_0.forward, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_allFeather" + num2, transform_0.position, transform_0.forward, num);
			return;
		}
		if (text2 == "shp_divinitySword2" || text2 == "shp_divinitySword1")
		{
			if (text2 == "shp_divinitySword2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			StartCoroutine(RPC_cast1("divinitySword", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_divinitySword" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_divinitySpear2" || text2 == "shp_divinitySpear1")
		{
			if (text2 == "shp_divinitySpear2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			StartCoroutine(RPC_cast1("divinitySpear", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_divinitySpear" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_sealOfDefense2" || text2 == "shp_sealOfAttack1")
		{
			if (text2 == "shp_sealOfDefense2")
			{
				num2 = 2;
			}
			// A new seal must keep at least 12 units from each of the three existing seal slots:
			// 144 is 12 squared, compared against sqrMagnitude. A seal 10 units away gives 100 <
			// 144 and is refused with a refund. Empty slots are skipped by the bool tests.
			if ((bool)firstSeal)
			{
				if (!((firstSeal.transform.position - transform_0.position).sqrMagnitude >= 144f))
				{
					((Camera.main)).SendMessage("newGameMessage", "Cannot place seal : too close to another seal");
					returnMPSP(text);
					return;
				}
			}
			if ((bool)secondSeal)
			{
				if (!((secondSeal.transform.position - transform_0.position).sqrMagnitude >= 144f))
				{
					((Camera.main)).SendMessage("newGameMessage", "Cannot place seal : too close to another seal");
					returnMPSP(text);
					return;
				}
			}
			if ((bool)thirdSeal)
			{
				if (!((thirdSeal.transform.position - transform_0.position).sqrMagnitude >= 144f))
				{
					((Camera.main)).SendMessage("newGameMessage", "Cannot place seal : too close to another seal");
					returnMPSP(text);
					return;
				}
			}
			// Seals always use the caster's facing, not the aimed direction.
			StartCoroutine(RPC_seal(transform_0.position, transform_0.forward, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_seal" + num2, transform_0.position, transform_0.forward, num);
			return;
		}
		if (text2 == "shp_repel2" || text2 == "shp_repel1")
		{
			if (text2 == "shp_repel2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_cast1("repel", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_repel" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_reverse2" || text2 == "shp_reverse1")
		{
			if (text2 == "shp_reverse2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			if (num == mChar.ActorNr)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_cast1("reverse", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_reverse" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_soulOfArms2" || text2 == "shp_soulOfArms1")
		{
			if (text2 == "shp_soulOfArms2")
			{
				num2 = 2;
			}
			if (num == 0)
			{
				return;
			}
			StartCoroutine(RPC_cast1("soulOfArms", transform_0.position, normalized, num, num2));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_soulOfArms" + num2, transform_0.position, normalized, num);
			return;
		}
		if (text2 == "shp_purifyingTear5")
		{
			// Level-5 skills send event names with no level suffix, and purifying tear and lullaby
			// neither require a target nor use the aimed direction.
			StartCoroutine(RPC_purifyingTear(transform_0.position, transform_0.forward, num));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_purifyingTear", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "shp_lullaby5")
		{
			StartCoroutine(RPC_lullaby(transform_0.position, transform_0.forward, num));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_lullaby", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "shp_divinityAxe5")
		{
			// divinityAxe passes the fixed level 5 into the shared RPC_cast1 while its network
			// event name has no level.
			StartCoroutine(RPC_cast1("divinityAxe", transform_0.position, normalized, num, 5));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_divinityAxe", transform_0.position, normalized, num);
			}
			return;
		}
		if (text2 == "shp_edenSanctuary5")
		{
			// Eden Sanctuary is refused, with a refund, unless activeSeal is set. It always
			// sends target 0 and ignores any picked target.
			if (!activeSeal)
			{
				((Camera.main)).SendMessage("newGameMessage", "Need a seal in place");
				returnMPSP(text);
				return;
			}
			StartCoroutine(RPC_edenSanctuary(transform_0.position, transform_0.forward, 0));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_edenSanctuary", transform_0.position, transform_0.forward, 0);
			}
			return;
		}
		if (text2 == "shp_bookBash5")
		{
			// Book bash falls back to facing when nothing is picked, when the caster picked
			// itself, or when the autoAimSkill preference is 0. That preference defaults to 1 when
			// unset, so auto-aim is on by default.
			if (!gameObject || gameObject == this.gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
			{
				normalized = transform_0.forward;
			}
			StartCoroutine(RPC_bookBash(transform_0.position, normalized, num));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_bookBash", transform_0.position, normalized, num);
			}
			return;
		}
		if (text2 == "shp_worldEncarta5")
		{
			StartCoroutine(RPC_cast1("worldEncarta", transform_0.position, normalized, num, 5));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_worldEncarta", transform_0.position, normalized, num);
			}
			return;
		}
		// The sup_ skills below take no level, always use the caster's facing, and skip the num ==
		// 0 check. Some run as coroutines and others as plain calls, matching each RPC method's
		// return type.
		if (text2 == "sup_obsidianFang")
		{
			StartCoroutine(RPC_obsidianFang(transform_0.position, transform_0.forward, num));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_obsidianFang", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_stunningGround")
		{
			RPC_stunningGround(transform_0.position, transform_0.forward, num);
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_stunningGround", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_psalmOfEnergy")
		{
			RPC_psalmOfEnergy(transform_0.position, transform_0.forward, num);
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_psalmOfEnergy", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_seaAegis")
		{
			RPC_seaAegis(transform_0.position, transform_0.forward, num);
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_seaAegis", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_assassinate")
		{
			StartCoroutine(RPC_assassinate(transform_0.position, transform_0.forward, num));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_assassinate", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_zephyrLore")
		{
			RPC_zephyrLore(transform_0.position, transform_0.forward, num);
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_zephyrLore", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_mineWalker")
		{
			StartCoroutine(RPC_mineWalker(transform_0.position, transform_0.forward, num));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_mineWalker", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_replenishment")
		{
			RPC_replenishment(transform_0.position, transform_0.forward, num);
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_replenishment", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_elementalBound")
		{
			RPC_elementalBound(transform_0.position, transform_0.forward, num);
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_elementalBound", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_divineChannel")
		{
			StartCoroutine(RPC_divineChannel(transform_0.position, transform_0.forward, num));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_divineChannel", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_astralShift")
		{
			RPC_astralShift(transform_0.position, transform_0.forward, num);
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_astralShift", transform_0.position, transform_0.forward, num);
			}
			return;
		}
		if (text2 == "sup_bloodCarnage")
		{
			RPC_bloodCarnage(transform_0.position, transform_0.forward, num);
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_bloodCarnage", transform_0.position, transform_0.forward, num);
			}
		}
	}
	
	/// <summary>
	/// The refund reads the skill's SP and MP values from SkillData and applies the same reductions
	/// that skills 404 and 414 give. Skill 404 halves SP rounding up, and skill 414 takes 80% of MP
	/// rounding up.
	/// </summary>
	public virtual void returnMPSP(string skillName)
	{
		int num = SkillData.getSkillSP(skillName);
		int num2 = SkillData.getSkillMP(skillName);
		if (mChar.hasSkill(404))
		{
			num = Mathf.CeilToInt(0.5f * (float)num);
		}
		if (mChar.hasSkill(414))
		{
			num2 = Mathf.CeilToInt(0.8f * (float)num2);
		}
		// SP is given back only when the adjusted value is negative, adding its magnitude; MP only
		// when it is positive. For example, SP -20 with skill 404 becomes ceil(-10) = -10 and adds
		// 10 SP, while MP 30 with skill 414 becomes ceil(24) = 24 and adds 24 MP.
		if (num < 0)
		{
			mChar.sp = mChar.sp + Mathf.Abs(num);
		}
		if (num2 > 0)
		{
			mChar.mp = mChar.mp + num2;
		}
	}
	
	/// <summary>
	/// targetArray[0] is the aimed point and [1] the picked object. From standby or run this starts
	/// the first hit. Pressed again during an attack, it chains to the second or third hit when the
	/// matching skill is learned and the timing window fits.
	/// </summary>
	public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
	{
		if (!mChar.isMine)
		{
			return;
		}
		// When Game.mGameCode equals 967, the attack is replaced by using item "f_wtb1", at most
		// once per 1-second "nAttack" timeout, and nothing else runs.
		if (Game.mGameCode == 967)
		{
			if (mChar.isTimeOut("nAttack") == 0f)
			{
				useItem("f_wtb1");
				mChar.addTimeOut("nAttack", 1f);
			}
			return;
		}
		Vector3 vector = (Vector3)targetArray[0];
		// vector2 is not normalized here. When the aimed point is closer than 2 units
		// (sqrMagnitude below 4), it is replaced by a flat vector of length 4 plus one unit up. A
		// point 1 unit ahead on x becomes (4, 1, 0).
		Vector3 vector2 = vector - transform_0.position;
		if (!(vector2.sqrMagnitude >= 4f))
		{
			vector2 = Math.vFlat(4f * vector2.normalized) + Vector3.up;
		}
		GameObject gameObject = (GameObject)targetArray[1];
		CharacterControl characterControl = null;
		int num = 0;
		// Only objects on a different layer from the sheep count as targets, so same-layer picks
		// leave num at 0.
		if (gameObject && gameObject.layer != this.gameObject.layer)
		{
			characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			if (characterControl)
			{
				num = characterControl.ActorNr;
			}
		}
		if (!(mChar.actionState == "standby") && !(mChar.actionState == "run"))
		{
			if (mChar.actionState == "attack" && mChar.myCommand == "nAttack1")
			{
				// The second hit needs skill 101, the current command nAttack1, and a press
				// strictly between 0.3 and 0.7 seconds after actionTime. A press at 0.2 or 0.8
				// seconds is ignored.
				if (!mChar.hasSkill(101) || !(Time.time > mChar.actionTime + 0.3f) || !(Time.time < mChar.actionTime + 0.7f))
				{
					return;
				}
				StartCoroutine(RPC_nAttack2(transform_0.position, vector2, num));
				if (!PhotonClient.IsInitialized())
				{
					return;
				}
				ActionEvent("RPC_nAttack2", transform_0.position, vector2, num);
				return;
			}
			if (!(mChar.actionState == "attack"))
			{
				return;
			}
			if (!(mChar.myCommand == "nAttack2"))
			{
				return;
			}
			// The third hit needs skill 102, the current command nAttack2, and more than 1 second
			// since actionTime.
			if (!mChar.hasSkill(102))
			{
				return;
			}
			if (Time.time <= mChar.actionTime + 1f)
			{
				return;
			}
			StartCoroutine(RPC_nAttack3(transform_0.position, vector2, num));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_nAttack3", transform_0.position, vector2, num);
			return;
		}
		// The first hit from standby or run is blocked while the "nAttack" timeout is still
		// running (nonzero).
		if (mChar.isTimeOut("nAttack") != 0f)
		{
			return;
		}
		StartCoroutine(RPC_nAttack1(transform_0.position, vector2, num));
		if (!PhotonClient.IsInitialized())
		{
			return;
		}
		ActionEvent("RPC_nAttack1", transform_0.position, vector2, num);
	}
	
	/// <summary>
	/// The attack bodies are the iterator methods nAttack, nAttackEx and nAttackBack.
	/// </summary>
	public virtual IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttackRoutine(mPos, tDir, tID, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_nAttack2(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttackExRoutine(mPos, tDir, tID, this).GetEnumerator();
	}
	
	public virtual IEnumerator RPC_nAttack3(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttackBackRoutine(mPos, tDir, tID, this).GetEnumerator();
	}
	
	public virtual void RPC_nAttack_fire(Vector3 firePos, Vector3 fireDir, int targetID)
	{
		// The effect prefab and sound are loaded from Resources only on first use and cached in
		// fields, so later shots skip the load. A missing asset only logs an error and the rest
		// still runs.
		if (!nAttackEffect)
		{
			nAttackEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/nAttack", typeof(GameObject));
		}
		if ((bool)nAttackEffect)
		{
			GameObject gameObject = (GameObject)Instantiate(nAttackEffect, firePos, Quaternion.LookRotation(fireDir));
			ProjectileControl projectileControl = (ProjectileControl)gameObject.GetComponent(typeof(ProjectileControl));
			// The projectile is tagged with the caster's ActorNr. Its lifetime scales with
			// rangeMod: 1.7 * 1.2 gives 2.04 seconds.
			projectileControl.Init(mChar.ActorNr);
			projectileControl.life = 1.7f * mChar.rangeMod;
		}
		else
		{
			Debug.LogError("Cannot find nAttack Effect");
		}
		if (!nAttackSound)
		{
			nAttackSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Sounds/nAttack", typeof(AudioClip));
		}
		if ((bool)nAttackSound)
		{
			this.audio.PlayOneShot(nAttackSound, 0.7f);
		}
		else
		{
			Debug.LogError("Cannot find nAttack sound");
		}
	}
	
	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		// The hit sound plays the clip held in nAttackSound, with no load step of its own.
		this.audio.PlayOneShot(nAttackSound, 0.7f);
		if (!nAttackHitEffect)
		{
			nAttackHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/nAttack_hit", typeof(GameObject));
		}
		if ((bool)nAttackHitEffect)
		{
			Instantiate(nAttackHitEffect, hitPos, Quaternion.LookRotation(hitDir));
		}
		else
		{
			Debug.LogError("Cannot find nAttack_hit Effect");
		}
	}
	
	public virtual void doBeginCharge(UnityScript.Lang.Array targetArray)
	{
		if (!mChar.isMine)
		{
			return;
		}
		// Charging starts only from standby or run, with the "cAttack" timeout at zero, skill 111
		// learned and at least 0.1 seconds since actionTime. The event always carries target 0.
		Vector3 vector2 = (Vector3)targetArray[0];
		Vector3 vector = Math.vFlat(vector2 - transform_0.position).normalized;
		if (!(mChar.actionState == "standby"))
		{
			if (!(mChar.actionState == "run"))
			{
				return;
			}
		}
		if (mChar.isTimeOut("cAttack") != 0f)
		{
			return;
		}
		if (!mChar.hasSkill(111))
		{
			return;
		}
		if (mChar.actionTime + 0.1f > Time.time)
		{
			return;
		}
		StartCoroutine(RPC_cAttack1(transform_0.position, vector, 0));
		if (!PhotonClient.IsInitialized())
		{
			return;
		}
		ActionEvent("RPC_cAttack1", transform_0.position, vector, 0);
	}
	
	public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray)
	{
		if (!mChar.isMine)
		{
			return;
		}
		Vector3 vector = (Vector3)targetArray[0];
		Vector3 vector2 = Math.vFlat(vector - transform_0.position).normalized;
		GameObject gameObject = (GameObject)targetArray[1];
		CharacterControl characterControl;
		// Release acts only while the sheep is in the attack state under command cAttack1. Any
		// other state ignores the release.
		if (!(mChar.actionState == "attack") || !(mChar.myCommand == "cAttack1"))
		{
			return;
		}
		// A charge released within 2 seconds of actionTime, or any release while Game.mGameType is
		// 4 or lower, becomes RPC_cAttack0 instead of the full charged attack.
		if (mChar.actionTime + 2f > Time.time || Game.mGameType <= 4)
		{
			StartCoroutine(RPC_cAttack0(transform_0.position, vector2, 0));
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			ActionEvent("RPC_cAttack0", transform_0.position, vector2, 0);
			return;
		}
		if ((bool)gameObject)
		{
			// A held charge targets the picked object's ActorNr only when it is tagged "Player" or
			// "Enemy". Any other pick, or none, falls through to target 0.
			if (gameObject.tag == "Player" || gameObject.tag == "Enemy")
			{
				characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
				StartCoroutine(RPC_cAttack2(transform_0.position, vector2, characterControl.ActorNr));
				if (!PhotonClient.IsInitialized())
				{
					return;
				}
				ActionEvent("RPC_cAttack2", transform_0.position, vector2, characterControl.ActorNr);
				return;
			}
		}
		StartCoroutine(RPC_cAttack2(transform_0.position, vector2, 0));
		if (!PhotonClient.IsInitialized())
		{
			return;
		}
		ActionEvent("RPC_cAttack2", transform_0.position, vector2, 0);
	}
	
	/// <summary>
	/// The charge level is how many of skills 111 to 114 are learned, so it ranges from 0 to 4 and
	/// does not depend on their order.
	/// </summary>
	public virtual int getChargeAttackLv()
	{
		int num = 0;
		if (mChar.hasSkill(111))
		{
			num++;
		}
		if (mChar.hasSkill(112))
		{
			num++;
		}
		if (mChar.hasSkill(113))
		{
			num++;
		}
		if (mChar.hasSkill(114))
		{
			num++;
		}
		return num;
	}
	
	public virtual IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		// tID is accepted for the RPC signature but not passed on, since cAttack takes only
		// position and direction.
		return new CAttackRoutine(mPos, tDir, this).GetEnumerator();
	}
	// The coroutine classes named above, each running the method that holds its body.
	internal sealed class NAttackRoutine : Routine { public NAttackRoutine(Vector3 mPos, Vector3 tDir, int tID, Sheep self_) : base(self_.nAttack(mPos, tDir, tID)) {} }
	internal sealed class NAttackExRoutine : Routine { public NAttackExRoutine(Vector3 mPos, Vector3 tDir, int tID, Sheep self_) : base(self_.nAttackEx(mPos, tDir, tID)) {} }
	internal sealed class NAttackBackRoutine : Routine { public NAttackBackRoutine(Vector3 mPos, Vector3 tDir, int tID, Sheep self_) : base(self_.nAttackBack(mPos, tDir, tID)) {} }
	/// <summary>
	/// Unlike the three normal-attack routines, this one drops the target ID from its constructor.
	/// </summary>
	internal sealed class CAttackRoutine : Routine { public CAttackRoutine(Vector3 mPos, Vector3 tDir, Sheep self_) : base(self_.cAttack(mPos, tDir)) {} }
}

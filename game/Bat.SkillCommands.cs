/*
 * Turns the local player's skill and basic-attack input for this character into actions. doSkill
 * checks state and target, runs the matching RPC_ method locally and, when PhotonClient is
 * initialized, sends the same action by name through ActionEvent so other clients can replay it.
 * The target arrives as a GameObject in the input array and is reduced to the ActorNr of its
 * CharacterControl, with 0 meaning no target. Several rejected casts call returnMPSP to give back
 * SP and MP worked out from SkillData. doNormalAttack runs a three-step combo gated by skills and
 * time windows, and each existing illusion repeats every step from its own position.
 */
using UnityEngine;

public partial class Bat : MonoBehaviour
{
	/// <summary>
	/// Reads the trailing digit of a skill name as its level by subtracting the character code of
	/// '0', so "bat_curse3" gives 3. An empty name throws, and a last character that is not a digit
	/// gives an unrelated number; every case that calls this in doSkill ends in a digit.
	/// </summary>
	static int getCommandLevel (string skillName)
	{
		return skillName [skillName.Length - 1] - '0';
	}

	/// <summary>
	/// Expects skillArray to hold the skill name at index 0, the aimed point as a Vector3 at index
	/// 1 and the target GameObject, which may be null, at index 2. It acts only on the owning
	/// client and only while actionState is "standby", "run" or "emotion"; in any other state the
	/// input is dropped with no message and no refund.
	/// </summary>
	public virtual void doSkill (UnityScript.Lang.Array skillArray)
	{
		if (mChar.isMine)
		{
			// Confusion can replace the cast. The percent chance is status level times 6 plus 6,
			// so level 2 gives 18 and succeeds when Random.Range(0, 100) returns 0 to 17. On
			// success the skill's cooldown key gets a 30 second timeout and nothing is cast.
			if (mChar.hasStatus ("confuse") && (Random.Range (0, 100) < ((((mChar.getStatusLv ("confuse") * 6) + 6))))) {
				mChar.RPC_AddDamage (-87, 0, 0, 0, Vector3.zero, mChar.ActorNr);
				mChar.addTimeOut (SkillData.getSkillCD ((string)(skillArray [0])), 30f);
				return;
			}
			string text = (string)skillArray [0];
			Vector3 vector;
			vector = ((Vector3)(skillArray [1]));
			Vector3 normalized;
			// Aim direction from the caster to the aimed point: the offset is passed through
			// Math.vFlat, then normalized. Most targeted casts use this, while self-centred skills
			// use myTransform.forward instead.
			normalized = (Math.vFlat (vector - myTransform.position)).normalized;
			GameObject gameObject;
			gameObject = null;
			int num;
			num = 0;
			gameObject = (GameObject)(skillArray [2]);
			CharacterControl characterControl;
			characterControl = null;
			// num stays 0 when there is no target object or the object has no CharacterControl.
			// The many "num == 0" checks below rely on this and return silently without a refund.
			if ((bool)gameObject) {
				characterControl = (CharacterControl)gameObject.GetComponent (typeof(CharacterControl));
			}
			if ((bool)characterControl) {
				num = characterControl.ActorNr;
			}
			if ((mChar.actionState == "standby") || (mChar.actionState == "run") || (mChar.actionState == "emotion")) {
				int myCommand;
				// Keeps the value 1 for cases that never call getCommandLevel, such as bat_swap1,
				// which therefore always casts and sends level 1.
				myCommand = 1;
				switch (text) {
				case "bat_massCast2":
				case "bat_massCast1":
					myCommand = getCommandLevel (text);
					// Casts follow one pattern: run the RPC_ method locally first, then send the
					// event named "RPC_" plus the skill and its level, for example
					// "RPC_massCast2". Skills that need time run as coroutines, the others are
					// called directly.
					RPC_massCast (myTransform.position, normalized, num, myCommand);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_massCast" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_phantomBane4":
				case "bat_phantomBane3":
				case "bat_phantomBane2":
				case "bat_phantomBane1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("phantomBane", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_phantomBane" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_shadowGaze4":
				case "bat_shadowGaze3":
				case "bat_shadowGaze2":
				case "bat_shadowGaze1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					RPC_shadowGaze (myTransform.position, normalized, num, myCommand);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_shadowGaze" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_dissolute2":
				case "bat_dissolute1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("dissolute", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_dissolute" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_corruption2":
				case "bat_corruption1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("corruption", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_corruption" + myCommand, myTransform.position, normalized, 0);
					}
					return;
				case "bat_curse4":
				case "bat_curse3":
				case "bat_curse2":
				case "bat_curse1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("curse", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_curse" + myCommand, myTransform.position, normalized, 0);
					}
					return;
				case "bat_echoes2":
				case "bat_echoes1":
					myCommand = getCommandLevel (text);
					StartCoroutine(RPC_echoes (myTransform.position, myTransform.forward, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_echoes" + myCommand, myTransform.position, myTransform.forward, 0);
					}
					return;
				case "bat_nightmare2":
				case "bat_nightmare1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("nightmare", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_nightmare" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_doom2":
				case "bat_doom1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("doom", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_doom" + myCommand, myTransform.position, normalized, 0);
					}
					return;
				case "bat_guardianOfTheNight2":
				case "bat_guardianOfTheNight1":
					myCommand = getCommandLevel (text);
					StartCoroutine(RPC_guardianOfTheNight (myTransform.position, myTransform.forward, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_guardianOfTheNight" + myCommand, myTransform.position, myTransform.forward, 0);
					}
					return;
				case "bat_mirageOrb4":
				case "bat_mirageOrb3":
				case "bat_mirageOrb2":
				case "bat_mirageOrb1": {
						// position is where the 6 unit spacing check below is measured, which is
						// the caster unless the comment below applies.
						myCommand = getCommandLevel (text);
						Vector3 position;
						position = myTransform.position;
						// With skill 403 the spacing check is measured around the targeted object
						// instead of the caster, and that position is stored in mirageOrbOrigin. Without
						// a target object mirageOrbOrigin is reset to zero.
						if (mChar.hasSkill (403)) {
							if ((bool)gameObject) {
								position = gameObject.transform.position;
								mirageOrbOrigin = position;
							} else {
								mirageOrbOrigin = Vector3.zero;
							}
						}
						GameObject[] array;
						// Scans all objects tagged "Item" for ones named "mirageOrb". A squared
						// distance under 36 means closer than 6 units, for example an orb 5 units
						// away gives 25, so the cast is refused and its cost refunded.
						array = GameObject.FindGameObjectsWithTag ("Item");
						int num2;
						num2 = 0;
						GameObject[] array2;
						array2 = array;
						int num3;
						num3 = array2.Length;
						while (num2 < num3) {
							if (array2 [num2].name == "mirageOrb" && (((array2 [num2].transform.position - position).sqrMagnitude < 36f))) {
								Camera.main.SendMessage ("newGameMessage", "Cannot create near another mirageOrb");
								returnMPSP (text);
								return;
							}
							num2++;
						}
						// Without a target object the orb is cast along the caster's facing. With
						// one, it is cast along the aim direction and still sends num, which is 0
						// when that object has no CharacterControl.
						if (!gameObject) {
							StartCoroutine(RPC_cast1 ("mirageOrb", myTransform.position, myTransform.forward, num, myCommand));
							if (PhotonClient.IsInitialized ()) {
								ActionEvent ("RPC_mirageOrb" + myCommand, myTransform.position, myTransform.forward, num);
							}
							return;
						}
						StartCoroutine(RPC_cast1 ("mirageOrb", myTransform.position, normalized, num, myCommand));
						if (PhotonClient.IsInitialized ()) {
							ActionEvent ("RPC_mirageOrb" + myCommand, myTransform.position, normalized, num);
						}
						return;
					}
				case "bat_shadowIllusion4":
				case "bat_shadowIllusion3":
				case "bat_shadowIllusion2":
				case "bat_shadowIllusion1":
					myCommand = getCommandLevel (text);
					// Always sends actor number 0, so any selected target is ignored.
					StartCoroutine(RPC_cast1 ("shadowIllusion", myTransform.position, myTransform.forward, 0, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_shadowIllusion" + myCommand, myTransform.position, myTransform.forward, 0);
					}
					return;
				case "bat_blind2":
				case "bat_blind1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("blind", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_blind" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_confusion2":
				case "bat_confusion1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("confusion", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_confusion" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_hateTransfer2":
				case "bat_hateTransfer1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("hateTransfer", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_hateTransfer" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_switch1":
					// Needs at least one living illusion. When both exist, Random.Range(0, 2)
					// returns 0 or 1 and picks secondIllusion on 0 and firstIllusion on 1, an even
					// split; when only one exists, that one is used.
					if (!firstIllusion && !secondIllusion) {
						Camera.main.SendMessage ("newGameMessage", "No Illusion to switch place with");
						returnMPSP (text);
						return;
					}
					if (firstIllusion && (!secondIllusion || Random.Range (0, 2) != 0)) {
						gameObject = firstIllusion;
					} else {
						gameObject = secondIllusion;
					}
					characterControl = (CharacterControl)gameObject.GetComponent (typeof(CharacterControl));
					if ((bool)characterControl) {
						// Unlike the other cases, the network event goes out before the local call
						// here, and the actor number sent is the chosen illusion's, not the
						// clicked target's.
						if (PhotonClient.IsInitialized ()) {
							ActionEvent ("RPC_switch1", myTransform.position, myTransform.forward, characterControl.ActorNr);
						}
						RPC_switch (myTransform.position, myTransform.forward, characterControl.ActorNr);
					}
					return;
				case "bat_swap1":
					// Without a target object or CharacterControl the input ends with no message
					// and no refund. A target whose recieveForce is false is refused.
					if ((bool)gameObject && (bool)characterControl) {
						if (!characterControl.recieveForce) {
							Camera.main.SendMessage ("newGameMessage", "Cannot swap with that target");
							returnMPSP (text);
							return;
						}
						Vector3 vector2;
						// The swap range is measured on the Math.vFlat result, so only the
						// flattened distance counts; it must be under 32 units, and at 32 or more
						// the cost is refunded.
						vector2 = (Math.vFlat (gameObject.transform.position - myTransform.position));
						float num4;
						num4 = vector2.magnitude;
						if (num4 < 32f) {
							StartCoroutine(RPC_cast1 ("swap", myTransform.position, normalized, num, myCommand));
							if (PhotonClient.IsInitialized ()) {
								ActionEvent ("RPC_swap" + myCommand, myTransform.position, normalized, num);
							}
						} else {
							Camera.main.SendMessage ("newGameMessage", "Target is too far away");
							returnMPSP (text);
						}
					}
					return;
				case "bat_dreamDazzle2":
				case "bat_dreamDazzle1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("dreamDazzle", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_dreamDazzle" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_phantasmBlast2":
				case "bat_phantasmBlast1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					StartCoroutine(RPC_cast1 ("phantasmBlast", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_phantasmBlast" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_charm2":
				case "bat_charm1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					// Reaching this line means num is not 0, so characterControl exists.
					// Structures and robots are refused with a refund, and mind control below uses
					// the same rule.
					if (characterControl.Race == eRace.Structure || characterControl.Race == eRace.Robots) {
						Camera.main.SendMessage ("newGameMessage", "That target cannot be charmed");
						returnMPSP (text);
						return;
					}
					StartCoroutine(RPC_cast1 ("charm", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_charm" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_mindControl2":
				case "bat_mindControl1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					if (characterControl.Race == eRace.Structure || characterControl.Race == eRace.Robots) {
						Camera.main.SendMessage ("newGameMessage", "That target cannot be mind controlled");
						returnMPSP (text);
						return;
					}
					StartCoroutine(RPC_cast1 ("mindControl", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_mindControl" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_mimic2":
				case "bat_mimic1":
					myCommand = getCommandLevel (text);
					if (num == 0) {
						return;
					}
					// Mimic refuses, in order, the two named special types, structures, and any
					// target that is a child, transform, summon or special form; each refusal
					// refunds the cost.
					if (characterControl.Type == "SmashBall" || characterControl.Type == "GenesisSeed") {
						Camera.main.SendMessage ("newGameMessage", "Cannot mimic that target!");
						returnMPSP (text);
						return;
					}
					if (characterControl.Race == eRace.Structure) {
						Camera.main.SendMessage ("newGameMessage", "Cannot mimic structure");
						returnMPSP (text);
						return;
					}
					if (characterControl.isChild || characterControl.isTransform || characterControl.isSummon || characterControl.isSpecialForm) {
						Camera.main.SendMessage ("newGameMessage", "Cannot mimic that target");
						returnMPSP (text);
						return;
					}
					StartCoroutine(RPC_cast1 ("mimic", myTransform.position, normalized, num, myCommand));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_mimic" + myCommand, myTransform.position, normalized, num);
					}
					return;
				case "bat_shadowSacrifice5":
					// Needs at least one of the two illusions. The sacrifice is called directly,
					// not as a coroutine, and its event name has no level suffix.
					if (firstIllusion == null && secondIllusion == null) {
						Camera.main.SendMessage ("newGameMessage", "Required shadow illusion");
						returnMPSP (text);
						return;
					}
					RPC_shadowSacrifice (myTransform.position, normalized, num);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_shadowSacrifice", myTransform.position, normalized, num);
					}
					return;
				case "bat_shame5":
					if (num != 0) {
						// Level-5 skills pass a fixed level of 5 and send event names with no
						// level suffix. Without a target they return without a refund.
						StartCoroutine(RPC_cast1 ("shame", myTransform.position, normalized, num, 5));
						if (PhotonClient.IsInitialized ()) {
							ActionEvent ("RPC_shame", myTransform.position, normalized, num);
						}
					}
					return;
				case "bat_darkStalker5":
					if (num != 0) {
						// Only hero-type targets are accepted; other targets refund the cost.
						if (!characterControl.isHeroType ()) {
							Camera.main.SendMessage ("newGameMessage", "Can only cast on player");
							returnMPSP (text);
							return;
						}
						StartCoroutine(RPC_cast1 ("darkStalker", myTransform.position, normalized, num, 5));
						if (PhotonClient.IsInitialized ()) {
							ActionEvent ("RPC_darkStalker", myTransform.position, normalized, num);
						}
					}
					return;
				case "bat_soulEater5":
					StartCoroutine(RPC_soulEater (myTransform.position, myTransform.forward, num));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_soulEater", myTransform.position, myTransform.forward, num);
					}
					return;
				case "bat_paranoia5":
					if (num != 0) {
						StartCoroutine(RPC_cast1 ("paranoia", myTransform.position, normalized, num, 5));
						if (PhotonClient.IsInitialized ()) {
							ActionEvent ("RPC_paranoia", myTransform.position, normalized, num);
						}
					}
					return;
				case "bat_shatteringDream5":
					if (num != 0) {
						StartCoroutine(RPC_cast1 ("shatteringDream", myTransform.position, normalized, num, 5));
						if (PhotonClient.IsInitialized ()) {
							ActionEvent ("RPC_shatteringDream", myTransform.position, normalized, num);
						}
					}
					return;
				case "bat_nefariousWhip5":
					if (num != 0) {
						StartCoroutine(RPC_nefariousWhip (myTransform.position, normalized, num));
						if (PhotonClient.IsInitialized ()) {
							ActionEvent ("RPC_nefariousWhip", myTransform.position, normalized, num);
						}
					}
					return;
				case "bat_blackServant5":
					if (num != 0 && (bool)characterControl) {
						// The target must be a hero type, a player and in the "dead" action state.
						// Failing any one of these shows the message and refunds the cost.
						if (!characterControl.isHeroType () || !characterControl.isPlayer || (characterControl.actionState != "dead")) {
							Camera.main.SendMessage ("newGameMessage", "Can only cast on player");
							returnMPSP (text);
							return;
						}
						StartCoroutine(RPC_blackServant (myTransform.position, normalized, num));
						if (PhotonClient.IsInitialized ()) {
							ActionEvent ("RPC_blackServant", myTransform.position, normalized, num);
						}
					}
					return;
				case "sup_obsidianFang":
					// The sup_ skills cast from the caster's position along its facing and pass
					// num through even when it is 0; none of them does any level parsing or target
					// check.
					StartCoroutine(RPC_obsidianFang (myTransform.position, myTransform.forward, num));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_obsidianFang", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_stunningGround":
					RPC_stunningGround (myTransform.position, myTransform.forward, num);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_stunningGround", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_psalmOfEnergy":
					RPC_psalmOfEnergy (myTransform.position, myTransform.forward, num);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_psalmOfEnergy", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_seaAegis":
					RPC_seaAegis (myTransform.position, myTransform.forward, num);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_seaAegis", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_assassinate":
					StartCoroutine(RPC_assassinate (myTransform.position, myTransform.forward, num));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_assassinate", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_zephyrLore":
					RPC_zephyrLore (myTransform.position, myTransform.forward, num);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_zephyrLore", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_mineWalker":
					StartCoroutine(RPC_mineWalker (myTransform.position, myTransform.forward, num));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_mineWalker", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_replenishment":
					RPC_replenishment (myTransform.position, myTransform.forward, num);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_replenishment", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_elementalBound":
					RPC_elementalBound (myTransform.position, myTransform.forward, num);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_elementalBound", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_divineChannel":
					StartCoroutine(RPC_divineChannel (myTransform.position, myTransform.forward, num));
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_divineChannel", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_astralShift":
					RPC_astralShift (myTransform.position, myTransform.forward, num);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_astralShift", myTransform.position, myTransform.forward, num);
					}
					return;
				case "sup_bloodCarnage":
					RPC_bloodCarnage (myTransform.position, myTransform.forward, num);
					if (PhotonClient.IsInitialized ()) {
						ActionEvent ("RPC_bloodCarnage", myTransform.position, myTransform.forward, num);
					}
					return;
				default:
					// An unmatched name is only logged. No cost is refunded and no cooldown is
					// changed here.
					Debug.LogError ("unknown skill :" + text);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Refunds a skill's SkillData costs to mChar. Skill 404 scales the SP value by 0.5 and skill
	/// 414 scales the MP value by 0.8, both rounded up with Mathf.CeilToInt.
	/// </summary>
	public virtual void returnMPSP (string skillName)
	{
		int num;
		num = SkillData.getSkillSP (skillName);
		int num2;
		num2 = SkillData.getSkillMP (skillName);
		if (mChar.hasSkill (404)) {
			// Rounding up moves a negative value toward zero: -15 becomes ceil(-7.5) = -7, and the
			// check below then adds 7 SP.
			num = Mathf.CeilToInt (0.5f * num);
		}
		if (mChar.hasSkill (414)) {
			num2 = Mathf.CeilToInt (0.8f * num2);
		}
		// SP is added back only when the SP value is negative, as its absolute value, and MP only
		// when the MP value is positive. A zero value in either field refunds nothing.
		if (num < 0) {
			mChar.sp = mChar.sp + Mathf.Abs (num);
		}
		if (num2 > 0) {
			// Example: an MP value of 25 with skill 414 gives ceil(20.0) = 20 MP back.
			mChar.mp = mChar.mp + num2;
		}
	}

	/// <summary>
	/// targetArray holds the aimed point as a Vector3 at index 0 and the target GameObject, which
	/// may be null, at index 1. The first combo step starts from standby or run, and each later
	/// step needs the previous step to be the current command.
	/// </summary>
	public virtual void doNormalAttack (UnityScript.Lang.Array targetArray)
	{
		if (!mChar.isMine) {
			return;
		}
		// When Game.mGameCode is 967 the normal attack is replaced by using item "f_wtb1", limited
		// by a one second "nAttack" timeout, and the combo below never runs.
		if (Game.mGameCode == 967) {
			if (mChar.isTimeOut ("nAttack") == 0f) {
				useItem("f_wtb1");
				mChar.addTimeOut ("nAttack", 1f);
			}
			return;
		}
		// While mindControlTarget exists, the attack is forwarded to it and the combo below is
		// skipped.
		if ((bool)mindControlTarget) {
			// Hands mindControlTarget, the method name and the unchanged targetArray to
			// Talnerex.__fireSpear931.
			Talnerex.__fireSpear931 (mindControlTarget, "doNormalAttack", targetArray);
			return;
		}
		Vector3 vector;
		vector = ((Vector3)(targetArray [0]));
		Vector3 vector2;
		vector2 = (vector - myTransform.position);
		// An aimed point closer than 3 units (squared distance under 9) gives an unstable
		// direction, so it is replaced by 4 times the flattened unit direction plus Vector3.up.
		// For example, if Math.vFlat leaves an offset of (2,0,0) as it is, the direction becomes
		// (4,1,0).
		if (vector2.sqrMagnitude < 9f) {
			vector2 = ((4f * (Math.vFlat (vector2)).normalized + (Vector3.up)));
		}
		GameObject gameObject;
		gameObject = null;
		int num;
		num = 0;
		gameObject = (GameObject)(targetArray [1]);
		CharacterControl characterControl;
		characterControl = null;
		if ((bool)gameObject) {
			characterControl = (CharacterControl)gameObject.GetComponent (typeof(CharacterControl));
		}
		if ((bool)characterControl) {
			num = characterControl.ActorNr;
		}
		Vector3 tarDir1;
		tarDir1 = default(Vector3);
		Vector3 tarDir2;
		tarDir2 = default(Vector3);
		Bat_illusion illusionControl1;
		illusionControl1 = null;
		Bat_illusion illusionControl2;
		illusionControl2 = null;
		// Each illusion aims from its own position at the same point, with the same close-range
		// correction, so all of them converge on the clicked spot.
		if ((bool)firstIllusion) {
			tarDir1 = vector - firstIllusion.transform.position;
			if (tarDir1.sqrMagnitude < 9f) {
				tarDir1 = ((4f * (Math.vFlat (tarDir1)).normalized + (Vector3.up)));
			}
			illusionControl1 = (Bat_illusion)firstIllusion.GetComponent (typeof(Bat_illusion));
		}
		if ((bool)secondIllusion) {
			tarDir2 = vector - secondIllusion.transform.position;
			if (tarDir2.sqrMagnitude < 9f) {
				tarDir2 = ((4f * (Math.vFlat (tarDir2)).normalized + (Vector3.up)));
			}
			illusionControl2 = (Bat_illusion)secondIllusion.GetComponent (typeof(Bat_illusion));
		}
		if ((mChar.actionState == "standby") || (mChar.actionState == "run")) {
			// The first step starts only when the "nAttack" timeout has run out (isTimeOut returns
			// 0). Existing illusions start their first step together with the caster and target
			// the same actor number.
			if (mChar.isTimeOut ("nAttack") == 0f) {
				StartCoroutine (RPC_nAttack1 (myTransform.position, vector2, num));
				if (PhotonClient.IsInitialized ()) {
					ActionEvent ("RPC_nAttack1", myTransform.position, vector2, num);
				}
				if ((bool)illusionControl1) {
					illusionControl1.StartCoroutine (illusionControl1.RPC_nAttack1 (firstIllusion.transform.position, tarDir1, num));
					if (PhotonClient.IsInitialized ()) {
						illusionControl1.ActionEvent ("RPC_nAttack1", firstIllusion.transform.position, tarDir1, num);
					}
				}
				if ((bool)illusionControl2) {
					illusionControl2.StartCoroutine (illusionControl2.RPC_nAttack1 (secondIllusion.transform.position, tarDir2, num));
					if (PhotonClient.IsInitialized ()) {
						illusionControl2.ActionEvent ("RPC_nAttack1", secondIllusion.transform.position, tarDir2, num);
					}
				}
			}
		} else {
			if ((mChar.actionState == "attack") && (mChar.myCommand == "nAttack1")) {
				// The second step needs skill 101 and an input strictly between 0.3 and 0.6
				// seconds after actionTime. With actionTime at 10.0, an input at 10.45 continues
				// the combo, while inputs at 10.2 or 10.7 are ignored.
				if (!mChar.hasSkill (101) || (Time.time <= mChar.actionTime + 0.3f) || (Time.time >= mChar.actionTime + 0.6f)) {
					return;
				}
				StartCoroutine (RPC_nAttack2 (myTransform.position, vector2, num));
				if (PhotonClient.IsInitialized ()) {
					ActionEvent ("RPC_nAttack2", myTransform.position, vector2, num);
				}
				if ((bool)illusionControl1) {
					illusionControl1.StartCoroutine (illusionControl1.RPC_nAttack2 (firstIllusion.transform.position, tarDir1, num));
					if (PhotonClient.IsInitialized ()) {
						illusionControl1.ActionEvent ("RPC_nAttack2", firstIllusion.transform.position, tarDir1, num);
					}
				}
				if ((bool)illusionControl2) {
					illusionControl2.StartCoroutine (illusionControl2.RPC_nAttack2 (secondIllusion.transform.position, tarDir2, num));
					if (PhotonClient.IsInitialized ()) {
						illusionControl2.ActionEvent ("RPC_nAttack2", secondIllusion.transform.position, tarDir2, num);
					}
				}
			} else if ((mChar.actionState == "attack") && (mChar.myCommand == "nAttack2")) {
				// The third step needs skill 102 and an input later than 0.9 seconds after
				// actionTime. There is no upper bound here, so the combo stays open for as long as
				// the state is "attack" and the command is "nAttack2".
				if (!mChar.hasSkill (102) || (Time.time <= mChar.actionTime + 0.9f)) {
					return;
				}
				StartCoroutine (RPC_nAttack3 (myTransform.position, vector2, num));
				if (PhotonClient.IsInitialized ()) {
					ActionEvent ("RPC_nAttack3", myTransform.position, vector2, num);
				}
				// Each illusion sends its events through its own ActionEvent, so remote clients
				// replay each combo step on the matching illusion.
				if ((bool)illusionControl1) {
					illusionControl1.StartCoroutine (illusionControl1.RPC_nAttack3 (firstIllusion.transform.position, tarDir1, num));
					if (PhotonClient.IsInitialized ()) {
						illusionControl1.ActionEvent ("RPC_nAttack3", firstIllusion.transform.position, tarDir1, num);
					}
				}
				if ((bool)illusionControl2) {
					illusionControl2.StartCoroutine (illusionControl2.RPC_nAttack3 (secondIllusion.transform.position, tarDir2, num));
					if (PhotonClient.IsInitialized ()) {
						illusionControl2.ActionEvent ("RPC_nAttack3", secondIllusion.transform.position, tarDir2, num);
					}
				}
			}
		}
	}
}

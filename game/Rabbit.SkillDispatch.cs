/*
 * Turns input for this character into skill and attack coroutines run locally, each mirrored to
 * the network. doSkill reads a skill name, aim point and optional target object and applies
 * confusion, action-state, target, range and money checks. It works out a level from the name's
 * suffix, starts the matching RPC_ coroutine, and, when PhotonClient is initialized, sends
 * ActionEvent with that coroutine's name and the same position, direction and target ID. On
 * several rejection paths returnMPSP adds the skill's SP and MP cost back to the character.
 * doNormalAttack and doBeginCharge follow the same start-then-send order for basic and charged
 * attacks.
 */
using System;
using Boo.Lang.Runtime;

public partial class Rabbit : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// skillArray is read by position: [0] is the skill name, coerced to string through the Boo
	/// runtime; [1] is the aim point as a Vector3; [2] is the target GameObject, which may be null.
	/// </summary>
	public virtual void doSkill(UnityScript.Lang.Array skillArray)
	{
		// Only the locally owned character dispatches skills, so the coroutine and its network
		// event start once, from the owner.
		if (!mChar.isMine) {return;}
		// Confusion can spoil the cast before any other check. Random.Range(0,100) on ints yields
		// 0 to 99, so the chance in percent is level*6+6. At confuse level 2 the limit is 18, so
		// rolls 0 to 17 (18%) fail. A failed cast sends RPC_AddDamage aimed at the caster's own
		// ActorNr and sets a 30-second timeout under the key that SkillData.getSkillCD returns for
		// this skill.
		if (mChar.hasStatus("confuse") && UnityEngine.Random.Range(0,100)<mChar.getStatusLv("confuse")*6+6)
		{
			mChar.RPC_AddDamage(-87,0,0,0,UnityEngine.Vector3.zero, mChar.ActorNr);
			mChar.addTimeOut(SkillData.getSkillCD((string)RuntimeServices.Coerce(skillArray[0],typeof(string))),30.0f);
			return;
		}
		string skillName = (string)RuntimeServices.Coerce(skillArray[0],typeof(string));
		UnityEngine.Vector3 point = (UnityEngine.Vector3)skillArray[1];
		// groundDir is the vFlat of the offset from the caster to the aim point, and mDirection is
		// its unit vector. Targeted shots use it, while area and self skills use
		// mTransform.forward instead.
		UnityEngine.Vector3 groundDir = Math.vFlat(point - mTransform.position);
		UnityEngine.Vector3 mDirection = groundDir.normalized;
		UnityEngine.GameObject target = (UnityEngine.GameObject)skillArray[2];
		CharacterControl tChar=null;
		int tPhotonID=0;
		// The double negation uses Unity's object truthiness, so a destroyed target counts the
		// same as null. With no live target, tChar stays null and tPhotonID stays 0. Later cases
		// treat 0 as "no target".
		if (!!target)
		{	tChar = (CharacterControl) target.GetComponent(typeof(CharacterControl));}
		if (!!tChar)
		{	tPhotonID = tChar.ActorNr;}
		CharacterControl tarChar = tChar;
		// Skills fire only from standby, run or emotion. In any other state the call does nothing
		// and refunds nothing.
		if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion" )
		{
			// targetLv starts at 1. Each higher-numbered case adds one and jumps to the next lower
			// case. For example, rab_maimShot4 passes through three increments and reaches
			// rab_maimShot1 with targetLv 4.
			int targetLv = 1;
			// Forward is rotated by a random whole-degree angle from 0 to 359. Only the mix, shake
			// and miracleBlend cases use targetDir.
			UnityEngine.Vector3 targetDir = Math.rotateH(mTransform.forward, UnityEngine.Random.Range(0,360));

			// customizedID counts how many of skills 311 to 314 the character has, and only when
			// it also has skill 413. The range is 0 to 4. Each count takes 10% off the gil
			// thresholds checked below, so a count of 3 gives a factor of 0.7.
			int customizedID = 0;
			if (mChar.hasSkill(413))
			{
				if (mChar.hasSkill(311)){customizedID++;}
				if (mChar.hasSkill(312)){customizedID++;}
				if (mChar.hasSkill(313)){customizedID++;}
				if (mChar.hasSkill(314)){customizedID++;}
			}

			switch (skillName)
			{
			case "rab_bounce2":
				targetLv++;
				goto case "rab_bounce1";

			case "rab_bounce1":
				// The coroutine runs locally first. The event is sent only when PhotonClient is
				// initialized, so offline play still performs the skill. The event name carries
				// the level suffix, for example "RPC_bounce2".
				StartCoroutine(RPC_bounce(mTransform.position, mTransform.forward, tPhotonID, targetLv));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_bounce"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				return;
				
			case "rab_statScan2":
				targetLv++;
				goto case "rab_statScan1";
			
			case "rab_statScan1":
				// Without a target character the cast ends silently, and unlike the money checks
				// it does not call returnMPSP.
				if (tPhotonID == 0){return;}
				StartCoroutine(RPC_statScan(mTransform.position, mDirection, tPhotonID, targetLv));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_statScan"+targetLv, mTransform.position, mDirection, tPhotonID);}
				return;

			case "rab_maimShot4":
				targetLv++;
				goto case "rab_maimShot3";
			case "rab_maimShot3":
				targetLv++;
				goto case "rab_maimShot2";
			case "rab_maimShot2":
				targetLv++;
				goto case "rab_maimShot1";
			case "rab_maimShot1":
				if (tPhotonID == 0){return;}
				StartCoroutine(RPC_maimShot(mTransform.position, mDirection, tPhotonID, targetLv));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_maimShot"+targetLv, mTransform.position, mDirection, tPhotonID);}
				return;

			case "rab_mix4":
				targetLv++;
				goto case "rab_mix3";
			case "rab_mix3":
				targetLv++;
				goto case "rab_mix2";
			case "rab_mix2":
				targetLv++;
				goto case "rab_mix1";
			case "rab_mix1":
				// With no rapidTrance status, RPC_cast1 receives the skill's base name. With the
				// status present, the dedicated _cast coroutine starts directly. The two paths
				// send differently named events, "RPC_mix" plus level versus "RPC_mix_cast" plus
				// level.
				if (mChar.getStatus("rapidTrance")==null)
				{
					StartCoroutine(RPC_cast1("mix", mTransform.position, targetDir, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_mix"+targetLv, mTransform.position, targetDir, tPhotonID);}
				}
				else
				{
					StartCoroutine(RPC_mix_cast(mTransform.position, targetDir, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_mix_cast"+targetLv, mTransform.position, targetDir, tPhotonID);}
				}
				return;
				
			case "rab_shake3":
				targetLv++;
				goto case "rab_shake2";
			case "rab_shake2":
				targetLv++;
				goto case "rab_shake1";
			case "rab_shake1":
				if (mChar.getStatus("rapidTrance")==null)
				{
					StartCoroutine(RPC_cast1("shake", mTransform.position, targetDir, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_shake"+targetLv, mTransform.position, targetDir, tPhotonID);}
				}
				else
				{
					StartCoroutine(RPC_shake_cast(mTransform.position, targetDir, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_shake_cast"+targetLv, mTransform.position, targetDir, tPhotonID);}
				}
				return;

			// miracleBlend has a single level, so targetLv stays 1.
			case "rab_miracleBlend1":
				if (mChar.getStatus("rapidTrance")==null)
				{
					StartCoroutine(RPC_cast1("miracleBlend", mTransform.position, targetDir, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_miracleBlend"+targetLv, mTransform.position, targetDir, tPhotonID);}
				}
				else
				{
					StartCoroutine(RPC_miracleBlend_cast(mTransform.position, targetDir, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_miracleBlend_cast"+targetLv, mTransform.position, targetDir, tPhotonID);}
				}
				return;
				
			case "rab_stickyGum2":
				targetLv++;
				goto case "rab_stickyGum1";
			case "rab_stickyGum1":
				if (mChar.getStatus("rapidTrance")==null)
				{
					StartCoroutine(RPC_cast1("stickyGum", mTransform.position, mTransform.forward, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_stickyGum"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				}
				else
				{
					StartCoroutine(RPC_stickyGum_cast(mTransform.position, mTransform.forward, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_stickyGum_cast"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				}
				return;
				
			case "rab_acidicField2":
				targetLv++;
				goto case "rab_acidicField1";
			case "rab_acidicField1":
				if (mChar.getStatus("rapidTrance")==null)			
				{
					StartCoroutine(RPC_cast1("acidicField", mTransform.position, mTransform.forward, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_acidicField"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				}
				else
				{
					StartCoroutine(RPC_acidicField_cast(mTransform.position, mTransform.forward, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_acidicField_cast"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				}
				return;
				
			// The four medical shots share RPC_medicalShot and differ only in the fixed level
			// argument, 1 to 4. The checks run in order: no target does nothing; then self, an
			// unknown character type, Robots and Structure each post a message and stop. None of
			// these paths refund cost.
			case "rab_immuneShot1":
				if (tPhotonID == 0){;}
				else if (tPhotonID == mChar.ActorNr){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use immuneShot on yourself");}
				else if (!tarChar){UnityEngine.Camera.main.SendMessage("newGameMessage", "Target type is unknown."); }
				else if (tarChar.Race == eRace.Robots){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use immuneShot on machines");}
				else if (tarChar.Race == eRace.Structure){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use immuneShot on structure"); }
				else
				{
					StartCoroutine(RPC_medicalShot(mTransform.position, mDirection, tPhotonID, 1));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_medicalShot1", mTransform.position, mDirection, tPhotonID);}
				}
				return;
				
			case "rab_boostShot2":
				if (tPhotonID == 0){;}
				else if (tPhotonID == mChar.ActorNr){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use boostShot on yourself");}
				else if (!tarChar){UnityEngine.Camera.main.SendMessage("newGameMessage", "Target type is unknown."); }
				else if (tarChar.Race == eRace.Robots){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use boostShot on machines"); }
				else if (tarChar.Race == eRace.Structure){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use boostShot on structure"); }
				else
				{
					StartCoroutine(RPC_medicalShot(mTransform.position, mDirection, tPhotonID, 2));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_medicalShot2", mTransform.position, mDirection, tPhotonID);}
				}
				return;
				
			case "rab_heatShot3":
				if (tPhotonID == 0){;}
				else if (tPhotonID == mChar.ActorNr){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use heatShot on yourself"); }
				else if (!tarChar){UnityEngine.Camera.main.SendMessage("newGameMessage", "Target type is unknown."); }
				else if (tarChar.Race == eRace.Robots){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use heatShot on machines"); }
				else if (tarChar.Race == eRace.Structure){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use heatShot on structure"); }
				else
				{
					StartCoroutine(RPC_medicalShot(mTransform.position, mDirection, tPhotonID, 3));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_medicalShot3", mTransform.position, mDirection, tPhotonID);}
				}
				return;
				
			case "rab_lifeShot4":
				if (tPhotonID == 0){;}
				else if (tPhotonID == mChar.ActorNr){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use lifeShot on yourself"); }
				else if (!tarChar){UnityEngine.Camera.main.SendMessage("newGameMessage", "Target type is unknown."); }
				else if (tarChar.Race == eRace.Robots){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use lifeShot on machines"); }
				else if (tarChar.Race == eRace.Structure){UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use lifeShot on structure"); }
				else
				{
					StartCoroutine(RPC_medicalShot(mTransform.position, mDirection, tPhotonID, 4));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_medicalShot4", mTransform.position, mDirection, tPhotonID);}
				}
				return;

			case "rab_rapidTrance1":
				StartCoroutine(RPC_rapidTrance(mTransform.position, mTransform.forward, tPhotonID, targetLv));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_rapidTrance"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				return;

			case "rab_gorgonShot2":
				targetLv++;
				goto case "rab_gorgonShot1";
			case "rab_gorgonShot1":
				if (tPhotonID == 0){return;}
				StartCoroutine(RPC_gorgonShot(mTransform.position, mDirection, tPhotonID, targetLv));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_gorgonShot"+targetLv, mTransform.position, mDirection, tPhotonID);}
				return;
				
			case "rab_gilShot4":
				targetLv++;
				goto case "rab_gilShot3";
			case "rab_gilShot3":
				targetLv++;
				goto case "rab_gilShot2";
			case "rab_gilShot2":
				targetLv++;
				goto case "rab_gilShot1";
			case "rab_gilShot1":
				if (tPhotonID == 0){return;}
				// The check only compares gil and deducts nothing here. The threshold is
				// CeilToInt((1 - 0.1*customizedID) * targetLv); at level 3 with customizedID 2
				// that is ceil(2.4) = 3. If gil falls short, the cost is refunded.
				if (PlayerData.Gil < UnityEngine.Mathf.CeilToInt((1f - 0.1f*customizedID)*targetLv) )
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage", "not enough money!");
					returnMPSP(skillName);
					return;
				}
				StartCoroutine(RPC_gilShot(mTransform.position, mDirection, tPhotonID, targetLv));
				
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_gilShot"+targetLv, mTransform.position, mDirection, tPhotonID);}
				return;

			case "rab_backpack2":
				targetLv++;
				goto case "rab_backpack1";
			case "rab_backpack1":
				StartCoroutine(RPC_backpack(mTransform.position, mTransform.forward, tPhotonID, targetLv));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_backpack"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				return;
				
			case "rab_fourShot2":
				targetLv++;
				goto case "rab_fourShot1";
			case "rab_fourShot1":
				StartCoroutine(RPC_fourShot(mTransform.position, mTransform.forward, tPhotonID, targetLv));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_fourShot"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				return;
				
			case "rab_circleShot2":
				targetLv++;
				goto case "rab_circleShot1";
			case "rab_circleShot1":
				StartCoroutine(RPC_circleShot(mTransform.position, mTransform.forward, tPhotonID, targetLv));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_circleShot"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				return;
				
			case "rab_mall2":
				targetLv++;
				goto case "rab_mall1";
			case "rab_mall1":
				// The new mall must not sit near an existing one. Among objects tagged "Item",
				// only those named "mall" count. The test uses full 3D squared distance, so it
				// blocks placement within about 1.41 units (the square root of 2).
				UnityEngine.GameObject[] ItList = UnityEngine.GameObject.FindGameObjectsWithTag("Item");
				for (int i=0;i<ItList.Length;i++)
				if (ItList[i].name == "mall")
				{
					UnityEngine.Vector3 tmpDistance = ItList[i].transform.position - this.transform.position;
					if (tmpDistance.sqrMagnitude < 2.0f)
					{
						UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot open near another mall");
						returnMPSP(skillName);
						return;
					}
				}
				StartCoroutine(RPC_mall(mTransform.position, mTransform.forward, tPhotonID, targetLv));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_mall"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				return;
				
			case "rab_truceTrading&Co2":
				targetLv++;
				goto case "rab_truceTrading&Co1";
			case "rab_truceTrading&Co1":
				// With no target object the cost is refunded quietly, with no message.
				// Player-tagged targets are then refused before structures.
				if (!target)
				{
					returnMPSP(skillName);
					return;
				}
				if (target.tag == "Player")
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use truceTrading with player"); 
					returnMPSP(skillName);
					return;
				}
				// Either the object's tag or the character's race can mark a structure.
				if (target.tag == "Structure" || tChar.Race == eRace.Structure)
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage", "Cannot use truceTrading with structure"); 
					returnMPSP(skillName);
					return;
				}
				StartCoroutine(RPC_truceTrading1(mTransform.position, mTransform.forward, tPhotonID, targetLv));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_truceTrading"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				return;
				
			case "rab_shootingArray2":
				targetLv++;
				goto case "rab_shootingArray1";
			case "rab_shootingArray1":
				// A missing target ends the cast without a refund.
				if (!target)
				{
					return;
				}
				// Range is checked on the vFlat of the offset. A squared distance under 400 means
				// the target is closer than 20 units. Out of range, the cast shows a message and
				// refunds the cost.
				if (Math.vFlat(target.transform.position - mTransform.position).sqrMagnitude < 400)
				{
					StartCoroutine(RPC_shootingArray(mTransform.position, mDirection, tPhotonID, targetLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_shootingArray"+targetLv, mTransform.position, mDirection, tPhotonID);}
				}
				else
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage", "Target too far"); 
					returnMPSP(skillName);
				}
				return;

			case "rab_millionaire2":
				targetLv++;
				goto case "rab_millionaire1";
			case "rab_millionaire1":
				// The gil threshold is 250 per level, scaled by the customizedID discount and
				// rounded up. Level 2 with customizedID 0 needs 500; with customizedID 4 it needs
				// 300.
				if (PlayerData.Gil < UnityEngine.Mathf.CeilToInt(250*targetLv*(1f - 0.1f*customizedID)) )
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage", "not enough money!");
					returnMPSP(skillName);
					return;
				}
				StartCoroutine(RPC_millionaire(mTransform.position, mTransform.forward, tPhotonID, targetLv));
				
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_millionaire"+targetLv, mTransform.position, mTransform.forward, tPhotonID);}
				return;

			// The level is fixed at 5. The events carry no level suffix, and the rapidTrance path
			// passes no level at all.
			case "rab_healingField5":
				if (mChar.getStatus("rapidTrance")==null)			
				{
					StartCoroutine(RPC_cast1("healingField", mTransform.position, mTransform.forward, tPhotonID, 5));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_healingField", mTransform.position, mTransform.forward, tPhotonID);}
				}
				else
				{
					StartCoroutine(RPC_healingField_cast(mTransform.position, mTransform.forward, tPhotonID));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_healingField_cast", mTransform.position, mTransform.forward, tPhotonID);}
				}
				return;
				
			case "rab_diamondShot5":
				if (tPhotonID == 0){return;}
				// The diamondShot threshold is 1000 gil, less 10% per customizedID; customizedID 1
				// gives 900. The money check runs before the player check, so both failures refund
				// but show different messages.
				if (PlayerData.Gil < UnityEngine.Mathf.CeilToInt(1000f*(1f - 0.1f*customizedID)))
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage", "not enough money!");
					returnMPSP(skillName);
					return;
				}
				else if (tChar.isPlayer)
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage", "cannot use diamondShot on player!");
					returnMPSP(skillName);
					return;
				}
				StartCoroutine(RPC_diamondShot(mTransform.position, mDirection, tPhotonID, 1));
				
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_diamondShot", mTransform.position, mDirection, tPhotonID);}
				return;
				
			case "rab_tenShot5":
				StartCoroutine(RPC_tenShot(mTransform.position, mDirection, tPhotonID));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_tenShot", mTransform.position, mDirection, tPhotonID);}
				return;
				
			case "rab_extravagance5":
				StartCoroutine(RPC_extravagance(mTransform.position, mDirection, tPhotonID));

				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_extravagance", mTransform.position, mDirection, tPhotonID);}
				return;
				
			case "rab_contract5":
				// The contract level comes from current SP: below 35 gives level 1, 35 to 64 gives
				// level 2, and 65 or more gives level 3. The matching prices are 400, 1200 and
				// 6000 gil.
				int conLv = 1;
				if (mChar.sp >= 35){conLv++;}
				if (mChar.sp >= 65){conLv++;}
				
				int price = 0;
				switch (conLv)
				{
				case 1:
					price = 400;
				break;
				
				case 2:
					price = 1200;
				break;
				
				case 3:
					price = 6000;
				break;
				
				}
				// Skill 413 cuts the price to 60%, rounded down, unlike the rounded-up gil checks
				// above: 1200 becomes 720 and 6000 becomes 3600.
				if (mChar.hasSkill(413))
				{price = UnityEngine.Mathf.FloorToInt(0.6f*price);}
				
				// The contract count is checked before money, so a count of 7 or more blocks the
				// cast even with enough gil. The event name uses conLv, not targetLv.
				if (getContractCount() > 6 )
				{UnityEngine.Camera.main.SendMessage("newGameMessage", "Too many contracts!");}
				else if (PlayerData.Gil < price )
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage", "not enough money!");
					returnMPSP(skillName);
				}
				else
				{
					StartCoroutine(RPC_contract(mTransform.position, mDirection, tPhotonID, conLv));
					if (PhotonClient.IsInitialized())
					{	ActionEvent("RPC_contract"+conLv, mTransform.position, mDirection, tPhotonID);}
				}
				return;
				
			// These cases take no level and end with break, not return, which has the same effect
			// because nothing follows the switch. Some are started as coroutines and others are
			// called directly.
			case "sup_obsidianFang":
				StartCoroutine(RPC_obsidianFang(mTransform.position, mTransform.forward, tPhotonID));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_obsidianFang", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_stunningGround":
				RPC_stunningGround(mTransform.position, mTransform.forward, tPhotonID);
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_stunningGround", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_psalmOfEnergy":
				RPC_psalmOfEnergy(mTransform.position, mTransform.forward, tPhotonID);
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_psalmOfEnergy", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_seaAegis":
				RPC_seaAegis(mTransform.position, mTransform.forward, tPhotonID);
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_seaAegis", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_assassinate":
				StartCoroutine(RPC_assassinate(mTransform.position, mTransform.forward, tPhotonID));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_assassinate", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_zephyrLore":
				RPC_zephyrLore(mTransform.position, mTransform.forward, tPhotonID);
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_zephyrLore", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_mineWalker":
				StartCoroutine(RPC_mineWalker(mTransform.position, mTransform.forward, tPhotonID));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_mineWalker", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_replenishment":
				RPC_replenishment(mTransform.position, mTransform.forward, tPhotonID);
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_replenishment", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_elementalBound":
				RPC_elementalBound(mTransform.position, mTransform.forward, tPhotonID);
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_elementalBound", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_divineChannel":
				StartCoroutine(RPC_divineChannel(mTransform.position, mTransform.forward, tPhotonID));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_divineChannel", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_astralShift":
				RPC_astralShift(mTransform.position, mTransform.forward, tPhotonID);
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_astralShift", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			case "sup_bloodCarnage":
				RPC_bloodCarnage(mTransform.position, mTransform.forward, tPhotonID);
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_bloodCarnage", mTransform.position, mTransform.forward, tPhotonID);}
			break;
			
			default:
				// An unrecognised name is only logged. There is no refund and no network event.
				UnityEngine.Debug.LogError("unknown skill :" + skillName);
			break;
			}
		}
	}

	/// <summary>
	/// Used on rejection paths in doSkill to give back a skill's cost, read from SkillData.
	/// </summary>
	public virtual void returnMPSP(string skillName)
	{
		//检查特技
		int tSP = SkillData.getSkillSP(skillName);
		// Skill 404 halves the SP value and skill 414 cuts MP to 80%, both rounded up. Ceiling on
		// a negative number rounds toward zero, so an SP value of -7 becomes ceil(-3.5) = -3.
		int tMP = SkillData.getSkillMP(skillName);
		if (mChar.hasSkill(404))
		{tSP = UnityEngine.Mathf.CeilToInt(0.5f*tSP);}

		if (mChar.hasSkill(414))
		{tMP = UnityEngine.Mathf.CeilToInt(0.8f*tMP);}

		// SP is added back only when the stored SP value is negative, as its absolute value; with
		// -3 the character gains 3 SP. MP is added back only when positive; an MP cost of 25 with
		// skill 414 returns 20.
		if (tSP < 0)
		{mChar.sp = mChar.sp + UnityEngine.Mathf.Abs(tSP);}
		if (tMP > 0)
		{mChar.mp = mChar.mp + tMP;}
	}
	
	/// <summary>
	/// targetArray holds the aim point at [0] and an optional target GameObject at [1].
	/// </summary>
	public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
	{
		if (!mChar.isMine) {return;}
		// In game code 967, a normal attack instead uses item "f_wtb1" at most once per second.
		// isTimeOut returning 0 means the "nAttack" timer is clear. This mode never reaches the
		// attack code below.
		if (Game.mGameCode == 967)
		{
			if (mChar.isTimeOut("nAttack") == 0.0f)
			{
				useItem("f_wtb1");
				mChar.addTimeOut("nAttack", 1.0f);
			}
			return;
		}

		UnityEngine.Vector3 tPointPosition = (UnityEngine.Vector3)targetArray[0];
		UnityEngine.Vector3 tDirection = tPointPosition - mTransform.position;
		UnityEngine.GameObject tTarget = (UnityEngine.GameObject)targetArray[1];
		if (mChar.actionState == "standby" || mChar.actionState == "run")
		{
			// A pending "nAttack" timeout blocks the attack. The state checks pass, but nothing
			// fires.
			if (mChar.isTimeOut("nAttack") != 0.0f){return;}
			// With no live target object, an aim point closer than 2 units on the ground plane
			// (squared distance under 4) would give a short or steep direction. The direction is
			// therefore replaced with a tilted one: a point 1 unit straight ahead gives (0,0,3) +
			// up = (0,1,3).
			if (!!!tTarget && tTarget != this.gameObject)
			{
				if (Math.vFlat(tPointPosition - mTransform.position).sqrMagnitude < 4.0f)
				{
					tDirection = 3f * Math.vFlat(tDirection).normalized + UnityEngine.Vector3.up;//向上偏移
				}
			}
			
			// A customized shotgun level above 0 replaces the plain attack, but only when
			// Game.mGameType is above 4. The level is appended to the event name, for example
			// "RPC_shotgun2".
			int tsgLevel = getCustomizedShotgunLv();
			//自定义技能
			if (tsgLevel>0 && Game.mGameType>4)
			{
				StartCoroutine(RPC_shotgun(mTransform.position, tDirection, 0, tsgLevel));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_shotgun"+tsgLevel, mTransform.position, tDirection, 0);}
			}
			else
			{
				StartCoroutine(RPC_nAttack(mTransform.position, tDirection, 0));
				if (PhotonClient.IsInitialized())
				{	ActionEvent("RPC_nAttack", mTransform.position, tDirection, 0);}
			}
		}
		else if (mChar.hasSkill(421) && mChar.actionState == "attack" && mChar.myCommand == "bounce" 
		        && UnityEngine.Time.time > mChar.actionTime+1.0f && mChar.isTimeOut("nAttack") == 0.0f )
		{
			StartCoroutine(RPC_fromTheAbove(mTransform.position, tDirection, 0));
			if (PhotonClient.IsInitialized())
			{	ActionEvent("RPC_fromTheAbove", mTransform.position, tDirection, 0);}
		}
	}
	
	/// <summary>
	/// Plays the hit effect at hitPos. The prefab is loaded on first use, cached in nAttackHitPrefab, and
	/// reused for later hits.
	/// </summary>
	public virtual void RPC_nAttack_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID)
	{
		if (!nAttackHitPrefab)
		{	nAttackHitPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/nAttack_hit");	}
		// Resources.Load yields null when the asset is missing. The field then stays empty, so
		// each later hit retries the load and logs the error again.
		if (!!nAttackHitPrefab)
		{	UnityEngine.Object.Instantiate(nAttackHitPrefab, hitPos, mTransform.rotation);	}
		else
		{	UnityEngine.Debug.LogError("Cannot find nAttack_hit Effect");	}
	}
	
	/// <summary>
	/// Starts the charged attack. It needs skill 111, the standby or run state, at least 0.1 since
	/// the last action time, and sniperCameraObject unset. The direction is flattened to the ground
	/// plane.
	/// </summary>
	public virtual void doBeginCharge(UnityScript.Lang.Array targetArray)
	{
		if (!mChar.isMine) {return;}
		UnityEngine.Vector3 point = (UnityEngine.Vector3)targetArray[0];
		// The direction is computed before the state check, but it is only used when the charge
		// actually starts.
		UnityEngine.Vector3 mDirection = Math.vFlat(point - mTransform.position).normalized;
		UnityEngine.GameObject target = (UnityEngine.GameObject)targetArray[1];
		if ((mChar.actionState == "standby" || mChar.actionState == "run") && mChar.hasSkill(111) &&
		    mChar.actionTime+0.1f <= UnityEngine.Time.time && !sniperCameraObject)
		{
			// As with other actions, the coroutine starts locally and the event goes out only when
			// PhotonClient is initialized. The target argument is 0 here, so the charge is not
			// bound to a target ID.
			StartCoroutine(RPC_cAttack1(mTransform.position, mDirection, 0));
			if (PhotonClient.IsInitialized())
			{	ActionEvent("RPC_cAttack1", mTransform.position, mDirection, 0);}
		}
		return;
	}
}

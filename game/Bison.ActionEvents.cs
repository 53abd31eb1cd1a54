/*
 * Turns this character's attack, charge, skill, item and emote actions into numbered network
 * events and replays received ones. The three input handlers at the end (doNormalAttack,
 * doBeginCharge, doReleaseCharge) pick an action from the character's action state, current
 * command, timers, status levels and learned skills. Each handler starts the action locally first
 * and then calls ActionEvent to broadcast it. ActionEvent maps the action name to a numeric code
 * and packs position and direction as scaled integers under byte keys 120 to 129, sent as event
 * 74. onActionEvent undoes the scaling and starts the matching handler only where mChar.isMine is
 * false, so the name table in ActionEvent and the code switch in onActionEvent must be kept in
 * step.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
public partial class Bison : MonoBehaviour
{
	/// <summary>
	/// Does nothing unless PhotonClient is initialized, so callers may call it without their own
	/// check. An unrecognized name is logged and still sent with code 0, which onActionEvent has no
	/// case for and logs in its turn.
	/// </summary>
	public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID)
	{
		if (!PhotonClient.IsInitialized()) return;
		// Stays 0 when no case below matches.
		int num = 0;
		switch (ActionName)
		{
		case "RPC_nAttack1": num = 1; break;
		case "RPC_nAttack2": num = 2; break;
		case "RPC_nAttack3": num = 3; break;
		case "RPC_nAttack4": num = 4; break;
		case "RPC_nAttack5": num = 5; break;
		// Hit events carry the negative of their family's base code, such as -1 for the nAttack
		// family and -11 for the cAttack family, so they share no value with a start event.
		case "RPC_nAttack_hit": num = -1; break;
		
		case "RPC_cAttack1": num = 11; break;
		case "RPC_cAttack2": num = 12; break;
		case "RPC_cAttack3": num = 13; break;
		case "RPC_cAttack4": num = 14; break;
		case "RPC_cAttack5": num = 15; break;
		case "RPC_cAttack6": num = 16; break;
		case "RPC_cAttack7": num = 17; break;
		case "RPC_cAttack8": num = 18; break;
		// cAttack0 gets 19 rather than 10, so codes 11 to 19 cover all nine charged-attack names.
		case "RPC_cAttack0": num = 19; break;
		case "RPC_cAttack_hit": num = -11; break;
		
		case "RPC_useItem": num = 80; break;
		case "RPC_useMount": num = 81; break;
		case "RPC_useCoin": num = 82; break;
		case "RPC_petEffect": num = 86; break;
		case "RPC_activateIcon1": num = 87; break;
		case "RPC_activateIcon2": num = 88; break;
		
		case "RPC_obsidianFang": num = 171; break;
		case "RPC_obsidianFang_hit": num = -171; break;
		
		case "RPC_stunningGround": num = 172; break;
		
		case "RPC_psalmOfEnergy": num = 173; break;
		
		case "RPC_seaAegis": num = 174; break;
		
		case "RPC_assassinate": num = 175; break;
		
		case "RPC_zephyrLore": num = 176; break;
		
		case "RPC_mineWalker": num = 177; break;
		
		case "RPC_replenishment": num = 178; break;
		
		case "RPC_elementalBound": num = 179; break;
		
		case "RPC_divineChannel": num = 180; break;
		
		case "RPC_astralShift": num = 181; break;
		
		case "RPC_bloodCarnage": num = 182; break;
		
		case "RPC_enrage1": num = 201; break;
		case "RPC_enrage2": num = 202; break;
		case "RPC_enrage3": num = 203; break;
		case "RPC_enrage4": num = 204; break;
		
		case "RPC_slam1": num = 211; break;
		case "RPC_slam2": num = 212; break;
		
		case "RPC_trample1": num = 213; break;
		case "RPC_trample2": num = 214; break;
		
		case "RPC_knockDown1": num = 221; break;
		case "RPC_knockDown2": num = 222; break;
		case "RPC_knockDown3": num = 223; break;
		case "RPC_knockDown4": num = 224; break;
		case "RPC_knockDown_hit": num = -221; break;
		
		case "RPC_farStun1": num = 251; break;
		case "RPC_farStun2": num = 252; break;
		case "RPC_instantRush1": num = 253; break;
		
		case "RPC_farStun_fire1": num = 255; break;
		case "RPC_farStun_fire2": num = 256; break;
		
		case "RPC_restingGlory": num = 261; break;
		
		case "RPC_overPower1": num = 271; break;
		case "RPC_overPower2": num = 272; break;
		
		case "RPC_overSwing1": num = 273; break;
		
		case "RPC_powerCleave1": num = 301; break;
		// powerCleave2 maps to 303, not 302; -302 is used by powerHammer_hit, and onActionEvent
		// turns 303 into powerCleave level 2.
		case "RPC_powerCleave2": num = 303; break;
		case "RPC_powerCleave_hit": num = -301; break;
		
		case "RPC_powerHammer_hit": num = -302; break;
		
		case "RPC_warcry1": num = 311; break;
		case "RPC_warcry2": num = 312; break;
		
		case "RPC_ironShield1": num = 334; break;
		
		case "RPC_diamondShield1": num = 344; break;
		
		case "RPC_earthRupture1": num = 351; break;
		case "RPC_earthRupture2": num = 352; break;
		
		case "RPC_earthSmasher1": num = 353; break;
		case "RPC_earthSmasher2": num = 354; break;
		
		case "RPC_earthRupture_fire1": num = 355; break;
		case "RPC_earthRupture_fire2": num = 356; break;
		
		case "RPC_titanForm1": num = 371; break;
		case "RPC_titanForm2": num = 372; break;
		
		// These two codes sit outside the three-digit ranges used by the other skills but are
		// still well under 32767, the largest 16-bit signed value.
		case "RPC_massStun_fire1": num = 4421; break;
		case "RPC_massStun_fire2": num = 4422; break;
		
		case "RPC_onslaught": num = 413; break;
		
		case "RPC_prideCrusher": num = 423; break;
		
		case "RPC_magmaClutter": num = 434; break;
		case "RPC_magmaClutter_hit": num = -434; break;
		
		case "RPC_calamityHammer": num = 444; break;
		case "RPC_calamityHammer_fire": num = -444; break;
		
		// Emote names other than RPC_emotion0 have no RPC_ prefix; onActionEvent passes that same
		// string back into RPC_emotion, so the names here and there must match.
		case "RPC_emotion0": num = 500; break;
		case "emo_wave":     num = 501; break;
		case "emo_bow":      num = 502; break;
		case "emo_sit":      num = 503; break;
		case "emo_sleep":    num = 504; break;
		case "emo_laugh":    num = 511; break;
		case "emo_cry":      num = 512; break;
		case "emo_cheer":    num = 513; break;
		case "emo_beg":      num = 514; break;
		case "emo_chat":     num = 521; break;
		case "emo_pose":     num = 522; break;
		case "emo_battle":   num = 523; break;
		case "emo_dance":    num = 524; break;
		default:
			Debug.LogError("Unknown Action Command: " + ActionName);
			break;
		}
		// Positions are sent in fiftieths of a unit. Example: x = 12.345 becomes
		// RoundToInt(617.25) = 617, which onActionEvent turns back into 617 × 0.02 = 12.34.
		int num2 = Mathf.RoundToInt(nPos.x * 50f);
		int num3 = Mathf.RoundToInt(nPos.y * 50f);
		int num4 = Mathf.RoundToInt(nPos.z * 50f);
		// Directions are sent in two-hundredths, so a unit-length component stays within ±200.
		// Example: 0.7071 becomes 141, read back as 141 × 0.005 = 0.705.
		int num5 = Mathf.RoundToInt(200f * tPos.x);
		int num6 = Mathf.RoundToInt(200f * tPos.y);
		int num7 = Mathf.RoundToInt(200f * tPos.z);
		// Keys 120, 122 to 124, 126 to 128 and 129 must match the keys onActionEvent reads; 121
		// and 125 are not used here.
		Hashtable hashtable = new Hashtable();
		hashtable.Add((byte)120, PhotonClient.cInt16(num));
		hashtable.Add((byte)122, PhotonClient.cInt16(num2));
		hashtable.Add((byte)123, PhotonClient.cInt16(num3));
		hashtable.Add((byte)124, PhotonClient.cInt16(num4));
		hashtable.Add((byte)126, PhotonClient.cInt16(num5));
		hashtable.Add((byte)127, PhotonClient.cInt16(num6));
		hashtable.Add((byte)128, PhotonClient.cInt16(num7));
		// The target id is sent unscaled; every local caller in this file passes 0.
		hashtable.Add((byte)129, PhotonClient.cInt16(tID));
		// Sends under this character's ActorNr with event code 74.
		PhotonClient.SendEvent(this.mChar.ActorNr, 74, hashtable, true, true);
	}

	/// <summary>
	/// Receives the hashtable built by ActionEvent and multiplies by 0.02 and 0.005, the inverses
	/// of the sender's 50 and 200 factors. Every case checks isMine, so the copy whose isMine is
	/// true ignores the event, because its own input handler already started the action before
	/// broadcasting. Handlers that return coroutines go through StartCoroutine, while hit, fire and
	/// some skill handlers are called directly. Changing a handler's return type means changing its
	/// case here.
	/// </summary>
	public virtual void onActionEvent(Hashtable evData)
	{
		int num = RuntimeServices.UnboxInt32(evData[(byte)120]);
		// Values arrive as the integers ActionEvent sent and are unboxed as floats before
		// rescaling.
		Vector3 vector = 0.02f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)122]), RuntimeServices.UnboxSingle(evData[(byte)123]), RuntimeServices.UnboxSingle(evData[(byte)124]));
		Vector3 vector2 = 0.005f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)126]), RuntimeServices.UnboxSingle(evData[(byte)127]), RuntimeServices.UnboxSingle(evData[(byte)128]));
		int num2 = RuntimeServices.UnboxInt32(evData[(byte)129]);
		// The code decides both which handler runs and, for grouped skills, the level argument it
		// receives.
		switch (num)
		{
		case 1:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_nAttack1(vector, vector2, num2));
			}
			break;
		case 2:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_nAttack2(vector, vector2, num2));
			}
			break;
		case 3:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_nAttack3(vector, vector2, num2));
			}
			break;
		case 4:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_nAttack4(vector, vector2, num2));
			}
			break;
		case 5:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_nAttack5(vector, vector2, num2));
			}
			break;
		case -1:
			if (!this.mChar.isMine)
			{
				this.RPC_nAttack_hit(vector, vector2, num2);
			}
			break;
		
		case 11:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_cAttack1(vector, vector2, num2));
			}
			break;
		case 12:
			if (!this.mChar.isMine)
			{
				// Codes 12 to 18 all go to RPC_cAttack2 with level = code − 10. Example: 14 gives
				// level 4, matching the "RPC_cAttack" + level names built by doReleaseCharge and
				// doNormalAttack.
				this.StartCoroutine(this.RPC_cAttack2(vector, vector2, num2, 2));
			}
			break;
		case 13:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_cAttack2(vector, vector2, num2, 3));
			}
			break;
		case 14:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_cAttack2(vector, vector2, num2, 4));
			}
			break;
		case 15:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_cAttack2(vector, vector2, num2, 5));
			}
			break;
		case 16:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_cAttack2(vector, vector2, num2, 6));
			}
			break;
		case 17:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_cAttack2(vector, vector2, num2, 7));
			}
			break;
		case 18:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_cAttack2(vector, vector2, num2, 8));
			}
			break;
		case 19:
			if (!this.mChar.isMine)
			{
				// Code 19 is the uncharged release, sent by doReleaseCharge as RPC_cAttack0.
				this.StartCoroutine(this.RPC_cAttack0(vector, vector2, num2));
			}
			break;
		case -11:
			if (!this.mChar.isMine)
			{
				this.RPC_cAttack_hit(vector, vector2, num2);
			}
			break;
		
		case 80:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_useItem(vector, vector2, num2));
			}
			break;
		case 81:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_useMount(vector, vector2, num2));
			}
			break;
		case 82:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_useCoin(vector, vector2, num2));
			}
			break;
		case 86:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_petEffect(vector, vector2, num2));
			}
			break;
		case 87:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_activateIcon1(vector, vector2, num2));
			}
			break;
		case 88:
			if (!this.mChar.isMine)
			{
				this.RPC_activateIcon2(vector, vector2, num2);
			}
			break;
		
		case 171:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_obsidianFang(vector, vector2, num2));
			}
			break;
		case -171:
			if (!this.mChar.isMine)
			{
				this.RPC_obsidianFang_hit(vector, vector2, num2);
			}
			break;
		
		case 172:
			if (!this.mChar.isMine)
			{
				this.RPC_stunningGround(vector, vector2, num2);
			}
			break;
		
		case 173:
			if (!this.mChar.isMine)
			{
				this.RPC_psalmOfEnergy(vector, vector2, num2);
			}
			break;
		
		case 174:
			if (!this.mChar.isMine)
			{
				this.RPC_seaAegis(vector, vector2, num2);
			}
			break;
		
		case 175:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_assassinate(vector, vector2, num2));
			}
			break;
		
		case 176:
			if (!this.mChar.isMine)
			{
				this.RPC_zephyrLore(vector, vector2, num2);
			}
			break;
		
		case 177:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_mineWalker(vector, vector2, num2));
			}
			break;
		
		case 178:
			if (!this.mChar.isMine)
			{
				this.RPC_replenishment(vector, vector2, num2);
			}
			break;
		
		case 179:
			if (!this.mChar.isMine)
			{
				this.RPC_elementalBound(vector, vector2, num2);
			}
			break;
		
		case 180:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_divineChannel(vector, vector2, num2));
			}
			break;
		
		case 181:
			if (!this.mChar.isMine)
			{
				this.RPC_astralShift(vector, vector2, num2);
			}
			break;
		
		case 182:
			if (!this.mChar.isMine)
			{
				this.RPC_bloodCarnage(vector, vector2, num2);
			}
			break;
		
		case 201:
			if (!this.mChar.isMine)
			{
				// Enrage, slam, trample, knockDown and similar groups pass level = code minus the
				// group base. Example: 203 gives enrage level 3.
				this.StartCoroutine(this.RPC_enrage(vector, vector2, num2, 1));
			}
			break;
		case 202:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_enrage(vector, vector2, num2, 2));
			}
			break;
		case 203:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_enrage(vector, vector2, num2, 3));
			}
			break;
		case 204:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_enrage(vector, vector2, num2, 4));
			}
			break;
		
		case 211:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_slam(vector, vector2, num2, 1));
			}
			break;
		case 212:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_slam(vector, vector2, num2, 2));
			}
			break;
		
		case 213:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_trample(vector, vector2, num2, 1));
			}
			break;
		case 214:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_trample(vector, vector2, num2, 2));
			}
			break;
		
		case 221:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_knockDown(vector, vector2, num2, 1));
			}
			break;
		case 222:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_knockDown(vector, vector2, num2, 2));
			}
			break;
		case 223:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_knockDown(vector, vector2, num2, 3));
			}
			break;
		case 224:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_knockDown(vector, vector2, num2, 4));
			}
			break;
		case -221:
			if (!this.mChar.isMine)
			{
				this.RPC_knockDown_hit(vector, vector2, num2);
			}
			break;
		
		case 251:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_farStun(vector, vector2, num2, 1));
			}
			break;
		case 252:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_farStun(vector, vector2, num2, 2));
			}
			break;
		case 253:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_instantRush(vector, vector2, num2, 1));
			}
			break;
		
		case 255:
			if (!this.mChar.isMine)
			{
				// The fire events 255 and 256 are called directly with levels 1 and 2 rather than
				// started as coroutines.
				this.RPC_farStun_fire(vector, vector2, num2, 1);
			}
			break;
		
		case 256:
			if (!this.mChar.isMine)
			{
				this.RPC_farStun_fire(vector, vector2, num2, 2);
			}
			break;
		
		case 261:
			if (!this.mChar.isMine)
			{
				this.RPC_restingGlory(vector, vector2, num2);
			}
			break;
		
		case 271:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_overPower(vector, vector2, num2, 1));
			}
			break;
		case 272:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_overPower(vector, vector2, num2, 2));
			}
			break;
		
		case 273:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_overSwing(vector, vector2, num2));
			}
			break;
		
		case 301:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_powerCleave(vector, vector2, num2, 1));
			}
			break;
		case 303:
			if (!this.mChar.isMine)
			{
				// Code 303 becomes powerCleave level 2, matching the RPC_powerCleave2 entry in
				// ActionEvent.
				this.StartCoroutine(this.RPC_powerCleave(vector, vector2, num2, 2));
			}
			break;
		case -301:
			if (!this.mChar.isMine)
			{
				this.RPC_powerCleave_hit(vector, vector2, num2);
			}
			break;
		
		case -302:
			if (!this.mChar.isMine)
			{
				this.RPC_powerHammer_hit(vector, vector2, num2);
			}
			break;
		
		case 311:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_warcry(vector, vector2, num2, 1));
			}
			break;
		case 312:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_warcry(vector, vector2, num2, 2));
			}
			break;
		
		case 334:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_ironShield(vector, vector2, num2, 1));
			}
			break;
		
		case 344:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_diamondShield(vector, vector2, num2, 1));
			}
			break;
		
		case 351:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_earthRupture(vector, vector2, num2, 1));
			}
			break;
		case 352:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_earthRupture(vector, vector2, num2, 2));
			}
			break;
		
		case 353:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_earthSmasher(vector, vector2, num2, 1));
			}
			break;
		case 354:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_earthSmasher(vector, vector2, num2, 2));
			}
			break;
		
		case 355:
			if (!this.mChar.isMine)
			{
				this.RPC_earthRupture_fire1(vector, vector2, num2);
			}
			break;
		
		case 356:
			if (!this.mChar.isMine)
			{
				this.RPC_earthRupture_fire2(vector, vector2, num2);
			}
			break;
		
		case 371:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_titanForm(vector, vector2, num2, 1));
			}
			break;
		case 372:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_titanForm(vector, vector2, num2, 2));
			}
			break;
		
		case 4421:
			if (!this.mChar.isMine)
			{
				// Codes 4421 and 4422 give massStun_fire levels 1 and 2.
				this.RPC_massStun_fire(vector, vector2, num2, 1);
			}
			break;
		
		case 4422:
			if (!this.mChar.isMine)
			{
				this.RPC_massStun_fire(vector, vector2, num2, 2);
			}
			break;
		
		case 413:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_onslaught(vector, vector2, num2));
			}
			break;
		
		case 423:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_prideCrusher(vector, vector2, num2));
			}
			break;
		
		case 434:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_magmaClutter(vector, vector2, num2));
			}
			break;
		
		case -434:
			if (!this.mChar.isMine)
			{
				this.RPC_magmaClutter_hit(vector, vector2, num2);
			}
			break;
		
		case 444:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_calamityHammer(vector, vector2, num2));
			}
			break;
		
		case -444:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_calamityHammer_fire(vector, vector2, num2));
			}
			break;
		
		case 501:
			if (!this.mChar.isMine)
			{
				// Each emote code passes its emote name string, so one RPC_emotion handles all
				// twelve emotes.
				this.StartCoroutine(this.RPC_emotion("emo_wave", vector, vector2, num2));
			}
			break;
		case 502:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_bow", vector, vector2, num2));
			}
			break;
		case 503:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_sit", vector, vector2, num2));
			}
			break;
		case 504:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_sleep", vector, vector2, num2));
			}
			break;
		case 511:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_laugh", vector, vector2, num2));
			}
			break;
		case 512:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_cry", vector, vector2, num2));
			}
			break;
		case 513:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_cheer", vector, vector2, num2));
			}
			break;
		case 514:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_beg", vector, vector2, num2));
			}
			break;
		case 521:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_chat", vector, vector2, num2));
			}
			break;
		case 522:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_pose", vector, vector2, num2));
			}
			break;
		case 523:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_battle", vector, vector2, num2));
			}
			break;
		case 524:
			if (!this.mChar.isMine)
			{
				this.StartCoroutine(this.RPC_emotion("emo_dance", vector, vector2, num2));
			}
			break;
		case 500:
			if (!this.mChar.isMine)
			{
				// Code 500 uses its own handler and takes no name.
				this.RPC_emotion0(vector, vector2, num2);
			}
			break;
		default:
			// Also reached by code 0, which ActionEvent sends for unrecognized names.
			Debug.LogError("Unknown Action Code:" + num);
			break;
		}
	}

	/// <summary>
	/// Handles a normal-attack input for the local character only. targetArray holds the target
	/// point at index 0 and an object at index 1, which is coerced to GameObject. The combo
	/// advances by action state and command: from standby or run to nAttack1, from nAttack1 to
	/// nAttack2, from nAttack2 to nAttack3 or nAttack4, and from either of those to nAttack5. Each
	/// later step needs a learned skill and a timing window measured from mChar.actionTime.
	/// </summary>
	public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
	{
		if (this.mChar.isMine)
		{
			// In game code 967, the normal attack becomes use of item "f_wtb1" with a 1-second
			// "nAttack" timeout. While the timeout runs, the input does nothing, and the combo
			// logic below is never used in this mode.
			if (Game.mGameCode == 967)
			{
				if (this.mChar.isTimeOut("nAttack") == 0f)
				{
					this.useItem("f_wtb1");
					this.mChar.addTimeOut("nAttack", 1f);
					return;
				}
			}
			else
			{
				Vector3 position = (Vector3)targetArray[0];
				// The first step aims at the target through Math.vFlat and normalization; later
				// combo steps use transform.forward instead.
				Vector3 vector = Math.vFlat(position - this.transform.position);
				Vector3 normalized = vector.normalized;
				object obj = targetArray[1];
				if (!(obj is GameObject))
				{
					obj = RuntimeServices.Coerce(obj, typeof(GameObject));
				}
				GameObject gameObject = (GameObject)obj;
				if (this.mChar.actionState == "standby" || this.mChar.actionState == "run")
				{
					// While holdCharge is active, a normal attack only spends the stored charge.
					// If the status is missing or its sValue is below 2, nothing starts, because
					// nAttack1 is in the else branch.
					int holdChargeLv = this.mChar.getStatusLv("holdCharge");
					if (holdChargeLv > 0)
					{
						statusClass status = this.mChar.getStatus("holdCharge");
						if (status != null && status.sValue >= 2f)
						{
							// sValue is the charge level. Example: sValue 3 starts RPC_cAttack2
							// level 3 locally and broadcasts "RPC_cAttack3", code 13, which
							// receivers also play as level 3.
							this.StartCoroutine(this.RPC_cAttack2(this.transform.position, normalized, 0, (int)status.sValue));
							if (PhotonClient.IsInitialized())
							{
								this.ActionEvent("RPC_cAttack" + status.sValue, this.transform.position, normalized, 0);
							}
						}
					}
					else if (this.mChar.isTimeOut("nAttack") == 0f)
					{
						this.StartCoroutine(this.RPC_nAttack1(this.transform.position, normalized, 0));
						if (PhotonClient.IsInitialized())
						{
							this.ActionEvent("RPC_nAttack1", this.transform.position, normalized, 0);
						}
					}
				}
				else if (this.mChar.actionState == "attack" && this.mChar.myCommand == "nAttack1")
				{
					// Chaining to the second swing has a narrow window. Example: with actionTime
					// 10.0, input is accepted only when Time.time is strictly between 10.3 and
					// 10.7; earlier or later presses are ignored.
					if (this.mChar.hasSkill(101) && Time.time > this.mChar.actionTime + 0.3f && Time.time < this.mChar.actionTime + 0.7f)
					{
						this.StartCoroutine(this.RPC_nAttack2(this.transform.position, this.transform.forward, 0));
						if (PhotonClient.IsInitialized())
						{
							this.ActionEvent("RPC_nAttack2", this.transform.position, this.transform.forward, 0);
						}
					}
				}
				else if (this.mChar.actionState == "attack" && this.mChar.myCommand == "nAttack2")
				{
					if (this.mChar.hasSkill(102) && Time.time > this.mChar.actionTime + 1f)
					{
						// num is the percent chance of the stronger fourth swing.
						int num = 0;
						if (this.mChar.hasSkill(103))
						{
							// Skill 103 adds 25 + 5 × improved-swing level and skill 104 adds 15.
							// Example: level 2 with both gives 25 + 10 + 15 = 50, which lckAdjust
							// then modifies.
							num += 25 + 5 * this.getImprovedSwingLv();
						}
						if (this.mChar.hasSkill(104))
						{
							num += 15;
						}
						// Random.Range(0, 100) returns 0 to 99, and the roll succeeds when it is
						// at most the adjusted value, so an adjusted 50 succeeds on 51 of 100
						// rolls. When num is 0, no roll happens and nAttack3 plays.
						if (num != 0 && UnityEngine.Random.Range(0, 100) <= this.mChar.lckAdjust(num))
						{
							this.StartCoroutine(this.RPC_nAttack4(this.transform.position, this.transform.forward, 0));
							if (PhotonClient.IsInitialized())
							{
								this.ActionEvent("RPC_nAttack4", this.transform.position, this.transform.forward, 0);
							}
						}
						else
						{
							this.StartCoroutine(this.RPC_nAttack3(this.transform.position, this.transform.forward, 0));
							if (PhotonClient.IsInitialized())
							{
								this.ActionEvent("RPC_nAttack3", this.transform.position, this.transform.forward, 0);
							}
						}
					}
				}
				else if (this.mChar.actionState == "attack" && (this.mChar.myCommand == "nAttack3" || this.mChar.myCommand == "nAttack4") && (this.mChar.hasSkill(401) && Time.time > this.mChar.actionTime + 2f))
				{
					this.StartCoroutine(this.RPC_nAttack5(this.transform.position, this.transform.forward, 0));
					if (PhotonClient.IsInitialized())
					{
						this.ActionEvent("RPC_nAttack5", this.transform.position, this.transform.forward, 0);
					}
				}
			}
		}
	}

	/// <summary>
	/// Starts a charge or an overSwing from standby or run for the local character; other states
	/// return without effect.
	/// </summary>
	public virtual void doBeginCharge(UnityScript.Lang.Array targetArray)
	{
		if (!this.mChar.isMine) return;
		Vector3 position = (Vector3)targetArray[0];
		Vector3 vector = Math.vFlat(position - this.transform.position);
		Vector3 normalized = vector.normalized;
		object obj = targetArray[1];
		if (!(obj is GameObject))
		{
			obj = RuntimeServices.Coerce(obj, typeof(GameObject));
		}
		GameObject gameObject = (GameObject)obj;
		if (this.mChar.actionState != "standby" && this.mChar.actionState != "run") return;
		int statusLv = this.mChar.getStatusLv("overPower");
		// overSwing takes priority when the overPower status is active, skill 273 is learned and
		// the "overSwing" timeout is clear; otherwise the plain charge path is tried.
		if (statusLv > 0 && this.mChar.hasSkill(273) && this.mChar.isTimeOut("overSwing") == 0f)
		{
			// The check always requires 20 sp, even when skill 404 lowers the cost to 10. Example:
			// with 15 sp and skill 404, the swing is refused.
			if (this.mChar.sp < 20)
			{
				Camera.main.SendMessage("newGameMessage", "Not enough sp");
				return;
			}
			// The cost is subtracted and the result is clamped at 0.
			this.mChar.sp = Mathf.Max(this.mChar.sp - ((!this.mChar.hasSkill(404)) ? 20 : 10), 0);
			this.StartCoroutine(this.RPC_overSwing(this.transform.position, normalized, 0));
			if (PhotonClient.IsInitialized())
			{
				// Broadcast as RPC_overSwing1, code 273.
				this.ActionEvent("RPC_overSwing1", this.transform.position, normalized, 0);
			}
		}
		else if (this.mChar.hasSkill(111) && !(this.mChar.actionTime + 0.1f > Time.time))
		{
			// doReleaseCharge acts only while the command is "cAttack1", so this begins the hold
			// it later measures.
			this.StartCoroutine(this.RPC_cAttack1(this.transform.position, normalized, 0));
			if (PhotonClient.IsInitialized())
			{
				this.ActionEvent("RPC_cAttack1", this.transform.position, normalized, 0);
			}
		}
	}

	/// <summary>
	/// Ends a charge for the local character while it is attacking with command "cAttack1". Holds
	/// of at least 2 seconds in game types above 4 release a levelled charged attack or, with skill
	/// 113, store the charge as a status. Shorter holds, or lower game types, release the plain
	/// cAttack0. Unlike the other handlers, the direction passed on is the flattened offset to the
	/// target, not normalized.
	/// </summary>
	public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray)
	{
		if (!this.mChar.isMine) return;
		Vector3 position = (Vector3)targetArray[0];
		Vector3 vector = Math.vFlat(position - this.transform.position);
		object obj = targetArray[1];
		if (!(obj is GameObject))
		{
			obj = RuntimeServices.Coerce(obj, typeof(GameObject));
		}
		GameObject gameObject = (GameObject)obj;
		if (this.mChar.actionState == "attack" && this.mChar.myCommand == "cAttack1")
		{
			if (Game.mGameType > 4 && this.mChar.actionTime + 2f <= Time.time)
			{
				// time is the seconds held since actionTime.
				float time = Time.time - this.mChar.actionTime;
				// Skill 112 raises the top charge level from 4 to 8.
				float max = 4 + ((!this.mChar.hasSkill(112)) ? 0 : 4);
				// Level = floor of the held time clamped to 2 through max. Example: holding 5.7
				// seconds gives level 4 without skill 112 and 5 with it.
				int num = Mathf.FloorToInt(Mathf.Clamp(time, 2f, max));
				// Counts whole seconds held beyond 8, capped at 12. Example: 11.5 seconds held
				// gives 3.
				int num2 = Mathf.FloorToInt(Mathf.Clamp(Time.time - this.mChar.actionTime - 8f, 0f, 12f));
				// With skill 113, the charge is stored as a holdCharge status, passing 1, the
				// computed value and the charge level num, and the uncharged release plays now.
				// doNormalAttack later reads this status's sValue as a charge level.
				if (this.mChar.hasSkill(113))
				{
					if (this.mChar.isMine)
					{
						// Value = chaAdjust(3 + controlled-swing level) plus the extra seconds
						// times the solid-change level.
						int intValue = this.mChar.chaAdjust(3 + this.getControlledSwingLv()) + num2 * this.getSolidChangeLv();
						this.mChar.RPC_AddStatus("holdCharge", 1, intValue, num, this.mChar.ActorNr);
					}
					this.StartCoroutine(this.RPC_cAttack0(this.transform.position, vector, 0));
					if (PhotonClient.IsInitialized())
					{
						this.ActionEvent("RPC_cAttack0", this.transform.position, vector, 0);
					}
				}
				else
				{
					// Without skill 113, the levelled attack fires at once. Example: level 4
					// broadcasts "RPC_cAttack4", code 14.
					this.StartCoroutine(this.RPC_cAttack2(this.transform.position, vector, 0, num));
					if (PhotonClient.IsInitialized())
					{
						this.ActionEvent("RPC_cAttack" + num, this.transform.position, vector, 0);
					}
				}
			}
			else
			{
				// Releasing before 2 seconds, or in game types 4 and below, always gives the
				// uncharged cAttack0.
				this.StartCoroutine(this.RPC_cAttack0(this.transform.position, vector, 0));
				if (PhotonClient.IsInitialized())
				{
					this.ActionEvent("RPC_cAttack0", this.transform.position, vector, 0);
				}
			}
		}
	}
}

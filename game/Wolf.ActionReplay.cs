/*
 * Replays one action event, given as a Hashtable, on a Wolf whose mChar is not its own.
 * onActionEvent reads an action code, two scaled vectors and an integer from fixed keys, then
 * switches on the code to one RPC_ handler. Some handlers are started with StartCoroutine and can
 * span frames, while others, including most negative codes, are called as plain methods inside the
 * switch. Related codes share a handler and differ only by a trailing level argument or a name
 * string. Codes with no case are logged and otherwise ignored.
 */
using System;
using System.Collections;
using UnityEngine;
public partial class Wolf : MonoBehaviour
{
	/// <summary>
	/// All effects come from the handler this method picks. Decoding runs before any mChar.isMine
	/// check, so a value that Convert cannot convert throws even when the event would be skipped.
	/// </summary>
	public virtual void onActionEvent(Hashtable evData)
	{
		// The code is looked up under a boxed byte key, and the other fields under boxed int keys.
		// Hashtable matches boxed keys by type as well as value, so the sender must store key 120
		// as a byte and the rest as int. A missing entry gives null, which Convert.ToInt32 turns
		// into 0. Since 0 has no case, that event reaches the default branch.
		int num = Convert.ToInt32((object)(evData[(object)(byte)120]));
		// Stored components are multiplied by 0.02, so 50, 100 and -25 become (1, 2, -0.5). A
		// missing component becomes 0. Key 125 is not read.
		Vector3 vector = 0.02f * new Vector3(Convert.ToSingle((object)(evData[(object)122])), Convert.ToSingle((object)(evData[(object)123])), Convert.ToSingle((object)(evData[(object)124])));
		// This vector uses the finer 0.005 factor, so 200, -400 and 1 become (1, -2, 0.005).
		Vector3 vector2 = 0.005f * new Vector3(Convert.ToSingle((object)(evData[(object)126])), Convert.ToSingle((object)(evData[(object)127])), Convert.ToSingle((object)(evData[(object)128])));
		// Passed unchanged as the third argument to every handler.
		int num2 = Convert.ToInt32((object)(evData[(object)129]));
		// The mChar.isMine test sits inside each case, not around the switch. A known code on a
		// locally owned mChar therefore does nothing and logs nothing, while an unknown code is
		// logged whatever the ownership.
		switch (num)
		{
		case 1:
			if (!mChar.isMine)
			{
				// StartCoroutine runs the handler up to its first yield and then returns. A later
				// event can start another coroutine that overlaps this one, because nothing here
				// stops an earlier one.
				StartCoroutine(RPC_nAttack1(vector, vector2, num2));
			}
			break;
		case 2:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_nAttack2(vector, vector2, num2));
			}
			break;
		case 3:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_nAttack3(vector, vector2, num2));
			}
			break;
		case 4:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_nAttack4(vector, vector2, num2));
			}
			break;
		case 5:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_nAttack5(vector, vector2, num2));
			}
			break;
		// Like most negative codes below, this calls a _hit handler as a plain method, not through
		// StartCoroutine.
		case -1:
			if (!mChar.isMine)
			{
				RPC_nAttack_hit(vector, vector2, num2);
			}
			break;
		// Code 13 maps to RPC_cAttack0, so the handler suffix does not follow the code's last
		// digit.
		case 11:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_cAttack1(vector, vector2, num2));
			}
			break;
		case 12:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_cAttack2(vector, vector2, num2));
			}
			break;
		case 13:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_cAttack0(vector, vector2, num2));
			}
			break;
		case 80:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_useItem(vector, vector2, num2));
			}
			break;
		case 81:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_useMount(vector, vector2, num2));
			}
			break;
		case 82:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_useCoin(vector, vector2, num2));
			}
			break;
		case 86:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_petEffect(vector, vector2, num2));
			}
			break;
		case 87:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_activateIcon1(vector, vector2, num2));
			}
			break;
		case 88:
			// Code 88 is the only code in the 80s that calls its handler as a plain method.
			if (!mChar.isMine)
			{
				RPC_activateIcon2(vector, vector2, num2);
			}
			break;
		case 131:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_doubleArt(vector, vector2, num2));
			}
			break;
		case 171:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_obsidianFang(vector, vector2, num2));
			}
			break;
		case -171:
			if (!mChar.isMine)
			{
				RPC_obsidianFang_hit(vector, vector2, num2);
			}
			break;
		// Codes 172 to 182 mix plain calls and coroutines. A new code here must match the form its
		// handler uses.
		case 172:
			if (!mChar.isMine)
			{
				RPC_stunningGround(vector, vector2, num2);
			}
			break;
		case 173:
			if (!mChar.isMine)
			{
				RPC_psalmOfEnergy(vector, vector2, num2);
			}
			break;
		case 174:
			if (!mChar.isMine)
			{
				RPC_seaAegis(vector, vector2, num2);
			}
			break;
		case 175:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_assassinate(vector, vector2, num2));
			}
			break;
		case 176:
			if (!mChar.isMine)
			{
				RPC_zephyrLore(vector, vector2, num2);
			}
			break;
		case 177:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_mineWalker(vector, vector2, num2));
			}
			break;
		case 178:
			if (!mChar.isMine)
			{
				RPC_replenishment(vector, vector2, num2);
			}
			break;
		case 179:
			if (!mChar.isMine)
			{
				RPC_elementalBound(vector, vector2, num2);
			}
			break;
		case 180:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_divineChannel(vector, vector2, num2));
			}
			break;
		case 181:
			if (!mChar.isMine)
			{
				RPC_astralShift(vector, vector2, num2);
			}
			break;
		case 182:
			if (!mChar.isMine)
			{
				RPC_bloodCarnage(vector, vector2, num2);
			}
			break;
		// Codes 201 to 204 give RPC_braveSpirit levels 1 to 4. Each level equals the code minus
		// 200, but it is written as a literal in each case.
		case 201:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_braveSpirit(vector, vector2, num2, 1));
			}
			break;
		case 202:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_braveSpirit(vector, vector2, num2, 2));
			}
			break;
		case 203:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_braveSpirit(vector, vector2, num2, 3));
			}
			break;
		case 204:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_braveSpirit(vector, vector2, num2, 4));
			}
			break;
		case 211:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_crusader(vector, vector2, num2, 1));
			}
			break;
		case 212:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_crusader(vector, vector2, num2, 2));
			}
			break;
		case 213:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_crusader(vector, vector2, num2, 3));
			}
			break;
		case 214:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_crusader(vector, vector2, num2, 4));
			}
			break;
		case -211:
			if (!mChar.isMine)
			{
				RPC_crusader_hit(vector, vector2, num2);
			}
			break;
		case 221:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_powerBreak(vector, vector2, num2, 1));
			}
			break;
		// Codes 221 to 224 interleave two handlers. Odd codes go to RPC_powerBreak and even codes
		// to RPC_armorBreak; 221 and 222 pass level 1, and 223 and 224 pass level 2.
		case 222:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_armorBreak(vector, vector2, num2, 1));
			}
			break;
		case 223:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_powerBreak(vector, vector2, num2, 2));
			}
			break;
		case 224:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_armorBreak(vector, vector2, num2, 2));
			}
			break;
		case -221:
			if (!mChar.isMine)
			{
				RPC_powerBreak_hit(vector, vector2, num2);
			}
			break;
		case -222:
			if (!mChar.isMine)
			{
				RPC_armorBreak_hit(vector, vector2, num2);
			}
			break;
		case 254:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_secondWind(vector, vector2, num2, 1));
			}
			break;
		case 261:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_crossBreak(vector, vector2, num2, 1));
			}
			break;
		case 262:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_crossBreak(vector, vector2, num2, 2));
			}
			break;
		case 263:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_crossBreak(vector, vector2, num2, 3));
			}
			break;
		case 264:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_grandCross(vector, vector2, num2, 1));
			}
			break;
		// This negative code calls RPC_grandMark, not a _hit method, next to 264, which starts
		// RPC_grandCross.
		case -264:
			if (!mChar.isMine)
			{
				RPC_grandMark(vector, vector2, num2);
			}
			break;
		case 271:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_massResurrection(vector, vector2, num2, 1));
			}
			break;
		case 272:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_massResurrection(vector, vector2, num2, 2));
			}
			break;
		case 301:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_bladeFang(vector, vector2, num2, 1));
			}
			break;
		case 302:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_bladeFang(vector, vector2, num2, 2));
			}
			break;
		case 303:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_bladeFang(vector, vector2, num2, 3));
			}
			break;
		case -301:
			if (!mChar.isMine)
			{
				RPC_bladeFang_hit(vector, vector2, num2);
			}
			break;
		case 321:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_provoke(vector, vector2, num2, 1));
			}
			break;
		case 322:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_provoke(vector, vector2, num2, 2));
			}
			break;
		case 323:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_artCancel(vector, vector2, num2, 1));
			}
			break;
		case 324:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_artCancel(vector, vector2, num2, 2));
			}
			break;
		case -323:
			if (!mChar.isMine)
			{
				RPC_artCancel_hit(vector, vector2, num2);
			}
			break;
		case 331:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_counter1(vector, vector2, num2, 1));
			}
			break;
		case 332:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_counter1(vector, vector2, num2, 2));
			}
			break;
		case 335:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_counter2(vector, vector2, num2, 1));
			}
			break;
		case 336:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_counter2(vector, vector2, num2, 2));
			}
			break;
		// This single hit code serves both counter handlers, 331 to 336.
		case -331:
			if (!mChar.isMine)
			{
				RPC_counter_hit(vector, vector2, num2);
			}
			break;
		case 341:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_feralStrike(vector, vector2, num2, 1));
			}
			break;
		case 342:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_feralStrike(vector, vector2, num2, 2));
			}
			break;
		case 343:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_feralStrike(vector, vector2, num2, 3));
			}
			break;
		case 344:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_feralStrike(vector, vector2, num2, 4));
			}
			break;
		case -341:
			if (!mChar.isMine)
			{
				RPC_feralStrike_hit(vector, vector2, num2);
			}
			break;
		case 351:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_bladeSong(vector, vector2, num2, 1));
			}
			break;
		case 352:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_bladeSong(vector, vector2, num2, 2));
			}
			break;
		case 353:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_bladeSong(vector, vector2, num2, 3));
			}
			break;
		case -351:
			if (!mChar.isMine)
			{
				RPC_bladeSong_hit(vector, vector2, num2);
			}
			break;
		case 361:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_darkEdge(vector, vector2, num2, 1));
			}
			break;
		case 362:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_darkEdge(vector, vector2, num2, 2));
			}
			break;
		case 363:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_darkEdge(vector, vector2, num2, 3));
			}
			break;
		case 364:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_darkEdge(vector, vector2, num2, 4));
			}
			break;
		case -361:
			if (!mChar.isMine)
			{
				RPC_darkEdge_hit(vector, vector2, num2);
			}
			break;
		case 371:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_lunarEclipse(vector, vector2, num2, 1));
			}
			break;
		case 372:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_lunarEclipse(vector, vector2, num2, 2));
			}
			break;
		// From here on, handlers take no level argument. The cases are not in numeric order, which
		// does not affect matching.
		case 411:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_skySlasher(vector, vector2, num2));
			}
			break;
		case 422:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_thirdRend(vector, vector2, num2));
			}
			break;
		case 432:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_holySword(vector, vector2, num2));
			}
			break;
		case 442:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_holyArmor(vector, vector2, num2));
			}
			break;
		case 423:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_artBreaker(vector, vector2, num2));
			}
			break;
		case -423:
			if (!mChar.isMine)
			{
				RPC_artBreaker_hit(vector, vector2, num2);
			}
			break;
		case 433:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_mirrorBlade(vector, vector2, num2));
			}
			break;
		case -433:
			if (!mChar.isMine)
			{
				RPC_mirrorBlade_hit(vector, vector2, num2);
			}
			break;
		case 443:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_feralAssault(vector, vector2, num2));
			}
			break;
		case -443:
			if (!mChar.isMine)
			{
				RPC_feralAssault_hit(vector, vector2, num2);
			}
			break;
		case 434:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_dualBrand(vector, vector2, num2));
			}
			break;
		case -434:
			if (!mChar.isMine)
			{
				RPC_dualBrand_hit(vector, vector2, num2);
			}
			break;
		case 444:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_twinResonance(vector, vector2, num2));
			}
			break;
		// Twin resonance uses 444 with a trailing digit instead of a negative code. 4441 starts
		// the fire coroutine, and 4442 calls the hit handler directly.
		case 4441:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_twinResonance_fire(vector, vector2, num2));
			}
			break;
		case 4442:
			if (!mChar.isMine)
			{
				RPC_twinResonance_hit(vector, vector2, num2);
			}
			break;
		// Codes 501 to 524 share RPC_emotion and differ only by the literal name passed first.
		// Adding a gesture means adding a case with its own name.
		case 501:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_wave", vector, vector2, num2));
			}
			break;
		case 502:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_bow", vector, vector2, num2));
			}
			break;
		case 503:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_sit", vector, vector2, num2));
			}
			break;
		case 504:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_sleep", vector, vector2, num2));
			}
			break;
		case 511:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_laugh", vector, vector2, num2));
			}
			break;
		case 512:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_cry", vector, vector2, num2));
			}
			break;
		case 513:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_cheer", vector, vector2, num2));
			}
			break;
		case 514:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_beg", vector, vector2, num2));
			}
			break;
		case 521:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_chat", vector, vector2, num2));
			}
			break;
		case 522:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_pose", vector, vector2, num2));
			}
			break;
		case 523:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_battle", vector, vector2, num2));
			}
			break;
		case 524:
			if (!mChar.isMine)
			{
				StartCoroutine(RPC_emotion("emo_dance", vector, vector2, num2));
			}
			break;
		// Code 500 calls RPC_emotion0 directly with no name string.
		case 500:
			if (!mChar.isMine)
			{
				RPC_emotion0(vector, vector2, num2);
			}
			break;
		default:
			// The raw code is appended, so an event lacking key 120 logs "Unknown Action Code:0".
			Debug.LogError((object)(("Unknown Action Code:") + (num)));
			break;
		}
	}
}

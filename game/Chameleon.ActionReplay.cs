/*
 * Replays a Chameleon character's attacks, skills, items and emotes on other clients, and starts
 * the locally owned character's normal and charged attacks. The do methods act only when
 * mChar.isMine. Each checks the action state and a named timeout, runs the RPC_ routine locally
 * first, then sends the same action through ActionEvent with the current position, an offset and a
 * flag if PhotonClient is initialized. On the receiving side, onActionEvent unpacks the Hashtable,
 * rescales its numbers and picks the RPC_ routine by numeric code. Routines that play out over
 * time are started as coroutines, and instant ones are called directly.
 */
using UnityEngine;
using System.Collections;

public partial class Chameleon : MonoBehaviour {
	
	/// <summary>
	/// Reads a network action from fixed byte keys: 120 holds the action code, 122 to 124 the
	/// position, 126 to 128 the velocity or offset, and 129 the flag. It then hands the rescaled
	/// values to the matching RPC_ routine.
	/// </summary>
	public virtual void onActionEvent(Hashtable evData){
		// ActionEvent sends every field as a short; Convert accepts any numeric type.
		int eCode =  System.Convert.ToInt32(evData[(byte)120]);
		// Position is carried as whole numbers in units of 0.02. For example, a received x of 500
		// becomes 10.0 in world space.
		Vector3 ePos = 0.02f*new Vector3(System.Convert.ToSingle(evData[(byte)122]),System.Convert.ToSingle(evData[(byte)123]),System.Convert.ToSingle(evData[(byte)124]));
		// The velocity or offset uses a finer step of 0.005, so a received 200 becomes 1.0. That
		// gives more precision than position but a smaller range.
		Vector3 eVelo = 0.005f*new Vector3(System.Convert.ToSingle(evData[(byte)126]),System.Convert.ToSingle(evData[(byte)127]),System.Convert.ToSingle(evData[(byte)128]));
		// The flag is passed through unchanged to every routine. Many cases also add their own
		// stage or level number as an extra argument.
		int eFlag = System.Convert.ToInt32(evData[(byte)129]);
		// Every known case is guarded by !mChar.isMine, so a locally owned character ignores these
		// events and only its remote copies replay them.
		switch(eCode){
			case 1:
				if(!mChar.isMine) StartCoroutine(RPC_nAttack1(ePos,eVelo,eFlag));
				break;
			case -1:
				if(!mChar.isMine) RPC_nAttack_fire(ePos,eVelo,eFlag);
				break;
			case -2:
				if(!mChar.isMine) RPC_nAttack_hit(ePos,eVelo,eFlag);
				break;
			case 11:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack1(ePos,eVelo,eFlag));
				break;
			case 12:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack0(ePos,eVelo,eFlag));
				break;
			// Codes -11 to -19 all replay the charged release through RPC_cAttack2, with the stage
			// taken from the code. For example, -11 gives stage 1 and -19 gives stage 9. This
			// matches the 1 to 9 range that doReleaseCharge can produce when getChargeAttackLv()
			// is 3.
			case -11:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack2(ePos,eVelo,eFlag,1));
				break;
			case -12:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack2(ePos,eVelo,eFlag,2));
				break;
			case -13:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack2(ePos,eVelo,eFlag,3));
				break;
			case -14:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack2(ePos,eVelo,eFlag,4));
				break;
			case -15:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack2(ePos,eVelo,eFlag,5));
				break;
			case -16:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack2(ePos,eVelo,eFlag,6));
				break;
			case -17:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack2(ePos,eVelo,eFlag,7));
				break;
			case -18:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack2(ePos,eVelo,eFlag,8));
				break;
			case -19:
				if(!mChar.isMine) StartCoroutine(RPC_cAttack2(ePos,eVelo,eFlag,9));
				break;
			case 72:
				if(!mChar.isMine) RPC_cast0(ePos,eVelo,eFlag);
				break;
			case 80:
				if(!mChar.isMine) StartCoroutine(RPC_useItem(ePos,eVelo,eFlag));
				break;
			case 81:
				if(!mChar.isMine) StartCoroutine(RPC_useMount(ePos,eVelo,eFlag));
				break;				
			case 82:
				if(!mChar.isMine) StartCoroutine(RPC_useCoin(ePos,eVelo,eFlag));
				break;	
			case 86:
				if(!mChar.isMine) StartCoroutine(RPC_petEffect(ePos,eVelo,eFlag));
				break;	
			case 87:
				if(!mChar.isMine) StartCoroutine(RPC_activateIcon1(ePos,eVelo,eFlag));
				break;	
			case 88:
				if(!mChar.isMine) RPC_activateIcon2(ePos,eVelo,eFlag);
				break;		
			case 131:
				if(!mChar.isMine) StartCoroutine(RPC_immunity(ePos,eVelo,eFlag,1));
				break;	
			case 132:
				if(!mChar.isMine) StartCoroutine(RPC_immunity(ePos,eVelo,eFlag,2));
				break;	
			case 171:
				if(!mChar.isMine) StartCoroutine(RPC_obsidianFang(ePos,eVelo,eFlag));
				break;	
			case -171:
				if(!mChar.isMine) RPC_obsidianFang_hit(ePos,eVelo,eFlag);
				break;	
			case 172:
				if(!mChar.isMine) RPC_stunningGround(ePos,eVelo,eFlag);
				break;	
			case 173:
				if(!mChar.isMine) RPC_psalmOfEnergy(ePos,eVelo,eFlag);
				break;	
			case 174:
				if(!mChar.isMine) RPC_seaAegis(ePos,eVelo,eFlag);
				break;	
			case 175:
				if(!mChar.isMine) StartCoroutine(RPC_assassinate(ePos,eVelo,eFlag));
				break;	
			case 176:
				if(!mChar.isMine) RPC_zephyrLore(ePos,eVelo,eFlag);
				break;	
			case 177:
				if(!mChar.isMine) StartCoroutine(RPC_mineWalker(ePos,eVelo,eFlag));
				break;	
			case 178:
				if(!mChar.isMine) RPC_replenishment(ePos,eVelo,eFlag);
				break;	
			case 179:
				if(!mChar.isMine) RPC_elementalBound(ePos,eVelo,eFlag);
				break;	
			case 180:
				if(!mChar.isMine) StartCoroutine(RPC_divineChannel(ePos,eVelo,eFlag));
				break;	
			case 181:
				if(!mChar.isMine) RPC_astralShift(ePos,eVelo,eFlag);
				break;	
			case 182:
				if(!mChar.isMine) RPC_bloodCarnage(ePos,eVelo,eFlag);
				break;	
			// Codes 201 to 204 differ only in the level passed to RPC_quickFire: 201 gives 1 and
			// 204 gives 4.
			case 201:
				if(!mChar.isMine) StartCoroutine(RPC_quickFire(ePos,eVelo,eFlag,1));
				break;	
			case 202:
				if(!mChar.isMine) StartCoroutine(RPC_quickFire(ePos,eVelo,eFlag,2));
				break;	
			case 203:
				if(!mChar.isMine) StartCoroutine(RPC_quickFire(ePos,eVelo,eFlag,3));
				break;	
			case 204:
				if(!mChar.isMine) StartCoroutine(RPC_quickFire(ePos,eVelo,eFlag,4));
				break;	
			case 211:
				if(!mChar.isMine) StartCoroutine(RPC_perfectBlend(ePos,eVelo,eFlag,1));
				break;	
			case 212:
				if(!mChar.isMine) StartCoroutine(RPC_perfectBlend(ePos,eVelo,eFlag,2));
				break;	
			// RPC_cast1 is shared by several skills and is told which one by name. Paired codes
			// such as 213 and 214 pass the same name with stage 1 or 2.
			case 213:
				if(!mChar.isMine) StartCoroutine(RPC_cast1("trueInvisibility",ePos,eVelo,eFlag,1));
				break;	
			case 214:
				if(!mChar.isMine) StartCoroutine(RPC_cast1("trueInvisibility",ePos,eVelo,eFlag,2));
				break;	
			case 215:
				if(!mChar.isMine) StartCoroutine(RPC_trueInvisibility_cast(ePos,eVelo,eFlag,1));
				break;	
			case 216:
				if(!mChar.isMine) StartCoroutine(RPC_trueInvisibility_cast(ePos,eVelo,eFlag,2));
				break;	
			case 221:
				if(!mChar.isMine) StartCoroutine(RPC_needlePrison(ePos,eVelo,eFlag,1));
				break;	
			case 222:
				if(!mChar.isMine) StartCoroutine(RPC_massShot(ePos,eVelo,eFlag,1));
				break;	
			case 223:
				if(!mChar.isMine) StartCoroutine(RPC_needlePrison(ePos,eVelo,eFlag,2));
				break;	
			case 224:
				if(!mChar.isMine) StartCoroutine(RPC_massShot(ePos,eVelo,eFlag,2));
				break;	
			case 251:
				if(!mChar.isMine) StartCoroutine(RPC_poisonVolley(ePos,eVelo,eFlag,1));
				break;	
			case 252:
				if(!mChar.isMine) StartCoroutine(RPC_poisonVolley(ePos,eVelo,eFlag,2));
				break;	
			case 253:
				if(!mChar.isMine) StartCoroutine(RPC_venomShock(ePos,eVelo,eFlag,1));
				break;	
			case 254:
				if(!mChar.isMine) StartCoroutine(RPC_venomShock(ePos,eVelo,eFlag,2));
				break;	
			case 261:
				if(!mChar.isMine) StartCoroutine(RPC_cast1("massInvisibility",ePos,eVelo,eFlag,1));
				break;	
			case 262:
				if(!mChar.isMine) StartCoroutine(RPC_cast1("massInvisibility",ePos,eVelo,eFlag,2));
				break;	
			case 265:
				if(!mChar.isMine) StartCoroutine(RPC_massInvisibility_cast(ePos,eVelo,eFlag,1));
				break;	
			case 266:
				if(!mChar.isMine) StartCoroutine(RPC_massInvisibility_cast(ePos,eVelo,eFlag,2));
				break;	
			case 267:
				if(!mChar.isMine) RPC_clearArrow_fire(ePos,eVelo,eFlag);
				break;	
			case 271:
				if(!mChar.isMine) StartCoroutine(RPC_cast1("finalEntrapment",ePos,eVelo,eFlag,1));
				break;	
			case 272:
				if(!mChar.isMine) StartCoroutine(RPC_cast1("finalEntrapment",ePos,eVelo,eFlag,2));
				break;	
			case 273:
				if(!mChar.isMine) StartCoroutine(RPC_tormentRain(ePos,eVelo,eFlag,1));
				break;	
			case 275:
				if(!mChar.isMine) StartCoroutine(RPC_finalEntrapment_cast(ePos,eVelo,eFlag,1));
				break;	
			case 276:
				if(!mChar.isMine) StartCoroutine(RPC_finalEntrapment_cast(ePos,eVelo,eFlag,2));
				break;	
			case 277:
				if(!mChar.isMine) StartCoroutine(RPC_tormentRain_fire(ePos,eVelo,eFlag));
				break;	
			// The hit events -271 and -272 are plain calls, not coroutines, and pass stage 1 or 2
			// to RPC_finalEntrapment_hit.
			case -271:
				if(!mChar.isMine) RPC_finalEntrapment_hit(ePos,eVelo,eFlag,1);
				break;	
			case -272:
				if(!mChar.isMine) RPC_finalEntrapment_hit(ePos,eVelo,eFlag,2);
				break;	
			case 301:
				if(!mChar.isMine) StartCoroutine(RPC_fatalStrike(ePos,eVelo,eFlag,1));
				break;
			case 302:
				if(!mChar.isMine) StartCoroutine(RPC_fatalStrike(ePos,eVelo,eFlag,2));
				break;
			case 303:
				if(!mChar.isMine) StartCoroutine(RPC_fatalStrike(ePos,eVelo,eFlag,3));
				break;
			case 304:
				if(!mChar.isMine) StartCoroutine(RPC_fatalStrike(ePos,eVelo,eFlag,4));
				break;
			case -311:
				if(!mChar.isMine) RPC_criticalPlus_hit(ePos,eVelo,eFlag);
				break;
			case 321:
				if(!mChar.isMine) StartCoroutine(RPC_leftStride(ePos,eVelo,eFlag,1));
				break;
			case 322:
				if(!mChar.isMine) StartCoroutine(RPC_rightStride(ePos,eVelo,eFlag,1));
				break;
			case 323:
				if(!mChar.isMine) StartCoroutine(RPC_leftStride(ePos,eVelo,eFlag,2));
				break;
			case 324:
				if(!mChar.isMine) StartCoroutine(RPC_rightStride(ePos,eVelo,eFlag,2));
				break;
			case 331:
				if(!mChar.isMine) StartCoroutine(RPC_cast1("campFire",ePos,eVelo,eFlag,1));
				break;
			case 332:
				if(!mChar.isMine) StartCoroutine(RPC_bloodBurn(ePos,eVelo,eFlag,1));
				break;
			case 333:
				if(!mChar.isMine) StartCoroutine(RPC_cast1("campFire",ePos,eVelo,eFlag,2));
				break;
			case 334:
				if(!mChar.isMine) StartCoroutine(RPC_bloodBurn(ePos,eVelo,eFlag,2));
				break;
			case 335:
				if(!mChar.isMine) StartCoroutine(RPC_campFire_cast(ePos,eVelo,eFlag,1));
				break;
			case 336:
				if(!mChar.isMine) StartCoroutine(RPC_campFire_cast(ePos,eVelo,eFlag,2));
				break;
			case 337:
				if(!mChar.isMine) RPC_campFire_create(ePos,eVelo,eFlag,1);
				break;
			case 338:
				if(!mChar.isMine) RPC_campFire_create(ePos,eVelo,eFlag,2);
				break;
			case 341:
				if(!mChar.isMine) StartCoroutine(RPC_slayer(ePos,eVelo,eFlag,1));
				break;
			case 342:
				if(!mChar.isMine) StartCoroutine(RPC_slayer(ePos,eVelo,eFlag,2));
				break;
			case 343:
				if(!mChar.isMine) StartCoroutine(RPC_slayer(ePos,eVelo,eFlag,3));
				break;
			case 344:
				if(!mChar.isMine) StartCoroutine(RPC_slayer(ePos,eVelo,eFlag,4));
				break;
			case 345:
				if(!mChar.isMine) StartCoroutine(RPC_slayer_fire(ePos,eVelo,eFlag,1));
				break;
			case 346:
				if(!mChar.isMine) StartCoroutine(RPC_slayer_fire(ePos,eVelo,eFlag,2));
				break;
			case 347:
				if(!mChar.isMine) StartCoroutine(RPC_slayer_fire(ePos,eVelo,eFlag,3));
				break;
			case 348:
				if(!mChar.isMine) StartCoroutine(RPC_slayer_fire(ePos,eVelo,eFlag,4));
				break;
			case 361:
				if(!mChar.isMine) StartCoroutine(RPC_allSlayer(ePos,eVelo,eFlag,1));
				break;	
			case 362:
				if(!mChar.isMine) StartCoroutine(RPC_allSlayer(ePos,eVelo,eFlag,2));
				break;	
			case 363:
				if(!mChar.isMine) StartCoroutine(RPC_allSlayer(ePos,eVelo,eFlag,3));
				break;	
			case 364:
				if(!mChar.isMine) StartCoroutine(RPC_allSlayer(ePos,eVelo,eFlag,4));
				break;
			case 365:
				if(!mChar.isMine) StartCoroutine(RPC_allSlayer_fire(ePos,eVelo,eFlag,1));
				break;	
			case 366:
				if(!mChar.isMine) StartCoroutine(RPC_allSlayer_fire(ePos,eVelo,eFlag,2));
				break;	
			case 367:
				if(!mChar.isMine) StartCoroutine(RPC_allSlayer_fire(ePos,eVelo,eFlag,3));
				break;	
			case 368:
				if(!mChar.isMine) StartCoroutine(RPC_allSlayer_fire(ePos,eVelo,eFlag,4));
				break;
			// Negative codes -361 to -364 carry the mark for levels 1 to 4, and -365 to -368 carry
			// the hit for the same levels. They mirror the positive codes 361 to 368.
			case -361:
				if(!mChar.isMine) RPC_allSlayer_mark(ePos,eVelo,eFlag,1);
				break;	
			case -362:
				if(!mChar.isMine) RPC_allSlayer_mark(ePos,eVelo,eFlag,2);
				break;	
			case -363:
				if(!mChar.isMine) RPC_allSlayer_mark(ePos,eVelo,eFlag,3);
				break;	
			case -364:
				if(!mChar.isMine) RPC_allSlayer_mark(ePos,eVelo,eFlag,4);
				break;
			case -365:
				if(!mChar.isMine) RPC_allSlayer_hit(ePos,eVelo,eFlag,1);
				break;	
			case -366:
				if(!mChar.isMine) RPC_allSlayer_hit(ePos,eVelo,eFlag,2);
				break;	
			case -367:
				if(!mChar.isMine) RPC_allSlayer_hit(ePos,eVelo,eFlag,3);
				break;	
			case -368:
				if(!mChar.isMine) RPC_allSlayer_hit(ePos,eVelo,eFlag,4);
				break;
			case 371:
				if(!mChar.isMine) StartCoroutine(RPC_allSlain(ePos,eVelo,eFlag,1));
				break;	
			case 372:
				if(!mChar.isMine) StartCoroutine(RPC_allSlain(ePos,eVelo,eFlag,2));
				break;
			case -371:
				if(!mChar.isMine) RPC_allSlain_hit(ePos,eVelo,eFlag);
				break;
			case 421:
				if(!mChar.isMine) StartCoroutine(RPC_skinShift(ePos,eVelo,eFlag));
				break;
			case 432:
				if(!mChar.isMine) StartCoroutine(RPC_rustyDecay(ePos,eVelo,eFlag));
				break;
			case 433:
				// The tent and markOfSlayer casts use stage 5, and their follow-up casts come on
				// codes 4331 and 4431.
				if(!mChar.isMine) StartCoroutine(RPC_cast1("tent",ePos,eVelo,eFlag,5));
				break;	
			case 4331:
				if(!mChar.isMine) StartCoroutine(RPC_tent_cast(ePos,eVelo,eFlag));
				break;	
			case 443:
				if(!mChar.isMine) StartCoroutine(RPC_cast1("markOfSlayer",ePos,eVelo,eFlag,5));
				break;	
			case 4431:
				if(!mChar.isMine) StartCoroutine(RPC_markOfSlayer_cast(ePos,eVelo,eFlag));
				break;	
			case 434:
				if(!mChar.isMine) StartCoroutine(RPC_zeroShot(ePos,eVelo,eFlag));
				break;	
			case 444:
				if(!mChar.isMine) StartCoroutine(RPC_thunderDragon(ePos,eVelo,eFlag));
				break;
			case 501:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_wave",ePos,eVelo,eFlag));
				break;
			case 502:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_bow",ePos,eVelo,eFlag));
				break;
			case 503:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_sit",ePos,eVelo,eFlag));
				break;
			case 504:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_sleep",ePos,eVelo,eFlag));
				break;
			case 511:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_laugh",ePos,eVelo,eFlag));
				break;
			case 512:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_cry",ePos,eVelo,eFlag));
				break;
			case 513:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_cheer",ePos,eVelo,eFlag));
				break;
			case 514:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_beg",ePos,eVelo,eFlag));
				break;
			case 521:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_chat",ePos,eVelo,eFlag));
				break;
			case 522:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_pose",ePos,eVelo,eFlag));
				break;
			case 523:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_battle",ePos,eVelo,eFlag));
				break;
			case 524:
				if(!mChar.isMine) StartCoroutine(RPC_emotion("emo_dance",ePos,eVelo,eFlag));
				break;
			// Code 500 comes after the 52x emotes, but switch order has no effect on matching.
			// Code 500 goes to RPC_emotion0, while the others pass an animation name to
			// RPC_emotion.
			case 500:
				if(!mChar.isMine) RPC_emotion0(ePos,eVelo,eFlag);
				break;
			// The default case is not guarded by isMine, so an unknown code is logged as an error
			// even for a locally owned character.
			default:
				Debug.LogError("Unknown Action Code:"+eCode);
				break;
		}
	}
	
	/// <summary>
	/// Starts a normal attack for the owned character. It reads targetArray as [0] the target point
	/// (a Vector3) and [1] the target object (a GameObject, possibly null).
	/// </summary>
	public virtual void doNormalAttack(UnityScript.Lang.Array targetArray){
		if(mChar.isMine){
			// When Game.mGameCode is 967, the attack input uses item "f_wtb1" instead. The
			// "nAttack" timeout is reused here with a 1 second wait, so the item can fire at most
			// once per second.
			if(Game.mGameCode==967){
				if(mChar.isTimeOut("nAttack")==0){
					useItem("f_wtb1");
					mChar.addTimeOut("nAttack",1.0f);
				}
			}
			else{
				// ePos starts as the full offset from the character to the target point, not a
				// unit direction. It is broadcast as the second value, which receivers rescale by
				// 0.005.
				Vector3 targetV = (Vector3)targetArray[0];
				Vector3 ePos = targetV - this.transform.position;
				GameObject tRef =  targetArray[1] as GameObject;
				// Attacks begin only from "standby" or "run", so input during another action is
				// dropped rather than queued.
				if(mChar.actionState=="standby" || mChar.actionState=="run"){
					if(mChar.isTimeOut("nAttack")==0){
						// With no target object, a point closer than 3 units (squared length under
						// 9 after Math.vFlat) is pushed out to 3 units in that direction, plus 1
						// unit up. For example, a target 1 unit east gives ePos (3, 1, 0). A
						// target exactly at the character gives a zero direction and so (0, 1, 0).
						if(!tRef && tRef!=this.gameObject){
							//no target
							if(Math.vFlat(targetV-this.transform.position).sqrMagnitude<9) ePos = 3*Math.vFlat(ePos).normalized + Vector3.up;
						}
						// Runs locally first so the owner sees the attack at once. The network
						// copy is skipped when PhotonClient is not initialized, as in offline
						// play.
						StartCoroutine(RPC_nAttack1(this.transform.position,ePos,0));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack1",this.transform.position,ePos,0);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Starts charging a charged attack. It needs the "cAttack" timeout to be clear, skill 111 to
	/// be known, and at least 0.1 seconds since mChar.actionTime. The 0.1 second wait keeps a
	/// charge from starting right as another action begins.
	/// </summary>
	public virtual void doBeginCharge(UnityScript.Lang.Array targetArray){
		if(mChar.isMine){
			Vector3 targetV = (Vector3)targetArray[0];
			// Unlike doNormalAttack, only the unit direction toward the target is sent. Its length
			// is 1, so the receiver's 0.005 step still gives a usable direction.
			Vector3 ePos = Math.vFlat(targetV-this.transform.position).normalized;
			GameObject tRef =  targetArray[1] as GameObject;
			if(mChar.actionState=="standby" || mChar.actionState=="run"){
				if(mChar.isTimeOut("cAttack")==0 && mChar.hasSkill(111) && (Time.time >= mChar.actionTime + 0.1f)){
					StartCoroutine(RPC_cAttack1(this.transform.position,ePos,0));
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack1",this.transform.position,ePos,0);
				}
			}
		}
	}
	
	/// <summary>
	/// Releases a charge. It acts only while the character is in "attack" state with myCommand
	/// "cAttack1"; a release in any other state is ignored.
	/// </summary>
	public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray){
		if(mChar.isMine){
			Vector3 targetV = (Vector3)targetArray[0];
			Vector3 ePos = targetV-this.transform.position;
			GameObject tRef =  targetArray[1] as GameObject;
			if(mChar.actionState=="attack"){
				if(mChar.myCommand == "cAttack1") {
					// Holding past 1.8 seconds fires the staged shot, but only when Game.mGameType
					// is above 4. A shorter hold, or a lower game type, falls through to the basic
					// release, RPC_cAttack0.
					if(Time.time > mChar.actionTime+1.8f && Game.mGameType>4){
						// The stage is the hold time minus 0.8 seconds, clamped between 0 and
						// three times the charge level, then floored. For example, a 3.5 second
						// hold at level 2 gives 2.7, which floors to 2. Because the hold is over
						// 1.8 seconds, the stage is at least 1 whenever the cap is at least 1.
						int eFlag = Mathf.FloorToInt(Mathf.Clamp(Time.time-mChar.actionTime-0.8f,0,getChargeAttackLv()*3));
						StartCoroutine(RPC_cAttack2 (this.transform.position,ePos,0,eFlag));
						// The stage is sent as part of the event name, for example
						// "RPC_cAttack_fire3", while the flag stays 0. The local call passes the
						// stage as RPC_cAttack2's fourth argument instead.
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack_fire"+eFlag,this.transform.position,ePos,0);
					}
					else{
						// The basic release sends the same raw target offset as the staged shot,
						// but with no stage at all.
						StartCoroutine(RPC_cAttack0(this.transform.position,ePos,0));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack0",this.transform.position,ePos,0);
					}
				}
			}
		}
	}
}

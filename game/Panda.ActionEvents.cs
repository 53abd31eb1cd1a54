/*
 * Drives a Panda character's movement and animation for each call, and sends and receives its
 * combat, item and emote actions through PhotonClient. PlayerControl handles two cases: for a
 * character this client owns it reads local input, and for a remote one it chases the last network
 * position. In both cases it writes the resulting direction and eased speed back to
 * mChar.vMovement and mChar.moveSpeed. ActionEvent turns an action name into a numeric code and
 * packs it with integer-scaled positions and a target id into a Hashtable, then sends it as event
 * 74. onActionEvent reads the same keys, undoes the scaling and starts the matching RPC_ handler,
 * so the two code tables must stay in step.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class Panda
{
	public virtual void PlayerControl()
	{
		// Speed starts from the value stored by the previous call and is eased from there, so
		// mChar.moveSpeed acts as state carried between calls; every easing rate below scales with
		// Time.deltaTime.
		float num = mChar.moveSpeed;
		float num2 = mChar.runSpeed;
		Vector3 direction = new Vector3 (0, 0, 0);
		Vector3 vector = Vector3.zero;
		float sqrMagnitude = 0f;
		// In game types 2 and 3 the run speed is held between 4 and 8, e.g. a runSpeed of 10
		// becomes 8, which also lowers the remote snap threshold that compares against num2.
		if (Game.mGameType == 2 || Game.mGameType == 3)
		{
			num2 = Mathf.Clamp(num2, 4f, 8f);
		}
		if (mChar.isMine)
		{
			// Only the bit with value 4 of CFlags enables input; when it is clear the owned
			// character ignores the keys and only the falling check below can change its speed.
			int num3 = (int)mChar.CFlags & 4;
			if (num3 != 0)
			{
				// Camera forward is flattened onto the ground plane and renormalized, so pitching
				// the camera up or down neither shortens nor tilts the movement direction.
				direction = Camera.main.transform.TransformDirection(Vector3.forward);
				direction.y = 0;
				direction = direction.normalized;
				// (dir.z, 0, -dir.x) is forward turned a quarter turn about the up axis, e.g.
				// forward (0,0,1) gives (1,0,0), so Horizontal moves sideways relative to the
				// camera; normalizing keeps diagonal input from being faster.
				vector = Input.GetAxisRaw("Vertical") * direction + Input.GetAxisRaw("Horizontal") * new Vector3(direction.z, 0, -direction.x);
				vector = vector.normalized;
				// The drunk status reverses the input, so pressing forward moves the character
				// backward.
				if (mChar.hasStatus("drunk"))
				{
					vector *= -1f;
				}
                // Moving needs normal game state, nonzero input, closed chat and LeftAlt released;
                // if any fails the character decelerates even while keys are held.
                if (Game.mGameState == eGameState.Normal && vector != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                {
                    mChar.actionState = "run";
                    // Speed eases toward run speed capped at 12, closing a fraction 4*deltaTime of
                    // the gap per call, e.g. about 6.7% at 60 frames per second.
                    num = Mathf.Lerp(num, Mathf.Clamp(num2, 0f, 12f), 4f * Time.deltaTime);
                    transform_0.rotation = Quaternion.LookRotation(vector);
                    animation.Play("run");
                    animation.wrapMode = WrapMode.Loop;
                }
                else
                {
                    mChar.actionState = "standby";
                    num = Mathf.Lerp(num, 0f, 4f * Time.deltaTime);
                    // Once speed falls under a tenth of run speed it snaps to zero, e.g. below 0.6
                    // with a run speed of 6, so the easing does not trail on indefinitely.
                    if (num < 0.1f * num2)
                    {
                        num = 0f;
                    }
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
			}
			else if ((mChar.actionState == "standby" || mChar.actionState == "run") && mChar.verticalSpeed < -9.18f)
			{
				// Reached only with input disabled while standing or running and falling faster
				// than 9.18 downward; vector stays zero, speed eases out and the falling loop
				// plays.
				num = Mathf.Lerp(num, 0f, 4f * Time.deltaTime);
				PlayAnimation("falling", 0.2f);
				animation.wrapMode = WrapMode.Loop;
			}
		}
		else
		{
			// For a remote character, vector is the offset from the shown position to the last
			// network position as returned by Math.vFlat, and its squared length selects every
			// branch below.
			vector = Math.vFlat(mChar.nPosition - transform_0.position);
			sqrMagnitude = vector.sqrMagnitude;
			// A nonzero nSpeed selects this branch; the squared distance is compared directly with
			// the run speed value, e.g. a run speed of 6 snaps once the gap exceeds about 2.45
			// units.
			if (mChar.nSpeed != 0f)
			{
				if (sqrMagnitude > num2)
				{
					// Too far behind to chase: jump to the network position, set back 0.1*speed
					// along mChar.transform.forward.
					transform_0.position=mChar.nPosition - 0.1f * num * mChar.transform.forward;
                }
                else if (sqrMagnitude > 0.1f * 0.1f)
				{
					// Between 0.1 units and the snap distance, speed eases toward 1.2 times run
					// speed when farther than 1 unit to catch up, otherwise toward nSpeed, at
					// 10*deltaTime.
					if (sqrMagnitude > 1f)
					{
						num = Mathf.Lerp(num, 1.2f * num2, 10f * Time.deltaTime);
					}
					else
					{
						num = Mathf.Lerp(num, mChar.nSpeed, 10f * Time.deltaTime);
					}
					// The dot product uses the unnormalized offset, so turns are smoothed by Slerp
					// only when angle and distance together exceed 0.5; an offset shorter than 0.5
					// units always snaps the rotation.
					if (Vector3.Dot(transform_0.forward, vector) > 0.5f)
					{
						transform_0.rotation = Quaternion.LookRotation(Vector3.Slerp(transform_0.forward, vector, 10f * Time.deltaTime));
					}
					else
					{
						transform_0.rotation = Quaternion.LookRotation(vector);
					}
					animation.Play("run");
					animation.wrapMode = WrapMode.Loop;
				}
				else if (Time.time > mChar.nSpeed + 0.3f)
				{
					// Within 0.1 units the character settles only after Time.time passes nSpeed
					// plus 0.3; it then eases out and snaps to zero below 0.01.
					num = Mathf.Lerp(num, 0f, 4f * Time.deltaTime);
					if (num < 0.1f * 0.1f)
					{
						num = 0f;
					}
					// While settled, the facing comes from the networked nDirection, not from the
					// near-zero offset.
					transform_0.rotation = Quaternion.LookRotation(mChar.nDirection);
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			}
			else if (num != 0f)
			{
				// nSpeed is zero but the shown character still has speed, so it finishes the move
				// with the same snap threshold and 0.1-unit stop distance.
				if (sqrMagnitude > num2)
				{
					// A gap too far to chase teleports to nPosition unless mChar.isControlled is
					// set, in which case the position is left unchanged.
					if (!mChar.isControlled)
						transform_0.position = mChar.nPosition;
				}
				else if (sqrMagnitude > 0.1f * 0.1f)
				{
					transform_0.rotation = Quaternion.LookRotation(Vector3.Slerp(transform_0.forward, vector, 10f * Time.deltaTime));
					// Beyond about 0.316 units (0.1 squared distance) speed heads for run speed;
					// closer, it heads for 1, so the last stretch is slow.
					if (sqrMagnitude > 0.1f)
					{
						num = Mathf.Lerp(num, num2, 10f * Time.deltaTime);
					}
					else
					{
						num = Mathf.Lerp(num, 1f, 10f * Time.deltaTime);
					}
					animation.CrossFade("run", 0.5f);
					animation.wrapMode = WrapMode.Loop;
				}
				else
				{
					// Arrived: face nDirection and stop at once rather than easing out.
					transform_0.rotation = Quaternion.LookRotation(mChar.nDirection);
					num = 0f;
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			}
			else
			{
				// Neither network speed nor local speed remains, so only the idle animation plays.
				animation.CrossFade("root", 0.2f);
				animation.wrapMode = WrapMode.Loop;
			}
		}
		// vMovement holds the normalized input or zero for an owned character, but the raw
		// flattened offset for a remote one.
		mChar.vMovement = vector;
		mChar.moveSpeed = num;
	}

	//====================================================
	// Base ClassTemplate->Player
	//====================================================
	public virtual void ActionEvent (string ActionName, Vector3 nPos, Vector3 tPos, int tID)
	{
		// Nothing is sent or queued until PhotonClient reports it is initialized, so actions taken
		// before then are dropped.
		if (PhotonClient.IsInitialized())
		{
			int actionCode;

			// Each name maps to a code that onActionEvent must decode to the same handler; launch
			// codes are positive, most hit codes are the negative of their skill's code, and
			// RPC_raijinKen_hit uses 4441 instead.
			switch (ActionName) {
			case "RPC_nAttack1":	actionCode = 1; break;
			case "RPC_nAttack2":	actionCode = 2; break;
			case "RPC_nAttack3":	actionCode = 3; break;
			case "RPC_nAttack4":	actionCode = 4; break;
			case "RPC_nAttack5":	actionCode = 5; break;
			case "RPC_nAttack1_hit":	actionCode = -1; break;
			case "RPC_nAttack2_hit":	actionCode = -2; break;
			case "RPC_cAttack1":	actionCode = 11; break;
			case "RPC_cAttack0":	actionCode = 12; break;
			case "RPC_useItem":		actionCode = 80; break;
			case "RPC_useMount":	actionCode = 81; break;
			case "RPC_useCoin":		actionCode = 82; break;
			case "RPC_petEffect":	actionCode = 86; break;
			case "RPC_activateIcon1":	actionCode = 87; break;
			case "RPC_activateIcon2":	actionCode = 88; break;
			case "RPC_roll1":		actionCode = 121; break;
			case "RPC_roll2":		actionCode = 122; break;
			case "RPC_obsidianFang":		actionCode = 171; break;
			case "RPC_obsidianFang_hit":	actionCode = -171; break;
			case "RPC_stunningGround":		actionCode = 172; break;
			case "RPC_psalmOfEnergy":		actionCode = 173; break;
			case "RPC_seaAegis":			actionCode = 174; break;
			case "RPC_assassinate":			actionCode = 175; break;
			case "RPC_zephyrLore":			actionCode = 176; break;
			case "RPC_mineWalker":			actionCode = 177; break;
			case "RPC_replenishment":		actionCode = 178; break;
			case "RPC_elementalBound":		actionCode = 179; break;
			case "RPC_divineChannel":		actionCode = 180; break;
			case "RPC_astralShift":			actionCode = 181; break;
			case "RPC_bloodCarnage":		actionCode = 182; break;
			case "RPC_threeStep1":	actionCode = 201; break;
			case "RPC_threeStep2":	actionCode = 202; break;
			case "RPC_rushingFalcon1":	actionCode = 203; break;
			case "RPC_rushingFalcon2":	actionCode = 204; break;
			case "RPC_threeStep_hit":		actionCode = -201; break;
			case "RPC_rushingFalcon_hit":	actionCode = -203; break;
			case "RPC_qiStrike11":	actionCode = 211; break;
			case "RPC_qiStrike12":	actionCode = 212; break;
			case "RPC_qiStrike13":	actionCode = 213; break;
			case "RPC_qiStrike21":	actionCode = 215; break;
			case "RPC_qiStrike22":	actionCode = 216; break;
			case "RPC_qiStrike23":	actionCode = 217; break;
			case "RPC_qiStrike_hit":	actionCode = -211; break;
			case "RPC_delayQi1":	actionCode = -215; break;
			case "RPC_delayQi2":	actionCode = -216; break;
			case "RPC_delayQi3":	actionCode = -217; break;
			case "RPC_pummel1":		actionCode = 221; break;
			case "RPC_towerRush1":	actionCode = 222; break;
			case "RPC_pummel2":		actionCode = 223; break;
			case "RPC_towerRush2":	actionCode = 224; break;
			case "RPC_pummel_hit":		actionCode = -221; break;
			case "RPC_towerRush_hit":	actionCode = -222; break;
			case "RPC_grab":		actionCode = 230; break;
			case "RPC_tigerToss1":			actionCode = 231; break;
			case "RPC_climbingCliff1":		actionCode = 233; break;
			case "RPC_crumblingMountain1":	actionCode = 234; break;
			case "RPC_tigerPounce_hit":		actionCode = -232; break;
			case "RPC_climbingCliff_hit":	actionCode = -233; break;
			case "RPC_risingVortex1":	actionCode = 251; break;
			case "RPC_risingVortex2":	actionCode = 252; break;
			case "RPC_risingDragons1":	actionCode = 253; break;
			case "RPC_risingDragons2":	actionCode = 254; break;
			case "RPC_risingVortex_hit":	actionCode = -251; break;
			case "RPC_risingDragon_hit":	actionCode = -253; break;
			case "RPC_ashura1":			actionCode = 271; break;
			case "RPC_ashura2":			actionCode = 272; break;
			case "RPC_ashuraFist1":		actionCode = 273; break;
			case "RPC_ashuraFist2":		actionCode = 274; break;
			case "RPC_drunkenFist1":	actionCode = 301; break;
			case "RPC_drunkenFist2":	actionCode = 302; break;
			case "RPC_waterMonkey1":	actionCode = 311; break;
			case "RPC_waterMonkey2":	actionCode = 312; break;
			case "RPC_waterMonkey_hit":	actionCode = -311; break;
			case "RPC_waterCrane1":		actionCode = 313; break;
			case "RPC_waterCrane2":		actionCode = 314; break;
			case "RPC_waterCrane_hit":	actionCode = -313; break;
			case "RPC_stasisBlow1":		actionCode = 321; break;
			case "RPC_stasisBlow2":		actionCode = 322; break;
			case "RPC_stasisBlow_hit":	actionCode = -321; break;
			case "RPC_deathBlow1":		actionCode = 323; break;
			case "RPC_deathBlow2":		actionCode = 324; break;
			case "RPC_deathBlow_hit":	actionCode = -323; break;
			case "RPC_spTransfer1":		actionCode = 341; break;
			case "RPC_spTransfer2":		actionCode = 342; break;
			case "RPC_sacredSage1":		actionCode = 343; break;
			case "RPC_sacredSage2":		actionCode = 344; break;
			case "RPC_windCloud1":		actionCode = 351; break;
			case "RPC_windCloud2":		actionCode = 352; break;
			case "RPC_rainStorm1":		actionCode = 353; break;
			case "RPC_rainStorm2":		actionCode = 354; break;
			case "RPC_lotusPalm1":		actionCode = 361; break;
			case "RPC_lotusPalm2":		actionCode = 362; break;
			case "RPC_heavenPalm1":		actionCode = 363; break;
			case "RPC_heavenPalm2":		actionCode = 364; break;
			case "RPC_lotusPalm_hit":	actionCode = -361; break;
			case "RPC_heavenPalm_hit1":	actionCode = -363; break;
			case "RPC_heavenPalm_hit2":	actionCode = -364; break;
			case "RPC_mysticSage_hit":	actionCode = -371; break;
			case "RPC_rollAround":	actionCode = 421; break;
			case "RPC_safeGuard_hit":	    actionCode = -431; break;
			case "RPC_crushingMonolith_hit":actionCode = -432; break;
			case "RPC_comboLink":		actionCode = 442; break;
			case "RPC_fuujinKen":		actionCode = 434; break;
			case "RPC_fuujinKen_hit":		actionCode = -434; break;
			case "RPC_raijinKen":		actionCode = 444; break;
			case "RPC_raijinKen_hit":		actionCode = 4441; break;
			case "RPC_emotion0":	actionCode = 500; break;
			case "emo_wave":		actionCode = 501; break;
			case "emo_bow":		actionCode = 502; break;
			case "emo_sit":		actionCode = 503; break;
			case "emo_sleep":		actionCode = 504; break;
			case "emo_laugh":		actionCode = 511; break;
			case "emo_cry":		actionCode = 512; break;
			case "emo_cheer":		actionCode = 513; break;
			case "emo_beg":		actionCode = 514; break;
			case "emo_chat":		actionCode = 521; break;
			case "emo_pose":		actionCode = 522; break;
			case "emo_battle":		actionCode = 523; break;
			case "emo_dance":		actionCode = 524; break;
			// An unknown name is logged but still sent with code 0, which the receiver then
			// reports as an unknown code.
			default:				actionCode = 0; Debug.LogError("Unknown Action Command: "+ActionName); break;
			}
			// Positions travel as rounded integers: nPos in steps of 0.02 and tPos in steps of
			// 0.005, e.g. nPos.x 12.345 becomes 617 and decodes to 12.34, and tPos.x 0.7071
			// becomes 141 and decodes to 0.705.
			int px = Mathf.RoundToInt (nPos.x*50f);
			int py = Mathf.RoundToInt (nPos.y*50f);
			int pz = Mathf.RoundToInt (nPos.z*50f);
			int ptx = Mathf.RoundToInt (200f*tPos.x);
			int pty = Mathf.RoundToInt (200f*tPos.y);
			int ptz = Mathf.RoundToInt (200f*tPos.z);

			// The byte keys here form the layout that onActionEvent reads back, so a key changed
			// on one side must change on the other.
			Hashtable ht = new Hashtable ();
			ht.Add ((byte)120, PhotonClient.cInt16 (actionCode));
			ht.Add ((byte)122, PhotonClient.cInt16 (px));
			ht.Add ((byte)123, PhotonClient.cInt16 (py));
			ht.Add ((byte)124, PhotonClient.cInt16 (pz));
			ht.Add ((byte)126, PhotonClient.cInt16 (ptx));
			ht.Add ((byte)127, PhotonClient.cInt16 (pty));
			ht.Add ((byte)128, PhotonClient.cInt16 (ptz));
			ht.Add ((byte)129, PhotonClient.cInt16 (tID));
			// Sent as event code 74 addressed with this character's ActorNr; the two true flags
			// are passed straight to PhotonClient.SendEvent.
			PhotonClient.SendEvent (mChar.ActorNr, 74, ht, true, true);
		}
	}

	public virtual void onActionEvent (Hashtable evData)
	{
		// A missing key reads as null from the Hashtable and Convert turns null into 0, so an
		// event without key 120 falls to the default case and missing positions decode as zero.
		int actionCode = Convert.ToInt32 (evData [(byte)120]);
		// The factors 0.02 and 1/200 undo the 50 and 200 used by the sender.
		Vector3 nPos = 0.02f * new Vector3 (Convert.ToSingle (evData[(byte)122]), Convert.ToSingle (evData[(byte)123]), Convert.ToSingle (evData[(byte)124]));
		Vector3 tPos = (1f/200f) * new Vector3 (Convert.ToSingle (evData[(byte)126]), Convert.ToSingle (evData[(byte)127]), Convert.ToSingle (evData[(byte)128]));
		int tID = Convert.ToInt32 (evData [(byte)129]);

		// Handlers that are coroutines go through StartCoroutine and the rest are called directly;
		// nearly every case does nothing when mChar.isMine is set.
		switch (actionCode) {
		case 1:		if (!mChar.isMine) StartCoroutine (RPC_nAttack1 (nPos, tPos, tID)); break;
		case 2:		if (!mChar.isMine) StartCoroutine (RPC_nAttack2 (nPos, tPos, tID)); break;
		case 3:		if (!mChar.isMine) StartCoroutine (RPC_nAttack3 (nPos, tPos, tID)); break;
		case 4:		if (!mChar.isMine) StartCoroutine (RPC_nAttack4 (nPos, tPos, tID)); break;
		case 5:		if (!mChar.isMine) StartCoroutine (RPC_nAttack5 (nPos, tPos, tID)); break;
		case -1:	if (!mChar.isMine) RPC_nAttack1_hit (nPos, tPos, tID); break;
		case -2:	if (!mChar.isMine) RPC_nAttack2_hit (nPos, tPos, tID); break;
		case 11:	if (!mChar.isMine) StartCoroutine (RPC_cAttack1 (nPos, tPos, tID)); break;
		case 12:	if (!mChar.isMine) StartCoroutine (RPC_cAttack0 (nPos, tPos, tID)); break;
		case 80:	if (!mChar.isMine) StartCoroutine (RPC_useItem (nPos, tPos, tID)); break;
		case 81:	if (!mChar.isMine) StartCoroutine (RPC_useMount (nPos, tPos, tID)); break;
		case 82:	if (!mChar.isMine) StartCoroutine (RPC_useCoin (nPos, tPos, tID)); break;
		case 86:	if (!mChar.isMine) StartCoroutine (RPC_petEffect (nPos, tPos, tID)); break;
		case 87:	if (!mChar.isMine) StartCoroutine (RPC_activateIcon1 (nPos, tPos, tID)); break;
		case 88:	if (!mChar.isMine) RPC_activateIcon2 (nPos, tPos, tID); break;
		// Several codes share one handler and pass a stage number, e.g. 121 and 122 both call
		// RPC_roll, with 1 and 2.
		case 121:	if (!mChar.isMine) StartCoroutine (RPC_roll (nPos, tPos, tID, 1)); break;
		case 122:	if (!mChar.isMine) StartCoroutine (RPC_roll (nPos, tPos, tID, 2)); break;
		case 171:	if (!mChar.isMine) StartCoroutine (RPC_obsidianFang (nPos, tPos, tID)); break;
		case -171:	if (!mChar.isMine) RPC_obsidianFang_hit (nPos, tPos, tID); break;
		case 172:	if (!mChar.isMine) RPC_stunningGround (nPos, tPos, tID); break;
		case 173:	if (!mChar.isMine) RPC_psalmOfEnergy (nPos, tPos, tID); break;
		case 174:	if (!mChar.isMine) RPC_seaAegis (nPos, tPos, tID); break;
		case 175:	if (!mChar.isMine) StartCoroutine (RPC_assassinate (nPos, tPos, tID)); break;
		case 176:	if (!mChar.isMine) RPC_zephyrLore (nPos, tPos, tID); break;
		case 177:	if (!mChar.isMine) StartCoroutine (RPC_mineWalker (nPos, tPos, tID)); break;
		case 178:	if (!mChar.isMine) RPC_replenishment (nPos, tPos, tID); break;
		case 179:	if (!mChar.isMine) RPC_elementalBound (nPos, tPos, tID); break;
		case 180:	if (!mChar.isMine) StartCoroutine (RPC_divineChannel (nPos, tPos, tID)); break;
		case 181:	if (!mChar.isMine) RPC_astralShift (nPos, tPos, tID); break;
		case 182:	if (!mChar.isMine) RPC_bloodCarnage (nPos, tPos, tID); break;
		case 201:	if (!mChar.isMine) StartCoroutine (RPC_threeStep (nPos, tPos, tID, 1)); break;
		case 202:	if (!mChar.isMine) StartCoroutine (RPC_threeStep (nPos, tPos, tID, 2)); break;
		case 203:	if (!mChar.isMine) StartCoroutine (RPC_rushingFalcon (nPos, tPos, tID, 1)); break;
		case 204:	if (!mChar.isMine) StartCoroutine (RPC_rushingFalcon (nPos, tPos, tID, 2)); break;
		case -201:	if (!mChar.isMine) RPC_threeStep_hit (nPos, tPos, tID); break;
		case -203:	if (!mChar.isMine) RPC_rushingFalcon_hit (nPos, tPos, tID); break;
		case 211:	if (!mChar.isMine) StartCoroutine (RPC_qiStrike1 (nPos, tPos, tID, 1)); break;
		case 212:	if (!mChar.isMine) StartCoroutine (RPC_qiStrike1 (nPos, tPos, tID, 2)); break;
		case 213:	if (!mChar.isMine) StartCoroutine (RPC_qiStrike1 (nPos, tPos, tID, 3)); break;
		case 215:	if (!mChar.isMine) StartCoroutine (RPC_qiStrike2 (nPos, tPos, tID, 1)); break;
		case 216:	if (!mChar.isMine) StartCoroutine (RPC_qiStrike2 (nPos, tPos, tID, 2)); break;
		case 217:	if (!mChar.isMine) StartCoroutine (RPC_qiStrike2 (nPos, tPos, tID, 3)); break;
		case -211:	if (!mChar.isMine) RPC_qiStrike_hit (nPos, tPos, tID); break;
		case -215:	if (!mChar.isMine) StartCoroutine (RPC_delayQi (nPos, tPos, tID, 1)); break;
		case -216:	if (!mChar.isMine) StartCoroutine (RPC_delayQi (nPos, tPos, tID, 2)); break;
		case -217:	if (!mChar.isMine) StartCoroutine (RPC_delayQi (nPos, tPos, tID, 3)); break;
		case 221:	if (!mChar.isMine) StartCoroutine (RPC_pummel (nPos, tPos, tID, 1)); break;
		case 222:	if (!mChar.isMine) StartCoroutine (RPC_towerRush (nPos, tPos, tID, 1)); break;
		case 223:	if (!mChar.isMine) StartCoroutine (RPC_pummel (nPos, tPos, tID, 2)); break;
		case 224:	if (!mChar.isMine) StartCoroutine (RPC_towerRush (nPos, tPos, tID, 2)); break;
		case -221:	if (!mChar.isMine) RPC_pummel_hit (nPos, tPos, tID); break;
		case -222:	if (!mChar.isMine) RPC_towerRush_hit (nPos, tPos, tID); break;
		case 230:	if (!mChar.isMine) StartCoroutine (RPC_grab (nPos, tPos, tID, 0)); break;
		case 231:	if (!mChar.isMine) StartCoroutine (RPC_tigerToss (nPos, tPos, tID, 1)); break;
		case 233:	if (!mChar.isMine) StartCoroutine (RPC_climbingCliff (nPos, tPos, tID, 1)); break;
		case 234:	if (!mChar.isMine) StartCoroutine (RPC_crumblingMountain (nPos, tPos, tID, 1)); break;
		case -232:	if (!mChar.isMine) RPC_tigerPounce_hit (nPos, tPos, tID); break;
		case -233:	if (!mChar.isMine) RPC_climbingCliff_hit (nPos, tPos, tID); break;
		case 251:	if (!mChar.isMine) StartCoroutine (RPC_risingVortex (nPos, tPos, tID, 1)); break;
		case 252:	if (!mChar.isMine) StartCoroutine (RPC_risingVortex (nPos, tPos, tID, 2)); break;
		case 253:	if (!mChar.isMine) StartCoroutine (RPC_risingDragons (nPos, tPos, tID, 1)); break;
		case 254:	if (!mChar.isMine) StartCoroutine (RPC_risingDragons (nPos, tPos, tID, 2)); break;
		case -251:	if (!mChar.isMine) RPC_risingVortex_hit (nPos, tPos, tID); break;
		case -253:	if (!mChar.isMine) RPC_risingDragon_hit (nPos, tPos, tID); break;
		case 271:	if (!mChar.isMine) StartCoroutine (RPC_ashura (nPos, tPos, tID, 1)); break;
		case 272:	if (!mChar.isMine) StartCoroutine (RPC_ashura (nPos, tPos, tID, 2)); break;
		case 273:	if (!mChar.isMine) StartCoroutine (RPC_ashuraFist (nPos, tPos, tID, 1)); break;
		case 274:	if (!mChar.isMine) StartCoroutine (RPC_ashuraFist (nPos, tPos, tID, 2)); break;
		case 301:	if (!mChar.isMine) StartCoroutine (RPC_drunkenFist (nPos, tPos, tID, 1)); break;
		case 302:	if (!mChar.isMine) StartCoroutine (RPC_drunkenFist (nPos, tPos, tID, 2)); break;
		case 303:	if (!mChar.isMine) StartCoroutine (RPC_drunkenFist (nPos, tPos, tID, 3)); break;
		case 311:	if (!mChar.isMine) StartCoroutine (RPC_waterMonkey (nPos, tPos, tID, 1)); break;
		case 312:	if (!mChar.isMine) StartCoroutine (RPC_waterMonkey (nPos, tPos, tID, 2)); break;
		case -311:	if (!mChar.isMine) RPC_waterMonkey_hit (nPos, tPos, tID); break;
		case 313:	if (!mChar.isMine) StartCoroutine (RPC_waterCrane (nPos, tPos, tID, 1)); break;
		case 314:	if (!mChar.isMine) StartCoroutine (RPC_waterCrane (nPos, tPos, tID, 2)); break;
		case -313:	if (!mChar.isMine) RPC_waterCrane_hit (nPos, tPos, tID); break;
		case 321:	if (!mChar.isMine) StartCoroutine (RPC_stasisBlow (nPos, tPos, tID, 1)); break;
		case 322:	if (!mChar.isMine) StartCoroutine (RPC_stasisBlow (nPos, tPos, tID, 2)); break;
		case -321:	if (!mChar.isMine)RPC_stasisBlow_hit (nPos, tPos, tID); break;
		case 323:	if (!mChar.isMine) StartCoroutine (RPC_deathBlow (nPos, tPos, tID, 1)); break;
		case 324:	if (!mChar.isMine) StartCoroutine (RPC_deathBlow (nPos, tPos, tID, 2)); break;
		case -323:	if (!mChar.isMine) RPC_deathBlow_hit (nPos, tPos, tID); break;
		case 341:	if (!mChar.isMine) StartCoroutine (RPC_spTransfer (nPos, tPos, tID, 1)); break;
		case 342:	if (!mChar.isMine) StartCoroutine (RPC_spTransfer (nPos, tPos, tID, 2)); break;
		case 343:	if (!mChar.isMine) RPC_sacredSage (nPos, tPos, tID, 1); break;
		case 344:	if (!mChar.isMine) RPC_sacredSage (nPos, tPos, tID, 2); break;
		case 351:	if (!mChar.isMine) StartCoroutine (RPC_windCloud (nPos, tPos, tID, 1)); break;
		case 352:	if (!mChar.isMine) StartCoroutine (RPC_windCloud (nPos, tPos, tID, 2)); break;
		case 353:	if (!mChar.isMine) StartCoroutine (RPC_rainStorm (nPos, tPos, tID, 1)); break;
		case 354:	if (!mChar.isMine) StartCoroutine (RPC_rainStorm (nPos, tPos, tID, 2)); break;
		case 361:	if (!mChar.isMine) StartCoroutine (RPC_lotusPalm (nPos, tPos, tID, 1)); break;
		case 362:	if (!mChar.isMine) StartCoroutine (RPC_lotusPalm (nPos, tPos, tID, 2)); break;
		case 363:	if (!mChar.isMine) StartCoroutine (RPC_heavenPalm (nPos, tPos, tID, 1)); break;
		case 364:	if (!mChar.isMine) StartCoroutine (RPC_heavenPalm (nPos, tPos, tID, 2)); break;
		case -361:	if (!mChar.isMine) RPC_lotusPalm_hit (nPos, tPos, tID); break;
		case -363:	if (!mChar.isMine) RPC_heavenPalm_hit (nPos, tPos, tID, 1); break;
		case -364:	if (!mChar.isMine) RPC_heavenPalm_hit (nPos, tPos, tID, 2); break;
		case -371:	if (!mChar.isMine) RPC_mysticSage_hit (nPos, tPos, tID); break;
		case 421:	if (!mChar.isMine) StartCoroutine (RPC_rollAround (nPos, tPos, tID)); break;
		// Unlike every other case, the safe guard hit also runs for a character this client owns.
		case -431:	RPC_safeGuard_hit (nPos, tPos, tID); break;
		case -432:	if (!mChar.isMine) RPC_crushingMonolith_hit(nPos, tPos, tID);  break;
		case 442:	if (!mChar.isMine) StartCoroutine (RPC_comboLink (nPos, tPos, tID)); break;
		case 434:	if (!mChar.isMine) StartCoroutine (RPC_fuujinKen (nPos, tPos, tID)); break;
		case -434:	if (!mChar.isMine) RPC_fuujinKen_hit (nPos, tPos, tID); break;
		case 444:	if (!mChar.isMine) StartCoroutine (RPC_raijinKen (nPos, tPos, tID)); break;
		// This hit handler is started as a coroutine, unlike most other hit handlers, which are
		// called directly.
		case 4441:	if (!mChar.isMine) StartCoroutine (RPC_raijinKen_hit (nPos, tPos, tID)); break;
		// Emote codes pass the emote name on to the shared RPC_emotion handler; code 500 goes to
		// RPC_emotion0 instead.
		case 501:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_wave", nPos, tPos, tID)); break;
		case 502:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_bow", nPos, tPos, tID)); break;
		case 503:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_sit", nPos, tPos, tID)); break;
		case 504:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_sleep", nPos, tPos, tID)); break;
		case 511:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_laugh", nPos, tPos, tID)); break;
		case 512:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_cry", nPos, tPos, tID)); break;
		case 513:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_cheer", nPos, tPos, tID)); break;
		case 514:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_beg", nPos, tPos, tID)); break;
		case 521:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_chat", nPos, tPos, tID)); break;
		case 522:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_pose", nPos, tPos, tID)); break;
		case 523:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_battle", nPos, tPos, tID)); break;
		case 524:	if (!mChar.isMine) StartCoroutine (RPC_emotion ("emo_dance", nPos, tPos, tID)); break;
		case 500:	if (!mChar.isMine) RPC_emotion0 (nPos, tPos, tID); break;
		// Code 0 from an unknown sender name, or any other unlisted code, only logs an error and
		// changes nothing.
		default:	Debug.LogError ("Unknown Action Code:"+actionCode); break;
		}
	}
}

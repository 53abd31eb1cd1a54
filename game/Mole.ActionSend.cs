/*
 * Turns a named action on this Mole into a compact numeric network event and sends it through
 * PhotonClient. ActionEvent maps the action name to an integer code, scales the two world
 * positions to integers, packs everything into a Hashtable keyed by single bytes, and sends it as
 * event 74 tagged with the owning character's actor number. Nothing is sent unless PhotonClient
 * reports it is initialized. Only the numeric code travels, never the action name, so the code
 * table here is the whole contract between sender and receiver.
 */
using UnityEngine;
using System.Collections;

public partial class Mole : MonoBehaviour {

	/// <summary>
	/// Called with the action's name, an origin position (nPos), a target position (tPos) and a
	/// target ID. It is virtual, so a subclass can replace the whole encoding or wrap it. The
	/// method returns nothing and reports nothing back: success or failure of the send is not
	/// visible to the caller.
	/// </summary>
	public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID){
		// Guard so the method does nothing at all when the client is not ready; the action is
		// silently dropped rather than queued, and no error is logged in that case.
		if(PhotonClient.IsInitialized()){
			// Starts at 0, and 0 is not assigned to any name below, so a name that matches no
			// branch is sent with code 0.
			int actionValue = 0;
			// Each name is compared with ==, an exact, case-sensitive string match, and the first
			// matching branch wins. Every name appears once, so branch order does not change the
			// result. Codes are grouped by family in blocks of tens or hundreds, for example mines
			// in 201 to 208 and TNT in 221 to 224. Follow-up steps (_hit, _fire, _create) often
			// reuse the base number negated, as RPC_mine_hit1 = -201 next to RPC_mine1 = 201. This
			// is not a strict rule: RPC_mortarShot_fire is -211 while RPC_mortarShot_hit is -212.
			// Some larger variants take four digits, as RPC_advanceRepair0 = 4310. The emote names
			// start with emo_ rather than RPC_ and are matched exactly as written. A new action
			// needs a new unique number here.
			if(ActionName == "RPC_nAttack1"){actionValue = 1;}
			else if(ActionName=="RPC_nAttack2"){actionValue = 2;}
			else if(ActionName=="RPC_nAttack3"){actionValue = 3;}
			else if(ActionName=="RPC_nAttack4"){actionValue = 4;}
			else if(ActionName=="RPC_nAttack5"){actionValue = 5;}
			else if(ActionName=="RPC_nAttack_fire"){actionValue = -1;}
			else if(ActionName=="RPC_nAttack_hit"){actionValue = -2;}
			
			else if(ActionName=="RPC_cAttack1"){actionValue = 11;}
			else if(ActionName=="RPC_cAttack0"){actionValue = 12;}
			else if(ActionName=="RPC_assemble0"){actionValue = 72;}
			else if(ActionName=="RPC_useItem"){actionValue = 80;}
			else if(ActionName=="RPC_useMount"){actionValue = 81;}
			else if(ActionName=="RPC_useCoin"){actionValue = 82;}
			else if(ActionName=="RPC_petEffect"){actionValue = 86;}
			else if(ActionName=="RPC_activateIcon1"){actionValue = 87;}
			else if(ActionName=="RPC_activateIcon2"){actionValue = 88;}
			else if(ActionName=="RPC_reload1"){actionValue = 131;}
			else if(ActionName=="RPC_reload2"){actionValue = 132;}
			
			else if(ActionName=="RPC_obsidianFang"){actionValue = 171;}
			else if(ActionName=="RPC_obsidianFang_hit"){actionValue = -171;}
			else if(ActionName=="RPC_stunningGround"){actionValue = 172;}
			else if(ActionName=="RPC_psalmOfEnergy"){actionValue = 173;}
			else if(ActionName=="RPC_seaAegis"){actionValue = 174;}
			else if(ActionName=="RPC_assassinate"){actionValue = 175;}
			else if(ActionName=="RPC_zephyrLore"){actionValue = 176;}
			else if(ActionName=="RPC_mineWalker"){actionValue = 177;}
			else if(ActionName=="RPC_replenishment"){actionValue = 178;}
			else if(ActionName=="RPC_elementalBound"){actionValue = 179;}
			else if(ActionName=="RPC_divineChannel"){actionValue = 180;}
			else if(ActionName=="RPC_astralShift"){actionValue = 181;}
			else if(ActionName=="RPC_bloodCarnage"){actionValue = 182;}
			
			else if(ActionName=="RPC_mine1"){actionValue = 201;}
			else if(ActionName=="RPC_mine2"){actionValue = 202;}
			else if(ActionName=="RPC_mine3"){actionValue = 203;}
			else if(ActionName=="RPC_mine4"){actionValue = 204;}
			else if(ActionName=="RPC_mine_create1"){actionValue = 205;}
			else if(ActionName=="RPC_mine_create2"){actionValue = 206;}
			else if(ActionName=="RPC_mine_create3"){actionValue = 207;}
			else if(ActionName=="RPC_mine_create4"){actionValue = 208;}
			else if(ActionName=="RPC_mine_hit1"){actionValue = -201;}
			else if(ActionName=="RPC_mine_hit2"){actionValue = -202;}
			else if(ActionName=="RPC_mine_hit3"){actionValue = -203;}
			else if(ActionName=="RPC_mine_hit4"){actionValue = -204;}

			else if(ActionName=="RPC_mortarShot1"){actionValue = 211;}
			else if(ActionName=="RPC_mortarShot2"){actionValue = 212;}
			else if(ActionName=="RPC_bunker1"){actionValue = 213;}
			else if(ActionName=="RPC_bunker2"){actionValue = 214;}
			else if(ActionName=="RPC_mortarShot_fire"){actionValue = -211;}
			else if(ActionName=="RPC_mortarShot_hit"){actionValue = -212;}
			else if(ActionName=="RPC_bunker0"){actionValue = -213;}

			else if(ActionName=="RPC_tnt1"){actionValue = 221;}
			else if(ActionName=="RPC_tnt2"){actionValue = 222;}
			else if(ActionName=="RPC_tnt3"){actionValue = 223;}
			else if(ActionName=="RPC_tnt4"){actionValue = 224;}

			else if(ActionName=="RPC_stunMine1"){actionValue = 231;}
			else if(ActionName=="RPC_stunMine2"){actionValue = 232;}
			else if(ActionName=="RPC_stunGrenade1"){actionValue = 233;}
			else if(ActionName=="RPC_stunGrenade2"){actionValue = 234;}
			else if(ActionName=="RPC_stunMine_create1"){actionValue = 235;}
			else if(ActionName=="RPC_stunMine_create2"){actionValue = 236;}
			else if(ActionName=="RPC_stunGrenade_fire1"){actionValue = 237;}
			else if(ActionName=="RPC_stunGrenade_fire2"){actionValue = 238;}
			else if(ActionName=="RPC_stunMine_hit1"){actionValue = -231;}
			else if(ActionName=="RPC_stunMine_hit2"){actionValue = -232;}
			else if(ActionName=="RPC_stunGrenade_hit1"){actionValue = -233;}
			else if(ActionName=="RPC_stunGrenade_hit2"){actionValue = -234;}

			else if(ActionName=="RPC_flameTurret1"){actionValue = 241;}
			else if(ActionName=="RPC_flameTurret2"){actionValue = 242;}
			else if(ActionName=="RPC_flameTurret3"){actionValue = 243;}
			else if(ActionName=="RPC_flameTurret_rotate"){actionValue = 245;}

			else if(ActionName=="RPC_fireBarrage1"){actionValue = 251;}
			else if(ActionName=="RPC_fireBarrage2"){actionValue = 252;}
			else if(ActionName=="RPC_bombardment1"){actionValue = 253;}
			else if(ActionName=="RPC_bombardment2"){actionValue = 254;}
			else if(ActionName=="RPC_fireBarrage_fire1"){actionValue = 255;}
			else if(ActionName=="RPC_fireBarrage_fire2"){actionValue = 256;}
			else if(ActionName=="RPC_bombardment_fire1"){actionValue = 257;}
			else if(ActionName=="RPC_bombardment_fire2"){actionValue = 258;}
			else if(ActionName=="RPC_bombardment_hit1"){actionValue = -253;}
			else if(ActionName=="RPC_bombardment_hit2"){actionValue = -254;}
			else if(ActionName=="RPC_smartShell_hit"){actionValue = -264;}
			
			else if(ActionName=="RPC_timeNuke1"){actionValue = 271;}
			else if(ActionName=="RPC_timeNuke2"){actionValue = 272;}
			else if(ActionName=="RPC_detonate1"){actionValue = 273;}
			else if(ActionName=="RPC_timeNuke_create1"){actionValue = -271;}
			else if(ActionName=="RPC_timeNuke_create2"){actionValue = -272;}
			
			else if(ActionName=="RPC_autoGyroGun1"){actionValue = 301;}
			else if(ActionName=="RPC_autoGyroGun2"){actionValue = 302;}
			else if(ActionName=="RPC_autoGyroGun3"){actionValue = 303;}
			else if(ActionName=="RPC_autoGyroGun4"){actionValue = 304;}
			else if(ActionName=="RPC_autoGyroGun_create1"){actionValue = -301;}
			else if(ActionName=="RPC_autoGyroGun_create2"){actionValue = -302;}
			else if(ActionName=="RPC_autoGyroGun_create3"){actionValue = -303;}
			else if(ActionName=="RPC_autoGyroGun_create4"){actionValue = -304;}
			
			else if(ActionName=="RPC_skyDrill1"){actionValue = 313;}
			else if(ActionName=="RPC_skyDrill2"){actionValue = 314;}
			else if(ActionName=="RPC_skyDrill_hit"){actionValue = -313;}
			
			else if(ActionName=="RPC_barrelBot1"){actionValue = 321;}
			else if(ActionName=="RPC_barrelBot2"){actionValue = 322;}
			else if(ActionName=="RPC_barrelBot3"){actionValue = 323;}
			else if(ActionName=="RPC_barrelBot4"){actionValue = 324;}
			else if(ActionName=="RPC_barrelBot_create1"){actionValue = -321;}
			else if(ActionName=="RPC_barrelBot_create2"){actionValue = -322;}
			else if(ActionName=="RPC_barrelBot_create3"){actionValue = -323;}
			else if(ActionName=="RPC_barrelBot_create4"){actionValue = -324;}
			
			else if(ActionName=="RPC_megaPunch1"){actionValue = 331;}
			else if(ActionName=="RPC_megaPunch2"){actionValue = 332;}
			else if(ActionName=="RPC_megaHammer1"){actionValue = 333;}
			else if(ActionName=="RPC_megaHammer2"){actionValue = 334;}
			else if(ActionName=="RPC_megaPunch_hit"){actionValue = -331;}
			
			else if(ActionName=="RPC_chopper1"){actionValue = 341;}
			else if(ActionName=="RPC_chopper2"){actionValue = 342;}
			else if(ActionName=="RPC_chopper3"){actionValue = 343;}
			else if(ActionName=="RPC_chopper_hit"){actionValue = -341;}
			
			else if(ActionName=="RPC_missile1"){actionValue = 351;}
			else if(ActionName=="RPC_missile2"){actionValue = 352;}
			else if(ActionName=="RPC_missile3"){actionValue = 353;}
			else if(ActionName=="RPC_missile4"){actionValue = 354;}
			else if(ActionName=="RPC_missile_fire"){actionValue = -351;}
			else if(ActionName=="RPC_missile_hit"){actionValue = -352;}

			else if(ActionName=="RPC_synchroMole1"){actionValue = 363;}
			else if(ActionName=="RPC_synchroMole2"){actionValue = 364;}
			else if(ActionName=="RPC_synchroMole0"){actionValue = -363;}
			
			else if(ActionName=="RPC_kingKaiser"){actionValue = 371;}
			else if(ActionName=="RPC_kingKaiser_create"){actionValue = -371;}
			
			else if(ActionName=="RPC_napalm"){actionValue = 412;}
			else if(ActionName=="RPC_napalm_fire"){actionValue = 416;}
			else if(ActionName=="RPC_napalm_hit"){actionValue = -416;}
						
			else if(ActionName=="RPC_advanceRepair"){actionValue = 431;}
			else if(ActionName=="RPC_advanceRepair0"){actionValue = 4310;}
			
			else if(ActionName=="RPC_grenadeCluster"){actionValue = 432;}
			else if(ActionName=="RPC_grenadeCluster_fire"){actionValue = 4321;}
			else if(ActionName=="RPC_grenadeCluster_hit"){actionValue = -4321;}
			
			else if(ActionName=="RPC_flameCarnival"){actionValue = 442;}
			else if(ActionName=="RPC_flameCarnival_fire"){actionValue = 4421;}
			
			else if(ActionName=="RPC_megaDrill"){actionValue = 433;}
			else if(ActionName=="RPC_megaDrill_hit"){actionValue = -433;}
			
			else if(ActionName=="RPC_barrelCannon"){actionValue = 443;}
			
			else if(ActionName=="RPC_sawMachine"){actionValue = 4341;}
			else if(ActionName=="RPC_sawMachine_hit"){actionValue = -4341;}
			else if(ActionName=="RPC_bazooka"){actionValue = 4342;}
			else if(ActionName=="RPC_bazooka_hit"){actionValue = -4342;}
			else if(ActionName=="RPC_teslaCoil"){actionValue = 4343;}
			else if(ActionName=="RPC_rollerMachine"){actionValue = 4344;}
			else if(ActionName=="RPC_rollerMachine_hit"){actionValue = -4344;}
			else if(ActionName=="RPC_cartBomb"){actionValue = 4345;}
			else if(ActionName=="RPC_cartBomb_update"){actionValue = 4346;}
			else if(ActionName=="RPC_cartBomb_hit"){actionValue = -4345;}

			else if(ActionName=="RPC_warCapital"){actionValue = 444;}
			else if(ActionName=="RPC_warCapital_create"){actionValue = 4441;}
			else if(ActionName=="RPC_warCapital_fire"){actionValue = -4442;}
			else if(ActionName=="RPC_warMissile_fire"){actionValue = -4443;}
			else if(ActionName=="RPC_warMissile_hit"){actionValue = -4444;}
			
			else if(ActionName=="RPC_emotion0"){actionValue = 500;}
			else if(ActionName=="emo_wave"){actionValue = 501;}
			else if(ActionName=="emo_bow"){actionValue = 502;}
			else if(ActionName=="emo_sit"){actionValue = 503;}
			else if(ActionName=="emo_sleep"){actionValue = 504;}
			
			else if(ActionName=="emo_laugh"){actionValue = 511;}
			else if(ActionName=="emo_cry"){actionValue = 512;}
			else if(ActionName=="emo_cheer"){actionValue = 513;}
			else if(ActionName=="emo_beg"){actionValue = 514;}

			else if(ActionName=="emo_chat"){actionValue = 521;}
			else if(ActionName=="emo_pose"){actionValue = 522;}
			else if(ActionName=="emo_battle"){actionValue = 523;}
			else if(ActionName=="emo_dance"){actionValue = 524;}
			
			else{
				// An unknown name is only logged. Execution falls through, so the event is still
				// built and sent with actionValue 0 and the given positions.
				Debug.LogError("Unknown Action Command: " + ActionName);
			}
			// The origin position is stored as a whole count of 1/50 units, a step of 0.02. For
			// example, nPos.x = 1.234 gives 61.7, which rounds to 62, and the receiver gets back
			// 62 / 50 = 1.24. Larger coordinates give proportionally larger integers.
			int nx = Mathf.RoundToInt(nPos.x * 50f);
			int ny = Mathf.RoundToInt(nPos.y * 50f);
			int nz = Mathf.RoundToInt(nPos.z * 50f);

			// The target position uses a finer scale of 1/200 units, a step of 0.005. For example,
			// tPos.x = 1.234 gives 246.8, which rounds to 247, and that decodes as 1.235. Because
			// each unit becomes 200 rather than 50, the same coordinate produces an integer four
			// times larger than the origin's.
			int tx = Mathf.RoundToInt(200f * tPos.x);
			int ty = Mathf.RoundToInt(200f * tPos.y);
			int tz = Mathf.RoundToInt(200f * tPos.z);

			// Payload keyed by byte codes: 120 carries the action code, 122 to 124 the scaled
			// origin, and 126 to 128 the scaled target, each passed through PhotonClient.cInt16.
			// Key 129 holds tID as a plain int with no conversion, as the trailing //Int32 notes.
			// Key 121 and key 125 are not used. The receiver must read the same keys and divide by
			// the same factors of 50 and 200.
			Hashtable data = new Hashtable {
            {(byte)120, PhotonClient.cInt16(actionValue)},
			//Vector3 position
			{(byte)122, PhotonClient.cInt16(nx)},
			{(byte)123, PhotonClient.cInt16(ny)},
			{(byte)124, PhotonClient.cInt16(nz)},
			//target position
			{(byte)126, PhotonClient.cInt16(tx)},
			{(byte)127, PhotonClient.cInt16(ty)},
			{(byte)128, PhotonClient.cInt16(tz)},
			{(byte)129, tID}
			}; //Int32
			
			// Sends the payload as event code 74, passing mChar.ActorNr as the sender, so mChar
			// must already be set before any action is sent. The two true arguments are passed
			// through to SendEvent unchanged.
			PhotonClient.SendEvent(mChar.ActorNr, (byte) 74, data, true, true); //from(mole owner)
		} 
	}
	
}

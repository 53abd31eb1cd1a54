/*
 * Loads Cat animation clips on demand and packs named actions into network events. AddAnimation
 * maps a clip name to a prefab path under Resources, finds the Animation component on that prefab,
 * and copies the state with the matching name onto this object's own Animation, so clips arrive
 * one at a time as they are asked for. ActionEvent turns an action string into a numeric code and
 * scales two positions to whole numbers. It then hands these, with a target id, to
 * PhotonClient.SendEvent under event code 74 with mChar.ActorNr as the first argument. The two
 * methods share no fields, and both are virtual, so a subclass can override either one.
 */
using UnityEngine;
using System.Collections;

public partial class Cat : MonoBehaviour
{
	
	/// <summary>
	/// Returns true only when a clip was newly added. False covers three cases the caller cannot
	/// tell apart. The name may already be registered, the name may have no case below, or the
	/// loaded prefab may lack an Animation component or a state with exactly this name. The string
	/// switch matches ordinally and is case-sensitive, so "Run" loads nothing.
	/// </summary>
	public virtual bool AddAnimation(string nAnimationName)
	{
		// The legacy Animation indexer yields null for an unknown state name, and the Unity
		// object's bool conversion treats that as false. A name that is already present therefore
		// returns false at once, so repeated calls never reload or duplicate a clip.
		if( animation[nAnimationName] )
			return false;
		GameObject GObj = null;
		// Each case loads a prefab whose file name equals the requested animation name. Supporting
		// a new clip needs both a case here and a prefab at the matching path. A name with no case
		// leaves GObj null, and the method falls through to return false.
		switch(nAnimationName)
		{
		// Resources.Load with typeof(GameObject) gives null when no such asset exists at the path,
		// so a missing file ends in a false result rather than an exception.
		case("root"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/root", typeof(GameObject)); break;
		case("run"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/run", typeof(GameObject)); break;
		case("walk"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/walk", typeof(GameObject)); break;
		case("ko"):			GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/ko", typeof(GameObject)); break;
		case("getUp"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/getUp", typeof(GameObject)); break;
		case("falling"):	GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/falling", typeof(GameObject)); break;
		
		case("nAttack1"):	GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/nAttack1", typeof(GameObject)); break;
		case("nAttack2"):	GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/nAttack2", typeof(GameObject)); break;
		case("nAttack3"):	GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/nAttack3", typeof(GameObject)); break;
		case("nAttack4"):	GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/nAttack4", typeof(GameObject)); break;
		case("cAttack1"):	GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/cAttack1", typeof(GameObject)); break;
		case("cAttack2"):	GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/cAttack2", typeof(GameObject)); break;
		case("instantCast"):	GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/instantCast", typeof(GameObject)); break;
		case("gamble"):	GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/gamble", typeof(GameObject)); break;
		case("pointTarget"):	GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pointTarget", typeof(GameObject)); break;
		case("grandCasinoArcade1"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/grandCasinoArcade1", typeof(GameObject)); break;
		case("grandCasinoArcade2"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/grandCasinoArcade2", typeof(GameObject)); break;
		case("grandCasinoArcade3"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/grandCasinoArcade3", typeof(GameObject)); break;
		case("throw1"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/throw1", typeof(GameObject)); break;
		case("throw2"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/throw2", typeof(GameObject)); break;
		case("forwardLunge"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/forwardLunge", typeof(GameObject)); break;
		case("reverseThrust"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/reverseThrust", typeof(GameObject)); break;
		case("backflip"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/backflip", typeof(GameObject)); break;
		case("heartRipper1"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/heartRipper1", typeof(GameObject)); break;
		case("heartRipper2"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/heartRipper2", typeof(GameObject)); break;
		case("moonBlade"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/moonBlade", typeof(GameObject)); break;
		case("moonStorm"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/moonStorm", typeof(GameObject)); break;
		case("deltaStrike"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/deltaStrike", typeof(GameObject)); break;
		case("finishingBlow1"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/finishingBlow1", typeof(GameObject)); break;
		case("finishingBlow2"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/finishingBlow2", typeof(GameObject)); break;
		case("swiftPace"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/swiftPace", typeof(GameObject)); break;
		case("pillage"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pillage", typeof(GameObject)); break;
		case("supportFire1"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/supportFire1", typeof(GameObject)); break;
		case("supportFire2"): GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/supportFire2", typeof(GameObject)); break;
		
		// These emotion clips use bare names such as "wave", while ActionEvent expects "emo_wave".
		// The strings for one method cannot be passed unchanged to the other.
		case("wave"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/wave", typeof(GameObject)); break;
		case("bow"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/bow", typeof(GameObject)); break;
		case("sit"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/sit", typeof(GameObject)); break;
		case("sleep"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/sleep", typeof(GameObject)); break;
		case("laugh"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/laugh", typeof(GameObject)); break;
		case("cry"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/cry", typeof(GameObject)); break;
		case("cheer"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/cheer", typeof(GameObject)); break;
		case("beg"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/beg", typeof(GameObject)); break;
		case("talk"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/talk", typeof(GameObject)); break;
		case("pose"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pose", typeof(GameObject)); break;
		case("pose5"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pose5", typeof(GameObject)); break;
		case("pose15"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pose15", typeof(GameObject)); break;
		case("pose25"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pose25", typeof(GameObject)); break;
		case("pose35"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pose35", typeof(GameObject)); break;
		case("pose45"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pose45", typeof(GameObject)); break;
		case("pose46"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pose46", typeof(GameObject)); break;
		case("pose58"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pose58", typeof(GameObject)); break;
		case("pose65"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pose65", typeof(GameObject)); break;
		case("pose66"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/pose66", typeof(GameObject)); break;
		case("battle"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/battle", typeof(GameObject)); break;
		case("dance"):		GObj = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Animations/dance", typeof(GameObject)); break;
		}
		// The prefab is only read, never instantiated. The clip it carries is registered on this
		// object's Animation under the requested name.
		if(GObj)
		{
			// A prefab without an Animation component makes animClip test false, and the method
			// returns false.
			Animation animClip = (Animation)GObj.GetComponent(typeof(Animation));
			if(animClip)
			{
				// Enumerating an Animation yields one AnimationState per clip on the prefab. Only
				// the state whose name equals nAnimationName is copied. For example, asking for
				// "pose5" when the prefab's only state is named "pose" adds nothing and returns
				// false.
				foreach(AnimationState state in animClip)
				{
					if( state.name == nAnimationName )
					{
						// Registering under nAnimationName lets the check at the top find the clip
						// on later calls, and lets callers play it by the same string. Returning
						// here stops at the first matching state.
						animation.AddClip(state.clip, nAnimationName);
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// ActionName selects a numeric action code, and nPos and tPos are encoded at different scales.
	/// tID is passed through unchanged under key 129. When PhotonClient is not initialized, nothing
	/// is built, sent or logged.
	/// </summary>
	public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID)
	{
		if(PhotonClient.IsInitialized())
		{
			// No case assigns zero, so ActionNr stays 0 only when ActionName matches no case.
			int ActionNr = 0;
			// Codes are grouped in numeric ranges: 1–4 for the nAttack steps, 11–12 for cAttack,
			// the 80s for item, mount, coin, pet and icon actions, a block per skill family in the
			// hundreds, and the 500s for emotions. A name ending in _hit usually maps to the
			// negative of its skill's first code. For example, RPC_flyingDagger1 is 301 and
			// RPC_flyingDagger_hit is -301. This is only a convention, and each code is read from
			// its own case.
			switch(ActionName)
			{
			case("RPC_nAttack1"): 		ActionNr = 1; break;
	
			case("RPC_nAttack2"): 		ActionNr = 2; break;
	
			case("RPC_nAttack3"): 		ActionNr = 3; break;
	
			case("RPC_nAttack4"): 		ActionNr = 4; break;
	
			case("RPC_nAttack_hit"): 	ActionNr = -1; break;
	
			case("RPC_cAttack1"): 		ActionNr = 11; break;
	
			// RPC_cAttack0 maps to 12 while RPC_cAttack1 maps to 11, so the digit in a name does
			// not set the code.
			case("RPC_cAttack0"): 		ActionNr = 12; break;
	
			case("RPC_useItem"): 		ActionNr = 80; break;
	
			case("RPC_useMount"): 		ActionNr = 81; break;
	
			case("RPC_useCoin"): 		ActionNr = 82; break;

			case("RPC_petEffect"): 		ActionNr = 86; break;
			
			case("RPC_activateIcon1"): 	ActionNr = 87; break;
			
			case("RPC_activateIcon2"): 	ActionNr = 88; break;

			case("RPC_awareness1"): 	ActionNr = 121; break;
	
			case("RPC_awareness2"): 	ActionNr = 122; break;

			// The treasureHunt codes -121 to -124 are negative like hit codes, but only 121 and
			// 122 exist as positive codes, and those belong to awareness.
			case("RPC_treasureHunt1"): 	ActionNr = -121; break;
	
			case("RPC_treasureHunt2"): 	ActionNr = -122; break;

			case("RPC_treasureHunt3"): 	ActionNr = -123; break;
	
			case("RPC_treasureHunt4"): 	ActionNr = -124; break;

			case("RPC_obsidianFang"): 	ActionNr = 171; break;

			case("RPC_obsidianFang_hit"): 	ActionNr = -171; break;

			case("RPC_stunningGround"): 	ActionNr = 172; break;

			case("RPC_psalmOfEnergy"): 	ActionNr = 173; break;

			case("RPC_seaAegis"): 	ActionNr = 174; break;

			case("RPC_assassinate"): 	ActionNr = 175; break;

			case("RPC_zephyrLore"): 	ActionNr = 176; break;

			case("RPC_mineWalker"): 	ActionNr = 177; break;

			case("RPC_replenishment"): 	ActionNr = 178; break;

			case("RPC_elementalBound"): 	ActionNr = 179; break;

			case("RPC_divineChannel"): 	ActionNr = 180; break;

			case("RPC_astralShift"): 	ActionNr = 181; break;

			case("RPC_bloodCarnage"): 	ActionNr = 182; break;

			case("RPC_luckyCard1"): 	ActionNr = 201; break;
	
			case("RPC_luckyCard2"): 	ActionNr = 202; break;

			case("RPC_luckyCard3"): 	ActionNr = 203; break;
	
			case("RPC_luckyCard4"): 	ActionNr = 204; break;
	
			case("RPC_luckyCard_hit"): 	ActionNr = -201; break;
	
			case("RPC_fateDraw1"): 		ActionNr = 211; break;
	
			case("RPC_fateDraw2"): 		ActionNr = 212; break;
	
			case("RPC_fateDraw3"): 		ActionNr = 213; break;
	
			case("RPC_fateDraw4"): 		ActionNr = 214; break;
	
			case("RPC_powerShuffle1"): 	ActionNr = 221; break;
	
			case("RPC_powerShuffle2"): 	ActionNr = 222; break;
	
			case("RPC_lifeGamble1"): 	ActionNr = 223; break;
	
			case("RPC_skillGamble2"): 	ActionNr = 224; break;

			// The heal variants take 227 and 228, outside the negation pattern. The hit variants
			// at -223 and -224 do mirror lifeGamble1 and skillGamble2.
			case("RPC_lifeGamble_heal"):	ActionNr = 227; break;

			case("RPC_skillGamble_heal"):	ActionNr = 228; break;
	
			case("RPC_lifeGamble_hit"): 	ActionNr = -223; break;
	
			case("RPC_skillGamble_hit"): 	ActionNr = -224; break;

			case("RPC_luckyDice1"): 	ActionNr = 231; break;
	
			case("RPC_luckyDice2"): 	ActionNr = 232; break;

			case("RPC_doubleDown1"): 	ActionNr = 233; break;

			case("RPC_doubleDown2"): 	ActionNr = 234; break;
	
			case("RPC_doubleDown_hit1"): 	ActionNr = -233; break;

			case("RPC_doubleDown_hit2"): 	ActionNr = -234; break;

			case("RPC_twoPair1"): 	ActionNr = 251; break;
	
			case("RPC_twoPair2"): 	ActionNr = 252; break;

			case("RPC_copycat1"): 	ActionNr = 253; break;

			case("RPC_copycat2"): 	ActionNr = 254; break;
	
			case("RPC_twoPair_hit"): 	ActionNr = -251; break;

			case("RPC_copycat_hit"): 	ActionNr = -253; break;

			case("RPC_damageRoulette1"): 	ActionNr = 261; break;
	
			case("RPC_damageRoulette2"): 	ActionNr = 262; break;

			case("RPC_nineLives1"): 	ActionNr = 263; break;

			case("RPC_nineLives2"): 	ActionNr = 264; break;

			case("RPC_grandCasinoArcade1"): 	ActionNr = 271; break;

			case("RPC_grandCasinoArcade2"): 	ActionNr = 272; break;

			// The grandCasinoArcade hit codes run from -271 to -275 in case order, regardless of
			// the name's suffix. _hit7 is -274 and _hit0 is -275.
			case("RPC_grandCasinoArcade_hit1"): 	ActionNr = -271; break;
	
			case("RPC_grandCasinoArcade_hit2"): 	ActionNr = -272; break;

			case("RPC_grandCasinoArcade_hit3"): 	ActionNr = -273; break;

			case("RPC_grandCasinoArcade_hit7"): 	ActionNr = -274; break;

			case("RPC_grandCasinoArcade_hit0"): 	ActionNr = -275; break;
	
			case("RPC_flyingDagger1"): 	ActionNr = 301; break;
	
			case("RPC_flyingDagger2"): 	ActionNr = 302; break;

			case("RPC_flyingDagger3"): 	ActionNr = 303; break;
	
			case("RPC_flyingDagger4"): 	ActionNr = 304; break;
	
			case("RPC_flyingDagger_hit"): 	ActionNr = -301; break;
	
			case("RPC_forwardLunge1"): 	ActionNr = 311; break;
	
			case("RPC_reverseThrust1"): 	ActionNr = 312; break;

			case("RPC_forwardLunge2"): 	ActionNr = 313; break;
	
			case("RPC_reverseThrust2"): 	ActionNr = 314; break;

			case("RPC_forwardLunge_hit"): 	ActionNr = -311; break;
	
			case("RPC_reverseThrust_hit"): 	ActionNr = -312; break;

			case("RPC_backflip1"): 	ActionNr = 321; break;

			case("RPC_backflip2"): 	ActionNr = 322; break;
	
			// The two-digit heartRipper suffixes 11, 12, 21 and 22 map to the consecutive codes
			// 323 to 326.
			case("RPC_heartRipper11"): 	ActionNr = 323; break;

			case("RPC_heartRipper12"): 	ActionNr = 324; break;

			case("RPC_heartRipper21"): 	ActionNr = 325; break;
	
			case("RPC_heartRipper22"): 	ActionNr = 326; break;

			case("RPC_hiddenBlade_hit"): 	ActionNr = -331; break;

			case("RPC_disarm1"): 	ActionNr = 341; break;

			case("RPC_disarm2"): 	ActionNr = 342; break;

			case("RPC_bleed1"): 	ActionNr = 343; break;

			case("RPC_bleed2"): 	ActionNr = 344; break;

			case("RPC_disarm_hit"): 	ActionNr = -341; break;

			case("RPC_bleed_hit"): 	ActionNr = -343; break;

			case("RPC_moonBlade1"): 	ActionNr = 351; break;

			case("RPC_moonBlade2"): 	ActionNr = 352; break;

			case("RPC_moonStorm1"): 	ActionNr = 353; break;

			case("RPC_moonStorm2"): 	ActionNr = 354; break;

			case("RPC_deltaStrike1"): 	ActionNr = 371; break;
	
			case("RPC_deltaStrike2"): 	ActionNr = 372; break;
	
			case("RPC_deltaStrike_hit"): 	ActionNr = -371; break;

			// RPC_hiddenBlade_hit at -331 and RPC_backStab_hit at -413 have no positive
			// counterpart anywhere in this switch.
			case("RPC_backStab_hit"): 	ActionNr = -413; break;

			case("RPC_evenOdds"): 	ActionNr = 422; break;
	
			case("RPC_finishingBlow1"): 	ActionNr = 423; break;

			case("RPC_finishingBlow2"): 	ActionNr = 424; break;

			case("RPC_swiftPace"): 	ActionNr = 431; break;

			case("RPC_pillagePlunge"): 	ActionNr = 434; break;
	
			case("RPC_pillagePlunge_hit"): 	ActionNr = -434; break;

			// supportFire uses 444 and then the four-digit codes 4440 to 4442. Its hit variant is
			// therefore the positive 4442 rather than a negative code.
			case("RPC_supportFire"):ActionNr = 444; break;

			case("RPC_supportFire0"):ActionNr = 4440; break;

			case("RPC_supportFire_fire"):ActionNr = 4441; break;

			case("RPC_supportFire_hit"):ActionNr = 4442; break;
	
			case("RPC_emotion0"): 		ActionNr = 500; break;
	
			case("emo_wave"): 			ActionNr = 501; break;
	
			case("emo_bow"): 			ActionNr = 502; break;
	
			case("emo_sit"): 			ActionNr = 503; break;
	
			case("emo_sleep"): 			ActionNr = 504; break;
	
			case("emo_laugh"): 			ActionNr = 511; break;
	
			case("emo_cry"): 			ActionNr = 512; break;
	
			case("emo_cheer"): 			ActionNr = 513; break;
	
			case("emo_beg"): 			ActionNr = 514; break;
	
			case("emo_chat"): 			ActionNr = 521; break;
	
			case("emo_pose"): 			ActionNr = 522; break;
	
			case("emo_battle"): 		ActionNr = 523; break;
	
			case("emo_dance"): 			ActionNr = 524; break;		
	
			// An unknown name is logged but not rejected. Execution continues, and the event is
			// still sent with ActionNr 0.
			default: Debug.LogError("Unknown Action Command: "+ActionName);	break;
			}
			// Multiplying by 50 and rounding gives a resolution of 0.02 units. For example, nPos.x
			// = 3.217 gives 160.85, which is sent as 161. Mathf.RoundToInt rounds an exact half to
			// the even integer, so 2.5 becomes 2.
			int PosX = Mathf.RoundToInt( nPos.x * 50f );
			int PosY = Mathf.RoundToInt( nPos.y * 50f );
			int PosZ = Mathf.RoundToInt( nPos.z * 50f );
			// The target position uses a finer scale of 200 per unit, which gives steps of 0.005.
			// For example, tPos.y = 0.7071 gives 141.42, which is sent as 141. A receiver must
			// divide by 200 here, not 50, to recover the value.
			int TargetPosX = Mathf.RoundToInt( 200f*tPos.x );
			int TargetPosY = Mathf.RoundToInt( 200f*tPos.y );
			int TargetPosZ = Mathf.RoundToInt( 200f*tPos.z );
			
			// A new table is built on every call. Every value except tID goes through
			// PhotonClient.cInt16, which covers the action code and all six scaled coordinates.
			// tID is added as a plain int.
			Hashtable Params = new Hashtable();
			// This key is boxed as a byte, while 122 to 129 are boxed as int. Hashtable key
			// equality compares the boxed type as well as the value. A lookup for 120 must
			// therefore use a byte key, and a lookup for the others must use an int key.
			Params.Add((byte)120, 	PhotonClient.cInt16(ActionNr) );
			Params.Add(122, 	PhotonClient.cInt16(PosX) );
			Params.Add(123, 	PhotonClient.cInt16(PosY) );
			Params.Add(124, 	PhotonClient.cInt16(PosZ) );
			Params.Add(126, 	PhotonClient.cInt16(TargetPosX) );
			Params.Add(127, 	PhotonClient.cInt16(TargetPosY) );
			Params.Add(128, 	PhotonClient.cInt16(TargetPosZ) );
			Params.Add(129, 	tID );

			// The whole table goes out under event code 74 with mChar.ActorNr as the first
			// argument, and the two true flags are passed to SendEvent as given.
			PhotonClient.SendEvent( mChar.ActorNr, (byte)74, Params, true, true);
		}
	}
}

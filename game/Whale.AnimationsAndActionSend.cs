/*
 * Loads the Whale's animation clips on demand from prefabs under Resources and broadcasts the
 * Whale's actions over Photon. AddAnimation maps a clip name to a prefab path, finds the matching
 * state in that prefab's Animation component and registers its clip on this object's own
 * `animation` component. Callers are expected to use it before playing that name, and repeat calls
 * return early. ActionEvent turns an action name into a numeric code, scales two positions to
 * integers and sends them with a target id in one Hashtable event tagged with `mChar.ActorNr`, but
 * only when the Photon client is initialized.
 */
using System.Collections;
using UnityEngine;

public partial class Whale : MonoBehaviour
{

	/// <summary>
	/// Returns true when a clip under nAnimationName is on `animation` afterwards, whether it was
	/// there already or was just added. It returns false for unknown names, missing prefabs,
	/// prefabs without an Animation component, or prefabs with no state of that exact name.
	/// </summary>
	public virtual bool AddAnimation(string nAnimationName)
	{
		// The indexer yields no state for a name that was never added, so this test makes repeat
		// calls cheap and avoids reloading the prefab.
		if(animation[nAnimationName])
			return true;//already existing
		// Stays null for any name not listed below, and also when Resources.Load finds nothing at
		// the path. Either way the prefab checks fail and the method returns false.
		GameObject nFab=null;
		// In every case the last path segment equals the requested name. A new clip therefore
		// needs a case here and a prefab of that name in the Whale Animations folder.
		switch(nAnimationName)
		{
		case "root":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/root", typeof(GameObject));break;
		case "run":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/run", typeof(GameObject));break;
		case "ko":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/ko", typeof(GameObject));break;
		case "getUp":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/getUp", typeof(GameObject));break;
		case "falling":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/falling", typeof(GameObject));break;
		case "nAttack1":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/nAttack1", typeof(GameObject));break;
		case "nAttack2":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/nAttack2", typeof(GameObject));break;
		case "nAttack3":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/nAttack3", typeof(GameObject));break;
		case "cAttack1":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/cAttack1", typeof(GameObject));break;
		case "cAttack2":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/cAttack2", typeof(GameObject));break;
		case "shieldBash":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/shieldBash", typeof(GameObject));break;
		case "cast1":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/cast1", typeof(GameObject));break;
		case "cast2":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/cast2", typeof(GameObject));break;
		case "cast3":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/cast3", typeof(GameObject));break;
		case "sweep":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/sweep", typeof(GameObject));break;
		case "javelin":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/javelin", typeof(GameObject));break;
		case "shieldRush":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/shieldRush", typeof(GameObject));break;
		case "flyingShield":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/flyingShield", typeof(GameObject));break;
		case "swallow":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/swallow", typeof(GameObject));break;
		case "gobble":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/gobble", typeof(GameObject));break;
		case "peninsulaImpale":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/peninsulaImpale", typeof(GameObject));break;
		case "peninsulaRound":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/peninsulaRound", typeof(GameObject));break;
		case "malStorm":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/malStorm", typeof(GameObject));break;
		case "divingWave":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/divingWave", typeof(GameObject));break;
		case "divingStorm":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/divingStorm", typeof(GameObject));break;
		case "bowlingWhale1":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/bowlingWhale1", typeof(GameObject));break;
		case "bowlingWhale2":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/bowlingWhale2", typeof(GameObject));break;
		case "grandTide1":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/grandTide1", typeof(GameObject));break;
		case "grandTide2":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/grandTide2", typeof(GameObject));break;
		case "grandTide0":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/grandTide0", typeof(GameObject));break;
		case "wave":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/wave", typeof(GameObject));break;
		case "bow":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/bow", typeof(GameObject));break;
		case "sit":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/sit", typeof(GameObject));break;
		case "sleep":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/sleep", typeof(GameObject));break;
		case "laugh":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/laugh", typeof(GameObject));break;
		case "cry":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/cry", typeof(GameObject));break;
		case "cheer":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/cheer", typeof(GameObject));break;
		case "beg":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/beg", typeof(GameObject));break;
		case "talk":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/talk", typeof(GameObject));break;
		case "pose":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/pose", typeof(GameObject));break;
		case "pose5":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/pose5", typeof(GameObject));break;
		case "pose15":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/pose15", typeof(GameObject));break;
		case "pose25":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/pose25", typeof(GameObject));break;
		case "pose35":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/pose35", typeof(GameObject));break;
		case "pose45":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/pose45", typeof(GameObject));break;
		case "pose46":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/pose46", typeof(GameObject));break;
		case "pose58":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/pose58", typeof(GameObject));break;
		case "pose65":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/pose65", typeof(GameObject));break;
		case "pose66":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/pose66", typeof(GameObject));break;
		case "battle":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/battle", typeof(GameObject));break;
		case "dance":nFab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Animations/dance", typeof(GameObject));break;
		// An unknown name is logged, not thrown, so callers only see a false result.
		default:Debug.LogError("Unknown animation name:"+nAnimationName);break;}
		// Guards both an unknown name and a load that found no asset at the path.
		if(nFab)
		{
			// Legacy Animation component on the loaded prefab. Only its clip data is borrowed, and
			// the prefab is never instantiated.
			Animation nAnim = (Animation )nFab.GetComponent(typeof(Animation));
			if(nAnim)
			{
				// The prefab may hold several states, so the loop picks the one whose name matches
				// exactly; for example "pose5" never matches a state named "pose15".
				foreach(AnimationState nState in nAnim)if(nState.name==nAnimationName)
				{
					// Registers the clip under the requested name, so the existence check above
					// finds it on the next call.
					animation.AddClip(nState.clip,nAnimationName);
					return true;
				}
			}
		}
		// Also reached when the prefab loads but none of its states carries the requested name.
		return false;
	}
	/// <summary>
	/// nPos and tPos are sent as scaled integers and tID is sent as given. The event is only sent
	/// when PhotonClient reports it is initialized; otherwise the call does nothing.
	/// </summary>
	public virtual void ActionEvent(string ActionName, Vector3 nPos,Vector3 tPos, int tID)
	{
		// Without this check nothing is sent and no error is logged, so offline play can call
		// ActionEvent freely.
		if(PhotonClient.IsInitialized())
		{
			int nAction;
			// Maps each action name to a fixed integer code. Many "_hit" and "_fire" names use the
			// negative of a related positive code, for example RPC_javelin_hit is -203 against
			// RPC_javelin1 at 203, and RPC_megalodon_fire1 is -371 against RPC_megalodon1 at 371.
			switch(ActionName)
			{
			//BASE actions
			case "RPC_nAttack1":nAction=1;break;
			case "RPC_nAttack2":nAction=2;break;
			case "RPC_nAttack3":nAction=3;break;
			// Negative of RPC_nAttack1's code, following the same sign pattern as the other hit
			// entries.
			case "RPC_nAttack_hit":nAction=-1;break;
			case "RPC_cAttack1":nAction=11;break;
			case "RPC_cAttack2":nAction=12;break;
			case "RPC_cAttack0":nAction=13;break;
			case "RPC_shieldBash1":nAction=14;break;
			case "RPC_shieldBash_hit":nAction=-14;break;
			case "RPC_cast0":	nAction=72;break;
			case "RPC_useItem":		nAction=80;break;
			case "RPC_useMount":	nAction=81;break;
			case "RPC_useCoin":	nAction=82;break;
		
			case "RPC_petEffect":	nAction=86;break;
			case "RPC_activateIcon1":	nAction=87;break;
			case "RPC_activateIcon2":	nAction=88;break;

			//common skills
			case "RPC_obsidianFang":			nAction=171;break;
			case "RPC_obsidianFang_hit":		nAction=-171;break;
			case "RPC_stunningGround":			nAction=172;break;
			case "RPC_psalmOfEnergy":			nAction=173;break;
			
			case "RPC_seaAegis":				nAction=174;break;
			case "RPC_assassinate":				nAction=175;break;
			case "RPC_zephyrLore":				nAction=176;break;
			case "RPC_mineWalker":				nAction=177;break;
			case "RPC_replenishment":			nAction=178;break;
			
			case "RPC_elementalBound":			nAction=179;break;
			case "RPC_divineChannel":			nAction=180;break;
			case "RPC_astralShift":				nAction=181;break;

			case "RPC_bloodCarnage":			nAction=182;break;
			
			//whale base actions
		    case "RPC_sweep1":					nAction=201;break;
		    case "RPC_sweep2":					nAction=202;break;
		    
		    case "RPC_javelin1":				nAction=203;break;
		    case "RPC_javelin2":				nAction=204;break;
		    case "RPC_javelin_fire1":			nAction=205;break;
		    case "RPC_javelin_fire2":			nAction=206;break;
		    case "RPC_javelin_hit":				nAction=-203;break;
		    
		    case "RPC_honor1":					nAction=211;break;
		    case "RPC_honor2":					nAction=212;break;
		    case "RPC_honor3":					nAction=213;break;
		    case "RPC_honor4":					nAction=214;break;
		    
		    case "RPC_shieldRush1":				nAction=221;break;
		    case "RPC_shieldRush2":				nAction=222;break;
		    case "RPC_flyingShield1":			nAction=223;break;
		    case "RPC_flyingShield2":			nAction=224;break;
		    case "RPC_shieldRush_hit":			nAction=-221;break;
		    case "RPC_flyingShield_hit":		nAction=-223;break;
		    
		    case "RPC_swallow1":				nAction=231;break;
		    case "RPC_swallow2":				nAction=232;break;
		    case "RPC_gobbleUp1":				nAction=233;break;
		    case "RPC_swallow_hit":				nAction=-231;break;
		    case "RPC_gobbleUp_hit":			nAction=-233;break;
		    
		    case "RPC_peninsulaImpale1":		nAction=241;break;
		    case "RPC_peninsulaImpale2":		nAction=242;break;
		    case "RPC_peninsulaRound1":			nAction=243;break;
		    case "RPC_peninsulaRound2":			nAction=244;break;
		    
		    case "RPC_wallPuncture_hit":			nAction=-251;break;
		    
		    case "RPC_kingdomKnight1":			nAction=271;break;
		    case "RPC_kingdomKnight2":			nAction=272;break;
		    case "RPC_kingdomKnight_attack":	nAction=275;break;
		    
		    case "RPC_kingdomKnight_unsummon"	:nAction=276;break;
		    
		    case "RPC_bubbleShield1":			nAction=301;break;
		    case "RPC_bubbleShield2":			nAction=302;break;
		    case "RPC_bubbleShield3":			nAction=303;break;
		    case "RPC_bubbleShield4":			nAction=304;break;
		    case "RPC_bubbleShield_cast1":		nAction=305;break;
		    case "RPC_bubbleShield_cast2":		nAction=306;break;
		    case "RPC_bubbleShield_cast3":		nAction=307;break;
		    case "RPC_bubbleShield_cast4":		nAction=308;break;
		    
		    case "RPC_heavyWeight1":			nAction=311;break;
		    case "RPC_heavyWeight2":			nAction=312;break;
		    case "RPC_heavyWeight_cast1":		nAction=315;break;
		    case "RPC_heavyWeight_cast2":		nAction=316;break;
		    
		    case "RPC_hydroBlast1":				nAction=321;break;
		    case "RPC_hydroBlast2":				nAction=322;break;
		    case "RPC_hydroBlast3":				nAction=323;break;
		    case "RPC_hydroBlast4":				nAction=324;break;
		    case "RPC_hydroBlast_cast1":		nAction=325;break;
		    case "RPC_hydroBlast_cast2":		nAction=326;break;
		    case "RPC_hydroBlast_cast3":		nAction=327;break;
		    case "RPC_hydroBlast_cast4":		nAction=328;break;
		    
		    case "RPC_hydroBlast_fire1":	nAction=-321;break;
		    case "RPC_hydroBlast_fire2":	nAction=-322;break;
		    case "RPC_hydroBlast_fire3":	nAction=-323;break;
		    case "RPC_hydroBlast_fire4":	nAction=-324;break;
		    
		    case "RPC_rejuvenate1":				nAction=331;break;
		    case "RPC_rejuvenate2":				nAction=332;break;
		    case "RPC_rejuvenate3":				nAction=333;break;
		    case "RPC_rejuvenate4":				nAction=334;break;
		    case "RPC_rejuvenate_cast1":		nAction=335;break;
		    case "RPC_rejuvenate_cast2":		nAction=336;break;
		    case "RPC_rejuvenate_cast3":		nAction=337;break;
		    case "RPC_rejuvenate_cast4":		nAction=338;break;
		    
		    case "RPC_whaleWave1":				nAction=341;break;
		    case "RPC_whaleWave2":				nAction=342;break;
		    
		    case "RPC_malStorm1":				nAction=343;break;
		    case "RPC_malStorm2":				nAction=344;break;
		    
		    case "RPC_callToArm1":				nAction=361;break;
		    
		    case "RPC_salvation1":				nAction=362;break;
		    case "RPC_salvation2":				nAction=363;break;
		    
		    case "RPC_callToArm_cast1":			nAction=365;break;
		    
		    case "RPC_salvation_cast1":			nAction=366;break;
		    case "RPC_salvation_cast2":			nAction=367;break;
		    
		    case "RPC_megalodon1":				nAction=371;break;
		    case "RPC_megalodon2":				nAction=372;break;
		    case "RPC_megalodon_cast1":			nAction=373;break;
		    case "RPC_megalodon_cast2":			nAction=374;break;
		    
		    case "RPC_megalodon_fire1":			nAction=-371;break;
		    case "RPC_megalodon_fire2":			nAction=-372;break;
		    case "RPC_megalodon_fire3":			nAction=-373;break;
		    case "RPC_megalodon_fire4":			nAction=-374;break;
		    
		    case "RPC_bubbleBurst":				nAction=403;break;
		    
		    case "RPC_homingShield":			nAction=422;break;
		    
		    case "RPC_homingShield_fire":		nAction=425;break;
		    case "RPC_homingShield_move":		nAction=426;break;
		    case "RPC_homingShield_destroy":	nAction=427;break;
		    
		    case "RPC_revitalize":				nAction=433;break;
		    case "RPC_revitalize_cast":			nAction=438;break;
		    
		    case "RPC_bowlingWhale":			nAction=434;break;
		    case "RPC_bowlingWhale_hit":		nAction=-434;break;
		    
		    case "RPC_grandTide":				nAction=444;break;
		    // This code is outside the three-digit ranges used elsewhere in the table. It is
		    // passed through PhotonClient.cInt16 like the others.
		    case "RPC_grandTide0":				nAction=4440;break;
			
			//emotes
		    case "RPC_emotion0":		nAction=500;break;
		    case "emo_wave":			nAction=501;break;
		    case "emo_bow":				nAction=502;break;
		    case "emo_sit":				nAction=503;break;
		    case "emo_sleep":			nAction=504;break;
		    
		    case "emo_laugh":			nAction=511;break;
		    case "emo_cry":				nAction=512;break;
		    case "emo_cheer":			nAction=513;break;
		    case "emo_beg":				nAction=514;break;
		    
		    case "emo_chat":			nAction=521;break;
		    case "emo_pose":			nAction=522;break;
		    case "emo_battle":			nAction=523;break;
		    case "emo_dance":			nAction=524;break;
			// An unknown name is logged and given code 0. Because the switch has no return, the
			// event below is still sent with that code.
			default:Debug.LogError("Unknown Action Command: "+ActionName);
					nAction=0;break;
			}
			// Positions are multiplied by 50 and rounded, a step of 0.02 units; for example x =
			// 12.345 gives 617.25, which becomes 617.
			int pX=Mathf.RoundToInt(nPos.x*50);
			int pY=Mathf.RoundToInt(nPos.y*50);
			int pZ=Mathf.RoundToInt(nPos.z*50);
			
			// tPos uses a finer factor of 200, a step of 0.005; for example 0.5 becomes 100 and
			// -0.7321 becomes -146.42, rounded to -146.
			int qX=Mathf.RoundToInt(200*tPos.x);
			int qY=Mathf.RoundToInt(200*tPos.y);
			int qZ=Mathf.RoundToInt(200*tPos.z);
			
			// Every value is keyed by a byte, and each goes through PhotonClient.cInt16 before it
			// is stored. Receivers must read the same keys and undo the 50 and 200 scales.
			Hashtable nHash = new Hashtable();
			// Key 121 and key 125 are not used; the three position keys and three tPos keys follow
			// in x, y, z order.
			nHash.Add((byte)(120), PhotonClient.cInt16(nAction));
			nHash.Add((byte)(122), PhotonClient.cInt16(pX));
			nHash.Add((byte)(123), PhotonClient.cInt16(pY));
			nHash.Add((byte)(124), PhotonClient.cInt16(pZ));
			nHash.Add((byte)(126), PhotonClient.cInt16(qX));
			nHash.Add((byte)(127), PhotonClient.cInt16(qY));
			nHash.Add((byte)(128), PhotonClient.cInt16(qZ));
			// tID is not scaled, unlike the position values.
			nHash.Add((byte)(129), PhotonClient.cInt16(tID));
			
			// The event code is computed as 4+70, which is 74, and the event is sent with this
			// character's ActorNr.
			PhotonClient.SendEvent(mChar.ActorNr, (byte)(4+70), nHash, true,true);
		}
	}
}

/*
 * Turns a named character action into a compact network event and sends it through PhotonClient.
 * The object[] overload unpacks its array and calls the main overload. The main overload checks
 * that PhotonClient is initialized, then maps the action name to a numeric ID through a switch. It
 * rounds the two positions to scaled integers and puts the ID, the six coordinates and tID into a
 * byte-keyed Hashtable. It then sends that table as a single event for mChar's actor number.
 */
using UnityEngine;
using System.Collections;

public partial class Sheep : MonoBehaviour {

	// The form that passes the position, target and id as one array.
	public void ActionEvent(string ActionName, object[] args) { ActionEvent(ActionName, (Vector3)args[0], (Vector3)args[1], (int)args[2]); }

	/// <summary>
	/// The object[] overload unboxes args[0], args[1] and args[2] as Vector3, Vector3 and int
	/// before reaching here. An element of another type throws InvalidCastException, and an array
	/// shorter than three throws IndexOutOfRangeException, so neither case gets past the overload.
	/// nPos and tPos are scaled by different factors below, and tID is sent unscaled.
	/// </summary>
	public void ActionEvent(string ActionName, Vector3 nPos , Vector3 tPos, int tID )
	{
		// When PhotonClient is not initialized the whole body is skipped. Nothing is sent and
		// nothing is logged, so an action requested before then is silently dropped.
		if( PhotonClient.IsInitialized() )
		{
		    // No case below assigns 0, so an ActionID of 0 in the sent table can only come from a
		    // name that matched nothing.
		    int ActionID = 0;
			// Names must match a case exactly, including letter case and suffix. Every ID in this
			// switch is distinct, so a new case needs a value not already used here. Negative IDs
			// appear on many _fire and _hit names, but RPC_homingLight_fire is 401,
			// RPC_divinityAxe_fire is 4332 and RPC_worldEncarta_hit is 4442. The sign therefore
			// cannot be relied on to tell those kinds apart.
			switch( ActionName )
			{
			case "RPC_nAttack1" :				ActionID = 1							;	break;
			case "RPC_nAttack2" :				ActionID = 2							;	break;
			case "RPC_nAttack3" :				ActionID = 3							;	break;
			case "RPC_nAttack_fire" :			ActionID = -1							;	break;
			case "RPC_nAttack_hit" :			ActionID = -2							;	break;
	        
			case "RPC_cAttack1" :				ActionID = 11							;	break;
			case "RPC_cAttack2" :				ActionID = 12							;	break;
			case "RPC_cAttack0" :				ActionID = 13							;	break;
	        
			case "RPC_cAttack" :				ActionID = -11							;	break;
			case "RPC_cAttack_hit" :			ActionID = -12							;	break;
			  
			case "RPC_cast0" :					ActionID = 72							;	break;
	        
			case "RPC_useItem" :				ActionID = 80							;	break;
			case "RPC_useMount" :				ActionID = 81							;	break;
			case "RPC_useCoin" :				ActionID = 82							;	break;
			case "RPC_petEffect" :				ActionID = 86							;	break;
			case "RPC_activateIcon1" :			ActionID = 87							;	break;
			case "RPC_activateIcon2" :			ActionID = 88							;	break;

			case "RPC_freeCast" :				ActionID = 131							;	break;

			case "RPC_obsidianFang" :			ActionID = 171							;	break;
			case "RPC_obsidianFang_hit" :		ActionID = -171							;	break;
			case "RPC_stunningGround" :			ActionID = 172							;	break;
			case "RPC_psalmOfEnergy" :			ActionID = 173							;	break;
			case "RPC_seaAegis" :				ActionID = 174							;	break;
			case "RPC_assassinate" :			ActionID = 175							;	break;
			case "RPC_zephyrLore" :				ActionID = 176							;	break;
			case "RPC_mineWalker" :				ActionID = 177							;	break;
			case "RPC_replenishment" :			ActionID = 178							;	break;
			case "RPC_elementalBound" :			ActionID = 179							;	break;
			case "RPC_divineChannel" :			ActionID = 180							;	break;
			case "RPC_astralShift" :			ActionID = 181							;	break;
			case "RPC_bloodCarnage" :			ActionID = 182							;	break;

			// In the heal and bless groups, a numbered name and its _cast form sit four apart. For
			// example, RPC_heal2 is 202 and RPC_heal_cast2 is 206. The allHeal pair differs by two
			// instead (223 and 225), so each group's offsets must be checked on their own.
			case "RPC_heal1" :					ActionID = 201							;	break;
			case "RPC_heal2" :					ActionID = 202							;	break;
			case "RPC_heal3" :					ActionID = 203							;	break;
			case "RPC_heal4" :					ActionID = 204							;	break;
			case "RPC_heal_cast1" :				ActionID = 205							;	break;
			case "RPC_heal_cast2" :				ActionID = 206							;	break;
			case "RPC_heal_cast3" :				ActionID = 207							;	break;
			case "RPC_heal_cast4" :				ActionID = 208							;	break;
			case "RPC_bless1" :					ActionID = 211							;	break;
			case "RPC_bless2" :					ActionID = 212							;	break;
			case "RPC_bless3" :					ActionID = 213							;	break;
			case "RPC_bless4" :					ActionID = 214							;	break;
			case "RPC_bless_cast1" :			ActionID = 215							;	break;
			case "RPC_bless_cast2" :			ActionID = 216							;	break;
			case "RPC_bless_cast3" :			ActionID = 217							;	break;
			case "RPC_bless_cast4" :			ActionID = 218							;	break;
			case "RPC_quickHeal1" :				ActionID = 221							;	break;
			case "RPC_quickHeal2" :				ActionID = 222							;	break;
			case "RPC_allHeal1" :				ActionID = 223							;	break;
			case "RPC_allHeal2" :				ActionID = 224							;	break;
			case "RPC_allHeal_cast1" :			ActionID = 225							;	break;
			case "RPC_allHeal_cast2" :			ActionID = 226							;	break;
			case "RPC_pacify1" :				ActionID = 231							;	break;
			case "RPC_sleep1" :					ActionID = 232							;	break;
			case "RPC_pacify2" :				ActionID = 233							;	break;
			case "RPC_sleep2" :					ActionID = 234							;	break;
			case "RPC_pacify_cast1" :			ActionID = 235							;	break;
			case "RPC_sleep_cast1" :			ActionID = 236							;	break;
			case "RPC_pacify_cast2" :			ActionID = 237							;	break;
			case "RPC_sleep_cast2" :			ActionID = 238							;	break;
			case "RPC_clear1" :					ActionID = 241							;	break;
			case "RPC_clear2" :					ActionID = 242							;	break;
			case "RPC_cleanse1" :				ActionID = 243							;	break;
			case "RPC_allCleanse1" :			ActionID = 244							;	break;
			case "RPC_clear_cast1" :			ActionID = 245							;	break;
			case "RPC_clear_cast2" :			ActionID = 246							;	break;
			case "RPC_cleanse_cast1" :			ActionID = 247							;	break;
			case "RPC_allCleanse_cast1" :		ActionID = 248							;	break;

			case "RPC_overHeal1" :				ActionID = 251							;	break;
			case "RPC_overHeal2" :				ActionID = 252							;	break;
			case "RPC_revive1" :				ActionID = 253							;	break;
			case "RPC_revive2" :				ActionID = 254							;	break;
			case "RPC_overHeal_cast1" :			ActionID = 255							;	break;
			case "RPC_overHeal_cast2" :			ActionID = 256							;	break;
			case "RPC_revive_cast1" :			ActionID = 257							;	break;
			case "RPC_revive_cast2" :			ActionID = 258							;	break;

			case "RPC_revert1" :				ActionID = 264							;	break;
			case "RPC_revert_cast1" :			ActionID = 268							;	break;

			case "RPC_holyLight1" :				ActionID = 271							;	break;
			case "RPC_holyLight2" :				ActionID = 272							;	break;
			case "RPC_holyLight0" :				ActionID = 273							;	break;

			// The lightBind and illuminate groups follow the same layout: the plain forms are 1 to
			// 4 and the _cast forms are 5 to 8 within each block of ten.
			case "RPC_lightBind1" :				ActionID = 301							;	break;
			case "RPC_lightBind2" :				ActionID = 302							;	break;
			case "RPC_lightBind3" :				ActionID = 303							;	break;
			case "RPC_lightBind4" :				ActionID = 304							;	break;
			case "RPC_lightBind_cast1" :			ActionID = 305							;	break;
			case "RPC_lightBind_cast2" :			ActionID = 306							;	break;
			case "RPC_lightBind_cast3" :			ActionID = 307							;	break;
			case "RPC_lightBind_cast4" :			ActionID = 308							;	break;
			case "RPC_illuminate1" :			ActionID = 311							;	break;
			case "RPC_illuminate2" :			ActionID = 312							;	break;
			case "RPC_illuminate3" :			ActionID = 313							;	break;
			case "RPC_illuminate4" :			ActionID = 314							;	break;
			case "RPC_illuminate_cast1" :		ActionID = 315							;	break;
			case "RPC_illuminate_cast2" :		ActionID = 316							;	break;
			case "RPC_illuminate_cast3" :		ActionID = 317							;	break;
			case "RPC_illuminate_cast4" :		ActionID = 318							;	break;
			case "RPC_feather1" :				ActionID = 321							;	break;
			case "RPC_feather2" :				ActionID = 322							;	break;
			case "RPC_allFeather1" :			ActionID = 323							;	break;
			case "RPC_allFeather2" :			ActionID = 324							;	break;
			case "RPC_feather_cast1" :			ActionID = 325							;	break;
			case "RPC_feather_cast2" :			ActionID = 326							;	break;
			case "RPC_allFeather_cast1" :		ActionID = 327							;	break;
			case "RPC_allFeather_cast2" :		ActionID = 328							;	break;

			case "RPC_divinitySword1" :			ActionID = 331							;	break;
			case "RPC_divinitySword2" :			ActionID = 332							;	break;
			case "RPC_divinitySpear1" :			ActionID = 333							;	break;
			case "RPC_divinitySpear2" :			ActionID = 334							;	break;
			case "RPC_divinitySword_cast1" :	ActionID = 335							;	break;
			case "RPC_divinitySword_cast2" :	ActionID = 336							;	break;
			case "RPC_divinitySpear_cast1" :	ActionID = 337							;	break;
			case "RPC_divinitySpear_cast2" :	ActionID = 338							;	break;
			// These four _fire names reuse the magnitudes of RPC_divinitySword1,
			// RPC_divinitySword2, RPC_divinitySpear1 and RPC_divinitySpear2, with the sign
			// flipped.
			case "RPC_divinitySword_fire1" :	ActionID = -331							;	break;
			case "RPC_divinitySword_fire2" :	ActionID = -332							;	break;
			case "RPC_divinitySpear_fire1" :	ActionID = -333							;	break;
			case "RPC_divinitySpear_fire2" :	ActionID = -334							;	break;

			case "RPC_seal1" :					ActionID = 341							;	break;
			case "RPC_seal2" :					ActionID = 342							;	break;

			case "RPC_seal_create1" :			ActionID = 345							;	break;
			case "RPC_seal_create2" :			ActionID = 346							;	break;
			case "RPC_seal_create3" :			ActionID = 347							;	break;
			case "RPC_seal_create4" :			ActionID = 348							;	break;
			case "RPC_repel1" :					ActionID = 351							;	break;
			case "RPC_repel2" :					ActionID = 352							;	break;
			case "RPC_reverse1" :				ActionID = 353							;	break;
			case "RPC_reverse2" :				ActionID = 354							;	break;
			case "RPC_repel_cast1" :			ActionID = 355							;	break;
			case "RPC_repel_cast2" :			ActionID = 356							;	break;
			case "RPC_reverse_cast1" :			ActionID = 357							;	break;
			case "RPC_reverse_cast2" :			ActionID = 358							;	break;

			case "RPC_soulOfArms1" :			ActionID = 371							;	break;
			case "RPC_soulOfArms2" :			ActionID = 372							;	break;
			case "RPC_soulOfArms_cast1" :		ActionID = 375							;	break;
			case "RPC_soulOfArms_cast2" :		ActionID = 376							;	break;

			case "RPC_homingLight_fire" :		ActionID = 401							;	break;
			case "RPC_whiteBurst_hit" :			ActionID = -411							;	break;

			case "RPC_purifyingTear" :			ActionID = 421							;	break;
			case "RPC_returnCast" :				ActionID = 431							;	break;
			case "RPC_lullaby" :				ActionID = 432							;	break;
			// RPC_lullaby0 takes 4320 rather than a value near RPC_lullaby's 432.
			case "RPC_lullaby0" :				ActionID = 4320							;	break;
			case "RPC_divinityAxe" :			ActionID = 433							;	break;
			// The divinityAxe family extends its base 433 with a trailing digit (4331 and 4332,
			// plus -4332 for the hit). The worldEncarta family does the same with 444, 4441 and
			// 4442.
			case "RPC_divinityAxe_cast" :		ActionID = 4331							;	break;
			case "RPC_divinityAxe_fire" :		ActionID = 4332							;	break;
			case "RPC_divinityAxe_hit" :		ActionID = -4332						;	break;
			case "RPC_edenSanctuary" :			ActionID = 443							;	break;

			case "RPC_bookBash" :				ActionID = 434							;	break;
			case "RPC_bookBash_hit" :			ActionID = -434							;	break;
			case "RPC_worldEncarta" :			ActionID = 444							;	break;
			case "RPC_worldEncarta_cast" :		ActionID = 4441							;	break;
			case "RPC_worldEncarta_hit" :		ActionID = 4442							;	break;
	        
			case "RPC_emotion0" :				ActionID = 500							;	break;
			// The emote names lack the RPC_ prefix that every other case uses, so callers must
			// pass them exactly as written, for example emo_wave.
			case "emo_wave" :					ActionID = 501							;	break;
			case "emo_bow" :					ActionID = 502							;	break;
			case "emo_sit" :					ActionID = 503							;	break;
			case "emo_sleep" :					ActionID = 504							;	break;
			case "emo_laugh" :					ActionID = 511							;	break;
			case "emo_cry" :					ActionID = 512							;	break;
			case "emo_cheer" :					ActionID = 513							;	break;
			case "emo_beg" :					ActionID = 514							;	break;
			case "emo_chat" :					ActionID = 521							;	break;
			case "emo_pose" :					ActionID = 522							;	break;
			case "emo_battle" :					ActionID = 523							;	break;
			case "emo_dance" :					ActionID = 524							;	break;

			// An unknown name only logs an error. Execution then continues, and the event is still
			// built and sent with ActionID 0 and the given positions.
			default :									Debug.LogError( "Unknown Action Command: " + ActionName )			;	break;
			}

			// Each nPos component is multiplied by 50 and rounded to the nearest integer. For
			// example, nPos.x = 3.7 gives 185, and -1.23 gives -61.5, which rounds to -62. Steps
			// smaller than 0.02 units are lost.
			int nx = Mathf.RoundToInt( nPos.x * 50 );
			int ny = Mathf.RoundToInt( nPos.y * 50 );
			int nz = Mathf.RoundToInt( nPos.z * 50 );

			// tPos uses a factor of 200, four times finer than nPos. For example, tPos.x = 0.5
			// gives 100, while the same 0.5 in nPos would give 25.
			int tx = Mathf.RoundToInt( 200*tPos.x );
			int ty = Mathf.RoundToInt( 200*tPos.y );
			int tz = Mathf.RoundToInt( 200*tPos.z );

			// The table uses byte keys 120, 122 to 124, and 126 to 129. Hashtable.Add throws on a
			// repeated key, so each key must be added once only.
			Hashtable actionParam = new Hashtable();
			// Every value, including the unscaled ActionID and tID, goes through
			// PhotonClient.cInt16 before being stored.
			actionParam.Add( (byte)120		, PhotonClient.cInt16( ActionID ) );
			actionParam.Add( (byte)122		, PhotonClient.cInt16( nx ) );
			actionParam.Add( (byte)123		, PhotonClient.cInt16( ny ) );
			actionParam.Add( (byte)124		, PhotonClient.cInt16( nz ) );

			// Keys 126 to 128 hold the target coordinates, following the three nPos keys and
			// skipping 125 as the nPos group skipped 121.
			actionParam.Add( (byte)126		, PhotonClient.cInt16( tx ) );
			actionParam.Add( (byte)127		, PhotonClient.cInt16( ty ) );
			actionParam.Add( (byte)128		, PhotonClient.cInt16( tz ) );
			// tID is stored as given, with no scaling.
			actionParam.Add( (byte)129		, PhotonClient.cInt16( tID ) );

			// The table is sent with mChar's ActorNr as the first argument and 74 as the event
			// code. That pair and the key layout above must stay in step with whatever reads these
			// events.
			PhotonClient.SendEvent( mChar.ActorNr, (byte)74, actionParam, true, true );
		} // PhotonClient.IsInitialized()
	} // ActionEvent()

} // class Sheep
